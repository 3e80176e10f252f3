// Stand-in for Google Play services (availability, Vision barcode detector and camera) and
// Firebase (instance id, messaging), with the Android.Hardware types named next to them: services
// are available; a started camera sees the QR codes the host scans (Phone.Scan) and hands them to
// its detector's processor.
using System;
using Android.App;
using Android.Content;
using Android.Util;
using Android.Views;

namespace Android.Hardware
{
    public static class Camera
    {
        public static class Parameters
        {
            public const string FocusModeContinuousVideo = "continuous-video";
        }
    }
}

namespace Android.Hardware.Usb
{
    public class UsbManager : Java.Lang.Object
    {
    }

    public class UsbDevice : Java.Lang.Object
    {
    }
}

namespace Android.Gms.Common
{
    public static class ConnectionResult
    {
        public const int Success = 0;
    }

    public class GoogleApiAvailability : Java.Lang.Object
    {
        public static GoogleApiAvailability Instance { get; } = new GoogleApiAvailability();

        /// <summary>
        /// Always reports success, so a missing or outdated Play services install is never
        /// simulated.
        /// </summary>
        public virtual int IsGooglePlayServicesAvailable(Context context) => ConnectionResult.Success;

        public virtual bool IsUserResolvableError(int errorCode) => false;

        public virtual string GetErrorString(int errorCode) => errorCode == ConnectionResult.Success ? "SUCCESS" : "UNKNOWN_ERROR_CODE";
    }
}

namespace Android.Gms.Vision
{
    public abstract class Detector : Java.Lang.Object
    {
        IProcessor processor;

        public void SetProcessor(IProcessor processor) => this.processor = processor;

        internal void Detect(Java.Lang.Object item)
        {
            var items = new SparseArray();
            items.Append(0, item);
            processor?.ReceiveDetections(new Detections(items));
        }

        public interface IProcessor
        {
            void ReceiveDetections(Detections detections);
            void Release();
        }

        public class Detections : Java.Lang.Object
        {
            internal Detections(SparseArray items)
            {
                DetectedItems = items;
            }

            public SparseArray DetectedItems { get; }
        }
    }

    public class CameraSource : Java.Lang.Object
    {
        readonly Detector detector;

        CameraSource(Detector detector)
        {
            this.detector = detector;
        }

        /// <summary>
        /// The surface holder is ignored and no camera is opened; starting again does not add a
        /// second entry, so a scan reaches each started source once.
        /// </summary>
        public CameraSource Start(ISurfaceHolder surfaceHolder)
        {
            if (!Phone.Cameras.Contains(this))
                Phone.Cameras.Add(this);
            return this;
        }

        public void Stop() => Phone.Cameras.Remove(this);

        internal void Detect(string text) => detector.Detect(new Barcodes.Barcode { RawValue = text });

        public class Builder : Java.Lang.Object
        {
            readonly Detector detector;

            public Builder(Context context, Detector detector)
            {
                this.detector = detector;
            }

            /// <summary>
            /// These builder settings are all discarded.
            /// </summary>
            public Builder SetRequestedPreviewSize(int width, int height) => this;

            public Builder SetRequestedFps(float fps) => this;

            public Builder SetAutoFocusEnabled(bool autoFocusEnabled) => this;

            public CameraSource Build() => new CameraSource(detector);
        }
    }
}

namespace Android.Gms.Vision.Barcodes
{
    public enum BarcodeFormat
    {
        Qrcode = 256,
    }

    public class Barcode : Java.Lang.Object
    {
        public string RawValue { get; set; }
    }

    public sealed class BarcodeDetector : Detector
    {
        BarcodeDetector()
        {
        }

        public class Builder : Java.Lang.Object
        {
            public Builder(Context context)
            {
            }

            /// <summary>
            /// The format is ignored, so any scanned text reaches the processor as a barcode.
            /// </summary>
            public Builder SetBarcodeFormats(BarcodeFormat format) => this;

            public BarcodeDetector Build() => new BarcodeDetector();
        }
    }
}

namespace Firebase.Iid
{
    public class FirebaseInstanceId : Java.Lang.Object
    {
        public static FirebaseInstanceId Instance { get; } = new FirebaseInstanceId();

        /// <summary>
        /// A fresh random token for each process, whereas Firebase keeps an instance's token across
        /// app restarts until it is refreshed.
        /// </summary>
        public virtual string Token { get; } = Guid.NewGuid().ToString("N");
    }

    public class FirebaseInstanceIdService : Service
    {
        public virtual void OnTokenRefresh()
        {
        }
    }
}

namespace Firebase.Messaging
{
    public class FirebaseMessagingService : Service
    {
        public virtual void OnMessageReceived(RemoteMessage message)
        {
        }
    }

    public class RemoteMessage : Java.Lang.Object
    {
        readonly Notification notification;

        internal RemoteMessage(Notification notification)
        {
            this.notification = notification;
        }

        public Notification GetNotification() => notification;

        public class Notification : Java.Lang.Object
        {
            public string Body { get; internal set; }
        }
    }
}
