/* Stand-in for the Java class of the vision library that the binding wraps: just what the binding calls. */
package com.google.android.gms.vision.face.internal.client;

import android.os.Parcel;
import com.google.android.gms.common.internal.safeparcel.SafeParcelable;

public class FaceParcel implements SafeParcelable {
    public int versionCode;
    public int id;
    public float centerX;
    public float centerY;
    public float width;
    public float height;
    public float eulerY;
    public float eulerZ;
    public LandmarkParcel[] landmarks;
    public float leftEyeOpenProbability;
    public float rightEyeOpenProbability;
    public float smilingProbability;

    public FaceParcel(int versionCode, int id, float centerX, float centerY, float width, float height,
            float eulerY, float eulerZ, LandmarkParcel[] landmarks,
            float leftEyeOpenProbability, float rightEyeOpenProbability, float smilingProbability) {
        this.versionCode = versionCode;
        this.id = id;
        this.centerX = centerX;
        this.centerY = centerY;
        this.width = width;
        this.height = height;
        this.eulerY = eulerY;
        this.eulerZ = eulerZ;
        this.landmarks = landmarks;
        this.leftEyeOpenProbability = leftEyeOpenProbability;
        this.rightEyeOpenProbability = rightEyeOpenProbability;
        this.smilingProbability = smilingProbability;
    }

    @Override
    public int describeContents() { return 0; }

    /** The fields in constructor order; the landmarks as a typed array. */
    @Override
    public void writeToParcel(Parcel dest, int flags) {
        dest.writeInt(versionCode);
        dest.writeInt(id);
        dest.writeFloat(centerX);
        dest.writeFloat(centerY);
        dest.writeFloat(width);
        dest.writeFloat(height);
        dest.writeFloat(eulerY);
        dest.writeFloat(eulerZ);
        dest.writeTypedArray(landmarks, flags);
        dest.writeFloat(leftEyeOpenProbability);
        dest.writeFloat(rightEyeOpenProbability);
        dest.writeFloat(smilingProbability);
    }
}
