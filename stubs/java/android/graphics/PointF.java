/* Stand-in for the Android class of the same name: just what the binding calls. */
package android.graphics;

public class PointF {
    public float x;
    public float y;

    public PointF(float x, float y) {
        this.x = x;
        this.y = y;
    }
}
