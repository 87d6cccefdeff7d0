// Stand-in for Android.Views and Android.Graphics: a view tree that is attached to its activity's window, measured
// and laid out to the device's screen and told of visibility changes as a phone does (attached: Visible; activity
// stopped: Invisible; restarted: Visible); layouts inflated from the app's Resources/layout files; the texture view
// whose surface becomes available once laid out; colours.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Runtime;

namespace Android.Views
{
	public enum ViewStates { Visible = 0, Invisible = 4, Gone = 8 }
	public enum MeasureSpecMode { Unspecified = 0, Exactly = 1073741824, AtMost = -2147483648 }
	public enum SurfaceOrientation { Rotation0 = 0, Rotation90 = 1, Rotation180 = 2, Rotation270 = 3 }

	[Flags]
	public enum GravityFlags { NoGravity = 0, CenterHorizontal = 1, CenterVertical = 16, Center = 17 }

	[Flags]
	public enum WindowManagerFlags { KeepScreenOn = 128, Fullscreen = 1024 }

	[Flags]
	public enum SoftInput { AdjustResize = 16, AdjustPan = 32 }

	public interface IMenuItem
	{
	}

	public interface IWindowManager
	{
		Display DefaultDisplay { get; }
	}

	class WindowManagerImpl : IWindowManager
	{
		public Display DefaultDisplay { get; } = new Display ();
	}

	public class Display
	{
		/// <summary>
		/// Fixed at Rotation0 in this stub; Android's Display.Rotation reports how the screen is
		/// currently turned.
		/// </summary>
		public SurfaceOrientation Rotation => SurfaceOrientation.Rotation0;
	}

	public class Window
	{
		internal Window (Context context) { DecorView = new DecorView (context); }

		public WindowManagerFlags Flags { get; private set; }
		public View DecorView { get; }

		public void AddFlags (WindowManagerFlags flags) => Flags |= flags;
	}

	/// <summary>The root of an activity's window.</summary>
	class DecorView : Android.Widget.FrameLayout
	{
		public DecorView (Context context) : base (context) { }

		internal void Show (int width, int height)
		{
			DispatchAttached ();
			Measure (MeasureSpec.MakeMeasureSpec (width, MeasureSpecMode.Exactly), MeasureSpec.MakeMeasureSpec (height, MeasureSpecMode.Exactly));
			Layout (0, 0, width, height);
		}
	}

	public class View : Java.Lang.Object
	{
		public View (Context context) { Context = context; }

		public Context Context { get; }
		public int Id { get; set; } = -1;
		public ViewGroup.LayoutParams LayoutParameters { get; set; }
		public ViewStates Visibility { get; set; }
		public Color Background { get; private set; }
		public bool IsAttachedToWindow { get; private set; }
		public int Left { get; private set; }
		public int Top { get; private set; }
		public int Right { get; private set; }
		public int Bottom { get; private set; }
		public int Width => Right - Left;
		public int Height => Bottom - Top;
		public int MeasuredWidth { get; private set; }
		public int MeasuredHeight { get; private set; }

		public event EventHandler Click;

		public bool PerformClick ()
		{
			Click?.Invoke (this, EventArgs.Empty);
			return Click != null;
		}

		public void SetBackgroundColor (Color color) => Background = color;

		public void Measure (int widthMeasureSpec, int heightMeasureSpec) => OnMeasure (widthMeasureSpec, heightMeasureSpec);

		protected virtual void OnMeasure (int widthMeasureSpec, int heightMeasureSpec)
			=> SetMeasuredDimension (MeasureSpec.GetSize (widthMeasureSpec), MeasureSpec.GetSize (heightMeasureSpec));

		protected void SetMeasuredDimension (int measuredWidth, int measuredHeight)
		{
			MeasuredWidth = measuredWidth;
			MeasuredHeight = measuredHeight;
		}

		public void Layout (int l, int t, int r, int b)
		{
			var changed = l != Left || t != Top || r != Right || b != Bottom;
			(Left, Top, Right, Bottom) = (l, t, r, b);
			OnLayout (changed, l, t, r, b);
			LaidOut ();
		}

		protected virtual void OnLayout (bool changed, int left, int top, int right, int bottom) { }

		protected virtual void OnVisibilityChanged (View changedView, [GeneratedEnum] ViewStates visibility) { }

		internal virtual void LaidOut () { }

		internal virtual void DispatchAttached ()
		{
			IsAttachedToWindow = true;
			OnVisibilityChanged (this, Visibility);
		}

		internal virtual void DispatchDetached () => IsAttachedToWindow = false;

		internal virtual void DispatchVisibility (View changedView, ViewStates visibility) => OnVisibilityChanged (changedView, visibility);

		internal virtual View Find (Func<View, bool> match) => match (this) ? this : null;

		public static class MeasureSpec
		{
			public static int MakeMeasureSpec (int size, MeasureSpecMode mode) => (size & 0x3FFFFFFF) | (int) mode;
			public static int GetSize (int measureSpec) => measureSpec & 0x3FFFFFFF;
		}
	}

	public class ViewGroup : View
	{
		readonly List<View> children = new List<View> ();

		public ViewGroup (Context context) : base (context) { }

		public void AddView (View child)
		{
			children.Add (child);
			// A child added to an attached group that already has a size is measured and laid out
			// at once here; Android only requests a layout pass for it.
			if (IsAttachedToWindow) {
				child.DispatchAttached ();
				if (Width > 0)
					LayoutChild (child, Width, Height);
			}
		}

		public void RemoveView (View child)
		{
			if (children.Remove (child) && child.IsAttachedToWindow)
				child.DispatchDetached ();
		}

		public void RemoveAllViews ()
		{
			foreach (var child in children.ToList ())
				RemoveView (child);
		}

		/// <summary>Gives each child its layout size (the whole group where it asks for match_parent or wrap_content), centred when its gravity says so.</summary>
		protected override void OnLayout (bool changed, int l, int t, int r, int b)
		{
			foreach (var child in children.ToList ())
				LayoutChild (child, r - l, b - t);
		}

		static void LayoutChild (View child, int width, int height)
		{
			var lp = child.LayoutParameters;
			int w = lp != null && lp.Width >= 0 ? lp.Width : width;
			int h = lp != null && lp.Height >= 0 ? lp.Height : height;
			int x = 0, y = 0;
			// Only a gravity of exactly Center moves the child; CenterHorizontal or CenterVertical
			// alone leave it at the top-left, whereas Android's FrameLayout honours each axis
			// separately.
			if (lp is Android.Widget.FrameLayout.LayoutParams f && f.Gravity == GravityFlags.Center)
				(x, y) = ((width - w) / 2, (height - h) / 2);
			child.Measure (MeasureSpec.MakeMeasureSpec (w, MeasureSpecMode.Exactly), MeasureSpec.MakeMeasureSpec (h, MeasureSpecMode.Exactly));
			child.Layout (x, y, x + w, y + h);
		}

		internal override void DispatchAttached ()
		{
			base.DispatchAttached ();
			foreach (var child in children.ToList ())
				child.DispatchAttached ();
		}

		internal override void DispatchDetached ()
		{
			foreach (var child in children.ToList ())
				child.DispatchDetached ();
			base.DispatchDetached ();
		}

		internal override void DispatchVisibility (View changedView, ViewStates visibility)
		{
			base.DispatchVisibility (changedView, visibility);
			foreach (var child in children.ToList ())
				child.DispatchVisibility (changedView, visibility);
		}

		internal override View Find (Func<View, bool> match) => base.Find (match) ?? children.Select (c => c.Find (match)).FirstOrDefault (v => v != null);

		public class LayoutParams
		{
			public const int MatchParent = -1;
			public const int WrapContent = -2;

			public LayoutParams (int width, int height)
			{
				Width = width;
				Height = height;
			}

			public int Width { get; set; }
			public int Height { get; set; }
		}

		public class MarginLayoutParams : LayoutParams
		{
			public MarginLayoutParams (int width, int height) : base (width, height) { }
		}
	}

	public class TextureView : View
	{
		SurfaceTexture surface;

		public TextureView (Context context) : base (context) { }

		public ISurfaceTextureListener SurfaceTextureListener { get; set; }

		/// <summary>The surface comes with the first layout in a window.</summary>
		internal override void LaidOut ()
		{
			// Later layouts return here without a call, so a size change never reaches
			// OnSurfaceTextureSizeChanged, which Android's TextureView calls when its size
			// changes.
			if (surface != null || !IsAttachedToWindow || SurfaceTextureListener == null)
				return;
			surface = new SurfaceTexture ();
			SurfaceTextureListener.OnSurfaceTextureAvailable (surface, Width, Height);
		}

		internal override void DispatchDetached ()
		{
			if (surface != null && SurfaceTextureListener != null)
				SurfaceTextureListener.OnSurfaceTextureDestroyed (surface);
			surface = null;
			base.DispatchDetached ();
		}

		public interface ISurfaceTextureListener : IJavaObject
		{
			void OnSurfaceTextureAvailable (SurfaceTexture surface, int width, int height);
			bool OnSurfaceTextureDestroyed (SurfaceTexture surface);
			void OnSurfaceTextureSizeChanged (SurfaceTexture surface, int width, int height);
			void OnSurfaceTextureUpdated (SurfaceTexture surface);
		}
	}

	/// <summary>Builds a layout of the app's Resources/layout folder, looking names and ids up in its Resource class.</summary>
	static class LayoutInflater
	{
		static readonly XNamespace android = "http://schemas.android.com/apk/res/android";

		internal static View Inflate (Activity activity, int layoutResID)
		{
			var designer = activity.GetType ().Assembly.GetCustomAttribute<ResourceDesignerAttribute> ()
				?? throw new InvalidOperationException ("the app has no Resource.designer.cs");
			var resource = activity.GetType ().Assembly.GetType (designer.FullName);
			int Id (string name) => (int) resource.GetNestedType ("Id").GetField (name).GetValue (null);
			var name = resource.GetNestedType ("Layout").GetFields ().First (f => (int) f.GetValue (null) == layoutResID).Name;
			var file = new [] { ".axml", ".xml" }.Select (e => Path.Combine (StandInDevice.Current.ResourcesPath, "layout", name + e)).First (File.Exists);
			return Build (XDocument.Load (file).Root, activity, Id);
		}

		static View Build (XElement element, Context context, Func<string, int> id)
		{
			var tag = element.Name.LocalName;
			var type = typeof (View).Assembly.GetTypes ().First (t => typeof (View).IsAssignableFrom (t) && (t.FullName == tag || t.Name == tag && t.Namespace is "Android.Widget" or "Android.Views" or "Android.Webkit"));
			var view = (View) Activator.CreateInstance (type, context);
			var idText = element.Attribute (android + "id")?.Value;
			if (idText != null)
				view.Id = id (idText.Substring (idText.IndexOf ('/') + 1));
			// Only id, layout_width and layout_height are read, and every view gets FrameLayout
			// parameters without gravity; Android's inflater applies the other attributes and the
			// parent's own parameter type.
			view.LayoutParameters = new Android.Widget.FrameLayout.LayoutParams (Size (element.Attribute (android + "layout_width")?.Value), Size (element.Attribute (android + "layout_height")?.Value));
			foreach (var child in element.Elements ())
				((ViewGroup) view).AddView (Build (child, context, id));
			return view;
		}

		static int Size (string value)
		{
			// A missing size is taken as match_parent; Android fails inflation when layout_width
			// or layout_height is absent.
			if (value == null || value == "match_parent" || value == "fill_parent")
				return ViewGroup.LayoutParams.MatchParent;
			if (value == "wrap_content")
				return ViewGroup.LayoutParams.WrapContent;
			var number = float.Parse (new string (value.TakeWhile (c => char.IsDigit (c) || c == '.').ToArray ()), System.Globalization.CultureInfo.InvariantCulture);
			// Every unit but px is scaled by density as dp would be and then truncated; Android
			// scales sp by font size and pt, in and mm by dpi, and rounds layout sizes.
			return (int) (value.EndsWith ("px") ? number : number * StandInDevice.Current.Density);
		}
	}
}

namespace Android.Graphics
{
	public struct Color
	{
		public Color (int r, int g, int b, int a = 255)
		{
			R = (byte) r;
			G = (byte) g;
			B = (byte) b;
			A = (byte) a;
		}

		public byte R { get; }
		public byte G { get; }
		public byte B { get; }
		public byte A { get; }

		/// <summary>#RRGGBB or #AARRGGBB.</summary>
		public static Color ParseColor (string colorString)
		{
			// Only hex is read; colour names such as red, which Android's parseColor accepts, fail
			// in Convert.ToUInt32.
			var argb = Convert.ToUInt32 (colorString.TrimStart ('#'), 16);
			if (colorString.Length == 7)
				argb |= 0xFF000000;
			return new Color ((int) (argb >> 16) & 0xFF, (int) (argb >> 8) & 0xFF, (int) argb & 0xFF, (int) (argb >> 24));
		}
	}

	public class SurfaceTexture
	{
	}
}
