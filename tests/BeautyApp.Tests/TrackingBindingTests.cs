/*
 * Checks that the tracking binding passes calls and values through to the Java side. The first
 * test drives a tracker and then inspects the Java calls recorded on its handle, along with the
 * session state captured at measureSession. The other two tests allocate Java objects directly and
 * check that setters, chained With methods and JSON output agree.
 */
using System.Linq;
using System.Text.Json;
using Android.App;
using Android.Runtime;
using Com.Mobileapptracker;
using Java.Interop;
using Xunit;

namespace BeautyApp.Tests
{
	public class TrackingBindingTests
	{
		/// <summary>
		/// Allocates the Java instance without running any constructor, then wraps it as T; the
		/// wrapper takes over the local reference.
		/// </summary>
		static T NewJavaObject<T> (string className) where T : Java.Lang.Object
			=> Java.Lang.Object.GetObject<T> (JNIEnv.AllocObject (className), JniHandleOwnership.TransferLocalRef);

		[Fact]
		public void TrackerAsMainActivityDrivesItMeasuresTheSessionWithItsIds ()
		{
			var activity = new Activity ();
			var tracker = MobileAppTracker.Init (activity, "advertiser-1", "conversion-key-1");
			tracker.ExistingUser = true;
			tracker.SetAndroidId ("android-id-1");
			tracker.SetDeviceId ("device-id-1");
			tracker.SetReferralSources (activity);
			tracker.MeasureSession ();

			// Exactly these two calls are expected, in this order, so the ids set earlier are
			// checked through the captured state instead.
			var calls = JavaVM.CallsOn (tracker.Handle);
			Assert.Equal (new [] { "setReferralSources", "measureSession" }, calls.Select (c => c.Method));
			Assert.Equal (activity.ToString (), calls [0].Args [0].ToString ());
			var session = calls [1].State;
			Assert.Equal ("advertiser-1", session ["advertiserId"]);
			Assert.Equal ("conversion-key-1", session ["conversionKey"]);
			Assert.Equal (true, session ["existingUser"]);
			Assert.Equal ("android-id-1", session ["androidId"]);
			Assert.Equal ("device-id-1", session ["deviceId"]);
		}

		[Fact]
		public void PreloadDataValuesRoundTripThroughTheJavaObject ()
		{
			var data = NewJavaObject<MATPreloadData> ("com/mobileapptracker/MATPreloadData");
			// Assert.Same confirms that each With method returns the same wrapper, so chaining
			// changes data itself.
			Assert.Same (data, data.WithPublisherSub1 ("sub-1").WithOfferId ("offer-7"));
			data.AgencyId = "agency-3";

			Assert.Equal ("sub-1", data.PublisherSub1);
			Assert.Equal ("offer-7", data.OfferId);
			Assert.Equal ("agency-3", data.AgencyId);
			// PublisherId was never set, so it reads back as null.
			Assert.Null (data.PublisherId);
			data.OfferId = null;
			Assert.Null (data.OfferId);
		}

		[Fact]
		public void EventItemNumbersAndAttributesReachItsJson ()
		{
			var item = NewJavaObject<MATEventItem> ("com/mobileapptracker/MATEventItem");
			item.Itemname = "lipstick";
			item.WithQuantity (2).WithUnitPrice (9.5).WithAttribute1 ("red");
			// The revenue of 19.0 is 2 × 9.5, set by hand.
			item.Revenue = 19.0;

			Assert.Equal (2, item.Quantity);
			Assert.Equal (9.5, item.UnitPrice);
			Assert.Equal ("red", item.AttributeSub1);
			// Parsing the JSON lets the keys be checked by their JSON names, such as
			// attribute_sub1.
			var json = JsonDocument.Parse (item.ToJSON ().ToString ()).RootElement;
			Assert.Equal ("lipstick", json.GetProperty ("itemname").GetString ());
			Assert.Equal (2, json.GetProperty ("quantity").GetInt32 ());
			Assert.Equal (19.0, json.GetProperty ("revenue").GetDouble ());
			Assert.Equal ("red", json.GetProperty ("attribute_sub1").GetString ());
		}
	}
}
