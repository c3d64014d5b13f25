/*
 * Exposes a Java camera-source class and its builder to managed code through JNI. Wrapper methods
 * look up and cache a Java method ID, pack arguments into JValue slots and call into Java. A
 * matching static n_ method and handler let Java call back into a managed override. The Builder is
 * constructed from a context and a detector and configured by chained setters that each return a
 * Builder; Build yields the CameraSource whose Start, Stop, Release and TakePicture calls drive
 * the camera. Invoker classes wrap Java objects that implement the shutter and picture callback
 * interfaces, checking the Java type and holding a global reference to the object's class until
 * disposed.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Android.Gms.Vision {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.google.android.gms.vision']/class[@name='CameraSource']"
	[global::Android.Runtime.Register ("com/google/android/gms/vision/CameraSource", DoNotGenerateAcw=true)]
	public class CameraSource : global::Java.Lang.Object {

		/// <summary>
		/// Starts as zero; JNIEnv.FindClass fills it through the ref argument on the first lookup,
		/// so later reads of class_ref reuse the same handle.
		/// </summary>
		internal static IntPtr java_class_handle;
		/// <summary>
		/// Class handle against which every CameraSource method ID below is resolved.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/google/android/gms/vision/CameraSource", ref java_class_handle);
			}
		}

		/// <summary>
		/// Threshold class and type together pick the dispatch path in each wrapper method. When
		/// the runtime type equals ThresholdType, the call uses normal virtual Java dispatch.
		/// Otherwise the instance is a managed subclass, and the call is made nonvirtually against
		/// this class so that the Java base implementation runs instead of re-entering the managed
		/// override.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (CameraSource); }
		}

		/// <summary>
		/// Wraps an existing Java object when a CameraSource reference crosses into managed code;
		/// transfer says whether the wrapper takes over the incoming reference.
		/// </summary>
		protected CameraSource (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.google.android.gms.vision']/class[@name='CameraSource.Builder']"
		[global::Android.Runtime.Register ("com/google/android/gms/vision/CameraSource$Builder", DoNotGenerateAcw=true)]
		public class Builder : global::Java.Lang.Object {

			/// <summary>
			/// Same lazy class-handle cache as the outer class, but for the nested Builder class,
			/// whose JNI name joins the outer and inner names with a dollar sign.
			/// </summary>
			internal static IntPtr java_class_handle;
			internal static IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("com/google/android/gms/vision/CameraSource$Builder", ref java_class_handle);
				}
			}

			/// <summary>
			/// Dispatch threshold for Builder methods; a managed subclass of Builder makes GetType
			/// differ from typeof (Builder), which routes every setter through the nonvirtual
			/// branch.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (Builder); }
			}

			/// <summary>
			/// Wraps a Builder reference that already lives in Java, such as one returned from a
			/// setter.
			/// </summary>
			protected Builder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// Constructor method ID, looked up once and shared by all instances.
			/// </summary>
			static IntPtr id_ctor_Landroid_content_Context_Lcom_google_android_gms_vision_Detector_;
			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.google.android.gms.vision']/class[@name='CameraSource.Builder']/constructor[@name='CameraSource.Builder' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='com.google.android.gms.vision.Detector']]"
			public Builder (global::Android.Content.Context context, global::Android.Gms.Vision.Detector detector) 
				: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// The base call passes a zero handle, so a nonzero Handle here means a Java
				// instance is already attached to this wrapper; the constructor returns rather
				// than creating a second one.
				if (Handle != IntPtr.Zero)
					return;

				try {
					// JNI signature for a constructor taking a Context and a Detector and
					// returning void.
					const string __id = "(Landroid/content/Context;Lcom/google/android/gms/vision/Detector;)V";
					if (id_ctor_Landroid_content_Context_Lcom_google_android_gms_vision_Detector_ == IntPtr.Zero)
						id_ctor_Landroid_content_Context_Lcom_google_android_gms_vision_Detector_ = JNIEnv.GetMethodID (class_ref, "<init>", __id);
					// Passing GetType means a managed subclass gets an instance of its own Java
					// peer class. The new local reference is handed over with TransferLocalRef,
					// making this wrapper responsible for it.
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), __id, new JValue (context), new JValue (detector)),
							JniHandleOwnership.TransferLocalRef);
					// Runs the Java constructor on the allocated instance with the same two
					// arguments; it must follow SetHandle because it reads Handle.
					JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_content_Context_Lcom_google_android_gms_vision_Detector_, new JValue (context), new JValue (detector));
				} finally {
				}
			}


			/// <summary>
			/// Delegate for Java-to-managed calls of build, created at most once by
			/// GetBuildHandler.
			/// </summary>
			static Delegate cb_build;
			static IntPtr id_build;

			/// <summary>
			/// Named in the Register attribute on Build; the runtime asks for it when a managed
			/// subclass overrides Build, so the Java method can be bound to n_Build.
			/// </summary>
			static Delegate GetBuildHandler ()
			{
				if (cb_build == null)
					cb_build = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_Build);
				return cb_build;
			}

			/// <summary>
			/// Entry point from Java. It finds the managed wrapper for the calling object without
			/// taking ownership of the caller's reference, runs the possibly overridden Build, and
			/// returns a fresh local reference to the result for Java to consume.
			/// </summary>
			static IntPtr n_Build (IntPtr jnienv, IntPtr native__this)
			{
				global::Android.Gms.Vision.CameraSource.Builder __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Vision.CameraSource.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.Build ());
			}
			#pragma warning disable 1591

			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.android.gms.vision']/class[@name='CameraSource.Builder']/method[@name='build' and count(parameter)=0]"
			[Register ("build", "()Lcom/google/android/gms/vision/CameraSource;", "GetBuildHandler")]
			public virtual Android.Gms.Vision.CameraSource Build ()
			{
				// The method ID is fetched on the first call only and reused afterwards.
				if (id_build == IntPtr.Zero)
					id_build = JNIEnv.GetMethodID (class_ref, "build", "()Lcom/google/android/gms/vision/CameraSource;");
				try {

					// For the exact type, a plain virtual call is made. For a subclass, a
					// nonvirtual call makes Java's own build run, and on that path the ID is
					// looked up on ThresholdClass each time. Either way, the returned local
					// reference is owned by the resulting wrapper.
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<Android.Gms.Vision.CameraSource> (JNIEnv.CallObjectMethod  (Handle, id_build), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<Android.Gms.Vision.CameraSource> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "build", "()Lcom/google/android/gms/vision/CameraSource;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			#pragma warning restore 1591
			/// <summary>
			/// Cached delegate and method ID for setAutoFocusEnabled, filled on first use like the
			/// build pair above.
			/// </summary>
			static Delegate cb_setAutoFocusEnabled_Z;
			static IntPtr id_setAutoFocusEnabled_Z;

			static Delegate GetSetAutoFocusEnabled_ZHandler ()
			{
				if (cb_setAutoFocusEnabled_Z == null)
					cb_setAutoFocusEnabled_Z = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool, IntPtr>) n_SetAutoFocusEnabled_Z);
				return cb_setAutoFocusEnabled_Z;
			}

			/// <summary>
			/// Java-side call into a managed override; the JNI boolean arrives already converted to
			/// bool, and the returned builder goes back as a new local reference.
			/// </summary>
			static IntPtr n_SetAutoFocusEnabled_Z (IntPtr jnienv, IntPtr native__this, bool autoFocusEnabled)
			{
				global::Android.Gms.Vision.CameraSource.Builder __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Vision.CameraSource.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.SetAutoFocusEnabled (autoFocusEnabled));
			}
			#pragma warning disable 1591

			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.android.gms.vision']/class[@name='CameraSource.Builder']/method[@name='setAutoFocusEnabled' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setAutoFocusEnabled", "(Z)Lcom/google/android/gms/vision/CameraSource$Builder;", "GetSetAutoFocusEnabled_ZHandler")]
			public virtual unsafe Android.Gms.Vision.CameraSource.Builder SetAutoFocusEnabled (bool autoFocusEnabled)
			{
				// (Z) means one boolean argument; the return type is the Builder, which lets
				// setter calls be chained.
				if (id_setAutoFocusEnabled_Z == IntPtr.Zero)
					id_setAutoFocusEnabled_Z = JNIEnv.GetMethodID (class_ref, "setAutoFocusEnabled", "(Z)Lcom/google/android/gms/vision/CameraSource$Builder;");
				try {
					// One-slot argument array on the stack, which is why the method is marked
					// unsafe; it lives only for the duration of this call.
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (autoFocusEnabled);

					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<Android.Gms.Vision.CameraSource.Builder> (JNIEnv.CallObjectMethod  (Handle, id_setAutoFocusEnabled_Z, __args), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<Android.Gms.Vision.CameraSource.Builder> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setAutoFocusEnabled", "(Z)Lcom/google/android/gms/vision/CameraSource$Builder;"), __args), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			#pragma warning restore 1591
			static Delegate cb_setFacing_I;
			static IntPtr id_setFacing_I;

			static Delegate GetSetFacing_IHandler ()
			{
				if (cb_setFacing_I == null)
					cb_setFacing_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_SetFacing_I);
				return cb_setFacing_I;
			}

			/// <summary>
			/// native_facing is the raw Java int; the C# enum cast does no range check, so any int
			/// Java sends becomes a CameraFacing holding that same number.
			/// </summary>
			static IntPtr n_SetFacing_I (IntPtr jnienv, IntPtr native__this, int native_facing)
			{
				global::Android.Gms.Vision.CameraSource.Builder __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Vision.CameraSource.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				Android.Gms.Vision.CameraFacing facing = (Android.Gms.Vision.CameraFacing) native_facing;
				return JNIEnv.ToLocalJniHandle (__this.SetFacing (facing));
			}
			#pragma warning disable 1591

			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.android.gms.vision']/class[@name='CameraSource.Builder']/method[@name='setFacing' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setFacing", "(I)Lcom/google/android/gms/vision/CameraSource$Builder;", "GetSetFacing_IHandler")]
			public virtual unsafe Android.Gms.Vision.CameraSource.Builder SetFacing (Android.Gms.Vision.CameraFacing facing)
			{
				if (id_setFacing_I == IntPtr.Zero)
					id_setFacing_I = JNIEnv.GetMethodID (class_ref, "setFacing", "(I)Lcom/google/android/gms/vision/CameraSource$Builder;");
				try {
					JValue* __args = stackalloc JValue [1];
					// The enum is sent as its underlying int to match the (I) signature, so the
					// number the CameraFacing value carries is exactly what Java receives.
					__args [0] = new JValue ((int) facing);

					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<Android.Gms.Vision.CameraSource.Builder> (JNIEnv.CallObjectMethod  (Handle, id_setFacing_I, __args), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<Android.Gms.Vision.CameraSource.Builder> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setFacing", "(I)Lcom/google/android/gms/vision/CameraSource$Builder;"), __args), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			#pragma warning restore 1591
			/// <summary>
			/// Cached delegate and method ID for setRequestedFps.
			/// </summary>
			static Delegate cb_setRequestedFps_F;
			static IntPtr id_setRequestedFps_F;

			static Delegate GetSetRequestedFps_FHandler ()
			{
				if (cb_setRequestedFps_F == null)
					cb_setRequestedFps_F = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float, IntPtr>) n_SetRequestedFps_F);
				return cb_setRequestedFps_F;
			}

			/// <summary>
			/// The float frames-per-second value from Java is passed unchanged to the managed
			/// SetRequestedFps.
			/// </summary>
			static IntPtr n_SetRequestedFps_F (IntPtr jnienv, IntPtr native__this, float fps)
			{
				global::Android.Gms.Vision.CameraSource.Builder __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Vision.CameraSource.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.SetRequestedFps (fps));
			}
			#pragma warning disable 1591

			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.android.gms.vision']/class[@name='CameraSource.Builder']/method[@name='setRequestedFps' and count(parameter)=1 and parameter[1][@type='float']]"
			[Register ("setRequestedFps", "(F)Lcom/google/android/gms/vision/CameraSource$Builder;", "GetSetRequestedFps_FHandler")]
			public virtual unsafe Android.Gms.Vision.CameraSource.Builder SetRequestedFps (float fps)
			{
				if (id_setRequestedFps_F == IntPtr.Zero)
					id_setRequestedFps_F = JNIEnv.GetMethodID (class_ref, "setRequestedFps", "(F)Lcom/google/android/gms/vision/CameraSource$Builder;");
				try {
					JValue* __args = stackalloc JValue [1];
					// No range check happens in managed code; for example 30.0f arrives in Java as
					// 30.0.
					__args [0] = new JValue (fps);

					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<Android.Gms.Vision.CameraSource.Builder> (JNIEnv.CallObjectMethod  (Handle, id_setRequestedFps_F, __args), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<Android.Gms.Vision.CameraSource.Builder> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setRequestedFps", "(F)Lcom/google/android/gms/vision/CameraSource$Builder;"), __args), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			#pragma warning restore 1591
			/// <summary>
			/// Cached delegate and method ID for setRequestedPreviewSize.
			/// </summary>
			static Delegate cb_setRequestedPreviewSize_II;
			static IntPtr id_setRequestedPreviewSize_II;

			static Delegate GetSetRequestedPreviewSize_IIHandler ()
			{
				if (cb_setRequestedPreviewSize_II == null)
					cb_setRequestedPreviewSize_II = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int, IntPtr>) n_SetRequestedPreviewSize_II);
				return cb_setRequestedPreviewSize_II;
			}

			/// <summary>
			/// Width and height arrive in that order as two ints and are forwarded to the managed
			/// method in the same order.
			/// </summary>
			static IntPtr n_SetRequestedPreviewSize_II (IntPtr jnienv, IntPtr native__this, int width, int height)
			{
				global::Android.Gms.Vision.CameraSource.Builder __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Vision.CameraSource.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.SetRequestedPreviewSize (width, height));
			}
			#pragma warning disable 1591

			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.android.gms.vision']/class[@name='CameraSource.Builder']/method[@name='setRequestedPreviewSize' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
			[Register ("setRequestedPreviewSize", "(II)Lcom/google/android/gms/vision/CameraSource$Builder;", "GetSetRequestedPreviewSize_IIHandler")]
			public virtual unsafe Android.Gms.Vision.CameraSource.Builder SetRequestedPreviewSize (int width, int height)
			{
				if (id_setRequestedPreviewSize_II == IntPtr.Zero)
					id_setRequestedPreviewSize_II = JNIEnv.GetMethodID (class_ref, "setRequestedPreviewSize", "(II)Lcom/google/android/gms/vision/CameraSource$Builder;");
				try {
					// Two slots, filled in the order of the (II) signature.
					// SetRequestedPreviewSize (1280, 720) puts 1280 in slot 0 as the width and 720
					// in slot 1 as the height; swapping them would swap the dimensions Java sees.
					JValue* __args = stackalloc JValue [2];
					__args [0] = new JValue (width);
					__args [1] = new JValue (height);

					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<Android.Gms.Vision.CameraSource.Builder> (JNIEnv.CallObjectMethod  (Handle, id_setRequestedPreviewSize_II, __args), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<Android.Gms.Vision.CameraSource.Builder> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setRequestedPreviewSize", "(II)Lcom/google/android/gms/vision/CameraSource$Builder;"), __args), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			#pragma warning restore 1591
		}

		/// <summary>
		/// The third Register argument names the invoker type that wraps Java objects implementing
		/// this interface when they are handed to managed code.
		/// </summary>
		[Register ("com/google/android/gms/vision/CameraSource$PictureCallback", "", "Android.Gms.Vision.CameraSource/IPictureCallbackInvoker")]
		public interface IPictureCallback : IJavaObject {

			#pragma warning disable 1591

			/// <summary>
			/// The handler string points at the invoker class, where the runtime finds the delegate
			/// that routes Java calls of onPictureTaken into a managed implementation; ([B)V means
			/// one byte-array argument and no return value.
			/// </summary>
			[Register ("onPictureTaken", "([B)V", "GetOnPictureTaken_arrayBHandler:Android.Gms.Vision.CameraSource/IPictureCallbackInvoker, Xamarin.GooglePlayServices.Vision")]
			void OnPictureTaken (byte[] data);

			#pragma warning restore 1591
		}

		[global::Android.Runtime.Register ("com/google/android/gms/vision/CameraSource$PictureCallback", DoNotGenerateAcw=true)]
		internal partial class IPictureCallbackInvoker : global::Java.Lang.Object, CameraSource.IPictureCallback {

			/// <summary>
			/// Interface class handle, looked up once when the type is initialized and used by
			/// Validate to test instances.
			/// </summary>
			static IntPtr java_class_ref = JNIEnv.FindClass ("com/google/android/gms/vision/CameraSource$PictureCallback");
			/// <summary>
			/// Reference to the concrete Java class of the wrapped object, owned by this instance
			/// and released in Dispose.
			/// </summary>
			IntPtr class_ref;

			/// <summary>
			/// Converts a raw handle into a managed callback, with the transfer mode deciding
			/// ownership of the handle.
			/// </summary>
			public static global::Android.Gms.Vision.CameraSource.IPictureCallback GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<global::Android.Gms.Vision.CameraSource.IPictureCallback> (handle, transfer);
			}

			/// <summary>
			/// Called inside the base-constructor argument, so a handle whose object does not
			/// implement the Java interface throws InvalidCastException before any wrapper state is
			/// set up. The message names the actual Java class and the expected interface.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.google.android.gms.vision.CameraSource.PictureCallback"));
				return handle;
			}

			/// <summary>
			/// Deletes the class global reference before base disposal and then zeroes the field,
			/// so a second Dispose skips the delete instead of freeing the same reference twice.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (class_ref);
				class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// The constructor converts the local class reference from GetObjectClass into a global
			/// one, because a local reference stops being valid once the current JNI frame ends. It
			/// then deletes the local copy at once.
			/// </summary>
			public IPictureCallbackInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
				class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			/// <summary>
			/// Unlike the bound classes, the threshold class here is the object's own runtime
			/// class, so method lookups resolve against the concrete implementation of the
			/// interface.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (IPictureCallbackInvoker); }
			}

			IntPtr id_onPictureTaken_arrayB;
			static Delegate cb_onPictureTaken_arrayB;
#pragma warning disable 1591

			/// <summary>
			/// Java calls this when a picture is delivered. The Java byte array is copied into a
			/// new managed array and the managed callback runs on it. The managed contents are then
			/// copied back into the Java array, so edits made by the callback show on the Java
			/// side. When data comes back null, the copy back is skipped.
			/// </summary>
			unsafe static void n_OnPictureTaken_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_data)
			{
				global::Android.Gms.Vision.CameraSource.IPictureCallback __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Vision.CameraSource.IPictureCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				byte[] data = (byte[]) JNIEnv.GetArray (native_data, JniHandleOwnership.DoNotTransfer, typeof (byte));
				__this.OnPictureTaken (data);
				if (data != null)
					JNIEnv.CopyArray (data, native_data);
			}
#pragma warning restore 1591

			/// <summary>
			/// Builds the onPictureTaken delegate once; the Register attribute on IPictureCallback
			/// names this method.
			/// </summary>
			static Delegate GetOnPictureTaken_arrayBHandler ()
			{
				if (cb_onPictureTaken_arrayB == null)
					cb_onPictureTaken_arrayB = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnPictureTaken_arrayB);
				return cb_onPictureTaken_arrayB;
			}

			/// <summary>
			/// Managed-to-Java direction: the bytes go to Java as a new array, and what the Java
			/// callback leaves in it is copied back before the array's local reference is freed.
			/// </summary>
			public unsafe void OnPictureTaken (byte[] data)
			{
				if (id_onPictureTaken_arrayB == IntPtr.Zero)
					id_onPictureTaken_arrayB = JNIEnv.GetMethodID (class_ref, "onPictureTaken", "([B)V");
				IntPtr native_data = JNIEnv.NewArray (data);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_data);
					JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onPictureTaken_arrayB, __args);
				} finally {
					if (data != null)
						JNIEnv.CopyArray (native_data, data);
					JNIEnv.DeleteLocalRef (native_data);
				}
			}
		}

		/// <summary>
		/// As with the picture callback, Register names the invoker that wraps Java
		/// shutter-callback objects.
		/// </summary>
		[Register ("com/google/android/gms/vision/CameraSource$ShutterCallback", "", "Android.Gms.Vision.CameraSource/IShutterCallbackInvoker")]
		public interface IShutterCallback : IJavaObject {

			#pragma warning disable 1591

			/// <summary>
			/// ()V means no arguments and no return value; the named handler lives on the invoker.
			/// </summary>
			[Register ("onShutter", "()V", "GetOnShutterHandler:Android.Gms.Vision.CameraSource/IShutterCallbackInvoker, Xamarin.GooglePlayServices.Vision")]
			void OnShutter ();

			#pragma warning restore 1591
		}

		/// <summary>
		/// Wraps a Java object implementing the shutter callback so managed code can call it;
		/// validation, class-reference handling and disposal mirror the picture-callback invoker.
		/// </summary>
		[global::Android.Runtime.Register ("com/google/android/gms/vision/CameraSource$ShutterCallback", DoNotGenerateAcw=true)]
		internal class IShutterCallbackInvoker : global::Java.Lang.Object, CameraSource.IShutterCallback {

			/// <summary>
			/// Interface class handle resolved once, when the type is initialized, for the type
			/// test in Validate.
			/// </summary>
			static IntPtr java_class_ref = JNIEnv.FindClass ("com/google/android/gms/vision/CameraSource$ShutterCallback");
			IntPtr class_ref;

			public static global::Android.Gms.Vision.CameraSource.IShutterCallback GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<global::Android.Gms.Vision.CameraSource.IShutterCallback> (handle, transfer);
			}

			/// <summary>
			/// Rejects handles whose object does not implement the Java shutter callback, throwing
			/// before the base constructor stores the handle.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.google.android.gms.vision.CameraSource.ShutterCallback"));
				return handle;
			}

			/// <summary>
			/// Releases the per-instance class global reference; zeroing it keeps a repeated
			/// Dispose from deleting it again.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (class_ref);
				class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// Stores a global reference to the concrete class of the validated object and frees
			/// the temporary local reference right away.
			/// </summary>
			public IShutterCallbackInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
				class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (IShutterCallbackInvoker); }
			}

			/// <summary>
			/// Held per instance rather than statically, because it is resolved against this
			/// instance's own class_ref, and different implementations can have different classes.
			/// </summary>
			IntPtr id_onShutter;
			static Delegate cb_onShutter;
#pragma warning disable 1591

			static Delegate GetOnShutterHandler ()
			{
				if (cb_onShutter == null)
					cb_onShutter = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnShutter);
				return cb_onShutter;
			}

			/// <summary>
			/// Entry from Java: recovers the managed implementation for the calling object without
			/// taking over its reference, then invokes OnShutter.
			/// </summary>
			static void n_OnShutter (IntPtr jnienv, IntPtr native__this)
			{
				global::Android.Gms.Vision.CameraSource.IShutterCallback __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Vision.CameraSource.IShutterCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.OnShutter ();
			}

			/// <summary>
			/// Managed-to-Java direction: looks up onShutter on the concrete class on first use,
			/// then calls it on the wrapped Java object with a normal virtual call.
			/// </summary>
			public void OnShutter ()
			{
				if (id_onShutter == IntPtr.Zero)
					id_onShutter = JNIEnv.GetMethodID (class_ref, "onShutter", "()V");
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onShutter);
			}
#pragma warning restore 1591
		}
		/// <summary>
		/// Cached delegate and method ID for the camera-facing getter.
		/// </summary>
		static Delegate cb_getCameraFacing;
		static IntPtr id_getCameraFacing;

		static Delegate GetGetCameraFacingHandler ()
		{
			if (cb_getCameraFacing == null)
				cb_getCameraFacing = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetCameraFacing);
			return cb_getCameraFacing;
		}

		/// <summary>
		/// Returns the managed override's facing to Java as its underlying int, reversing the cast
		/// made when reading from Java.
		/// </summary>
		static int n_GetCameraFacing (IntPtr jnienv, IntPtr native__this)
		{
			global::Android.Gms.Vision.CameraSource __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Vision.CameraSource> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return (int) __this.CameraFacing;
		}
		#pragma warning disable 1591

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.android.gms.vision']/class[@name='CameraSource']/method[@name='getCameraFacing' and count(parameter)=0]"
		public virtual Android.Gms.Vision.CameraFacing CameraFacing {
			[Register ("getCameraFacing", "()I", "GetGetCameraFacingHandler")]
			get {
				if (id_getCameraFacing == IntPtr.Zero)
					id_getCameraFacing = JNIEnv.GetMethodID (class_ref, "getCameraFacing", "()I");
				try {
					if (GetType () == ThresholdType)
						return (Android.Gms.Vision.CameraFacing) JNIEnv.CallIntMethod (Handle, id_getCameraFacing);
					else
						return (Android.Gms.Vision.CameraFacing) JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCameraFacing", "()I"));
				} finally {
				}
			}
		}

		#pragma warning restore 1591
		/// <summary>
		/// Cached delegate and method ID for getPreviewSize.
		/// </summary>
		static Delegate cb_getPreviewSize;
		static IntPtr id_getPreviewSize;

		static Delegate GetGetPreviewSizeHandler ()
		{
			if (cb_getPreviewSize == null)
				cb_getPreviewSize = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetPreviewSize);
			return cb_getPreviewSize;
		}

		/// <summary>
		/// Hands the managed PreviewSize back to Java as a new local reference.
		/// </summary>
		static IntPtr n_GetPreviewSize (IntPtr jnienv, IntPtr native__this)
		{
			global::Android.Gms.Vision.CameraSource __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Vision.CameraSource> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.PreviewSize);
		}
		#pragma warning disable 1591

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.android.gms.vision']/class[@name='CameraSource']/method[@name='getPreviewSize' and count(parameter)=0]"
		public virtual global::Android.Gms.Common.Images.Size PreviewSize {
			// The Java Size object comes back as a local reference whose ownership moves to the
			// managed Size wrapper.
			[Register ("getPreviewSize", "()Lcom/google/android/gms/common/images/Size;", "GetGetPreviewSizeHandler")]
			get {
				if (id_getPreviewSize == IntPtr.Zero)
					id_getPreviewSize = JNIEnv.GetMethodID (class_ref, "getPreviewSize", "()Lcom/google/android/gms/common/images/Size;");
				try {
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Android.Gms.Common.Images.Size> (JNIEnv.CallObjectMethod (Handle, id_getPreviewSize), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Android.Gms.Common.Images.Size> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getPreviewSize", "()Lcom/google/android/gms/common/images/Size;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		#pragma warning restore 1591
		static Delegate cb_release;
		static IntPtr id_release;

		static Delegate GetReleaseHandler ()
		{
			if (cb_release == null)
				cb_release = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Release);
			return cb_release;
		}

		/// <summary>
		/// Java-side entry that runs a managed override of Release.
		/// </summary>
		static void n_Release (IntPtr jnienv, IntPtr native__this)
		{
			global::Android.Gms.Vision.CameraSource __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Vision.CameraSource> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Release ();
		}
		#pragma warning disable 1591

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.android.gms.vision']/class[@name='CameraSource']/method[@name='release' and count(parameter)=0]"
		[Register ("release", "()V", "GetReleaseHandler")]
		public virtual void Release ()
		{
			// Both branches call the void release method; only the dispatch style differs,
			// nonvirtual when the instance is a managed subclass.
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

		#pragma warning restore 1591
		static Delegate cb_start;
		static IntPtr id_start;

		static Delegate GetStartHandler ()
		{
			if (cb_start == null)
				cb_start = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_Start);
			return cb_start;
		}

		/// <summary>
		/// Returns the CameraSource from the managed Start to Java as a new local reference.
		/// </summary>
		static IntPtr n_Start (IntPtr jnienv, IntPtr native__this)
		{
			global::Android.Gms.Vision.CameraSource __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Vision.CameraSource> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Start ());
		}
		#pragma warning disable 1591

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.android.gms.vision']/class[@name='CameraSource']/method[@name='start' and count(parameter)=0]"
		[Register ("start", "()Lcom/google/android/gms/vision/CameraSource;", "GetStartHandler")]
		public virtual Android.Gms.Vision.CameraSource Start ()
		{
			// Its ID is kept apart from the SurfaceHolder overload because the two JNI signatures
			// differ.
			if (id_start == IntPtr.Zero)
				id_start = JNIEnv.GetMethodID (class_ref, "start", "()Lcom/google/android/gms/vision/CameraSource;");
			try {

				// The CameraSource Java returns is wrapped with TransferLocalRef, so the wrapper
				// takes over that local reference.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<Android.Gms.Vision.CameraSource> (JNIEnv.CallObjectMethod  (Handle, id_start), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<Android.Gms.Vision.CameraSource> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "start", "()Lcom/google/android/gms/vision/CameraSource;")), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		#pragma warning restore 1591
		/// <summary>
		/// Cached delegate and method ID for the start overload taking a SurfaceHolder; the names
		/// encode the parameter type to keep them apart from the no-argument overload.
		/// </summary>
		static Delegate cb_start_Landroid_view_SurfaceHolder_;
		static IntPtr id_start_Landroid_view_SurfaceHolder_;

		static Delegate GetStart_Landroid_view_SurfaceHolder_Handler ()
		{
			if (cb_start_Landroid_view_SurfaceHolder_ == null)
				cb_start_Landroid_view_SurfaceHolder_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_Start_Landroid_view_SurfaceHolder_);
			return cb_start_Landroid_view_SurfaceHolder_;
		}

		/// <summary>
		/// Wraps both the calling object and the incoming SurfaceHolder without taking ownership of
		/// either, since those references belong to the Java caller.
		/// </summary>
		static IntPtr n_Start_Landroid_view_SurfaceHolder_ (IntPtr jnienv, IntPtr native__this, IntPtr native_surfaceHolder)
		{
			global::Android.Gms.Vision.CameraSource __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Vision.CameraSource> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Views.ISurfaceHolder surfaceHolder = global::Java.Lang.Object.GetObject<global::Android.Views.ISurfaceHolder> (native_surfaceHolder, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.Start (surfaceHolder));
			return __ret;
		}
		#pragma warning disable 1591

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.android.gms.vision']/class[@name='CameraSource']/method[@name='start' and count(parameter)=1 and parameter[1][@type='android.view.SurfaceHolder']]"
		[Register ("start", "(Landroid/view/SurfaceHolder;)Lcom/google/android/gms/vision/CameraSource;", "GetStart_Landroid_view_SurfaceHolder_Handler")]
		public virtual unsafe global::Android.Gms.Vision.CameraSource Start (global::Android.Views.ISurfaceHolder surfaceHolder)
		{
			if (id_start_Landroid_view_SurfaceHolder_ == IntPtr.Zero)
				id_start_Landroid_view_SurfaceHolder_ = JNIEnv.GetMethodID (class_ref, "start", "(Landroid/view/SurfaceHolder;)Lcom/google/android/gms/vision/CameraSource;");
			// A local reference to the holder is made for the call; it is created before try so
			// that finally can always delete it.
			IntPtr native_surfaceHolder = JNIEnv.ToLocalJniHandle (surfaceHolder);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_surfaceHolder);

				global::Android.Gms.Vision.CameraSource __ret;
				if (GetType () == ThresholdType)
					__ret = global::Java.Lang.Object.GetObject<global::Android.Gms.Vision.CameraSource> (JNIEnv.CallObjectMethod  (Handle, id_start_Landroid_view_SurfaceHolder_, __args), JniHandleOwnership.TransferLocalRef);
				else
					__ret = global::Java.Lang.Object.GetObject<global::Android.Gms.Vision.CameraSource> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "start", "(Landroid/view/SurfaceHolder;)Lcom/google/android/gms/vision/CameraSource;"), __args), JniHandleOwnership.TransferLocalRef);
			// The result is held in __ret and returned inside try, so the finally block frees the
			// holder reference only after the Java call has finished.
			return __ret;
			} finally {
				// Runs on both normal return and exception, so the holder's local reference never
				// outlives this call.
				JNIEnv.DeleteLocalRef (native_surfaceHolder);
			}
		}

		#pragma warning restore 1591
		static Delegate cb_stop;
		static IntPtr id_stop;

		static Delegate GetStopHandler ()
		{
			if (cb_stop == null)
				cb_stop = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Stop);
			return cb_stop;
		}

		/// <summary>
		/// Java-side entry that runs a managed override of Stop.
		/// </summary>
		static void n_Stop (IntPtr jnienv, IntPtr native__this)
		{
			global::Android.Gms.Vision.CameraSource __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Vision.CameraSource> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Stop ();
		}
		#pragma warning disable 1591

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.android.gms.vision']/class[@name='CameraSource']/method[@name='stop' and count(parameter)=0]"
		[Register ("stop", "()V", "GetStopHandler")]
		public virtual void Stop ()
		{
			// Same two-branch dispatch as Release, calling the void stop method with no arguments.
			if (id_stop == IntPtr.Zero)
				id_stop = JNIEnv.GetMethodID (class_ref, "stop", "()V");
			try {

				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_stop);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "stop", "()V"));
			} finally {
			}
		}

		#pragma warning restore 1591
		/// <summary>
		/// Cached delegate and method ID for takePicture; the long names spell out both callback
		/// parameter types.
		/// </summary>
		static Delegate cb_takePicture_Lcom_google_android_gms_vision_CameraSource_ShutterCallback_Lcom_google_android_gms_vision_CameraSource_PictureCallback_;
		static IntPtr id_takePicture_Lcom_google_android_gms_vision_CameraSource_ShutterCallback_Lcom_google_android_gms_vision_CameraSource_PictureCallback_;

		static Delegate GetTakePicture_Lcom_google_android_gms_vision_CameraSource_ShutterCallback_Lcom_google_android_gms_vision_CameraSource_PictureCallback_Handler ()
		{
			if (cb_takePicture_Lcom_google_android_gms_vision_CameraSource_ShutterCallback_Lcom_google_android_gms_vision_CameraSource_PictureCallback_ == null)
				cb_takePicture_Lcom_google_android_gms_vision_CameraSource_ShutterCallback_Lcom_google_android_gms_vision_CameraSource_PictureCallback_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_TakePicture_Lcom_google_android_gms_vision_CameraSource_ShutterCallback_Lcom_google_android_gms_vision_CameraSource_PictureCallback_);
			return cb_takePicture_Lcom_google_android_gms_vision_CameraSource_ShutterCallback_Lcom_google_android_gms_vision_CameraSource_PictureCallback_;
		}

		/// <summary>
		/// Java-side entry: wraps the shutter and picture callback references without taking
		/// ownership and passes them to the managed TakePicture.
		/// </summary>
		static void n_TakePicture_Lcom_google_android_gms_vision_CameraSource_ShutterCallback_Lcom_google_android_gms_vision_CameraSource_PictureCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_shutter, IntPtr native_jpeg)
		{
			global::Android.Gms.Vision.CameraSource __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Vision.CameraSource> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Gms.Vision.CameraSource.IShutterCallback shutter = global::Java.Lang.Object.GetObject<global::Android.Gms.Vision.CameraSource.IShutterCallback> (native_shutter, JniHandleOwnership.DoNotTransfer);
			global::Android.Gms.Vision.CameraSource.IPictureCallback jpeg = global::Java.Lang.Object.GetObject<global::Android.Gms.Vision.CameraSource.IPictureCallback> (native_jpeg, JniHandleOwnership.DoNotTransfer);
			__this.TakePicture (shutter, jpeg);
		}
		#pragma warning disable 1591

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.android.gms.vision']/class[@name='CameraSource']/method[@name='takePicture' and count(parameter)=2 and parameter[1][@type='com.google.android.gms.vision.CameraSource.ShutterCallback'] and parameter[2][@type='com.google.android.gms.vision.CameraSource.PictureCallback']]"
		[Register ("takePicture", "(Lcom/google/android/gms/vision/CameraSource$ShutterCallback;Lcom/google/android/gms/vision/CameraSource$PictureCallback;)V", "GetTakePicture_Lcom_google_android_gms_vision_CameraSource_ShutterCallback_Lcom_google_android_gms_vision_CameraSource_PictureCallback_Handler")]
		public virtual unsafe void TakePicture (global::Android.Gms.Vision.CameraSource.IShutterCallback shutter, global::Android.Gms.Vision.CameraSource.IPictureCallback jpeg)
		{
			if (id_takePicture_Lcom_google_android_gms_vision_CameraSource_ShutterCallback_Lcom_google_android_gms_vision_CameraSource_PictureCallback_ == IntPtr.Zero)
				id_takePicture_Lcom_google_android_gms_vision_CameraSource_ShutterCallback_Lcom_google_android_gms_vision_CameraSource_PictureCallback_ = JNIEnv.GetMethodID (class_ref, "takePicture", "(Lcom/google/android/gms/vision/CameraSource$ShutterCallback;Lcom/google/android/gms/vision/CameraSource$PictureCallback;)V");
			// Each callback gets its own local reference for the duration of the call; finally
			// releases both whether or not the Java call throws.
			IntPtr native_shutter = JNIEnv.ToLocalJniHandle (shutter);
			IntPtr native_jpeg = JNIEnv.ToLocalJniHandle (jpeg);
			try {
				// Slot order must follow the signature: the shutter callback first, then the
				// picture callback.
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (native_shutter);
				__args [1] = new JValue (native_jpeg);

				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_takePicture_Lcom_google_android_gms_vision_CameraSource_ShutterCallback_Lcom_google_android_gms_vision_CameraSource_PictureCallback_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "takePicture", "(Lcom/google/android/gms/vision/CameraSource$ShutterCallback;Lcom/google/android/gms/vision/CameraSource$PictureCallback;)V"), __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_shutter);
				JNIEnv.DeleteLocalRef (native_jpeg);
			}
		}

		#pragma warning restore 1591
	}
}
