/*
 * Binds the Java Tracker class, with its type parameter erased, so that managed code can create a
 * Tracker or subclass it. The public constructor creates the Java peer in one of two ways. A
 * managed subclass gets an instance of the Java class made for its own type. A plain Tracker calls
 * Java's no-argument constructor through a cached method ID. The example passes a plain Tracker to
 * LargestFaceFocusingProcessor.Builder.
 */
using System;
using Android.Runtime;

namespace Android.Gms.Vision {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.google.android.gms.vision']/class[@name='Tracker']"
	[global::Android.Runtime.Register ("com/google/android/gms/vision/Tracker", DoNotGenerateAcw=true)]
	[global::Java.Interop.JavaTypeParameters (new string [] {"T"})]
	public partial class Tracker : global::Java.Lang.Object {

		internal static new IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/google/android/gms/vision/Tracker", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (Tracker); }
		}

		protected Tracker (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.google.android.gms.vision']/class[@name='Tracker']/constructor[@name='Tracker' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe Tracker ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			try {
				// A .NET subclass gets an instance of its own generated Java class.
				if (GetType () != typeof (Tracker)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				// Resolved once and shared by every plain Tracker created after it.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				// The instance is already the handle, so the constructor runs on the object this
				// wrapper holds.
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}
	}
}
