/*
 * Plain data object pairing an id with a display text.
 */
using System;
using Xamarin.Forms;

namespace BeautyApp
{
    public class MoreViewModel
    {

        public MoreViewModel()
        {
        }

        public int Id { get; set; }
        public String Text { get; set; }
    }
}
