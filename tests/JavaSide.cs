using System;
using Android.Gms.Vision;
using Android.Runtime;

// Makes Java objects the way Java code would, for tests that need one made on the Java side.
static class JavaSide
{
	public static IntPtr New (string className, string signature, params JValue [] args)
	{
		IntPtr kls = JNIEnv.FindClass (className);
		IntPtr ctor = JNIEnv.GetMethodID (kls, "<init>", signature);
		IntPtr instance = JNIEnv.StartCreateInstance (kls, ctor, args);
		JNIEnv.FinishCreateInstance (instance, kls, ctor, args);
		return instance;
	}

	public static T New<T> (string className, string signature, params JValue [] args) where T : class, IJavaObject
	{
		return global::Java.Lang.Object.GetObject<T> (New (className, signature, args), JniHandleOwnership.TransferLocalRef);
	}

	public static Frame Frame (int width, int height, int id)
	{
		return New<Frame> ("com/google/android/gms/vision/Frame", "(IIIJ)V", new JValue (width), new JValue (height), new JValue (id), new JValue (1000L + id));
	}
}
