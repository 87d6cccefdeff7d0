/*
 * Plain holder pairing a consultant list with a party offer list. The constructor creates neither
 * list, so both start null.
 */
using System.Collections.Generic;
using Xamarin.Forms;

namespace BeautyApp
{
    public class ConsulantViewModel
    {
 
        public ConsulantViewModel()
        {
        }

        public List<Consulant> ConsulantList { get; set; }
        public List<ConsulantPartyOffer> PartyOfferList { get; set; }
    }
}
