/*
 * Declares two managed interfaces that bind Java callback interfaces, so C# code can implement
 * them or call them through the Android runtime bridge. Each Register attribute maps a member to
 * its Java name and JNI signature. The connector string names a handler on an invoker type, which
 * the runtime uses when a Java object implements the interface.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Java.Interop;

namespace Com.Mobileapptracker {
	/// <summary>
	/// The third argument names the invoker type that wraps a Java-side implementation when one is
	/// handed to managed code.
	/// </summary>
	[Register ("com/mobileapptracker/MATResponse", "", "Com.Mobileapptracker.IMATResponseInvoker")]
	public interface IMATResponse : IJavaObject, IDisposable {

		/// <summary>
		/// The JNI signature (Lorg/json/JSONObject;)V means one JSONObject argument and a void
		/// return, so it must stay in step with the C# parameter list.
		/// </summary>
		[Register ("didFailWithError", "(Lorg/json/JSONObject;)V", "GetDidFailWithError_Lorg_json_JSONObject_Handler:Com.Mobileapptracker.IMATResponseInvoker, BeautyApp.Library")]
		void DidFailWithError (Org.Json.JSONObject p0);

		/// <summary>
		/// A Ljava/lang/String; argument is marshalled to a .NET string, so p0 arrives as a managed
		/// string.
		/// </summary>
		[Register ("didReceiveDeeplink", "(Ljava/lang/String;)V", "GetDidReceiveDeeplink_Ljava_lang_String_Handler:Com.Mobileapptracker.IMATResponseInvoker, BeautyApp.Library")]
		void DidReceiveDeeplink (string p0);

		[Register ("didSucceedWithData", "(Lorg/json/JSONObject;)V", "GetDidSucceedWithData_Lorg_json_JSONObject_Handler:Com.Mobileapptracker.IMATResponseInvoker, BeautyApp.Library")]
		void DidSucceedWithData (Org.Json.JSONObject p0);

		[Register ("enqueuedActionWithRefId", "(Ljava/lang/String;)V", "GetEnqueuedActionWithRefId_Ljava_lang_String_Handler:Com.Mobileapptracker.IMATResponseInvoker, BeautyApp.Library")]
		void EnqueuedActionWithRefId (string p0);

	}

}

namespace Com.Mobileapptracker {
	[Register ("com/mobileapptracker/MATTestRequest", "", "Com.Mobileapptracker.IMATTestRequestInvoker")]
	public interface IMATTestRequest : IJavaObject, IDisposable {

		/// <summary>
		/// The signature lists two Java strings and then a JSONObject, matching p0, p1 and p2 in
		/// that order.
		/// </summary>
		[Register ("constructedRequest", "(Ljava/lang/String;Ljava/lang/String;Lorg/json/JSONObject;)V", "GetConstructedRequest_Ljava_lang_String_Ljava_lang_String_Lorg_json_JSONObject_Handler:Com.Mobileapptracker.IMATTestRequestInvoker, BeautyApp.Library")]
		void ConstructedRequest (string p0, string p1, Org.Json.JSONObject p2);

	}
}
