/*
 * Replaces the TellAFriend page with FacebookActivity, passing the page's texts, consultant id and
 * language as intent extras. It pops the page whenever the renderer becomes visible. The page
 * reference stored in OnElementChanged is what OnVisibilityChanged later uses for navigation.
 */
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Android.Content;
using Android.Runtime;
using Android.Content.PM;
using Android.Views;

[assembly: ExportRenderer(typeof(BeautyApp.TellAFriend), typeof(BeautyApp.Android.TellAFriendRenderer))]
namespace BeautyApp.Android
{	
	public class TellAFriendRenderer: PageRenderer
	{
		private TellAFriend page;

		public TellAFriendRenderer () : base()
		{
		}
			
		protected override void OnElementChanged (Xamarin.Forms.Platform.Android.ElementChangedEventArgs<Page> e)
		{	
			base.OnElementChanged (e);

			page = e.NewElement as TellAFriend;

			var activity = this.Context as global::Android.App.Activity;
			Intent intent = new Intent (activity, typeof(FacebookActivity));
			// The extra keys are plain strings that the receiving activity must read with exactly
			// the same spelling, including "ConsulantId".
			intent.PutExtra("PickPhotoButtonText", page.PickPhotoButtonText);
			intent.PutExtra("NextPageButtonText", page.NextPageButtonText);
			intent.PutExtra("DialogSuccessTitle", page.DialogSuccessTitle);
			intent.PutExtra("DialogSuccessText", page.DialogSuccessText);
			intent.PutExtra("OkButtonText", page.OkButtonText);
			intent.PutExtra("ShareButtonText", page.ShareButtonText);
			intent.PutExtra("ShareInfoText", page.ShareInfoText);
			intent.PutExtra("ConsulantId", page.ConsulantId);
			intent.PutExtra("Language", page.Language);
			// Started once, for result.
			activity.StartActivityForResult (intent, 0);
		}

		protected override void OnVisibilityChanged (global::Android.Views.View changedView, [GeneratedEnum] ViewStates visibility)
		{
			if (visibility == ViewStates.Visible) {
				// Every Visible event pops the page, so returning from FacebookActivity removes
				// the TellAFriend page.
				page.Navigation.PopAsync ();
			}

			base.OnVisibilityChanged (changedView, visibility);
		}
	}
}
