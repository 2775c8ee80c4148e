// Stand-in for Telerik UI for .NET MAUI, written from the app's calls (not from the vendor's code).
// RadSignaturePad: records strokes drawn on it and saves them as a PNG image, drawn and encoded by SkiaSharp.

using System.Windows.Input;
using SkiaSharp;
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

            using var bitmap = new SKBitmap(Math.Max(1, (int)Math.Round(width * scale)), Math.Max(1, (int)Math.Round(height * scale)));
            using var canvas = new SKCanvas(bitmap);
            canvas.Clear(ToSkia(background));
            using var paint = new SKPaint
            {
                Color = ToSkia(stroke), StrokeWidth = (float)thickness, Style = SKPaintStyle.Stroke,
                StrokeCap = SKStrokeCap.Round, StrokeJoin = SKStrokeJoin.Round, IsAntialias = true,
            };
            foreach (var line in _strokes.Where(l => l.Count > 0))
            {
                using var path = new SKPath();
                path.MoveTo((float)(line[0].X * scale), (float)(line[0].Y * scale));
                foreach (var p in line)
                    path.LineTo((float)(p.X * scale), (float)(p.Y * scale));
                canvas.DrawPath(path, paint);
            }

            using var png = bitmap.Encode(SKEncodedImageFormat.Png, 100);
            png.SaveTo(outputStream);
            return Task.CompletedTask;
        }

        static SKColor ToSkia(Color color)
        {
            color.ToRgba(out byte r, out byte g, out byte b, out byte a);
            return new SKColor(r, g, b, a);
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
