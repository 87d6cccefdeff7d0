// Stand-in for the phone itself: what the app sees of the device (app data folder, assets, resources, manifest,
// ids, display, network), the activity stack with its lifecycle (one looper: a start or finish asked for while a
// callback runs waits until that callback is done), and the screen, printed as short lines ("[activity] Main",
// "[page] Home", "[alert] Title: Message -> OK", "[webview] url", "[notification] Title: Text", "[camera] ...").
// A host makes one (it becomes Current), sets what it needs, and calls Launch.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Reflection;
using System.Threading;
using Android.Content;

namespace Android.App
{
	public class StandInDevice
	{
		static StandInDevice current;
		public static StandInDevice Current => current ??= new StandInDevice ();

		public StandInDevice () { current = this; }

		/// <summary>The app's private data folder; Launch makes it SpecialFolder.Personal (HOME, and XDG_DOCUMENTS_DIR, which .NET reads for Personal on Linux).</summary>
		public string AppDataPath { get; set; } = Path.Combine (Path.GetTempPath (), "standin-device", "data");
		public string AssetsPath { get; set; } = Path.Combine (AppContext.BaseDirectory, "Assets");
		public string ResourcesPath { get; set; } = Path.Combine (AppContext.BaseDirectory, "Resources");
		public string ManifestPath { get; set; } = Path.Combine (AppContext.BaseDirectory, "AndroidManifest.xml");
		/// <summary>The photo the gallery hands back when an app asks to pick an image (none: the user cancels).</summary>
		public string PhotoPath { get; set; }
		public string AndroidId { get; set; } = "5a1d3c7e9b2f4d68";
		public string DeviceId { get; set; } = "356938035643809";
		public int WidthPixels { get; set; } = 1080;
		public int HeightPixels { get; set; } = 1920;
		public float Density { get; set; } = 3f;
		/// <summary>The phone's language and country (Java's Locale.Default): the process culture when the device was made.</summary>
		public CultureInfo Culture { get; set; } = CultureInfo.CurrentCulture;
		/// <summary>Network state; null: connected when this machine has an interface up other than loopback.</summary>
		public bool? Online { get; set; }
		public TextWriter Out { get; set; } = Console.Out;
		/// <summary>Answers for the next dialogs, by button text; with none left a dialog takes its accept (first) button.</summary>
		public Queue<string> Answers { get; } = new Queue<string> ();

		readonly List<Activity> stack = new List<Activity> ();
		readonly Queue<Action> looper = new Queue<Action> ();
		readonly object mainThreadGate = new object ();
		volatile Thread looperThread;
		MainThread mainThread;
		Context appContext;

		public IReadOnlyList<Activity> Activities { get { lock (stack) return stack.ToList (); } }
		public Activity TopActivity { get { lock (stack) return stack.LastOrDefault (); } }
		public Context ApplicationContext => appContext ??= new Context ();

		public bool IsOnline => Online ?? NetworkInterface.GetAllNetworkInterfaces ().Any (n =>
			n.OperationalStatus == OperationalStatus.Up && n.NetworkInterfaceType != NetworkInterfaceType.Loopback);

		public void Print (string kind, string text)
		{
			lock (Out)
				Out.WriteLine ($"[{kind}] {text}");
		}

		/// <summary>
		/// Starts the app as the home screen does: an intent naming an activity starts that one, a VIEW intent the
		/// activity whose [IntentFilter] matches it, anything else the MainLauncher activity.
		/// </summary>
		public Activity Launch (Assembly app, Intent intent = null)
		{
			var data = Directory.CreateDirectory (AppDataPath).FullName;
			Environment.SetEnvironmentVariable ("HOME", data);
			Environment.SetEnvironmentVariable ("XDG_DOCUMENTS_DIR", data);
			intent ??= new Intent (Intent.ActionMain);
			var types = app.GetTypes ().Where (t => typeof (Activity).IsAssignableFrom (t) && !t.IsAbstract).ToList ();
			intent.ComponentType ??= types.FirstOrDefault (t => t.GetCustomAttributes<IntentFilterAttribute> ().Any (f => f.Matches (intent)))
				?? types.FirstOrDefault (t => t.GetCustomAttribute<ActivityAttribute> ()?.MainLauncher == true)
				?? throw new InvalidOperationException ("no MainLauncher activity in " + app.GetName ().Name);
			Activity started = null;
			Run (() => started = StartNow (null, intent, -1));
			return started;
		}

		/// <summary>Presses Back: the top activity's OnBackPressed.</summary>
		public void Back () => Run (() => TopActivity?.OnBackPressed ());

		/// <summary>Taps the view of the top activity that shows this text.</summary>
		public void Tap (string text) => Run (() => {
			var view = TopActivity?.Window.DecorView.Find (v => v is Android.Widget.TextView t && t.Text == text && t.Visibility == Android.Views.ViewStates.Visible)
				?? throw new InvalidOperationException ($"nothing on screen shows \"{text}\"");
			Print ("tap", text);
			view.PerformClick ();
		});

		/// <summary>Shows a dialog and gives the button pressed: the next queued answer, else the first button.</summary>
		public string Answer (string kind, string title, string message, params string [] buttons)
		{
			var shown = buttons.Where (b => b != null).ToList ();
			string choice = null;
			lock (Answers)
				if (Answers.Count > 0)
					choice = Answers.Dequeue ();
			if (choice == null || !shown.Contains (choice))
				choice = shown.FirstOrDefault ();
			Print (kind, $"{title}: {message} -> {choice}");
			return choice;
		}

		/// <summary>
		/// Runs an action on the device's looper (its main thread): from the looper itself, after the action being
		/// run; from any other thread, now or once the thread running the looper is done, and returns when it has run.
		/// </summary>
		public void Run (Action action) => Enqueue (action, true);

		/// <summary>Runs an action on the looper without waiting for it (Device.BeginInvokeOnMainThread, await continuations).</summary>
		public void Post (Action action) => Enqueue (action, false);

		void Enqueue (Action action, bool wait)
		{
			lock (looper)
				looper.Enqueue (action);
			if (looperThread == Thread.CurrentThread)
				return;
			while (true) {
				if (wait)
					Monitor.Enter (mainThreadGate);
				else if (!Monitor.TryEnter (mainThreadGate))
					return;
				var previous = SynchronizationContext.Current;
				try {
					looperThread = Thread.CurrentThread;
					SynchronizationContext.SetSynchronizationContext (mainThread ??= new MainThread (this));
					while (true) {
						Action next;
						lock (looper) {
							if (looper.Count == 0)
								break;
							next = looper.Dequeue ();
						}
						next ();
					}
				} finally {
					SynchronizationContext.SetSynchronizationContext (previous);
					looperThread = null;
					Monitor.Exit (mainThreadGate);
				}
				// Something posted while the looper was being left is run too.
				lock (looper)
					if (looper.Count == 0)
						return;
				wait = false;
			}
		}

		/// <summary>What code running on the looper captures: continuations posted to it run on the looper too.</summary>
		sealed class MainThread : SynchronizationContext
		{
			readonly StandInDevice device;

			public MainThread (StandInDevice device) { this.device = device; }

			public override void Post (SendOrPostCallback d, object state) => device.Post (() => d (state));
			public override void Send (SendOrPostCallback d, object state) => d (state);
			public override SynchronizationContext CreateCopy () => this;
		}

		readonly Dictionary<string, Java.Lang.Object> services = new Dictionary<string, Java.Lang.Object> ();

		internal Java.Lang.Object Service (string name)
		{
			lock (services) {
				if (!services.TryGetValue (name, out var service))
					services [name] = service = name switch {
						Context.TelephonyService => new Android.Telephony.TelephonyManager (),
						Context.ConnectivityService => new Android.Net.ConnectivityManager (),
						Context.NotificationService => new NotificationManager (),
						_ => null,
					};
				return service;
			}
		}

		internal void Start (Activity caller, Intent intent, int requestCode) => Run (() => StartNow (caller, intent, requestCode));

		Activity StartNow (Activity caller, Intent intent, int requestCode)
		{
			var type = intent.ComponentType;
			if (type == null) {
				// Another app's activity: the gallery answers a pick with PhotoPath; nothing else is installed.
				Intent data = null;
				if (intent.Action == Intent.ActionPick && PhotoPath != null)
					data = new Intent { Data = Android.Net.Uri.Parse (new System.Uri (Path.GetFullPath (PhotoPath)).AbsoluteUri) };
				Print ("activity", $"{intent.Action} {intent.Type ?? intent.DataString} -> {(data == null ? "cancelled" : data.DataString)}");
				if (caller != null && requestCode >= 0)
					caller.DeliverResult (requestCode, data == null ? Result.Canceled : Result.Ok, data);
				return null;
			}
			var previous = TopActivity;
			previous?.Pause ();
			var activity = (Activity) Activator.CreateInstance (type);
			activity.Intent = intent;
			activity.Caller = caller;
			activity.RequestCode = requestCode;
			lock (stack)
				stack.Add (activity);
			Print ("activity", type.Name);
			activity.Create ();
			activity.Resume (false);
			if (previous != null) {
				previous.Stop ();
				if (previous.GetType ().GetCustomAttribute<ActivityAttribute> ()?.NoHistory == true)
					FinishNow (previous);
			}
			return activity;
		}

		internal void Finish (Activity activity) => Run (() => FinishNow (activity));

		void FinishNow (Activity activity)
		{
			bool wasTop;
			lock (stack) {
				if (!stack.Contains (activity))
					return;
				wasTop = activity == stack [stack.Count - 1];
				stack.Remove (activity);
			}
			if (wasTop)
				activity.Pause ();
			if (activity.Caller != null && activity.RequestCode >= 0)
				activity.Caller.DeliverResult (activity.RequestCode, Result.Canceled, null);
			if (wasTop)
				TopActivity?.Resume (true);
			activity.Stop ();
			activity.Destroy ();
		}
	}
}
