/* Stand-in for the Java class of the vision library that the binding wraps: just what the binding calls. */
package com.google.android.gms.vision;

import android.util.SparseArray;

/**
 * Finds items in frames. Each received frame is detected and handed to the processor; once a
 * focus is set, only the focused item is delivered for as long as it is detected.
 */
public abstract class Detector<T> {
    private Processor<T> processor;
    private SparseArray<T> last;
    private int focus = -1;

    public abstract SparseArray<T> detect(Frame frame);

    public void receiveFrame(Frame frame) {
        SparseArray<T> items = detect(frame);
        if (items == null)
            items = new SparseArray<>();
        last = items;
        T focused = focus == -1 ? null : items.get(focus);
        if (focused != null) {
            items = new SparseArray<>();
            items.put(focus, focused);
        }
        if (processor != null)
            processor.receiveDetections(new Detections<>(items, frame.getMetadata(), isOperational()));
    }

    /** True when the id was among the last detections; from then on only it is delivered. */
    public boolean setFocus(int id) {
        if (last == null || last.get(id) == null)
            return false;
        focus = id;
        return true;
    }

    public void setProcessor(Processor<T> processor) { this.processor = processor; }

    public boolean isOperational() { return true; }

    public void release() {
        if (processor != null)
            processor.release();
    }

    public static class Detections<T> {
        private final SparseArray<T> items;
        private final Frame.Metadata metadata;
        private final boolean operational;

        public Detections(SparseArray<T> items, Frame.Metadata metadata, boolean operational) {
            this.items = items;
            this.metadata = metadata;
            this.operational = operational;
        }

        public SparseArray<T> getDetectedItems() { return items; }

        public Frame.Metadata getFrameMetadata() { return metadata; }

        public boolean detectorIsOperational() { return operational; }
    }

    public interface Processor<T> {
        void receiveDetections(Detections<T> detections);

        void release();
    }
}
