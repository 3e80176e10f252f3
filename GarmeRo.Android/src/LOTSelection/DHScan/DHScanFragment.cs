using System;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Gms.Vision;
using Android.Gms.Vision.Barcodes;
using Android.OS;
using Android.Runtime;
using Android.Support.V4.Content;
using Android.Util;
using Android.Views;
using GarmeRo.Android.Views.Landing.LandingPage;
using GarmeRo.Android.Views.ProcessRouting;
using Fragment = Android.Support.V4.App.Fragment;
using FragmentTransaction = Android.Support.V4.App.FragmentTransaction;

namespace GarmeRo.Android.Views.LOTSelection.DHScan
{
    /// <summary>
    /// Scans a lot's QR code with the camera inside the landing activity. The code becomes the
    /// activity's lot display id; the screen named by the argument SCAN_SCREEN then goes on with
    /// it: "HOME" routes the lot (ProcessRoutingFragment), "BLEND" returns to the lot list of the
    /// processing screen, which adds the lot when it shows again.
    /// </summary>
    public class DHScanFragment : Fragment, ISurfaceHolderCallback, Detector.IProcessor
    {
        SurfaceView cameraPreview;
        BarcodeDetector barcodeDetector;
        CameraSource cameraSource;
        /// <summary>
        /// The detector keeps delivering frames after a hit; only the first code is used.
        /// </summary>
        bool isFirst = true;
        const int RequestCameraPermissionID = 1001;
        Context context;
        Activity containerActivity;

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            context = Activity;
        }

        public override void OnAttach(Activity activity)
        {
            base.OnAttach(activity);
            containerActivity = activity;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = inflater.Inflate(Resource.Layout.activity_barcode_scan, container, false);
            cameraPreview = view.FindViewById<SurfaceView>(Resource.Id.cameraPreview);

            barcodeDetector = new BarcodeDetector.Builder(context)
            .SetBarcodeFormats(BarcodeFormat.Qrcode)
            .Build();
            cameraSource = new CameraSource.Builder(context, barcodeDetector)
            .SetRequestedPreviewSize(1280, 720)
            .SetRequestedFps(30.0f)
            .SetAutoFocusEnabled(true)
            .Build();

            cameraPreview.Holder.AddCallback(this);
            barcodeDetector.SetProcessor(this);
            isFirst = true;
            return view;
        }

        public void SurfaceChanged(ISurfaceHolder holder, [GeneratedEnum] global::Android.Graphics.Format format, int width, int height)
        {
        }

        public void SurfaceCreated(ISurfaceHolder holder)
        {
            // Without the camera permission the request is made, and the camera starts when it
            // is granted.
            if (ContextCompat.CheckSelfPermission(context, global::Android.Manifest.Permission.Camera) != Permission.Granted)
            {
                RequestPermissions(new String[] { global::Android.Manifest.Permission.Camera }, RequestCameraPermissionID);
                return;
            }
            cameraSource.Start(cameraPreview.Holder);
        }

        public override void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Permission[] grantResults)
        {
            if (requestCode == RequestCameraPermissionID && grantResults.Length > 0 && grantResults[0] == Permission.Granted)
            {
                cameraSource.Start(cameraPreview.Holder);
            }
        }

        public void SurfaceDestroyed(ISurfaceHolder holder)
        {
            cameraSource.Stop();
        }

        /// <summary>
        /// Called by the detector off the UI thread for each processed frame.
        /// </summary>
        public void ReceiveDetections(Detector.Detections detections)
        {
            SparseArray qrCodes = detections.DetectedItems;
            if (qrCodes.Size() != 0 && isFirst)
            {
                isFirst = false;
                // The app's labels end the id with a line end, which hardware scanners type as Enter.
                String code = ((Barcode)qrCodes.ValueAt(0)).RawValue.Trim();
                Log.Debug("scanned", code);
                containerActivity.RunOnUiThread(() => ScanDone(code));
            }
        }

        private void ScanDone(string code)
        {
            ((LandingPageActivity)containerActivity).SetWHLOTDisplayId(code);
            // The scanner leaves the screen it was opened from; home then routes the lot as it
            // does a code from the hardware scanner.
            var fragmentManager = FragmentManager;
            fragmentManager.PopBackStack();
            if (Arguments.GetString("SCAN_SCREEN", "") == "HOME")
            {
                Fragment routing = new ProcessRoutingFragment();
                FragmentTransaction transaction = fragmentManager.BeginTransaction();
                transaction.Replace(Resource.Id.dataContent, routing);
                ((LandingPageActivity)containerActivity).activeCenterFragments.Add(routing);
                transaction.AddToBackStack(null);
                transaction.Commit();
            }
        }

        public void Release()
        {
        }
    }
}
