/*
 * Shows a CatalogPage as a single zoomable image inside a native WebView. A small HTML document
 * stretches the image named by page.imageName to the full screen width, keeping its aspect ratio,
 * and is loaded against the app's asset folder. The WebView is created in OnElementChanged and
 * kept in view so that OnLayout can size it to the renderer's bounds.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Android.Views;
using Android.Webkit;
using Android.Graphics;
using Android.Widget;
using Android.Content;

[assembly: ExportRenderer(typeof(BeautyApp.CatalogPage), typeof(BeautyApp.Android.CatalogPageRenderer))]
namespace BeautyApp.Android
{
	public class CatalogPageRenderer : PageRenderer
	{
		private global::Android.Views.View view;

		public CatalogPageRenderer () : base()
		{
		}

		protected override void OnElementChanged (Xamarin.Forms.Platform.Android.ElementChangedEventArgs<Page> e)
		{
			base.OnElementChanged (e);
			CatalogPage page = e.NewElement as CatalogPage;

			var webView = new global::Android.Webkit.WebView(Context);

			// The viewport meta tag and the zero body margin make the image fill the device width
			// with no border.
			string html = "<html><head><meta name='viewport' content='width=device-width, initial-scale=1' /><style> body { margin: 0; } img { width: 100%; height: auto; } </style></head><body><img src='" + page.imageName + "' /></body></html>";
			webView.LoadDataWithBaseURL ("file:///android_asset/Catalog/", html, "text/html", "UTF-8", String.Empty);
			webView.Settings.SetSupportZoom(true);
			webView.Settings.BuiltInZoomControls = true;
			webView.Settings.DisplayZoomControls = false;
			webView.Settings.UseWideViewPort = true;

			FrameLayout.LayoutParams p = new FrameLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent);
			webView.LayoutParameters = p;

			view = webView;
			AddView (view);
		}

		protected override void OnLayout (bool changed, int l, int t, int r, int b)
		{
			base.OnLayout (changed, l, t, r, b);
			// Measures and lays out the WebView to fill exactly the renderer's area, r − l wide by
			// b − t high.
			int msw = MeasureSpec.MakeMeasureSpec (r - l, MeasureSpecMode.Exactly);
			int msh = MeasureSpec.MakeMeasureSpec (b - t, MeasureSpecMode.Exactly);

			view.Measure (msw, msh);
			view.Layout (0, 0, r - l, b - t);
		}
	}
}
