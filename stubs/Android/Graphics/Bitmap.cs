// Stand-in for Mono.Android's Android.Graphics.Bitmap, Bitmap.CompressFormat, BitmapFactory and Color.
// There is no image codec here: a bitmap is its size and the encoded picture it came from. DecodeStream
// reads the size from a PNG or JPEG header; Compress writes that same encoded picture back; a scaled or
// blank bitmap keeps its source's picture (a 1x1 PNG for a blank one) at the new size.
using System;
using System.IO;
using Android.Runtime;

namespace Android.Graphics
{
    public partial struct Color
    {
        public Color(int r, int g, int b, int a = 255)
        {
            R = (byte)r;
            G = (byte)g;
            B = (byte)b;
            A = (byte)a;
        }

        public byte R { get; set; }
        public byte G { get; set; }
        public byte B { get; set; }
        public byte A { get; set; }
    }

    public sealed partial class Bitmap : Java.Lang.Object
    {
        private static readonly byte[] BlankPng = Convert.FromBase64String(
            "iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAYAAAAfFcSJAAAADUlEQVR42mP8/5+hHgAHggJ/PchI7wAAAABJRU5ErkJggg==");

        private readonly byte[] _encoded;

        private Bitmap(int width, int height, byte[] encoded)
        {
            Width = width;
            Height = height;
            _encoded = encoded;
        }

        public int Width { get; }

        public int Height { get; }

        public static Bitmap CreateBitmap(int width, int height) => new Bitmap(width, height, BlankPng);

        public static Bitmap CreateScaledBitmap(Bitmap src, int dstWidth, int dstHeight, bool filter)
        {
            return new Bitmap(dstWidth, dstHeight, src._encoded);
        }

        public bool Compress(CompressFormat format, int quality, Stream stream)
        {
            stream.Write(_encoded, 0, _encoded.Length);
            return true;
        }

        public sealed partial class CompressFormat : Java.Lang.Object
        {
            private CompressFormat()
            {
            }

            public static CompressFormat Jpeg { get; } = new CompressFormat();
            public static CompressFormat Png { get; } = new CompressFormat();
        }

        internal static Bitmap Decode(byte[] data)
        {
            // PNG: the IHDR chunk gives width and height as big-endian ints at bytes 16 and 20.
            if (data.Length > 24 && data[0] == 0x89 && data[1] == (byte)'P' && data[2] == (byte)'N' && data[3] == (byte)'G')
                return new Bitmap(BigEndian(data, 16, 4), BigEndian(data, 20, 4), data);
            // JPEG: a start-of-frame segment (0xC0..0xCF but C4, C8, CC) gives height then width.
            if (data.Length > 4 && data[0] == 0xFF && data[1] == 0xD8)
            {
                int i = 2;
                while (i + 9 < data.Length && data[i] == 0xFF)
                {
                    int marker = data[i + 1];
                    int length = BigEndian(data, i + 2, 2);
                    if (marker >= 0xC0 && marker <= 0xCF && marker != 0xC4 && marker != 0xC8 && marker != 0xCC)
                        return new Bitmap(BigEndian(data, i + 7, 2), BigEndian(data, i + 5, 2), data);
                    i += 2 + length;
                }
            }
            return null;
        }

        private static int BigEndian(byte[] data, int offset, int count)
        {
            int value = 0;
            for (int i = 0; i < count; i++)
                value = (value << 8) | data[offset + i];
            return value;
        }
    }

    public partial class BitmapFactory : Java.Lang.Object
    {
        /// <summary>Null when the stream holds no PNG or JPEG picture, as on Android.</summary>
        public static Bitmap DecodeStream(Stream stream)
        {
            var buffer = new MemoryStream();
            stream.CopyTo(buffer);
            return Bitmap.Decode(buffer.ToArray());
        }
    }
}
