/*
 * Wraps a Java focusing processor class and its nested Builder. Java calls to selectFocus arrive
 * through n_SelectFocus, which wraps the detections and returns the int chosen by the .NET
 * SelectFocus. Builder.Build calls the Java build method and wraps the processor it returns.
 * n_Build and n_SetMaxGapFrames carry Java calls on a builder back into the .NET Build and
 * SetMaxGapFrames and turn their results into local JNI handles for Java.
 */
using System;
using Android.Runtime;

namespace Android.Gms.Vision.Faces {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.google.android.gms.vision.face']/class[@name='LargestFaceFocusingProcessor']"
	[global::Android.Runtime.Register ("com/google/android/gms/vision/face/LargestFaceFocusingProcessor", DoNotGenerateAcw=true)]
	public partial class LargestFaceFocusingProcessor : FocusingProcessor {
		/// <summary>
		/// Holds the selectFocus callback delegate once GetSelectFocus..Handler has built it.
		/// </summary>
		static Delegate cb_selectFocus_Lcom_google_android_gms_vision_Detector_Detections_;

		internal static new IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/google/android/gms/vision/face/LargestFaceFocusingProcessor", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (LargestFaceFocusingProcessor); }
		}

		/// <summary>
		/// Wraps an existing Java processor object; transfer decides whether the reference is taken
		/// over.
		/// </summary>
		protected LargestFaceFocusingProcessor (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static IntPtr id_ctor_Lcom_google_android_gms_vision_Detector_Lcom_google_android_gms_vision_Tracker_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.google.android.gms.vision.face']/class[@name='LargestFaceFocusingProcessor']/constructor[@name='LargestFaceFocusingProcessor' and count(parameter)=2 and parameter[1][@type='com.google.android.gms.vision.Detector&lt;T&gt;'] and parameter[2][@type='com.google.android.gms.vision.Tracker&lt;T&gt;']]"
		[Register (".ctor", "(Lcom/google/android/gms/vision/Detector;Lcom/google/android/gms/vision/Tracker;)V", "")]
		public unsafe LargestFaceFocusingProcessor (global::Android.Gms.Vision.Detector detector, global::Android.Gms.Vision.Tracker tracker)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (detector);
				__args [1] = new JValue (tracker);

				// A .NET subclass gets an instance of the Java class generated for it, so Java's
				// calls reach its overrides.
				if (GetType () != typeof (LargestFaceFocusingProcessor)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "(Lcom/google/android/gms/vision/Detector;Lcom/google/android/gms/vision/Tracker;)V", __args),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "(Lcom/google/android/gms/vision/Detector;Lcom/google/android/gms/vision/Tracker;)V", __args);
					return;
				}

				if (id_ctor_Lcom_google_android_gms_vision_Detector_Lcom_google_android_gms_vision_Tracker_ == IntPtr.Zero)
					id_ctor_Lcom_google_android_gms_vision_Detector_Lcom_google_android_gms_vision_Tracker_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Lcom/google/android/gms/vision/Detector;Lcom/google/android/gms/vision/Tracker;)V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor_Lcom_google_android_gms_vision_Detector_Lcom_google_android_gms_vision_Tracker_, __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Lcom_google_android_gms_vision_Detector_Lcom_google_android_gms_vision_Tracker_, __args);
			} finally {
			}
		}

		#pragma warning disable 0169
		/// <summary>
		/// Builds the delegate on first request and returns the cached one after that.
		/// </summary>
		static Delegate GetSelectFocus_Lcom_google_android_gms_vision_Detector_Detections_Handler ()
		{
			if (cb_selectFocus_Lcom_google_android_gms_vision_Detector_Detections_ == null)
				cb_selectFocus_Lcom_google_android_gms_vision_Detector_Detections_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int>) n_SelectFocus_Lcom_google_android_gms_vision_Detector_Detections_);
			return cb_selectFocus_Lcom_google_android_gms_vision_Detector_Detections_;
		}

		static int n_SelectFocus_Lcom_google_android_gms_vision_Detector_Detections_ (IntPtr jnienv, IntPtr native__this, IntPtr native_detections)
		{
			// Wraps native__this without taking ownership, since the Java caller keeps its
			// reference.
			global::Android.Gms.Vision.Faces.LargestFaceFocusingProcessor __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Vision.Faces.LargestFaceFocusingProcessor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The detections argument is wrapped the same way, with ownership left with the Java
			// caller.
			global::Android.Gms.Vision.Detector.Detections detections = global::Java.Lang.Object.GetObject<global::Android.Gms.Vision.Detector.Detections> (native_detections, JniHandleOwnership.DoNotTransfer);
			// The int from SelectFocus is returned to Java as the result of selectFocus.
			int __ret = __this.SelectFocus (detections);
			return __ret;
		}
		#pragma warning restore 0169

		static IntPtr id_selectFocus_Lcom_google_android_gms_vision_Detector_Detections_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.android.gms.vision.face']/class[@name='LargestFaceFocusingProcessor']/method[@name='selectFocus' and count(parameter)=1 and parameter[1][@type='com.google.android.gms.vision.Detector.Detections&lt;com.google.android.gms.vision.face.Face&gt;']]"
		[Register ("selectFocus", "(Lcom/google/android/gms/vision/Detector$Detections;)I", "GetSelectFocus_Lcom_google_android_gms_vision_Detector_Detections_Handler")]
		public override unsafe int SelectFocus (global::Android.Gms.Vision.Detector.Detections detections)
		{
			if (id_selectFocus_Lcom_google_android_gms_vision_Detector_Detections_ == IntPtr.Zero)
				id_selectFocus_Lcom_google_android_gms_vision_Detector_Detections_ = JNIEnv.GetMethodID (class_ref, "selectFocus", "(Lcom/google/android/gms/vision/Detector$Detections;)I");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (detections);

				// A virtual call for the exact type; a .NET subclass calls the Java selectFocus
				// non-virtually, so its override can call base without recursing.
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod  (Handle, id_selectFocus_Lcom_google_android_gms_vision_Detector_Detections_, __args);
				else
					return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "selectFocus", "(Lcom/google/android/gms/vision/Detector$Detections;)I"), __args);
			} finally {
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.google.android.gms.vision.face']/class[@name='LargestFaceFocusingProcessor.Builder']"
		[global::Android.Runtime.Register ("com/google/android/gms/vision/face/LargestFaceFocusingProcessor$Builder", DoNotGenerateAcw=true)]
		public partial class Builder : global::Java.Lang.Object {
			/// <summary>
			/// Holds the build callback delegate once GetBuildHandler has created it.
			/// </summary>
			static Delegate cb_build;

			/// <summary>
			/// Builder keeps its own class handle, separate from the processor's; new hides the
			/// inherited member of the same name.
			/// </summary>
			internal new static IntPtr java_class_handle;
			internal new static IntPtr class_ref {
				get {
					// JNI names a nested Java class with $, so the builder is found as an inner
					// class of the processor class.
					return JNIEnv.FindClass ("com/google/android/gms/vision/face/LargestFaceFocusingProcessor$Builder", ref java_class_handle);
				}
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (Builder); }
			}

			/// <summary>
			/// Wraps an existing Java builder; transfer decides whether the reference is taken
			/// over.
			/// </summary>
			protected Builder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			static IntPtr id_ctor_Lcom_google_android_gms_vision_Detector_Lcom_google_android_gms_vision_Tracker_;
			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.google.android.gms.vision.face']/class[@name='LargestFaceFocusingProcessor.Builder']/constructor[@name='LargestFaceFocusingProcessor.Builder' and count(parameter)=2 and parameter[1][@type='com.google.android.gms.vision.Detector&lt;T&gt;'] and parameter[2][@type='com.google.android.gms.vision.Tracker&lt;T&gt;']]"
			[Register (".ctor", "(Lcom/google/android/gms/vision/Detector;Lcom/google/android/gms/vision/Tracker;)V", "")]
			public unsafe Builder (global::Android.Gms.Vision.Detector detector, global::Android.Gms.Vision.Tracker tracker)
				: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				if (Handle != IntPtr.Zero)
					return;

				try {
					JValue* __args = stackalloc JValue [2];
					__args [0] = new JValue (detector);
					__args [1] = new JValue (tracker);

					// A .NET subclass gets an instance of the Java class generated for it, so Java's
					// calls reach its overrides.
					if (GetType () != typeof (Builder)) {
						SetHandle (
								JNIEnv.StartCreateInstance (GetType (), "(Lcom/google/android/gms/vision/Detector;Lcom/google/android/gms/vision/Tracker;)V", __args),
								JniHandleOwnership.TransferLocalRef);
						JNIEnv.FinishCreateInstance (Handle, "(Lcom/google/android/gms/vision/Detector;Lcom/google/android/gms/vision/Tracker;)V", __args);
						return;
					}

					if (id_ctor_Lcom_google_android_gms_vision_Detector_Lcom_google_android_gms_vision_Tracker_ == IntPtr.Zero)
						id_ctor_Lcom_google_android_gms_vision_Detector_Lcom_google_android_gms_vision_Tracker_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Lcom/google/android/gms/vision/Detector;Lcom/google/android/gms/vision/Tracker;)V");
					SetHandle (
							JNIEnv.StartCreateInstance (class_ref, id_ctor_Lcom_google_android_gms_vision_Detector_Lcom_google_android_gms_vision_Tracker_, __args),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Lcom_google_android_gms_vision_Detector_Lcom_google_android_gms_vision_Tracker_, __args);
				} finally {
				}
			}

			#pragma warning disable 0169
			static Delegate GetBuildHandler ()
			{
				// The delegate is created on first request and cached for later ones.
				if (cb_build == null)
					cb_build = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_Build);
				return cb_build;
			}
			#pragma warning restore 0169

			static IntPtr id_build;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.android.gms.vision.face']/class[@name='LargestFaceFocusingProcessor.Builder']/method[@name='build' and count(parameter)=0]"
			[Register ("build", "()Lcom/google/android/gms/vision/face/LargestFaceFocusingProcessor;", "GetBuildHandler")]
			public virtual global::Android.Gms.Vision.Faces.LargestFaceFocusingProcessor Build ()
			{
				// The method ID is cached after the first call.
				if (id_build == IntPtr.Zero)
					id_build = JNIEnv.GetMethodID (class_ref, "build", "()Lcom/google/android/gms/vision/face/LargestFaceFocusingProcessor;");
				try {
					// An exact-type builder gets a virtual call, while a .NET subclass gets a
					// non-virtual one so its override can reach the Java build without recursing.
					// Either way the returned local reference is taken over by the processor
					// wrapper.
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Android.Gms.Vision.Faces.LargestFaceFocusingProcessor> (JNIEnv.CallObjectMethod  (Handle, id_build), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Android.Gms.Vision.Faces.LargestFaceFocusingProcessor> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "build", "()Lcom/google/android/gms/vision/face/LargestFaceFocusingProcessor;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			static IntPtr n_Build (IntPtr jnienv, IntPtr native__this)
			{
				global::Android.Gms.Vision.Faces.LargestFaceFocusingProcessor.Builder __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Vision.Faces.LargestFaceFocusingProcessor.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Calls the .NET Build and converts the processor into a new local JNI handle,
				// because Java receives the method's result as a handle.
				return JNIEnv.ToLocalJniHandle (__this.Build ());
			}

			#pragma warning disable 0169
			static Delegate GetSetMaxGapFrames_IHandler ()
			{
				// Builds and caches the setMaxGapFrames callback delegate, which takes an int and
				// returns a handle.
				if (cb_setMaxGapFrames_I == null)
					cb_setMaxGapFrames_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_SetMaxGapFrames_I);
				return cb_setMaxGapFrames_I;
			}

			static IntPtr n_SetMaxGapFrames_I (IntPtr jnienv, IntPtr native__this, int maxGapFrames)
			{
				global::Android.Gms.Vision.Faces.LargestFaceFocusingProcessor.Builder __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Vision.Faces.LargestFaceFocusingProcessor.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Passes the frame count unchanged to SetMaxGapFrames and returns the result to
				// Java as a local handle.
				return JNIEnv.ToLocalJniHandle (__this.SetMaxGapFrames (maxGapFrames));
			}
			#pragma warning restore 0169

			static IntPtr id_setMaxGapFrames_I;
			static Delegate cb_setMaxGapFrames_I;

			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.android.gms.vision.face']/class[@name='LargestFaceFocusingProcessor.Builder']/method[@name='setMaxGapFrames' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setMaxGapFrames", "(I)Lcom/google/android/gms/vision/face/LargestFaceFocusingProcessor$Builder;", "GetSetMaxGapFrames_IHandler")]
			public virtual unsafe global::Android.Gms.Vision.Faces.LargestFaceFocusingProcessor.Builder SetMaxGapFrames (int maxGapFrames)
			{
				if (id_setMaxGapFrames_I == IntPtr.Zero)
					id_setMaxGapFrames_I = JNIEnv.GetMethodID (class_ref, "setMaxGapFrames", "(I)Lcom/google/android/gms/vision/face/LargestFaceFocusingProcessor$Builder;");
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (maxGapFrames);

					// Java returns the same builder, which maps back to this wrapper.
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Android.Gms.Vision.Faces.LargestFaceFocusingProcessor.Builder> (JNIEnv.CallObjectMethod  (Handle, id_setMaxGapFrames_I, __args), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Android.Gms.Vision.Faces.LargestFaceFocusingProcessor.Builder> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setMaxGapFrames", "(I)Lcom/google/android/gms/vision/face/LargestFaceFocusingProcessor$Builder;"), __args), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}
	}
}
