// The phone's part: launches the app's launcher activity on the stand-in device with an Intent made from the
// arguments, resumes it, prints the screen, then does what each line of standard input says, as a person would.
//   AndroidHost [--param N | --pid N --page-type M | --msg TEXT] [--contacts FILE] [--photo FILE] [--data DIR]
//               [--culture NAME] [--offline]
//   input lines: tap TEXT | type FIELD=TEXT | pick TITLE=ITEM | toggle [N] | swipe | back | answer TEXT | wait [MS] | screen
using System;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Threading;
using Android.App;
using Android.Content;
using Xamarin.Forms.Platform.Android;

// A new phone for each run (the backend replacement also starts empty); --data keeps one.
var device = new StandInDevice { AppDataPath = Path.Combine (Path.GetTempPath (), "beautyapp-device-" + Guid.NewGuid ().ToString ("N")) };
Intent intent = null;
string pid = null, pageType = null;
var keep = false;
for (var i = 0; i < args.Length; i++) {
	string Next () => args [++i];
	switch (args [i]) {
	case "--param": intent = new Intent (null, typeof (BeautyApp.Android.MainActivity)).PutExtra ("param", Next ()); break;
	case "--msg": (intent ??= new Intent (null, typeof (BeautyApp.Android.MainActivity))).PutExtra ("msg", Next ()); break;
	case "--pid": pid = Next (); break;
	case "--page-type": pageType = Next (); break;
	case "--contacts": Xamarin.Contacts.AddressBook.ContactsFile = Path.GetFullPath (Next ()); break;
	case "--photo": device.PhotoPath = Next (); break;
	case "--data": device.AppDataPath = Path.GetFullPath (Next ()); keep = true; break;
	case "--culture": device.Culture = CultureInfo.CurrentCulture = new CultureInfo (Next ()); break;
	case "--offline": device.Online = false; break;
	default: Console.Error.WriteLine ("unknown argument " + args [i]); return 2;
	}
}
// The deep link takes the scheme and host of MainActivity's intent filter.
var link = typeof (BeautyApp.Android.MainActivity).GetCustomAttribute<IntentFilterAttribute> ();
if (pid != null || pageType != null)
	intent = new Intent (Intent.ActionView, Android.Net.Uri.Parse ($"{link.DataScheme}://{link.DataHost}?pid={pid}&pageType={pageType}"));

device.Launch (typeof (BeautyApp.Android.MainActivity).Assembly, intent);
Thread.Sleep (1500);
PrintScreen ();

string line;
while ((line = Console.ReadLine ()) != null) {
	line = line.Trim ();
	if (line.Length == 0 || line.StartsWith ("#"))
		continue;
	var space = line.IndexOf (' ');
	var verb = space < 0 ? line : line.Substring (0, space);
	var rest = space < 0 ? "" : line.Substring (space + 1);
	var eq = rest.IndexOf ('=');
	try {
		switch (verb) {
		case "tap": Screen.Tap (rest); break;
		case "type": Screen.Type (rest.Substring (0, eq), rest.Substring (eq + 1)); break;
		case "pick": Screen.Pick (rest.Substring (0, eq), rest.Substring (eq + 1)); break;
		case "toggle": Screen.Toggle (rest.Length == 0 ? 0 : int.Parse (rest)); break;
		case "swipe": Screen.Swipe (); break;
		case "back": device.Back (); break;
		case "answer": device.Answers.Enqueue (rest); break;
		case "wait": Thread.Sleep (rest.Length == 0 ? 1500 : int.Parse (rest)); break;
		case "screen": PrintScreen (); break;
		default: Console.WriteLine ("[host] unknown: " + line); break;
		}
	} catch (InvalidOperationException e) {
		Console.WriteLine ("[host] " + e.Message);
	}
	Thread.Sleep (300);
}
PrintScreen ();
if (!keep)
	Directory.Delete (device.AppDataPath, true);
return 0;

void PrintScreen ()
{
	Console.WriteLine ("[screen] " + (Screen.Current == null ? device.TopActivity?.GetType ().Name : string.Join (" | ", Screen.Texts ())));
}
