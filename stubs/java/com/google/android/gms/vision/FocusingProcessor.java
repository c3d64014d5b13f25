/* Stand-in for the Java class of the vision library that the binding wraps: just what the binding calls. */
package com.google.android.gms.vision;

import android.util.SparseArray;

/**
 * Follows one item chosen by selectFocus and reports it to the tracker. A new focus is chosen when
 * there is none, or when the focused item has been missing for more than the max gap of frames.
 */
public abstract class FocusingProcessor<T> implements Detector.Processor<T> {
    private final Detector<T> detector;
    private final Tracker<T> tracker;
    private int maxGapFrames = 3;
    private int focus = -1;
    private int missing;

    public FocusingProcessor(Detector<T> detector, Tracker<T> tracker) {
        this.detector = detector;
        this.tracker = tracker;
    }

    public abstract int selectFocus(Detector.Detections<T> detections);

    protected void setMaxGapFrames(int maxGapFrames) { this.maxGapFrames = maxGapFrames; }

    @Override
    public void receiveDetections(Detector.Detections<T> detections) {
        SparseArray<T> items = detections.getDetectedItems();
        if (focus != -1) {
            T item = items.get(focus);
            if (item != null) {
                missing = 0;
                tracker.onUpdate(detections, item);
                return;
            }
            if (++missing <= maxGapFrames) {
                tracker.onMissing(detections);
                return;
            }
            tracker.onDone();
            focus = -1;
        }
        if (items.size() == 0)
            return;
        int id = selectFocus(detections);
        T item = items.get(id);
        if (item == null || !detector.setFocus(id))
            return;
        focus = id;
        missing = 0;
        tracker.onNewItem(id, item);
        tracker.onUpdate(detections, item);
    }

    @Override
    public void release() {
        if (focus != -1)
            tracker.onDone();
        focus = -1;
    }
}
