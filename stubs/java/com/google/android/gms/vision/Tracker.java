/* Stand-in for the Java class of the vision library that the binding wraps: just what the binding calls. */
package com.google.android.gms.vision;

/** Follows one item over frames; each event does nothing unless a subclass overrides it. */
public class Tracker<T> {
    public void onNewItem(int id, T item) {}

    public void onUpdate(Detector.Detections<T> detections, T item) {}

    public void onMissing(Detector.Detections<T> detections) {}

    public void onDone() {}
}
