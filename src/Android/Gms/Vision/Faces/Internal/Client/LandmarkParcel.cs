/*
 * Wraps a Java landmark record: a type code, a version code and x and y coordinates. Each property
 * reads or writes the Java field directly through a JNI field ID cached on first use. The class is
 * sealed and its wrapping constructor is internal, so only code in this assembly can wrap an
 * existing Java object as one. DescribeContents registers no callback handler, so Java calls to it
 * go to the Java method.
 */
using System;
using Android.Runtime;

namespace Android.Gms.Vision.Faces.Internal.Client {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.google.android.gms.vision.face.internal.client']/class[@name='LandmarkParcel']"
	[global::Android.Runtime.Register ("com/google/android/gms/vision/face/internal/client/LandmarkParcel", DoNotGenerateAcw=true)]
	public sealed partial class LandmarkParcel : global::Java.Lang.Object, global::Android.Gms.Common.Internal.SafeParcel.ISafeParcelable {

		/// <summary>
		/// Cached ID for type, whose value is a raw int here rather than the LandmarkType enum that
		/// Landmark uses.
		/// </summary>
		static IntPtr id_type_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.google.android.gms.vision.face.internal.client']/class[@name='LandmarkParcel']/field[@name='type']"
		[Register ("type")]
		public int Type {
			get {
				if (id_type_jfieldId == IntPtr.Zero)
					id_type_jfieldId = JNIEnv.GetFieldID (class_ref, "type", "I");
				// Read fresh from the Java object on every access; nothing is cached except the
				// field ID.
				return JNIEnv.GetIntField (Handle, id_type_jfieldId);
			}
			set {
				if (id_type_jfieldId == IntPtr.Zero)
					id_type_jfieldId = JNIEnv.GetFieldID (class_ref, "type", "I");
				try {
					JNIEnv.SetField (Handle, id_type_jfieldId, value);
				} finally {
				}
			}
		}

		static IntPtr id_versionCode_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.google.android.gms.vision.face.internal.client']/class[@name='LandmarkParcel']/field[@name='versionCode']"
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

		static IntPtr id_x_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.google.android.gms.vision.face.internal.client']/class[@name='LandmarkParcel']/field[@name='x']"
		[Register ("x")]
		public float X {
			get {
				if (id_x_jfieldId == IntPtr.Zero)
					id_x_jfieldId = JNIEnv.GetFieldID (class_ref, "x", "F");
				// A float field, looked up with the "F" signature, read from the Java object each
				// time.
				return JNIEnv.GetFloatField (Handle, id_x_jfieldId);
			}
			set {
				if (id_x_jfieldId == IntPtr.Zero)
					id_x_jfieldId = JNIEnv.GetFieldID (class_ref, "x", "F");
				try {
					JNIEnv.SetField (Handle, id_x_jfieldId, value);
				} finally {
				}
			}
		}

		static IntPtr id_y_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.google.android.gms.vision.face.internal.client']/class[@name='LandmarkParcel']/field[@name='y']"
		[Register ("y")]
		public float Y {
			get {
				if (id_y_jfieldId == IntPtr.Zero)
					id_y_jfieldId = JNIEnv.GetFieldID (class_ref, "y", "F");
				return JNIEnv.GetFloatField (Handle, id_y_jfieldId);
			}
			set {
				if (id_y_jfieldId == IntPtr.Zero)
					id_y_jfieldId = JNIEnv.GetFieldID (class_ref, "y", "F");
				try {
					JNIEnv.SetField (Handle, id_y_jfieldId, value);
				} finally {
				}
			}
		}

		internal static new IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				// Looks the class up on first call and returns the cached handle afterwards.
				return JNIEnv.FindClass ("com/google/android/gms/vision/face/internal/client/LandmarkParcel", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (LandmarkParcel); }
		}

		/// <summary>
		/// Wraps an existing Java object; transfer decides who owns the reference.
		/// </summary>
		internal LandmarkParcel (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.google.android.gms.vision.face.internal.client']/class[@name='LandmarkParcel']/constructor[@name='LandmarkParcel' and count(parameter)=4]"
		[Register (".ctor", "(IFFI)V", "")]
		public unsafe LandmarkParcel (int versionCode, float x, float y, int type)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			try {
				JValue* __args = stackalloc JValue [4];
				__args [0] = new JValue (versionCode);
				__args [1] = new JValue (x);
				__args [2] = new JValue (y);
				__args [3] = new JValue (type);

				if (id_ctor_IFFI == IntPtr.Zero)
					id_ctor_IFFI = JNIEnv.GetMethodID (class_ref, "<init>", "(IFFI)V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor_IFFI, __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_IFFI, __args);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.android.gms.vision.face.internal.client']/class[@name='LandmarkParcel']/method[@name='describeContents' and count(parameter)=0]"
		[Register ("describeContents", "()I", "")]
		public int DescribeContents ()
		{
			// The method ID is cached after the first call.
			if (id_describeContents == IntPtr.Zero)
				id_describeContents = JNIEnv.GetMethodID (class_ref, "describeContents", "()I");
			try {
				// Because the class is sealed, the runtime type always equals this class, so a
				// plain virtual call is enough and no subclass check is needed.
				return JNIEnv.CallIntMethod  (Handle, id_describeContents);
			} finally {
			}
		}

		static IntPtr id_describeContents;
		static IntPtr id_writeToParcel_Landroid_os_Parcel_I;

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.android.gms.vision.face.internal.client']/class[@name='LandmarkParcel']/method[@name='writeToParcel' and count(parameter)=2 and parameter[1][@type='android.os.Parcel'] and parameter[2][@type='int']]"
		[Register ("writeToParcel", "(Landroid/os/Parcel;I)V", "")]
		public unsafe void WriteToParcel (global::Android.OS.Parcel parcel, global::Android.OS.ParcelableWriteFlags flags)
		{
			if (id_writeToParcel_Landroid_os_Parcel_I == IntPtr.Zero)
				id_writeToParcel_Landroid_os_Parcel_I = JNIEnv.GetMethodID (class_ref, "writeToParcel", "(Landroid/os/Parcel;I)V");
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (parcel);
				// The flags go to Java as their underlying int.
				__args [1] = new JValue ((int) flags);
				// Sealed, so a plain virtual call, as in DescribeContents.
				JNIEnv.CallVoidMethod  (Handle, id_writeToParcel_Landroid_os_Parcel_I, __args);
			} finally {
			}
		}

		static IntPtr id_ctor_IFFI;
	}
}
