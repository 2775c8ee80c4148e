// Stand-in for Telerik UI for .NET MAUI, written from the app's calls (not from the vendor's code).
// RadPath, the shape that the PDF viewer's selection menu draws as its arrow (Platform PdfViewer.2),
// and the converter that reads its geometry from path markup.

using System.ComponentModel;
using System.Globalization;
using Telerik.Maui.Controls.Paths;

namespace Telerik.Maui.Controls
{
    /// <summary>A shape: Geometry filled with Fill and outlined StrokeThickness wide.</summary>
    public class RadPath : View
    {
        public static readonly BindableProperty GeometryProperty =
            BindableProperty.Create(nameof(Geometry), typeof(RadPathGeometry), typeof(RadPath), null);

        public static readonly BindableProperty FillProperty =
            BindableProperty.Create(nameof(Fill), typeof(Brush), typeof(RadPath), null);

        public static readonly BindableProperty StrokeThicknessProperty =
            BindableProperty.Create(nameof(StrokeThickness), typeof(double), typeof(RadPath), 1d);

        public RadPathGeometry Geometry
        {
            get => (RadPathGeometry)GetValue(GeometryProperty);
            set => SetValue(GeometryProperty, value);
        }

        public Brush Fill
        {
            get => (Brush)GetValue(FillProperty);
            set => SetValue(FillProperty, value);
        }

        public double StrokeThickness
        {
            get => (double)GetValue(StrokeThicknessProperty);
            set => SetValue(StrokeThicknessProperty, value);
        }
    }
}

namespace Telerik.Maui.Controls.Paths
{
    /// <summary>The geometry of a RadPath; keeps the path markup it was read from in Data.</summary>
    public class RadPathGeometry
    {
        public RadPathGeometry(string data)
        {
            Data = data;
        }

        public string Data { get; }

        public override string ToString()
        {
            return Data;
        }
    }

    /// <summary>A string of path markup gives a RadPathGeometry that keeps it.</summary>
    public class GeometryTypeConverter : TypeConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return sourceType == typeof(string);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            return value is string data ? new RadPathGeometry(data) : base.ConvertFrom(context, culture, value);
        }
    }
}
