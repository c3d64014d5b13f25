/*
 * Gives managed code the frame a detector receives and the frame's metadata, by calling the Java
 * Frame's getters through JNI. Each getter looks up its Java method ID on its first call, keeps it
 * in a static field and reuses it after that, resolving it against the class that class_ref finds.
 * GetMetadata wraps the Java Metadata object it gets back in the managed Metadata type. The
 * example's detector reads Width, Height and Id from it to size, place and drop faces.
 */
using System;
using Android.Runtime;

namespace Android.Gms.Vision {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.google.android.gms.vision']/class[@name='Frame']"
	[global::Android.Runtime.Register ("com/google/android/gms/vision/Frame", DoNotGenerateAcw=true)]
	public partial class Frame : global::Java.Lang.Object {

		/// <summary>
		/// The new modifier hides Java.Lang.Object's field of the same name, so Frame's class
		/// handle is kept apart from the base class's handle.
		/// </summary>
		internal static new IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/google/android/gms/vision/Frame", ref java_class_handle);
			}
		}

		/// <summary>
		/// Overridden so that base code asking for the bound Java class or managed type gets
		/// Frame's, not java/lang/Object's.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (Frame); }
		}

		// Wraps a frame made on the Java side, such as one the camera hands to a detector.
		protected Frame (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Zero until the first GetMetadata call resolves it; every later call on any Frame reuses
		/// it.
		/// </summary>
		static IntPtr id_getMetadata;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.android.gms.vision']/class[@name='Frame']/method[@name='getMetadata' and count(parameter)=0]"
		[Register ("getMetadata", "()Lcom/google/android/gms/vision/Frame$Metadata;", "")]
		public virtual global::Android.Gms.Vision.Frame.Metadata GetMetadata ()
		{
			if (id_getMetadata == IntPtr.Zero)
				id_getMetadata = JNIEnv.GetMethodID (class_ref, "getMetadata", "()Lcom/google/android/gms/vision/Frame$Metadata;");
			// TransferLocalRef hands the local reference from CallObjectMethod over to GetObject,
			// which gives back the existing managed peer or a new Metadata wrapper; a null Java
			// result comes back as null.
			return global::Java.Lang.Object.GetObject<global::Android.Gms.Vision.Frame.Metadata> (JNIEnv.CallObjectMethod (Handle, id_getMetadata), JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.google.android.gms.vision']/class[@name='Frame.Metadata']"
		[global::Android.Runtime.Register ("com/google/android/gms/vision/Frame$Metadata", DoNotGenerateAcw=true)]
		public partial class Metadata : global::Java.Lang.Object {

			internal static new IntPtr java_class_handle;
			internal static new IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("com/google/android/gms/vision/Frame$Metadata", ref java_class_handle);
				}
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (Metadata); }
			}

			/// <summary>
			/// Only made from a Java reference, as GetMetadata does; there is no public
			/// constructor.
			/// </summary>
			protected Metadata (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			static IntPtr id_getWidth;
			public virtual int Width {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.google.android.gms.vision']/class[@name='Frame.Metadata']/method[@name='getWidth' and count(parameter)=0]"
				[Register ("getWidth", "()I", "")]
				get {
					if (id_getWidth == IntPtr.Zero)
						id_getWidth = JNIEnv.GetMethodID (class_ref, "getWidth", "()I");
					// Width in pixels: for a 640-wide frame, the example's detector makes faces
					// 64, 128 and 192 wide (Width / 10 × id).
					return JNIEnv.CallIntMethod (Handle, id_getWidth);
				}
			}

			static IntPtr id_getHeight;
			public virtual int Height {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.google.android.gms.vision']/class[@name='Frame.Metadata']/method[@name='getHeight' and count(parameter)=0]"
				[Register ("getHeight", "()I", "")]
				get {
					if (id_getHeight == IntPtr.Zero)
						id_getHeight = JNIEnv.GetMethodID (class_ref, "getHeight", "()I");
					// The example's detector centres every face at half of this and half of Width,
					// so all its faces share one centre.
					return JNIEnv.CallIntMethod (Handle, id_getHeight);
				}
			}

			static IntPtr id_getId;
			public virtual int Id {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.google.android.gms.vision']/class[@name='Frame.Metadata']/method[@name='getId' and count(parameter)=0]"
				[Register ("getId", "()I", "")]
				get {
					if (id_getId == IntPtr.Zero)
						id_getId = JNIEnv.GetMethodID (class_ref, "getId", "()I");
					// The frame's number; the example's detector drops its third face once this
					// exceeds 5, which moves focus away from the largest face.
					return JNIEnv.CallIntMethod (Handle, id_getId);
				}
			}

			static IntPtr id_getTimestampMillis;
			public virtual long TimestampMillis {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.google.android.gms.vision']/class[@name='Frame.Metadata']/method[@name='getTimestampMillis' and count(parameter)=0]"
				[Register ("getTimestampMillis", "()J", "")]
				get {
					if (id_getTimestampMillis == IntPtr.Zero)
						id_getTimestampMillis = JNIEnv.GetMethodID (class_ref, "getTimestampMillis", "()J");
					// J in the signature is Java's long, hence CallLongMethod.
					return JNIEnv.CallLongMethod (Handle, id_getTimestampMillis);
				}
			}
		}
	}
}
