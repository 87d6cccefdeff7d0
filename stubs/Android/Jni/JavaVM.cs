// Stand-in for the Java VM behind JNI: a small object model of Java classes and objects with their
// fields, JNI references (local/global handles), method and field IDs. Bound getters/setters and
// fields read or write an object's fields; static factories are answered (JavaVM.Sdk.cs); every
// other call is printed with its arguments and the object's state, and recorded.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text.Json.Nodes;
using Android.Runtime;

namespace Java.Interop
{
	/// <summary>A Java object: its class and fields. A java/lang/String keeps its text, a java/lang/Class its name.</summary>
	public sealed class JavaInstance
	{
		static int lastId;
		internal readonly Dictionary<string, object> Fields = new Dictionary<string, object> ();
		internal readonly object Value;

		internal JavaInstance (string className, object value = null)
		{
			ClassName = className;
			Value = value;
			Id = System.Threading.Interlocked.Increment (ref lastId);
		}

		public string ClassName { get; }
		public int Id { get; }

		public override string ToString () => ClassName.Replace ('/', '.') + "@" + Id.ToString ("x");
	}

	/// <summary>A call the Java side neither read nor wrote a field for: what the SDK would send.</summary>
	public sealed record JavaCall (string ClassName, string Method, object[] Args, IReadOnlyDictionary<string, object> State);

	public static unsafe partial class JavaVM
	{
		sealed class Ref { public JavaInstance Target; public bool Global; }
		sealed record Member (string ClassName, string Name, string Signature, bool IsStatic);

		static readonly object gate = new object ();
		static readonly Dictionary<IntPtr, Ref> refs = new Dictionary<IntPtr, Ref> ();
		static readonly Dictionary<IntPtr, Member> members = new Dictionary<IntPtr, Member> ();
		static readonly Dictionary<Member, IntPtr> memberIds = new Dictionary<Member, IntPtr> ();
		static readonly Dictionary<string, JavaInstance> classes = new Dictionary<string, JavaInstance> ();
		static readonly List<(JavaInstance Target, JavaCall Call)> calls = new List<(JavaInstance, JavaCall)> ();
		static long lastHandle = 0x1000;

		/// <summary>The fields of the Java object behind a handle (strings as text).</summary>
		public static IReadOnlyDictionary<string, object> FieldsOf (IntPtr handle) => Snapshot (Target (handle));

		/// <summary>The calls recorded on the Java object behind a handle, oldest first.</summary>
		public static IReadOnlyList<JavaCall> CallsOn (IntPtr handle)
		{
			var target = Target (handle);
			lock (gate)
				return calls.Where (c => c.Target == target).Select (c => c.Call).ToList ();
		}

		// References

		static IntPtr NewRef (JavaInstance target, bool global)
		{
			if (target == null)
				return IntPtr.Zero;
			lock (gate) {
				var handle = new IntPtr (lastHandle += 4);
				refs.Add (handle, new Ref { Target = target, Global = global });
				return handle;
			}
		}

		/// <summary>
		/// Local references stay valid until deleted; JNI frees a native method's local references
		/// when it returns.
		/// </summary>
		internal static IntPtr NewLocalRef (object target) => NewRef ((JavaInstance) target, false);
		internal static IntPtr NewGlobalRef (IntPtr handle) => NewRef (Target (handle), true);

		internal static JavaInstance Target (IntPtr handle)
		{
			if (handle == IntPtr.Zero)
				return null;
			lock (gate)
				return refs.TryGetValue (handle, out var r) ? r.Target : throw new InvalidOperationException ($"JNI ERROR: invalid reference 0x{handle.ToInt64 ():x}");
		}

		/// <summary>The object an instance call or field access is made on: Java throws on null.</summary>
		static JavaInstance Instance (IntPtr handle) => Target (handle) ?? throw new NullReferenceException ("JNI: instance call or field access on a null object");

		internal static void DeleteRef (IntPtr handle, bool global)
		{
			if (handle == IntPtr.Zero)
				return;
			lock (gate) {
				if (!refs.TryGetValue (handle, out var r) || r.Global != global)
					throw new InvalidOperationException ($"JNI ERROR: {(global ? "global" : "local")} reference 0x{handle.ToInt64 ():x} is not valid");
				refs.Remove (handle);
			}
		}

		internal static void Release (IntPtr handle, JniHandleOwnership transfer)
		{
			if (transfer == JniHandleOwnership.TransferLocalRef)
				DeleteRef (handle, false);
			else if (transfer == JniHandleOwnership.TransferGlobalRef)
				DeleteRef (handle, true);
		}

		// Classes, objects, strings

		static JavaInstance ClassObject (string name)
		{
			lock (gate) {
				if (!classes.TryGetValue (name, out var c))
					classes.Add (name, c = new JavaInstance ("java/lang/Class", name));
				return c;
			}
		}

		/// <summary>
		/// FindClass hands out a global reference here, while JNI's FindClass returns a local one;
		/// since DeleteRef checks the kind, deleting it as local throws.
		/// </summary>
		internal static IntPtr FindClass (string name) => NewRef (ClassObject (name), true);

		internal static IntPtr AllocObject (string className) => NewLocalRef (new JavaInstance (className));

		/// <summary>The Java class of a managed type: its [Register] name, else the class Xamarin would generate for it.</summary>
		internal static string ClassNameOf (Type type)
		{
			var register = type.GetCustomAttribute<RegisterAttribute> (false);
			if (register != null)
				return register.Name;
			return (type.Namespace ?? "").ToLowerInvariant ().Replace ('.', '/') + "/" + type.Name.Replace ('+', '_');
		}

		internal static JavaInstance NewString (string text) => text == null ? null : new JavaInstance ("java/lang/String", text);

		internal static string StringOf (JavaInstance s) => s.ClassName == "java/lang/String" ? (string) s.Value : throw new InvalidCastException ($"{s} is not a java.lang.String");

		// Members and fields

		internal static IntPtr GetMemberID (IntPtr kls, string name, string signature, bool isStatic)
		{
			// Any name and signature get an ID without a lookup; JNI's GetMethodID and GetFieldID
			// fail with NoSuchMethodError or NoSuchFieldError when the member is absent.
			var member = new Member ((string) Target (kls).Value, name, signature, isStatic);
			lock (gate) {
				if (!memberIds.TryGetValue (member, out var id)) {
					id = new IntPtr (lastHandle += 4);
					memberIds.Add (member, id);
					members.Add (id, member);
				}
				return id;
			}
		}

		static Member MemberOf (IntPtr id)
		{
			lock (gate)
				return members.TryGetValue (id, out var m) ? m : throw new InvalidOperationException ($"JNI ERROR: invalid method/field ID 0x{id.ToInt64 ():x}");
		}

		internal static object GetField (IntPtr jobject, IntPtr fieldId)
		{
			var field = MemberOf (fieldId);
			var target = Instance (jobject);
			lock (gate)
				return target.Fields.TryGetValue (field.Name, out var value) ? value : Default (field.Signature);
		}

		internal static void SetField (IntPtr jobject, IntPtr fieldId, object value)
		{
			var field = MemberOf (fieldId);
			var target = Instance (jobject);
			lock (gate)
				target.Fields [field.Name] = value;
		}

		static object Default (string type) => type [0] switch {
			'Z' => false, 'I' => 0, 'J' => 0L, 'D' => 0.0, 'F' => 0f, _ => null,
		};

		// Calls

		/// <summary>Runs a method on the Java side; jclass is the class of a static or non-virtual call.</summary>
		internal static object Call (IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms)
		{
			var method = MemberOf (jmethod);
			var self = method.IsStatic ? null : Instance (jobject);
			var sig = method.Signature;
			var args = new List<object> ();
			for (int i = 1, n = 0; sig [i] != ')'; i++, n++) {
				int start = i;
				while (sig [i] == '[')
					i++;
				if (sig [i] == 'L')
					i = sig.IndexOf (';', i);
				char type = i > start ? '[' : sig [i];
				var v = parms [n];
				args.Add (type switch {
					'Z' => v.z != 0, 'I' => v.i, 'D' => v.d, 'L' or '[' => Target (v.l),
					_ => throw new NotSupportedException ($"JNI argument type {type} in {sig}"),
				});
			}
			string className = jclass != IntPtr.Zero ? (string) Target (jclass).Value : self?.ClassName ?? method.ClassName;
			return Invoke (className, self, method.Name, sig.Substring (sig.IndexOf (')') + 1), args.ToArray ());
		}

		static object Invoke (string className, JavaInstance self, string name, string returns, object[] args)
		{
			if (self == null && factories.TryGetValue (className + "." + name, out var factory))
				return factory (className, args);
			if (self != null) {
				// toString of a plain object gives its class and a sequence number in hex, not
				// Java's identity hash code.
				if (name == "toString" && args.Length == 0)
					return NewString (self.ClassName == "org/json/JSONObject" ? Json (self).ToJsonString () : self.ToString ());
				if (name == "toJSON" && args.Length == 0)
					return ToJSONObject (self);
				if (args.Length == 0 && returns != "V" && Property (name, "get", "is") is string getter)
					lock (gate)
						return self.Fields.TryGetValue (FieldName (className, getter), out var value) ? value : Default (returns);
				bool isValue = args.Length == 1 && (args [0] is not JavaInstance j || j.ClassName == "java/lang/String");
				if (isValue && Property (name, "set", "with") is string setter) {
					lock (gate)
						self.Fields [FieldName (className, setter)] = args [0];
					return name.StartsWith ("with") ? self : null;
				}
			}
			// Any other call, even to a method the class lacks, is recorded and printed and
			// returns the default of its return type; Java runs the method, or fails at
			// GetMethodID for an unknown one.
			var call = new JavaCall (className, name, args.Select (a => a is JavaInstance s && s.ClassName == "java/lang/String" ? s.Value : a).ToArray (),
				self == null ? new Dictionary<string, object> () : Snapshot (self));
			lock (gate)
				calls.Add ((self, call));
			global::Android.App.StandInDevice.Current.Print ("java", $"{className.Replace ('/', '.')}.{name}({string.Join (", ", call.Args.Select (Show))})"
				+ string.Concat (call.State.Select (f => $" {f.Key}={Show (f.Value)}")));
			return Default (returns);
		}

		static string Show (object value) => value switch {
			null => "null", bool b => b ? "true" : "false", double d => d.ToString (System.Globalization.CultureInfo.InvariantCulture), _ => value.ToString (),
		};

		/// <summary>"getAndroidId" with prefix "get" gives "AndroidId".</summary>
		static string Property (string method, params string[] prefixes)
		{
			foreach (var p in prefixes)
				if (method.Length > p.Length && method.StartsWith (p) && char.IsUpper (method [p.Length]))
					return method.Substring (p.Length);
			return null;
		}

		static IReadOnlyDictionary<string, object> Snapshot (JavaInstance self)
		{
			lock (gate)
				return self.Fields.ToDictionary (f => f.Key, f => f.Value is JavaInstance s && s.ClassName == "java/lang/String" ? s.Value : f.Value);
		}

		static JavaInstance ToJSONObject (JavaInstance self)
		{
			var json = new JavaInstance ("org/json/JSONObject");
			lock (gate)
				foreach (var f in self.Fields.Where (f => f.Value != null))
					json.Fields.Add (f.Key, f.Value);
			return json;
		}

		static JsonObject Json (JavaInstance o)
		{
			var json = new JsonObject ();
			foreach (var f in Snapshot (o))
				json [f.Key] = f.Value switch {
					JavaInstance j when j.ClassName == "org/json/JSONObject" => Json (j),
					JavaInstance j => j.ToString (),
					string s => s, bool b => b, int i => i, long l => l, double d => d,
					_ => null,
				};
			return json;
		}
	}
}
