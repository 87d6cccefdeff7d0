// Stand-in for the Java side of the mobile-app-tracking SDK behind the binding (an ad service: no
// network). Its static factory is answered here; its getters/setters and fields are the object model's
// (JavaVM.cs), and its other calls (measureSession, setReferralSources, ...) are printed as requests.
using System;
using System.Collections.Generic;

namespace Java.Interop
{
	public static partial class JavaVM
	{
		static readonly Dictionary<string, Func<string, object[], object>> factories = new Dictionary<string, Func<string, object[], object>> {
			// init(Context, advertiserId, conversionKey): a tracker for that advertiser.
			["com/mobileapptracker/MobileAppTracker.init"] = (className, args) => {
				var tracker = new JavaInstance (className);
				tracker.Fields ["context"] = args [0];
				tracker.Fields ["advertiserId"] = args [1];
				tracker.Fields ["conversionKey"] = args [2];
				return tracker;
			},
		};

		/// <summary>The field a bound getter/setter reads or writes: "AndroidId" is androidId; MATEventItem's withAttribute1 writes attribute_sub1.</summary>
		static string FieldName (string className, string property)
		{
			if (className == "com/mobileapptracker/MATEventItem" && property.StartsWith ("Attribute"))
				return "attribute_sub" + property.Substring ("Attribute".Length);
			return char.ToLowerInvariant (property [0]) + property.Substring (1);
		}
	}
}
