/* Stand-in for the Java class of the vision library that the binding wraps: just what the binding calls. */
package com.google.android.gms.vision.face;

import android.graphics.PointF;

/** A point of a face, such as an eye, and its type code. */
public final class Landmark {
    private final PointF position;
    private final int type;

    public Landmark(PointF position, int type) {
        this.position = position;
        this.type = type;
    }

    public PointF getPosition() { return position; }

    public int getType() { return type; }
}
