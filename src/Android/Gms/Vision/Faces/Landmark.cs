/*
 * Wraps a Java landmark as read-only values: its position as a PointF and its type as a
 * LandmarkType. Each value is fetched by calling the Java getter through a method ID cached on
 * first use.
 */
using System;
using Android.Runtime;

namespace Android.Gms.Vision.Faces {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.google.android.gms.vision.face']/class[@name='Landmark']"
	[global::Android.Runtime.Register ("com/google/android/gms/vision/face/Landmark", DoNotGenerateAcw=true)]
	public sealed partial class Landmark : global::Java.Lang.Object {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.android.gms.vision.face']/class[@name='Landmark']/method[@name='getPosition' and count(parameter)=0]"
		public global::Android.Graphics.PointF Position {
			[Register ("getPosition", "()Landroid/graphics/PointF;", "GetGetPositionHandler")]
			get {
				if (id_getPosition == IntPtr.Zero)
					id_getPosition = JNIEnv.GetMethodID (class_ref, "getPosition", "()Landroid/graphics/PointF;");
				try {
					// Each read makes a new call to Java; the returned local reference is handed
					// to the PointF wrapper, which takes ownership of it.
					return global::Java.Lang.Object.GetObject<global::Android.Graphics.PointF> (JNIEnv.CallObjectMethod  (Handle, id_getPosition), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.android.gms.vision.face']/class[@name='Landmark']/method[@name='getType' and count(parameter)=0]"
		public global::Android.Gms.Vision.Faces.LandmarkType Type {
			[Register ("getType", "()I", "GetGetTypeHandler")]
			get {
				if (id_getType == IntPtr.Zero)
					id_getType = JNIEnv.GetMethodID (class_ref, "getType", "()I");
				try {
					// The Java int is cast straight to LandmarkType. C# allows any int in that
					// cast, so a code with no named member comes through as an unnamed enum value
					// rather than an error.
					return (global::Android.Gms.Vision.Faces.LandmarkType) JNIEnv.CallIntMethod  (Handle, id_getType);
				} finally {
				}
			}
		}

		internal static new IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				// Looks the class up once and caches the handle in java_class_handle.
				return JNIEnv.FindClass ("com/google/android/gms/vision/face/Landmark", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (Landmark); }
		}

		/// <summary>
		/// Internal wrapping constructor; transfer decides whether the reference is taken over.
		/// </summary>
		internal Landmark (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
		static IntPtr id_getPosition;
		static IntPtr id_getType;

		static IntPtr id_ctor_Landroid_graphics_PointF_I;

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.google.android.gms.vision.face']/class[@name='Landmark']/constructor[@name='Landmark' and count(parameter)=2]"
		[Register (".ctor", "(Landroid/graphics/PointF;I)V", "")]
		public unsafe Landmark (global::Android.Graphics.PointF position, global::Android.Gms.Vision.Faces.LandmarkType type)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (position);
				__args [1] = new JValue ((int) type);

				if (id_ctor_Landroid_graphics_PointF_I == IntPtr.Zero)
					id_ctor_Landroid_graphics_PointF_I = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/graphics/PointF;I)V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_graphics_PointF_I, __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_graphics_PointF_I, __args);
			} finally {
			}
		}
	}
}
