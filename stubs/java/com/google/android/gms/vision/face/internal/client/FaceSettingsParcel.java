/* Stand-in for the Java class of the vision library that the binding wraps: just what the binding calls. */
package com.google.android.gms.vision.face.internal.client;

import android.os.Parcel;
import com.google.android.gms.common.internal.safeparcel.SafeParcelable;

public class FaceSettingsParcel implements SafeParcelable {
    public int versionCode;
    public int mode;
    public int landmarkType;
    public int classificationType;
    public boolean prominentFaceOnly;
    public boolean trackingEnabled;
    public float minFaceSize;

    public FaceSettingsParcel() {
        this(1, 0, 0, 0, false, true, 0.1f);
    }

    public FaceSettingsParcel(int versionCode, int mode, int landmarkType, int classificationType,
            boolean prominentFaceOnly, boolean trackingEnabled, float minFaceSize) {
        this.versionCode = versionCode;
        this.mode = mode;
        this.landmarkType = landmarkType;
        this.classificationType = classificationType;
        this.prominentFaceOnly = prominentFaceOnly;
        this.trackingEnabled = trackingEnabled;
        this.minFaceSize = minFaceSize;
    }

    @Override
    public int describeContents() { return 0; }

    /** The fields in constructor order, a boolean as the int 1 or 0. */
    @Override
    public void writeToParcel(Parcel dest, int flags) {
        dest.writeInt(versionCode);
        dest.writeInt(mode);
        dest.writeInt(landmarkType);
        dest.writeInt(classificationType);
        dest.writeInt(prominentFaceOnly ? 1 : 0);
        dest.writeInt(trackingEnabled ? 1 : 0);
        dest.writeFloat(minFaceSize);
    }
}
