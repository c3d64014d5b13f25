/*
 * Wraps a Java face record so .NET code can read and write its centre coordinates, width, height,
 * id and version code directly on the Java object. No value is held on the .NET side, so every get
 * or set is a JNI field access against Handle. Each property caches its JNI field ID in a static
 * on first use, and every lookup goes through class_ref, which caches the Java class handle.
 * DescribeContents calls out to Java. The n_ methods and their handler getters form the reverse
 * path, so Java calls to describeContents and writeToParcel land on this object's .NET methods.
 */
using System;
using Android.Runtime;

namespace Android.Gms.Vision.Faces.Internal.Client {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.google.android.gms.vision.face.internal.client']/class[@name='FaceParcel']"
	[global::Android.Runtime.Register ("com/google/android/gms/vision/face/internal/client/FaceParcel", DoNotGenerateAcw=true)]
	public partial class FaceParcel : global::Java.Lang.Object, global::Android.Gms.Common.Internal.SafeParcel.ISafeParcelable {

		/// <summary>
		/// Cached JNI field ID for centerX. It stays zero until the getter or setter first runs;
		/// both accessors fill and share it, so later accesses skip the lookup by name.
		/// </summary>
		static IntPtr id_centerX_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.google.android.gms.vision.face.internal.client']/class[@name='FaceParcel']/field[@name='centerX']"
		[Register ("centerX")]
		public float CenterX {
			get {
				// The "F" signature asks JNI for a float field; it must match the Java field's
				// declared type or the lookup fails.
				if (id_centerX_jfieldId == IntPtr.Zero)
					id_centerX_jfieldId = JNIEnv.GetFieldID (class_ref, "centerX", "F");
				// The value is read fresh from the Java object on every access rather than copied
				// into .NET, so a change made on the Java side shows up on the next read.
				return JNIEnv.GetFloatField (Handle, id_centerX_jfieldId);
			}
			set {
				if (id_centerX_jfieldId == IntPtr.Zero)
					id_centerX_jfieldId = JNIEnv.GetFieldID (class_ref, "centerX", "F");
				try {
					// Writes into the Java object's field itself, so Java code holding the same
					// object sees the new value.
					JNIEnv.SetField (Handle, id_centerX_jfieldId, value);
				} finally {
				}
			}
		}

		/// <summary>
		/// Same caching scheme as centerX, applied to centerY and shared by both accessors.
		/// </summary>
		static IntPtr id_centerY_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.google.android.gms.vision.face.internal.client']/class[@name='FaceParcel']/field[@name='centerY']"
		[Register ("centerY")]
		public float CenterY {
			get {
				if (id_centerY_jfieldId == IntPtr.Zero)
					id_centerY_jfieldId = JNIEnv.GetFieldID (class_ref, "centerY", "F");
				return JNIEnv.GetFloatField (Handle, id_centerY_jfieldId);
			}
			set {
				if (id_centerY_jfieldId == IntPtr.Zero)
					id_centerY_jfieldId = JNIEnv.GetFieldID (class_ref, "centerY", "F");
				try {
					JNIEnv.SetField (Handle, id_centerY_jfieldId, value);
				} finally {
				}
			}
		}

		static IntPtr id_height_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.google.android.gms.vision.face.internal.client']/class[@name='FaceParcel']/field[@name='height']"
		[Register ("height")]
		public float Height {
			get {
				if (id_height_jfieldId == IntPtr.Zero)
					id_height_jfieldId = JNIEnv.GetFieldID (class_ref, "height", "F");
				return JNIEnv.GetFloatField (Handle, id_height_jfieldId);
			}
			set {
				if (id_height_jfieldId == IntPtr.Zero)
					id_height_jfieldId = JNIEnv.GetFieldID (class_ref, "height", "F");
				try {
					JNIEnv.SetField (Handle, id_height_jfieldId, value);
				} finally {
				}
			}
		}

		static IntPtr id_id_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.google.android.gms.vision.face.internal.client']/class[@name='FaceParcel']/field[@name='id']"
		[Register ("id")]
		public int Id {
			get {
				// "I" is the JNI signature for a Java int, matched here by the C# int property
				// type.
				if (id_id_jfieldId == IntPtr.Zero)
					id_id_jfieldId = JNIEnv.GetFieldID (class_ref, "id", "I");
				return JNIEnv.GetIntField (Handle, id_id_jfieldId);
			}
			set {
				if (id_id_jfieldId == IntPtr.Zero)
					id_id_jfieldId = JNIEnv.GetFieldID (class_ref, "id", "I");
				try {
					JNIEnv.SetField (Handle, id_id_jfieldId, value);
				} finally {
				}
			}
		}

		static IntPtr id_versionCode_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.google.android.gms.vision.face.internal.client']/class[@name='FaceParcel']/field[@name='versionCode']"
		[Register ("versionCode")]
		public int VersionCode {
			get {
				if (id_versionCode_jfieldId == IntPtr.Zero)
					id_versionCode_jfieldId = JNIEnv.GetFieldID (class_ref, "versionCode", "I");
				return JNIEnv.GetIntField (Handle, id_versionCode_jfieldId);
			}
			set {
				if (id_versionCode_jfieldId == IntPtr.Zero)
					id_versionCode_jfieldId = JNIEnv.GetFieldID (class_ref, "versionCode", "I");
				try {
					JNIEnv.SetField (Handle, id_versionCode_jfieldId, value);
				} finally {
				}
			}
		}

		static IntPtr id_width_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.google.android.gms.vision.face.internal.client']/class[@name='FaceParcel']/field[@name='width']"
		[Register ("width")]
		public float Width {
			get {
				if (id_width_jfieldId == IntPtr.Zero)
					id_width_jfieldId = JNIEnv.GetFieldID (class_ref, "width", "F");
				return JNIEnv.GetFloatField (Handle, id_width_jfieldId);
			}
			set {
				if (id_width_jfieldId == IntPtr.Zero)
					id_width_jfieldId = JNIEnv.GetFieldID (class_ref, "width", "F");
				try {
					JNIEnv.SetField (Handle, id_width_jfieldId, value);
				} finally {
				}
			}
		}
		/// <summary>
		/// Holds the callback delegate for describeContents, built lazily by
		/// GetDescribeContentsHandler and reused afterwards.
		/// </summary>
		static Delegate cb_describeContents;

		/// <summary>
		/// Holds the Java class handle once FindClass has looked it up. The new modifier hides the
		/// inherited field of the same name, so this wrapper class keeps its own handle.
		/// </summary>
		internal static new IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				// FindClass looks the class up on first use, stores it in java_class_handle and
				// returns the stored handle on later calls.
				return JNIEnv.FindClass ("com/google/android/gms/vision/face/internal/client/FaceParcel", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType let DescribeContents tell an instance of exactly this
		/// class from one of a .NET subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (FaceParcel); }
		}

		/// <summary>
		/// Wraps an existing Java object; transfer says whether this wrapper takes over the given
		/// reference or leaves it with the caller.
		/// </summary>
		protected FaceParcel (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.google.android.gms.vision.face.internal.client']/class[@name='FaceParcel']/constructor[@name='FaceParcel' and count(parameter)=12]"
		[Register (".ctor", "(IIFFFFFF[Lcom/google/android/gms/vision/face/internal/client/LandmarkParcel;FFF)V", "")]
		public unsafe FaceParcel (int versionCode, int id, float centerX, float centerY, float width, float height, float eulerY, float eulerZ, global::Android.Gms.Vision.Faces.Internal.Client.LandmarkParcel[] landmarks, float leftEyeOpenProbability, float rightEyeOpenProbability, float smilingProbability)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// The landmarks go to Java as a new array of their Java objects, freed after the call.
			IntPtr native_landmarks = JNIEnv.NewArray (landmarks);
			try {
				JValue* __args = stackalloc JValue [12];
				__args [0] = new JValue (versionCode);
				__args [1] = new JValue (id);
				__args [2] = new JValue (centerX);
				__args [3] = new JValue (centerY);
				__args [4] = new JValue (width);
				__args [5] = new JValue (height);
				__args [6] = new JValue (eulerY);
				__args [7] = new JValue (eulerZ);
				__args [8] = new JValue (native_landmarks);
				__args [9] = new JValue (leftEyeOpenProbability);
				__args [10] = new JValue (rightEyeOpenProbability);
				__args [11] = new JValue (smilingProbability);

				// A .NET subclass gets an instance of the Java class generated for it.
				if (GetType () != typeof (FaceParcel)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "(IIFFFFFF[Lcom/google/android/gms/vision/face/internal/client/LandmarkParcel;FFF)V", __args),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "(IIFFFFFF[Lcom/google/android/gms/vision/face/internal/client/LandmarkParcel;FFF)V", __args);
					return;
				}

				if (id_ctor_IIFFFFFFarrayLcom_google_android_gms_vision_face_internal_client_LandmarkParcel_FFF == IntPtr.Zero)
					id_ctor_IIFFFFFFarrayLcom_google_android_gms_vision_face_internal_client_LandmarkParcel_FFF = JNIEnv.GetMethodID (class_ref, "<init>", "(IIFFFFFF[Lcom/google/android/gms/vision/face/internal/client/LandmarkParcel;FFF)V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor_IIFFFFFFarrayLcom_google_android_gms_vision_face_internal_client_LandmarkParcel_FFF, __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_IIFFFFFFarrayLcom_google_android_gms_vision_face_internal_client_LandmarkParcel_FFF, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_landmarks);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.android.gms.vision.face.internal.client']/class[@name='FaceParcel']/method[@name='describeContents' and count(parameter)=0]"
		[Register ("describeContents", "()I", "GetDescribeContentsHandler")]
		public virtual int DescribeContents ()
		{
			// The method ID is looked up once and cached for the exact-type call below.
			if (id_describeContents == IntPtr.Zero)
				id_describeContents = JNIEnv.GetMethodID (class_ref, "describeContents", "()I");
			try {
				// For an exact-type instance a plain virtual call is made. A .NET subclass gets a
				// non-virtual call on this Java class instead, because a virtual call would be
				// routed back to the subclass's .NET override and recurse. For example, a subclass
				// whose override calls base.DescribeContents takes the else branch and reaches the
				// Java implementation. That branch looks up its method ID again on each call.
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod  (Handle, id_describeContents);
				else
					return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "describeContents", "()I"));
			} finally {
			}
		}

		/// <summary>
		/// Entry point for Java calls to describeContents. It finds the .NET wrapper for
		/// native__this without taking ownership, since the reference belongs to the calling Java
		/// frame, and returns the .NET result as the Java int.
		/// </summary>
		static int n_DescribeContents (IntPtr jnienv, IntPtr native__this)
		{
			global::Android.Gms.Vision.Faces.Internal.Client.FaceParcel __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Vision.Faces.Internal.Client.FaceParcel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.DescribeContents ();
		}

		#pragma warning disable 0169
		/// <summary>
		/// Creates the callback delegate once and caches it. The name matches the handler given in
		/// DescribeContents' Register attribute, which is how the runtime finds it.
		/// </summary>
		static Delegate GetDescribeContentsHandler ()
		{
			if (cb_describeContents == null)
				cb_describeContents = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_DescribeContents);
			return cb_describeContents;
		}
		#pragma warning restore 0169

		static IntPtr id_describeContents;
		static Delegate cb_writeToParcel_Landroid_os_Parcel_I;
		#pragma warning disable 0169
		/// <summary>
		/// Same lazy caching for the writeToParcel callback, whose delegate takes the environment,
		/// the object, the parcel handle and the flags.
		/// </summary>
		static Delegate GetWriteToParcel_Landroid_os_Parcel_IHandler ()
		{
			if (cb_writeToParcel_Landroid_os_Parcel_I == null)
				cb_writeToParcel_Landroid_os_Parcel_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int>) n_WriteToParcel_Landroid_os_Parcel_I);
			return cb_writeToParcel_Landroid_os_Parcel_I;
		}

		static void n_WriteToParcel_Landroid_os_Parcel_I (IntPtr jnienv, IntPtr native__this, IntPtr native_parcel, int native_flags)
		{
			global::Android.Gms.Vision.Faces.Internal.Client.FaceParcel __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Vision.Faces.Internal.Client.FaceParcel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.OS.Parcel parcel = global::Java.Lang.Object.GetObject<global::Android.OS.Parcel> (native_parcel, JniHandleOwnership.DoNotTransfer);
			// The raw Java int flags are cast straight to ParcelableWriteFlags; a bit pattern with
			// no named member still casts without error.
			global::Android.OS.ParcelableWriteFlags flags = (global::Android.OS.ParcelableWriteFlags) native_flags;
			// Dispatches to this object's WriteToParcel with the wrapped parcel and the converted
			// flags.
			__this.WriteToParcel (parcel, flags);
		}
		#pragma warning restore 0169

		static IntPtr id_writeToParcel_Landroid_os_Parcel_I;

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.android.gms.vision.face.internal.client']/class[@name='FaceParcel']/method[@name='writeToParcel' and count(parameter)=2 and parameter[1][@type='android.os.Parcel'] and parameter[2][@type='int']]"
		[Register ("writeToParcel", "(Landroid/os/Parcel;I)V", "GetWriteToParcel_Landroid_os_Parcel_IHandler")]
		public virtual unsafe void WriteToParcel (global::Android.OS.Parcel parcel, global::Android.OS.ParcelableWriteFlags flags)
		{
			if (id_writeToParcel_Landroid_os_Parcel_I == IntPtr.Zero)
				id_writeToParcel_Landroid_os_Parcel_I = JNIEnv.GetMethodID (class_ref, "writeToParcel", "(Landroid/os/Parcel;I)V");
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (parcel);
				// The flags go to Java as their underlying int.
				__args [1] = new JValue ((int) flags);

				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_writeToParcel_Landroid_os_Parcel_I, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "writeToParcel", "(Landroid/os/Parcel;I)V"), __args);
			} finally {
			}
		}

		static IntPtr id_ctor_IIFFFFFFarrayLcom_google_android_gms_vision_face_internal_client_LandmarkParcel_FFF;
	}
}
