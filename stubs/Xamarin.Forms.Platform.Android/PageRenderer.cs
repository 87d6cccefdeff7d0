// Stand-in for Xamarin.Forms.Platform.Android's PageRenderer and ElementChangedEventArgs: the Android view of a page;
// the platform hands it its page (OnElementChanged) and lays it out, which lays the page out at the view's size;
// [assembly: ExportRenderer] names an app's renderer for a page type.
using System;

namespace Xamarin.Forms
{
	[AttributeUsage (AttributeTargets.Assembly, AllowMultiple = true)]
	public sealed class ExportRendererAttribute : HandlerAttribute
	{
		public ExportRendererAttribute (Type handler, Type target) : base (handler, target) { }
	}
}

namespace Xamarin.Forms.Platform.Android
{
	public class ElementChangedEventArgs<TElement> : EventArgs where TElement : Element
	{
		public ElementChangedEventArgs (TElement oldElement, TElement newElement)
		{
			OldElement = oldElement;
			NewElement = newElement;
		}

		public TElement OldElement { get; }
		public TElement NewElement { get; }
	}

	public class PageRenderer : global::Android.Views.ViewGroup, IRegisterable
	{
		public PageRenderer (global::Android.Content.Context context) : base (context) { }

		[Obsolete ("Use PageRenderer(Context) instead.")]
		public PageRenderer () : base (Forms.Context) { }

		public Page Element { get; private set; }

		public void SetElement (VisualElement element)
		{
			var old = Element;
			Element = (Page) element;
			OnElementChanged (new ElementChangedEventArgs<Page> (old, Element));
		}

		protected virtual void OnElementChanged (ElementChangedEventArgs<Page> e) { }

		protected override void OnLayout (bool changed, int l, int t, int r, int b)
		{
			var density = Context.Resources.DisplayMetrics.Density;
			Element?.Layout (new Rectangle (0, 0, (r - l) / density, (b - t) / density));
		}
	}
}
