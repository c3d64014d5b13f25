/* Stand-in for the Android class of the same name: just what the binding calls. */
package android.os;

public interface Parcelable {
    int describeContents();

    void writeToParcel(Parcel dest, int flags);
}
