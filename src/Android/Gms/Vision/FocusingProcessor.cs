/*
 * Binds a Java abstract processor class to .NET so managed code can create it, call it and
 * subclass it through JNI. Class handles and method IDs are looked up lazily and cached in static
 * fields on first use. Calls from managed code go out through JNIEnv, which makes a virtual or a
 * non-virtual call depending on whether the runtime type equals ThresholdType. Calls from Java
 * come back in through cached delegates, whose n_ methods wrap the raw handles as managed objects
 * and dispatch to the virtual members. The invoker subclass wraps existing Java instances and
 * forwards the abstract SelectFocus to Java.
 */
using System;
using Android.Runtime;

namespace Android.Gms.Vision {

	[global::Android.Runtime.Register ("com/google/android/gms/vision/FocusingProcessor", DoNotGenerateAcw=true)]
	[global::Java.Interop.JavaTypeParameters (new string [] {"T"})]
	public abstract partial class FocusingProcessor : Java.Lang.Object, global::Android.Gms.Vision.Detector.IProcessor {

		// Cache for the Java class reference; class_ref passes it by ref to FindClass, so the
		// lookup fills it once and reuses it afterwards.
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/google/android/gms/vision/FocusingProcessor", ref java_class_handle);
			}
		}

		// ThresholdClass and ThresholdType mark the boundary type: members compare GetType() with
		// ThresholdType to decide whether a call must go non-virtually to the Java class given by
		// ThresholdClass.
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (FocusingProcessor); }
		}

		// Wraps an existing Java object handle; transfer says whether this wrapper takes over the
		// reference or leaves it with the caller.
		protected FocusingProcessor (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Cached JNI method ID of the two-argument Java constructor, zero until the first direct
		// construction looks it up.
		static IntPtr id_ctor_Lcom_google_android_gms_vision_Detector_Lcom_google_android_gms_vision_Tracker_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.google.android.gms.vision']/class[@name='FocusingProcessor']/constructor[@name='FocusingProcessor' and count(parameter)=2 and parameter[1][@type='com.google.android.gms.vision.Detector&lt;T&gt;'] and parameter[2][@type='com.google.android.gms.vision.Tracker&lt;T&gt;']]"
		[Register (".ctor", "(Lcom/google/android/gms/vision/Detector;Lcom/google/android/gms/vision/Tracker;)V", "")]
		public unsafe FocusingProcessor (global::Android.Gms.Vision.Detector detector, global::Android.Gms.Vision.Tracker tracker)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a Java instance is already bound to this wrapper, creating another would replace
			// it, so the constructor returns early.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Both arguments are packed as JNI values in a stack buffer of exactly two
				// entries, matching the two parameters in the constructor signature.
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (detector);
				__args [1] = new JValue (tracker);

				// A .NET subclass gets an instance of the Java class generated for it, so Java's
				// calls reach its overrides.
				if (GetType () != typeof (FocusingProcessor)) {
					// Instance creation uses the runtime type and the signature string and hands
					// the new local reference to this wrapper; FinishCreateInstance then runs the
					// constructor with the same arguments, and the return skips the direct path
					// below.
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "(Lcom/google/android/gms/vision/Detector;Lcom/google/android/gms/vision/Tracker;)V", __args),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "(Lcom/google/android/gms/vision/Detector;Lcom/google/android/gms/vision/Tracker;)V", __args);
					return;
				}

				// On the direct path the constructor ID is looked up once and cached, then
				// StartCreateInstance and FinishCreateInstance are called in that order with the
				// same class, ID and arguments.
				if (id_ctor_Lcom_google_android_gms_vision_Detector_Lcom_google_android_gms_vision_Tracker_ == IntPtr.Zero)
					id_ctor_Lcom_google_android_gms_vision_Detector_Lcom_google_android_gms_vision_Tracker_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Lcom/google/android/gms/vision/Detector;Lcom/google/android/gms/vision/Tracker;)V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor_Lcom_google_android_gms_vision_Detector_Lcom_google_android_gms_vision_Tracker_, __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Lcom_google_android_gms_vision_Detector_Lcom_google_android_gms_vision_Tracker_, __args);
			} finally {
			}
		}

		// Cached callback delegate and method ID for receiveDetections; both stay null or zero
		// until first needed.
		static Delegate cb_receiveDetections_Lcom_google_android_gms_vision_Detector_Detections_;
		static IntPtr id_receiveDetections_Lcom_google_android_gms_vision_Detector_Detections_;
#pragma warning disable 0169
		// Named in the Register attribute on ReceiveDetections; it builds the delegate that Java
		// calls into on first use and returns the same instance afterwards.
		static Delegate GetReceiveDetections_Lcom_google_android_gms_vision_Detector_Detections_Handler ()
		{
			if (cb_receiveDetections_Lcom_google_android_gms_vision_Detector_Detections_ == null)
				cb_receiveDetections_Lcom_google_android_gms_vision_Detector_Detections_ = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr, IntPtr> (n_ReceiveDetections_Lcom_google_android_gms_vision_Detector_Detections_));
			return cb_receiveDetections_Lcom_google_android_gms_vision_Detector_Detections_;
		}

		// Entry point from Java: it wraps the receiver handle and the detections handle as managed
		// objects without taking ownership of either reference, then calls the virtual
		// ReceiveDetections so that a managed override runs.
		static void n_ReceiveDetections_Lcom_google_android_gms_vision_Detector_Detections_ (IntPtr jnienv, IntPtr native__this, IntPtr native_detections)
		{
			global::Android.Gms.Vision.FocusingProcessor __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Vision.FocusingProcessor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Gms.Vision.Detector.Detections detections = global::Java.Lang.Object.GetObject<global::Android.Gms.Vision.Detector.Detections> (native_detections, JniHandleOwnership.DoNotTransfer);
			__this.ReceiveDetections (detections);
		}

		[Register ("receiveDetections", "(Lcom/google/android/gms/vision/Detector$Detections;)V", "GetReceiveDetections_Lcom_google_android_gms_vision_Detector_Detections_Handler")]
		public virtual unsafe void ReceiveDetections (global::Android.Gms.Vision.Detector.Detections detections)
		{
			// The method ID is resolved against class_ref once; the non-virtual branch below
			// instead looks up its ID against ThresholdClass on each call.
			if (id_receiveDetections_Lcom_google_android_gms_vision_Detector_Detections_ == IntPtr.Zero)
				id_receiveDetections_Lcom_google_android_gms_vision_Detector_Detections_ = JNIEnv.GetMethodID (class_ref, "receiveDetections", "(Lcom/google/android/gms/vision/Detector$Detections;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (detections);
			// Same rule as Release: a managed subclass reaches the Java implementation
			// non-virtually, so an override calling base does not come back to itself.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_receiveDetections_Lcom_google_android_gms_vision_Detector_Detections_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "receiveDetections", "(Lcom/google/android/gms/vision/Detector$Detections;)V"), __args);
		}
#pragma warning restore 0169

		// Release takes no arguments, so its callback takes only the environment and receiver
		// handles.
		static Delegate cb_release;
#pragma warning disable 0169
		static Delegate GetReleaseHandler ()
		{
			if (cb_release == null)
				cb_release = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr> (n_Release));
			return cb_release;
		}

		// Java-to-.NET entry for release, dispatching to the virtual Release on the wrapper found
		// for the handle.
		static void n_Release (IntPtr jnienv, IntPtr native__this)
		{
			global::Android.Gms.Vision.FocusingProcessor __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Vision.FocusingProcessor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Release ();
		}
#pragma warning restore 0169

		static IntPtr id_release;
		[Register ("release", "()V", "GetReleaseHandler")]
		public virtual void Release ()
		{
			if (id_release == IntPtr.Zero)
				id_release = JNIEnv.GetMethodID (class_ref, "release", "()V");
			// For a FocusingProcessorInvoker, GetType() equals ThresholdType, so a virtual call
			// lets the Java object's own release run. For a managed subclass the types differ, so
			// the Java class's implementation is called directly.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_release);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "release", "()V"));
		}

		// Cache for the selectFocus callback; only the delegate is stored here, and the method ID
		// is kept by the invoker.
		static Delegate cb_selectFocus_Lcom_google_android_gms_vision_Detector_Detections_;
#pragma warning disable 0169
		static Delegate GetSelectFocus_Lcom_google_android_gms_vision_Detector_Detections_Handler ()
		{
			if (cb_selectFocus_Lcom_google_android_gms_vision_Detector_Detections_ == null)
				cb_selectFocus_Lcom_google_android_gms_vision_Detector_Detections_ = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, IntPtr, int> (n_SelectFocus_Lcom_google_android_gms_vision_Detector_Detections_));
			return cb_selectFocus_Lcom_google_android_gms_vision_Detector_Detections_;
		}

		// Called from Java to choose the focus among the detections; the int produced by the
		// managed SelectFocus is returned to Java unchanged.
		static int n_SelectFocus_Lcom_google_android_gms_vision_Detector_Detections_ (IntPtr jnienv, IntPtr native__this, IntPtr native_detections)
		{
			global::Android.Gms.Vision.FocusingProcessor __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Vision.FocusingProcessor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Gms.Vision.Detector.Detections detections = global::Java.Lang.Object.GetObject<global::Android.Gms.Vision.Detector.Detections> (native_detections, JniHandleOwnership.DoNotTransfer);
			int __ret = __this.SelectFocus (detections);
			return __ret;
		}
#pragma warning restore 0169

		// A managed subclass supplies the choice, and the Register attribute links the Java method
		// to the handler so Java reaches that override.
		[Register ("selectFocus", "(Lcom/google/android/gms/vision/Detector$Detections;)I", "GetSelectFocus_Lcom_google_android_gms_vision_Detector_Detections_Handler")]
		public abstract int SelectFocus (global::Android.Gms.Vision.Detector.Detections detections);
	}

	[global::Android.Runtime.Register ("com/google/android/gms/vision/FocusingProcessor", DoNotGenerateAcw=true)]
	internal partial class FocusingProcessorInvoker : global::Android.Gms.Vision.FocusingProcessor {

		/// <summary>
		/// Wraps an existing Java handle only, passing the handle and its ownership straight to the
		/// base; it has no constructor that creates a Java instance.
		/// </summary>
		public FocusingProcessorInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		/// <summary>
		/// Returning its own type makes GetType() equal ThresholdType for invoker instances, so the
		/// inherited ReceiveDetections and Release take the virtual branch.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (FocusingProcessorInvoker); }
		}

		/// <summary>
		/// The invoker's own cache for the selectFocus method ID, looked up against the inherited
		/// class_ref on the first call.
		/// </summary>
		static IntPtr id_selectFocus_Lcom_google_android_gms_vision_Detector_Detections_;

		[Register ("selectFocus", "(Lcom/google/android/gms/vision/Detector$Detections;)I", "GetSelectFocus_Lcom_google_android_gms_vision_Detector_Detections_Handler")]
		public override unsafe int SelectFocus (global::Android.Gms.Vision.Detector.Detections detections)
		{
			if (id_selectFocus_Lcom_google_android_gms_vision_Detector_Detections_ == IntPtr.Zero)
				id_selectFocus_Lcom_google_android_gms_vision_Detector_Detections_ = JNIEnv.GetMethodID (class_ref, "selectFocus", "(Lcom/google/android/gms/vision/Detector$Detections;)I");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (detections);
			// The invoker wraps a Java processor, so the call is virtual and reaches its own
			// selectFocus.
			return JNIEnv.CallIntMethod (Handle, id_selectFocus_Lcom_google_android_gms_vision_Detector_Detections_, __args);
		}
	}
}
