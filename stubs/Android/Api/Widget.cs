// Stand-in for Android.Widget (layouts, text, buttons, images), Android.Webkit (a web view that prints what it loads
// and the pictures a page names, opening android_asset ones from the app's assets) and Android.Hardware.Camera (a
// phone's back and front camera; opening, previewing and releasing are printed).
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Views;

namespace Android.Widget
{
	public class FrameLayout : ViewGroup
	{
		public FrameLayout (Context context) : base (context) { }

		public new class LayoutParams : MarginLayoutParams
		{
			public LayoutParams (int width, int height) : base (width, height) { }
			public LayoutParams (int width, int height, GravityFlags gravity) : base (width, height) { Gravity = gravity; }

			public GravityFlags Gravity { get; set; }
		}
	}

	public enum Orientation { Horizontal = 0, Vertical = 1 }

	public class LinearLayout : ViewGroup
	{
		public LinearLayout (Context context) : base (context) { }

		/// <summary>
		/// Orientation is stored only: children are laid out as in ViewGroup, each from the
		/// top-left, while Android's LinearLayout stacks them along it.
		/// </summary>
		public Orientation Orientation { get; set; }
	}

	public class TextView : View
	{
		public TextView (Context context) : base (context) { }

		public string Text { get; set; }
	}

	public class Button : TextView
	{
		public Button (Context context) : base (context) { }
	}

	public class ImageView : View
	{
		public ImageView (Context context) : base (context) { }

		public Android.Net.Uri ImageUri { get; private set; }

		public void SetImageURI (Android.Net.Uri uri) => ImageUri = uri;

		public sealed class ScaleType
		{
		}
	}
}

namespace Android.Webkit
{
	public class WebSettings
	{
		/// <summary>
		/// SupportZoom starts false here; Android's WebSettings supports zoom unless told
		/// otherwise.
		/// </summary>
		public bool SupportZoom { get; private set; }
		public bool BuiltInZoomControls { get; set; }
		public bool DisplayZoomControls { get; set; } = true;
		public bool UseWideViewPort { get; set; }

		public void SetSupportZoom (bool support) => SupportZoom = support;
	}

	public class WebView : View
	{
		const string AssetRoot = "file:///android_asset/";

		public WebView (Context context) : base (context) { }

		public WebSettings Settings { get; } = new WebSettings ();

		public void LoadUrl (string url) => StandInDevice.Current.Print ("webview", url);

		/// <summary>Shows the page and loads the pictures it names, relative to baseUrl.</summary>
		public void LoadDataWithBaseURL (string baseUrl, string data, string mimeType, string encoding, string historyUrl)
		{
			StandInDevice.Current.Print ("webview", $"{baseUrl} ({mimeType}, {data.Length} chars)");
			foreach (Match m in Regex.Matches (data, "<img[^>]*\\ssrc=['\"]([^'\"]*)['\"]")) {
				var url = new System.Uri (new System.Uri (baseUrl), m.Groups [1].Value).AbsoluteUri;
				var missing = url.StartsWith (AssetRoot) && !File.Exists (Path.Combine (StandInDevice.Current.AssetsPath, url.Substring (AssetRoot.Length)));
				StandInDevice.Current.Print ("webview", url + (missing ? " (missing)" : ""));
			}
		}
	}
}

namespace Android.Hardware
{
	public enum CameraFacing { Back = 0, Front = 1 }

	public class Camera
	{
		static readonly CameraFacing [] facings = { CameraFacing.Back, CameraFacing.Front };

		readonly int id;
		Parameters parameters = new Parameters ();
		int displayOrientation;

		Camera (int id) { this.id = id; }

		public static int NumberOfCameras => facings.Length;

		public static void GetCameraInfo (int cameraId, CameraInfo cameraInfo)
		{
			cameraInfo.Facing = facings [cameraId];
			cameraInfo.Orientation = facings [cameraId] == CameraFacing.Front ? 270 : 90;
		}

		public static Camera Open (int cameraId)
		{
			StandInDevice.Current.Print ("camera", $"open {facings [cameraId].ToString ().ToLowerInvariant ()} camera");
			return new Camera (cameraId);
		}

		/// <summary>
		/// The same Parameters object is handed back each time, so edits take effect without
		/// SetParameters; Android returns a fresh copy that applies only once set.
		/// </summary>
		public Parameters GetParameters () => parameters;
		public void SetParameters (Parameters parameters) => this.parameters = parameters;
		public void SetDisplayOrientation (int degrees) => displayOrientation = degrees;
		/// <summary>
		/// The texture is ignored here, where Android would draw the preview into it.
		/// </summary>
		public void SetPreviewTexture (SurfaceTexture surfaceTexture) { }

		public void StartPreview ()
			=> StandInDevice.Current.Print ("camera", $"{facings [id].ToString ().ToLowerInvariant ()} camera preview {parameters.PreviewSize?.Width}x{parameters.PreviewSize?.Height}, turned {displayOrientation}");

		public void StopPreview () { }
		public void Release () => StandInDevice.Current.Print ("camera", $"{facings [id].ToString ().ToLowerInvariant ()} camera released");

		public class CameraInfo
		{
			public CameraFacing Facing { get; set; }
			public int Orientation { get; set; }
		}

		public class Parameters
		{
			public IList<Size> SupportedPreviewSizes { get; } = new List<Size> { new Size (1920, 1080), new Size (1280, 720), new Size (640, 480) };
			public Size PreviewSize { get; private set; }

			public void SetPreviewSize (int width, int height) => PreviewSize = new Size (width, height);
		}

		public class Size
		{
			internal Size (int width, int height)
			{
				Width = width;
				Height = height;
			}

			public int Width { get; set; }
			public int Height { get; set; }
		}
	}
}
