// Stand-in for the phone's touch screen over Forms pages: what a person does on the page on screen (tap a tab, a
// toolbar item, a button, a tappable label or a list row by its text; type into a field; pick; toggle; swipe) and
// what the page shows. Each action runs on the device's looper, as a touch would; a native screen on top (an
// activity that is not a Forms one) is tapped through the device.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using ADevice = global::Android.App.StandInDevice;

namespace Xamarin.Forms.Platform.Android
{
	public static class Screen
	{
		static List<Page> Chain () => (ADevice.Current.TopActivity as FormsApplicationActivity)?.ShownPages ?? new List<Page> ();

		/// <summary>The page on screen (null when a native screen is on top).</summary>
		public static Page Current => Chain ().LastOrDefault ();

		static IEnumerable<Element> Visible () => Current == null ? Enumerable.Empty<Element> ()
			: new [] { (Element) Current }.Concat (Current.Descendants ()).Where (e => !(e is VisualElement v) || IsShown (v));

		static bool IsShown (VisualElement v)
		{
			for (Element e = v; e != null && e != Current; e = e.Parent)
				if (e is VisualElement ve && !ve.IsVisible)
					return false;
			return true;
		}

		// Runs the touch on the looper; a touch that finds nothing fails for the one who touched.
		static void Do (Action touch)
		{
			Exception failed = null;
			ADevice.Current.Run (() => {
				try {
					touch ();
				} catch (InvalidOperationException e) {
					failed = e;
				}
			});
			if (failed != null)
				throw new InvalidOperationException (failed.Message, failed);
		}

		static bool Same (string shown, string text) => shown != null && shown.Trim () == text;

		public static void Tap (string text)
		{
			if (!(ADevice.Current.TopActivity is FormsApplicationActivity)) {
				ADevice.Current.Tap (text);
				return;
			}
			Do (() => {
				ADevice.Current.Print ("tap", text);
				var chain = Chain ();
				foreach (var page in chain) {
					var child = (page as TabbedPage)?.Children.FirstOrDefault (c => Same (c.Title, text))
						?? (Page) (page as CarouselPage)?.Children.FirstOrDefault (c => Same (c.Title, text));
					if (child is Page) {
						if (page is TabbedPage tabs) tabs.CurrentPage = child; else ((CarouselPage) page).CurrentPage = (ContentPage) child;
						return;
					}
				}
				var item = chain.AsEnumerable ().Reverse ().SelectMany (p => p.ToolbarItems).FirstOrDefault (t => Same (t.Text, text));
				if (item != null) {
					((IMenuItemController) item).Activate ();
					return;
				}
				foreach (var e in Visible ()) {
					if (e is Button b && Same (b.Text, text) && b.IsEnabled) {
						((IButtonController) b).SendClicked ();
						return;
					}
					if (e is Label l && Same (l.Text, text) && TapOn (l))
						return;
					if (e is ListView list && TapRow (list, text))
						return;
				}
				throw new InvalidOperationException ($"nothing on screen shows \"{text}\"");
			});
		}

		// A tap on a label reaches the nearest element with a tap recognizer (the label or what holds it).
		static bool TapOn (View view)
		{
			for (Element e = view; e is View v; e = e.Parent)
				foreach (var r in v.GestureRecognizers.OfType<TapGestureRecognizer> ()) {
					r.SendTapped (v);
					return true;
				}
			return false;
		}

		// A row shows its item: its name (or its product's), display name, title or text, else the item's text.
		static string RowText (object row)
		{
			object Get (object o, string name) => o?.GetType ().GetProperty (name)?.GetValue (o);
			return (Get (row, "Name") ?? Get (Get (row, "Product"), "Name") ?? Get (row, "DisplayName") ?? Get (row, "Title") ?? Get (row, "Text") ?? row)?.ToString ();
		}

		static bool TapRow (ListView list, string text)
		{
			var index = 0;
			foreach (var row in list.ItemsSource ?? new object [0]) {
				if (Same (RowText (row), text)) {
					list.NotifyRowTapped (index, null);
					return true;
				}
				index++;
			}
			return false;
		}

		/// <summary>Types into the field with this placeholder (an editor without one: ""); a search bar then searches.</summary>
		public static void Type (string field, string text) => Do (() => {
			ADevice.Current.Print ("type", $"{field}={text}");
			var input = Visible ().OfType<InputView> ().FirstOrDefault (i => (i is Entry en ? en.Placeholder : i is SearchBar s ? s.Placeholder : (i as Editor)?.Placeholder ?? "") == field)
				?? throw new InvalidOperationException ($"no field \"{field}\" on screen");
			input.Text = text;
			(input as ISearchBarController)?.OnSearchButtonPressed ();
			(input as Entry)?.SendCompleted ();
		});

		/// <summary>Picks an item of the picker with this title, or the date (d.M.yyyy) of the only date picker ("date").</summary>
		public static void Pick (string title, string item) => Do (() => {
			ADevice.Current.Print ("pick", $"{title}={item}");
			if (title == "date") {
				(Visible ().OfType<DatePicker> ().FirstOrDefault () ?? throw new InvalidOperationException ("no date picker on screen")).Date = DateTime.ParseExact (item, "d.M.yyyy", null);
				return;
			}
			var picker = Visible ().OfType<Picker> ().FirstOrDefault (p => p.Title == title) ?? throw new InvalidOperationException ($"no picker \"{title}\" on screen");
			picker.SelectedIndex = picker.Items.IndexOf (item);
		});

		/// <summary>Turns the n-th switch on screen over.</summary>
		public static void Toggle (int n = 0) => Do (() => {
			ADevice.Current.Print ("toggle", n.ToString ());
			var s = Visible ().OfType<Switch> ().ElementAtOrDefault (n) ?? throw new InvalidOperationException ("no such switch on screen");
			s.IsToggled = !s.IsToggled;
		});

		/// <summary>Swipes the carousel on screen to its next page.</summary>
		public static void Swipe () => Do (() => {
			var carousel = Chain ().OfType<CarouselPage> ().LastOrDefault () ?? throw new InvalidOperationException ("nothing to swipe on screen");
			var next = carousel.Children.IndexOf (carousel.CurrentPage) + 1;
			ADevice.Current.Print ("swipe", next.ToString ());
			carousel.CurrentPage = carousel.Children [next % carousel.Children.Count];
		});

		/// <summary>The texts on screen: titles, labels, buttons, fields, web views and list rows.</summary>
		public static List<string> Texts ()
		{
			var texts = new List<string> ();
			Do (() => {
				foreach (var e in Visible ()) {
					var text = e switch {
						Page p => p.Title, Button b => b.Text, Label l => l.Text, Entry en => string.IsNullOrEmpty (en.Text) ? en.Placeholder : en.Text,
						Editor ed => ed.Text, SearchBar s => s.Text ?? s.Placeholder, Picker p => p.SelectedItem as string ?? p.Title,
						WebView w => "web: " + ((w.Source as HtmlWebViewSource)?.Html ?? (w.Source as UrlWebViewSource)?.Url), _ => null
					};
					if (!string.IsNullOrWhiteSpace (text))
						texts.Add (text.Trim ());
					if (e is ListView list)
						texts.AddRange (RowTexts (list));
				}
				foreach (var t in Chain ().SelectMany (p => p.ToolbarItems))
					texts.Add ("[" + t.Text + "]");
			});
			return texts;
		}

		static IEnumerable<string> RowTexts (ListView list)
		{
			foreach (var row in list.ItemsSource ?? new object [0])
				yield return "- " + RowText (row);
		}
	}
}
