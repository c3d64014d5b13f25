/*
 * Lets managed code use and extend the Java vision Detector class through JNI. Each Java method
 * has a managed wrapper that caches its method ID on first use and calls into Java. Each also has
 * a static n_ callback, reached through a lazily cached delegate, which Java invokes to run a
 * managed override on the peer object. Calls on a managed subclass go non-virtually to the Java
 * base implementation, so a managed override that calls its base does not loop back into itself.
 * The nested Detections class wraps Java Detections objects, and IProcessor mirrors the Java
 * Processor interface, whose receiveDetections takes a Detections. The two invoker classes wrap
 * Java objects that have no managed peer and call them virtually.
 */
using System;
using Android.Runtime;
using Android.Util;

namespace Android.Gms.Vision
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.google.android.gms.vision']/class[@name='Detector']"
	[global::Android.Runtime.Register ("com/google/android/gms/vision/Detector", DoNotGenerateAcw=true)]
	[global::Java.Interop.JavaTypeParameters (new global::System.String [] {"T"})]
	public abstract partial class Detector : Java.Lang.Object {
		// Holds the Java class reference once class_ref has looked it up, and stays zero until the
		// first lookup. The new modifier hides the base class field of the same name, so this
		// class keeps its own cache.
		internal static new IntPtr java_class_handle;
		// Resolves the Java Detector class. The cache field is passed by ref so the lookup runs
		// only while it is still zero, and every method ID in this class is taken against this
		// class.
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/google/android/gms/vision/Detector", ref java_class_handle);
			}
		}

		// Names the Java class whose own implementations the wrappers call when the object is a
		// managed subclass; the dispatch check in IsOperational shows how it is used.
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		// Each non-abstract wrapper here compares this with GetType(). Equal means a plain wrapper
		// and a virtual Java call; different means a managed subclass and a non-virtual call into
		// Detector's Java code.
		protected override global::System.Type ThresholdType {
			get { return typeof (Detector); }
		}

		// Wraps an existing Java object instead of creating one. The transfer value tells the base
		// class whether it takes over the passed reference or leaves it with the caller;
		// DetectorInvoker's constructor comes through here.
		protected Detector (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Method ID of the Java no-argument constructor, fetched on first need and kept for later
		// instances.
		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.google.android.gms.vision']/class[@name='Detector']/constructor[@name='Detector' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe Detector () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle here means this instance is already bound to a Java object, as when
			// Java itself started the construction. Creating another would leave two Java objects
			// behind one managed peer.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// A managed subclass has its own Java peer class, so the instance is created from
				// GetType() with the same ()V signature rather than from Detector's class.
				if (GetType () != typeof (Detector)) {
					// Creation is split in two. The start call allocates the object and hands its
					// local reference to this wrapper, then the finish call runs the Java
					// constructor, so the peer already owns the handle if that constructor calls
					// back into managed code.
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				// For the class itself, the constructor's method ID is looked up once and the same
				// start and finish steps run against class_ref.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		// Cached delegate for the isOperational callback; the static field keeps it reachable
		// while Java may still call through it.
		static Delegate cb_isOperational;
		static IntPtr id_isOperational;
		#pragma warning disable 0169
		// Named in the Register attribute on IsOperational; the delegate is built on the first
		// request and reused after that.
		static Delegate GetIsOperationalHandler ()
		{
			if (cb_isOperational == null)
				cb_isOperational = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsOperational);
			return cb_isOperational;
		}
		#pragma warning restore 0169

		// Entry point when Java calls isOperational on the Java peer of a managed subclass. It
		// finds the managed peer and returns its IsOperational, which may be overridden.
		static bool n_IsOperational (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer is used because the JNI reference belongs to the calling Java frame,
			// so the lookup must not release it.
			var __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Vision.Detector> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsOperational;
		}

		public virtual unsafe bool IsOperational {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.android.gms.vision']/class[@name='Detector']/method[@name='isOperational' and count(parameter)=0]"
			[Register ("isOperational", "()Z", "GetIsOperationalHandler")]
			get {
				// The method ID is fetched from Detector's class on first use and then shared by
				// all instances, since JNI method IDs stay valid while the class is loaded.
				if (id_isOperational == IntPtr.Zero)
					id_isOperational = JNIEnv.GetMethodID (class_ref, "isOperational", "()Z");
				try {

					// Example: for MyDetector : Detector, GetType() is MyDetector and
					// ThresholdType is Detector, so the call goes non-virtually to
					// Detector.isOperational. A virtual call would reach the override in
					// MyDetector's Java peer, which calls back into the managed override; if that
					// calls base, the two would call each other without end. For DetectorInvoker
					// both types match, so Java's own override runs. The non-virtual method ID is
					// looked up on every such call, not cached.
					if (GetType () == ThresholdType)
						return JNIEnv.CallBooleanMethod  (Handle, id_isOperational);
					else
						return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isOperational", "()Z"));
				} finally {
				}
			}
		}

		// Only a callback delegate is stored for detect. Detect is abstract here, so
		// Java-to-managed calls land in n_Detect, while managed-to-Java calls go through
		// DetectorInvoker, which keeps its own method ID.
		static Delegate cb_detect_Lcom_google_android_gms_vision_Frame_;
		#pragma warning disable 0169
		static Delegate GetDetect_Lcom_google_android_gms_vision_Frame_Handler ()
		{
			if (cb_detect_Lcom_google_android_gms_vision_Frame_ == null)
				cb_detect_Lcom_google_android_gms_vision_Frame_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_Detect_Lcom_google_android_gms_vision_Frame_);
			return cb_detect_Lcom_google_android_gms_vision_Frame_;
		}
		#pragma warning restore 0169

		// Runs a managed subclass's Detect when Java calls detect. The detector and the frame are
		// both looked up or wrapped from their JNI references without taking ownership.
		static IntPtr n_Detect_Lcom_google_android_gms_vision_Frame_ (IntPtr jnienv, IntPtr native__this, IntPtr native_frame)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Vision.Detector> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var frame = global::Java.Lang.Object.GetObject<global::Android.Gms.Vision.Frame> (native_frame, JniHandleOwnership.DoNotTransfer);
			global::Android.Util.SparseArray __ret = __this.Detect (frame);
			// The managed result goes back to Java as a local reference and becomes detect's
			// return value on the Java side.
			return JNIEnv.ToLocalJniHandle (__ret);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.android.gms.vision']/class[@name='Detector']/method[@name='detect' and count(parameter)=1 and parameter[1][@type='com.google.android.gms.vision.Frame']]"
		[Register ("detect", "(Lcom/google/android/gms/vision/Frame;)Landroid/util/SparseArray;", "GetDetect_Lcom_google_android_gms_vision_Frame_Handler")]
		public abstract global::Android.Util.SparseArray Detect (global::Android.Gms.Vision.Frame frame);
		static Delegate cb_receiveFrame_Lcom_google_android_gms_vision_Frame_;
		static IntPtr id_receiveFrame_Lcom_google_android_gms_vision_Frame_;
		#pragma warning disable 0169
		static Delegate GetReceiveFrame_Lcom_google_android_gms_vision_Frame_Handler ()
		{
			if (cb_receiveFrame_Lcom_google_android_gms_vision_Frame_ == null)
				cb_receiveFrame_Lcom_google_android_gms_vision_Frame_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_ReceiveFrame_Lcom_google_android_gms_vision_Frame_);
			return cb_receiveFrame_Lcom_google_android_gms_vision_Frame_;
		}
		#pragma warning restore 0169

		// Java's receiveFrame reaches a managed override through here; the frame wrapper does not
		// take ownership of the reference Java passed in.
		static void n_ReceiveFrame_Lcom_google_android_gms_vision_Frame_ (IntPtr jnienv, IntPtr native__this, IntPtr native_frame)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Vision.Detector> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var frame = global::Java.Lang.Object.GetObject<global::Android.Gms.Vision.Frame> (native_frame, JniHandleOwnership.DoNotTransfer);
			__this.ReceiveFrame (frame);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.android.gms.vision']/class[@name='Detector']/method[@name='receiveFrame' and count(parameter)=1 and parameter[1][@type='com.google.android.gms.vision.Frame']]"
		[Register ("receiveFrame", "(Lcom/google/android/gms/vision/Frame;)V", "GetReceiveFrame_Lcom_google_android_gms_vision_Frame_Handler")]
		public virtual unsafe void ReceiveFrame (global::Android.Gms.Vision.Frame frame)
		{
			// Follows the same pattern as IsOperational: one cached method ID, then a virtual or
			// non-virtual call chosen by comparing GetType() with ThresholdType.
			if (id_receiveFrame_Lcom_google_android_gms_vision_Frame_ == IntPtr.Zero)
				id_receiveFrame_Lcom_google_android_gms_vision_Frame_ = JNIEnv.GetMethodID (class_ref, "receiveFrame", "(Lcom/google/android/gms/vision/Frame;)V");
			try {
				// Arguments go in a stack-allocated JValue array whose order must match the
				// (Frame) signature; the JValue carries the frame's Java handle.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (frame);

				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_receiveFrame_Lcom_google_android_gms_vision_Frame_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "receiveFrame", "(Lcom/google/android/gms/vision/Frame;)V"), __args);
			} finally {
			}
		}

		static Delegate cb_release;
		static IntPtr id_release;
		#pragma warning disable 0169
		static Delegate GetReleaseHandler ()
		{
			if (cb_release == null)
				cb_release = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Release);
			return cb_release;
		}
		#pragma warning restore 0169

		// Callback for Java's release(); it forwards to the peer's Release, which a managed
		// subclass may override.
		static void n_Release (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Vision.Detector> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Release ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.android.gms.vision']/class[@name='Detector']/method[@name='release' and count(parameter)=0]"
		[Register ("release", "()V", "GetReleaseHandler")]
		public virtual unsafe void Release ()
		{
			// Calls Java release() with no arguments; this managed wrapper is not disposed by the
			// call.
			if (id_release == IntPtr.Zero)
				id_release = JNIEnv.GetMethodID (class_ref, "release", "()V");
			try {
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_release);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "release", "()V"));
			} finally {
			}
		}

		static Delegate cb_setFocus_I;
		static IntPtr id_setFocus_I;
		#pragma warning disable 0169
		static Delegate GetSetFocus_IHandler ()
		{
			if (cb_setFocus_I == null)
				cb_setFocus_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, bool>) n_SetFocus_I);
			return cb_setFocus_I;
		}
		#pragma warning restore 0169

		// Passes the int id from Java straight to the managed SetFocus with no conversion and
		// returns its bool to Java.
		static bool n_SetFocus_I (IntPtr jnienv, IntPtr native__this, int id)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Vision.Detector> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.SetFocus (id);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.android.gms.vision']/class[@name='Detector']/method[@name='setFocus' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setFocus", "(I)Z", "GetSetFocus_IHandler")]
		public virtual unsafe bool SetFocus (int id)
		{
			// Calls setFocus(int) and returns Java's boolean result. The id is packed into a
			// one-element JValue array before the dispatch check.
			if (id_setFocus_I == IntPtr.Zero)
				id_setFocus_I = JNIEnv.GetMethodID (class_ref, "setFocus", "(I)Z");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (id);

				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod  (Handle, id_setFocus_I, __args);
				else
					return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setFocus", "(I)Z"), __args);
			} finally {
			}
		}

		
		// Callback delegate and method ID for setProcessor, both filled lazily like the others.
		static Delegate cb_setProcessor_Lcom_google_android_gms_vision_Detector_Processor_;
		static IntPtr id_setProcessor_Lcom_google_android_gms_vision_Detector_Processor_;
		#pragma warning disable 0169
		static Delegate GetSetProcessor_Lcom_google_android_gms_vision_Detector_Processor_Handler ()
		{
			if (cb_setProcessor_Lcom_google_android_gms_vision_Detector_Processor_ == null)
				cb_setProcessor_Lcom_google_android_gms_vision_Detector_Processor_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetProcessor_Lcom_google_android_gms_vision_Detector_Processor_);
			return cb_setProcessor_Lcom_google_android_gms_vision_Detector_Processor_;
		}
		#pragma warning restore 0169

		static void n_SetProcessor_Lcom_google_android_gms_vision_Detector_Processor_ (IntPtr jnienv, IntPtr native__this, IntPtr native_processor)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Vision.Detector> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The processor reference becomes an IProcessor. IProcessor's registration names
			// IProcessorInvoker as the type that wraps a Java processor with no managed peer.
			var processor = global::Java.Lang.Object.GetObject<global::Android.Gms.Vision.Detector.IProcessor> (native_processor, JniHandleOwnership.DoNotTransfer);
			__this.SetProcessor (processor);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.android.gms.vision']/class[@name='Detector']/method[@name='setProcessor' and count(parameter)=1 and parameter[1][@type='com.google.android.gms.vision.Detector.Processor&lt;T&gt;']]"
		[Register ("setProcessor", "(Lcom/google/android/gms/vision/Detector$Processor;)V", "GetSetProcessor_Lcom_google_android_gms_vision_Detector_Processor_Handler")]
		public virtual unsafe void SetProcessor (global::Android.Gms.Vision.Detector.IProcessor processor)
		{
			// Hands the processor to Java setProcessor. The JValue carries the processor's Java
			// handle, so a managed implementation is passed as its Java peer.
			if (id_setProcessor_Lcom_google_android_gms_vision_Detector_Processor_ == IntPtr.Zero)
				id_setProcessor_Lcom_google_android_gms_vision_Detector_Processor_ = JNIEnv.GetMethodID (class_ref, "setProcessor", "(Lcom/google/android/gms/vision/Detector$Processor;)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (processor);

				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setProcessor_Lcom_google_android_gms_vision_Detector_Processor_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setProcessor", "(Lcom/google/android/gms/vision/Detector$Processor;)V"), __args);
			} finally {
			}
		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.google.android.gms.vision']/class[@name='Detector']/interface[@name='Detector.Detections']"
		[global::Android.Runtime.Register ("com/google/android/gms/vision/Detector$Detections", DoNotGenerateAcw=true)]
		[global::Java.Interop.JavaTypeParameters (new global::System.String [] {"T"})]
		public class Detections : Java.Lang.Object {
			// Separate cache for the Detections class reference; it hides the base field of the
			// same name.
			internal static new IntPtr java_class_handle;
			internal static new IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("com/google/android/gms/vision/Detector$Detections", ref java_class_handle);
				}
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (Detector.Detections); }
			}

			// Wraps an existing Java Detections object without creating a new one.
			protected Detections (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Method ID of the three-argument Java constructor, cached after first use.
			static IntPtr id_ctor_Landroid_util_SparseArray_Lcom_google_android_gms_vision_Frame_Metadata_Z;
			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.google.android.gms.vision']/class[@name='Detector.Detections']/constructor[@name='Detector.Detections' and count(parameter)=3 and parameter[1][@type='android.util.SparseArray&lt;T&gt;'] and parameter[2][@type='com.google.android.gms.vision.Frame.Metadata'] and parameter[3][@type='boolean']]"
			[Register (".ctor", "(Landroid/util/SparseArray;Lcom/google/android/gms/vision/Frame$Metadata;Z)V", "")]
			public unsafe Detections (global::Android.Util.SparseArray detectedItems, global::Android.Gms.Vision.Frame.Metadata frameMetadata, bool detectorIsOperational)
				: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Returns at once if this instance is already bound to a Java object, as in
				// Detector's constructor.
				if (Handle != IntPtr.Zero)
					return;

				try {
					// Arguments fill slots 0 to 2 in signature order (SparseArray, Frame$Metadata,
					// boolean); reordering them would pass values to the wrong Java parameters.
					// They are built before the branch so both creation paths share them.
					JValue* __args = stackalloc JValue [3];
					__args [0] = new JValue (detectedItems);
					__args [1] = new JValue (frameMetadata);
					__args [2] = new JValue (detectorIsOperational);
					// Same rule as Detector's constructor: a managed subclass gets its own
					// generated Java class.
					if (GetType () != typeof (Detections)) {
						SetHandle (
								JNIEnv.StartCreateInstance (GetType (), "(Landroid/util/SparseArray;Lcom/google/android/gms/vision/Frame$Metadata;Z)V", __args),
								JniHandleOwnership.TransferLocalRef);
						JNIEnv.FinishCreateInstance (Handle, "(Landroid/util/SparseArray;Lcom/google/android/gms/vision/Frame$Metadata;Z)V", __args);
						return;
					}

					// For Detections itself, the constructor ID is looked up on class_ref once,
					// then the object is allocated and constructed in the two steps used above.
					if (id_ctor_Landroid_util_SparseArray_Lcom_google_android_gms_vision_Frame_Metadata_Z == IntPtr.Zero)
						id_ctor_Landroid_util_SparseArray_Lcom_google_android_gms_vision_Frame_Metadata_Z = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/util/SparseArray;Lcom/google/android/gms/vision/Frame$Metadata;Z)V");
					SetHandle (
							JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_util_SparseArray_Lcom_google_android_gms_vision_Frame_Metadata_Z, __args),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_util_SparseArray_Lcom_google_android_gms_vision_Frame_Metadata_Z, __args);
				} finally {
				}
			}

			static Delegate cb_getDetectedItems;
			static IntPtr id_getDetectedItems;
			#pragma warning disable 0169
			static Delegate GetGetDetectedItemsHandler ()
			{
				if (cb_getDetectedItems == null)
					cb_getDetectedItems = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetDetectedItems);
				return cb_getDetectedItems;
			}
			#pragma warning restore 0169

			// Lets Java read DetectedItems from a managed subclass; the SparseArray goes back to
			// Java as a local reference.
			static IntPtr n_GetDetectedItems (IntPtr jnienv, IntPtr native__this)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Vision.Detector.Detections> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.DetectedItems);
			}

			// Returns the Java getDetectedItems() result wrapped as a managed SparseArray.
			public virtual unsafe global::Android.Util.SparseArray DetectedItems {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.google.android.gms.vision']/class[@name='Detector.Detections']/method[@name='getDetectedItems' and count(parameter)=0]"
				[Register ("getDetectedItems", "()Landroid/util/SparseArray;", "GetGetDetectedItemsHandler")]
				get {
					if (id_getDetectedItems == IntPtr.Zero)
						id_getDetectedItems = JNIEnv.GetMethodID (class_ref, "getDetectedItems", "()Landroid/util/SparseArray;");
					try {

						// TransferLocalRef hands the local reference from the call to the returned
						// wrapper, so the caller does not delete it; FrameMetadata does the same.
						if (GetType () == ThresholdType)
							return global::Java.Lang.Object.GetObject<global::Android.Util.SparseArray> (JNIEnv.CallObjectMethod  (Handle, id_getDetectedItems), JniHandleOwnership.TransferLocalRef);
						else
							return global::Java.Lang.Object.GetObject<global::Android.Util.SparseArray> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getDetectedItems", "()Landroid/util/SparseArray;")), JniHandleOwnership.TransferLocalRef);
					} finally {
					}
				}
			}

			static Delegate cb_getFrameMetadata;
			static IntPtr id_getFrameMetadata;
			#pragma warning disable 0169
			static Delegate GetGetFrameMetadataHandler ()
			{
				if (cb_getFrameMetadata == null)
					cb_getFrameMetadata = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetFrameMetadata);
				return cb_getFrameMetadata;
			}
			#pragma warning restore 0169

			// Callback for getFrameMetadata; it returns the managed peer's FrameMetadata to Java
			// as a local reference.
			static IntPtr n_GetFrameMetadata (IntPtr jnienv, IntPtr native__this)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Vision.Detector.Detections> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.FrameMetadata);
			}

			// Reads getFrameMetadata() and wraps the returned Frame.Metadata reference, using the
			// same dispatch rule as DetectedItems.
			public virtual unsafe global::Android.Gms.Vision.Frame.Metadata FrameMetadata {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.google.android.gms.vision']/class[@name='Detector.Detections']/method[@name='getFrameMetadata' and count(parameter)=0]"
				[Register ("getFrameMetadata", "()Lcom/google/android/gms/vision/Frame$Metadata;", "GetGetFrameMetadataHandler")]
				get {
					if (id_getFrameMetadata == IntPtr.Zero)
						id_getFrameMetadata = JNIEnv.GetMethodID (class_ref, "getFrameMetadata", "()Lcom/google/android/gms/vision/Frame$Metadata;");
					try {

						if (GetType () == ThresholdType)
							return global::Java.Lang.Object.GetObject<global::Android.Gms.Vision.Frame.Metadata> (JNIEnv.CallObjectMethod  (Handle, id_getFrameMetadata), JniHandleOwnership.TransferLocalRef);
						else
							return global::Java.Lang.Object.GetObject<global::Android.Gms.Vision.Frame.Metadata> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getFrameMetadata", "()Lcom/google/android/gms/vision/Frame$Metadata;")), JniHandleOwnership.TransferLocalRef);
					} finally {
					}
				}
			}

			static Delegate cb_detectorIsOperational;
			static IntPtr id_detectorIsOperational;
			#pragma warning disable 0169
			static Delegate GetDetectorIsOperationalHandler ()
			{
				if (cb_detectorIsOperational == null)
					cb_detectorIsOperational = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_DetectorIsOperational);
				return cb_detectorIsOperational;
			}
			#pragma warning restore 0169

			// Callback for detectorIsOperational; the boolean from the managed method goes back to
			// Java unchanged.
			static bool n_DetectorIsOperational (IntPtr jnienv, IntPtr native__this)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Vision.Detector.Detections> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.DetectorIsOperational ();
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.android.gms.vision']/class[@name='Detector.Detections']/method[@name='detectorIsOperational' and count(parameter)=0]"
			[Register ("detectorIsOperational", "()Z", "GetDetectorIsOperationalHandler")]
			public virtual unsafe bool DetectorIsOperational ()
			{
				// This Java getter is bound as a method rather than a property, but its caching
				// and dispatch follow the same rule as the other wrappers.
				if (id_detectorIsOperational == IntPtr.Zero)
					id_detectorIsOperational = JNIEnv.GetMethodID (class_ref, "detectorIsOperational", "()Z");
				try {

					if (GetType () == ThresholdType)
						return JNIEnv.CallBooleanMethod  (Handle, id_detectorIsOperational);
					else
						return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "detectorIsOperational", "()Z"));
				} finally {
				}
			}

		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.google.android.gms.vision']/class[@name='Detector']/interface[@name='Detector.Processor']"
		[Register ("com/google/android/gms/vision/Detector$Processor", "", "Android.Gms.Vision.Detector/IProcessorInvoker")]
		[global::Java.Interop.JavaTypeParameters (new global::System.String [] {"T"})]
		public interface IProcessor : IJavaObject {
			
			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.android.gms.vision']/class[@name='Detector.Processor']/method[@name='receiveDetections' and count(parameter)=1 and parameter[1][@type='com.google.android.gms.vision.Detector.Detections']]"
			[Register ("receiveDetections", "(Lcom/google/android/gms/vision/Detector$Detections;)V", "GetReceiveDetections_Lcom_google_android_gms_vision_Detector_Detections_Handler:Android.Gms.Vision.Detector/IProcessorInvoker, Xamarin.GooglePlayServices.Vision")]
			void ReceiveDetections (global::Android.Gms.Vision.Detector.Detections detections);

			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.android.gms.vision']/class[@name='Detector.Processor']/method[@name='release' and count(parameter)=0]"
			[Register ("release", "()V", "GetReleaseHandler:Android.Gms.Vision.Detector/IProcessorInvoker, Xamarin.GooglePlayServices.Vision")]
			void Release ();
			
		}
		[global::Android.Runtime.Register ("com/google/android/gms/vision/Detector$Processor", DoNotGenerateAcw=true)]
		internal partial class IProcessorInvoker : global::Java.Lang.Object, IProcessor {
			/// <summary>
			/// Java Processor interface class, resolved once when this type is initialized;
			/// Validate checks each incoming handle against it.
			/// </summary>
			static IntPtr java_class_ref = JNIEnv.FindClass ("com/google/android/gms/vision/Detector$Processor");

			/// <summary>
			/// Global reference to the wrapped object's actual Java class, owned by this instance
			/// and released in Dispose. Method IDs are taken against it.
			/// </summary>
			IntPtr class_ref;

			/// <summary>
			/// Validate runs before the base constructor sees the handle, so a handle that is not a
			/// Processor throws InvalidCastException and no wrapper is built around it.
			/// </summary>
			public IProcessorInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				// The runtime class comes back as a local reference. It is promoted to a global
				// one for the wrapper's lifetime, and the local reference is deleted at once so
				// local references do not pile up.
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			/// <summary>
			/// Hides the base GetObject so callers can get an IProcessor from a handle directly; it
			/// only forwards to the generic lookup.
			/// </summary>
			public static new global::Android.Gms.Vision.Detector.IProcessor GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<global::Android.Gms.Vision.Detector.IProcessor> (handle, transfer);
			}

			/// <summary>
			/// Example: passing a handle to a Java string fails the instance check and throws, with
			/// a message naming the string's class and the Processor interface.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.", JNIEnv.GetClassNameFromInstance (handle), "com.google.android.gms.vision.Detector.Processor"));
				return handle;
			}

			/// <summary>
			/// The global class reference is deleted and the field zeroed before base disposal, so
			/// a second Dispose finds zero and does not delete it twice.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (class_ref);
				class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			#pragma warning disable 0169
			/// <summary>
			/// These threshold values point at the wrapped object's own class; this class's own
			/// methods never consult them, because their calls are always virtual.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (IProcessorInvoker); }
			}
			#pragma warning restore 0169

			/// <summary>
			/// Callback delegate for receiveDetections, named in IProcessor's Register attribute
			/// together with this invoker type; Java calls reach a managed processor through here.
			/// </summary>
			static Delegate cb_receiveDetections_Lcom_google_android_gms_vision_Detector_Detections_;
			#pragma warning disable 0169
			static Delegate GetReceiveDetections_Lcom_google_android_gms_vision_Detector_Detections_Handler ()
			{
				if (cb_receiveDetections_Lcom_google_android_gms_vision_Detector_Detections_ == null)
					cb_receiveDetections_Lcom_google_android_gms_vision_Detector_Detections_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_ReceiveDetections_Lcom_google_android_gms_vision_Detector_Detections_);
				return cb_receiveDetections_Lcom_google_android_gms_vision_Detector_Detections_;
			}
			#pragma warning restore 0169

			/// <summary>
			/// Finds the managed IProcessor for the Java object, wraps the incoming Detections
			/// without taking ownership, then calls its ReceiveDetections.
			/// </summary>
			static void n_ReceiveDetections_Lcom_google_android_gms_vision_Detector_Detections_ (IntPtr jnienv, IntPtr native__this, IntPtr native_detections)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Vision.Detector.IProcessor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				var detections = global::Java.Lang.Object.GetObject<global::Android.Gms.Vision.Detector.Detections> (native_detections, JniHandleOwnership.DoNotTransfer);
				__this.ReceiveDetections (detections);
			}
			
			/// <summary>
			/// This is an instance field rather than a static one, because class_ref is the wrapped
			/// object's own class and can differ between instances.
			/// </summary>
			IntPtr id_receiveDetections_Lcom_google_android_gms_vision_Detector_Detections_;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.android.gms.vision']/class[@name='Detector.Processor']/method[@name='receiveDetections' and count(parameter)=1 and parameter[1][@type='com.google.android.gms.vision.Detector.Detections']]"
			public unsafe void ReceiveDetections (global::Android.Gms.Vision.Detector.Detections detections)
			{
				if (id_receiveDetections_Lcom_google_android_gms_vision_Detector_Detections_ == IntPtr.Zero)
					id_receiveDetections_Lcom_google_android_gms_vision_Detector_Detections_ = JNIEnv.GetMethodID (class_ref, "receiveDetections", "(Lcom/google/android/gms/vision/Detector$Detections;)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (detections);
				// Always a virtual call, so the wrapped processor's Java implementation runs.
				JNIEnv.CallVoidMethod (Handle, id_receiveDetections_Lcom_google_android_gms_vision_Detector_Detections_, __args);
			}

			static Delegate cb_release;
			#pragma warning disable 0169
			static Delegate GetReleaseHandler ()
			{
				if (cb_release == null)
					cb_release = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Release);
				return cb_release;
			}
			#pragma warning restore 0169

			/// <summary>
			/// Java's release() on a processor reaches the managed implementation through here.
			/// </summary>
			static void n_Release (IntPtr jnienv, IntPtr native__this)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Vision.Detector.IProcessor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.Release ();
			}
			
			/// <summary>
			/// Per instance, for the same reason as the receiveDetections method ID.
			/// </summary>
			IntPtr id_release;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.android.gms.vision']/class[@name='Detector.Processor']/method[@name='release' and count(parameter)=0]"
			public unsafe void Release ()
			{
				if (id_release == IntPtr.Zero)
					id_release = JNIEnv.GetMethodID (class_ref, "release", "()V");
				JNIEnv.CallVoidMethod (Handle, id_release);
			}

		}
		
	}

	[global::Android.Runtime.Register ("com/google/android/gms/vision/Detector", DoNotGenerateAcw=true)]
	internal partial class DetectorInvoker : Detector {

		#pragma warning disable 0169
		/// <summary>
		/// Returns the invoker's own type, so GetType() equals ThresholdType and the inherited
		/// IsOperational, ReceiveFrame, Release, SetFocus and SetProcessor all make virtual Java
		/// calls. ThresholdClass is still Detector's class.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (DetectorInvoker); }
		}
		#pragma warning restore 0169

		/// <summary>
		/// Static method ID for detect, taken from Detector's class; a virtual call with it still
		/// runs the Java subclass's own detect.
		/// </summary>
		static IntPtr id_detect_Lcom_google_android_gms_vision_Frame_;

		/// <summary>
		/// Only attaches the given handle; no Java object is created.
		/// </summary>
		public DetectorInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.android.gms.vision']/class[@name='Detector']/method[@name='detect' and count(parameter)=1 and parameter[1][@type='com.google.android.gms.vision.Frame']]"
		[Register ("detect", "(Lcom/google/android/gms/vision/Frame;)Landroid/util/SparseArray;", "GetDetect_Lcom_google_android_gms_vision_Frame_Handler")]
		public override unsafe global::Android.Util.SparseArray Detect (global::Android.Gms.Vision.Frame frame)
		{
			// Looked up on first use from class_ref, which here is Detector's static class
			// reference.
			if (id_detect_Lcom_google_android_gms_vision_Frame_ == IntPtr.Zero)
				id_detect_Lcom_google_android_gms_vision_Frame_ = JNIEnv.GetMethodID (class_ref, "detect", "(Lcom/google/android/gms/vision/Frame;)Landroid/util/SparseArray;");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (frame);
				// An invoker wraps a Java detector, so the call is always virtual.
				return global::Java.Lang.Object.GetObject<global::Android.Util.SparseArray> (JNIEnv.CallObjectMethod  (Handle, id_detect_Lcom_google_android_gms_vision_Frame_, __args), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

	}
}
