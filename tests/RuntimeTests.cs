using Android.Gms.Vision;
using Android.Runtime;

public class RuntimeTests
{
	[Fact]
	public void NewTrackerIsBackedByTheJavaTracker ()
	{
		var tracker = new Tracker ();
		Assert.Equal ("com.google.android.gms.vision.Tracker", JNIEnv.GetClassNameFromInstance (tracker.Handle));
	}
}
