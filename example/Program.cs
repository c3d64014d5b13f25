// Uses the binding as an Android app would: a face detector written in C#, focused by the largest
// face processor, fed by the camera; a picture; a landmark and face settings written to a parcel.
using System;
using System.Threading;
using Android.App;
using Android.Gms.Vision;
using Android.Gms.Vision.Faces;
using Android.Gms.Vision.Faces.Internal.Client;
using Android.Graphics;
using Android.OS;
using Android.Util;

var detector = new SizeFaceDetector ();
detector.SetProcessor (new LargestFaceFocusingProcessor.Builder (detector, new Tracker ()).SetMaxGapFrames (2).Build ());

var camera = new CameraSource.Builder (Application.Context, detector)
	.SetFacing (CameraFacing.Front)
	.SetRequestedFps (20)
	.SetRequestedPreviewSize (640, 480)
	.Build ()
	.Start ();
Thread.Sleep (500);
Console.WriteLine ($"Camera facing {camera.CameraFacing}, preview {camera.PreviewSize.Width}x{camera.PreviewSize.Height}, {detector.Frames} frames");

var callbacks = new PictureCallbacks ();
camera.TakePicture (callbacks, callbacks);
camera.Stop ();
camera.Release ();

var landmark = new Landmark (new PointF (120, 80), LandmarkType.LeftEye);
Console.WriteLine ($"Landmark {landmark.Type} at ({landmark.Position.X}, {landmark.Position.Y})");

var settings = new FaceSettingsParcel (1, 1, 1, 0, true, true, 0.15f);
var parcel = Parcel.Obtain ();
settings.WriteToParcel (parcel, ParcelableWriteFlags.None);
parcel.SetDataPosition (0);
Console.WriteLine ($"Face settings read back: version {parcel.ReadInt ()}, mode {parcel.ReadInt ()}, landmarks {parcel.ReadInt ()}, classification {parcel.ReadInt ()}, prominent {parcel.ReadInt ()}, tracking {parcel.ReadInt ()}, min size {parcel.ReadFloat ()}");
parcel.Recycle ();

// Finds faces whose sizes follow from the frame: one face per tenth of the frame's width, the
// largest of them leaving after frame 5.
class SizeFaceDetector : Detector
{
	public int Frames;

	public override SparseArray Detect (Frame frame)
	{
		var metadata = frame.GetMetadata ();
		Interlocked.Increment (ref Frames);
		var faces = new SparseArray ();
		for (int id = 1; id <= 3; id++) {
			if (id == 3 && metadata.Id > 5)
				continue;
			float size = metadata.Width / 10f * id;
			faces.Put (id, new FaceParcel (1, id, metadata.Width / 2f, metadata.Height / 2f, size, size, 0, 0, new LandmarkParcel [0], 0.5f, 0.5f, 0.5f));
		}
		return faces;
	}

	public override bool SetFocus (int id)
	{
		bool focused = base.SetFocus (id);
		Console.WriteLine ($"Focus on face {id}: {focused}");
		return focused;
	}
}

class PictureCallbacks : Java.Lang.Object, CameraSource.IShutterCallback, CameraSource.IPictureCallback
{
	public void OnShutter () => Console.WriteLine ("Shutter");

	public void OnPictureTaken (byte [] data) => Console.WriteLine ($"Picture: {data.Length} bytes of JPEG");
}
