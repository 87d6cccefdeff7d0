// Stand-in for the Facebook SDK's share dialog (Xamarin.Facebook.Share): no Facebook app here, so showing the dialog
// prints what would be shared ("[facebook] share photo <uri> \"<caption>\""). API:
//   new ShareDialog (activity).Show (content);
//   content = new SharePhotoContent.Builder ().AddPhoto (photo).Build ();
//   photo = new SharePhoto.Builder ().SetImageUrl (Android.Net.Uri).SetCaption (string).Build ();
using System.Collections.Generic;
using Android.App;

namespace Xamarin.Facebook.Share.Model
{
	public abstract class ShareContent
	{
	}

	public class SharePhoto
	{
		public global::Android.Net.Uri ImageUrl { get; private set; }
		public string Caption { get; private set; }

		public class Builder
		{
			readonly SharePhoto photo = new SharePhoto ();

			public Builder SetImageUrl (global::Android.Net.Uri imageUrl) { photo.ImageUrl = imageUrl; return this; }
			public Builder SetCaption (string caption) { photo.Caption = caption; return this; }
			public SharePhoto Build () => photo;
		}
	}

	public class SharePhotoContent : ShareContent
	{
		public IList<SharePhoto> Photos { get; } = new List<SharePhoto> ();

		public class Builder
		{
			readonly SharePhotoContent content = new SharePhotoContent ();

			public Builder AddPhoto (SharePhoto photo) { content.Photos.Add (photo); return this; }
			public SharePhotoContent Build () => content;
		}
	}
}

namespace Xamarin.Facebook.Share.Widget
{
	using Xamarin.Facebook.Share.Model;

	public class ShareDialog
	{
		public ShareDialog (Activity activity) { }

		public void Show (ShareContent content)
		{
			if (content is SharePhotoContent photos)
				foreach (var photo in photos.Photos)
					StandInDevice.Current.Print ("facebook", $"share photo {photo.ImageUrl} \"{photo.Caption}\"");
		}
	}
}
