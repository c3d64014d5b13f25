/* Stand-in for the Java class of the vision library that the binding wraps: just what the binding calls. */
package com.google.android.gms.vision;

/** An image from the camera, known here by its metadata. */
public class Frame {
    private final Metadata metadata;

    public Frame(int width, int height, int id, long timestampMillis) {
        metadata = new Metadata(width, height, id, timestampMillis);
    }

    public Metadata getMetadata() { return metadata; }

    public static class Metadata {
        private final int width;
        private final int height;
        private final int id;
        private final long timestampMillis;

        Metadata(int width, int height, int id, long timestampMillis) {
            this.width = width;
            this.height = height;
            this.id = id;
            this.timestampMillis = timestampMillis;
        }

        public int getWidth() { return width; }

        public int getHeight() { return height; }

        public int getId() { return id; }

        public long getTimestampMillis() { return timestampMillis; }
    }
}
