/*
 * Declares the cached native handles that bind a .NET class to the Java class
 * com/mobileapptracker/MATParameters through Android.Runtime's RegisterAttribute.
 * DoNotGenerateAcw=true tells the Xamarin.Android build to write no Java wrapper, so the Java
 * class must already exist. Almost every Java accessor gets four fields: a Delegate and an IntPtr
 * for its getter, and the same pair for its setter. The IntPtr fields start as IntPtr.Zero and the
 * Delegate fields as null, as C# statics do, and nothing here assigns them. Each field is private
 * and static, so every instance shares one slot per method.
 */
using System;
using Android.Runtime;

namespace Com.Mobileapptracker {
	
	[global::Android.Runtime.RegisterAttribute ("com/mobileapptracker/MATParameters", DoNotGenerateAcw=true)]
	public partial class MATParameters : global::Java.Lang.Object {
		/// <summary>
		/// Shared handle for the Java class itself, static so it serves every instance. It is
		/// internal rather than private, so other code in the same assembly can read it. The `new`
		/// modifier hides any same-named inherited member rather than overriding it.
		/// </summary>
		internal static new IntPtr java_class_handle;

		/// <summary>
		/// The constructor handle has no Delegate partner, unlike the accessors below. It is the
		/// first of the IntPtr-only fields: this one, id_getInstance and the init handle near the
		/// end.
		/// </summary>
		static IntPtr id_ctor;
		/// <summary>
		/// Each accessor group keeps the same order: getter delegate, setter delegate, getter id,
		/// setter id. To add an accessor, copy all four lines with matching names, because static
		/// field names in the class must stay unique.
		/// </summary>
		static Delegate cb_getAction;
		/// <summary>
		/// The suffix spells the Java parameter descriptor in identifier-safe form. For example,
		/// "Ljava/lang/String;" becomes Ljava_lang_String_ once each slash and the semicolon are
		/// replaced by underscores, so this field is for a setter taking one String.
		/// </summary>
		static Delegate cb_setAction_Ljava_lang_String_;
		static IntPtr id_getAction;
		static IntPtr id_setAction_Ljava_lang_String_;
		static Delegate cb_getAdvertiserId;
		static Delegate cb_setAdvertiserId_Ljava_lang_String_;
		static IntPtr id_getAdvertiserId;
		static IntPtr id_setAdvertiserId_Ljava_lang_String_;
		/// <summary>
		/// Age, like Altitude, Latitude, Longitude, Revenue and the screen size fields further
		/// down, has a setter id carrying the String descriptor. Callers therefore hand these
		/// numbers over as text, not as Java numeric types.
		/// </summary>
		static Delegate cb_getAge;
		static Delegate cb_setAge_Ljava_lang_String_;
		static IntPtr id_getAge;
		static IntPtr id_setAge_Ljava_lang_String_;
		static Delegate cb_getAllowDuplicates;
		static Delegate cb_setAllowDuplicates_Ljava_lang_String_;
		static IntPtr id_getAllowDuplicates;
		static IntPtr id_setAllowDuplicates_Ljava_lang_String_;
		static Delegate cb_getAltitude;
		static Delegate cb_setAltitude_Ljava_lang_String_;
		static IntPtr id_getAltitude;
		static IntPtr id_setAltitude_Ljava_lang_String_;
		static Delegate cb_getAndroidId;
		static Delegate cb_setAndroidId_Ljava_lang_String_;
		static IntPtr id_getAndroidId;
		static IntPtr id_setAndroidId_Ljava_lang_String_;
		/// <summary>
		/// The Android id has separate Md5, Sha1 and Sha256 accessor groups, and so do the phone
		/// number, user email and user name below. Each has its own String setter, so the fields
		/// only say that every variant is set on its own.
		/// </summary>
		static Delegate cb_getAndroidIdMd5;
		static Delegate cb_setAndroidIdMd5_Ljava_lang_String_;
		static IntPtr id_getAndroidIdMd5;
		static IntPtr id_setAndroidIdMd5_Ljava_lang_String_;
		static Delegate cb_getAndroidIdSha1;
		static Delegate cb_setAndroidIdSha1_Ljava_lang_String_;
		static IntPtr id_getAndroidIdSha1;
		static IntPtr id_setAndroidIdSha1_Ljava_lang_String_;
		static Delegate cb_getAndroidIdSha256;
		static Delegate cb_setAndroidIdSha256_Ljava_lang_String_;
		static IntPtr id_getAndroidIdSha256;
		static IntPtr id_setAndroidIdSha256_Ljava_lang_String_;
		static Delegate cb_getAppAdTrackingEnabled;
		static Delegate cb_setAppAdTrackingEnabled_Ljava_lang_String_;
		static IntPtr id_getAppAdTrackingEnabled;
		static IntPtr id_setAppAdTrackingEnabled_Ljava_lang_String_;
		static Delegate cb_getAppName;
		static Delegate cb_setAppName_Ljava_lang_String_;
		static IntPtr id_getAppName;
		static IntPtr id_setAppName_Ljava_lang_String_;
		static Delegate cb_getAppVersion;
		static Delegate cb_setAppVersion_Ljava_lang_String_;
		static IntPtr id_getAppVersion;
		static IntPtr id_setAppVersion_Ljava_lang_String_;
		static Delegate cb_getAppVersionName;
		static Delegate cb_setAppVersionName_Ljava_lang_String_;
		static IntPtr id_getAppVersionName;
		static IntPtr id_setAppVersionName_Ljava_lang_String_;
		static Delegate cb_getConnectionType;
		static Delegate cb_setConnectionType_Ljava_lang_String_;
		static IntPtr id_getConnectionType;
		static IntPtr id_setConnectionType_Ljava_lang_String_;
		static Delegate cb_getConversionKey;
		static Delegate cb_setConversionKey_Ljava_lang_String_;
		static IntPtr id_getConversionKey;
		static IntPtr id_setConversionKey_Ljava_lang_String_;
		static Delegate cb_getCountryCode;
		static Delegate cb_setCountryCode_Ljava_lang_String_;
		static IntPtr id_getCountryCode;
		static IntPtr id_setCountryCode_Ljava_lang_String_;
		static Delegate cb_getCurrencyCode;
		static Delegate cb_setCurrencyCode_Ljava_lang_String_;
		static IntPtr id_getCurrencyCode;
		static IntPtr id_setCurrencyCode_Ljava_lang_String_;
		static Delegate cb_getDeviceBrand;
		static Delegate cb_setDeviceBrand_Ljava_lang_String_;
		static IntPtr id_getDeviceBrand;
		static IntPtr id_setDeviceBrand_Ljava_lang_String_;
		static Delegate cb_getDeviceCarrier;
		static Delegate cb_setDeviceCarrier_Ljava_lang_String_;
		static IntPtr id_getDeviceCarrier;
		static IntPtr id_setDeviceCarrier_Ljava_lang_String_;
		static Delegate cb_getDeviceCpuSubtype;
		static Delegate cb_setDeviceCpuSubtype_Ljava_lang_String_;
		static IntPtr id_getDeviceCpuSubtype;
		static IntPtr id_setDeviceCpuSubtype_Ljava_lang_String_;
		static Delegate cb_getDeviceCpuType;
		static Delegate cb_setDeviceCpuType_Ljava_lang_String_;
		static IntPtr id_getDeviceCpuType;
		static IntPtr id_setDeviceCpuType_Ljava_lang_String_;
		static Delegate cb_getDeviceId;
		static Delegate cb_setDeviceId_Ljava_lang_String_;
		static IntPtr id_getDeviceId;
		static IntPtr id_setDeviceId_Ljava_lang_String_;
		static Delegate cb_getDeviceModel;
		static Delegate cb_setDeviceModel_Ljava_lang_String_;
		static IntPtr id_getDeviceModel;
		static IntPtr id_setDeviceModel_Ljava_lang_String_;
		/// <summary>
		/// ExistingUser, GoogleAdTrackingLimited, IsPayingUser and AppAdTrackingEnabled look like
		/// yes/no flags. Even so, every setter for them carries the String descriptor, not the
		/// boolean one.
		/// </summary>
		static Delegate cb_getExistingUser;
		static Delegate cb_setExistingUser_Ljava_lang_String_;
		static IntPtr id_getExistingUser;
		static IntPtr id_setExistingUser_Ljava_lang_String_;
		static Delegate cb_getFacebookUserId;
		static Delegate cb_setFacebookUserId_Ljava_lang_String_;
		static IntPtr id_getFacebookUserId;
		static IntPtr id_setFacebookUserId_Ljava_lang_String_;
		static Delegate cb_getGender;
		static Delegate cb_setGender_Ljava_lang_String_;
		static IntPtr id_getGender;
		static IntPtr id_setGender_Ljava_lang_String_;
		static Delegate cb_getGoogleAdTrackingLimited;
		static Delegate cb_setGoogleAdTrackingLimited_Ljava_lang_String_;
		static IntPtr id_getGoogleAdTrackingLimited;
		static IntPtr id_setGoogleAdTrackingLimited_Ljava_lang_String_;
		static Delegate cb_getGoogleAdvertisingId;
		static Delegate cb_setGoogleAdvertisingId_Ljava_lang_String_;
		static IntPtr id_getGoogleAdvertisingId;
		static IntPtr id_setGoogleAdvertisingId_Ljava_lang_String_;
		static Delegate cb_getGoogleUserId;
		static Delegate cb_setGoogleUserId_Ljava_lang_String_;
		static IntPtr id_getGoogleUserId;
		static IntPtr id_setGoogleUserId_Ljava_lang_String_;
		static Delegate cb_getInstallDate;
		static Delegate cb_setInstallDate_Ljava_lang_String_;
		static IntPtr id_getInstallDate;
		static IntPtr id_setInstallDate_Ljava_lang_String_;
		static Delegate cb_getInstallReferrer;
		static Delegate cb_setInstallReferrer_Ljava_lang_String_;
		static IntPtr id_getInstallReferrer;
		static IntPtr id_setInstallReferrer_Ljava_lang_String_;
		static Delegate cb_getInstaller;
		static Delegate cb_setInstaller_Ljava_lang_String_;
		static IntPtr id_getInstaller;
		static IntPtr id_setInstaller_Ljava_lang_String_;
		/// <summary>
		/// Lone method id with no Delegate and no setter beside it, which breaks the four-field
		/// pattern around it. Do not add a matching Delegate without a method for it to serve.
		/// </summary>
		static IntPtr id_getInstance;
		static Delegate cb_getIsPayingUser;
		static Delegate cb_setIsPayingUser_Ljava_lang_String_;
		static IntPtr id_getIsPayingUser;
		static IntPtr id_setIsPayingUser_Ljava_lang_String_;
		static Delegate cb_getLanguage;
		static Delegate cb_setLanguage_Ljava_lang_String_;
		static IntPtr id_getLanguage;
		static IntPtr id_setLanguage_Ljava_lang_String_;
		static Delegate cb_getLastOpenLogId;
		static Delegate cb_setLastOpenLogId_Ljava_lang_String_;
		static IntPtr id_getLastOpenLogId;
		static IntPtr id_setLastOpenLogId_Ljava_lang_String_;
		static Delegate cb_getLatitude;
		static Delegate cb_setLatitude_Ljava_lang_String_;
		static IntPtr id_getLatitude;
		static IntPtr id_setLatitude_Ljava_lang_String_;
		/// <summary>
		/// Location is one of three setters whose descriptor is not a single String. This one
		/// spells an android.location.Location parameter, so the value crosses as a Java object
		/// reference, not as text.
		/// </summary>
		static Delegate cb_getLocation;
		static Delegate cb_setLocation_Landroid_location_Location_;
		static IntPtr id_getLocation;
		static IntPtr id_setLocation_Landroid_location_Location_;
		static Delegate cb_getLongitude;
		static Delegate cb_setLongitude_Ljava_lang_String_;
		static IntPtr id_getLongitude;
		static IntPtr id_setLongitude_Ljava_lang_String_;
		static Delegate cb_getMCC;
		static Delegate cb_setMCC_Ljava_lang_String_;
		static IntPtr id_getMCC;
		static IntPtr id_setMCC_Ljava_lang_String_;
		static Delegate cb_getMNC;
		static Delegate cb_setMNC_Ljava_lang_String_;
		static IntPtr id_getMNC;
		static IntPtr id_setMNC_Ljava_lang_String_;
		static Delegate cb_getMacAddress;
		static Delegate cb_setMacAddress_Ljava_lang_String_;
		static IntPtr id_getMacAddress;
		static IntPtr id_setMacAddress_Ljava_lang_String_;
		static Delegate cb_getMatId;
		static Delegate cb_setMatId_Ljava_lang_String_;
		static IntPtr id_getMatId;
		static IntPtr id_setMatId_Ljava_lang_String_;
		static Delegate cb_getOpenLogId;
		static Delegate cb_setOpenLogId_Ljava_lang_String_;
		static IntPtr id_getOpenLogId;
		static IntPtr id_setOpenLogId_Ljava_lang_String_;
		static Delegate cb_getOsVersion;
		static Delegate cb_setOsVersion_Ljava_lang_String_;
		static IntPtr id_getOsVersion;
		static IntPtr id_setOsVersion_Ljava_lang_String_;
		static Delegate cb_getPackageName;
		static Delegate cb_setPackageName_Ljava_lang_String_;
		static IntPtr id_getPackageName;
		static IntPtr id_setPackageName_Ljava_lang_String_;
		static Delegate cb_getPhoneNumber;
		static Delegate cb_setPhoneNumber_Ljava_lang_String_;
		static IntPtr id_getPhoneNumber;
		static IntPtr id_setPhoneNumber_Ljava_lang_String_;
		static Delegate cb_getPhoneNumberMd5;
		static Delegate cb_setPhoneNumberMd5_Ljava_lang_String_;
		static IntPtr id_getPhoneNumberMd5;
		static IntPtr id_setPhoneNumberMd5_Ljava_lang_String_;
		static Delegate cb_getPhoneNumberSha1;
		static Delegate cb_setPhoneNumberSha1_Ljava_lang_String_;
		static IntPtr id_getPhoneNumberSha1;
		static IntPtr id_setPhoneNumberSha1_Ljava_lang_String_;
		static Delegate cb_getPhoneNumberSha256;
		static Delegate cb_setPhoneNumberSha256_Ljava_lang_String_;
		static IntPtr id_getPhoneNumberSha256;
		static IntPtr id_setPhoneNumberSha256_Ljava_lang_String_;
		static Delegate cb_getPluginName;
		static Delegate cb_setPluginName_Ljava_lang_String_;
		static IntPtr id_getPluginName;
		static IntPtr id_setPluginName_Ljava_lang_String_;
		static Delegate cb_getPurchaseStatus;
		static Delegate cb_setPurchaseStatus_Ljava_lang_String_;
		static IntPtr id_getPurchaseStatus;
		static IntPtr id_setPurchaseStatus_Ljava_lang_String_;
		static Delegate cb_getRefId;
		static Delegate cb_setRefId_Ljava_lang_String_;
		static IntPtr id_getRefId;
		static IntPtr id_setRefId_Ljava_lang_String_;
		static Delegate cb_getReferralSource;
		static Delegate cb_setReferralSource_Ljava_lang_String_;
		static IntPtr id_getReferralSource;
		static IntPtr id_setReferralSource_Ljava_lang_String_;
		static Delegate cb_getReferralUrl;
		static Delegate cb_setReferralUrl_Ljava_lang_String_;
		static IntPtr id_getReferralUrl;
		static IntPtr id_setReferralUrl_Ljava_lang_String_;
		/// <summary>
		/// ReferrerDelay has only getter fields here. Its setter fields come later, at the end of
		/// the field list, with the J suffix, which is the JNI descriptor for a Java long.
		/// </summary>
		static Delegate cb_getReferrerDelay;
		static IntPtr id_getReferrerDelay;
		static Delegate cb_getRevenue;
		static Delegate cb_setRevenue_Ljava_lang_String_;
		static IntPtr id_getRevenue;
		static IntPtr id_setRevenue_Ljava_lang_String_;
		static Delegate cb_getScreenDensity;
		static Delegate cb_setScreenDensity_Ljava_lang_String_;
		static IntPtr id_getScreenDensity;
		static IntPtr id_setScreenDensity_Ljava_lang_String_;
		static Delegate cb_getScreenHeight;
		static Delegate cb_setScreenHeight_Ljava_lang_String_;
		static IntPtr id_getScreenHeight;
		static IntPtr id_setScreenHeight_Ljava_lang_String_;
		static Delegate cb_getScreenWidth;
		static Delegate cb_setScreenWidth_Ljava_lang_String_;
		static IntPtr id_getScreenWidth;
		static IntPtr id_setScreenWidth_Ljava_lang_String_;
		/// <summary>
		/// SdkVersion has getter fields only. No setter id or setter delegate for it exists
		/// anywhere in this list.
		/// </summary>
		static Delegate cb_getSdkVersion;
		static IntPtr id_getSdkVersion;
		static Delegate cb_getSiteId;
		static Delegate cb_setSiteId_Ljava_lang_String_;
		static IntPtr id_getSiteId;
		static IntPtr id_setSiteId_Ljava_lang_String_;
		static Delegate cb_getTRUSTeId;
		static Delegate cb_setTRUSTeId_Ljava_lang_String_;
		static IntPtr id_getTRUSTeId;
		static IntPtr id_setTRUSTeId_Ljava_lang_String_;
		static Delegate cb_getTrackingId;
		static Delegate cb_setTrackingId_Ljava_lang_String_;
		static IntPtr id_getTrackingId;
		static IntPtr id_setTrackingId_Ljava_lang_String_;
		static Delegate cb_getTwitterUserId;
		static Delegate cb_setTwitterUserId_Ljava_lang_String_;
		static IntPtr id_getTwitterUserId;
		static IntPtr id_setTwitterUserId_Ljava_lang_String_;
		/// <summary>
		/// UserAgent is also getter-only in this list, with no setter id or setter delegate under
		/// any name.
		/// </summary>
		static Delegate cb_getUserAgent;
		static IntPtr id_getUserAgent;
		static Delegate cb_getUserEmail;
		static Delegate cb_setUserEmail_Ljava_lang_String_;
		static IntPtr id_getUserEmail;
		static IntPtr id_setUserEmail_Ljava_lang_String_;
		static Delegate cb_getUserEmailMd5;
		static Delegate cb_setUserEmailMd5_Ljava_lang_String_;
		static IntPtr id_getUserEmailMd5;
		static IntPtr id_setUserEmailMd5_Ljava_lang_String_;
		static Delegate cb_getUserEmailSha1;
		static Delegate cb_setUserEmailSha1_Ljava_lang_String_;
		static IntPtr id_getUserEmailSha1;
		static IntPtr id_setUserEmailSha1_Ljava_lang_String_;
		static Delegate cb_getUserEmailSha256;
		static Delegate cb_setUserEmailSha256_Ljava_lang_String_;
		static IntPtr id_getUserEmailSha256;
		static IntPtr id_setUserEmailSha256_Ljava_lang_String_;
		/// <summary>
		/// UserEmails has getter fields here, and its setter fields sit at the end of the list with
		/// an array descriptor. Keep both pairs in mind when renaming or removing the accessor.
		/// </summary>
		static Delegate cb_getUserEmails;
		static IntPtr id_getUserEmails;
		static Delegate cb_getUserId;
		static Delegate cb_setUserId_Ljava_lang_String_;
		static IntPtr id_getUserId;
		static IntPtr id_setUserId_Ljava_lang_String_;
		static Delegate cb_getUserName;
		static Delegate cb_setUserName_Ljava_lang_String_;
		static IntPtr id_getUserName;
		static IntPtr id_setUserName_Ljava_lang_String_;
		static Delegate cb_getUserNameMd5;
		static Delegate cb_setUserNameMd5_Ljava_lang_String_;
		static IntPtr id_getUserNameMd5;
		static IntPtr id_setUserNameMd5_Ljava_lang_String_;
		static Delegate cb_getUserNameSha1;
		static Delegate cb_setUserNameSha1_Ljava_lang_String_;
		static IntPtr id_getUserNameSha1;
		static IntPtr id_setUserNameSha1_Ljava_lang_String_;
		static Delegate cb_getUserNameSha256;
		static Delegate cb_setUserNameSha256_Ljava_lang_String_;
		static IntPtr id_getUserNameSha256;
		static IntPtr id_setUserNameSha256_Ljava_lang_String_;
		/// <summary>
		/// The clear handle pair has no descriptor suffix, matching a method with no parameters.
		/// </summary>
		static Delegate cb_clear;
		static IntPtr id_clear;
		/// <summary>
		/// The suffix lists four parameter descriptors in order: a
		/// com.mobileapptracker.MobileAppTracker, an android.content.Context and two
		/// java.lang.String values. The name must change with any change to those parameter types.
		/// Like id_ctor, this handle has no Delegate partner.
		/// </summary>
		static IntPtr id_init_Lcom_mobileapptracker_MobileAppTracker_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_;
		/// <summary>
		/// Setter pair for the delay whose getter fields appear earlier. The J suffix is the JNI
		/// descriptor for a 64-bit Java long, not a String.
		/// </summary>
		static Delegate cb_setReferrerDelay_J;
		static IntPtr id_setReferrerDelay_J;
		/// <summary>
		/// "array" stands for the leading "[" of the JNI descriptor "[Ljava/lang/String;". This
		/// setter takes a String array, while the single-email setter UserEmail takes one String.
		/// </summary>
		static Delegate cb_setUserEmails_arrayLjava_lang_String_;
		static IntPtr id_setUserEmails_arrayLjava_lang_String_;
	}
}
