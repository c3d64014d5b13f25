/* Stand-in for the Android class of the same name: just what the binding calls. */
package android.os;

import java.nio.ByteBuffer;
import java.nio.ByteOrder;

/** A buffer of values written and read in order; the data position counts bytes. */
public final class Parcel {
    private ByteBuffer data = ByteBuffer.allocate(64).order(ByteOrder.nativeOrder());
    private int size;

    private Parcel() {}

    public static Parcel obtain() { return new Parcel(); }

    private void grow(int bytes) {
        if (data.position() + bytes > data.capacity()) {
            ByteBuffer bigger = ByteBuffer.allocate(2 * (data.capacity() + bytes)).order(ByteOrder.nativeOrder());
            int pos = data.position();
            data.position(0);
            data.limit(size);
            bigger.put(data);
            bigger.position(pos);
            data = bigger;
        }
    }

    private void written() { size = Math.max(size, data.position()); }

    public void writeInt(int value) { grow(4); data.putInt(value); written(); }

    public void writeFloat(float value) { grow(4); data.putFloat(value); written(); }

    /** The length, then for each element a presence flag and the element's own fields. */
    public <T extends Parcelable> void writeTypedArray(T[] values, int flags) {
        if (values == null) { writeInt(-1); return; }
        writeInt(values.length);
        for (T value : values) {
            if (value == null) { writeInt(0); continue; }
            writeInt(1);
            value.writeToParcel(this, flags);
        }
    }

    private void need(int bytes) {
        if (data.position() + bytes > size)
            throw new IllegalStateException("Read past the end of the parcel at " + data.position());
    }

    public int readInt() { need(4); return data.getInt(); }

    public float readFloat() { need(4); return data.getFloat(); }

    public void setDataPosition(int pos) { data.position(pos); }

    public void recycle() { data = ByteBuffer.allocate(64).order(ByteOrder.nativeOrder()); size = 0; }
}
