/*
 * Displays the TellAFriendIntro page as one full-width, zoomable image in a native WebView,
 * choosing the image by the page's language. The HTML wrapper scales the image to the screen width
 * and is loaded against the asset root. OnElementChanged builds the WebView and stores it in view,
 * and OnLayout then measures it and places it over the renderer's whole area.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Android.Views;
using Android.Webkit;
using Android.Graphics;
using Android.Widget;
using Android.Content;

[assembly: ExportRenderer(typeof(BeautyApp.TellAFriendIntro), typeof(BeautyApp.Android.TellAFriendIntroRenderer))]
namespace BeautyApp.Android
{
	public class TellAFriendIntroRenderer : PageRenderer
	{
		private global::Android.Views.View view;

		public TellAFriendIntroRenderer () : base()
		{
		}

		protected override void OnElementChanged (Xamarin.Forms.Platform.Android.ElementChangedEventArgs<Page> e)
		{
			base.OnElementChanged (e);
			TellAFriendIntro page = e.NewElement as TellAFriendIntro;

			var webView = new global::Android.Webkit.WebView(Context);

			// The German image is the default. Only "nl" and "fr" select other files, so "de" or
			// "en" both show tellafriendinfo_DE.png.
			var imageName = "tellafriendinfo_DE.png";
			if (page.Language == "nl") 
			{
				imageName = "tellafriendinfo_NL.png";
			}
			else if (page.Language == "fr")
			{
				imageName = "tellafriendinfo_FR.png";		
			}

			// The viewport tag and zero margin make the image span the device width at its own
			// aspect ratio.
			string html = "<html><head><meta name='viewport' content='width=device-width, initial-scale=1' /><style> body { margin: 0; } img { width: 100%; height: auto; } </style></head><body><img src='" + imageName + "' /></body></html>";
			webView.LoadDataWithBaseURL ("file:///android_asset/", html, "text/html", "UTF-8", String.Empty);
			webView.Settings.SetSupportZoom(true);
			webView.Settings.BuiltInZoomControls = true;
			webView.Settings.DisplayZoomControls = false;
			// Pinch zoom uses the built-in handling with the on-screen controls hidden, and the
			// wide viewport makes the meta viewport tag take effect.
			webView.Settings.UseWideViewPort = true;

			FrameLayout.LayoutParams p = new FrameLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent);
			webView.LayoutParameters = p;

			view = webView;
			AddView (view);
		}

		protected override void OnLayout (bool changed, int l, int t, int r, int b)
		{
			base.OnLayout (changed, l, t, r, b);
			// Exact specs force the WebView to the renderer's size. Bounds of 0..1080 by 0..1920
			// give a 1080 by 1920 child at the renderer's top-left corner.
			int msw = MeasureSpec.MakeMeasureSpec (r - l, MeasureSpecMode.Exactly);
			int msh = MeasureSpec.MakeMeasureSpec (b - t, MeasureSpecMode.Exactly);

			view.Measure (msw, msh);
			view.Layout (0, 0, r - l, b - t);
		}
	}
}
