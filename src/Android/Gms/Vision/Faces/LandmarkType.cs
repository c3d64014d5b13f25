namespace Android.Gms.Vision.Faces {
	// The int codes of the Java Landmark's type constants.
	public enum LandmarkType {
		BottomMouth = 0,
		LeftCheek = 1,
		LeftEarTip = 2,
		LeftEar = 3,
		LeftEye = 4,
		LeftMouth = 5,
		NoseBase = 6,
		RightCheek = 7,
		RightEarTip = 8,
		RightEar = 9,
		RightEye = 10,
		RightMouth = 11,
	}
}
