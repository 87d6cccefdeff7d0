/*
 * Full-screen portrait activity that shows the front camera's preview on a TextureView as a
 * mirror. OnCreate picks the camera and registers the activity as the texture listener. Once the
 * surface exists, OnSurfaceTextureAvailable opens the camera, chooses a preview size with
 * OptimalCameraSize, rotates the output for the current display rotation and starts the preview.
 * OnSurfaceTextureDestroyed stops and releases the camera, so the camera is held only while the
 * surface lives.
 */
using System;
using System.Collections.Generic;

using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.Hardware;
using Android.OS;
using Android.Util;
using Android.Views;
using Android.Widget;
using Camera = Android.Hardware.Camera;
using ImageViewScale = Android.Widget.ImageView.ScaleType;

namespace BeautyApp.Android
{
	[Activity (Label = "Spiegel", Theme = "@style/Custom.Holo", MainLauncher = false, ConfigurationChanges = global::Android.Content.PM.ConfigChanges.Orientation | global::Android.Content.PM.ConfigChanges.ScreenSize, ScreenOrientation = ScreenOrientation.Portrait)]
	public class MirrorActivity : global::Android.App.Activity, TextureView.ISurfaceTextureListener
	{
		private Camera _camera;
		private TextureView _textureView;
		private int _defaultCameraId;

		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);

			// Full Screen
			Window.AddFlags (WindowManagerFlags.Fullscreen);
			int numberOfCameras = Camera.NumberOfCameras;
			Camera.CameraInfo cameraInfo = new Camera.CameraInfo();
			// The last front-facing camera index found is kept; if no camera faces front,
			// _defaultCameraId stays 0.
			for (int i = 0; i < numberOfCameras; i++)
			{
				Camera.GetCameraInfo (i, cameraInfo);
				if (cameraInfo.Facing == CameraFacing.Front)
				{
					_defaultCameraId = i;
				}
			}

			ActionBar.SetDisplayHomeAsUpEnabled (true);
			Window.DecorView.SetBackgroundColor (Color.ParseColor("#46096A"));
			SetContentView (Resource.Layout.MirrorLayout);
			_textureView = FindViewById<TextureView> (Resource.Id.textureView1);
			_textureView.SurfaceTextureListener = this;

		}

		public override bool OnOptionsItemSelected(IMenuItem item)
		{
				// Any menu item, including the home-as-up arrow, closes the mirror.
				Finish ();

				return base.OnOptionsItemSelected(item);
		}
		public void OnSurfaceTextureAvailable (global::Android.Graphics.SurfaceTexture surface, int w, int h)
		{
			_camera = Camera.Open (_defaultCameraId);
			Camera.CameraInfo info = new Camera.CameraInfo ();
			Camera.GetCameraInfo (_defaultCameraId, info);

			Camera.Parameters parameters = _camera.GetParameters ();
			IList<Camera.Size> sizes = parameters.SupportedPreviewSizes;
			// The screen's pixel width and height are the target for the preview size.
			Camera.Size optimalSize = OptimalCameraSize (sizes, Resources.DisplayMetrics.WidthPixels, Resources.DisplayMetrics.HeightPixels);
			parameters.SetPreviewSize (optimalSize.Width, optimalSize.Height);
			_camera.SetParameters (parameters);

			// Display.Rotation counts quarter turns from 0 to 3. With the front camera at
			// orientation 270 and rotation 0, (270 + 0) % 360 = 270, then (360 − 270) % 360 = 90
			// degrees is passed to SetDisplayOrientation.
			var rotationDegrees = Convert.ToInt32(WindowManager.DefaultDisplay.Rotation) * 90;
			var newRotation = (info.Orientation + rotationDegrees ) % 360;
			newRotation = (360 - newRotation) % 360;

			_camera.SetDisplayOrientation(newRotation);

			// The preview is shrunk by 40 pixels in each direction and centred, leaving a border
			// of the background colour set in OnCreate.
			_textureView.LayoutParameters = new FrameLayout.LayoutParams(w - 40, h - 40 , GravityFlags.Center);

			try {
				// If attaching the texture fails, the error is only logged and the preview does
				// not start.
				_camera.SetPreviewTexture (surface);
				_camera.StartPreview ();
			} catch (Java.IO.IOException exc) {
				Console.WriteLine (exc.Message);
			}
		}

		public bool OnSurfaceTextureDestroyed (global::Android.Graphics.SurfaceTexture surface)
		{
			_camera.StopPreview ();
			_camera.Release ();
			// Returning true tells the TextureView that the SurfaceTexture may be released.
			return true;
		}

		public void OnSurfaceTextureSizeChanged (global::Android.Graphics.SurfaceTexture surface, int width, int height)
		{

		}

		public void OnSurfaceTextureUpdated (global::Android.Graphics.SurfaceTexture surface)
		{
		}

		private Camera.Size OptimalCameraSize(IList<Camera.Size> sizes, int width, int height)
		{
			// A null size list yields null.
			if (sizes == null) {
				return null;
			}

			Camera.Size optimalSize = null;
			// The target ratio is height over width, while each camera size is taken as width over
			// height. This matches the portrait screen's proportions against the camera's
			// landscape sizes. For a 1080x1920 screen the target is 1.778, so 1280x720 (1.778)
			// passes the 0.1 tolerance and 1440x1080 (1.333) is skipped.
			double targetRatio = (double) height / width;
			double minDiff = Double.MaxValue;
			int targetHeight = height;

			// Try to find an size match aspect ratio and size
			foreach (Camera.Size size in sizes) {
				double ratio = (double) size.Width / size.Height;

				if (Math.Abs (ratio - targetRatio) > 0.1) {
					continue;
				}

				// Among matching sizes, the one whose height is closest to the screen height wins.
				// With a target of 1920, 1920x1080 (difference 840) beats 1280x720 (difference
				// 1200).
				if (Math.Abs (size.Height - targetHeight) < minDiff) {
					optimalSize = size;
					minDiff = Math.Abs (size.Height - targetHeight);
				}
			}

			// Cannot find the one match the aspect ratio, ignore the requirement
			if (optimalSize == null) {
				// When no size is within the ratio tolerance, the second pass picks by height
				// alone.
				minDiff = Double.MaxValue;
				foreach (Camera.Size size in sizes) {
					if (Math.Abs (size.Height - targetHeight) < minDiff) {
						optimalSize = size;
						minDiff = Math.Abs (size.Height - targetHeight);
					}
				}
			}
			return optimalSize;
		}
	}
}
