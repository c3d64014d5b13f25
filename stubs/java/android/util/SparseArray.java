/* Stand-in for the Android class of the same name: just what the binding calls. */
package android.util;

import java.util.TreeMap;

/** Values by int key, in key order. */
public class SparseArray<E> {
    private final TreeMap<Integer, E> map = new TreeMap<>();

    public void put(int key, E value) { map.put(key, value); }

    public E get(int key) { return map.get(key); }

    public int size() { return map.size(); }

    public int keyAt(int index) { return (Integer) map.keySet().toArray()[index]; }

    @SuppressWarnings("unchecked")
    public E valueAt(int index) { return (E) map.values().toArray()[index]; }
}
