using System;

using Xamarin.Forms;
using SQLite.Net.Attributes;

namespace BeautyApp
{
	/// <summary>
	/// Shop product, synced from the backend; Category is a Config.ShopCategory value as an int.
	/// </summary>
	public class Product
	{
		private ImageSource _productImage;
		private ImageSource _productHiResImage;

		[PrimaryKey]
		public string Id { get; set; }
		public string Name_DE { get; set; }
		public string Name_EN { get; set; }
		public string Name_NL { get; set; }
		public string Name_FR { get; set; }

		/// <summary>
		/// Chosen from the language columns like PartyType.Name; other languages fall back to German.
		/// </summary>
		[Ignore]
		public string Name
		{
			get
			{
				switch (Config.Instance.GetLanguage())
				{
					case Config.Lang.NL: return Name_NL;
					case Config.Lang.FR: return Name_FR;
					case Config.Lang.EN: return Name_EN;
					default: return Name_DE;
				}
			}
		}
		public string Description { get; set; }
		public string ContentAndUnit { get; set; }
		public int Category { get; set; }
		public int OrderBy { get; set; }
		public int IsDeleted { get; set; }
		public DateTime LastUpdate { get; set; }
		public string Base64Image { get; set; }
		public string Base64HiResImage { get; set; }

		[Ignore]
		public ImageSource ProductImage
		{
			get
			{
				if (this._productImage == null)
				{
					if ((this.Base64Image != null) && (this.Base64Image != "null"))
					{
						this._productImage = Helper.Base64ToImage(this.Base64Image);
					}
					else
					{
						return ImageSource.FromResource("BeautyApp.Images.image.png");
					}
				}
				return this._productImage;
			}
		}

		/// <summary>
		/// Without the high-resolution picture the list picture is shown.
		/// </summary>
		[Ignore]
		public ImageSource ProductHiResImage
		{
			get
			{
				if (this._productHiResImage == null)
				{
					if (this.Base64HiResImage != null)
					{
						this._productHiResImage = Helper.Base64ToImage(this.Base64HiResImage);
					}
					else
					{
						return this.ProductImage;
					}
				}
				return this._productHiResImage;
			}
		}
	}
}
