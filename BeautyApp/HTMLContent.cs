/*
 * SQLite row holding one named HTML page in three languages; Content picks the column for the
 * current Config language and is not stored.
 */
using System;
using Xamarin.Forms;
using SQLite.Net.Attributes;

namespace BeautyApp
{
	public class HTMLContent
	{
		[AutoIncrement, PrimaryKey]
		public int Id { get; set; }
		public string Name { get; set; }
		[Ignore()]
		public string Content { 
			get {
				if (Config.Instance.GetLanguage () == Config.Lang.NL) {
					return Content_NL;
				} else if (Config.Instance.GetLanguage () == Config.Lang.FR) {
					return Content_FR;
				} else {			
					return Content_DE;	
				}
			}
		}
		public string Content_DE { get; set; }
		public string Content_NL { get; set; }
		public string Content_FR { get; set; }
		public DateTime LastUpdate { get; set; }
	}
}
