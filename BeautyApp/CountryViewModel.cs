/*
 * Plain data object holding a country's id, code and name.
 */
using System;
using Xamarin.Forms;

namespace BeautyApp
{
    public class CountryViewModel
    {

        public CountryViewModel()
        {
        }

        public int Id { get; set; }
        public String Code { get; set; }
        public String Country { get; set; }
    }
}
