/*
 * Stand-in for the Android runtime's Java.Lang.Object: the managed peer of a Java object. It holds
 * a global reference, keeps one managed peer for each Java object, and wraps a Java object handed
 * to managed code in the managed type bound to its class, or in the invoker of an abstract type or
 * interface.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using Android.Runtime;

namespace Java.Lang {

	[Register ("java/lang/Object", DoNotGenerateAcw=true)]
	public class Object : IJavaObject, IDisposable {

		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get { return JNIEnv.FindClass ("java/lang/Object", ref java_class_handle); }
		}

		IntPtr handle;

		public IntPtr Handle {
			get { return handle; }
		}

		protected virtual IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected virtual Type ThresholdType {
			get { return typeof (Object); }
		}

		/// <summary>
		/// Creates the Java peer: a java.lang.Object, or an instance of the class generated for a
		/// managed subclass, so that Java calls reach the interfaces it implements.
		/// </summary>
		public Object ()
		{
			SetHandle (JNIEnv.StartCreateInstance (GetType (), "()V"), JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, "()V");
		}

		public Object (IntPtr handle, JniHandleOwnership transfer)
		{
			if (handle != IntPtr.Zero)
				SetHandle (handle, transfer);
		}

		protected void SetHandle (IntPtr value, JniHandleOwnership transfer)
		{
			handle = transfer == JniHandleOwnership.TransferGlobalRef ? value : JNIEnv.NewGlobalRef (value);
			if (transfer == JniHandleOwnership.TransferLocalRef)
				JNIEnv.DeleteLocalRef (value);
			// A managed subclass is kept alive while its Java peer may call it; a wrapper of a Java
			// object is made again when it is needed after being collected.
			Peers.Add (this, GetType ().GetCustomAttribute<RegisterAttribute> (false) == null);
		}

		public void Dispose ()
		{
			Dispose (true);
			GC.SuppressFinalize (this);
		}

		protected virtual void Dispose (bool disposing)
		{
			if (handle == IntPtr.Zero)
				return;
			Peers.Remove (this);
			JNIEnv.DeleteGlobalRef (handle);
			handle = IntPtr.Zero;
		}

		public static T GetObject<T> (IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer)
			where T : class, IJavaObject
		{
			return GetObject<T> (handle, transfer);
		}

		/// <summary>
		/// The managed peer of the Java object: the existing one, else a new wrapper of the type
		/// bound to its class or nearest bound superclass, else the invoker of T.
		/// </summary>
		public static T GetObject<T> (IntPtr handle, JniHandleOwnership transfer)
			where T : class, IJavaObject
		{
			if (handle == IntPtr.Zero)
				return null;
			// An invoker of another interface is no peer of this one: T gets a wrapper of its own.
			Object peer = Peers.Find (handle);
			if (peer is T) {
				if (transfer == JniHandleOwnership.TransferLocalRef)
					JNIEnv.DeleteLocalRef (handle);
				else if (transfer == JniHandleOwnership.TransferGlobalRef)
					JNIEnv.DeleteGlobalRef (handle);
				return (T) (object) peer;
			}
			Type type = WrapperType (handle, typeof (T));
			try {
				return (T) Activator.CreateInstance (type, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object [] { handle, transfer }, null);
			} catch (TargetInvocationException e) {
				ExceptionDispatchInfo.Capture (e.InnerException).Throw ();
				throw;
			}
		}

		static Type WrapperType (IntPtr handle, Type wanted)
		{
			IntPtr kls = JNIEnv.GetObjectClass (handle);
			while (kls != IntPtr.Zero) {
				var bound = BoundTypes (ClassName (kls)).Where (wanted.IsAssignableFrom).ToList ();
				Type found = bound.FirstOrDefault (t => !t.IsAbstract) ?? bound.Select (Invoker).FirstOrDefault (t => t != null);
				if (found != null) {
					JNIEnv.DeleteLocalRef (kls);
					return found;
				}
				IntPtr super = JNIEnv.GetSuperclass (kls);
				JNIEnv.DeleteLocalRef (kls);
				kls = super;
			}
			Type invoker = Invoker (wanted);
			if (invoker != null)
				return invoker;
			throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.", JNIEnv.GetClassNameFromInstance (handle), wanted));
		}

		static IntPtr id_getName;

		static string ClassName (IntPtr kls)
		{
			if (id_getName == IntPtr.Zero)
				id_getName = JNIEnv.GetMethodID (JNIEnv.FindClass ("java/lang/Class"), "getName", "()Ljava/lang/String;");
			IntPtr s = JNIEnv.CallObjectMethod (kls, id_getName);
			try {
				return JNIEnv.GetString (s).Replace ('.', '/');
			} finally {
				JNIEnv.DeleteLocalRef (s);
			}
		}

		/// <summary>
		/// The invoker of an interface (named by its Register attribute) or of an abstract class
		/// (the class name followed by Invoker).
		/// </summary>
		static Type Invoker (Type type)
		{
			if (!type.IsInterface && !type.IsAbstract)
				return null;
			string name = type.IsInterface ? type.GetCustomAttribute<RegisterAttribute> (false)?.Connector : type.FullName + "Invoker";
			return string.IsNullOrEmpty (name) ? null : type.Assembly.GetType (name.Replace ('/', '+'));
		}

		internal static string JavaName (Type type)
		{
			return type.GetCustomAttribute<RegisterAttribute> (false)?.Name
				?? throw new ArgumentException ("No Java class is bound to " + type);
		}

		static readonly Dictionary<string, List<Type>> bound_types = new Dictionary<string, List<Type>> ();
		static readonly HashSet<Assembly> scanned = new HashSet<Assembly> ();

		static List<Type> BoundTypes (string javaName)
		{
			lock (bound_types) {
				foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies ()) {
					if (!scanned.Add (a) || (a != typeof (Object).Assembly && !a.GetReferencedAssemblies ().Any (r => r.Name == "Mono.Android")))
						continue;
					Type [] types;
					try {
						types = a.GetTypes ();
					} catch (ReflectionTypeLoadException e) {
						types = e.Types.Where (t => t != null).ToArray ();
					}
					foreach (Type t in types) {
						var r = t.GetCustomAttribute<RegisterAttribute> (false);
						if (r == null || t.IsInterface)
							continue;
						if (!bound_types.TryGetValue (r.Name, out var list))
							bound_types [r.Name] = list = new List<Type> ();
						list.Add (t);
					}
				}
				return bound_types.TryGetValue (javaName, out var found) ? found : new List<Type> ();
			}
		}
	}

	/// <summary>
	/// A Java exception that came back out of a Java call; the message is its toString ().
	/// </summary>
	public class Throwable : Exception {

		public Throwable (string message) : base (message) {}
	}

	/// <summary>
	/// One managed peer for each Java object, found by identity hash and IsSameObject.
	/// </summary>
	static class Peers {

		static readonly Dictionary<int, List<(WeakReference<Object> weak, Object strong)>> map = new Dictionary<int, List<(WeakReference<Object>, Object)>> ();
		static IntPtr system_class, id_identityHashCode;

		static unsafe int Hash (IntPtr handle)
		{
			if (id_identityHashCode == IntPtr.Zero) {
				system_class = JNIEnv.FindClass ("java/lang/System");
				id_identityHashCode = JNIEnv.GetStaticMethodID (system_class, "identityHashCode", "(Ljava/lang/Object;)I");
			}
			JValue arg = new JValue (handle);
			return JNIEnv.CallStaticIntMethod (system_class, id_identityHashCode, &arg);
		}

		internal static void Add (Object peer, bool strong)
		{
			int hash = Hash (peer.Handle);
			lock (map) {
				if (!map.TryGetValue (hash, out var list))
					map [hash] = list = new List<(WeakReference<Object>, Object)> ();
				list.RemoveAll (p => !p.weak.TryGetTarget (out _));
				list.Add ((new WeakReference<Object> (peer), strong ? peer : null));
			}
		}

		internal static Object Find (IntPtr handle)
		{
			int hash = Hash (handle);
			lock (map) {
				if (!map.TryGetValue (hash, out var list))
					return null;
				foreach (var p in list)
					if (p.weak.TryGetTarget (out Object peer) && peer.Handle != IntPtr.Zero && JNIEnv.IsSameObject (peer.Handle, handle))
						return peer;
				return null;
			}
		}

		internal static void Remove (Object peer)
		{
			int hash = Hash (peer.Handle);
			lock (map) {
				if (map.TryGetValue (hash, out var list))
					list.RemoveAll (p => !p.weak.TryGetTarget (out Object o) || o == peer);
			}
		}
	}
}
