/*
 * Runs a two-step share screen built in code. OnCreate shows an image view, a pick button and a
 * hidden Next button. The photo chosen in the system picker arrives in OnActivityResult, which
 * stores its URI in photoUri and reveals Next. ShowSharePage then replaces the whole content view
 * with a preview, the info text and a share button. Share builds photo content from photoUri,
 * opens the share dialog and then shows a dialog whose OK button finishes the activity. Every text
 * is read from the starting intent's extras by key, so a missing extra leaves that text null.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Android.Widget;
using Xamarin.Facebook.Share.Model;
using Xamarin.Facebook.Share.Widget;

namespace BeautyApp.Android
{
	/// <summary>
	/// Tell-a-friend share screen started by TellAFriendRenderer: the user picks a photo, goes on, shares it with the
	/// info text through the Facebook share dialog, is thanked and the screen closes. All texts come as extras.
	/// </summary>
	[Activity (Label = "Facebook", Theme = "@style/Custom.Holo", MainLauncher = false, ScreenOrientation = ScreenOrientation.Portrait)]
	public class FacebookActivity : Activity
	{
		/// <summary>
		/// Request code checked in OnActivityResult, so only the picker's answer sets the photo.
		/// </summary>
		private const int PickPhotoRequest = 1;

		private ImageView photo;
		private Button nextButton;
		/// <summary>
		/// Set only by a successful pick. ShowSharePage and Share read it, and they can be reached
		/// only through Next, which a pick must first reveal.
		/// </summary>
		private global::Android.Net.Uri photoUri;

		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);

			photo = new ImageView (this);
			var pickButton = new Button (this) { Text = Intent.GetStringExtra ("PickPhotoButtonText") };
			pickButton.Click += delegate {
				StartActivityForResult (new Intent (Intent.ActionPick).SetType ("image/*"), PickPhotoRequest);
			};
			// "Next" appears once a photo has been picked.
			nextButton = new Button (this) { Text = Intent.GetStringExtra ("NextPageButtonText"), Visibility = ViewStates.Gone };
			nextButton.Click += delegate {
				ShowSharePage ();
			};

			var layout = new LinearLayout (this) { Orientation = Orientation.Vertical };
			layout.AddView (photo);
			layout.AddView (pickButton);
			layout.AddView (nextButton);
			SetContentView (layout);
		}

		protected override void OnActivityResult (int requestCode, Result resultCode, Intent data)
		{
			base.OnActivityResult (requestCode, resultCode, data);

			// A cancelled pick (resultCode not Ok) or a missing result intent leaves the earlier
			// photo and the state of Next unchanged.
			if (requestCode == PickPhotoRequest && resultCode == Result.Ok && data != null) {
				photoUri = data.Data;
				photo.SetImageURI (photoUri);
				nextButton.Visibility = ViewStates.Visible;
			}
		}

		private void ShowSharePage ()
		{
			var info = new TextView (this) { Text = Intent.GetStringExtra ("ShareInfoText") };
			var shareButton = new Button (this) { Text = Intent.GetStringExtra ("ShareButtonText") };
			shareButton.Click += delegate {
				Share ();
			};

			var layout = new LinearLayout (this) { Orientation = Orientation.Vertical };
			var preview = new ImageView (this);
			preview.SetImageURI (photoUri);
			layout.AddView (preview);
			layout.AddView (info);
			layout.AddView (shareButton);
			SetContentView (layout);
		}

		private void Share ()
		{
			var sharePhoto = new SharePhoto.Builder ()
				.SetImageUrl (photoUri)
				.SetCaption (Intent.GetStringExtra ("ShareInfoText"))
				.Build ();
			var content = new SharePhotoContent.Builder ()
				.AddPhoto (sharePhoto)
				.Build ();
			new ShareDialog (this).Show (content);

			// SetCancelable(false) stops back or an outside tap from dismissing it, so OK, which
			// calls Finish, is the only way out of this dialog.
			new AlertDialog.Builder (this)
				.SetTitle (Intent.GetStringExtra ("DialogSuccessTitle"))
				.SetMessage (Intent.GetStringExtra ("DialogSuccessText"))
				.SetCancelable (false)
				.SetPositiveButton (Intent.GetStringExtra ("OkButtonText"), delegate { Finish (); })
				.Show ();
		}
	}
}
