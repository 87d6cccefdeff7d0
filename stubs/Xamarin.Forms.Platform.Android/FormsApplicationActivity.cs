// Stand-in for Xamarin.Forms.Platform.Android's FormsApplicationActivity and platform: LoadApplication shows the
// application's pages on the stand-in device. The page on screen is the main page, or the top modal page, followed
// down through navigation pages (the top of the stack), tabs and carousels (the current page); each time it
// changes, the pages leaving the screen get SendDisappearing, the pages coming on get IsPlatformEnabled (with all
// they hold), SendAppearing and, where an assembly exports one, their renderer (OnElementChanged, then attached:
// Visible, and laid out), and the page on screen is printed ("[page] Type: Title"). Back pops as Android's back
// button does; the application gets SendStart/SendSleep/SendResume from the activity's lifecycle.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms.Internals;
using ADevice = global::Android.App.StandInDevice;

namespace Xamarin.Forms.Platform.Android
{
	public class FormsApplicationActivity : global::Android.App.Activity
	{
		Application application;
		PageHost host;
		bool started, sleeping;

		/// <summary>The page on screen.</summary>
		public Page CurrentPage => host?.Shown.LastOrDefault ();

		/// <summary>The pages on screen, from the main or top modal page down to the page shown.</summary>
		public List<Page> ShownPages => host?.Shown.ToList ();

		protected void LoadApplication (Application application)
		{
			this.application = application;
			Application.SetCurrentApplication (application);
			var root = new global::Android.Widget.FrameLayout (this);
			SetContentView (root);
			host = new PageHost (application, root, this);
			// A new main page replaces everything on screen, the modal pages too.
			application.PropertyChanged += (s, e) => { if (e.PropertyName == nameof (Application.MainPage)) host.Replace (); };
			application.NavigationProxy.Inner = host;
			host.Refresh ();
		}

		protected override void OnStart ()
		{
			base.OnStart ();
			if (!started)
				application?.SendStart ();
			else if (sleeping)
				application?.SendResume ();
			started = true;
			sleeping = false;
		}

		protected override void OnStop ()
		{
			base.OnStop ();
			sleeping = true;
			application?.SendSleep ();
		}

		public override void OnBackPressed ()
		{
			if (host == null || !host.Back ())
				base.OnBackPressed ();
		}
	}

	/// <summary>Shows the application's pages in the activity's root view and holds its modal stack.</summary>
	class PageHost : INavigation
	{
		readonly Application application;
		readonly global::Android.Views.ViewGroup root;
		readonly global::Android.Content.Context context;
		readonly List<Page> modals = new List<Page> ();
		readonly Dictionary<Page, PageRenderer> renderers = new Dictionary<Page, PageRenderer> ();
		readonly HashSet<Page> watched = new HashSet<Page> ();

		public PageHost (Application application, global::Android.Views.ViewGroup root, global::Android.Content.Context context)
		{
			this.application = application;
			this.root = root;
			this.context = context;
		}

		public List<Page> Shown { get; private set; } = new List<Page> ();

		Page Top => modals.LastOrDefault () ?? application.MainPage;

		static IEnumerable<Page> Chain (Page page)
		{
			// A navigation page shows the top of its stack (pushed before it was shown, that is not its CurrentPage).
			for (; page != null; page = page is NavigationPage n ? ((INavigationPageController) n).Peek (0) : (page as IPageContainer<Page>)?.CurrentPage)
				yield return page;
		}

		public void Replace () => ADevice.Current.Run (() => { modals.Clear (); Show (); });

		/// <summary>Shows what is on screen now (on the device's looper: after the callback being run, if any).</summary>
		public void Refresh () => ADevice.Current.Run (Show);

		void Show ()
		{
			var chain = Chain (Top).ToList ();
			var leaving = Shown.Where (p => !chain.Contains (p)).Reverse ().ToList ();
			var oldLeaf = Shown.LastOrDefault ();
			Shown = chain;
			foreach (var page in leaving) {
				page.SendDisappearing ();
				if (renderers.TryGetValue (page, out var renderer)) {
					root.RemoveView (renderer);
					if (page.Parent == null) {
						renderers.Remove (page);
						renderer.Dispose ();
					}
				}
			}
			if (chain.Count > 0 && chain.Last () != oldLeaf)
				ADevice.Current.Print ("page", string.IsNullOrEmpty (chain.Last ().Title) ? chain.Last ().GetType ().Name : $"{chain.Last ().GetType ().Name}: {chain.Last ().Title}");
			var metrics = context.Resources.DisplayMetrics;
			chain.FirstOrDefault ()?.Layout (new Rectangle (0, 0, metrics.WidthPixels / metrics.Density, metrics.HeightPixels / metrics.Density));
			// All are enabled (and their navigation watched) first, as a page may navigate when it appears.
			foreach (var page in chain)
				Enable (page);
			foreach (var page in chain) {
				page.SendAppearing ();
				AttachRenderer (page);
			}
		}

		void Enable (Page page)
		{
			page.IsPlatformEnabled = true;
			foreach (var e in page.Descendants ().OfType<VisualElement> ())
				e.IsPlatformEnabled = true;
			if (watched.Add (page)) {
				page.DescendantAdded += (s, e) => { if (e.Element is VisualElement v) v.IsPlatformEnabled = true; };
				page.PropertyChanged += OnPagePropertyChanged;
				if (page is NavigationPage n) {
					n.Pushed += (s, e) => Refresh ();
					n.Popped += (s, e) => Refresh ();
					n.PoppedToRoot += (s, e) => Refresh ();
				}
			}
		}

		void OnPagePropertyChanged (object sender, PropertyChangedEventArgs e)
		{
			if (e.PropertyName == "CurrentPage")
				Refresh ();
		}

		void AttachRenderer (Page page)
		{
			if (!renderers.TryGetValue (page, out var renderer)) {
				var type = Registrar.Registered.GetHandlerType (page.GetType ());
				if (type == null || !typeof (PageRenderer).IsAssignableFrom (type))
					return;
				renderer = (PageRenderer) (type.GetConstructor (new [] { typeof (global::Android.Content.Context) }) != null
					? Activator.CreateInstance (type, context) : Activator.CreateInstance (type));
				renderers [page] = renderer;
				renderer.SetElement (page);
			}
			if (!renderer.IsAttachedToWindow)
				root.AddView (renderer);
		}

		/// <summary>Android's back button: the page on screen may take it, else a navigation page pops, else a modal page closes.</summary>
		public bool Back ()
		{
			var top = Top;
			if (top == null)
				return false;
			if (top.SendBackButtonPressed ())
				return true;
			if (modals.Count == 0)
				return false;
			PopModalAsync ();
			return true;
		}

		// The application's navigation: modal pages; PushAsync needs a NavigationPage on Android.

		public IReadOnlyList<Page> ModalStack => modals.ToList ();
		public IReadOnlyList<Page> NavigationStack => new List<Page> ();

		public Task PushModalAsync (Page page) => PushModalAsync (page, true);

		public Task PushModalAsync (Page page, bool animated)
		{
			modals.Add (page);
			Refresh ();
			return Task.CompletedTask;
		}

		public Task<Page> PopModalAsync () => PopModalAsync (true);

		public Task<Page> PopModalAsync (bool animated)
		{
			var page = modals.LastOrDefault ();
			if (page != null) {
				modals.Remove (page);
				Refresh ();
			}
			return Task.FromResult (page);
		}

		const string NoNavigationPage = "PushAsync is not supported globally on Android, please use a NavigationPage.";
		public Task PushAsync (Page page) => throw new InvalidOperationException (NoNavigationPage);
		public Task PushAsync (Page page, bool animated) => throw new InvalidOperationException (NoNavigationPage);
		public Task<Page> PopAsync () => throw new InvalidOperationException (NoNavigationPage);
		public Task<Page> PopAsync (bool animated) => throw new InvalidOperationException (NoNavigationPage);
		public Task PopToRootAsync () => throw new InvalidOperationException (NoNavigationPage);
		public Task PopToRootAsync (bool animated) => throw new InvalidOperationException (NoNavigationPage);
		public void InsertPageBefore (Page page, Page before) => throw new InvalidOperationException (NoNavigationPage);
		public void RemovePage (Page page) => throw new InvalidOperationException (NoNavigationPage);
	}
}
