/*
 * Stand-in for the Android runtime's JNIEnv: the JNI calls the bindings make, each going through
 * the real JNI function table of the in-process JVM (indices as numbered in jni.h). A Java
 * exception left pending by a call is thrown as a managed exception.
 */
using System;
using System.Runtime.InteropServices;

namespace Android.Runtime {

	public static unsafe class JNIEnv {

		static IntPtr E => JniRuntime.Env;

		static IntPtr Checked (IntPtr e, IntPtr value)
		{
			JniRuntime.Check (e);
			return value;
		}

		// A jvalue* is never null: JNI reads it even for a method without arguments.
		static JValue* Args (JValue* args, JValue* none)
		{
			return args == null ? none : args;
		}

		public static IntPtr FindClass (string classname)
		{
			IntPtr e = E;
			IntPtr name = Marshal.StringToHGlobalAnsi (classname);
			try {
				IntPtr local = Checked (e, ((delegate* unmanaged<IntPtr, IntPtr, IntPtr>) JniRuntime.Fn (e, 6)) (e, name));
				IntPtr global = NewGlobalRef (local);
				DeleteLocalRef (local);
				return global;
			} finally {
				Marshal.FreeHGlobal (name);
			}
		}

		public static IntPtr FindClass (string classname, ref IntPtr cachedJniClassHandle)
		{
			if (cachedJniClassHandle == IntPtr.Zero)
				cachedJniClassHandle = FindClass (classname);
			return cachedJniClassHandle;
		}

		static IntPtr MemberID (int index, IntPtr kls, string name, string signature)
		{
			IntPtr e = E;
			IntPtr n = Marshal.StringToHGlobalAnsi (name);
			IntPtr s = Marshal.StringToHGlobalAnsi (signature);
			try {
				return Checked (e, ((delegate* unmanaged<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) JniRuntime.Fn (e, index)) (e, kls, n, s));
			} finally {
				Marshal.FreeHGlobal (n);
				Marshal.FreeHGlobal (s);
			}
		}

		public static IntPtr GetMethodID (IntPtr kls, string name, string signature) => MemberID (33, kls, name, signature);

		public static IntPtr GetFieldID (IntPtr kls, string name, string signature) => MemberID (94, kls, name, signature);

		internal static IntPtr GetStaticMethodID (IntPtr kls, string name, string signature) => MemberID (113, kls, name, signature);

		public static void CallVoidMethod (IntPtr jobject, IntPtr jmethod) => CallVoidMethod (jobject, jmethod, (JValue*) null);

		public static void CallVoidMethod (IntPtr jobject, IntPtr jmethod, JValue* parms)
		{
			IntPtr e = E;
			JValue none;
			((delegate* unmanaged<IntPtr, IntPtr, IntPtr, JValue*, void>) JniRuntime.Fn (e, 63)) (e, jobject, jmethod, Args (parms, &none));
			JniRuntime.Check (e);
		}

		public static void CallVoidMethod (IntPtr jobject, IntPtr jmethod, params JValue [] parms)
		{
			fixed (JValue* p = parms)
				CallVoidMethod (jobject, jmethod, p);
		}

		public static bool CallBooleanMethod (IntPtr jobject, IntPtr jmethod) => CallBooleanMethod (jobject, jmethod, null);

		public static bool CallBooleanMethod (IntPtr jobject, IntPtr jmethod, JValue* parms)
		{
			IntPtr e = E;
			JValue none;
			byte r = ((delegate* unmanaged<IntPtr, IntPtr, IntPtr, JValue*, byte>) JniRuntime.Fn (e, 39)) (e, jobject, jmethod, Args (parms, &none));
			JniRuntime.Check (e);
			return r != 0;
		}

		public static int CallIntMethod (IntPtr jobject, IntPtr jmethod) => CallIntMethod (jobject, jmethod, null);

		public static int CallIntMethod (IntPtr jobject, IntPtr jmethod, JValue* parms)
		{
			IntPtr e = E;
			JValue none;
			int r = ((delegate* unmanaged<IntPtr, IntPtr, IntPtr, JValue*, int>) JniRuntime.Fn (e, 51)) (e, jobject, jmethod, Args (parms, &none));
			JniRuntime.Check (e);
			return r;
		}

		public static float CallFloatMethod (IntPtr jobject, IntPtr jmethod) => CallFloatMethod (jobject, jmethod, null);

		public static float CallFloatMethod (IntPtr jobject, IntPtr jmethod, JValue* parms)
		{
			IntPtr e = E;
			JValue none;
			float r = ((delegate* unmanaged<IntPtr, IntPtr, IntPtr, JValue*, float>) JniRuntime.Fn (e, 57)) (e, jobject, jmethod, Args (parms, &none));
			JniRuntime.Check (e);
			return r;
		}

		public static long CallLongMethod (IntPtr jobject, IntPtr jmethod)
		{
			IntPtr e = E;
			JValue none;
			long r = ((delegate* unmanaged<IntPtr, IntPtr, IntPtr, JValue*, long>) JniRuntime.Fn (e, 54)) (e, jobject, jmethod, &none);
			JniRuntime.Check (e);
			return r;
		}

		public static IntPtr CallObjectMethod (IntPtr jobject, IntPtr jmethod) => CallObjectMethod (jobject, jmethod, null);

		public static IntPtr CallObjectMethod (IntPtr jobject, IntPtr jmethod, JValue* parms)
		{
			IntPtr e = E;
			JValue none;
			return Checked (e, ((delegate* unmanaged<IntPtr, IntPtr, IntPtr, JValue*, IntPtr>) JniRuntime.Fn (e, 36)) (e, jobject, jmethod, Args (parms, &none)));
		}

		public static void CallNonvirtualVoidMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod) => CallNonvirtualVoidMethod (jobject, jclass, jmethod, null);

		public static void CallNonvirtualVoidMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms)
		{
			IntPtr e = E;
			JValue none;
			((delegate* unmanaged<IntPtr, IntPtr, IntPtr, IntPtr, JValue*, void>) JniRuntime.Fn (e, 93)) (e, jobject, jclass, jmethod, Args (parms, &none));
			JniRuntime.Check (e);
		}

		public static bool CallNonvirtualBooleanMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod) => CallNonvirtualBooleanMethod (jobject, jclass, jmethod, null);

		public static bool CallNonvirtualBooleanMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms)
		{
			IntPtr e = E;
			JValue none;
			byte r = ((delegate* unmanaged<IntPtr, IntPtr, IntPtr, IntPtr, JValue*, byte>) JniRuntime.Fn (e, 69)) (e, jobject, jclass, jmethod, Args (parms, &none));
			JniRuntime.Check (e);
			return r != 0;
		}

		public static int CallNonvirtualIntMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod) => CallNonvirtualIntMethod (jobject, jclass, jmethod, null);

		public static int CallNonvirtualIntMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms)
		{
			IntPtr e = E;
			JValue none;
			int r = ((delegate* unmanaged<IntPtr, IntPtr, IntPtr, IntPtr, JValue*, int>) JniRuntime.Fn (e, 81)) (e, jobject, jclass, jmethod, Args (parms, &none));
			JniRuntime.Check (e);
			return r;
		}

		public static IntPtr CallNonvirtualObjectMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod) => CallNonvirtualObjectMethod (jobject, jclass, jmethod, null);

		public static IntPtr CallNonvirtualObjectMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms)
		{
			IntPtr e = E;
			JValue none;
			return Checked (e, ((delegate* unmanaged<IntPtr, IntPtr, IntPtr, IntPtr, JValue*, IntPtr>) JniRuntime.Fn (e, 66)) (e, jobject, jclass, jmethod, Args (parms, &none)));
		}

		internal static IntPtr CallStaticObjectMethod (IntPtr jclass, IntPtr jmethod, JValue* parms)
		{
			IntPtr e = E;
			JValue none;
			return Checked (e, ((delegate* unmanaged<IntPtr, IntPtr, IntPtr, JValue*, IntPtr>) JniRuntime.Fn (e, 116)) (e, jclass, jmethod, Args (parms, &none)));
		}

		internal static int CallStaticIntMethod (IntPtr jclass, IntPtr jmethod, JValue* parms)
		{
			IntPtr e = E;
			JValue none;
			int r = ((delegate* unmanaged<IntPtr, IntPtr, IntPtr, JValue*, int>) JniRuntime.Fn (e, 131)) (e, jclass, jmethod, Args (parms, &none));
			JniRuntime.Check (e);
			return r;
		}

		public static int GetIntField (IntPtr jobject, IntPtr jfieldID)
		{
			IntPtr e = E;
			return ((delegate* unmanaged<IntPtr, IntPtr, IntPtr, int>) JniRuntime.Fn (e, 100)) (e, jobject, jfieldID);
		}

		public static float GetFloatField (IntPtr jobject, IntPtr jfieldID)
		{
			IntPtr e = E;
			return ((delegate* unmanaged<IntPtr, IntPtr, IntPtr, float>) JniRuntime.Fn (e, 102)) (e, jobject, jfieldID);
		}

		public static void SetField (IntPtr jobject, IntPtr jfieldID, int val)
		{
			IntPtr e = E;
			((delegate* unmanaged<IntPtr, IntPtr, IntPtr, int, void>) JniRuntime.Fn (e, 109)) (e, jobject, jfieldID, val);
		}

		public static void SetField (IntPtr jobject, IntPtr jfieldID, float val)
		{
			IntPtr e = E;
			((delegate* unmanaged<IntPtr, IntPtr, IntPtr, float, void>) JniRuntime.Fn (e, 111)) (e, jobject, jfieldID, val);
		}

		public static IntPtr GetObjectClass (IntPtr jobject)
		{
			IntPtr e = E;
			return ((delegate* unmanaged<IntPtr, IntPtr, IntPtr>) JniRuntime.Fn (e, 31)) (e, jobject);
		}

		internal static IntPtr GetSuperclass (IntPtr jclass)
		{
			IntPtr e = E;
			return ((delegate* unmanaged<IntPtr, IntPtr, IntPtr>) JniRuntime.Fn (e, 10)) (e, jclass);
		}

		public static bool IsInstanceOf (IntPtr obj, IntPtr clazz)
		{
			IntPtr e = E;
			return ((delegate* unmanaged<IntPtr, IntPtr, IntPtr, byte>) JniRuntime.Fn (e, 32)) (e, obj, clazz) != 0;
		}

		internal static bool IsSameObject (IntPtr a, IntPtr b)
		{
			IntPtr e = E;
			return ((delegate* unmanaged<IntPtr, IntPtr, IntPtr, byte>) JniRuntime.Fn (e, 24)) (e, a, b) != 0;
		}

		public static IntPtr NewGlobalRef (IntPtr jobject)
		{
			if (jobject == IntPtr.Zero)
				return IntPtr.Zero;
			IntPtr e = E;
			return ((delegate* unmanaged<IntPtr, IntPtr, IntPtr>) JniRuntime.Fn (e, 21)) (e, jobject);
		}

		public static void DeleteGlobalRef (IntPtr jobject)
		{
			if (jobject == IntPtr.Zero)
				return;
			IntPtr e = E;
			((delegate* unmanaged<IntPtr, IntPtr, void>) JniRuntime.Fn (e, 22)) (e, jobject);
		}

		public static void DeleteLocalRef (IntPtr jobject)
		{
			if (jobject == IntPtr.Zero)
				return;
			IntPtr e = E;
			((delegate* unmanaged<IntPtr, IntPtr, void>) JniRuntime.Fn (e, 23)) (e, jobject);
		}

		internal static IntPtr NewLocalRef (IntPtr jobject)
		{
			if (jobject == IntPtr.Zero)
				return IntPtr.Zero;
			IntPtr e = E;
			return ((delegate* unmanaged<IntPtr, IntPtr, IntPtr>) JniRuntime.Fn (e, 25)) (e, jobject);
		}

		/// <summary>
		/// A new local reference to the object's Java peer, for handing to Java; zero for null.
		/// </summary>
		public static IntPtr ToLocalJniHandle (IJavaObject value)
		{
			return value == null ? IntPtr.Zero : NewLocalRef (value.Handle);
		}

		internal static string GetString (IntPtr jstring)
		{
			if (jstring == IntPtr.Zero)
				return null;
			IntPtr e = E;
			IntPtr chars = ((delegate* unmanaged<IntPtr, IntPtr, byte*, IntPtr>) JniRuntime.Fn (e, 169)) (e, jstring, null);
			try {
				return Marshal.PtrToStringUTF8 (chars);
			} finally {
				((delegate* unmanaged<IntPtr, IntPtr, IntPtr, void>) JniRuntime.Fn (e, 170)) (e, jstring, chars);
			}
		}

		static IntPtr id_toString, id_getName;

		/// <summary>
		/// The Java object's toString ().
		/// </summary>
		internal static string ToString (IntPtr jobject)
		{
			if (id_toString == IntPtr.Zero)
				id_toString = GetMethodID (FindClass ("java/lang/Object"), "toString", "()Ljava/lang/String;");
			IntPtr s = CallObjectMethod (jobject, id_toString);
			try {
				return GetString (s);
			} finally {
				DeleteLocalRef (s);
			}
		}

		/// <summary>
		/// The Java class name of the object, as Class.getName gives it.
		/// </summary>
		public static string GetClassNameFromInstance (IntPtr jobject)
		{
			if (id_getName == IntPtr.Zero)
				id_getName = GetMethodID (FindClass ("java/lang/Class"), "getName", "()Ljava/lang/String;");
			IntPtr kls = GetObjectClass (jobject);
			IntPtr s = CallObjectMethod (kls, id_getName);
			try {
				return GetString (s);
			} finally {
				DeleteLocalRef (s);
				DeleteLocalRef (kls);
			}
		}

		public static IntPtr NewArray (byte [] array)
		{
			if (array == null)
				return IntPtr.Zero;
			IntPtr e = E;
			IntPtr result = Checked (e, ((delegate* unmanaged<IntPtr, int, IntPtr>) JniRuntime.Fn (e, 176)) (e, array.Length));
			CopyArray (array, result);
			return result;
		}

		/// <summary>
		/// A Java array of the bound class of T holding the elements' Java peers.
		/// </summary>
		public static IntPtr NewArray<T> (T [] array) where T : IJavaObject
		{
			if (array == null)
				return IntPtr.Zero;
			IntPtr e = E;
			IntPtr element = FindClass (Java.Lang.Object.JavaName (typeof (T)));
			try {
				IntPtr result = Checked (e, ((delegate* unmanaged<IntPtr, int, IntPtr, IntPtr, IntPtr>) JniRuntime.Fn (e, 172)) (e, array.Length, element, IntPtr.Zero));
				for (int i = 0; i < array.Length; i++) {
					((delegate* unmanaged<IntPtr, IntPtr, int, IntPtr, void>) JniRuntime.Fn (e, 174)) (e, result, i, array [i] == null ? IntPtr.Zero : array [i].Handle);
					JniRuntime.Check (e);
				}
				return result;
			} finally {
				DeleteGlobalRef (element);
			}
		}

		static int GetArrayLength (IntPtr array)
		{
			IntPtr e = E;
			return ((delegate* unmanaged<IntPtr, IntPtr, int>) JniRuntime.Fn (e, 171)) (e, array);
		}

		/// <summary>
		/// Copies a Java byte array into the managed one.
		/// </summary>
		public static void CopyArray (IntPtr src, byte [] dest)
		{
			IntPtr e = E;
			fixed (byte* p = dest)
				((delegate* unmanaged<IntPtr, IntPtr, int, int, byte*, void>) JniRuntime.Fn (e, 200)) (e, src, 0, Math.Min (dest.Length, GetArrayLength (src)), p);
			JniRuntime.Check (e);
		}

		/// <summary>
		/// Copies the managed bytes into the Java byte array.
		/// </summary>
		public static void CopyArray (byte [] src, IntPtr dest)
		{
			IntPtr e = E;
			fixed (byte* p = src)
				((delegate* unmanaged<IntPtr, IntPtr, int, int, byte*, void>) JniRuntime.Fn (e, 208)) (e, dest, 0, Math.Min (src.Length, GetArrayLength (dest)), p);
			JniRuntime.Check (e);
		}

		/// <summary>
		/// A managed copy of a Java array; byte arrays are what the bindings read.
		/// </summary>
		public static Array GetArray (IntPtr array_ptr, JniHandleOwnership transfer, Type element_type)
		{
			if (array_ptr == IntPtr.Zero)
				return null;
			// This stub converts only byte arrays and throws NotSupportedException for any other
			// element type, unlike the Android runtime's JNIEnv.GetArray, which also handles
			// arrays of the other primitive types and of Java objects.
			if (element_type != typeof (byte))
				throw new NotSupportedException ("Only byte arrays are read: " + element_type);
			var result = new byte [GetArrayLength (array_ptr)];
			CopyArray (array_ptr, result);
			if (transfer == JniHandleOwnership.TransferLocalRef)
				DeleteLocalRef (array_ptr);
			else if (transfer == JniHandleOwnership.TransferGlobalRef)
				DeleteGlobalRef (array_ptr);
			return result;
		}

		/// <summary>
		/// Allocates an instance of the Java class, without running a constructor yet.
		/// </summary>
		public static IntPtr StartCreateInstance (IntPtr jclass, IntPtr constructorId, JValue* constructorParameters)
		{
			IntPtr e = E;
			return Checked (e, ((delegate* unmanaged<IntPtr, IntPtr, IntPtr>) JniRuntime.Fn (e, 27)) (e, jclass));
		}

		public static IntPtr StartCreateInstance (IntPtr jclass, IntPtr constructorId, params JValue [] constructorParameters)
		{
			return StartCreateInstance (jclass, constructorId, (JValue*) null);
		}

		/// <summary>
		/// Runs the constructor on an instance that StartCreateInstance allocated.
		/// </summary>
		public static void FinishCreateInstance (IntPtr instance, IntPtr jclass, IntPtr constructorId, JValue* constructorParameters)
		{
			CallNonvirtualVoidMethod (instance, jclass, constructorId, constructorParameters);
		}

		public static void FinishCreateInstance (IntPtr instance, IntPtr jclass, IntPtr constructorId, params JValue [] constructorParameters)
		{
			fixed (JValue* p = constructorParameters)
				FinishCreateInstance (instance, jclass, constructorId, p);
		}

		/// <summary>
		/// Allocates an instance of the Java class bound to the managed type: its own class for a
		/// bound type, else a class generated for it that extends the nearest bound class.
		/// </summary>
		public static IntPtr StartCreateInstance (Type type, string jniCtorSignature, JValue* constructorParameters)
		{
			IntPtr kls = CallableWrappers.ClassFor (type);
			return StartCreateInstance (kls, IntPtr.Zero, constructorParameters);
		}

		public static IntPtr StartCreateInstance (Type type, string jniCtorSignature, params JValue [] constructorParameters)
		{
			return StartCreateInstance (type, jniCtorSignature, (JValue*) null);
		}

		/// <summary>
		/// Runs the bound class's constructor of that signature on the instance.
		/// </summary>
		public static void FinishCreateInstance (IntPtr instance, string jniCtorSignature, JValue* constructorParameters)
		{
			IntPtr kls = CallableWrappers.BoundClassOf (instance);
			FinishCreateInstance (instance, kls, GetMethodID (kls, "<init>", jniCtorSignature), constructorParameters);
		}

		public static void FinishCreateInstance (IntPtr instance, string jniCtorSignature, params JValue [] constructorParameters)
		{
			fixed (JValue* p = constructorParameters)
				FinishCreateInstance (instance, jniCtorSignature, p);
		}
	}
}
