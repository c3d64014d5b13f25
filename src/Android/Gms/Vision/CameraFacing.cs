namespace Android.Gms.Vision {
	// The int codes of CameraSource's facing constants.
	public enum CameraFacing {
		Back = 0,
		Front = 1,
	}
}
