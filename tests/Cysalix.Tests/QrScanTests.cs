/*
 * Tests QR scanning of order positions without a camera. Frame renders text as a QR code into a
 * raw NV21 preview image, and Scan places it in Camera's test hooks before opening the scanner
 * from the manage page. A serialized order must come back as a saved, listed order without cut
 * pieces; any other text must keep the scanner open with one error.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Hardware;
using Android.Support.V4.View;
using Android.Widget;
using Cysalix.Activities;
using Cysalix.Activities.Management;
using Cysalix.Data;
using Xunit;

namespace Cysalix.Tests
{
    public class QrScanTests : HostTest
    {
        /// <summary>
        /// 600 × 560 gives 336,000 luminance bytes, and the whole NV21 frame is 504,000 bytes.
        /// </summary>
        private const int W = 600, H = 560;

        // The camera sees a QR code of the text: an NV21 frame, Y plane = luminance, then the chroma bytes.
        private static byte[] Frame(string text)
        {
            // UTF-8 is set so non-ASCII characters in the serialized order survive encoding.
            var hints = new Dictionary<ZXing.EncodeHintType, object> { { ZXing.EncodeHintType.CHARACTER_SET, "UTF-8" } };
            var matrix = new ZXing.MultiFormatWriter().encode(text, ZXing.BarcodeFormat.QR_CODE, W, H, hints);
            // Filling with 128 leaves the chroma neutral, so only the Y plane carries the code.
            var frame = Enumerable.Repeat((byte)128, W * H * 3 / 2).ToArray();
            for (int y = 0; y < H; y++)
                for (int x = 0; x < W; x++)
                    frame[y * W + x] = matrix[x, y] ? (byte)0 : (byte)255;
            return frame;
        }

        // Starts the app, accepts the licence, turns to the manage page and picks "scan" with the frame in front of the camera.
        private static Activity Scan(string text)
        {
            var main = Start();
            // Page 0 of the pager is the manage page with the retrieve-options button.
            main.FindViewById<ViewPager>(Resource.Id.pager_Main).CurrentItem = 0;
            main.FindViewById<Button>(Resource.Id.main_manage_showretrieveoptionsbutton).PerformClick();
            // Frame and size are set before the scan button, so the scanner finds them once it
            // starts.
            Camera.TestPreviewFrame = Frame(text);
            Camera.TestPreviewSize = (W, H);
            AndroidHost.Dialogs.Last().FindViewById<Button>(Resource.Id.scanqr_button).PerformClick();
            return main;
        }

        [Fact]
        public void Scanned_order_position_is_saved_emptied_as_scanned_and_listed()
        {
            var position = TestData.OrderPosition();
            // A cut piece is added so the test can show that the saved copy has none.
            TestData.AddCutPiece(position, 2, 400, 22, new DateTime(2024, 3, 4, 10, 0, 0));

            var main = Scan(position.Serialize());

            Assert.IsType<MainActivity>(AndroidHost.CurrentActivity);
            string file = Assert.Single(Directory.GetFiles(DataDir, "*.xml"));
            var saved = OrderPosition.Load(file);
            // Matches the scanned order by number, now recorded as Scanned with zero cut pieces.
            Assert.Equal((position.OrderNumber, RecordStateEnum.Scanned, 0), (saved.OrderNumber, saved.RecordState, saved.CutPieces.Count));
            var listed = (ArrayAdapter<OrderPosition>)main.FindViewById<ListView>(Resource.Id.main_manage_orderpositionslistview).Adapter;
            Assert.Equal((1, file), (listed.Count, listed.GetItem(0).FullXmlFileName));
            Assert.Contains(main.GetString(Resource.String.main_manage_add_success), AndroidHost.Toasts);
        }

        [Fact]
        public void Code_that_is_no_order_position_shows_the_error_and_saves_nothing()
        {
            var main = Scan("https://example.org/not-an-order");

            Assert.IsType<QrScannerActivity>(AndroidHost.CurrentActivity);
            Assert.Contains(main.GetString(Resource.String.exception_orderpositiondeserializing), AndroidHost.DumpScreen());
            Assert.Empty(Directory.GetFiles(DataDir, "*.xml"));

            // The camera keeps sending frames of the same code: the error is not shown again.
            Camera.DeliverPreviewFrames();
            Assert.Single(AndroidHost.Dialogs);
        }
    }
}
