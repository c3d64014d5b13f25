/* Stand-in for the Android class of the same name: just what the binding calls. */
package android.view;

public interface SurfaceHolder {
}
