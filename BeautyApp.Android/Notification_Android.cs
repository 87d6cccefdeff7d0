/*
 * Shows a message twice: as a system notification in the status bar and as a modal alert dialog on
 * the Forms context. DisplayNotification posts the notification first and then calls ShowAlert.
 */
using System;
using Android.App;
using Xamarin.Forms;
using Android.Content;
using Android.OS;

[assembly: Xamarin.Forms.Dependency(typeof(BeautyApp.Android.Notification_Android))]
namespace BeautyApp.Android
{
	public class Notification_Android : INotification
	{
		public Notification_Android ()
		{

		}

		public void DisplayNotification(string title, string message)
		{
			var context = Xamarin.Forms.Forms.Context;
			Notification.Builder builder = new Notification.Builder (context)
				.SetContentTitle (title)
				.SetContentText (message)
				.SetSmallIcon(Resource.Drawable.icon);

			var noti = builder.Build();
			var notificationManager = context.GetSystemService(Context.NotificationService) as NotificationManager;
			// Notification id 0 is used every time, so a new message replaces the previous one
			// instead of stacking.
			notificationManager.Notify(0, noti);

			this.ShowAlert (title, message);
		}

		
		private void ShowAlert(string title, string message)
		{
			// Any exception while building or showing the dialog is swallowed, and the already
			// posted notification remains.
			try
			{
				var builder = new AlertDialog.Builder(Xamarin.Forms.Forms.Context);
				builder.SetTitle(title);
				builder.SetMessage(message);
				// Because the dialog is not cancelable, it closes only through its OK button.
				builder.SetCancelable(false);
				builder.SetPositiveButton("OK", delegate { });
				builder.Show();
			}
			catch (Exception)
			{
			}
		}

	}
}
