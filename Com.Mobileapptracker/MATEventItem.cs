/*
 * Wraps the Java class com/mobileapptracker/MATEventItem so managed code can use it through a Java
 * object handle. Nine properties read and write the Java object's fields directly: five strings
 * named attribute_sub1 to attribute_sub5, itemname, an int quantity, and the doubles revenue and
 * unitPrice. GetAttrStringByName, ToJSON and eight With methods forward to the Java methods of the
 * same names, and the eight With methods each return a MATEventItem. Field IDs, method IDs,
 * callback delegates and the class handle live in static fields that are filled on first use and
 * then shared by every instance. Each n_ method carries calls from Java back into the managed
 * virtual method, so that an override in a managed subclass runs when Java calls the method.
 */
using Android.Runtime;
using System;

namespace Com.Mobileapptracker {
    /// <summary>
    /// The registered name ties this type to the existing Java class, and DoNotGenerateAcw=true
    /// means no Java wrapper class is produced for this type itself.
    /// </summary>
    [global::Android.Runtime.RegisterAttribute ("com/mobileapptracker/MATEventItem", DoNotGenerateAcw=true)]
    public class MATEventItem : global::Java.Lang.Object {
        /// <summary>
        /// Holds the JNI field ID for attribute_sub1, and it stays IntPtr.Zero until either
        /// accessor first runs; a field ID belongs to the class, not to one object, so one static
        /// value serves every instance.
        /// </summary>
        static IntPtr attribute_sub1_jfieldId;

        /// <summary>
        /// The registered name is the Java field name; this property reads and writes that field
        /// directly, with no Java getter or setter method involved.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute ("attribute_sub1")]
        public string AttributeSub1 {
            get {
                // The lookup happens at most once per successful call, and "Ljava/lang/String;" is
                // the JNI type signature, which must match the field's declared Java type or the
                // lookup fails.
                if (attribute_sub1_jfieldId == IntPtr.Zero)
                    attribute_sub1_jfieldId = JNIEnv.GetFieldID (class_ref, "attribute_sub1", "Ljava/lang/String;");
                // GetObjectField returns a new local reference to the Java string held in the
                // field.
                IntPtr __ret = JNIEnv.GetObjectField (Handle, attribute_sub1_jfieldId);
                // TransferLocalRef hands that local reference to GetString, which copies the text
                // into a managed string and releases the reference, so the getter leaves no local
                // reference behind.
                return JNIEnv.GetString (__ret, JniHandleOwnership.TransferLocalRef);
            }
            // The setter repeats the lazy ID lookup because either accessor may be the first one
            // called.
            set {
                if (attribute_sub1_jfieldId == IntPtr.Zero)
                    attribute_sub1_jfieldId = JNIEnv.GetFieldID (class_ref, "attribute_sub1", "Ljava/lang/String;");
                // NewString creates a Java copy of the managed value and returns a local reference
                // that this setter owns.
                IntPtr native_value = JNIEnv.NewString (value);
                try {
                    // After SetField the Java object's field holds its own reference to the
                    // string, independent of the local one.
                    JNIEnv.SetField (Handle, attribute_sub1_jfieldId, native_value);
                } finally {
                    // Deleting only the local reference leaves the stored string alive, and the
                    // finally block releases it even when SetField throws.
                    JNIEnv.DeleteLocalRef (native_value);
                }
            }
        }

        /// <summary>
        /// Lazily cached field ID for attribute_sub2, filled and used exactly like
        /// attribute_sub1_jfieldId.
        /// </summary>
        static IntPtr attribute_sub2_jfieldId;

        [global::Android.Runtime.RegisterAttribute ("attribute_sub2")]
        public string AttributeSub2 {
            get {
                if (attribute_sub2_jfieldId == IntPtr.Zero)
                    attribute_sub2_jfieldId = JNIEnv.GetFieldID (class_ref, "attribute_sub2", "Ljava/lang/String;");
                // Local reference from the field, released by GetString on the next line through
                // TransferLocalRef.
                IntPtr __ret = JNIEnv.GetObjectField (Handle, attribute_sub2_jfieldId);
                return JNIEnv.GetString (__ret, JniHandleOwnership.TransferLocalRef);
            }
            set {
                if (attribute_sub2_jfieldId == IntPtr.Zero)
                    attribute_sub2_jfieldId = JNIEnv.GetFieldID (class_ref, "attribute_sub2", "Ljava/lang/String;");
                IntPtr native_value = JNIEnv.NewString (value);
                try {
                    // The field keeps its own reference to the new string, so the local one can be
                    // dropped in the finally block.
                    JNIEnv.SetField (Handle, attribute_sub2_jfieldId, native_value);
                } finally {
                    JNIEnv.DeleteLocalRef (native_value);
                }
            }
        }

        /// <summary>
        /// Lazily cached field ID for attribute_sub3, shared by both accessors below.
        /// </summary>
        static IntPtr attribute_sub3_jfieldId;

        [global::Android.Runtime.RegisterAttribute ("attribute_sub3")]
        public string AttributeSub3 {
            get {
                if (attribute_sub3_jfieldId == IntPtr.Zero)
                    attribute_sub3_jfieldId = JNIEnv.GetFieldID (class_ref, "attribute_sub3", "Ljava/lang/String;");
                IntPtr __ret = JNIEnv.GetObjectField (Handle, attribute_sub3_jfieldId);
                // The string conversion frees the local reference obtained on the line above.
                return JNIEnv.GetString (__ret, JniHandleOwnership.TransferLocalRef);
            }
            set {
                if (attribute_sub3_jfieldId == IntPtr.Zero)
                    attribute_sub3_jfieldId = JNIEnv.GetFieldID (class_ref, "attribute_sub3", "Ljava/lang/String;");
                IntPtr native_value = JNIEnv.NewString (value);
                try {
                    // The stored field value outlives the local reference that is deleted right
                    // after.
                    JNIEnv.SetField (Handle, attribute_sub3_jfieldId, native_value);
                } finally {
                    JNIEnv.DeleteLocalRef (native_value);
                }
            }
        }

        /// <summary>
        /// Lazily cached field ID for attribute_sub4, filled by whichever accessor runs first.
        /// </summary>
        static IntPtr attribute_sub4_jfieldId;

        [global::Android.Runtime.RegisterAttribute ("attribute_sub4")]
        public string AttributeSub4 {
            get {
                if (attribute_sub4_jfieldId == IntPtr.Zero)
                    attribute_sub4_jfieldId = JNIEnv.GetFieldID (class_ref, "attribute_sub4", "Ljava/lang/String;");
                IntPtr __ret = JNIEnv.GetObjectField (Handle, attribute_sub4_jfieldId);
                return JNIEnv.GetString (__ret, JniHandleOwnership.TransferLocalRef);
            }
            set {
                if (attribute_sub4_jfieldId == IntPtr.Zero)
                    attribute_sub4_jfieldId = JNIEnv.GetFieldID (class_ref, "attribute_sub4", "Ljava/lang/String;");
                IntPtr native_value = JNIEnv.NewString (value);
                try {
                    // Same ownership steps as the other string setters: create a local reference,
                    // store it, then delete only the local reference.
                    JNIEnv.SetField (Handle, attribute_sub4_jfieldId, native_value);
                } finally {
                    JNIEnv.DeleteLocalRef (native_value);
                }
            }
        }

        /// <summary>
        /// Lazily cached field ID for attribute_sub5.
        /// </summary>
        static IntPtr attribute_sub5_jfieldId;

        [global::Android.Runtime.RegisterAttribute ("attribute_sub5")]
        public string AttributeSub5 {
            get {
                if (attribute_sub5_jfieldId == IntPtr.Zero)
                    attribute_sub5_jfieldId = JNIEnv.GetFieldID (class_ref, "attribute_sub5", "Ljava/lang/String;");
                IntPtr __ret = JNIEnv.GetObjectField (Handle, attribute_sub5_jfieldId);
                // Converting with TransferLocalRef leaves no local reference behind after the
                // read.
                return JNIEnv.GetString (__ret, JniHandleOwnership.TransferLocalRef);
            }
            set {
                if (attribute_sub5_jfieldId == IntPtr.Zero)
                    attribute_sub5_jfieldId = JNIEnv.GetFieldID (class_ref, "attribute_sub5", "Ljava/lang/String;");
                IntPtr native_value = JNIEnv.NewString (value);
                try {
                    JNIEnv.SetField (Handle, attribute_sub5_jfieldId, native_value);
                } finally {
                    JNIEnv.DeleteLocalRef (native_value);
                }
            }
        }

        /// <summary>
        /// Lazily cached field ID for the Java field itemname, which is typed as a string like the
        /// attribute fields.
        /// </summary>
        static IntPtr itemname_jfieldId;

        [global::Android.Runtime.RegisterAttribute ("itemname")]
        public string Itemname {
            get {
                if (itemname_jfieldId == IntPtr.Zero)
                    itemname_jfieldId = JNIEnv.GetFieldID (class_ref, "itemname", "Ljava/lang/String;");
                IntPtr __ret = JNIEnv.GetObjectField (Handle, itemname_jfieldId);
                return JNIEnv.GetString (__ret, JniHandleOwnership.TransferLocalRef);
            }
            set {
                if (itemname_jfieldId == IntPtr.Zero)
                    itemname_jfieldId = JNIEnv.GetFieldID (class_ref, "itemname", "Ljava/lang/String;");
                IntPtr native_value = JNIEnv.NewString (value);
                try {
                    // The Java object now keeps the new string; the finally block drops only this
                    // method's local handle.
                    JNIEnv.SetField (Handle, itemname_jfieldId, native_value);
                } finally {
                    JNIEnv.DeleteLocalRef (native_value);
                }
            }
        }

        /// <summary>
        /// Field ID for quantity, whose JNI signature "I" means a Java int.
        /// </summary>
        static IntPtr quantity_jfieldId;

        [global::Android.Runtime.RegisterAttribute ("quantity")]
        public int Quantity {
            get {
                if (quantity_jfieldId == IntPtr.Zero)
                    quantity_jfieldId = JNIEnv.GetFieldID (class_ref, "quantity", "I");
                // GetIntField returns the int by value, so no reference is created and none has to
                // be released.
                return JNIEnv.GetIntField (Handle, quantity_jfieldId);
            }
            set {
                if (quantity_jfieldId == IntPtr.Zero)
                    quantity_jfieldId = JNIEnv.GetFieldID (class_ref, "quantity", "I");
                try {
                    // The int is copied into the Java field; a primitive creates no local
                    // reference, so there is nothing to clean up afterwards.
                    JNIEnv.SetField (Handle, quantity_jfieldId, value);
                } finally {
                }
            }
        }

        /// <summary>
        /// Field ID for revenue, whose JNI signature "D" means a Java double.
        /// </summary>
        static IntPtr revenue_jfieldId;

        [global::Android.Runtime.RegisterAttribute ("revenue")]
        public double Revenue {
            get {
                if (revenue_jfieldId == IntPtr.Zero)
                    revenue_jfieldId = JNIEnv.GetFieldID (class_ref, "revenue", "D");
                // The double comes back by value, so no release step follows.
                return JNIEnv.GetDoubleField (Handle, revenue_jfieldId);
            }
            set {
                if (revenue_jfieldId == IntPtr.Zero)
                    revenue_jfieldId = JNIEnv.GetFieldID (class_ref, "revenue", "D");
                try {
                    JNIEnv.SetField (Handle, revenue_jfieldId, value);
                } finally {
                }
            }
        }

        /// <summary>
        /// Field ID for unitPrice; this Java field name is camelCase, unlike the underscore names
        /// above, and the string must match it exactly.
        /// </summary>
        static IntPtr unitPrice_jfieldId;

        [global::Android.Runtime.RegisterAttribute ("unitPrice")]
        public double UnitPrice {
            get {
                if (unitPrice_jfieldId == IntPtr.Zero)
                    unitPrice_jfieldId = JNIEnv.GetFieldID (class_ref, "unitPrice", "D");
                // A double read by value, like Revenue.
                return JNIEnv.GetDoubleField (Handle, unitPrice_jfieldId);
            }
            set {
                if (unitPrice_jfieldId == IntPtr.Zero)
                    unitPrice_jfieldId = JNIEnv.GetFieldID (class_ref, "unitPrice", "D");
                try {
                    JNIEnv.SetField (Handle, unitPrice_jfieldId, value);
                } finally {
                }
            }
        }
        /// <summary>
        /// Class handle that class_ref passes by ref to FindClass, so it can be stored after the
        /// first lookup and reused by later lookups.
        /// </summary>
        internal static IntPtr java_class_handle;
        /// <summary>
        /// Every field and method ID lookup in this type goes through this property, so the Java
        /// class is resolved before any ID is requested.
        /// </summary>
        internal static IntPtr class_ref {
            get {
                return JNIEnv.FindClass ("com/mobileapptracker/MATEventItem", ref java_class_handle);
            }
        }

        /// <summary>
        /// Java class that the methods below use for nonvirtual calls when this object's runtime
        /// type is a managed subclass.
        /// </summary>
        protected override IntPtr ThresholdClass {
            get { return class_ref; }
        }

        /// <summary>
        /// Each forwarding method compares this value with GetType() to choose between the virtual
        /// call path and the nonvirtual one.
        /// </summary>
        protected override global::System.Type ThresholdType {
            get { return typeof (MATEventItem); }
        }

        /// <summary>
        /// Wraps an existing Java object handle; transfer tells the base class whether this wrapper
        /// takes over that reference or leaves it with the caller.
        /// </summary>
        protected MATEventItem (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        static IntPtr id_ctor_Ljava_lang_String_;

        /// <summary>
        /// Delegate for Java-to-managed calls of getAttrStringByName, created on first request and
        /// then reused.
        /// </summary>
        static Delegate cb_getAttrStringByName_Ljava_lang_String_;
#pragma warning disable 0169
        /// <summary>
        /// The runtime finds this handler through the name given in the RegisterAttribute on
        /// GetAttrStringByName, and it uses the returned delegate to route Java calls into
        /// n_GetAttrStringByName_Ljava_lang_String_.
        /// </summary>
        static Delegate GetGetAttrStringByName_Ljava_lang_String_Handler ()
        {
            // JNINativeWrapper.CreateDelegate wraps the static n_ method; storing the result keeps
            // one delegate alive for all later registrations.
            if (cb_getAttrStringByName_Ljava_lang_String_ == null)
                cb_getAttrStringByName_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetAttrStringByName_Ljava_lang_String_);
            return cb_getAttrStringByName_Ljava_lang_String_;
        }


        /// <summary>
        /// The JNI signature "(Ljava/lang/String;)Ljava/lang/String;" means one Java String
        /// argument and a Java String result.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute ("getAttrStringByName", "(Ljava/lang/String;)Ljava/lang/String;", "GetGetAttrStringByName_Ljava_lang_String_Handler")]
        public virtual string GetAttrStringByName (string p0)
        {
            // The cached ID serves only the exact-type path; the subclass path looks up its ID on
            // every call.
            if (id_getAttrStringByName_Ljava_lang_String_ == IntPtr.Zero)
                id_getAttrStringByName_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "getAttrStringByName", "(Ljava/lang/String;)Ljava/lang/String;");
            try {
                // Local reference to a Java copy of p0, which stays valid for the duration of the
                // call below.
                IntPtr native_p0 = JNIEnv.NewString (p0);
                // As in the other methods of this type, a managed subclass gets a nonvirtual call,
                // so a base call does not route back into its override.
                IntPtr __ret;
                // For an object whose runtime type is exactly MATEventItem, GetType() equals
                // ThresholdType and the first branch makes a virtual call through the cached ID;
                // for an instance of a managed class derived from it, the else branch runs.
                if (((object) this).GetType () == ThresholdType)
                    __ret = JNIEnv.CallObjectMethod (Handle, id_getAttrStringByName_Ljava_lang_String_, new JValue (native_p0));
                else
                    __ret = JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getAttrStringByName", "(Ljava/lang/String;)Ljava/lang/String;"), new JValue (native_p0));
                // The Java method has already returned, so the argument's local reference is no
                // longer needed.
                JNIEnv.DeleteLocalRef (native_p0);
                // The returned local reference is handed to GetString, which converts it and
                // releases it.
                return JNIEnv.GetString (__ret, JniHandleOwnership.TransferLocalRef);
            } finally {
            }
        }

        static IntPtr id_getAttrStringByName_Ljava_lang_String_;
        /// <summary>
        /// Entry point for Java calls, reached through the delegate from
        /// GetGetAttrStringByName_Ljava_lang_String_Handler.
        /// </summary>
        static IntPtr n_GetAttrStringByName_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            // DoNotTransfer finds or creates the managed peer for the Java object without taking
            // ownership of native__this, which still belongs to the Java caller.
            global::Com.Mobileapptracker.MATEventItem __this = global::Java.Lang.Object.GetObject<global::Com.Mobileapptracker.MATEventItem> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Copies the Java argument into a managed string and leaves its reference with the
            // caller.
            string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
            // The virtual call lets a subclass override run; NewString creates a new local
            // reference that becomes the Java return value.
            IntPtr __ret = JNIEnv.NewString (__this.GetAttrStringByName (p0));
            return __ret;
        }

        /// <summary>
        /// Cached delegate for Java-to-managed calls of toJSON.
        /// </summary>
        static Delegate cb_toJSON;
#pragma warning disable 0169
        /// <summary>
        /// Found by the runtime through the handler name in the RegisterAttribute on ToJSON, and it
        /// builds the delegate only once.
        /// </summary>
        static Delegate GetToJSONHandler ()
        {
            if (cb_toJSON == null)
                cb_toJSON = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_ToJSON);
            return cb_toJSON;
        }

        /// <summary>
        /// The JNI signature "()Lorg/json/JSONObject;" means no arguments and an
        /// org.json.JSONObject result, which is wrapped as Org.Json.JSONObject.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute ("toJSON", "()Lorg/json/JSONObject;", "GetToJSONHandler")]
        public virtual unsafe global::Org.Json.JSONObject ToJSON ()
        {
            // The method ID is cached on first call for the exact-type branch.
            if (id_toJSON == IntPtr.Zero)
                id_toJSON = JNIEnv.GetMethodID (class_ref, "toJSON", "()Lorg/json/JSONObject;");
            try {
                // TransferLocalRef lets GetObject take ownership of the returned local reference
                // while it builds or finds the managed wrapper.
                if (((object) this).GetType () == ThresholdType)
                    return global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (JNIEnv.CallObjectMethod  (Handle, id_toJSON), JniHandleOwnership.TransferLocalRef);
                else
                    return global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "toJSON", "()Lorg/json/JSONObject;")), JniHandleOwnership.TransferLocalRef);
            } finally {
            }
        }

        static IntPtr id_toJSON;
        /// <summary>
        /// Java-to-managed entry for toJSON, which resolves the peer without taking ownership of
        /// the Java reference.
        /// </summary>
        static IntPtr n_ToJSON (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Mobileapptracker.MATEventItem __this = global::Java.Lang.Object.GetObject<global::Com.Mobileapptracker.MATEventItem> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // ToLocalJniHandle makes a new local reference to the Java object behind the managed
            // result, and Java receives that reference as the return value.
            return JNIEnv.ToLocalJniHandle (__this.ToJSON ());
        }

        /// <summary>
        /// Cached delegate for Java calls of withAttribute1.
        /// </summary>
        static Delegate cb_withAttribute1_Ljava_lang_String_;
#pragma warning disable 0169
        /// <summary>
        /// Resolved through the handler name in the RegisterAttribute on WithAttribute1.
        /// </summary>
        static Delegate GetWithAttribute1_Ljava_lang_String_Handler ()
        {
            if (cb_withAttribute1_Ljava_lang_String_ == null)
                cb_withAttribute1_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_WithAttribute1_Ljava_lang_String_);
            return cb_withAttribute1_Ljava_lang_String_;
        }

        /// <summary>
        /// The method takes one Java String and returns a com/mobileapptracker/MATEventItem.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute ("withAttribute1", "(Ljava/lang/String;)Lcom/mobileapptracker/MATEventItem;", "GetWithAttribute1_Ljava_lang_String_Handler")]
        public virtual unsafe global::Com.Mobileapptracker.MATEventItem WithAttribute1 (string p0)
        {
            // The ID is cached for the exact-type branch only.
            if (id_withAttribute1_Ljava_lang_String_ == IntPtr.Zero)
                id_withAttribute1_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "withAttribute1", "(Ljava/lang/String;)Lcom/mobileapptracker/MATEventItem;");
            try {
                // Local reference to the Java copy of p0; it is deleted after the call has
                // returned.
                IntPtr native_p0 = JNIEnv.NewString (p0);
                // A one-element argument array on the stack, which is why the method is unsafe; it
                // is freed when the method returns, after the Java call has read it.
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (native_p0);
                global::Com.Mobileapptracker.MATEventItem __ret;
                // The same type check as in GetAttrStringByName chooses between a virtual call
                // through the cached ID and a nonvirtual call on ThresholdClass.
                if (((object) this).GetType () == ThresholdType)
                    __ret = global::Java.Lang.Object.GetObject<global::Com.Mobileapptracker.MATEventItem> (JNIEnv.CallObjectMethod  (Handle, id_withAttribute1_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
                else
                    __ret = global::Java.Lang.Object.GetObject<global::Com.Mobileapptracker.MATEventItem> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "withAttribute1", "(Ljava/lang/String;)Lcom/mobileapptracker/MATEventItem;"), __args), JniHandleOwnership.TransferLocalRef);
                // The argument reference is released only after __ret has been built, because the
                // Java call needs it until then.
                JNIEnv.DeleteLocalRef (native_p0);
                return __ret;
            } finally {
            }
        }

        static IntPtr id_withAttribute1_Ljava_lang_String_;
        /// <summary>
        /// Java-to-managed entry for withAttribute1, which converts the string argument without
        /// taking ownership of it.
        /// </summary>
        static IntPtr n_WithAttribute1_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Com.Mobileapptracker.MATEventItem __this = global::Java.Lang.Object.GetObject<global::Com.Mobileapptracker.MATEventItem> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
            // The managed result is turned into a new local reference for the Java caller.
            IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.WithAttribute1 (p0));
            return __ret;
        }

        /// <summary>
        /// Cached delegate for Java calls of withAttribute2.
        /// </summary>
        static Delegate cb_withAttribute2_Ljava_lang_String_;
#pragma warning disable 0169
        static Delegate GetWithAttribute2_Ljava_lang_String_Handler ()
        {
            if (cb_withAttribute2_Ljava_lang_String_ == null)
                cb_withAttribute2_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_WithAttribute2_Ljava_lang_String_);
            return cb_withAttribute2_Ljava_lang_String_;
        }

        /// <summary>
        /// Same signature and call path as WithAttribute1, forwarding to the Java method
        /// withAttribute2.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute ("withAttribute2", "(Ljava/lang/String;)Lcom/mobileapptracker/MATEventItem;", "GetWithAttribute2_Ljava_lang_String_Handler")]
        public virtual unsafe global::Com.Mobileapptracker.MATEventItem WithAttribute2 (string p0)
        {
            if (id_withAttribute2_Ljava_lang_String_ == IntPtr.Zero)
                id_withAttribute2_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "withAttribute2", "(Ljava/lang/String;)Lcom/mobileapptracker/MATEventItem;");
            try {
                // Local reference for the argument, deleted after the call below.
                IntPtr native_p0 = JNIEnv.NewString (p0);
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (native_p0);
                global::Com.Mobileapptracker.MATEventItem __ret;
                if (((object) this).GetType () == ThresholdType)
                    __ret = global::Java.Lang.Object.GetObject<global::Com.Mobileapptracker.MATEventItem> (JNIEnv.CallObjectMethod  (Handle, id_withAttribute2_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
                else
                    __ret = global::Java.Lang.Object.GetObject<global::Com.Mobileapptracker.MATEventItem> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "withAttribute2", "(Ljava/lang/String;)Lcom/mobileapptracker/MATEventItem;"), __args), JniHandleOwnership.TransferLocalRef);
                // The argument reference is released once the Java call and the result wrapping
                // are done.
                JNIEnv.DeleteLocalRef (native_p0);
                return __ret;
            } finally {
            }
        }

        static IntPtr id_withAttribute2_Ljava_lang_String_;
        /// <summary>
        /// Java-to-managed entry for withAttribute2; the virtual call below reaches any managed
        /// override.
        /// </summary>
        static IntPtr n_WithAttribute2_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Com.Mobileapptracker.MATEventItem __this = global::Java.Lang.Object.GetObject<global::Com.Mobileapptracker.MATEventItem> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
            IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.WithAttribute2 (p0));
            return __ret;
        }

        /// <summary>
        /// Cached delegate for Java calls of withAttribute3.
        /// </summary>
        static Delegate cb_withAttribute3_Ljava_lang_String_;
#pragma warning disable 0169
        static Delegate GetWithAttribute3_Ljava_lang_String_Handler ()
        {
            if (cb_withAttribute3_Ljava_lang_String_ == null)
                cb_withAttribute3_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_WithAttribute3_Ljava_lang_String_);
            return cb_withAttribute3_Ljava_lang_String_;
        }

        /// <summary>
        /// Forwards to the Java method withAttribute3 through the same steps as WithAttribute1.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute ("withAttribute3", "(Ljava/lang/String;)Lcom/mobileapptracker/MATEventItem;", "GetWithAttribute3_Ljava_lang_String_Handler")]
        public virtual unsafe global::Com.Mobileapptracker.MATEventItem WithAttribute3 (string p0)
        {
            if (id_withAttribute3_Ljava_lang_String_ == IntPtr.Zero)
                id_withAttribute3_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "withAttribute3", "(Ljava/lang/String;)Lcom/mobileapptracker/MATEventItem;");
            try {
                IntPtr native_p0 = JNIEnv.NewString (p0);
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (native_p0);
                global::Com.Mobileapptracker.MATEventItem __ret;
                // The branch is chosen from the runtime type against ThresholdType, as in the
                // other forwarding methods.
                if (((object) this).GetType () == ThresholdType)
                    __ret = global::Java.Lang.Object.GetObject<global::Com.Mobileapptracker.MATEventItem> (JNIEnv.CallObjectMethod  (Handle, id_withAttribute3_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
                else
                    __ret = global::Java.Lang.Object.GetObject<global::Com.Mobileapptracker.MATEventItem> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "withAttribute3", "(Ljava/lang/String;)Lcom/mobileapptracker/MATEventItem;"), __args), JniHandleOwnership.TransferLocalRef);
                JNIEnv.DeleteLocalRef (native_p0);
                return __ret;
            } finally {
            }
        }

        static IntPtr id_withAttribute3_Ljava_lang_String_;
        /// <summary>
        /// Java-to-managed entry for withAttribute3; the caller keeps ownership of both incoming
        /// references.
        /// </summary>
        static IntPtr n_WithAttribute3_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Com.Mobileapptracker.MATEventItem __this = global::Java.Lang.Object.GetObject<global::Com.Mobileapptracker.MATEventItem> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
            IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.WithAttribute3 (p0));
            return __ret;
        }

        /// <summary>
        /// Cached delegate for Java calls of withAttribute4.
        /// </summary>
        static Delegate cb_withAttribute4_Ljava_lang_String_;
#pragma warning disable 0169
        static Delegate GetWithAttribute4_Ljava_lang_String_Handler ()
        {
            if (cb_withAttribute4_Ljava_lang_String_ == null)
                cb_withAttribute4_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_WithAttribute4_Ljava_lang_String_);
            return cb_withAttribute4_Ljava_lang_String_;
        }

        /// <summary>
        /// Forwards to the Java method withAttribute4 with one string argument held in a
        /// stack-allocated JValue.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute ("withAttribute4", "(Ljava/lang/String;)Lcom/mobileapptracker/MATEventItem;", "GetWithAttribute4_Ljava_lang_String_Handler")]
        public virtual unsafe global::Com.Mobileapptracker.MATEventItem WithAttribute4 (string p0)
        {
            if (id_withAttribute4_Ljava_lang_String_ == IntPtr.Zero)
                id_withAttribute4_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "withAttribute4", "(Ljava/lang/String;)Lcom/mobileapptracker/MATEventItem;");
            try {
                IntPtr native_p0 = JNIEnv.NewString (p0);
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (native_p0);
                global::Com.Mobileapptracker.MATEventItem __ret;
                if (((object) this).GetType () == ThresholdType)
                    __ret = global::Java.Lang.Object.GetObject<global::Com.Mobileapptracker.MATEventItem> (JNIEnv.CallObjectMethod  (Handle, id_withAttribute4_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
                else
                    __ret = global::Java.Lang.Object.GetObject<global::Com.Mobileapptracker.MATEventItem> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "withAttribute4", "(Ljava/lang/String;)Lcom/mobileapptracker/MATEventItem;"), __args), JniHandleOwnership.TransferLocalRef);
                // The argument's local reference is freed after the result has been wrapped.
                JNIEnv.DeleteLocalRef (native_p0);
                return __ret;
            } finally {
            }
        }

        static IntPtr id_withAttribute4_Ljava_lang_String_;
        /// <summary>
        /// Java-to-managed entry for withAttribute4, which returns a fresh local reference to Java.
        /// </summary>
        static IntPtr n_WithAttribute4_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Com.Mobileapptracker.MATEventItem __this = global::Java.Lang.Object.GetObject<global::Com.Mobileapptracker.MATEventItem> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
            IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.WithAttribute4 (p0));
            return __ret;
        }

        /// <summary>
        /// Cached delegate for Java calls of withAttribute5.
        /// </summary>
        static Delegate cb_withAttribute5_Ljava_lang_String_;
#pragma warning disable 0169
        static Delegate GetWithAttribute5_Ljava_lang_String_Handler ()
        {
            if (cb_withAttribute5_Ljava_lang_String_ == null)
                cb_withAttribute5_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_WithAttribute5_Ljava_lang_String_);
            return cb_withAttribute5_Ljava_lang_String_;
        }

        /// <summary>
        /// Forwards to the Java method withAttribute5; these steps match those of the other four
        /// attribute methods.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute ("withAttribute5", "(Ljava/lang/String;)Lcom/mobileapptracker/MATEventItem;", "GetWithAttribute5_Ljava_lang_String_Handler")]
        public virtual unsafe global::Com.Mobileapptracker.MATEventItem WithAttribute5 (string p0)
        {
            if (id_withAttribute5_Ljava_lang_String_ == IntPtr.Zero)
                id_withAttribute5_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "withAttribute5", "(Ljava/lang/String;)Lcom/mobileapptracker/MATEventItem;");
            try {
                IntPtr native_p0 = JNIEnv.NewString (p0);
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (native_p0);
                global::Com.Mobileapptracker.MATEventItem __ret;
                if (((object) this).GetType () == ThresholdType)
                    __ret = global::Java.Lang.Object.GetObject<global::Com.Mobileapptracker.MATEventItem> (JNIEnv.CallObjectMethod  (Handle, id_withAttribute5_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
                else
                    __ret = global::Java.Lang.Object.GetObject<global::Com.Mobileapptracker.MATEventItem> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "withAttribute5", "(Ljava/lang/String;)Lcom/mobileapptracker/MATEventItem;"), __args), JniHandleOwnership.TransferLocalRef);
                // Releases the argument's local reference after the call.
                JNIEnv.DeleteLocalRef (native_p0);
                return __ret;
            } finally {
            }
        }

        static IntPtr id_withAttribute5_Ljava_lang_String_;
        /// <summary>
        /// Java-to-managed entry for withAttribute5.
        /// </summary>
        static IntPtr n_WithAttribute5_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Com.Mobileapptracker.MATEventItem __this = global::Java.Lang.Object.GetObject<global::Com.Mobileapptracker.MATEventItem> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
            IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.WithAttribute5 (p0));
            return __ret;
        }

        /// <summary>
        /// Cached delegate for Java calls of withQuantity, whose Func type carries an int argument.
        /// </summary>
        static Delegate cb_withQuantity_I;
#pragma warning disable 0169
        static Delegate GetWithQuantity_IHandler ()
        {
            if (cb_withQuantity_I == null)
                cb_withQuantity_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_WithQuantity_I);
            return cb_withQuantity_I;
        }

        /// <summary>
        /// The JNI signature "(I)Lcom/mobileapptracker/MATEventItem;" means one Java int argument
        /// and a MATEventItem result.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute ("withQuantity", "(I)Lcom/mobileapptracker/MATEventItem;", "GetWithQuantity_IHandler")]
        public virtual unsafe global::Com.Mobileapptracker.MATEventItem WithQuantity (int p0)
        {
            if (id_withQuantity_I == IntPtr.Zero)
                id_withQuantity_I = JNIEnv.GetMethodID (class_ref, "withQuantity", "(I)Lcom/mobileapptracker/MATEventItem;");
            try {
                JValue* __args = stackalloc JValue [1];
                // The int goes into the JValue by value, so no local reference is created and the
                // branches can return directly without a cleanup step.
                __args [0] = new JValue (p0);
                if (((object) this).GetType () == ThresholdType)
                    return global::Java.Lang.Object.GetObject<global::Com.Mobileapptracker.MATEventItem> (JNIEnv.CallObjectMethod  (Handle, id_withQuantity_I, __args), JniHandleOwnership.TransferLocalRef);
                else
                    return global::Java.Lang.Object.GetObject<global::Com.Mobileapptracker.MATEventItem> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "withQuantity", "(I)Lcom/mobileapptracker/MATEventItem;"), __args), JniHandleOwnership.TransferLocalRef);
            } finally {
            }
        }

        static IntPtr id_withQuantity_I;
        /// <summary>
        /// Java-to-managed entry for withQuantity; the int argument arrives already as a managed
        /// value.
        /// </summary>
        static IntPtr n_WithQuantity_I (IntPtr jnienv, IntPtr native__this, int p0)
        {
            global::Com.Mobileapptracker.MATEventItem __this = global::Java.Lang.Object.GetObject<global::Com.Mobileapptracker.MATEventItem> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.WithQuantity (p0));
        }

        /// <summary>
        /// Cached delegate for Java calls of withRevenue, which takes a double.
        /// </summary>
        static Delegate cb_withRevenue_D;
#pragma warning disable 0169
        static Delegate GetWithRevenue_DHandler ()
        {
            if (cb_withRevenue_D == null)
                cb_withRevenue_D = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, double, IntPtr>) n_WithRevenue_D);
            return cb_withRevenue_D;
        }

        /// <summary>
        /// The JNI signature "(D)Lcom/mobileapptracker/MATEventItem;" means one Java double
        /// argument and a MATEventItem result.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute ("withRevenue", "(D)Lcom/mobileapptracker/MATEventItem;", "GetWithRevenue_DHandler")]
        public virtual unsafe global::Com.Mobileapptracker.MATEventItem WithRevenue (double p0)
        {
            if (id_withRevenue_D == IntPtr.Zero)
                id_withRevenue_D = JNIEnv.GetMethodID (class_ref, "withRevenue", "(D)Lcom/mobileapptracker/MATEventItem;");
            try {
                JValue* __args = stackalloc JValue [1];
                // The double is passed by value in the JValue, with nothing to release afterwards.
                __args [0] = new JValue (p0);
                if (((object) this).GetType () == ThresholdType)
                    return global::Java.Lang.Object.GetObject<global::Com.Mobileapptracker.MATEventItem> (JNIEnv.CallObjectMethod  (Handle, id_withRevenue_D, __args), JniHandleOwnership.TransferLocalRef);
                else
                    return global::Java.Lang.Object.GetObject<global::Com.Mobileapptracker.MATEventItem> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "withRevenue", "(D)Lcom/mobileapptracker/MATEventItem;"), __args), JniHandleOwnership.TransferLocalRef);
            } finally {
            }
        }

        static IntPtr id_withRevenue_D;
        /// <summary>
        /// Java-to-managed entry for withRevenue, which returns a new local reference to the
        /// result.
        /// </summary>
        static IntPtr n_WithRevenue_D (IntPtr jnienv, IntPtr native__this, double p0)
        {
            global::Com.Mobileapptracker.MATEventItem __this = global::Java.Lang.Object.GetObject<global::Com.Mobileapptracker.MATEventItem> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.WithRevenue (p0));
        }

        /// <summary>
        /// Cached delegate for Java calls of withUnitPrice.
        /// </summary>
        static Delegate cb_withUnitPrice_D;
#pragma warning disable 0169
        static Delegate GetWithUnitPrice_DHandler ()
        {
            if (cb_withUnitPrice_D == null)
                cb_withUnitPrice_D = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, double, IntPtr>) n_WithUnitPrice_D);
            return cb_withUnitPrice_D;
        }

        /// <summary>
        /// Same double-argument call path as WithRevenue, forwarding to the Java method
        /// withUnitPrice.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute ("withUnitPrice", "(D)Lcom/mobileapptracker/MATEventItem;", "GetWithUnitPrice_DHandler")]
        public virtual unsafe global::Com.Mobileapptracker.MATEventItem WithUnitPrice (double p0)
        {
            if (id_withUnitPrice_D == IntPtr.Zero)
                id_withUnitPrice_D = JNIEnv.GetMethodID (class_ref, "withUnitPrice", "(D)Lcom/mobileapptracker/MATEventItem;");
            try {
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (p0);
                // The exact-type check picks the cached ID; a managed subclass takes the
                // nonvirtual path so the Java implementation runs.
                if (((object) this).GetType () == ThresholdType)
                    return global::Java.Lang.Object.GetObject<global::Com.Mobileapptracker.MATEventItem> (JNIEnv.CallObjectMethod  (Handle, id_withUnitPrice_D, __args), JniHandleOwnership.TransferLocalRef);
                else
                    return global::Java.Lang.Object.GetObject<global::Com.Mobileapptracker.MATEventItem> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "withUnitPrice", "(D)Lcom/mobileapptracker/MATEventItem;"), __args), JniHandleOwnership.TransferLocalRef);
            } finally {
            }
        }

        static IntPtr id_withUnitPrice_D;
        /// <summary>
        /// Java-to-managed entry for withUnitPrice; the peer is resolved with DoNotTransfer and the
        /// result goes back as a new local reference.
        /// </summary>
        static IntPtr n_WithUnitPrice_D (IntPtr jnienv, IntPtr native__this, double p0)
        {
            global::Com.Mobileapptracker.MATEventItem __this = global::Java.Lang.Object.GetObject<global::Com.Mobileapptracker.MATEventItem> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.WithUnitPrice (p0));
        }

	}
}
