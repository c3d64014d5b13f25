/* Stand-in for the Android class of the same name: just what the binding calls. */
package com.google.android.gms.common.internal.safeparcel;

public interface SafeParcelable extends android.os.Parcelable {
}
