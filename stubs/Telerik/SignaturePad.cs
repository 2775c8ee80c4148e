// Stand-in for Telerik UI for .NET MAUI, written from the app's calls (not from the vendor's code).
// RadSignaturePad: records strokes drawn on it and saves them as a PNG image.

using System.IO.Compression;
using System.Windows.Input;
using Telerik.Maui.Controls.SignaturePad;

namespace Telerik.Maui.Controls
{
    /// <summary>
    /// A drawing surface for a signature. It is a MAUI GraphicsView: touches reach it the way the
    /// platform's GraphicsView handler delivers them (IGraphicsView.StartInteraction,
    /// DragInteraction, EndInteraction with points in the pad's coordinates), and each touch from
    /// start to end becomes one stroke. ClearCommand removes all strokes; SaveImageAsync writes
    /// them as a PNG.
    /// </summary>
    public class RadSignaturePad : GraphicsView
    {
        public static readonly BindableProperty StrokeColorProperty =
            BindableProperty.Create(nameof(StrokeColor), typeof(Color), typeof(RadSignaturePad), Colors.Black,
                propertyChanged: (b, o, n) => ((RadSignaturePad)b).Invalidate());

        public static readonly BindableProperty StrokeThicknessProperty =
            BindableProperty.Create(nameof(StrokeThickness), typeof(double), typeof(RadSignaturePad), 2d,
                propertyChanged: (b, o, n) => ((RadSignaturePad)b).Invalidate());

        public static readonly BindableProperty BorderBrushProperty =
            BindableProperty.Create(nameof(BorderBrush), typeof(Brush), typeof(RadSignaturePad), null);

        public static readonly BindableProperty BorderColorProperty =
            BindableProperty.Create(nameof(BorderColor), typeof(Color), typeof(RadSignaturePad), null);

        public static readonly BindableProperty BorderThicknessProperty =
            BindableProperty.Create(nameof(BorderThickness), typeof(Thickness), typeof(RadSignaturePad), new Thickness(0));

        public static readonly BindableProperty CornerRadiusProperty =
            BindableProperty.Create(nameof(CornerRadius), typeof(Thickness), typeof(RadSignaturePad), new Thickness(0));

        readonly List<List<PointF>> _strokes = new();
        List<PointF> _currentStroke;

        public RadSignaturePad()
        {
            Drawable = new StrokesDrawable(this);
            ClearCommand = new Command(() =>
            {
                _strokes.Clear();
                _currentStroke = null;
                Invalidate();
            });

            StartInteraction += (s, e) =>
            {
                _currentStroke = new List<PointF>(e.Touches);
                _strokes.Add(_currentStroke);
                Invalidate();
            };
            DragInteraction += (s, e) =>
            {
                _currentStroke?.AddRange(e.Touches);
                Invalidate();
            };
            EndInteraction += (s, e) =>
            {
                _currentStroke?.AddRange(e.Touches);
                _currentStroke = null;
                Invalidate();
            };
        }

        /// <summary>Removes every stroke.</summary>
        public ICommand ClearCommand { get; }

        public Color StrokeColor
        {
            get => (Color)GetValue(StrokeColorProperty);
            set => SetValue(StrokeColorProperty, value);
        }

        public double StrokeThickness
        {
            get => (double)GetValue(StrokeThicknessProperty);
            set => SetValue(StrokeThicknessProperty, value);
        }

        public Brush BorderBrush
        {
            get => (Brush)GetValue(BorderBrushProperty);
            set => SetValue(BorderBrushProperty, value);
        }

        public Color BorderColor
        {
            get => (Color)GetValue(BorderColorProperty);
            set => SetValue(BorderColorProperty, value);
        }

        public Thickness BorderThickness
        {
            get => (Thickness)GetValue(BorderThicknessProperty);
            set => SetValue(BorderThicknessProperty, value);
        }

        public Thickness CornerRadius
        {
            get => (Thickness)GetValue(CornerRadiusProperty);
            set => SetValue(CornerRadiusProperty, value);
        }

        /// <summary>
        /// Writes the strokes to the stream as a PNG (8-bit RGBA). The image has the pad's size
        /// (its laid-out size, else WidthRequest/HeightRequest, else what the strokes cover) times
        /// ScaleFactor. Settings left unset take the pad's own BackgroundColor, StrokeColor and
        /// StrokeThickness. An empty pad gives an image of the background alone.
        /// </summary>
        public Task SaveImageAsync(Stream outputStream, SaveImageSettings settings)
        {
            ArgumentNullException.ThrowIfNull(outputStream);
            settings ??= new SaveImageSettings();
            if (settings.ImageFormat != SignaturePad.ImageFormat.Png)
                throw new NotSupportedException("Only PNG images can be saved.");

            double scale = settings.ScaleFactor is > 0 ? settings.ScaleFactor.Value : 1;
            var background = settings.BackgroundColor ?? BackgroundColor ?? Colors.Transparent;
            var stroke = settings.StrokeColor ?? StrokeColor ?? Colors.Black;
            double thickness = (settings.StrokeThickness ?? StrokeThickness) * scale;

            var points = _strokes.SelectMany(s => s).ToList();
            double width = Width > 0 ? Width : WidthRequest > 0 ? WidthRequest
                : (points.Count > 0 ? points.Max(p => p.X) : 0) + StrokeThickness;
            double height = Height > 0 ? Height : HeightRequest > 0 ? HeightRequest
                : (points.Count > 0 ? points.Max(p => p.Y) : 0) + StrokeThickness;

            var image = new RgbaImage(
                Math.Max(1, (int)Math.Round(width * scale)),
                Math.Max(1, (int)Math.Round(height * scale)),
                background);
            foreach (var line in _strokes)
            {
                var scaled = line.Select(p => new PointF((float)(p.X * scale), (float)(p.Y * scale))).ToList();
                image.DrawPolyline(scaled, thickness, stroke);
            }

            PngWriter.Write(outputStream, image);
            return Task.CompletedTask;
        }

        /// <summary>Draws the strokes when a platform renders the view.</summary>
        sealed class StrokesDrawable : IDrawable
        {
            readonly RadSignaturePad _pad;

            public StrokesDrawable(RadSignaturePad pad)
            {
                _pad = pad;
            }

            public void Draw(ICanvas canvas, RectF dirtyRect)
            {
                canvas.StrokeColor = _pad.StrokeColor ?? Colors.Black;
                canvas.StrokeSize = (float)_pad.StrokeThickness;
                canvas.StrokeLineCap = LineCap.Round;
                canvas.StrokeLineJoin = LineJoin.Round;
                foreach (var line in _pad._strokes)
                {
                    for (int i = 1; i < line.Count; i++)
                        canvas.DrawLine(line[i - 1], line[i]);
                }
            }
        }
    }

    /// <summary>An RGBA pixel buffer with round-capped line drawing.</summary>
    sealed class RgbaImage
    {
        public RgbaImage(int width, int height, Color background)
        {
            Width = width;
            Height = height;
            Pixels = new byte[width * height * 4];
            var (r, g, b, a) = ToBytes(background);
            for (int i = 0; i < Pixels.Length; i += 4)
            {
                Pixels[i] = r;
                Pixels[i + 1] = g;
                Pixels[i + 2] = b;
                Pixels[i + 3] = a;
            }
        }

        public int Width { get; }

        public int Height { get; }

        /// <summary>Rows top to bottom, 4 bytes (R, G, B, A) a pixel.</summary>
        public byte[] Pixels { get; }

        public void DrawPolyline(IReadOnlyList<PointF> points, double thickness, Color color)
        {
            if (points.Count == 0)
                return;
            double radius = Math.Max(0.5, thickness / 2);
            var rgba = ToBytes(color);
            if (points.Count == 1)
            {
                FillDisc(points[0].X, points[0].Y, radius, rgba);
                return;
            }
            for (int i = 1; i < points.Count; i++)
            {
                var from = points[i - 1];
                var to = points[i];
                double length = Math.Sqrt((to.X - from.X) * (to.X - from.X) + (to.Y - from.Y) * (to.Y - from.Y));
                int steps = Math.Max(1, (int)Math.Ceiling(length / 0.5));
                for (int step = 0; step <= steps; step++)
                {
                    double t = (double)step / steps;
                    FillDisc(from.X + (to.X - from.X) * t, from.Y + (to.Y - from.Y) * t, radius, rgba);
                }
            }
        }

        void FillDisc(double cx, double cy, double radius, (byte R, byte G, byte B, byte A) rgba)
        {
            int x0 = Math.Max(0, (int)Math.Floor(cx - radius));
            int x1 = Math.Min(Width - 1, (int)Math.Ceiling(cx + radius));
            int y0 = Math.Max(0, (int)Math.Floor(cy - radius));
            int y1 = Math.Min(Height - 1, (int)Math.Ceiling(cy + radius));
            double r2 = radius * radius;
            for (int y = y0; y <= y1; y++)
            {
                for (int x = x0; x <= x1; x++)
                {
                    double dx = x + 0.5 - cx;
                    double dy = y + 0.5 - cy;
                    if (dx * dx + dy * dy > r2)
                        continue;
                    int i = (y * Width + x) * 4;
                    Pixels[i] = rgba.R;
                    Pixels[i + 1] = rgba.G;
                    Pixels[i + 2] = rgba.B;
                    Pixels[i + 3] = rgba.A;
                }
            }
        }

        static (byte R, byte G, byte B, byte A) ToBytes(Color color)
        {
            static byte Channel(float value) => (byte)Math.Clamp((int)Math.Round(value * 255), 0, 255);
            return (Channel(color.Red), Channel(color.Green), Channel(color.Blue), Channel(color.Alpha));
        }
    }

    /// <summary>Writes an RgbaImage as a PNG file: IHDR (8-bit RGBA), one zlib IDAT, IEND.</summary>
    static class PngWriter
    {
        static readonly uint[] CrcTable = BuildCrcTable();

        public static void Write(Stream output, RgbaImage image)
        {
            output.Write(new byte[] { 0x89, 0x50, 0x4E, 0x47, 0x0D, 0x0A, 0x1A, 0x0A });

            var header = new byte[13];
            WriteBigEndian(header, 0, (uint)image.Width);
            WriteBigEndian(header, 4, (uint)image.Height);
            header[8] = 8;  // bits per channel
            header[9] = 6;  // colour type: RGBA
            header[10] = 0; // deflate
            header[11] = 0; // adaptive filtering
            header[12] = 0; // no interlace
            WriteChunk(output, "IHDR", header);

            using var compressed = new MemoryStream();
            using (var zlib = new ZLibStream(compressed, CompressionLevel.Optimal, leaveOpen: true))
            {
                int rowBytes = image.Width * 4;
                for (int y = 0; y < image.Height; y++)
                {
                    zlib.WriteByte(0); // filter: none
                    zlib.Write(image.Pixels, y * rowBytes, rowBytes);
                }
            }
            WriteChunk(output, "IDAT", compressed.ToArray());
            WriteChunk(output, "IEND", Array.Empty<byte>());
        }

        static void WriteChunk(Stream output, string type, byte[] data)
        {
            var length = new byte[4];
            WriteBigEndian(length, 0, (uint)data.Length);
            output.Write(length);

            var typeBytes = System.Text.Encoding.ASCII.GetBytes(type);
            output.Write(typeBytes);
            output.Write(data);

            uint crc = 0xFFFFFFFF;
            crc = UpdateCrc(crc, typeBytes);
            crc = UpdateCrc(crc, data);
            var crcBytes = new byte[4];
            WriteBigEndian(crcBytes, 0, crc ^ 0xFFFFFFFF);
            output.Write(crcBytes);
        }

        static void WriteBigEndian(byte[] buffer, int offset, uint value)
        {
            buffer[offset] = (byte)(value >> 24);
            buffer[offset + 1] = (byte)(value >> 16);
            buffer[offset + 2] = (byte)(value >> 8);
            buffer[offset + 3] = (byte)value;
        }

        static uint UpdateCrc(uint crc, byte[] data)
        {
            foreach (var b in data)
                crc = CrcTable[(crc ^ b) & 0xFF] ^ (crc >> 8);
            return crc;
        }

        static uint[] BuildCrcTable()
        {
            var table = new uint[256];
            for (uint n = 0; n < 256; n++)
            {
                uint c = n;
                for (int k = 0; k < 8; k++)
                    c = (c & 1) != 0 ? 0xEDB88320 ^ (c >> 1) : c >> 1;
                table[n] = c;
            }
            return table;
        }
    }
}

namespace Telerik.Maui.Controls.SignaturePad
{
    public enum ImageFormat
    {
        Png
    }

    /// <summary>How RadSignaturePad.SaveImageAsync draws the image; unset values take the pad's own.</summary>
    public class SaveImageSettings
    {
        public ImageFormat ImageFormat { get; set; } = ImageFormat.Png;

        /// <summary>Multiplies the pad's size and the stroke thickness (1 when unset).</summary>
        public double? ScaleFactor { get; set; }

        /// <summary>Quality of a lossy format, 0 to 1; PNG is lossless and ignores it.</summary>
        public double? ImageQuality { get; set; }

        public Color BackgroundColor { get; set; }

        public Color StrokeColor { get; set; }

        public double? StrokeThickness { get; set; }
    }
}
