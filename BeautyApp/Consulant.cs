/*
 * Holds one consultant record stored through SQLite.Net, keyed by Id, with yes/no flags kept as
 * 0/1 integers. Profile pictures are decoded from Base64 strings only when first read and then
 * cached; the full image falls back to the thumbnail, which falls back to a bundled default
 * picture.
 */
using System;

using Xamarin.Forms;
using SQLite.Net.Attributes;

namespace BeautyApp
{
	public class Consulant
	{
		private ImageSource _profileImage;
		private ImageSource _profileThumb;

		#region Constructors
		/// <summary>
		/// New records start active and not deleted, with every other flag cleared.
		/// </summary>
		public Consulant()
		{
			this.IsActive = 1;
			this.IsDeleted = 0;
			this.CanBeVoted = 0;
			this.InitialVoteDone = 0;
			this.IsFavorite = 0;
			this.IsManager = 0;
		}
		#endregion

		#region Properties
		[PrimaryKey] 
		public string Id { get; set; }
		public string FirstName { get; set; }
		public string LastName { get; set; }
		/// <summary>
		/// Not stored; built on each read, so a null LastName gives a trailing space, e.g. "Ann ".
		/// </summary>
		[Ignore] 
		public string Name
		{
			get
			{
				return String.Format("{0} {1}", this.FirstName, LastName);
			}
		}
		public int Rating { get; set; }
		public string Base64Image { get; set; }
		[Ignore]
		public ImageSource ProfileImage
		{
			get
			{
				// Once decoded, the image stays cached, so later changes to Base64Image are not
				// picked up; the thumbnail fallback is not cached.
				if (this._profileImage == null)
				{
					if (this.Base64Image != null)
					{
						this._profileImage = Helper.Base64ToImage(this.Base64Image);
					} 
					else
					{
						return this.ProfileThumb;
					}
				}
				return this._profileImage;
			}
			private set
			{
				this._profileImage = value;
			}
		}
		public string Base64Thumb { get; set; }
		[Ignore]
		public ImageSource ProfileThumb
		{
			get
			{
				if (this._profileThumb == null)
				{
					// The literal text "null" counts as a missing thumbnail.
					if ( (this.Base64Thumb != null) && (this.Base64Thumb != "null") )
					{
						this._profileThumb = Helper.Base64ToImage(this.Base64Thumb);
					} 
					else
					{
						return ImageSource.FromResource("BeautyApp.Images.User.png");
					}
				}
				return this._profileThumb;
			}
			private set
			{
				this._profileThumb = value;
			}
		}
		public string Description { get; set; }
		public string Zip { get; set; }
		public string City { get; set; }
		public string FavoriteProduct { get; set; }
		public int IsActive { get; set; }
		public int IsDeleted { get; set; }
		public DateTime LastUpdate { get; set; }
		public int CanBeVoted { get; set; }
		public int InitialVoteDone { get; set; }
		public int IsFavorite { get; set; }
		public string Country { get; set; }
		public int IsManager { get; set; }
		public string LastUpdateImage { get; set; }
		public string LastUpdateVoting { get; set; }
		#endregion
	}
}
