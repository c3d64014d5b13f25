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
        public Detector.Detections<Object> last;
        public boolean released;

        public void receiveDetections(Detector.Detections<Object> detections) { last = detections; }

        public void release() { released = true; }
    }
}
