/*
 * Binds the Java setters with<Field>(String) of MATPreloadData. Each public With method forwards
 * to the private With helper, passing a reference to its own static method-ID field, the Java
 * method name and the value. The helper resolves the ID on first use, calls the Java method with
 * the value as a Java string, and wraps whatever object Java returns. All of these setters share
 * one JNI signature: one String in, one MATPreloadData out.
 */
using System;
using Android.Runtime;

namespace Com.Mobileapptracker {
	// The bound with<Field>(String) methods of MATPreloadData: each sets its field on the Java object and
	// returns the object, so calls can be chained. Their method IDs and callbacks are in MATPreloadData.cs.
	public partial class MATPreloadData {

		/// <summary>
		/// The three Register arguments are the Java method name, its JNI signature (takes
		/// java.lang.String, returns com.mobileapptracker.MATPreloadData) and the name of the
		/// static method that supplies the callback for overriding it from Java.
		/// </summary>
		[Register ("withAdvertiserSubAd", "(Ljava/lang/String;)Lcom/mobileapptracker/MATPreloadData;", "GetWithAdvertiserSubAd_Ljava_lang_String_Handler")]
		public virtual global::Com.Mobileapptracker.MATPreloadData WithAdvertiserSubAd (string p0) => With (ref id_withAdvertiserSubAd_Ljava_lang_String_, "withAdvertiserSubAd", p0);

		[Register ("withAdvertiserSubAdgroup", "(Ljava/lang/String;)Lcom/mobileapptracker/MATPreloadData;", "GetWithAdvertiserSubAdgroup_Ljava_lang_String_Handler")]
		public virtual global::Com.Mobileapptracker.MATPreloadData WithAdvertiserSubAdgroup (string p0) => With (ref id_withAdvertiserSubAdgroup_Ljava_lang_String_, "withAdvertiserSubAdgroup", p0);

		[Register ("withAdvertiserSubCampaign", "(Ljava/lang/String;)Lcom/mobileapptracker/MATPreloadData;", "GetWithAdvertiserSubCampaign_Ljava_lang_String_Handler")]
		public virtual global::Com.Mobileapptracker.MATPreloadData WithAdvertiserSubCampaign (string p0) => With (ref id_withAdvertiserSubCampaign_Ljava_lang_String_, "withAdvertiserSubCampaign", p0);

		[Register ("withAdvertiserSubKeyword", "(Ljava/lang/String;)Lcom/mobileapptracker/MATPreloadData;", "GetWithAdvertiserSubKeyword_Ljava_lang_String_Handler")]
		public virtual global::Com.Mobileapptracker.MATPreloadData WithAdvertiserSubKeyword (string p0) => With (ref id_withAdvertiserSubKeyword_Ljava_lang_String_, "withAdvertiserSubKeyword", p0);

		[Register ("withAdvertiserSubPublisher", "(Ljava/lang/String;)Lcom/mobileapptracker/MATPreloadData;", "GetWithAdvertiserSubPublisher_Ljava_lang_String_Handler")]
		public virtual global::Com.Mobileapptracker.MATPreloadData WithAdvertiserSubPublisher (string p0) => With (ref id_withAdvertiserSubPublisher_Ljava_lang_String_, "withAdvertiserSubPublisher", p0);

		[Register ("withAdvertiserSubSite", "(Ljava/lang/String;)Lcom/mobileapptracker/MATPreloadData;", "GetWithAdvertiserSubSite_Ljava_lang_String_Handler")]
		public virtual global::Com.Mobileapptracker.MATPreloadData WithAdvertiserSubSite (string p0) => With (ref id_withAdvertiserSubSite_Ljava_lang_String_, "withAdvertiserSubSite", p0);

		/// <summary>
		/// The ref argument makes the helper write the resolved ID back into this method's own
		/// static field, so each Java method is normally looked up only once.
		/// </summary>
		[Register ("withAgencyId", "(Ljava/lang/String;)Lcom/mobileapptracker/MATPreloadData;", "GetWithAgencyId_Ljava_lang_String_Handler")]
		public virtual global::Com.Mobileapptracker.MATPreloadData WithAgencyId (string p0) => With (ref id_withAgencyId_Ljava_lang_String_, "withAgencyId", p0);

		[Register ("withOfferId", "(Ljava/lang/String;)Lcom/mobileapptracker/MATPreloadData;", "GetWithOfferId_Ljava_lang_String_Handler")]
		public virtual global::Com.Mobileapptracker.MATPreloadData WithOfferId (string p0) => With (ref id_withOfferId_Ljava_lang_String_, "withOfferId", p0);

		[Register ("withPublisherReferenceId", "(Ljava/lang/String;)Lcom/mobileapptracker/MATPreloadData;", "GetWithPublisherReferenceId_Ljava_lang_String_Handler")]
		public virtual global::Com.Mobileapptracker.MATPreloadData WithPublisherReferenceId (string p0) => With (ref id_withPublisherReferenceId_Ljava_lang_String_, "withPublisherReferenceId", p0);

		/// <summary>
		/// Sub1 to Sub5 are five separate Java methods, each with its own ID field.
		/// </summary>
		[Register ("withPublisherSub1", "(Ljava/lang/String;)Lcom/mobileapptracker/MATPreloadData;", "GetWithPublisherSub1_Ljava_lang_String_Handler")]
		public virtual global::Com.Mobileapptracker.MATPreloadData WithPublisherSub1 (string p0) => With (ref id_withPublisherSub1_Ljava_lang_String_, "withPublisherSub1", p0);

		[Register ("withPublisherSub2", "(Ljava/lang/String;)Lcom/mobileapptracker/MATPreloadData;", "GetWithPublisherSub2_Ljava_lang_String_Handler")]
		public virtual global::Com.Mobileapptracker.MATPreloadData WithPublisherSub2 (string p0) => With (ref id_withPublisherSub2_Ljava_lang_String_, "withPublisherSub2", p0);

		[Register ("withPublisherSub3", "(Ljava/lang/String;)Lcom/mobileapptracker/MATPreloadData;", "GetWithPublisherSub3_Ljava_lang_String_Handler")]
		public virtual global::Com.Mobileapptracker.MATPreloadData WithPublisherSub3 (string p0) => With (ref id_withPublisherSub3_Ljava_lang_String_, "withPublisherSub3", p0);

		[Register ("withPublisherSub4", "(Ljava/lang/String;)Lcom/mobileapptracker/MATPreloadData;", "GetWithPublisherSub4_Ljava_lang_String_Handler")]
		public virtual global::Com.Mobileapptracker.MATPreloadData WithPublisherSub4 (string p0) => With (ref id_withPublisherSub4_Ljava_lang_String_, "withPublisherSub4", p0);

		[Register ("withPublisherSub5", "(Ljava/lang/String;)Lcom/mobileapptracker/MATPreloadData;", "GetWithPublisherSub5_Ljava_lang_String_Handler")]
		public virtual global::Com.Mobileapptracker.MATPreloadData WithPublisherSub5 (string p0) => With (ref id_withPublisherSub5_Ljava_lang_String_, "withPublisherSub5", p0);

		/// <summary>
		/// This PublisherSub group mirrors the AdvertiserSub group above field for field (Ad,
		/// Adgroup, Campaign, Keyword, Publisher, Site), each member with its own cached ID.
		/// </summary>
		[Register ("withPublisherSubAd", "(Ljava/lang/String;)Lcom/mobileapptracker/MATPreloadData;", "GetWithPublisherSubAd_Ljava_lang_String_Handler")]
		public virtual global::Com.Mobileapptracker.MATPreloadData WithPublisherSubAd (string p0) => With (ref id_withPublisherSubAd_Ljava_lang_String_, "withPublisherSubAd", p0);

		[Register ("withPublisherSubAdgroup", "(Ljava/lang/String;)Lcom/mobileapptracker/MATPreloadData;", "GetWithPublisherSubAdgroup_Ljava_lang_String_Handler")]
		public virtual global::Com.Mobileapptracker.MATPreloadData WithPublisherSubAdgroup (string p0) => With (ref id_withPublisherSubAdgroup_Ljava_lang_String_, "withPublisherSubAdgroup", p0);

		[Register ("withPublisherSubCampaign", "(Ljava/lang/String;)Lcom/mobileapptracker/MATPreloadData;", "GetWithPublisherSubCampaign_Ljava_lang_String_Handler")]
		public virtual global::Com.Mobileapptracker.MATPreloadData WithPublisherSubCampaign (string p0) => With (ref id_withPublisherSubCampaign_Ljava_lang_String_, "withPublisherSubCampaign", p0);

		[Register ("withPublisherSubKeyword", "(Ljava/lang/String;)Lcom/mobileapptracker/MATPreloadData;", "GetWithPublisherSubKeyword_Ljava_lang_String_Handler")]
		public virtual global::Com.Mobileapptracker.MATPreloadData WithPublisherSubKeyword (string p0) => With (ref id_withPublisherSubKeyword_Ljava_lang_String_, "withPublisherSubKeyword", p0);

		[Register ("withPublisherSubPublisher", "(Ljava/lang/String;)Lcom/mobileapptracker/MATPreloadData;", "GetWithPublisherSubPublisher_Ljava_lang_String_Handler")]
		public virtual global::Com.Mobileapptracker.MATPreloadData WithPublisherSubPublisher (string p0) => With (ref id_withPublisherSubPublisher_Ljava_lang_String_, "withPublisherSubPublisher", p0);

		/// <summary>
		/// A new setter of this shape needs its own static IntPtr ID field, a Register attribute
		/// naming its Java method, and the matching callback in MATPreloadData.cs.
		/// </summary>
		[Register ("withPublisherSubSite", "(Ljava/lang/String;)Lcom/mobileapptracker/MATPreloadData;", "GetWithPublisherSubSite_Ljava_lang_String_Handler")]
		public virtual global::Com.Mobileapptracker.MATPreloadData WithPublisherSubSite (string p0) => With (ref id_withPublisherSubSite_Ljava_lang_String_, "withPublisherSubSite", p0);

		/// <summary>
		/// Shared body of every With method. The id parameter is the caller's cache field passed by
		/// reference: zero means unresolved and is replaced by the looked-up ID, so later calls
		/// skip the lookup. The result is the Java return value wrapped through GetObject, which
		/// takes over its local reference, rather than this instance by assumption.
		/// </summary>
		unsafe global::Com.Mobileapptracker.MATPreloadData With (ref IntPtr id, string name, string p0)
		{
			// One signature serves every setter because each takes one String and returns the
			// builder; a setter of any other shape cannot use this helper.
			const string signature = "(Ljava/lang/String;)Lcom/mobileapptracker/MATPreloadData;";
			if (id == IntPtr.Zero)
				id = JNIEnv.GetMethodID (class_ref, name, signature);
			// NewString creates a JNI local reference for the value, and the finally block deletes
			// it on every path, including when the call throws.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				// stackalloc keeps the single JValue argument on the stack, which is why the
				// method is unsafe.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				// A managed subclass calls the Java method non-virtually, as the generated methods do.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Com.Mobileapptracker.MATPreloadData> (JNIEnv.CallObjectMethod  (Handle, id, __args), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Com.Mobileapptracker.MATPreloadData> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, name, signature), __args), JniHandleOwnership.TransferLocalRef);
			} finally {
				// Runs after the call returns or throws, so the value's local reference never
				// outlives this call.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}
	}
}
