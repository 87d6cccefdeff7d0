// Stand-in for Android.App: the activity members the app uses (lifecycle driven by StandInDevice, content views,
// starting and finishing activities, results), the [Activity]/[IntentFilter] attributes, the action bar, alert
// dialogs and notifications (printed on the device's output).
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.OS;
using Android.Views;

namespace Android.App
{
	public enum Result { Canceled = 0, Ok = -1 }

	[AttributeUsage (AttributeTargets.Class)]
	public sealed class ActivityAttribute : Attribute
	{
		public string Label { get; set; }
		public string Theme { get; set; }
		public bool MainLauncher { get; set; }
		public bool NoHistory { get; set; }
		public Android.Content.PM.ConfigChanges ConfigurationChanges { get; set; }
		public Android.Content.PM.ScreenOrientation ScreenOrientation { get; set; }
		public SoftInput WindowSoftInputMode { get; set; }
	}

	[AttributeUsage (AttributeTargets.Class, AllowMultiple = true)]
	public sealed class IntentFilterAttribute : Attribute
	{
		public IntentFilterAttribute (string [] actions) { Actions = actions; }
		public string [] Actions { get; }
		public string [] Categories { get; set; }
		public string DataScheme { get; set; }
		public string DataHost { get; set; }

		/// <summary>
		/// Categories are not checked here, while Android's intent resolution also requires each of
		/// the intent's categories to be listed in the filter.
		/// </summary>
		internal bool Matches (Intent intent) => Actions.Contains (intent.Action)
			&& (DataScheme == null || intent.Data?.Scheme == DataScheme)
			&& (DataHost == null || intent.Data?.Host == DataHost);
	}

	public partial class Activity
	{
		readonly List<(int RequestCode, Result Code, Intent Data)> results = new List<(int, Result, Intent)> ();
		Window window;
		ActionBar actionBar;
		bool resumed, stopped, shown;

		internal Activity Caller;
		internal int RequestCode = -1;

		public Intent Intent { get; set; }
		public Window Window => window ??= new Window (this);
		public ActionBar ActionBar => actionBar ??= new ActionBar ();
		public IWindowManager WindowManager { get; } = new WindowManagerImpl ();

		protected virtual void OnCreate (Bundle savedInstanceState) { }
		protected virtual void OnStart () { }
		protected virtual void OnRestart () { }
		protected virtual void OnResume () { }
		protected virtual void OnPause () { }
		protected virtual void OnStop () { }
		protected virtual void OnDestroy () { }
		protected virtual void OnActivityResult (int requestCode, Result resultCode, Intent data) { }
		public virtual void OnBackPressed () => Finish ();
		public virtual bool OnOptionsItemSelected (IMenuItem item) => false;

		public void SetContentView (int layoutResID) => SetContentView (LayoutInflater.Inflate (this, layoutResID));

		public void SetContentView (View view)
		{
			var decor = (ViewGroup) Window.DecorView;
			decor.RemoveAllViews ();
			decor.AddView (view);
			if (shown)
				PrintScreen ();
		}

		/// <summary>Prints the texts the activity's window shows, if any.</summary>
		void PrintScreen ()
		{
			var texts = new List<string> ();
			Window.DecorView.Find (v => { if (v is Android.Widget.TextView t && t.Visibility == ViewStates.Visible && !string.IsNullOrEmpty (t.Text)) texts.Add (t.Text); return false; });
			if (texts.Count > 0)
				StandInDevice.Current.Print ("screen", string.Join (" | ", texts));
		}

		public T FindViewById<T> (int id) where T : View => Window.DecorView.Find (v => v.Id == id) as T;

		public override void StartActivity (Intent intent) => StandInDevice.Current.Start (this, intent, -1);
		public void StartActivityForResult (Intent intent, int requestCode) => StandInDevice.Current.Start (this, intent, requestCode);

		public void Finish () => StandInDevice.Current.Finish (this);

		/// <summary>Finishes the activities this one started with StartActivityForResult(requestCode).</summary>
		public void FinishActivity (int requestCode)
		{
			foreach (var a in StandInDevice.Current.Activities.Where (a => a.Caller == this && a.RequestCode == requestCode))
				a.Finish ();
		}

		// The lifecycle as the device runs it.

		internal void Create ()
		{
			// The saved state is always null in this stub, unlike Android, which passes the Bundle
			// it kept when it recreates an activity.
			OnCreate (null);
			OnStart ();
		}

		internal void Resume (bool restart)
		{
			if (restart) {
				stopped = false;
				OnRestart ();
				OnStart ();
			}
			List<(int, Result, Intent)> pending;
			lock (results) {
				pending = results.ToList ();
				results.Clear ();
			}
			foreach (var (code, result, data) in pending)
				OnActivityResult (code, result, data);
			OnResume ();
			resumed = true;
			var decor = (DecorView) Window.DecorView;
			if (!shown) {
				shown = true;
				decor.Show (StandInDevice.Current.WidthPixels, StandInDevice.Current.HeightPixels);
				PrintScreen ();
			} else if (restart)
				decor.DispatchVisibility (decor, ViewStates.Visible);
		}

		internal void DeliverResult (int requestCode, Result resultCode, Intent data)
		{
			if (resumed)
				OnActivityResult (requestCode, resultCode, data);
			else
				lock (results)
					results.Add ((requestCode, resultCode, data));
		}

		internal void Pause ()
		{
			if (!resumed)
				return;
			resumed = false;
			OnPause ();
		}

		internal void Stop ()
		{
			if (stopped)
				return;
			stopped = true;
			Window.DecorView.DispatchVisibility (Window.DecorView, ViewStates.Invisible);
			OnStop ();
		}

		internal void Destroy ()
		{
			StandInDevice.Current.Print ("finish", GetType ().Name);
			OnDestroy ();
			if (Window.DecorView.IsAttachedToWindow)
				Window.DecorView.DispatchDetached ();
		}
	}

	public class ActionBar
	{
		/// <summary>
		/// Does nothing in this stub, unlike Android, which shows the Up button in the action bar.
		/// </summary>
		public void SetDisplayHomeAsUpEnabled (bool showHomeAsUp) { }
	}

	public class AlertDialog
	{
		public class Builder
		{
			string title, message, positive;
			EventHandler<DialogClickEventArgs> positiveHandler;

			public Builder (Context context) { }

			public Builder SetTitle (string title) { this.title = title; return this; }
			public Builder SetMessage (string message) { this.message = message; return this; }
			public Builder SetCancelable (bool cancelable) => this;
			public Builder SetPositiveButton (string text, EventHandler<DialogClickEventArgs> handler)
			{
				positive = text;
				positiveHandler = handler;
				return this;
			}

			/// <summary>Shows the dialog on the device, which presses its button.</summary>
			public AlertDialog Show ()
			{
				var dialog = new AlertDialog ();
				StandInDevice.Current.Answer ("alert", title, message, positive);
				positiveHandler?.Invoke (dialog, new DialogClickEventArgs (-1));
				return dialog;
			}
		}
	}

	public class Notification
	{
		internal string Title, Text;

		public class Builder
		{
			readonly Notification notification = new Notification ();

			public Builder (Context context) { }

			public Builder SetContentTitle (string title) { notification.Title = title; return this; }
			public Builder SetContentText (string text) { notification.Text = text; return this; }
			public Builder SetSmallIcon (int icon) => this;
			public Notification Build () => notification;
		}
	}

	public class NotificationManager : Java.Lang.Object
	{
		/// <summary>
		/// The id is ignored here, while Android replaces an already posted notification that has
		/// the same id.
		/// </summary>
		public void Notify (int id, Notification notification) => StandInDevice.Current.Print ("notification", $"{notification.Title}: {notification.Text}");
	}
}
