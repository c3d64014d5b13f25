/*
 * Tests check the order in which the face parcels write their fields to a Parcel, and how focusing
 * processors behave when fed by a C# detector. FaceDetector returns the same FaceParcels, keyed by
 * id, on every frame. FocusOnLast and SpyDetector count or record focus calls, so tests can see
 * when a new focus is chosen. The last test reaches a Java-made FocusingProcessor.
 */
using Android.Gms.Vision;
using Android.Gms.Vision.Faces;
using Android.Gms.Vision.Faces.Internal.Client;
using Android.Graphics;
using Android.OS;
using Android.Util;

static class Faces
{
	public static FaceParcel Face (int id, float width, float height)
	{
		// Every face is centred at 50, 60 with its other values fixed, so the focusing tests
		// differ only in id, width and height.
		return new FaceParcel (1, id, 50, 60, width, height, 0, 0, new LandmarkParcel [0], 0.5f, 0.5f, 0.5f);
	}
}

// A detector that finds the faces it is given, frame after frame.
class FaceDetector : Detector
{
	public FaceParcel [] Faces = new FaceParcel [0];

	/// <summary>
	/// The frame is never read, so callers may pass null.
	/// </summary>
	public override SparseArray Detect (Frame frame)
	{
		var items = new SparseArray ();
		foreach (var face in Faces)
			items.Put (face.Id, face);
		return items;
	}
}

class FocusOnLast : FocusingProcessor
{
	public FocusOnLast (Detector detector, Tracker tracker) : base (detector, tracker) {}

	public int Calls;

	public override int SelectFocus (Detector.Detections detections)
	{
		Calls++;
		var items = detections.DetectedItems;
		// SparseArray keeps keys in ascending order, so the last key is the largest id; with faces
		// 1 and 2 this picks 2.
		return items.KeyAt (items.Size () - 1);
	}
}

public class FaceTests
{
	[Fact]
	public void LandmarkGivesBackItsPositionAndType ()
	{
		var landmark = new Landmark (new PointF (3.5f, 4.5f), LandmarkType.NoseBase);
		Assert.Equal (3.5f, landmark.Position.X);
		Assert.Equal (4.5f, landmark.Position.Y);
		Assert.Equal (LandmarkType.NoseBase, landmark.Type);
	}

	[Fact]
	public void FaceParcelWritesItsFieldsAndLandmarksInConstructorOrder ()
	{
		var eye = new LandmarkParcel (2, 1.5f, 2.5f, (int) LandmarkType.LeftEye);
		var face = new FaceParcel (1, 42, 10, 20, 30, 40, 5, 6, new [] { eye }, 0.1f, 0.2f, 0.3f);
		Assert.Equal ((1, 42, 10f, 20f, 30f, 40f), (face.VersionCode, face.Id, face.CenterX, face.CenterY, face.Width, face.Height));
		Assert.Equal (0, face.DescribeContents ());

		var parcel = Parcel.Obtain ();
		face.WriteToParcel (parcel, ParcelableWriteFlags.None);
		parcel.SetDataPosition (0);
		// Version and id are written as ints, then six floats in constructor order.
		Assert.Equal (new object [] { 1, 42, 10f, 20f, 30f, 40f, 5f, 6f }, new object [] { parcel.ReadInt (), parcel.ReadInt (), parcel.ReadFloat (), parcel.ReadFloat (), parcel.ReadFloat (), parcel.ReadFloat (), parcel.ReadFloat (), parcel.ReadFloat () });
		// The landmark array follows as a count of 1 and a 1 before its one element, then that
		// element's version, x, y and type, with LeftEye written as 4.
		Assert.Equal (new object [] { 1, 1, 2, 1.5f, 2.5f, 4 }, new object [] { parcel.ReadInt (), parcel.ReadInt (), parcel.ReadInt (), parcel.ReadFloat (), parcel.ReadFloat (), parcel.ReadInt () });
		Assert.Equal (new [] { 0.1f, 0.2f, 0.3f }, new [] { parcel.ReadFloat (), parcel.ReadFloat (), parcel.ReadFloat () });
		parcel.Recycle ();
	}

	[Fact]
	public void FaceSettingsAndLandmarkParcelsWriteInConstructorOrder ()
	{
		var settings = new FaceSettingsParcel (1, 2, 3, 4, true, false, 0.25f);
		Assert.Equal ((1, 2), (settings.VersionCode, settings.Mode));
		var landmark = new LandmarkParcel (7, 8.5f, 9.5f, 10);
		Assert.Equal ((7, 8.5f, 9.5f, 10), (landmark.VersionCode, landmark.X, landmark.Y, landmark.Type));
		Assert.Equal (0, landmark.DescribeContents ());

		var parcel = Parcel.Obtain ();
		settings.WriteToParcel (parcel, ParcelableWriteFlags.None);
		landmark.WriteToParcel (parcel, ParcelableWriteFlags.None);
		parcel.SetDataPosition (0);
		// The two booleans are written as ints 1 and 0, and the landmark follows directly in the
		// same parcel.
		Assert.Equal (new object [] { 1, 2, 3, 4, 1, 0, 0.25f }, new object [] { parcel.ReadInt (), parcel.ReadInt (), parcel.ReadInt (), parcel.ReadInt (), parcel.ReadInt (), parcel.ReadInt (), parcel.ReadFloat () });
		Assert.Equal (new object [] { 7, 8.5f, 9.5f, 10 }, new object [] { parcel.ReadInt (), parcel.ReadFloat (), parcel.ReadFloat (), parcel.ReadInt () });
	}

	[Fact]
	public void CSharpFocusingProcessorChoosesWhatTheDetectorDelivers ()
	{
		var detector = new FaceDetector { Faces = new [] { Faces.Face (1, 10, 10), Faces.Face (2, 5, 5) } };
		var processor = new FocusOnLast (detector, new Tracker ());
		detector.SetProcessor (processor);

		detector.ReceiveFrame (JavaSide.Frame (100, 100, 1));
		detector.ReceiveFrame (JavaSide.Frame (100, 100, 2));

		// Two frames produced only one SelectFocus call, so the test expects the focus chosen on
		// the first frame to be kept on the second. SetFocus then refuses 7, which no face has,
		// and accepts 2.
		Assert.Equal (1, processor.Calls);
		Assert.False (detector.SetFocus (7));
		Assert.True (detector.SetFocus (2));
	}

	[Fact]
	public void LargestFaceIsFocusedAndReplacedAfterTheMaxGap ()
	{
		var detector = new SpyDetector { Faces = new [] { Faces.Face (1, 10, 10), Faces.Face (2, 30, 20), Faces.Face (3, 20, 20) } };
		var processor = new LargestFaceFocusingProcessor.Builder (detector, new Tracker ()).SetMaxGapFrames (2).Build ();
		detector.SetProcessor (processor);
		// Face 2 (30 by 20) is larger than face 3 (20 by 20) and face 1 (10 by 10), so it is
		// selected; this direct call records nothing in Focused.
		Assert.Equal (2, SelectFocus (processor, detector));

		detector.ReceiveFrame (JavaSide.Frame (100, 100, 1));
		// Frame 1 set focus to 2. Frames 2 and 3 lack face 2 but stay within the gap of 2 frames,
		// so no new focus is set. Frame 4 goes past it, and the largest remaining face, 3, is
		// chosen.
		detector.Faces = new [] { Faces.Face (1, 10, 10), Faces.Face (3, 20, 20) };
		for (int i = 0; i < 2; i++)
			detector.ReceiveFrame (JavaSide.Frame (100, 100, 2 + i));
		Assert.Equal (new [] { 2 }, detector.Focused.ToArray ());
		detector.ReceiveFrame (JavaSide.Frame (100, 100, 4));
		Assert.Equal (new [] { 2, 3 }, detector.Focused.ToArray ());
	}

	static int SelectFocus (FocusingProcessor processor, FaceDetector detector)
	{
		// FaceDetector ignores the frame, so null is passed to Detect, and the Detections carry
		// null metadata with operational set true.
		return processor.SelectFocus (new Detector.Detections (detector.Detect (null), null, true));
	}

	[Fact]
	public void JavaSideFocusingProcessorIsReachedThroughTheInvoker ()
	{
		var detector = new FaceDetector { Faces = new [] { Faces.Face (4, 1, 1), Faces.Face (5, 2, 2) } };
		// The Java constructor takes the C# detector and a tracker as JValues; the test expects it
		// to pick 4, the first of ids 4 and 5.
		var processor = JavaSide.New<FocusingProcessor> ("JavaSide$FirstFocus", "(Lcom/google/android/gms/vision/Detector;Lcom/google/android/gms/vision/Tracker;)V",
				new Android.Runtime.JValue (detector), new Android.Runtime.JValue (new Tracker ()));
		Assert.Equal (4, SelectFocus (processor, detector));
	}
}

// Records each id the detector is asked to focus on, then lets the Java detector decide.
class SpyDetector : FaceDetector
{
	public System.Collections.Generic.List<int> Focused = new System.Collections.Generic.List<int> ();

	public override bool SetFocus (int id)
	{
		// Recorded before the base call, so refused ids are listed too.
		Focused.Add (id);
		return base.SetFocus (id);
	}
}
