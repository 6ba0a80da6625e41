// Stand-in for System.Web.DataVisualization (not in Mono): what System.Web.Helpers.Chart calls; SaveImage draws bars.
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Web.UI.WebControls;

namespace System.Web.UI.DataVisualization.Charting
{
    public enum ChartImageFormat { Jpeg, Png, Bmp, Gif }
    public enum SeriesChartType { Bar }
    public enum PointSortOrder { }
    public class ChartElement : IDisposable { public void Dispose() { } }
    public class ChartNamedElement : ChartElement { public string Name { get; set; } }
    public class Legend : ChartNamedElement { public string Title { get; set; } }
    public class Title : ChartNamedElement { public string Text { get; set; } }
    public class Axis { public string Title { get; set; } public double Minimum { get; set; } public double Maximum { get; set; } }
    public class DataPointCustomProperties : ChartNamedElement { public string AxisLabel { get; set; } }
    public class ChartAreaCollection : Collection<ChartArea> { }
    public class LegendCollection : Collection<Legend> { }
    public class SeriesCollection : Collection<Series> { }
    public class TitleCollection : Collection<Title> { }

    public class ChartArea : ChartNamedElement
    {
        public ChartArea(string name) { Name = name; }
        public Axis AxisX { get; } = new Axis();
        public Axis AxisY { get; } = new Axis();
    }

    public class Series : DataPointCustomProperties
    {
        public string ChartArea { get; set; }
        public SeriesChartType ChartType { get; set; }
        public string Legend { get; set; }
        public int MarkerStep { get; set; }
        public DataPointCollection Points { get; } = new DataPointCollection();
    }

    public class DataPointCollection : List<KeyValuePair<string, double>>
    {
        public void DataBindXY(IEnumerable xValue, params IEnumerable[] yValues)
        {
            // Only the first y sequence is read and Zip stops at the shorter one, where the
            // library can give a point several y values.
            AddRange(xValue.Cast<object>().Zip(yValues[0].Cast<object>(), (x, y) => new KeyValuePair<string, double>(Convert.ToString(x), Convert.ToDouble(y))));
        }

        public void DataBindXY(IEnumerable xValue, string xField, IEnumerable yValue, string yFields) { throw new NotSupportedException(); }
    }

    public class Chart : WebControl
    {
        public ChartAreaCollection ChartAreas { get; } = new ChartAreaCollection();
        public LegendCollection Legends { get; } = new LegendCollection();
        public SeriesCollection Series { get; } = new SeriesCollection();
        public TitleCollection Titles { get; } = new TitleCollection();
        /// <summary>
        /// Both table bindings throw here, where the library fills series from the data.
        /// </summary>
        public void DataBindTable(IEnumerable data, string xField) { throw new NotSupportedException(); }
        public void DataBindCrossTable(IEnumerable data, string groupBy, string xField, string yFields, string other, PointSortOrder order) { throw new NotSupportedException(); }

        /// <summary>
        /// Unlike the library, which renders chart type, titles, legends and axes, this draws only
        /// a labelled horizontal bar per point of every series.
        /// </summary>
        public void SaveImage(Stream imageStream, ChartImageFormat format)
        {
            var points = Series.SelectMany(s => s.Points).ToList();
            double max = points.Max(p => (double?)p.Value) ?? 0;
            int width = (int)Width.Value, band = (int)Height.Value / Math.Max(points.Count, 1);
            using (var image = new Bitmap(width, (int)Height.Value))
            using (var graphics = Graphics.FromImage(image))
            {
                graphics.Clear(Color.White);
                for (int i = 0; i < points.Count; i++)
                {
                    graphics.FillRectangle(Brushes.SteelBlue, width / 3, i * band, (int)(max > 0 ? points[i].Value / max * width * 2 / 3 : 0), band - 4);
                    graphics.DrawString(points[i].Key, SystemFonts.DefaultFont, Brushes.Black, 0, i * band);
                }
                image.Save(imageStream, (ImageFormat)typeof(ImageFormat).GetProperty(format.ToString()).GetValue(null));
            }
        }
    }
}
