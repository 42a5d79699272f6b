// Stand-in for the Java-named ZXing port (com.google.zxing, .common, .client.android) over
// ZXing.Net: the calls QrScannerActivity makes, handed on to ZXing.Net's reader.
using System;
using System.Collections;
using System.Linq;
using Net = global::ZXing;

namespace com.google.zxing
{
    public enum DecodeHintType
    {
        POSSIBLE_FORMATS,
    }

    public enum BarcodeFormat
    {
        QR_CODE,
    }

    public abstract partial class LuminanceSource
    {
        internal abstract Net.LuminanceSource Source { get; }
    }

    public abstract partial class Binarizer
    {
        internal abstract Net.Binarizer Binarizer_ { get; }
    }

    public sealed partial class BinaryBitmap
    {
        internal readonly Net.BinaryBitmap Bitmap;

        public BinaryBitmap(Binarizer binarizer) { Bitmap = new Net.BinaryBitmap(binarizer.Binarizer_); }
    }

    public sealed partial class Result
    {
        internal Result(string text) { Text = text; }

        public string Text { get; }
    }

    public partial class ReaderException : Exception
    {
        public ReaderException(string message) : base(message) { }
    }

    public sealed partial class MultiFormatReader
    {
        private readonly Net.MultiFormatReader _reader = new Net.MultiFormatReader();

        // Keys are DecodeHintType values; POSSIBLE_FORMATS holds a list of BarcodeFormat values.
        public Hashtable Hints
        {
            set
            {
                _reader.Hints = value.Cast<DictionaryEntry>().ToDictionary(
                    e => Enum.Parse<Net.DecodeHintType>(e.Key.ToString()),
                    e => e.Value is IEnumerable list && !(e.Value is string)
                        ? (object)list.Cast<object>().Select(f => Enum.Parse<Net.BarcodeFormat>(f.ToString())).ToList()
                        : e.Value);
            }
        }

        public Result decodeWithState(BinaryBitmap image)
        {
            var result = _reader.decodeWithState(image.Bitmap);
            // Java's ZXing throws NotFoundException, a subclass of ReaderException, when nothing
            // is found; this stub throws the base ReaderException.
            if (result == null) throw new ReaderException("No barcode found");
            return new Result(result.Text);
        }
    }
}

namespace com.google.zxing.common
{
    public sealed partial class HybridBinarizer : Binarizer
    {
        private readonly global::ZXing.Common.HybridBinarizer _binarizer;

        public HybridBinarizer(LuminanceSource source) { _binarizer = new global::ZXing.Common.HybridBinarizer(source.Source); }

        internal override global::ZXing.Binarizer Binarizer_ => _binarizer;
    }
}

namespace com.google.zxing.client.android
{
    // The Y plane of a YUV (NV21) frame as luminance, cropped to the given rectangle.
    public sealed partial class YUVLuminanceSource : LuminanceSource
    {
        private readonly global::ZXing.PlanarYUVLuminanceSource _source;

        public YUVLuminanceSource(sbyte[] yuvData, int dataWidth, int dataHeight, int left, int top, int width, int height)
        {
            _source = new global::ZXing.PlanarYUVLuminanceSource((byte[])(object)yuvData, dataWidth, dataHeight, left, top, width, height, false);
        }

        internal override global::ZXing.LuminanceSource Source => _source;
    }
}
