/*
 * Stand-in for the Android runtime's callable wrappers. A managed subclass of a bound class, or a
 * managed class implementing bound interfaces, gets a Java class of its own, defined at run time:
 * it extends the nearest bound class, implements the bound interfaces, and has one native method
 * for each bound member the managed type overrides, bound to the handler its connector returns.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Reflection.Emit;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;

namespace Android.Runtime {

	static unsafe class CallableWrappers {

		static readonly object sync = new object ();
		// Managed type -> its Java class; and each Java class made or found here -> its bound class.
		static readonly Dictionary<Type, IntPtr> classes = new Dictionary<Type, IntPtr> ();
		static readonly List<(IntPtr kls, IntPtr bound)> bound_of = new List<(IntPtr, IntPtr)> ();
		static int count;

		[StructLayout (LayoutKind.Sequential)]
		struct JNINativeMethod {
			public IntPtr name;
			public IntPtr signature;
			public IntPtr fnPtr;
		}

		internal static Type BoundType (Type type)
		{
			for (Type t = type; t != null; t = t.BaseType)
				if (t.GetCustomAttribute<RegisterAttribute> (false) != null)
					return t;
			return typeof (Java.Lang.Object);
		}

		internal static IntPtr ClassFor (Type type)
		{
			lock (sync) {
				if (classes.TryGetValue (type, out IntPtr kls))
					return kls;
				Type bound = BoundType (type);
				IntPtr bound_class = JNIEnv.FindClass (Java.Lang.Object.JavaName (bound));
				kls = bound == type ? bound_class : Generate (type, bound, bound_class);
				classes [type] = kls;
				bound_of.Add ((kls, bound_class));
				return kls;
			}
		}

		/// <summary>
		/// The bound class whose constructor initializes an instance that StartCreateInstance made.
		/// </summary>
		internal static IntPtr BoundClassOf (IntPtr instance)
		{
			IntPtr local = JNIEnv.GetObjectClass (instance);
			try {
				lock (sync) {
					foreach (var (kls, bound) in bound_of)
						if (JNIEnv.IsSameObject (local, kls))
							return bound;
				}
				throw new InvalidOperationException ("No managed type created an instance of " + JNIEnv.GetClassNameFromInstance (instance));
			} finally {
				JNIEnv.DeleteLocalRef (local);
			}
		}

		static IntPtr Generate (Type type, Type bound, IntPtr bound_class)
		{
			var natives = new List<(string name, string signature, Delegate handler)> ();
			var seen = new HashSet<string> ();
			void Add (MethodInfo registered, Type owner)
			{
				var r = registered.GetCustomAttribute<RegisterAttribute> (false);
				if (r == null || string.IsNullOrEmpty (r.Connector) || !seen.Add (r.Name + r.Signature))
					return;
				string connector = r.Connector;
				int colon = connector.IndexOf (':');
				if (colon >= 0) {
					owner = Type.GetType (connector.Substring (colon + 1).Replace ('/', '+'), true);
					connector = connector.Substring (0, colon);
				}
				var getter = owner.GetMethod (connector, BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
				natives.Add ((r.Name, r.Signature, (Delegate) getter.Invoke (null, null)));
			}

			// Overrides of bound virtual members, declared between the type and its bound class.
			for (Type t = type; t != bound; t = t.BaseType)
				foreach (var m in t.GetMethods (BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)) {
					MethodInfo root = m.GetBaseDefinition ();
					if (m.IsVirtual && root != m)
						Add (root, root.DeclaringType);
				}

			// Bound interfaces and the members the managed type implements for them.
			var interfaces = new List<string> ();
			foreach (Type i in type.GetInterfaces ()) {
				var ir = i.GetCustomAttribute<RegisterAttribute> (false);
				if (ir == null)
					continue;
				if (!i.IsAssignableFrom (bound))
					interfaces.Add (ir.Name);
				InterfaceMapping map = type.GetInterfaceMap (i);
				for (int k = 0; k < map.TargetMethods.Length; k++)
					if (!map.TargetMethods [k].DeclaringType.IsAssignableFrom (bound))
						Add (map.InterfaceMethods [k], i);
			}

			string name = "mono/managed/" + Regex.Replace (type.FullName, "[^A-Za-z0-9_]", "_") + "_" + (++count);
			byte [] file = ClassFile (name, Java.Lang.Object.JavaName (bound), interfaces, natives.Select (n => (n.name, n.signature)).ToList ());

			IntPtr e = JniRuntime.Env;
			IntPtr loader_class = JNIEnv.FindClass ("java/lang/ClassLoader");
			IntPtr loader = JNIEnv.CallStaticObjectMethod (loader_class, JNIEnv.GetStaticMethodID (loader_class, "getSystemClassLoader", "()Ljava/lang/ClassLoader;"), null);
			IntPtr n = Marshal.StringToHGlobalAnsi (name);
			IntPtr local;
			fixed (byte* p = file)
				local = ((delegate* unmanaged<IntPtr, IntPtr, IntPtr, byte*, int, IntPtr>) JniRuntime.Fn (e, 5)) (e, n, loader, p, file.Length);
			Marshal.FreeHGlobal (n);
			JNIEnv.DeleteLocalRef (loader);
			JNIEnv.DeleteGlobalRef (loader_class);
			JniRuntime.Check (e);
			IntPtr kls = JNIEnv.NewGlobalRef (local);
			JNIEnv.DeleteLocalRef (local);

			if (natives.Count > 0) {
				var methods = new JNINativeMethod [natives.Count];
				for (int i = 0; i < methods.Length; i++) {
					methods [i].name = Marshal.StringToHGlobalAnsi (natives [i].name);
					methods [i].signature = Marshal.StringToHGlobalAnsi (natives [i].signature);
					methods [i].fnPtr = Marshal.GetFunctionPointerForDelegate (natives [i].handler);
				}
				fixed (JNINativeMethod* p = methods)
					((delegate* unmanaged<IntPtr, IntPtr, JNINativeMethod*, int, int>) JniRuntime.Fn (e, 215)) (e, kls, p, methods.Length);
				foreach (var m in methods) {
					Marshal.FreeHGlobal (m.name);
					Marshal.FreeHGlobal (m.signature);
				}
				JniRuntime.Check (e);
			}
			return kls;
		}

		/// <summary>
		/// A class file (version 52) with no fields and no code: the class, its superclass and
		/// interfaces, and a public native method for each override.
		/// </summary>
		static byte [] ClassFile (string name, string super, List<string> interfaces, List<(string name, string signature)> methods)
		{
			var pool = new MemoryStream ();
			int entries = 0;
			var utf8 = new Dictionary<string, int> ();
			void U2 (Stream s, int v)
			{
				s.WriteByte ((byte) (v >> 8));
				s.WriteByte ((byte) v);
			}
			int Utf8 (string s)
			{
				if (utf8.TryGetValue (s, out int index))
					return index;
				byte [] b = Encoding.UTF8.GetBytes (s);
				pool.WriteByte (1);
				U2 (pool, b.Length);
				pool.Write (b);
				return utf8 [s] = ++entries;
			}
			int Class (string s)
			{
				int u = Utf8 (s);
				pool.WriteByte (7);
				U2 (pool, u);
				return ++entries;
			}

			int this_class = Class (name);
			int super_class = Class (super);
			var iface_indexes = interfaces.Select (Class).ToList ();
			var method_indexes = methods.Select (m => (Utf8 (m.name), Utf8 (m.signature))).ToList ();

			var file = new MemoryStream ();
			file.Write (new byte [] { 0xCA, 0xFE, 0xBA, 0xBE, 0, 0, 0, 52 });
			U2 (file, entries + 1);
			pool.WriteTo (file);
			U2 (file, 0x0021);
			U2 (file, this_class);
			U2 (file, super_class);
			U2 (file, iface_indexes.Count);
			foreach (int i in iface_indexes)
				U2 (file, i);
			U2 (file, 0);
			U2 (file, method_indexes.Count);
			foreach (var (n, d) in method_indexes) {
				U2 (file, 0x0101);
				U2 (file, n);
				U2 (file, d);
				U2 (file, 0);
			}
			U2 (file, 0);
			return file.ToArray ();
		}
	}

	/// <summary>
	/// Wraps a handler so that it can be called from Java: a managed exception never unwinds
	/// through Java frames, but is raised in Java and comes back to the managed caller of the Java
	/// method.
	/// </summary>
	public static class JNINativeWrapper {

		static readonly List<Delegate> kept = new List<Delegate> ();
		static readonly Dictionary<string, Type> types = new Dictionary<string, Type> ();
		static ModuleBuilder module;

		public static Delegate CreateDelegate (Delegate dlg)
		{
			MethodInfo invoke = dlg.GetType ().GetMethod ("Invoke");
			var parameters = invoke.GetParameters ().Select (p => Expression.Parameter (p.ParameterType)).ToArray ();
			var error = Expression.Variable (typeof (Exception));
			var body = Expression.TryCatch (
					Expression.Invoke (Expression.Constant (dlg), parameters),
					Expression.Catch (error, Expression.Block (
							Expression.Call (typeof (JniRuntime).GetMethod ("Raise", BindingFlags.Static | BindingFlags.NonPublic), error),
							Expression.Default (invoke.ReturnType))));
			Delegate result = Expression.Lambda (DelegateType (invoke.ReturnType, parameters.Select (p => p.Type).ToArray ()), body, parameters).Compile ();
			lock (kept)
				kept.Add (result);
			return result;
		}

		// Java calls through a function pointer, which needs a delegate type that is not generic;
		// one is made for each signature, with jboolean marshalled as one byte.
		static Type DelegateType (Type ret, Type [] parameters)
		{
			string key = ret + "(" + string.Join (",", parameters.Select (p => p.FullName)) + ")";
			lock (types) {
				if (types.TryGetValue (key, out Type found))
					return found;
				module ??= AssemblyBuilder.DefineDynamicAssembly (new AssemblyName ("JniCallbacks"), AssemblyBuilderAccess.Run).DefineDynamicModule ("JniCallbacks");
				var tb = module.DefineType ("JniCallback" + types.Count, TypeAttributes.Public | TypeAttributes.Sealed | TypeAttributes.AutoClass, typeof (MulticastDelegate));
				tb.DefineConstructor (MethodAttributes.RTSpecialName | MethodAttributes.SpecialName | MethodAttributes.HideBySig | MethodAttributes.Public,
						CallingConventions.Standard, new [] { typeof (object), typeof (IntPtr) }).SetImplementationFlags (MethodImplAttributes.Runtime | MethodImplAttributes.Managed);
				var invoke = tb.DefineMethod ("Invoke", MethodAttributes.Public | MethodAttributes.HideBySig | MethodAttributes.NewSlot | MethodAttributes.Virtual, ret, parameters);
				invoke.SetImplementationFlags (MethodImplAttributes.Runtime | MethodImplAttributes.Managed);
				var u1 = new CustomAttributeBuilder (typeof (MarshalAsAttribute).GetConstructor (new [] { typeof (UnmanagedType) }), new object [] { UnmanagedType.U1 });
				if (ret == typeof (bool))
					invoke.DefineParameter (0, ParameterAttributes.Retval | ParameterAttributes.HasFieldMarshal, null).SetCustomAttribute (u1);
				for (int i = 0; i < parameters.Length; i++)
					if (parameters [i] == typeof (bool))
						invoke.DefineParameter (i + 1, ParameterAttributes.HasFieldMarshal, "p" + i).SetCustomAttribute (u1);
				return types [key] = tb.CreateType ();
			}
		}
	}
}
