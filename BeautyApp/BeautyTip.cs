/*
 * SQLite-stored beauty tip record. Its ThumbImage property decodes the stored Base64 thumbnail on
 * first read and caches the result. When no thumbnail exists, it falls back to an embedded
 * resource image.
 */
using System;
using SQLite.Net.Attributes;
using Xamarin.Forms;

namespace BeautyApp
{
    public class BeautyTip
    {
        public BeautyTip()
        {
        }

        [PrimaryKey]
        public int Id { get; set; }
        public string Title { get; set; }
        public string Subtitle { get; set; }
        public string Base64Thumb { get; set; }
        public string ImagePath { get; set; }
        public string LowResImagePath { get; set; }
        public string Language { get; set; }
        public int OrderBy { get; set; }
        public int IsDeleted { get; set; }
        public DateTime LastUpdate { get; set; }
        ImageSource _thumbImage;

        /// <summary>
        /// Ignore keeps this computed image out of the SQLite table.
        /// </summary>
        [Ignore]
        public ImageSource ThumbImage
        {
            get
            {
                if (_thumbImage == null)
                {
                    // Without Base64Thumb the placeholder is returned but not cached, so every
                    // later read checks Base64Thumb again.
                    if (Base64Thumb != null)
                        _thumbImage = Helper.Base64ToImage(Base64Thumb);
                    else
                        return ImageSource.FromResource("BeautyApp.Images.image.png");
                }
                
                return _thumbImage; 
            }
            private set { _thumbImage = value; }
        }
    }
}
