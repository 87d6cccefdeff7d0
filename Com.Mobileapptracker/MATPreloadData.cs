/*
 * Exposes the String fields of a Java object to C# as read-write properties, and routes Java calls
 * of its with-style methods into managed code. Each property reaches its Java field through a
 * field ID that is looked up once, by name and descriptor, against the class handle from
 * class_ref. That ID is cached in a static shared by the property's getter and setter. Values
 * cross the boundary as JNI local references that are released as soon as they have been used. The
 * second half pairs each Java method with a lazily built delegate and a static n_ callback. The
 * callback wraps the Java receiver and argument, calls the matching managed With method, and hands
 * the result back to Java as a new local reference.
 */
using System;


using Android.Runtime;
namespace Com.Mobileapptracker {
	[global::Android.Runtime.Register ("com/mobileapptracker/MATPreloadData", DoNotGenerateAcw=true)]
	public partial class MATPreloadData : global::Java.Lang.Object {

		/// <summary>
		/// Cached JNI field ID for advertiserSubAd, zero until the first get or set looks it up.
		/// Both accessors fill it, so whichever runs first pays for the lookup and every later
		/// access reuses it. If two threads both see zero, each looks the ID up and stores it, and
		/// JNI gives the same ID for a field of a loaded class.
		/// </summary>
		static IntPtr advertiserSubAd_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.mobileapptracker']/class[@name='MATPreloadData']/field[@name='advertiserSubAd']"
		[Register ("advertiserSubAd")]
		public string AdvertiserSubAd {
			get {
				// The lookup goes through class_ref, so the Java class handle is resolved first if
				// needed. The name must match the Java field exactly, and the descriptor
				// Ljava/lang/String; says the field holds a String. A mismatch in either fails
				// here on first access, not when the type loads.
				if (advertiserSubAd_jfieldId == IntPtr.Zero)
					advertiserSubAd_jfieldId = JNIEnv.GetFieldID (class_ref, "advertiserSubAd", "Ljava/lang/String;");
				// GetObjectField yields a new local reference to the String the field holds at
				// this moment. Nothing is kept on the managed side, so a value written by Java
				// code is seen on the next read.
				IntPtr __ret = JNIEnv.GetObjectField (Handle, advertiserSubAd_jfieldId);
				// TransferLocalRef hands that local reference to GetString, which converts it to a
				// managed string and releases it. Repeated reads inside one long native call
				// therefore do not fill the JNI local reference table.
				return JNIEnv.GetString (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				// The setter repeats the lazy lookup so that writing before any read still works.
				if (advertiserSubAd_jfieldId == IntPtr.Zero)
					advertiserSubAd_jfieldId = JNIEnv.GetFieldID (class_ref, "advertiserSubAd", "Ljava/lang/String;");

				// NewString builds a Java String from the managed value and returns a local
				// reference owned by this method.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					// SetField stores the reference in the Java field, and the field then keeps
					// the String alive on its own. The local reference is therefore no longer
					// needed once this call returns.
					JNIEnv.SetField (Handle, advertiserSubAd_jfieldId, native_value);
				} finally {
					// Deleting in finally frees the local reference even when SetField throws. For
					// example, setting AdvertiserSubAd to "a" creates one local reference, stores
					// it and deletes it, which leaves the local count where it began.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Same lazy field-ID pattern as above, keyed on advertiserSubAdgroup. Each property owns
		/// its own ID cache, so looking up one field never fills another's.
		/// </summary>
		static IntPtr advertiserSubAdgroup_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.mobileapptracker']/class[@name='MATPreloadData']/field[@name='advertiserSubAdgroup']"
		[Register ("advertiserSubAdgroup")]
		public string AdvertiserSubAdgroup {
			get {
				if (advertiserSubAdgroup_jfieldId == IntPtr.Zero)
					advertiserSubAdgroup_jfieldId = JNIEnv.GetFieldID (class_ref, "advertiserSubAdgroup", "Ljava/lang/String;");
				IntPtr __ret = JNIEnv.GetObjectField (Handle, advertiserSubAdgroup_jfieldId);
				return JNIEnv.GetString (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (advertiserSubAdgroup_jfieldId == IntPtr.Zero)
					advertiserSubAdgroup_jfieldId = JNIEnv.GetFieldID (class_ref, "advertiserSubAdgroup", "Ljava/lang/String;");

				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JNIEnv.SetField (Handle, advertiserSubAdgroup_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Field ID cache for advertiserSubCampaign. If the Java field is renamed, the GetFieldID
		/// strings in both accessors and the Register name on the property must change together.
		/// </summary>
		static IntPtr advertiserSubCampaign_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.mobileapptracker']/class[@name='MATPreloadData']/field[@name='advertiserSubCampaign']"
		[Register ("advertiserSubCampaign")]
		public string AdvertiserSubCampaign {
			get {
				if (advertiserSubCampaign_jfieldId == IntPtr.Zero)
					advertiserSubCampaign_jfieldId = JNIEnv.GetFieldID (class_ref, "advertiserSubCampaign", "Ljava/lang/String;");
				IntPtr __ret = JNIEnv.GetObjectField (Handle, advertiserSubCampaign_jfieldId);
				return JNIEnv.GetString (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (advertiserSubCampaign_jfieldId == IntPtr.Zero)
					advertiserSubCampaign_jfieldId = JNIEnv.GetFieldID (class_ref, "advertiserSubCampaign", "Ljava/lang/String;");

				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JNIEnv.SetField (Handle, advertiserSubCampaign_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Field ID cache for advertiserSubKeyword. The ID stays valid while the Java class stays
		/// loaded, so one static shared by all instances is enough.
		/// </summary>
		static IntPtr advertiserSubKeyword_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.mobileapptracker']/class[@name='MATPreloadData']/field[@name='advertiserSubKeyword']"
		[Register ("advertiserSubKeyword")]
		public string AdvertiserSubKeyword {
			get {
				if (advertiserSubKeyword_jfieldId == IntPtr.Zero)
					advertiserSubKeyword_jfieldId = JNIEnv.GetFieldID (class_ref, "advertiserSubKeyword", "Ljava/lang/String;");
				IntPtr __ret = JNIEnv.GetObjectField (Handle, advertiserSubKeyword_jfieldId);
				return JNIEnv.GetString (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (advertiserSubKeyword_jfieldId == IntPtr.Zero)
					advertiserSubKeyword_jfieldId = JNIEnv.GetFieldID (class_ref, "advertiserSubKeyword", "Ljava/lang/String;");

				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JNIEnv.SetField (Handle, advertiserSubKeyword_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Field ID cache for advertiserSubPublisher. The ID names the field within the class,
		/// while Handle in each accessor picks which object's field is read or written.
		/// </summary>
		static IntPtr advertiserSubPublisher_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.mobileapptracker']/class[@name='MATPreloadData']/field[@name='advertiserSubPublisher']"
		[Register ("advertiserSubPublisher")]
		public string AdvertiserSubPublisher {
			get {
				if (advertiserSubPublisher_jfieldId == IntPtr.Zero)
					advertiserSubPublisher_jfieldId = JNIEnv.GetFieldID (class_ref, "advertiserSubPublisher", "Ljava/lang/String;");
				IntPtr __ret = JNIEnv.GetObjectField (Handle, advertiserSubPublisher_jfieldId);
				return JNIEnv.GetString (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (advertiserSubPublisher_jfieldId == IntPtr.Zero)
					advertiserSubPublisher_jfieldId = JNIEnv.GetFieldID (class_ref, "advertiserSubPublisher", "Ljava/lang/String;");

				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JNIEnv.SetField (Handle, advertiserSubPublisher_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Field ID cache for advertiserSubSite. Both accessors act on Handle, so they need a live
		/// Java peer; the static ID by itself refers to no object.
		/// </summary>
		static IntPtr advertiserSubSite_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.mobileapptracker']/class[@name='MATPreloadData']/field[@name='advertiserSubSite']"
		[Register ("advertiserSubSite")]
		public string AdvertiserSubSite {
			get {
				if (advertiserSubSite_jfieldId == IntPtr.Zero)
					advertiserSubSite_jfieldId = JNIEnv.GetFieldID (class_ref, "advertiserSubSite", "Ljava/lang/String;");
				IntPtr __ret = JNIEnv.GetObjectField (Handle, advertiserSubSite_jfieldId);
				return JNIEnv.GetString (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (advertiserSubSite_jfieldId == IntPtr.Zero)
					advertiserSubSite_jfieldId = JNIEnv.GetFieldID (class_ref, "advertiserSubSite", "Ljava/lang/String;");

				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JNIEnv.SetField (Handle, advertiserSubSite_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Field ID cache for agencyId. The property has no managed backing field, so every get
		/// crosses JNI, and reading it in a loop costs one GetObjectField and one string conversion
		/// per read.
		/// </summary>
		static IntPtr agencyId_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.mobileapptracker']/class[@name='MATPreloadData']/field[@name='agencyId']"
		[Register ("agencyId")]
		public string AgencyId {
			get {
				if (agencyId_jfieldId == IntPtr.Zero)
					agencyId_jfieldId = JNIEnv.GetFieldID (class_ref, "agencyId", "Ljava/lang/String;");
				IntPtr __ret = JNIEnv.GetObjectField (Handle, agencyId_jfieldId);
				return JNIEnv.GetString (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (agencyId_jfieldId == IntPtr.Zero)
					agencyId_jfieldId = JNIEnv.GetFieldID (class_ref, "agencyId", "Ljava/lang/String;");

				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JNIEnv.SetField (Handle, agencyId_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Field ID cache for offerId. Between them, the getter and setter run GetFieldID only
		/// while this is still zero, on whichever access comes first.
		/// </summary>
		static IntPtr offerId_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.mobileapptracker']/class[@name='MATPreloadData']/field[@name='offerId']"
		[Register ("offerId")]
		public string OfferId {
			get {
				if (offerId_jfieldId == IntPtr.Zero)
					offerId_jfieldId = JNIEnv.GetFieldID (class_ref, "offerId", "Ljava/lang/String;");
				IntPtr __ret = JNIEnv.GetObjectField (Handle, offerId_jfieldId);
				return JNIEnv.GetString (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (offerId_jfieldId == IntPtr.Zero)
					offerId_jfieldId = JNIEnv.GetFieldID (class_ref, "offerId", "Ljava/lang/String;");

				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JNIEnv.SetField (Handle, offerId_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Field ID cache for publisherId. The setter writes the passed string straight into the
		/// Java object with no checks on this side, so whatever is assigned is what Java code later
		/// sees.
		/// </summary>
		static IntPtr publisherId_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.mobileapptracker']/class[@name='MATPreloadData']/field[@name='publisherId']"
		[Register ("publisherId")]
		public string PublisherId {
			get {
				if (publisherId_jfieldId == IntPtr.Zero)
					publisherId_jfieldId = JNIEnv.GetFieldID (class_ref, "publisherId", "Ljava/lang/String;");
				IntPtr __ret = JNIEnv.GetObjectField (Handle, publisherId_jfieldId);
				return JNIEnv.GetString (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (publisherId_jfieldId == IntPtr.Zero)
					publisherId_jfieldId = JNIEnv.GetFieldID (class_ref, "publisherId", "Ljava/lang/String;");

				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JNIEnv.SetField (Handle, publisherId_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Field ID cache for publisherReferenceId. The accessors use the Object variants of the
		/// JNI field calls because a Java String is a reference type.
		/// </summary>
		static IntPtr publisherReferenceId_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.mobileapptracker']/class[@name='MATPreloadData']/field[@name='publisherReferenceId']"
		[Register ("publisherReferenceId")]
		public string PublisherReferenceId {
			get {
				if (publisherReferenceId_jfieldId == IntPtr.Zero)
					publisherReferenceId_jfieldId = JNIEnv.GetFieldID (class_ref, "publisherReferenceId", "Ljava/lang/String;");
				IntPtr __ret = JNIEnv.GetObjectField (Handle, publisherReferenceId_jfieldId);
				return JNIEnv.GetString (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (publisherReferenceId_jfieldId == IntPtr.Zero)
					publisherReferenceId_jfieldId = JNIEnv.GetFieldID (class_ref, "publisherReferenceId", "Ljava/lang/String;");

				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JNIEnv.SetField (Handle, publisherReferenceId_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Field ID cache for publisherSub1; the numbered publisherSub fields that follow each have
		/// their own cache and lookup, and the code here does not link them.
		/// </summary>
		static IntPtr publisherSub1_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.mobileapptracker']/class[@name='MATPreloadData']/field[@name='publisherSub1']"
		[Register ("publisherSub1")]
		public string PublisherSub1 {
			get {
				if (publisherSub1_jfieldId == IntPtr.Zero)
					publisherSub1_jfieldId = JNIEnv.GetFieldID (class_ref, "publisherSub1", "Ljava/lang/String;");
				IntPtr __ret = JNIEnv.GetObjectField (Handle, publisherSub1_jfieldId);
				return JNIEnv.GetString (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (publisherSub1_jfieldId == IntPtr.Zero)
					publisherSub1_jfieldId = JNIEnv.GetFieldID (class_ref, "publisherSub1", "Ljava/lang/String;");

				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JNIEnv.SetField (Handle, publisherSub1_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Field ID cache for publisherSub2, filled on first access in the same way as the others.
		/// </summary>
		static IntPtr publisherSub2_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.mobileapptracker']/class[@name='MATPreloadData']/field[@name='publisherSub2']"
		[Register ("publisherSub2")]
		public string PublisherSub2 {
			get {
				if (publisherSub2_jfieldId == IntPtr.Zero)
					publisherSub2_jfieldId = JNIEnv.GetFieldID (class_ref, "publisherSub2", "Ljava/lang/String;");
				IntPtr __ret = JNIEnv.GetObjectField (Handle, publisherSub2_jfieldId);
				return JNIEnv.GetString (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (publisherSub2_jfieldId == IntPtr.Zero)
					publisherSub2_jfieldId = JNIEnv.GetFieldID (class_ref, "publisherSub2", "Ljava/lang/String;");

				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JNIEnv.SetField (Handle, publisherSub2_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Field ID cache for publisherSub3. Zero doubles as "not looked up yet", which works
		/// because JNI never returns zero for a field it found.
		/// </summary>
		static IntPtr publisherSub3_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.mobileapptracker']/class[@name='MATPreloadData']/field[@name='publisherSub3']"
		[Register ("publisherSub3")]
		public string PublisherSub3 {
			get {
				if (publisherSub3_jfieldId == IntPtr.Zero)
					publisherSub3_jfieldId = JNIEnv.GetFieldID (class_ref, "publisherSub3", "Ljava/lang/String;");
				IntPtr __ret = JNIEnv.GetObjectField (Handle, publisherSub3_jfieldId);
				return JNIEnv.GetString (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (publisherSub3_jfieldId == IntPtr.Zero)
					publisherSub3_jfieldId = JNIEnv.GetFieldID (class_ref, "publisherSub3", "Ljava/lang/String;");

				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JNIEnv.SetField (Handle, publisherSub3_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Field ID cache for publisherSub4. In the setter the ID is resolved before NewString
		/// runs, so a failing lookup leaves no local reference behind to clean up.
		/// </summary>
		static IntPtr publisherSub4_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.mobileapptracker']/class[@name='MATPreloadData']/field[@name='publisherSub4']"
		[Register ("publisherSub4")]
		public string PublisherSub4 {
			get {
				if (publisherSub4_jfieldId == IntPtr.Zero)
					publisherSub4_jfieldId = JNIEnv.GetFieldID (class_ref, "publisherSub4", "Ljava/lang/String;");
				IntPtr __ret = JNIEnv.GetObjectField (Handle, publisherSub4_jfieldId);
				return JNIEnv.GetString (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (publisherSub4_jfieldId == IntPtr.Zero)
					publisherSub4_jfieldId = JNIEnv.GetFieldID (class_ref, "publisherSub4", "Ljava/lang/String;");

				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JNIEnv.SetField (Handle, publisherSub4_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Field ID cache for publisherSub5. In the setter, the try covers only SetField because
		/// NewString has already produced the reference by then, and DeleteLocalRef must run only
		/// for a reference that exists.
		/// </summary>
		static IntPtr publisherSub5_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.mobileapptracker']/class[@name='MATPreloadData']/field[@name='publisherSub5']"
		[Register ("publisherSub5")]
		public string PublisherSub5 {
			get {
				if (publisherSub5_jfieldId == IntPtr.Zero)
					publisherSub5_jfieldId = JNIEnv.GetFieldID (class_ref, "publisherSub5", "Ljava/lang/String;");
				IntPtr __ret = JNIEnv.GetObjectField (Handle, publisherSub5_jfieldId);
				return JNIEnv.GetString (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (publisherSub5_jfieldId == IntPtr.Zero)
					publisherSub5_jfieldId = JNIEnv.GetFieldID (class_ref, "publisherSub5", "Ljava/lang/String;");

				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JNIEnv.SetField (Handle, publisherSub5_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Field ID cache for publisherSubAd. The publisherSub group from here on mirrors the
		/// advertiserSub group above field for field, but uses separate Java fields and separate
		/// caches.
		/// </summary>
		static IntPtr publisherSubAd_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.mobileapptracker']/class[@name='MATPreloadData']/field[@name='publisherSubAd']"
		[Register ("publisherSubAd")]
		public string PublisherSubAd {
			get {
				if (publisherSubAd_jfieldId == IntPtr.Zero)
					publisherSubAd_jfieldId = JNIEnv.GetFieldID (class_ref, "publisherSubAd", "Ljava/lang/String;");
				IntPtr __ret = JNIEnv.GetObjectField (Handle, publisherSubAd_jfieldId);
				return JNIEnv.GetString (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (publisherSubAd_jfieldId == IntPtr.Zero)
					publisherSubAd_jfieldId = JNIEnv.GetFieldID (class_ref, "publisherSubAd", "Ljava/lang/String;");

				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JNIEnv.SetField (Handle, publisherSubAd_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Field ID cache for publisherSubAdgroup. A read right after a write returns a string
		/// equal to the one written, since both go to the same Java field.
		/// </summary>
		static IntPtr publisherSubAdgroup_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.mobileapptracker']/class[@name='MATPreloadData']/field[@name='publisherSubAdgroup']"
		[Register ("publisherSubAdgroup")]
		public string PublisherSubAdgroup {
			get {
				if (publisherSubAdgroup_jfieldId == IntPtr.Zero)
					publisherSubAdgroup_jfieldId = JNIEnv.GetFieldID (class_ref, "publisherSubAdgroup", "Ljava/lang/String;");
				IntPtr __ret = JNIEnv.GetObjectField (Handle, publisherSubAdgroup_jfieldId);
				return JNIEnv.GetString (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (publisherSubAdgroup_jfieldId == IntPtr.Zero)
					publisherSubAdgroup_jfieldId = JNIEnv.GetFieldID (class_ref, "publisherSubAdgroup", "Ljava/lang/String;");

				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JNIEnv.SetField (Handle, publisherSubAdgroup_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Field ID cache for publisherSubCampaign, shared by both accessors of
		/// PublisherSubCampaign.
		/// </summary>
		static IntPtr publisherSubCampaign_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.mobileapptracker']/class[@name='MATPreloadData']/field[@name='publisherSubCampaign']"
		[Register ("publisherSubCampaign")]
		public string PublisherSubCampaign {
			get {
				if (publisherSubCampaign_jfieldId == IntPtr.Zero)
					publisherSubCampaign_jfieldId = JNIEnv.GetFieldID (class_ref, "publisherSubCampaign", "Ljava/lang/String;");
				IntPtr __ret = JNIEnv.GetObjectField (Handle, publisherSubCampaign_jfieldId);
				return JNIEnv.GetString (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (publisherSubCampaign_jfieldId == IntPtr.Zero)
					publisherSubCampaign_jfieldId = JNIEnv.GetFieldID (class_ref, "publisherSubCampaign", "Ljava/lang/String;");

				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JNIEnv.SetField (Handle, publisherSubCampaign_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Field ID cache for publisherSubKeyword. Writes to it do not touch publisherSubCampaign
		/// or any other field, because each accessor passes its own ID.
		/// </summary>
		static IntPtr publisherSubKeyword_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.mobileapptracker']/class[@name='MATPreloadData']/field[@name='publisherSubKeyword']"
		[Register ("publisherSubKeyword")]
		public string PublisherSubKeyword {
			get {
				if (publisherSubKeyword_jfieldId == IntPtr.Zero)
					publisherSubKeyword_jfieldId = JNIEnv.GetFieldID (class_ref, "publisherSubKeyword", "Ljava/lang/String;");
				IntPtr __ret = JNIEnv.GetObjectField (Handle, publisherSubKeyword_jfieldId);
				return JNIEnv.GetString (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (publisherSubKeyword_jfieldId == IntPtr.Zero)
					publisherSubKeyword_jfieldId = JNIEnv.GetFieldID (class_ref, "publisherSubKeyword", "Ljava/lang/String;");

				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JNIEnv.SetField (Handle, publisherSubKeyword_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Field ID cache for publisherSubPublisher, looked up against the same class handle as
		/// every other field.
		/// </summary>
		static IntPtr publisherSubPublisher_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.mobileapptracker']/class[@name='MATPreloadData']/field[@name='publisherSubPublisher']"
		[Register ("publisherSubPublisher")]
		public string PublisherSubPublisher {
			get {
				if (publisherSubPublisher_jfieldId == IntPtr.Zero)
					publisherSubPublisher_jfieldId = JNIEnv.GetFieldID (class_ref, "publisherSubPublisher", "Ljava/lang/String;");
				IntPtr __ret = JNIEnv.GetObjectField (Handle, publisherSubPublisher_jfieldId);
				return JNIEnv.GetString (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (publisherSubPublisher_jfieldId == IntPtr.Zero)
					publisherSubPublisher_jfieldId = JNIEnv.GetFieldID (class_ref, "publisherSubPublisher", "Ljava/lang/String;");

				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JNIEnv.SetField (Handle, publisherSubPublisher_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Field ID cache for publisherSubSite, the last of the String fields handled by this type.
		/// </summary>
		static IntPtr publisherSubSite_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.mobileapptracker']/class[@name='MATPreloadData']/field[@name='publisherSubSite']"
		[Register ("publisherSubSite")]
		public string PublisherSubSite {
			get {
				if (publisherSubSite_jfieldId == IntPtr.Zero)
					publisherSubSite_jfieldId = JNIEnv.GetFieldID (class_ref, "publisherSubSite", "Ljava/lang/String;");
				IntPtr __ret = JNIEnv.GetObjectField (Handle, publisherSubSite_jfieldId);
				return JNIEnv.GetString (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (publisherSubSite_jfieldId == IntPtr.Zero)
					publisherSubSite_jfieldId = JNIEnv.GetFieldID (class_ref, "publisherSubSite", "Ljava/lang/String;");

				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JNIEnv.SetField (Handle, publisherSubSite_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Cached handle to the Java class, zero until class_ref first resolves it through
		/// FindClass.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				// FindClass takes java_class_handle by ref. On the first call it looks up the
				// class by its JNI name and stores the handle; later calls return the stored one.
				// Every GetFieldID above goes through here, so the class must be loadable before
				// any property is first touched.
				return JNIEnv.FindClass ("com/mobileapptracker/MATPreloadData", ref java_class_handle);
			}
		}

		/// <summary>
		/// The Java.Lang.Object base compares ThresholdClass and ThresholdType with the instance's
		/// runtime class and type. That tells it whether the object is exactly this binding type or
		/// a managed subclass of it.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (MATPreloadData); }
		}

		/// <summary>
		/// Wraps an existing Java instance. The runtime calls this with the instance's JNI
		/// reference, and transfer says whether the wrapper takes ownership of that reference or
		/// leaves it with the caller.
		/// </summary>
		protected MATPreloadData (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor_Ljava_lang_String_;

		/// <summary>
		/// Cached delegate for the Java-to-managed callback of withAdvertiserSubAd, null until its
		/// handler getter first runs.
		/// </summary>
		static Delegate cb_withAdvertiserSubAd_Ljava_lang_String_;
		static IntPtr id_withAdvertiserSubAd_Ljava_lang_String_;

		/// <summary>
		/// Builds the delegate once and returns that same delegate on every later call. Keeping it
		/// in a static field also keeps it reachable, so the garbage collector does not free a
		/// delegate that native code may still call.
		/// </summary>
		static Delegate GetWithAdvertiserSubAd_Ljava_lang_String_Handler ()
		{
			// JNINativeWrapper.CreateDelegate wraps n_WithAdvertiserSubAd so that an exception
			// escaping it is handled by the runtime before control returns to Java. The Func type
			// fixes the shape: the JNI environment, receiver and argument come in, and one object
			// handle goes out.
			if (cb_withAdvertiserSubAd_Ljava_lang_String_ == null)
				cb_withAdvertiserSubAd_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_WithAdvertiserSubAd_Ljava_lang_String_);
			return cb_withAdvertiserSubAd_Ljava_lang_String_;
		}

		/// <summary>
		/// Runs when Java calls withAdvertiserSubAd on an object backed by this type. jnienv is the
		/// calling thread's JNI environment, native__this the receiver and native_p0 the String
		/// argument.
		/// </summary>
		static IntPtr n_WithAdvertiserSubAd_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// GetObject finds or creates the managed wrapper for the receiver. It passes
			// DoNotTransfer because the reference belongs to the calling Java frame and must not
			// be released here.
			MATPreloadData __this = global::Java.Lang.Object.GetObject<MATPreloadData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The argument is also borrowed from the Java frame, so it is converted to a managed
			// string without taking ownership.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle turns the managed result into a new local reference, which the
			// calling Java frame owns once this returns.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.WithAdvertiserSubAd (p0));
			return __ret;
		}

		/// <summary>
		/// Delegate cache for withAdvertiserSubAdgroup, built and used like the withAdvertiserSubAd
		/// one. It has its own static, so each Java method maps to exactly one delegate.
		/// </summary>
		static Delegate cb_withAdvertiserSubAdgroup_Ljava_lang_String_;
		static IntPtr id_withAdvertiserSubAdgroup_Ljava_lang_String_;

		static Delegate GetWithAdvertiserSubAdgroup_Ljava_lang_String_Handler ()
		{
			if (cb_withAdvertiserSubAdgroup_Ljava_lang_String_ == null)
				cb_withAdvertiserSubAdgroup_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_WithAdvertiserSubAdgroup_Ljava_lang_String_);
			return cb_withAdvertiserSubAdgroup_Ljava_lang_String_;
		}

		static IntPtr n_WithAdvertiserSubAdgroup_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			MATPreloadData __this = global::Java.Lang.Object.GetObject<MATPreloadData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// If WithAdvertiserSubAdgroup throws, the exception leaves this method and reaches the
			// CreateDelegate wrapper rather than going straight to Java.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.WithAdvertiserSubAdgroup (p0));
			return __ret;
		}

		/// <summary>
		/// Delegate cache for withAdvertiserSubCampaign. The n_ method below returns whatever
		/// WithAdvertiserSubCampaign returns, converted to a handle, so Java code chaining calls
		/// receives the managed result.
		/// </summary>
		static Delegate cb_withAdvertiserSubCampaign_Ljava_lang_String_;
		static IntPtr id_withAdvertiserSubCampaign_Ljava_lang_String_;

		static Delegate GetWithAdvertiserSubCampaign_Ljava_lang_String_Handler ()
		{
			if (cb_withAdvertiserSubCampaign_Ljava_lang_String_ == null)
				cb_withAdvertiserSubCampaign_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_WithAdvertiserSubCampaign_Ljava_lang_String_);
			return cb_withAdvertiserSubCampaign_Ljava_lang_String_;
		}

		static IntPtr n_WithAdvertiserSubCampaign_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			MATPreloadData __this = global::Java.Lang.Object.GetObject<MATPreloadData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.WithAdvertiserSubCampaign (p0));
			return __ret;
		}

		/// <summary>
		/// Delegate cache for withAdvertiserSubKeyword. Its handler getter and n_ method only
		/// convert handles and pass the work to WithAdvertiserSubKeyword.
		/// </summary>
		static Delegate cb_withAdvertiserSubKeyword_Ljava_lang_String_;
		static IntPtr id_withAdvertiserSubKeyword_Ljava_lang_String_;

		static Delegate GetWithAdvertiserSubKeyword_Ljava_lang_String_Handler ()
		{
			if (cb_withAdvertiserSubKeyword_Ljava_lang_String_ == null)
				cb_withAdvertiserSubKeyword_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_WithAdvertiserSubKeyword_Ljava_lang_String_);
			return cb_withAdvertiserSubKeyword_Ljava_lang_String_;
		}

		static IntPtr n_WithAdvertiserSubKeyword_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			MATPreloadData __this = global::Java.Lang.Object.GetObject<MATPreloadData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.WithAdvertiserSubKeyword (p0));
			return __ret;
		}

		/// <summary>
		/// Delegate cache for withAdvertiserSubPublisher. It stays null until the handler getter is
		/// first asked for it, and is never rebuilt after that.
		/// </summary>
		static Delegate cb_withAdvertiserSubPublisher_Ljava_lang_String_;
		static IntPtr id_withAdvertiserSubPublisher_Ljava_lang_String_;

		static Delegate GetWithAdvertiserSubPublisher_Ljava_lang_String_Handler ()
		{
			if (cb_withAdvertiserSubPublisher_Ljava_lang_String_ == null)
				cb_withAdvertiserSubPublisher_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_WithAdvertiserSubPublisher_Ljava_lang_String_);
			return cb_withAdvertiserSubPublisher_Ljava_lang_String_;
		}

		static IntPtr n_WithAdvertiserSubPublisher_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			MATPreloadData __this = global::Java.Lang.Object.GetObject<MATPreloadData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.WithAdvertiserSubPublisher (p0));
			return __ret;
		}

		/// <summary>
		/// Delegate cache for withAdvertiserSubSite. The receiver and argument reach
		/// WithAdvertiserSubSite in the same way as in the callbacks above.
		/// </summary>
		static Delegate cb_withAdvertiserSubSite_Ljava_lang_String_;
		static IntPtr id_withAdvertiserSubSite_Ljava_lang_String_;

		static Delegate GetWithAdvertiserSubSite_Ljava_lang_String_Handler ()
		{
			if (cb_withAdvertiserSubSite_Ljava_lang_String_ == null)
				cb_withAdvertiserSubSite_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_WithAdvertiserSubSite_Ljava_lang_String_);
			return cb_withAdvertiserSubSite_Ljava_lang_String_;
		}

		static IntPtr n_WithAdvertiserSubSite_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			MATPreloadData __this = global::Java.Lang.Object.GetObject<MATPreloadData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.WithAdvertiserSubSite (p0));
			return __ret;
		}

		/// <summary>
		/// Delegate cache for withAgencyId. Its callback takes one String and returns one object
		/// handle, matching the Func shape used for every callback here.
		/// </summary>
		static Delegate cb_withAgencyId_Ljava_lang_String_;
		static IntPtr id_withAgencyId_Ljava_lang_String_;

		static Delegate GetWithAgencyId_Ljava_lang_String_Handler ()
		{
			if (cb_withAgencyId_Ljava_lang_String_ == null)
				cb_withAgencyId_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_WithAgencyId_Ljava_lang_String_);
			return cb_withAgencyId_Ljava_lang_String_;
		}

		static IntPtr n_WithAgencyId_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			MATPreloadData __this = global::Java.Lang.Object.GetObject<MATPreloadData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.WithAgencyId (p0));
			return __ret;
		}

		/// <summary>
		/// Delegate cache for withOfferId. The callback reuses an existing managed wrapper for the
		/// receiver when GetObject finds one, instead of creating a second.
		/// </summary>
		static Delegate cb_withOfferId_Ljava_lang_String_;
		static IntPtr id_withOfferId_Ljava_lang_String_;

		static Delegate GetWithOfferId_Ljava_lang_String_Handler ()
		{
			if (cb_withOfferId_Ljava_lang_String_ == null)
				cb_withOfferId_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_WithOfferId_Ljava_lang_String_);
			return cb_withOfferId_Ljava_lang_String_;
		}

		static IntPtr n_WithOfferId_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			MATPreloadData __this = global::Java.Lang.Object.GetObject<MATPreloadData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.WithOfferId (p0));
			return __ret;
		}

		/// <summary>
		/// Delegate cache for withPublisherReferenceId, paired with the PublisherReferenceId
		/// property above only by name; the callback calls the managed method and never touches the
		/// field ID.
		/// </summary>
		static Delegate cb_withPublisherReferenceId_Ljava_lang_String_;
		static IntPtr id_withPublisherReferenceId_Ljava_lang_String_;

		static Delegate GetWithPublisherReferenceId_Ljava_lang_String_Handler ()
		{
			if (cb_withPublisherReferenceId_Ljava_lang_String_ == null)
				cb_withPublisherReferenceId_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_WithPublisherReferenceId_Ljava_lang_String_);
			return cb_withPublisherReferenceId_Ljava_lang_String_;
		}

		static IntPtr n_WithPublisherReferenceId_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			MATPreloadData __this = global::Java.Lang.Object.GetObject<MATPreloadData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.WithPublisherReferenceId (p0));
			return __ret;
		}

		/// <summary>
		/// Delegate cache for withPublisherSub1. The numbered callbacks from here to
		/// withPublisherSub5 differ only in which managed With method they call.
		/// </summary>
		static Delegate cb_withPublisherSub1_Ljava_lang_String_;
		static IntPtr id_withPublisherSub1_Ljava_lang_String_;

		static Delegate GetWithPublisherSub1_Ljava_lang_String_Handler ()
		{
			if (cb_withPublisherSub1_Ljava_lang_String_ == null)
				cb_withPublisherSub1_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_WithPublisherSub1_Ljava_lang_String_);
			return cb_withPublisherSub1_Ljava_lang_String_;
		}

		static IntPtr n_WithPublisherSub1_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			MATPreloadData __this = global::Java.Lang.Object.GetObject<MATPreloadData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.WithPublisherSub1 (p0));
			return __ret;
		}

		/// <summary>
		/// Delegate cache for withPublisherSub2, created lazily by its handler getter like the
		/// others.
		/// </summary>
		static Delegate cb_withPublisherSub2_Ljava_lang_String_;
		static IntPtr id_withPublisherSub2_Ljava_lang_String_;

		static Delegate GetWithPublisherSub2_Ljava_lang_String_Handler ()
		{
			if (cb_withPublisherSub2_Ljava_lang_String_ == null)
				cb_withPublisherSub2_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_WithPublisherSub2_Ljava_lang_String_);
			return cb_withPublisherSub2_Ljava_lang_String_;
		}

		static IntPtr n_WithPublisherSub2_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			MATPreloadData __this = global::Java.Lang.Object.GetObject<MATPreloadData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.WithPublisherSub2 (p0));
			return __ret;
		}

		/// <summary>
		/// Delegate cache for withPublisherSub3. A null check guards creation, so repeated handler
		/// requests return the stored delegate.
		/// </summary>
		static Delegate cb_withPublisherSub3_Ljava_lang_String_;
		static IntPtr id_withPublisherSub3_Ljava_lang_String_;

		static Delegate GetWithPublisherSub3_Ljava_lang_String_Handler ()
		{
			if (cb_withPublisherSub3_Ljava_lang_String_ == null)
				cb_withPublisherSub3_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_WithPublisherSub3_Ljava_lang_String_);
			return cb_withPublisherSub3_Ljava_lang_String_;
		}

		static IntPtr n_WithPublisherSub3_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			MATPreloadData __this = global::Java.Lang.Object.GetObject<MATPreloadData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.WithPublisherSub3 (p0));
			return __ret;
		}

		/// <summary>
		/// Delegate cache for withPublisherSub4. Its n_ callback must keep the argument order of
		/// the Func: environment, receiver, then the String.
		/// </summary>
		static Delegate cb_withPublisherSub4_Ljava_lang_String_;
		static IntPtr id_withPublisherSub4_Ljava_lang_String_;

		static Delegate GetWithPublisherSub4_Ljava_lang_String_Handler ()
		{
			if (cb_withPublisherSub4_Ljava_lang_String_ == null)
				cb_withPublisherSub4_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_WithPublisherSub4_Ljava_lang_String_);
			return cb_withPublisherSub4_Ljava_lang_String_;
		}

		static IntPtr n_WithPublisherSub4_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			MATPreloadData __this = global::Java.Lang.Object.GetObject<MATPreloadData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.WithPublisherSub4 (p0));
			return __ret;
		}

		/// <summary>
		/// Delegate cache for withPublisherSub5, the last of the numbered callbacks.
		/// </summary>
		static Delegate cb_withPublisherSub5_Ljava_lang_String_;
		static IntPtr id_withPublisherSub5_Ljava_lang_String_;

		static Delegate GetWithPublisherSub5_Ljava_lang_String_Handler ()
		{
			if (cb_withPublisherSub5_Ljava_lang_String_ == null)
				cb_withPublisherSub5_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_WithPublisherSub5_Ljava_lang_String_);
			return cb_withPublisherSub5_Ljava_lang_String_;
		}

		static IntPtr n_WithPublisherSub5_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			MATPreloadData __this = global::Java.Lang.Object.GetObject<MATPreloadData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.WithPublisherSub5 (p0));
			return __ret;
		}

		/// <summary>
		/// Delegate cache for withPublisherSubAd. From here on, the callbacks mirror the
		/// advertiserSub ones above but call the publisherSub With methods.
		/// </summary>
		static Delegate cb_withPublisherSubAd_Ljava_lang_String_;
		static IntPtr id_withPublisherSubAd_Ljava_lang_String_;

		static Delegate GetWithPublisherSubAd_Ljava_lang_String_Handler ()
		{
			if (cb_withPublisherSubAd_Ljava_lang_String_ == null)
				cb_withPublisherSubAd_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_WithPublisherSubAd_Ljava_lang_String_);
			return cb_withPublisherSubAd_Ljava_lang_String_;
		}

		static IntPtr n_WithPublisherSubAd_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			MATPreloadData __this = global::Java.Lang.Object.GetObject<MATPreloadData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.WithPublisherSubAd (p0));
			return __ret;
		}

		/// <summary>
		/// Delegate cache for withPublisherSubAdgroup. Like every callback here, it borrows its
		/// inputs and returns a fresh local reference.
		/// </summary>
		static Delegate cb_withPublisherSubAdgroup_Ljava_lang_String_;
		static IntPtr id_withPublisherSubAdgroup_Ljava_lang_String_;

		static Delegate GetWithPublisherSubAdgroup_Ljava_lang_String_Handler ()
		{
			if (cb_withPublisherSubAdgroup_Ljava_lang_String_ == null)
				cb_withPublisherSubAdgroup_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_WithPublisherSubAdgroup_Ljava_lang_String_);
			return cb_withPublisherSubAdgroup_Ljava_lang_String_;
		}

		static IntPtr n_WithPublisherSubAdgroup_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			MATPreloadData __this = global::Java.Lang.Object.GetObject<MATPreloadData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.WithPublisherSubAdgroup (p0));
			return __ret;
		}

		/// <summary>
		/// Delegate cache for withPublisherSubCampaign, reached when Java calls that method on an
		/// object backed by this type.
		/// </summary>
		static Delegate cb_withPublisherSubCampaign_Ljava_lang_String_;
		static IntPtr id_withPublisherSubCampaign_Ljava_lang_String_;

		static Delegate GetWithPublisherSubCampaign_Ljava_lang_String_Handler ()
		{
			if (cb_withPublisherSubCampaign_Ljava_lang_String_ == null)
				cb_withPublisherSubCampaign_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_WithPublisherSubCampaign_Ljava_lang_String_);
			return cb_withPublisherSubCampaign_Ljava_lang_String_;
		}

		static IntPtr n_WithPublisherSubCampaign_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			MATPreloadData __this = global::Java.Lang.Object.GetObject<MATPreloadData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.WithPublisherSubCampaign (p0));
			return __ret;
		}

		/// <summary>
		/// Delegate cache for withPublisherSubKeyword. The conversion of native_p0 gives the
		/// managed method a string that does not own any JNI reference.
		/// </summary>
		static Delegate cb_withPublisherSubKeyword_Ljava_lang_String_;
		static IntPtr id_withPublisherSubKeyword_Ljava_lang_String_;

		static Delegate GetWithPublisherSubKeyword_Ljava_lang_String_Handler ()
		{
			if (cb_withPublisherSubKeyword_Ljava_lang_String_ == null)
				cb_withPublisherSubKeyword_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_WithPublisherSubKeyword_Ljava_lang_String_);
			return cb_withPublisherSubKeyword_Ljava_lang_String_;
		}

		static IntPtr n_WithPublisherSubKeyword_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			MATPreloadData __this = global::Java.Lang.Object.GetObject<MATPreloadData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.WithPublisherSubKeyword (p0));
			return __ret;
		}

		/// <summary>
		/// Delegate cache for withPublisherSubPublisher, built once by its handler getter and then
		/// reused.
		/// </summary>
		static Delegate cb_withPublisherSubPublisher_Ljava_lang_String_;
		static IntPtr id_withPublisherSubPublisher_Ljava_lang_String_;

		static Delegate GetWithPublisherSubPublisher_Ljava_lang_String_Handler ()
		{
			if (cb_withPublisherSubPublisher_Ljava_lang_String_ == null)
				cb_withPublisherSubPublisher_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_WithPublisherSubPublisher_Ljava_lang_String_);
			return cb_withPublisherSubPublisher_Ljava_lang_String_;
		}

		static IntPtr n_WithPublisherSubPublisher_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			MATPreloadData __this = global::Java.Lang.Object.GetObject<MATPreloadData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.WithPublisherSubPublisher (p0));
			return __ret;
		}

		/// <summary>
		/// Delegate cache for withPublisherSubSite, the last callback pair in this type.
		/// </summary>
		static Delegate cb_withPublisherSubSite_Ljava_lang_String_;
		static IntPtr id_withPublisherSubSite_Ljava_lang_String_;

		static Delegate GetWithPublisherSubSite_Ljava_lang_String_Handler ()
		{
			if (cb_withPublisherSubSite_Ljava_lang_String_ == null)
				cb_withPublisherSubSite_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_WithPublisherSubSite_Ljava_lang_String_);
			return cb_withPublisherSubSite_Ljava_lang_String_;
		}

		static IntPtr n_WithPublisherSubSite_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			MATPreloadData __this = global::Java.Lang.Object.GetObject<MATPreloadData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// The handle returned here is new for each call, so Java gets its own reference even
			// when the managed result is an existing wrapper.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.WithPublisherSubSite (p0));
			return __ret;
		}

	}
}
