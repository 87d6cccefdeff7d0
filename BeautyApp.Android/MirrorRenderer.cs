/*
 * Stands in for the Mirror page by launching MirrorActivity over the Forms activity and popping
 * the page once that activity has been left. The started flag tells the first time the renderer
 * becomes visible, when MirrorActivity is only just being launched, apart from later times, when
 * the user has come back.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Android.Content;
using Android.Runtime;
using Android.Content.PM;
using Android.Views;

[assembly: ExportRenderer(typeof(BeautyApp.Mirror), typeof(BeautyApp.Android.MirrorRenderer))]
namespace BeautyApp.Android
{	
	public class MirrorRenderer: PageRenderer
	{
		private Mirror page;
		private int requestCode = 0;
		private bool started = true;

		public MirrorRenderer () : base()
		{
		}
	

		protected override void OnElementChanged (Xamarin.Forms.Platform.Android.ElementChangedEventArgs<Page> e)
		{	
			base.OnElementChanged (e);

			var activity = this.Context as global::Android.App.Activity;
			Intent intent = new Intent (activity, typeof(MirrorActivity));

			page = e.NewElement as Mirror;
			// requestCode 0 is reused by FinishActivity to close the same activity.
			activity.StartActivityForResult (intent, requestCode);
		}

		protected override void OnVisibilityChanged (global::Android.Views.View changedView, [GeneratedEnum] ViewStates visibility)
		{
			if (visibility == ViewStates.Visible) {
				// The first Visible event only clears started. Any later one finishes
				// MirrorActivity and pops the Mirror page.
				if (!started) {
				
					var activity = this.Context as global::Android.App.Activity;
					activity.FinishActivity (requestCode);

					try
					{
						// Exceptions thrown by the PopAsync call are discarded.
						page.Navigation.PopAsync();
					}
					catch (Exception)
					{
					}
				}
				started = false;
			}

			base.OnVisibilityChanged (changedView, visibility);
		}
	}
}
