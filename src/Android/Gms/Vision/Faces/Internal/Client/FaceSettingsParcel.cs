/*
 * Wraps a Java face-detector settings record and exposes its mode and version code as int
 * properties. Both are read and written directly on the Java object through JNI field IDs cached
 * on first use. Unlike the face record, it has a public parameterless constructor that creates the
 * Java object itself, picking either this Java class or the Java class registered for a .NET
 * subclass. DescribeContents calls Java, and the n_ methods with their handler getters let Java
 * calls to describeContents and writeToParcel reach the .NET methods.
 */
using System;
using Android.Runtime;

namespace Android.Gms.Vision.Faces.Internal.Client {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.google.android.gms.vision.face.internal.client']/class[@name='FaceSettingsParcel']"
	[global::Android.Runtime.Register ("com/google/android/gms/vision/face/internal/client/FaceSettingsParcel", DoNotGenerateAcw=true)]
	public partial class FaceSettingsParcel : global::Java.Lang.Object, global::Android.Gms.Common.Internal.SafeParcel.ISafeParcelable {

		/// <summary>
		/// Cached field ID for mode, shared by the getter and setter and filled by whichever runs
		/// first.
		/// </summary>
		static IntPtr id_mode_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.google.android.gms.vision.face.internal.client']/class[@name='FaceSettingsParcel']/field[@name='mode']"
		[Register ("mode")]
		public int Mode {
			get {
				if (id_mode_jfieldId == IntPtr.Zero)
					id_mode_jfieldId = JNIEnv.GetFieldID (class_ref, "mode", "I");
				// Returns whatever int the Java field holds, unchecked: the property carries no
				// enum type or range test.
				return JNIEnv.GetIntField (Handle, id_mode_jfieldId);
			}
			set {
				if (id_mode_jfieldId == IntPtr.Zero)
					id_mode_jfieldId = JNIEnv.GetFieldID (class_ref, "mode", "I");
				try {
					JNIEnv.SetField (Handle, id_mode_jfieldId, value);
				} finally {
				}
			}
		}

		static IntPtr id_versionCode_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.google.android.gms.vision.face.internal.client']/class[@name='FaceSettingsParcel']/field[@name='versionCode']"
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
		static Delegate cb_describeContents;

		internal static new IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				// Looks the class up on first call and returns the handle cached in
				// java_class_handle afterwards.
				return JNIEnv.FindClass ("com/google/android/gms/vision/face/internal/client/FaceSettingsParcel", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (FaceSettingsParcel); }
		}

		/// <summary>
		/// Wraps an existing Java object; transfer decides whether this wrapper takes ownership of
		/// the reference.
		/// </summary>
		protected FaceSettingsParcel (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.google.android.gms.vision.face.internal.client']/class[@name='FaceSettingsParcel']/constructor[@name='FaceSettingsParcel' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe FaceSettingsParcel ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle that is already set means the Java object exists and this .NET object is
			// only being bound to it, so no second Java instance is made.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// For a .NET subclass the object is created from the Java class registered for
				// that subclass, so Java calls on it can reach the subclass's overrides.
				if (GetType () != typeof (FaceSettingsParcel)) {
					// TransferLocalRef hands the new local reference to this wrapper, which takes
					// ownership of it.
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					// StartCreateInstance only allocates the object and FinishCreateInstance runs
					// the Java constructor. Setting the handle in between means callbacks made
					// during construction already find this wrapper.
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				// On the exact-type path, "<init>" with "()V" names the Java no-argument
				// constructor; its ID is cached after the first construction.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.google.android.gms.vision.face.internal.client']/class[@name='FaceSettingsParcel']/constructor[@name='FaceSettingsParcel' and count(parameter)=7]"
		[Register (".ctor", "(IIIIZZF)V", "")]
		public unsafe FaceSettingsParcel (int versionCode, int mode, int landmarkType, int classificationType, bool prominentFaceOnly, bool trackingEnabled, float minFaceSize)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			try {
				JValue* __args = stackalloc JValue [7];
				__args [0] = new JValue (versionCode);
				__args [1] = new JValue (mode);
				__args [2] = new JValue (landmarkType);
				__args [3] = new JValue (classificationType);
				__args [4] = new JValue (prominentFaceOnly);
				__args [5] = new JValue (trackingEnabled);
				__args [6] = new JValue (minFaceSize);

				// A .NET subclass gets an instance of the Java class generated for it.
				if (GetType () != typeof (FaceSettingsParcel)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "(IIIIZZF)V", __args),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "(IIIIZZF)V", __args);
					return;
				}

				if (id_ctor_IIIIZZF == IntPtr.Zero)
					id_ctor_IIIIZZF = JNIEnv.GetMethodID (class_ref, "<init>", "(IIIIZZF)V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor_IIIIZZF, __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_IIIIZZF, __args);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.android.gms.vision.face.internal.client']/class[@name='FaceSettingsParcel']/method[@name='describeContents' and count(parameter)=0]"
		[Register ("describeContents", "()I", "GetDescribeContentsHandler")]
		public virtual int DescribeContents ()
		{
			if (id_describeContents == IntPtr.Zero)
				id_describeContents = JNIEnv.GetMethodID (class_ref, "describeContents", "()I");
			try {
				// Same exact-type versus subclass choice as in the face record: a subclass gets a
				// non-virtual call, so its override can call the Java version without recursing.
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod  (Handle, id_describeContents);
				else
					return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "describeContents", "()I"));
			} finally {
			}
		}

		/// <summary>
		/// Java-to-.NET path for describeContents. The wrapper is looked up, not owned, and its
		/// result is returned to Java.
		/// </summary>
		static int n_DescribeContents (IntPtr jnienv, IntPtr native__this)
		{
			global::Android.Gms.Vision.Faces.Internal.Client.FaceSettingsParcel __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Vision.Faces.Internal.Client.FaceSettingsParcel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.DescribeContents ();
		}

		#pragma warning disable 0169
		/// <summary>
		/// Builds the describeContents callback delegate on first request and returns the cached
		/// one after that.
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
		static Delegate GetWriteToParcel_Landroid_os_Parcel_IHandler ()
		{
			if (cb_writeToParcel_Landroid_os_Parcel_I == null)
				cb_writeToParcel_Landroid_os_Parcel_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int>) n_WriteToParcel_Landroid_os_Parcel_I);
			return cb_writeToParcel_Landroid_os_Parcel_I;
		}

		/// <summary>
		/// Java-to-.NET path for writeToParcel. It wraps the parcel without taking ownership, casts
		/// the int flags to ParcelableWriteFlags and calls WriteToParcel.
		/// </summary>
		static void n_WriteToParcel_Landroid_os_Parcel_I (IntPtr jnienv, IntPtr native__this, IntPtr native_parcel, int native_flags)
		{
			global::Android.Gms.Vision.Faces.Internal.Client.FaceSettingsParcel __this = global::Java.Lang.Object.GetObject<global::Android.Gms.Vision.Faces.Internal.Client.FaceSettingsParcel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.OS.Parcel parcel = global::Java.Lang.Object.GetObject<global::Android.OS.Parcel> (native_parcel, JniHandleOwnership.DoNotTransfer);
			global::Android.OS.ParcelableWriteFlags flags = (global::Android.OS.ParcelableWriteFlags) native_flags;
			__this.WriteToParcel (parcel, flags);
		}
		#pragma warning restore 0169

		static IntPtr id_writeToParcel_Landroid_os_Parcel_I;

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.android.gms.vision.face.internal.client']/class[@name='FaceSettingsParcel']/method[@name='writeToParcel' and count(parameter)=2 and parameter[1][@type='android.os.Parcel'] and parameter[2][@type='int']]"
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

		/// <summary>
		/// Constructor ID for the no-argument constructor, set on the first exact-type
		/// construction.
		/// </summary>
		static IntPtr id_ctor;
		static IntPtr id_ctor_IIIIZZF;
	}
}
