/* Stand-in for the Java class of the vision library that the binding wraps: just what the binding calls. */
package com.google.android.gms.vision.face;

import android.util.SparseArray;
import com.google.android.gms.vision.Detector;
import com.google.android.gms.vision.FocusingProcessor;
import com.google.android.gms.vision.Tracker;
import com.google.android.gms.vision.face.internal.client.FaceParcel;

/** Focuses on the face of the largest area, width times height. */
public class LargestFaceFocusingProcessor extends FocusingProcessor<FaceParcel> {

    public LargestFaceFocusingProcessor(Detector<FaceParcel> detector, Tracker<FaceParcel> tracker) {
        super(detector, tracker);
    }

    @Override
    public int selectFocus(Detector.Detections<FaceParcel> detections) {
        SparseArray<FaceParcel> faces = detections.getDetectedItems();
        int best = -1;
        float largest = -1;
        for (int i = 0; i < faces.size(); i++) {
            FaceParcel face = faces.valueAt(i);
            float area = face.width * face.height;
            if (area > largest) {
                largest = area;
                best = faces.keyAt(i);
            }
        }
        return best;
    }

    public static class Builder {
        private final LargestFaceFocusingProcessor processor;

        public Builder(Detector<FaceParcel> detector, Tracker<FaceParcel> tracker) {
            processor = new LargestFaceFocusingProcessor(detector, tracker);
        }

        public Builder setMaxGapFrames(int maxGapFrames) {
            processor.setMaxGapFrames(maxGapFrames);
            return this;
        }

        public LargestFaceFocusingProcessor build() { return processor; }
    }
}
