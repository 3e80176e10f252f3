/*
 * Draws a string as a square QR code Bitmap with ZXing, QRcodeWidth pixels on each side, and keeps
 * the latest result in the bitmap field.
 */
using Android.Content;
using Android.Graphics;
using Android.Widget;
using ZXing;
using ZXing.Mobile;
using ZXing.QrCode;

namespace GarmeRo.Android.Utilities
{
    public class WarehouseQRCodeUtil
    {
        Bitmap bitmap;
        /// <summary>
        /// Used as both the width and the height, so set it before encoding.
        /// </summary>
        public int QRcodeWidth = 300;

        Context context;
        public WarehouseQRCodeUtil(Context context)
        {
            this.context = context;

        }

        private void generateQRCode(string lotId)
        {
            bitmap = TextToImageEncode(lotId);

        }


        /// <summary>
        /// MultiFormatWriter tries the encode first. If it throws IllegalArgumentException, the
        /// method returns null and bitmap keeps its earlier value. Otherwise BarcodeWriter draws
        /// the Bitmap that is stored and returned.
        /// </summary>
        public Bitmap TextToImageEncode(string Value)
        {
            ZXing.Common.BitMatrix bitMatrix;
            try
            {
                bitMatrix = new MultiFormatWriter().encode(
                        Value,
                         BarcodeFormat.QR_CODE,
                        QRcodeWidth, QRcodeWidth, null
                );
            }
            catch (Java.Lang.IllegalArgumentException )
            {
                return null;
            }


            var barcodeEncoder = new ZXing.Mobile.BarcodeWriter
            {
                Format = BarcodeFormat.QR_CODE,
                Options = new ZXing.Common.EncodingOptions
                {
                    Width = QRcodeWidth,
                    Height = QRcodeWidth
                }
            };

            bitmap = barcodeEncoder.Write(Value);
            return bitmap;
        }
    }
}
