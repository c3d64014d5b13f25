/*
 * Stand-in for the Android runtime's JNI layer: it starts a real JVM inside this process and hands
 * out the per-thread JNI environment. The JVM is loaded from the JDK whose javac is on the PATH,
 * and its class path holds the compiled Java stand-ins of stubs/java plus any folder the program
 * names in its runtime option "Java.ClassPath".
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;

namespace Android.Runtime {

	static unsafe class JniRuntime {

		const int Version = 0x00010008;

		static IntPtr vm;
		static readonly object sync = new object ();

		[ThreadStatic] static IntPtr env;

		// The managed exception raised in Java by a callback on this thread, and the Java
		// throwable that carries it, so the same exception comes back out of the Java call.
		[ThreadStatic] static Exception pending;
		[ThreadStatic] static IntPtr pending_throwable;

		[StructLayout (LayoutKind.Sequential)]
		struct JavaVMOption {
			public IntPtr optionString;
			public IntPtr extraInfo;
		}

		[StructLayout (LayoutKind.Sequential)]
		struct JavaVMInitArgs {
			public int version;
			public int nOptions;
			public JavaVMOption* options;
			public byte ignoreUnrecognized;
		}

		internal static IntPtr Env {
			get {
				if (env != IntPtr.Zero)
					return env;
				IntPtr jvm = VM;
				IntPtr* invoke = *(IntPtr**) jvm;
				IntPtr e;
				if (((delegate* unmanaged<IntPtr, IntPtr*, int, int>) invoke [6]) (jvm, &e, Version) != 0 &&
						((delegate* unmanaged<IntPtr, IntPtr*, IntPtr, int>) invoke [4]) (jvm, &e, IntPtr.Zero) != 0)
					throw new InvalidOperationException ("Unable to attach this thread to the JVM.");
				return env = e;
			}
		}

		/// <summary>
		/// The JNI function table entry at index, as numbered in jni.h.
		/// </summary>
		internal static IntPtr Fn (IntPtr e, int index)
		{
			return (*(IntPtr**) e) [index];
		}

		static IntPtr VM {
			get {
				lock (sync) {
					if (vm == IntPtr.Zero) {
						// The JVM is created on a thread of its own with a full stack, as the
						// java launcher does, rather than on the process's first thread.
						Exception error = null;
						var t = new Thread (() => {
							try { vm = CreateVM (); } catch (Exception e) { error = e; }
						}, 16 * 1024 * 1024);
						t.Start ();
						t.Join ();
						if (error != null)
							throw error;
					}
					return vm;
				}
			}
		}

		static IntPtr CreateVM ()
		{
			string home = Environment.GetEnvironmentVariable ("JAVA_HOME");
			if (string.IsNullOrEmpty (home)) {
				string javac = (Environment.GetEnvironmentVariable ("PATH") ?? "").Split (':')
					.Select (d => Path.Combine (d, "javac")).FirstOrDefault (File.Exists)
					?? throw new InvalidOperationException ("javac is not on the PATH, so no JDK was found.");
				string real = File.ResolveLinkTarget (javac, true)?.FullName ?? javac;
				home = Path.GetDirectoryName (Path.GetDirectoryName (real));
			}
			IntPtr lib = NativeLibrary.Load (Path.Combine (home, "lib", "server", "libjvm.so"));
			var create = (delegate* unmanaged<IntPtr*, IntPtr*, JavaVMInitArgs*, int>) NativeLibrary.GetExport (lib, "JNI_CreateJavaVM");

			var paths = typeof (JniRuntime).Assembly.GetCustomAttributes<AssemblyMetadataAttribute> ()
				.Where (a => a.Key == "JavaClassPath").Select (a => a.Value).ToList ();
			if (AppContext.GetData ("Java.ClassPath") is string extra)
				paths.Add (extra);
			string [] text = { "-Xrs", "-Djava.awt.headless=true", "-Djava.class.path=" + string.Join (":", paths) };
			var options = stackalloc JavaVMOption [text.Length];
			for (int i = 0; i < text.Length; i++)
				options [i].optionString = Marshal.StringToHGlobalAnsi (text [i]);
			var args = new JavaVMInitArgs { version = Version, nOptions = text.Length, options = options, ignoreUnrecognized = 0 };
			IntPtr jvm, e;
			int rc = create (&jvm, &e, &args);
			if (rc != 0)
				throw new InvalidOperationException ("JNI_CreateJavaVM failed: " + rc);
			return jvm;
		}

		/// <summary>
		/// Called after every JNI call that can run Java code. A pending Java exception is cleared
		/// and thrown here; when it is the one a managed callback raised, that managed exception
		/// is thrown again as it was.
		/// </summary>
		internal static void Check (IntPtr e)
		{
			if (((delegate* unmanaged<IntPtr, byte>) Fn (e, 228)) (e) == 0)
				return;
			IntPtr t = ((delegate* unmanaged<IntPtr, IntPtr>) Fn (e, 15)) (e);
			((delegate* unmanaged<IntPtr, void>) Fn (e, 17)) (e);
			Exception managed = pending;
			bool same = managed != null && ((delegate* unmanaged<IntPtr, IntPtr, IntPtr, byte>) Fn (e, 24)) (e, t, pending_throwable) != 0;
			if (managed != null) {
				JNIEnv.DeleteGlobalRef (pending_throwable);
				pending = null;
				pending_throwable = IntPtr.Zero;
			}
			if (same) {
				JNIEnv.DeleteLocalRef (t);
				System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture (managed).Throw ();
			}
			string message = JNIEnv.ToString (t);
			JNIEnv.DeleteLocalRef (t);
			throw new Java.Lang.Throwable (message);
		}

		/// <summary>
		/// Raises a managed exception from a callback in Java, so it never unwinds through Java
		/// frames.
		/// </summary>
		internal static void Raise (Exception error)
		{
			IntPtr e = Env;
			IntPtr cls = JNIEnv.FindClass ("java/lang/RuntimeException");
			IntPtr text = Marshal.StringToHGlobalAnsi (error.GetType ().FullName + ": " + error.Message);
			((delegate* unmanaged<IntPtr, IntPtr, IntPtr, int>) Fn (e, 14)) (e, cls, text);
			Marshal.FreeHGlobal (text);
			IntPtr t = ((delegate* unmanaged<IntPtr, IntPtr>) Fn (e, 15)) (e);
			if (pending_throwable != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (pending_throwable);
			pending = error;
			pending_throwable = JNIEnv.NewGlobalRef (t);
			JNIEnv.DeleteLocalRef (t);
		}
	}
}
