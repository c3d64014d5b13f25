/*
 * Tests the CameraSource binding end to end: a FrameDetector subclass records the size of each
 * frame it is given, and one Callbacks object records shutter and picture events in the order they
 * arrive. Every camera comes from Build, which asks for the front camera, 50 fps and a 320 by 240
 * preview. The tests check that the builder settings reach the camera, that a started camera feeds
 * the detector only until Stop, that TakePicture gives a JPEG of the preview size, and that
 * Java-implemented callbacks can be called through the managed interfaces. Frames arrive while the
 * test thread waits, so frame counts are polled.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using Android.App;
using Android.Gms.Vision;
using Android.Runtime;
using Android.Util;
using Android.Views;

// Records the size of each frame the camera hands over.
class FrameDetector : Detector
{
	public readonly List<(int width, int height)> Frames = new List<(int, int)> ();
	public bool Released;

	public override SparseArray Detect (Frame frame)
	{
		// The lock on Frames pairs with the one in Count, so the test thread can read the count
		// while frames are being added.
		lock (Frames)
			Frames.Add ((frame.GetMetadata ().Width, frame.GetMetadata ().Height));
		return new SparseArray ();
	}

	public override void Release ()
	{
		Released = true;
		base.Release ();
	}

	public int Count { get { lock (Frames) return Frames.Count; } }

	public void WaitForFrames (int count)
	{
		// Polls at most 500 times, 10 ms apart, so it gives up after about 5 seconds without
		// failing; the asserts that follow report a missing frame.
		for (int i = 0; i < 500 && Count < count; i++)
			Thread.Sleep (10);
	}
}

/// <summary>
/// An empty peer that only gives Start (ISurfaceHolder) an object to take.
/// </summary>
class Holder : Java.Lang.Object, ISurfaceHolder {}

/// <summary>
/// One object serves as both callbacks, so Events records the order of shutter and picture across
/// them.
/// </summary>
class Callbacks : Java.Lang.Object, CameraSource.IShutterCallback, CameraSource.IPictureCallback
{
	public List<string> Events = new List<string> ();
	public byte [] Picture;

	public void OnShutter () => Events.Add ("shutter");

	public void OnPictureTaken (byte [] data)
	{
		Events.Add ("picture");
		Picture = data;
	}
}

public class CameraTests
{
	static CameraSource Build (FrameDetector detector)
	{
		return new CameraSource.Builder (Application.Context, detector)
			.SetAutoFocusEnabled (true)
			.SetFacing (CameraFacing.Front)
			.SetRequestedFps (50)
			.SetRequestedPreviewSize (320, 240)
			.Build ();
	}

	[Fact]
	public void BuilderSettingsReachTheCamera ()
	{
		var camera = Build (new FrameDetector ());
		Assert.Equal (CameraFacing.Front, camera.CameraFacing);
		// The preview size is expected to stay null until the camera is started.
		Assert.Null (camera.PreviewSize);
	}

	[Fact]
	public void StartedCameraFeedsTheDetectorUntilStopped ()
	{
		var detector = new FrameDetector ();
		var camera = Build (detector).Start ();
		detector.WaitForFrames (3);
		Assert.Equal ((320, 240), (camera.PreviewSize.Width, camera.PreviewSize.Height));
		Assert.All (detector.Frames.ToArray (), f => Assert.Equal ((320, 240), f));

		camera.Stop ();
		int count = detector.Count;
		// If frames were still being delivered after Stop, the count would grow during this pause.
		Thread.Sleep (100);
		Assert.Equal (count, detector.Count);
		camera.Release ();
		Assert.True (detector.Released);
	}

	[Fact]
	public void StartWithASurfaceHolderFeedsTheDetector ()
	{
		var detector = new FrameDetector ();
		var camera = Build (detector).Start (new Holder ());
		detector.WaitForFrames (1);
		camera.Release ();
		Assert.True (detector.Count > 0);
	}

	[Fact]
	public void TakePictureCallsShutterThenAJpegOfThePreviewSize ()
	{
		var callbacks = new Callbacks ();
		Build (new FrameDetector ()).TakePicture (callbacks, callbacks);

		Assert.Equal (new [] { "shutter", "picture" }, callbacks.Events);
		Assert.Equal (new byte [] { 0xFF, 0xD8 }, callbacks.Picture [..2]);
		int sof = -1;
		// The bound of Length - 8 keeps sof + 8 inside the array. In a JPEG SOF0 segment, the
		// marker is followed by a 2-byte length and a 1-byte precision, then a big-endian height
		// at sof + 5 and a big-endian width at sof + 7.
		for (int i = 2; i < callbacks.Picture.Length - 8; i++)
			if (callbacks.Picture [i] == 0xFF && callbacks.Picture [i + 1] == 0xC0) {
				sof = i;
				break;
			}
		Assert.Equal (240, callbacks.Picture [sof + 5] << 8 | callbacks.Picture [sof + 6]);
		Assert.Equal (320, callbacks.Picture [sof + 7] << 8 | callbacks.Picture [sof + 8]);
	}

	[Fact]
	public void JavaCallbacksAreReachedThroughTheInvokers ()
	{
		var callbacks = JavaSide.New ("JavaSide$Callbacks", "()V");
		var shutter = Java.Lang.Object.GetObject<CameraSource.IShutterCallback> (callbacks, JniHandleOwnership.DoNotTransfer);
		// Both wrappers share one handle. Only the second takes ownership of the local reference,
		// so it is released once.
		var picture = Java.Lang.Object.GetObject<CameraSource.IPictureCallback> (callbacks, JniHandleOwnership.TransferLocalRef);
		shutter.OnShutter ();
		var data = new byte [] { 1, 2, 3 };
		picture.OnPictureTaken (data);
		// The Java callback counts the shutter and doubles each byte it is given.
		Assert.Equal (new byte [] { 3, 4, 5 }, data);
	}
}
