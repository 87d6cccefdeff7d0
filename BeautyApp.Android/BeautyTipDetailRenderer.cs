/*
 * Renders the BeautyTipDetail page as a native WebView that loads the page's source URL with pinch
 * zoom. OnElementChanged creates the WebView and stores it in view, and OnLayout then sizes that
 * view to the renderer's full bounds, so OnLayout depends on OnElementChanged having run first.
 */
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Android.Views;
using Android.Webkit;
using Android.Graphics;
using Android.Widget;
using Android.Content;

[assembly: ExportRenderer(typeof(BeautyApp.BeautyTipDetail), typeof(BeautyApp.Android.BeautyTipDetailRenderer))]
namespace BeautyApp.Android
{
	public class BeautyTipDetailRenderer : PageRenderer
	{
		private global::Android.Views.View view;

		public BeautyTipDetailRenderer () : base()
		{
		}
			
		protected override void OnElementChanged (Xamarin.Forms.Platform.Android.ElementChangedEventArgs<Page> e)
		{
			base.OnElementChanged (e);
			BeautyTipDetail page = e.NewElement as BeautyTipDetail;
		
						
			var webView = new global::Android.Webkit.WebView(Context);
			// page.source is passed to the WebView as a URL, unchanged.
			webView.LoadUrl(page.source);
		
			webView.Settings.SetSupportZoom(true);
			webView.Settings.BuiltInZoomControls = true;
			// Zoom works by pinch gestures while the on-screen zoom buttons stay hidden.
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
			// Exact measure specs force the child to the renderer's width and height. For l=0 and
			// r=1080, the WebView is measured at exactly 1080 wide and placed at the renderer's
			// top-left corner.
			int msw = MeasureSpec.MakeMeasureSpec (r - l, MeasureSpecMode.Exactly);
			int msh = MeasureSpec.MakeMeasureSpec (b - t, MeasureSpecMode.Exactly);

			view.Measure (msw, msh);
			view.Layout (0, 0, r - l, b - t);
		}
	}
}
