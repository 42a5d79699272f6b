/*
 * Shows the camera preview full screen and decodes its frames as QR codes, turning the first
 * readable one into a saved order position whose file name is returned to the caller. The nested
 * view owns the camera: it opens the camera when its surface is created, starts preview and
 * autofocus when the surface changes, and releases the camera when the surface is destroyed. Every
 * frame is decoded on its own, and every hit goes to OnQrScan, which decides whether to act.
 */
namespace Cysalix.Activities.Management
{
  using System;
  using System.Collections;
  using Android.App;
  using Android.Content;
  using Android.Hardware;
  using Android.OS;
  using Android.Runtime;
  using Android.Views;
  using Android.Widget;
  using Cysalix.Data;
  using Cysalix.Extensions;
  using global::com.google.zxing;
  using global::com.google.zxing.client.android;

  [Activity(Label = "QR Scanner")]
  public class QrScannerActivity : Activity
  {
    private class QrScanner : SurfaceView, ISurfaceHolderCallback, Camera.IPreviewCallback, Camera.IAutoFocusCallback
    {
      private QrScannerActivity activity;
      private ISurfaceHolder surface_holder;
      private Camera camera;
      private int width, height;
      /// <summary>
      /// Its hints restrict decoding to QR codes, so other barcode formats in view are ignored.
      /// </summary>
      private MultiFormatReader reader;

      public QrScanner(QrScannerActivity activity) : base(activity)
      {
        this.activity = activity;
        this.reader = new MultiFormatReader()
        {
          Hints = new Hashtable
                {
                    {DecodeHintType.POSSIBLE_FORMATS, new ArrayList { BarcodeFormat.QR_CODE } }
                }
        };

        surface_holder = Holder;
        surface_holder.AddCallback(this);
        surface_holder.SetType(SurfaceType.PushBuffers);
      }

      public void SurfaceCreated(ISurfaceHolder holder)
      {
        try
        {
          // Camera.Open returns null on a device without a back camera, so the next line then
          // throws a NullReferenceException, which gets its own message.
          camera = Android.Hardware.Camera.Open();
          camera.SetPreviewDisplay(holder);
          camera.SetPreviewCallback(this);
        }
        catch (Exception exception)
        {
          ShutdownCamera();

          if (exception is NullReferenceException)
            activity.ShowDangerDialog(Resource.String.error, Resource.String.error_cameraisnotinitialized);
          else
          {
            AppHelper.Log.Error(exception.Message);
            activity.ShowDangerDialog(Resource.String.error, exception.Message);
          }
        }
      }

      public void SurfaceChanged(ISurfaceHolder holder, global::Android.Graphics.Format format, int w, int h)
      {
        // We have no camera, return immediately:
        if (camera == null)
          return;

        // Frame buffers carry no dimensions, so the preview size is kept for OnPreviewFrame to
        // read the bytes.
        var p = camera.GetParameters();
        width = p.PreviewSize.Width;
        height = p.PreviewSize.Height;
        camera.SetParameters(p);
        camera.SetDisplayOrientation(90);
        camera.StartPreview();
        camera.AutoFocus(this);
      }

      public void SurfaceDestroyed(ISurfaceHolder holder)
      {
        ShutdownCamera();
      }

      public void OnPreviewFrame(byte[] bytes, Camera camera)
      {
        try
        {
          // The whole frame is the decode region; the byte array is cast to sbyte[] for the
          // Java-bound decoder.
          YUVLuminanceSource source = new global::com.google.zxing.client.android.YUVLuminanceSource((sbyte[])(object)bytes, width, height, 0, 0, width, height);
          BinaryBitmap bitmap = new BinaryBitmap(new global::com.google.zxing.common.HybridBinarizer(source));
          var result = reader.decodeWithState(bitmap);

          if (string.IsNullOrEmpty(result.Text))
            return;

          activity.OnQrScan(result);
        }
        catch (global::com.google.zxing.ReaderException) { /* nothing decoded, continue */ }
        catch (System.Exception) { throw; }
      }

      public void OnAutoFocus(bool success, Camera camera)
      {

      }

      /// <summary>
      /// Clearing the callback first stops frames reaching OnPreviewFrame after release, and a
      /// second call does nothing once the field is null.
      /// </summary>
      private void ShutdownCamera()
      {
        if (camera != null)
        {
          camera.SetPreviewCallback(null);
          camera.StopPreview();
          camera.Release();
          camera = null;
        }
      }
    }

    private QrScanner scanner;
    /// <summary>
    /// A set _scannedOrderPosition stops later frames from being handled; _failedText holds the
    /// last text that could not become a record.
    /// </summary>
    private OrderPosition _scannedOrderPosition;
    private string _failedText;

    protected override void OnCreate(Bundle bundle)
    {
      base.OnCreate(bundle);
      scanner = new QrScanner(this);
      SetContentView(scanner);
    }

    /// <summary>
    /// Frames keep arriving after a hit, so only the first successfully parsed scan is acted on. A
    /// code that failed is reported once and not tried again, while another code still can be.
    /// </summary>
    public virtual void OnQrScan(global::com.google.zxing.Result result)
    {
      try
      {
        if (_scannedOrderPosition == null && result.Text != _failedText)
        {
          _scannedOrderPosition = OrderPosition.Deserialize(result.Text);
          // The emptied copy, not the scanned record, is saved and returned, marked as scanned and
          // given the current time as its send time.
          OrderPosition orderPositionCopy = _scannedOrderPosition.CreateEmptiedCopy();
          orderPositionCopy.RecordState = RecordStateEnum.Scanned;
          orderPositionCopy.DateTimeSent = DateTime.Now;
          orderPositionCopy.Save();

          Intent intent = new Intent().PutExtra(nameof(OrderPosition), orderPositionCopy.FullXmlFileName);
          SetResult(Android.App.Result.Ok, intent);
          Finish();
        }
      }
      catch
      {
        // Any failure, whether deserializing or saving, clears the hit and remembers the text, so
        // the same code still in view raises no new dialog on each frame.
        _scannedOrderPosition = null;
        _failedText = result.Text;
        this.ShowDangerDialog(Resource.String.error, Resource.String.exception_orderpositiondeserializing);
      }
    }
  }
}
