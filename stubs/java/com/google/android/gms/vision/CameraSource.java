/*
 * Stand-in for the Java class of the vision library that the binding wraps. The camera is a device,
 * so this stand-in camera draws its own images: once started, a thread makes a frame of the
 * requested preview size at the requested rate and hands it to the detector.
 */
package com.google.android.gms.vision;

import android.content.Context;
import android.view.SurfaceHolder;
import com.google.android.gms.common.images.Size;
import java.awt.Color;
import java.awt.Graphics2D;
import java.awt.image.BufferedImage;
import java.io.ByteArrayOutputStream;
import java.io.IOException;
import javax.imageio.ImageIO;

public class CameraSource {
    public static final int CAMERA_FACING_BACK = 0;
    public static final int CAMERA_FACING_FRONT = 1;

    private final Detector<?> detector;
    private int facing = CAMERA_FACING_BACK;
    private float fps = 30;
    private int width = 1024;
    private int height = 768;
    private Size previewSize;
    private Thread thread;
    private volatile boolean running;
    private volatile int frameId;

    private CameraSource(Detector<?> detector) {
        this.detector = detector;
    }

    public int getCameraFacing() { return facing; }

    public Size getPreviewSize() { return previewSize; }

    public CameraSource start() {
        synchronized (this) {
            if (thread != null)
                return this;
            previewSize = new Size(width, height);
            running = true;
            thread = new Thread(this::run, "camera");
            thread.setDaemon(true);
            thread.start();
        }
        return this;
    }

    public CameraSource start(SurfaceHolder surfaceHolder) {
        return start();
    }

    private void run() {
        long period = (long) (1000 / fps);
        while (running) {
            int id = frameId++;
            detector.receiveFrame(new Frame(width, height, id, System.currentTimeMillis()));
            try {
                Thread.sleep(period);
            } catch (InterruptedException e) {
                return;
            }
        }
    }

    public void stop() {
        Thread t;
        synchronized (this) {
            t = thread;
            thread = null;
            running = false;
        }
        if (t == null || t == Thread.currentThread())
            return;
        t.interrupt();
        try {
            t.join();
        } catch (InterruptedException e) {
            Thread.currentThread().interrupt();
        }
    }

    public void release() {
        stop();
        detector.release();
    }

    /** The shutter, then the camera's current image as a JPEG of the preview size. */
    public void takePicture(ShutterCallback shutter, PictureCallback jpeg) {
        if (shutter != null)
            shutter.onShutter();
        if (jpeg != null)
            jpeg.onPictureTaken(picture());
    }

    private byte[] picture() {
        BufferedImage image = new BufferedImage(width, height, BufferedImage.TYPE_INT_RGB);
        Graphics2D g = image.createGraphics();
        int id = frameId;
        g.setColor(new Color(40, 60, 90));
        g.fillRect(0, 0, width, height);
        g.setColor(new Color(230, 190, 160));
        int size = Math.min(width, height) / 3;
        g.fillOval((id * 7) % Math.max(1, width - size), (height - size) / 2, size, size);
        g.dispose();
        ByteArrayOutputStream out = new ByteArrayOutputStream();
        try {
            ImageIO.write(image, "jpg", out);
        } catch (IOException e) {
            throw new RuntimeException(e);
        }
        return out.toByteArray();
    }

    public interface ShutterCallback {
        void onShutter();
    }

    public interface PictureCallback {
        void onPictureTaken(byte[] data);
    }

    public static class Builder {
        private final CameraSource source;

        public Builder(Context context, Detector<?> detector) {
            source = new CameraSource(detector);
        }

        public Builder setAutoFocusEnabled(boolean autoFocusEnabled) { return this; }

        public Builder setFacing(int facing) {
            source.facing = facing;
            return this;
        }

        public Builder setRequestedFps(float fps) {
            source.fps = fps;
            return this;
        }

        public Builder setRequestedPreviewSize(int width, int height) {
            source.width = width;
            source.height = height;
            return this;
        }

        public CameraSource build() { return source; }
    }
}
