/*
 * Reads QR codes from the camera and opens QualityParametersActivity with the scanned text as the
 * LOT_ID extra. The camera source feeds frames to the barcode detector, which passes detections to
 * ReceiveDetections through SetProcessor. The camera starts when the preview surface is created if
 * camera permission is held; otherwise it starts from the permission result. It stops when the
 * surface is destroyed. Because isFirst is reset only in OnCreate, each creation of the activity
 * launches at most one quality screen.
 */
using System;

using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.Gms.Vision;
using Android.Gms.Vision.Barcodes;
using Android.OS;
using Android.Runtime;
using Android.Support.V4.App;
using Android.Support.V4.Content;
using Android.Util;
using Android.Views;
using Android.Widget;
using GarmeRo.Android.Views.Quality.QualityParametersDetails;
using Console = System.Console;

namespace GarmeRo.Android.Views.LOTSelection.DHScan
{
    [Activity(Label = "DHScanActivity")]
    public class DHScanActivity : Activity, ISurfaceHolderCallback, View.IOnClickListener, Detector.IProcessor
    {

        SurfaceView cameraPreview;
        BarcodeDetector barcodeDetector;
        CameraSource cameraSource;
        bool isFirst = true;
        /// <summary>
        /// Request code that ties the permission request to its case in OnRequestPermissionsResult.
        /// </summary>
        const int RequestCameraPermissionID = 1001;
        Context context;
        String wHLOTDisplayId = "";

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_barcode_scan);
            context = this;

            cameraPreview = FindViewById<SurfaceView>(Resource.Id.cameraPreview);

            // Detection is limited to QR codes, so other barcode formats are not reported.
            barcodeDetector = new BarcodeDetector.Builder(context)
            .SetBarcodeFormats(BarcodeFormat.Qrcode)
            .Build();


            // Preview size and frame rate are requests. The camera source picks the nearest
            // settings the device supports.
            cameraSource = new CameraSource.Builder(context, barcodeDetector)
            .SetRequestedPreviewSize(1280, 720)
            .SetRequestedFps(30.0f)
            .SetAutoFocusEnabled(true)
            .Build();

            // Registering as the surface callback makes SurfaceCreated the point where the camera
            // starts.
            cameraPreview.Holder.AddCallback(this);
            cameraPreview.SetOnClickListener(this);
            // Sends each batch of detections to ReceiveDetections.
            barcodeDetector.SetProcessor(this);

            HandleEvents();

            isFirst = true;

        }

        private void HandleEvents()
        {
         
        }

        public void SurfaceChanged(ISurfaceHolder holder, [GeneratedEnum] global::Android.Graphics.Format format, int width, int height)
        {
           
        }

        public void SurfaceCreated(ISurfaceHolder holder)
        {
            // Without permission it asks and returns. The camera then starts from
            // OnRequestPermissionsResult once the user grants access.
            if (ContextCompat.CheckSelfPermission(global::Android.App.Application.Context, global::Android.Manifest.Permission.Camera) != Permission.Granted)
            {
                ActivityCompat.RequestPermissions((Activity)context, new String[] { global::Android.Manifest.Permission.Camera }, RequestCameraPermissionID);
                return;
            }
            try
            {
                cameraSource.Start(cameraPreview.Holder);
            }
            catch (InvalidOperationException invalidOperationException)
            {
               
            }
        }

        public void SurfaceDestroyed(ISurfaceHolder holder)
        {
            // Stops the camera whenever the preview surface goes away, matching the start in
            // SurfaceCreated.
            cameraSource.Stop();
        }

        public void OnClick(View v)
        {
            if (v == cameraPreview)
            {
                cameraFocus(cameraSource, global::Android.Hardware.Camera.Parameters.FocusModeContinuousVideo);
            }
        }

        void cameraFocus(CameraSource cameraSource, object focusModeContinuousVideo)
        {
        }

        public void ReceiveDetections(Detector.Detections detections)
        {
            SparseArray qrCodes = detections.DetectedItems;

            if (qrCodes.Size() != 0)
            {
                // Only the first frame containing a code starts the quality screen. Later
                // detections are ignored until the activity is created again.
                if (isFirst)
                {
                    isFirst = false;
                    // When several codes are in view, only the one at index 0 is used.
                    String code = ((Barcode)qrCodes.ValueAt(0)).RawValue;  //value from the barcode

                    Log.Debug("scanned", code);

                    Intent intent = new Intent(this, typeof(QualityParametersActivity));
                    intent.PutExtra("LOT_ID", code);
                    StartActivity(intent);
                }
            }
        }
        public override void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Permission[] grantResults)
        {
            switch (requestCode)
            {
                case RequestCameraPermissionID:
                    // A denial, or an empty result array, leaves the camera stopped.
                    if (grantResults.Length > 0 && grantResults[0] == Permission.Granted)
                    {
                        // Checks the permission again before starting, using the same start path
                        // as SurfaceCreated.
                        if (ContextCompat.CheckSelfPermission(context, global::Android.Manifest.Permission.Camera) != Permission.Granted)
                        {
                            ActivityCompat.RequestPermissions((Activity)context, new String[] { global::Android.Manifest.Permission.Camera }, RequestCameraPermissionID);
                            return;
                        }
                        try
                        {
                            cameraSource.Start(cameraPreview.Holder);
                        }
                        catch (InvalidOperationException invalidOperationException)
                        {
                          
                        }
                    }
                    break;

            }
        }

        public void Release()
        {
          
        }
    }
}
