import android.util.SparseArray;
import com.google.android.gms.vision.Detector;
import com.google.android.gms.vision.FocusingProcessor;
import com.google.android.gms.vision.Frame;
import com.google.android.gms.vision.Tracker;

/** A detector and a processor written in Java, for the invoker tests. */
public class JavaSide {
    public static class CountingDetector extends Detector<Object> {
        @Override
        public SparseArray<Object> detect(Frame frame) {
            SparseArray<Object> items = new SparseArray<>();
            for (int i = 0; i < frame.getMetadata().getId(); i++)
                items.put(i, "item" + i);
            return items;
        }
    }

    public static class LastProcessor implements Detector.Processor<Object> {
        public int items = -1;
        public int released;

        public void receiveDetections(Detector.Detections<Object> detections) { items = detections.getDetectedItems().size(); }

        public void release() { released++; }
    }

    public static class FirstFocus extends FocusingProcessor<Object> {
        public FirstFocus(Detector<Object> detector, Tracker<Object> tracker) { super(detector, tracker); }

        @Override
        public int selectFocus(Detector.Detections<Object> detections) { return detections.getDetectedItems().keyAt(0); }
    }

    public static class Callbacks implements com.google.android.gms.vision.CameraSource.ShutterCallback, com.google.android.gms.vision.CameraSource.PictureCallback {
        public int shutters;

        public void onShutter() { shutters++; }

        public void onPictureTaken(byte[] data) {
            for (int i = 0; i < data.length; i++)
                data[i] += shutters + 1;
        }
    }
}
