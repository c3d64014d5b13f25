import android.util.SparseArray;
import com.google.android.gms.vision.Detector;
import com.google.android.gms.vision.Frame;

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
}
