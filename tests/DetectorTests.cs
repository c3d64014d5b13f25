/*
 * Tests drive a Detector from C# through ReceiveFrame, SetFocus and Release. They use a C#
 * detector that always yields three trackers and a processor that records what reaches it. The
 * last two tests use objects made by Java constructors, checking that calls reach them and that a
 * Java object of the wrong class is refused.
 */
using System;
using System.Collections.Generic;
using Android.Gms.Vision;
using Android.Runtime;
using Android.Util;

// A detector written in C#: one item for each unit of the frame's id, or an exception.
class CountingDetector : Detector
{
	public bool Operational = true;
	public bool Fail;

	/// <summary>
	/// Ignores the frame: whenever Fail is false it returns trackers under keys 0, 1 and 2, which
	/// the tests count and focus on.
	/// </summary>
	public override SparseArray Detect (Frame frame)
	{
		if (Fail)
			throw new InvalidOperationException ("detect failed");
		var items = new SparseArray ();
		for (int i = 0; i < 3; i++)
			items.Put (i, new Tracker ());
		return items;
	}

	public override bool IsOperational => Operational;
}

class RecordingProcessor : Java.Lang.Object, Detector.IProcessor
{
	public List<Detector.Detections> Received = new List<Detector.Detections> ();
	public bool Released;

	public void ReceiveDetections (Detector.Detections detections) => Received.Add (detections);

	public void Release () => Released = true;
}

public class DetectorTests
{
	[Fact]
	public void ReceiveFrameReachesDetectAndTheProcessor ()
	{
		// Operational is set false so the test can see the value reach DetectorIsOperational
		// rather than the field's default of true.
		var detector = new CountingDetector { Operational = false };
		var processor = new RecordingProcessor ();
		detector.SetProcessor (processor);

		detector.ReceiveFrame (JavaSide.Frame (640, 480, 7));

		var detections = Assert.Single (processor.Received);
		Assert.Equal (3, detections.DetectedItems.Size ());
		Assert.IsType<Tracker> (detections.DetectedItems.Get (2));
		Assert.Equal (7, detections.FrameMetadata.Id);
		Assert.Equal (640, detections.FrameMetadata.Width);
		Assert.False (detections.DetectorIsOperational ());
	}

	[Fact]
	public void AnExceptionInDetectComesOutOfReceiveFrame ()
	{
		var detector = new CountingDetector { Fail = true };
		var processor = new RecordingProcessor ();
		detector.SetProcessor (processor);

		// The C# exception must surface unchanged, message included; the second frame then shows
		// the detector still delivers once Fail is cleared, with only that frame recorded.
		var e = Assert.Throws<InvalidOperationException> (() => detector.ReceiveFrame (JavaSide.Frame (10, 10, 1)));
		Assert.Equal ("detect failed", e.Message);

		detector.Fail = false;
		detector.ReceiveFrame (JavaSide.Frame (10, 10, 2));
		Assert.Single (processor.Received);
	}

	[Fact]
	public void SetFocusNarrowsToADetectedIdAndReleaseReachesTheProcessor ()
	{
		var detector = new CountingDetector ();
		var processor = new RecordingProcessor ();
		detector.SetProcessor (processor);
		detector.ReceiveFrame (JavaSide.Frame (10, 10, 1));

		// Focus is only accepted for an id present in the last detection: 9 is not among keys 0 to
		// 2, but 1 is, and the next frame is then expected to carry only key 1.
		Assert.False (detector.SetFocus (9));
		Assert.True (detector.SetFocus (1));
		detector.ReceiveFrame (JavaSide.Frame (10, 10, 2));
		var focused = processor.Received [1].DetectedItems;
		Assert.Equal (1, focused.Size ());
		Assert.Equal (1, focused.KeyAt (0));

		detector.Release ();
		Assert.True (processor.Released);
	}

	[Fact]
	public void JavaDetectorAndProcessorAreReachedThroughInvokers ()
	{
		var detector = JavaSide.New<Detector> ("JavaSide$CountingDetector", "()V");
		var processor = JavaSide.New<Detector.IProcessor> ("JavaSide$LastProcessor", "()V");
		Assert.Equal (4, detector.Detect (JavaSide.Frame (10, 10, 4)).Size ());

		// The Java processor keeps its results in the int fields items and released, read here
		// directly through JNI: items should match each frame's id, and released should become 1.
		IntPtr kls = JNIEnv.GetObjectClass (processor.Handle);
		int Field (string name) => JNIEnv.GetIntField (processor.Handle, JNIEnv.GetFieldID (kls, name, "I"));

		detector.SetProcessor (processor);
		detector.ReceiveFrame (JavaSide.Frame (10, 10, 2));
		Assert.Equal (2, Field ("items"));
		processor.ReceiveDetections (new Detector.Detections (detector.Detect (JavaSide.Frame (10, 10, 3)), null, true));
		Assert.Equal (3, Field ("items"));
		processor.Release ();
		Assert.Equal (1, Field ("released"));
	}

	[Fact]
	public void AJavaObjectOfTheWrongClassIsRefusedByTheInvoker ()
	{
		// A plain Java Frame is made and then asked for as an IProcessor; TransferLocalRef hands
		// over the local reference, and the cast failure must name the Java class.
		IntPtr frame = JavaSide.New ("com/google/android/gms/vision/Frame", "(IIIJ)V", new JValue (1), new JValue (1), new JValue (1), new JValue (1L));
		var e = Assert.Throws<InvalidCastException> (() => Java.Lang.Object.GetObject<Detector.IProcessor> (frame, JniHandleOwnership.TransferLocalRef));
		Assert.Contains ("com.google.android.gms.vision.Frame", e.Message);
	}
}
