/*
 * Stand-ins for the Android API types the bindings use, bound to the Java stand-ins of stubs/java
 * in the bindings' own way: a Java class per type, method IDs cached on first use.
 */
using System;
using Android.Runtime;

namespace Android.Content {

	/// <summary>
	/// A concrete class with no members in this stub, unlike Android's Context, which is abstract
	/// and has many members.
	/// </summary>
	[Register ("android/content/Context", DoNotGenerateAcw=true)]
	public class Context : Java.Lang.Object {

		protected Context (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}

namespace Android.App {

	[Register ("android/app/Application", DoNotGenerateAcw=true)]
	public class Application : Android.Content.Context {

		static IntPtr java_class_handle;
		static Android.Content.Context context;

		protected Application (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// The application's context, made once.
		/// </summary>
		public static Android.Content.Context Context {
			get {
				// On first use this stub makes its own android/app/Application with the
				// no-argument constructor and keeps it, unlike Android, where this property
				// returns the running application's context.
				if (context == null) {
					IntPtr kls = JNIEnv.FindClass ("android/app/Application", ref java_class_handle);
					IntPtr id = JNIEnv.GetMethodID (kls, "<init>", "()V");
					IntPtr instance = JNIEnv.StartCreateInstance (kls, id);
					JNIEnv.FinishCreateInstance (instance, kls, id);
					context = Java.Lang.Object.GetObject<Application> (instance, JniHandleOwnership.TransferLocalRef);
				}
				return context;
			}
		}
	}
}

namespace Android.Views {

	/// <summary>
	/// Declares no members in this stub, unlike Android's SurfaceHolder, which exposes the surface
	/// and its callbacks.
	/// </summary>
	[Register ("android/view/SurfaceHolder", "", "Android.Views.ISurfaceHolderInvoker")]
	public interface ISurfaceHolder : IJavaObject {
	}

	[Register ("android/view/SurfaceHolder", DoNotGenerateAcw=true)]
	internal class ISurfaceHolderInvoker : Java.Lang.Object, ISurfaceHolder {

		public ISurfaceHolderInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}
	}
}

namespace Android.Util {

	[Register ("android/util/SparseArray", DoNotGenerateAcw=true)]
	public class SparseArray : Java.Lang.Object {

		static IntPtr java_class_handle;
		static IntPtr class_ref => JNIEnv.FindClass ("android/util/SparseArray", ref java_class_handle);
		static IntPtr id_ctor, id_put, id_get, id_size, id_keyAt, id_valueAt;

		protected SparseArray (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		public SparseArray () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (id_ctor == IntPtr.Zero)
				id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor), JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
		}

		public void Put (int key, Java.Lang.Object value)
		{
			if (id_put == IntPtr.Zero)
				id_put = JNIEnv.GetMethodID (class_ref, "put", "(ILjava/lang/Object;)V");
			JNIEnv.CallVoidMethod (Handle, id_put, new JValue (key), new JValue (value));
		}

		public unsafe Java.Lang.Object Get (int key)
		{
			if (id_get == IntPtr.Zero)
				id_get = JNIEnv.GetMethodID (class_ref, "get", "(I)Ljava/lang/Object;");
			JValue arg = new JValue (key);
			return Java.Lang.Object.GetObject<Java.Lang.Object> (JNIEnv.CallObjectMethod (Handle, id_get, &arg), JniHandleOwnership.TransferLocalRef);
		}

		public int Size ()
		{
			if (id_size == IntPtr.Zero)
				id_size = JNIEnv.GetMethodID (class_ref, "size", "()I");
			return JNIEnv.CallIntMethod (Handle, id_size);
		}

		public unsafe int KeyAt (int index)
		{
			if (id_keyAt == IntPtr.Zero)
				id_keyAt = JNIEnv.GetMethodID (class_ref, "keyAt", "(I)I");
			JValue arg = new JValue (index);
			return JNIEnv.CallIntMethod (Handle, id_keyAt, &arg);
		}

		public unsafe Java.Lang.Object ValueAt (int index)
		{
			if (id_valueAt == IntPtr.Zero)
				id_valueAt = JNIEnv.GetMethodID (class_ref, "valueAt", "(I)Ljava/lang/Object;");
			JValue arg = new JValue (index);
			return Java.Lang.Object.GetObject<Java.Lang.Object> (JNIEnv.CallObjectMethod (Handle, id_valueAt, &arg), JniHandleOwnership.TransferLocalRef);
		}
	}
}

namespace Android.Graphics {

	[Register ("android/graphics/PointF", DoNotGenerateAcw=true)]
	public class PointF : Java.Lang.Object {

		static IntPtr java_class_handle;
		static IntPtr class_ref => JNIEnv.FindClass ("android/graphics/PointF", ref java_class_handle);
		static IntPtr id_ctor, id_x, id_y;

		protected PointF (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		public PointF (float x, float y) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (id_ctor == IntPtr.Zero)
				id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "(FF)V");
			SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor), JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor, new JValue (x), new JValue (y));
		}

		/// <summary>
		/// Read-only in this stub; Android's PointF binding also lets X and Y be set.
		/// </summary>
		public float X {
			get {
				if (id_x == IntPtr.Zero)
					id_x = JNIEnv.GetFieldID (class_ref, "x", "F");
				return JNIEnv.GetFloatField (Handle, id_x);
			}
		}

		public float Y {
			get {
				if (id_y == IntPtr.Zero)
					id_y = JNIEnv.GetFieldID (class_ref, "y", "F");
				return JNIEnv.GetFloatField (Handle, id_y);
			}
		}
	}
}

namespace Android.OS {

	[Flags]
	public enum ParcelableWriteFlags {
		None = 0,
		ReturnValue = 1,
	}

	[Register ("android/os/Parcelable")]
	public interface IParcelable : IJavaObject {
		int DescribeContents ();
		void WriteToParcel (Parcel dest, ParcelableWriteFlags flags);
	}

	/// <summary>
	/// This stub binds only obtain, readInt, readFloat, setDataPosition and recycle, unlike
	/// Android's Parcel, which also binds the other read and write methods.
	/// </summary>
	[Register ("android/os/Parcel", DoNotGenerateAcw=true)]
	public sealed class Parcel : Java.Lang.Object {

		static IntPtr java_class_handle;
		static IntPtr class_ref => JNIEnv.FindClass ("android/os/Parcel", ref java_class_handle);
		static IntPtr id_obtain, id_readInt, id_readFloat, id_setDataPosition, id_recycle;

		internal Parcel (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		public static unsafe Parcel Obtain ()
		{
			if (id_obtain == IntPtr.Zero)
				id_obtain = JNIEnv.GetStaticMethodID (class_ref, "obtain", "()Landroid/os/Parcel;");
			return Java.Lang.Object.GetObject<Parcel> (JNIEnv.CallStaticObjectMethod (class_ref, id_obtain, null), JniHandleOwnership.TransferLocalRef);
		}

		public int ReadInt ()
		{
			if (id_readInt == IntPtr.Zero)
				id_readInt = JNIEnv.GetMethodID (class_ref, "readInt", "()I");
			return JNIEnv.CallIntMethod (Handle, id_readInt);
		}

		public float ReadFloat ()
		{
			if (id_readFloat == IntPtr.Zero)
				id_readFloat = JNIEnv.GetMethodID (class_ref, "readFloat", "()F");
			return JNIEnv.CallFloatMethod (Handle, id_readFloat);
		}

		public void SetDataPosition (int pos)
		{
			if (id_setDataPosition == IntPtr.Zero)
				id_setDataPosition = JNIEnv.GetMethodID (class_ref, "setDataPosition", "(I)V");
			JNIEnv.CallVoidMethod (Handle, id_setDataPosition, new JValue (pos));
		}

		public void Recycle ()
		{
			if (id_recycle == IntPtr.Zero)
				id_recycle = JNIEnv.GetMethodID (class_ref, "recycle", "()V");
			JNIEnv.CallVoidMethod (Handle, id_recycle);
		}
	}
}

namespace Android.Gms.Common.Images {

	[Register ("com/google/android/gms/common/images/Size", DoNotGenerateAcw=true)]
	public sealed class Size : Java.Lang.Object {

		static IntPtr java_class_handle;
		static IntPtr class_ref => JNIEnv.FindClass ("com/google/android/gms/common/images/Size", ref java_class_handle);
		static IntPtr id_getWidth, id_getHeight;

		internal Size (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		public int Width {
			get {
				if (id_getWidth == IntPtr.Zero)
					id_getWidth = JNIEnv.GetMethodID (class_ref, "getWidth", "()I");
				return JNIEnv.CallIntMethod (Handle, id_getWidth);
			}
		}

		public int Height {
			get {
				if (id_getHeight == IntPtr.Zero)
					id_getHeight = JNIEnv.GetMethodID (class_ref, "getHeight", "()I");
				return JNIEnv.CallIntMethod (Handle, id_getHeight);
			}
		}
	}
}

namespace Android.Gms.Common.Internal.SafeParcel {

	[Register ("com/google/android/gms/common/internal/safeparcel/SafeParcelable")]
	public interface ISafeParcelable : Android.OS.IParcelable {
	}
}
