// Stand-in for System.Windows.Forms.DataVisualization.dll (namespace
// System.Windows.Forms.DataVisualization.Charting), whose Mono copy throws as soon as a chart
// area is set up. These are the chart parts that Dashboard.cs and Relatorios/RelVendasGrafico.cs
// set: areas, axes, series, points and titles, as plain objects that Chart (Chart.cs) paints.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Globalization;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public enum SeriesChartType
    {
        Column
    }

    public enum ChartDashStyle
    {
        Solid,
        Dash
    }

    public enum DateTimeIntervalType
    {
        Auto,
        Number
    }

    [Flags]
    public enum LabelAutoFitStyles
    {
        None = 0
    }

    public enum Docking
    {
        Top
    }

    /// <summary>Coleção que avisa o gráfico dono quando muda, para ele se redesenhar.</summary>
    public class ChartElementCollection<T> : Collection<T>
    {
        internal Action Alterada;

        protected override void InsertItem(int index, T item)
        {
            base.InsertItem(index, item);
            Alterada?.Invoke();
        }

        protected override void SetItem(int index, T item)
        {
            base.SetItem(index, item);
            Alterada?.Invoke();
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            Alterada?.Invoke();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            Alterada?.Invoke();
        }
    }

    public class ChartArea
    {
        public ChartArea()
        {
        }

        public ChartArea(string name)
        {
            Name = name;
        }

        public string Name { get; set; }
        public Color BackColor { get; set; } = Color.Empty;
        public int BorderWidth { get; set; } = 1;
        public Axis AxisX { get; } = new Axis();
        public Axis AxisY { get; } = new Axis();
    }

    public class Axis
    {
        /// <summary>Passo entre rótulos/linhas de grade; 0 = automático.</summary>
        public double Interval { get; set; }
        public DateTimeIntervalType IntervalType { get; set; }
        /// <summary>Topo do eixo; NaN = automático.</summary>
        public double Maximum { get; set; } = double.NaN;
        public bool IsLabelAutoFit { get; set; } = true;
        public LabelAutoFitStyles LabelAutoFitStyle { get; set; }
        public Color LineColor { get; set; } = Color.Black;
        public int LineWidth { get; set; } = 1;
        public LabelStyle LabelStyle { get; } = new LabelStyle();
        public Grid MajorGrid { get; } = new Grid();
        public TickMark MajorTickMark { get; } = new TickMark();
        public ChartElementCollection<CustomLabel> CustomLabels { get; } = new ChartElementCollection<CustomLabel>();
    }

    public class LabelStyle
    {
        public int Angle { get; set; }
        /// <summary>Null = fonte do gráfico.</summary>
        public Font Font { get; set; }
        public Color ForeColor { get; set; } = Color.Black;
        /// <summary>Formato numérico dos rótulos, por exemplo "N0".</summary>
        public string Format { get; set; } = "";
        public bool IsEndLabelVisible { get; set; } = true;
        public bool TruncatedLabels { get; set; }
    }

    public class Grid
    {
        public bool Enabled { get; set; } = true;
        public Color LineColor { get; set; } = Color.Black;
        public ChartDashStyle LineDashStyle { get; set; }
    }

    public class TickMark
    {
        public Color LineColor { get; set; } = Color.Black;
    }

    /// <summary>Rótulo fixo de eixo: o programa só limpa a coleção.</summary>
    public class CustomLabel
    {
    }

    /// <summary>Legenda: o programa só limpa a coleção; nada é desenhado.</summary>
    public class Legend
    {
    }

    public class Title
    {
        public Title(string text, Docking docking, Font font, Color color)
        {
            Text = text;
            Docking = docking;
            Font = font;
            ForeColor = color;
        }

        public string Text { get; set; }
        public Docking Docking { get; set; }
        public Font Font { get; set; }
        public Color ForeColor { get; set; }
        public ContentAlignment Alignment { get; set; } = ContentAlignment.MiddleCenter;
    }

    /// <summary>
    /// Aparência comum à série e ao ponto. O que o ponto não define vem da série
    /// (cores vazias, fonte e rótulo nulos, números não atribuídos).
    /// </summary>
    public class DataPointCustomProperties
    {
        private readonly Dictionary<string, string> propriedades = new Dictionary<string, string>();
        private int borderWidth = 1;
        private bool? isValueShownAsLabel;

        internal bool BorderWidthDefinida { get; private set; }

        public string AxisLabel { get; set; } = "";
        public Color BorderColor { get; set; } = Color.Empty;
        public Color Color { get; set; } = Color.Empty;
        public Font Font { get; set; }
        public string Label { get; set; }
        public int LabelAngle { get; set; }
        public Color LabelForeColor { get; set; } = Color.Empty;
        /// <summary>Guardado; o desenho não mostra dicas.</summary>
        public string ToolTip { get; set; } = "";

        public int BorderWidth
        {
            get => borderWidth;
            set { borderWidth = value; BorderWidthDefinida = true; }
        }

        public bool IsValueShownAsLabel
        {
            get => isValueShownAsLabel ?? false;
            set => isValueShownAsLabel = value;
        }

        internal bool? IsValueShownAsLabelDefinido => isValueShownAsLabel;

        /// <summary>Propriedades livres, como "PointWidth" = "0.75".</summary>
        public string this[string name]
        {
            get => propriedades.TryGetValue(name, out string v) ? v : null;
            set => propriedades[name] = value;
        }
    }

    public class Series : DataPointCustomProperties
    {
        public Series(string name)
        {
            Name = name;
        }

        public string Name { get; set; }
        public SeriesChartType ChartType { get; set; }
        public Color ShadowColor { get; set; } = Color.FromArgb(128, 0, 0, 0);
        public int ShadowOffset { get; set; }
        public DataPointCollection Points { get; } = new DataPointCollection();
    }

    public class DataPoint : DataPointCustomProperties
    {
        public double[] YValues { get; set; } = new double[] { 0 };

        /// <summary>Texto do X passado a AddXY quando não é número.</summary>
        internal string TextoX;
        internal double XValue;
    }

    public class DataPointCollection : ChartElementCollection<DataPoint>
    {
        /// <summary>Acrescenta um ponto; X pode ser texto (categoria) ou número.</summary>
        public int AddXY(object xValue, params object[] yValue)
        {
            var ponto = new DataPoint();
            if (xValue is string texto)
                ponto.TextoX = texto;
            else if (xValue != null)
                ponto.XValue = Convert.ToDouble(xValue, CultureInfo.InvariantCulture);

            var ys = new double[Math.Max(1, yValue?.Length ?? 0)];
            for (int i = 0; yValue != null && i < yValue.Length; i++)
                ys[i] = yValue[i] == null || yValue[i] == DBNull.Value
                    ? 0 : Convert.ToDouble(yValue[i], CultureInfo.InvariantCulture);
            ponto.YValues = ys;

            Add(ponto);
            return Count - 1;
        }
    }
}
