/*
 * Builds shared Xamarin.Forms styles once, in a static constructor that runs before any field is
 * first read. Also offers small helpers that turn base64 text into an image, spot digits and check
 * an email's shape. The style fields are public and writable, and every control that assigns one
 * of them shares that same Style instance.
 */
using System;
using System.IO;
using Xamarin.Forms;
using System.Text.RegularExpressions;

namespace BeautyApp
{
	public static class Helper
	{
		public static Style PurpleButton;
		public static Style LinkButton;
		public static Style GrayLinkButton;
		public static Style RedButton;
		public static Style TileLabel;
		public static Style TextButton;
		public static Style FrameStyle;

		/// <summary>
		/// Device.OnPlatform takes its iOS, Android and Windows Phone values in that order, so the
		/// radius of 5 applies on iOS only, and the link button heights are 28 on iOS and 40
		/// elsewhere.
		/// </summary>
		static Helper()
		{
			PurpleButton = new Style(typeof(Button)) 
			{
				Setters = 
				{
					new Setter 
					{
						Property = Button.BackgroundColorProperty,
						Value = Color.FromHex(Config.COLOR_PURPLE) 
					},
					new Setter 
					{
						Property = Button.TextColorProperty,
						Value = Color.White 
					},
					new Setter 
					{
						Property = Button.BorderRadiusProperty,
						Value = Device.OnPlatform<int>(5, 0, 0)
					},
					new Setter 
					{
						Property = Button.HeightRequestProperty,
						Value = 42 
					}
				}
			};

			// Border width 0 and a transparent background leave only the text visible; unlike
			// GrayLinkButton, this style leaves the text color at its default.
			LinkButton = new Style(typeof(Button)) 
			{
				Setters = 
				{
					new Setter 
					{
						Property = Button.BorderWidthProperty,
						Value = 0 
					},
					new Setter 
					{
						Property = Button.HeightRequestProperty,
						Value = Device.OnPlatform<int>(28, 40, 40) 
					},
					new Setter 
					{
						Property = Button.BackgroundColorProperty,
						Value = Color.Transparent
					}
				}
			};

			GrayLinkButton = new Style(typeof(Button)) 
			{
				Setters = 
				{
					new Setter 
					{
						Property = Button.TextColorProperty,
						Value = Color.Gray
					},
					new Setter 
					{
						Property = Button.BorderWidthProperty,
						Value = 0 
					},
					new Setter 
					{
						Property = Button.HeightRequestProperty,
						Value = Device.OnPlatform<int>(28, 40, 40) 
					},
					new Setter 
					{
						Property = Button.BackgroundColorProperty,
						Value = Color.Transparent
					}
				}
			};

			// Only the outline and the text are red; no background is set, so the button keeps
			// whatever background it otherwise has.
			RedButton = new Style(typeof(Button)) 
			{
				Setters = 
				{
					new Setter 
					{
						Property = Button.BorderColorProperty,
						Value = Color.Red
					},
					new Setter 
					{
						Property = Button.BorderWidthProperty,
						Value = 1
					},
					new Setter 
					{
						Property = Button.BorderRadiusProperty,
						Value = Device.OnPlatform<int>(5, 0, 0) 
					},
					new Setter 
					{
						Property = Button.TextColorProperty,
						Value = Color.Red
					}
				}
			};

			TileLabel = new Style(typeof(Label)) 
			{
				Setters = 
				{
					new Setter 
					{
						Property = Label.TextColorProperty,
						Value = Color.White
					},
					new Setter 
					{
						Property = Label.BackgroundColorProperty,
						Value = Color.FromHex("99333333")
					},
					new Setter 
					{
						Property = Label.XAlignProperty,
						Value = TextAlignment.Center
					},
					new Setter 
					{
						Property = Label.FontProperty,
						Value = Font.SystemFontOfSize(NamedSize.Small)
					}
				}
			};

			TextButton = new Style(typeof(Button))
			{
				Setters = 
				{
					new Setter 
					{
						Property = Button.BackgroundColorProperty,
						Value = Color.Transparent
					},
					new Setter 
					{
						Property = Button.TextColorProperty,
						Value = Color.Black
					},
					new Setter 
					{
						Property = Button.BorderWidthProperty,
						Value = 0
					},
					new Setter 
					{
						Property = Button.HeightRequestProperty,
						Value = 40
					},
					new Setter 
					{
						Property = Button.FontAttributesProperty,
						Value = FontAttributes.Bold
					}
				}
			};

			FrameStyle = new Style(typeof(Frame))
			{
				Setters =
				{
					new Setter
					{
						Property = Frame.PaddingProperty,
						Value = new Thickness(0)
					},
					new Setter
					{
						Property = Frame.HasShadowProperty,
						Value = false
					},
					new Setter
					{
						Property = Frame.OutlineColorProperty,
						Value = Color.Gray
					},
					new Setter
					{
						Property = Frame.IsClippedToBoundsProperty,
						Value = true
					}
				}
			};
		}

		/// <summary>
		/// Returns null for null or empty input, and also for malformed base64, because the
		/// decoding exception is caught and result keeps its null. The bytes are decoded once, and
		/// the stream factory opens a fresh MemoryStream on each call, so the image can be read
		/// more than once.
		/// </summary>
		public static ImageSource Base64ToImage(string base64Image)
		{
			if(string.IsNullOrEmpty(base64Image))
			{
				return null;
			}

			ImageSource result = null;

			try 
			{
				var imageBytes = Convert.FromBase64String(base64Image);
				result = ImageSource.FromStream(() => new MemoryStream(imageBytes));
			} 
			catch (Exception) 
			{
			}

			return result;
		}

		/// <summary>
		/// Returns true at the first digit. searchTerm must not be null, because foreach over null
		/// throws. char.IsDigit also accepts non-Latin decimal digits.
		/// </summary>
		public static bool ContainsNumber(string searchTerm)
		{
			foreach(var c in searchTerm)
			{
				if(char.IsDigit(c))
				{
					return true;
				}
			}

			return false;
		}

		public static bool IsValidEmail(string email)
		{
			if(email == null)
			{
				return false;
			}

			var regex = new Regex(@"^([\w\.\-]+)@([\w\-]+)((\.(\w){2,})+)$");
			var match = regex.Match(email);
			return match.Success;
		}
	}
}
