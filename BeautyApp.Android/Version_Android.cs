/*
 * Returns the app's version name, as set in the package manifest, for shared code.
 */
using Xamarin.Forms;
using Android.Content.PM;

[assembly: Xamarin.Forms.Dependency(typeof(BeautyApp.Android.Version_Android))]
namespace BeautyApp.Android
{
	public class Version_Android:IVersion
	{
		public Version_Android()
		{
		}

		public string GetAppVersion()
		{
			var context = Xamarin.Forms.Forms.Context;
			// Get version info from the Package Manager
			string version = context.PackageManager
				.GetPackageInfo(context.PackageName, 0).VersionName;
			// Flags of 0 are enough here, since VersionName is part of the basic package info.
			return version;
		}
	}
}
