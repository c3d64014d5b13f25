/* Stand-in for the Android class of the same name: just what the binding calls. */
package android.app;

public class Application extends android.content.Context {
}
