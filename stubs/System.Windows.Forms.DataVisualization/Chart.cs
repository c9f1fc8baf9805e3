// Stand-in for System.Windows.Forms.DataVisualization.dll: the Chart control. It paints a plain
// column chart of its series: titles on top, the first chart area with a value axis (Maximum,
// Interval, Format, dashed or solid grid) and category labels (AxisLabel or the X given to
// AddXY, with Interval and Angle), bars in the point or series colour with an optional
// shadow, border and value label. No interaction, legend or tooltip.
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public class Chart : Control, ISupportInitialize
    {
        private static readonly Color[] Paleta =
        {
            Color.FromArgb(65, 140, 240), Color.FromArgb(252, 180, 65), Color.FromArgb(224, 64, 10),
            Color.FromArgb(5, 100, 146), Color.FromArgb(191, 191, 191), Color.FromArgb(26, 59, 105)
        };

        private bool iniciando;

        public Chart()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer
                | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
            BackColor = Color.White;
            ChartAreas.Alterada = Series.Alterada = Titles.Alterada = Legends.Alterada = Redesenhar;
        }

        public ChartElementCollection<ChartArea> ChartAreas { get; } = new ChartElementCollection<ChartArea>();
        public ChartElementCollection<Series> Series { get; } = new ChartElementCollection<Series>();
        public ChartElementCollection<Title> Titles { get; } = new ChartElementCollection<Title>();
        public ChartElementCollection<Legend> Legends { get; } = new ChartElementCollection<Legend>();

        /// <summary>Guardada; sem estilo de borda o contorno não é desenhado.</summary>
        public Color BorderlineColor { get; set; } = Color.Black;

        public void BeginInit()
        {
            iniciando = true;
        }

        public void EndInit()
        {
            iniciando = false;
            Redesenhar();
        }

        private void Redesenhar()
        {
            if (!iniciando && IsHandleCreated && !IsDisposed)
                Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.None;
            g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;

            Rectangle area = Rectangle.Inflate(ClientRectangle, -6, -6);
            // Titles are stacked downward from the top whatever their Docking is, and each one
            // takes space away from the plot. The library chart docks each title to the side that
            // its Docking names.
            foreach (Title t in Titles)
                area = DesenharTitulo(g, t, area);

            if (ChartAreas.Count == 0 || area.Width < 20 || area.Height < 20)
                return;
            // Only ChartAreas[0] is painted, and every series is drawn into it whatever area it
            // belongs to. The library chart lays out and draws every chart area in the collection.
            ChartArea ca = ChartAreas[0];
            if (!ca.BackColor.IsEmpty)
                using (var fundo = new SolidBrush(ca.BackColor))
                    g.FillRectangle(fundo, area);

            var series = new System.Collections.Generic.List<Series>();
            int n = 0;
            foreach (Series s in Series)
            {
                series.Add(s);
                n = Math.Max(n, s.Points.Count);
            }
            DesenharArea(g, ca, series, n, area);
        }

        private Rectangle DesenharTitulo(Graphics g, Title t, Rectangle area)
        {
            if (string.IsNullOrEmpty(t.Text))
                return area;
            Font fonte = t.Font ?? Font;
            SizeF tam = g.MeasureString(t.Text, fonte, area.Width);
            int h = (int)Math.Ceiling(tam.Height);
            var formato = new StringFormat { Alignment = Horizontal(t.Alignment), LineAlignment = StringAlignment.Center };
            using (formato)
            using (var pincel = new SolidBrush(t.ForeColor.IsEmpty ? ForeColor : t.ForeColor))
                g.DrawString(t.Text, fonte, pincel, new RectangleF(area.X, area.Y, area.Width, h), formato);
            return new Rectangle(area.X, area.Y + h + 6, area.Width, area.Height - h - 6);
        }

        private static StringAlignment Horizontal(ContentAlignment a)
        {
            switch (a)
            {
                case ContentAlignment.TopLeft:
                case ContentAlignment.MiddleLeft:
                case ContentAlignment.BottomLeft:
                    return StringAlignment.Near;
                case ContentAlignment.TopRight:
                case ContentAlignment.MiddleRight:
                case ContentAlignment.BottomRight:
                    return StringAlignment.Far;
                default:
                    return StringAlignment.Center;
            }
        }

        private void DesenharArea(Graphics g, ChartArea ca, System.Collections.Generic.List<Series> series, int n, Rectangle area)
        {
            Axis ex = ca.AxisX, ey = ca.AxisY;
            Font fonteY = ey.LabelStyle.Font ?? Font;
            Font fonteX = ex.LabelStyle.Font ?? Font;

            // Escala do eixo de valores.
            double maiorY = 0, menorY = 0;
            foreach (Series s in series)
                foreach (DataPoint p in s.Points)
                {
                    double v = Valor(p);
                    maiorY = Math.Max(maiorY, v);
                    menorY = Math.Min(menorY, v);
                }
            double minimo = menorY < 0 ? -Arredondado(-menorY) : 0;
            double maximo = !double.IsNaN(ey.Maximum) ? ey.Maximum : Arredondado(maiorY);
            if (maximo <= minimo)
                maximo = minimo + 1;
            double passo = ey.Interval > 0 ? ey.Interval : Arredondado((maximo - minimo) / 5);
            while ((maximo - minimo) / passo > 100)
                passo *= 2;

            var valoresY = new System.Collections.Generic.List<double>();
            for (double v = minimo; v <= maximo + passo * 1e-9; v += passo)
                valoresY.Add(v);

            string formatoY = string.IsNullOrEmpty(ey.LabelStyle.Format) ? "G" : ey.LabelStyle.Format;
            float largRotY = 0;
            foreach (double v in valoresY)
                largRotY = Math.Max(largRotY, g.MeasureString(v.ToString(formatoY, CultureInfo.CurrentCulture), fonteY).Width);

            // Rótulos de categoria e a faixa que ocupam embaixo.
            var rotulos = new string[n];
            float largRotX = 0, altRotX = fonteX.GetHeight(g);
            for (int i = 0; i < n; i++)
            {
                rotulos[i] = RotuloCategoria(series, i);
                largRotX = Math.Max(largRotX, g.MeasureString(rotulos[i], fonteX).Width);
            }
            double rad = Math.Abs(ex.LabelStyle.Angle) * Math.PI / 180;
            float faixaX = n == 0 ? 0 : (float)(largRotX * Math.Sin(rad) + altRotX * Math.Cos(rad));

            float altRotValor = Font.GetHeight(g) + 4;
            var plot = new RectangleF(area.X + largRotY + 8, area.Y + altRotValor,
                area.Width - largRotY - 8 - 10, area.Height - altRotValor - faixaX - 8);
            if (plot.Width < 10 || plot.Height < 10)
                return;

            Func<double, float> yPix = v => plot.Bottom - (float)((v - minimo) / (maximo - minimo) * plot.Height);

            // Grade e rótulos do eixo de valores.
            using (var pincelY = new SolidBrush(ey.LabelStyle.ForeColor))
            using (var canetaGrade = Caneta(ey.MajorGrid.LineColor, 1, ey.MajorGrid.LineDashStyle))
            using (var canetaMarca = Caneta(ey.MajorTickMark.LineColor, 1, ChartDashStyle.Solid))
            using (var formatoY2 = new StringFormat { Alignment = StringAlignment.Far, LineAlignment = StringAlignment.Center })
            {
                foreach (double v in valoresY)
                {
                    float y = yPix(v);
                    if (ey.MajorGrid.Enabled && canetaGrade != null)
                        g.DrawLine(canetaGrade, plot.Left, y, plot.Right, y);
                    if (canetaMarca != null)
                        g.DrawLine(canetaMarca, plot.Left - 4, y, plot.Left, y);
                    g.DrawString(v.ToString(formatoY, CultureInfo.CurrentCulture), fonteY, pincelY,
                        new RectangleF(area.X, y - 20, largRotY + 4, 40), formatoY2);
                }
            }

            if (n == 0)
            {
                DesenharEixos(g, ex, ey, plot, yPix(Math.Max(minimo, 0)));
                return;
            }

            float larguraCategoria = plot.Width / n;

            if (ex.MajorGrid.Enabled)
                using (var canetaGradeX = Caneta(ex.MajorGrid.LineColor, 1, ex.MajorGrid.LineDashStyle))
                    if (canetaGradeX != null)
                        for (int i = 0; i <= n; i++)
                            g.DrawLine(canetaGradeX, plot.Left + i * larguraCategoria, plot.Top, plot.Left + i * larguraCategoria, plot.Bottom);

            // Colunas: séries lado a lado dentro de cada categoria.
            float base0 = yPix(Math.Max(minimo, 0));
            // Every series is drawn as side-by-side columns and ChartType is never read. The
            // library chart draws each series in its own chart type.
            for (int k = 0; k < series.Count; k++)
            {
                Series s = series[k];
                double fracao = LarguraPonto(s);
                for (int i = 0; i < s.Points.Count; i++)
                {
                    DataPoint p = s.Points[i];
                    float grupo = (float)(larguraCategoria * fracao);
                    float larg = grupo / series.Count;
                    float x = plot.Left + i * larguraCategoria + (larguraCategoria - grupo) / 2 + k * larg;
                    float y = yPix(Math.Min(Math.Max(Valor(p), minimo), maximo));
                    var barra = new RectangleF(x, Math.Min(y, base0), larg, Math.Abs(base0 - y));
                    DesenharColuna(g, s, p, k, barra);
                    DesenharRotuloValor(g, s, p, barra, Valor(p) < 0);
                }
            }

            DesenharEixos(g, ex, ey, plot, base0);

            // Rótulos das categorias, de Interval em Interval (ou sem sobrepor, quando automático).
            int salto = ex.Interval > 0
                ? Math.Max(1, (int)Math.Round(ex.Interval))
                : Math.Max(1, (int)Math.Ceiling((ex.LabelStyle.Angle == 0 ? largRotX + 4 : altRotX + 2) / larguraCategoria));
            using (var pincelX = new SolidBrush(ex.LabelStyle.ForeColor))
            using (var canetaMarcaX = Caneta(ex.MajorTickMark.LineColor, 1, ChartDashStyle.Solid))
            {
                for (int i = 0; i < n; i += salto)
                {
                    float cx = plot.Left + (i + 0.5f) * larguraCategoria;
                    if (canetaMarcaX != null)
                        g.DrawLine(canetaMarcaX, cx, plot.Bottom, cx, plot.Bottom + 4);
                    DesenharTextoGirado(g, rotulos[i], fonteX, pincelX, cx, plot.Bottom + 4, ex.LabelStyle.Angle);
                }
            }
        }

        private static void DesenharEixos(Graphics g, Axis ex, Axis ey, RectangleF plot, float yBase)
        {
            using (var canetaX = Caneta(ex.LineColor, ex.LineWidth, ChartDashStyle.Solid))
                if (canetaX != null)
                    g.DrawLine(canetaX, plot.Left, yBase, plot.Right, yBase);
            using (var canetaY = Caneta(ey.LineColor, ey.LineWidth, ChartDashStyle.Solid))
                if (canetaY != null)
                    g.DrawLine(canetaY, plot.Left, plot.Top, plot.Left, plot.Bottom);
        }

        private static void DesenharColuna(Graphics g, Series s, DataPoint p, int indiceSerie, RectangleF barra)
        {
            if (barra.Width <= 0)
                return;
            if (s.ShadowOffset > 0 && s.ShadowColor.A > 0 && barra.Height > 0)
                using (var sombra = new SolidBrush(s.ShadowColor))
                    g.FillRectangle(sombra, barra.X + s.ShadowOffset, barra.Y + s.ShadowOffset, barra.Width, barra.Height);

            Color cor = !p.Color.IsEmpty ? p.Color : !s.Color.IsEmpty ? s.Color : Paleta[indiceSerie % Paleta.Length];
            using (var pincel = new SolidBrush(cor))
                g.FillRectangle(pincel, barra);

            Color corBorda = !p.BorderColor.IsEmpty ? p.BorderColor : s.BorderColor;
            int largBorda = p.BorderWidthDefinida ? p.BorderWidth : s.BorderWidth;
            using (var caneta = Caneta(corBorda, largBorda, ChartDashStyle.Solid))
                if (caneta != null && barra.Height > 0)
                    g.DrawRectangle(caneta, barra.X, barra.Y, barra.Width, barra.Height);
        }

        /// <summary>
        /// LabelAngle of the point or series is ignored, so the value label is always level and
        /// centred above the bar, or below it for a negative value. The library chart turns value
        /// labels by that angle.
        /// </summary>
        private void DesenharRotuloValor(Graphics g, Series s, DataPoint p, RectangleF barra, bool negativo)
        {
            string texto = p.Label ?? s.Label;
            if (string.IsNullOrEmpty(texto) && (p.IsValueShownAsLabelDefinido ?? s.IsValueShownAsLabel))
                texto = Valor(p).ToString("G", CultureInfo.CurrentCulture);
            if (string.IsNullOrEmpty(texto))
                return;

            Font fonte = p.Font ?? s.Font ?? Font;
            Color cor = !p.LabelForeColor.IsEmpty ? p.LabelForeColor : !s.LabelForeColor.IsEmpty ? s.LabelForeColor : Color.Black;
            SizeF tam = g.MeasureString(texto, fonte);
            float cx = barra.X + barra.Width / 2;
            float y = negativo ? barra.Bottom + 2 : barra.Top - tam.Height - 2;
            using (var pincel = new SolidBrush(cor))
                g.DrawString(texto, fonte, pincel, cx - tam.Width / 2, y);
        }

        /// <summary>Texto com o ponto de apoio no centro de cima; girado, termina (ângulo negativo) ou começa nele.</summary>
        private static void DesenharTextoGirado(Graphics g, string texto, Font fonte, Brush pincel, float x, float y, int angulo)
        {
            if (string.IsNullOrEmpty(texto))
                return;
            SizeF tam = g.MeasureString(texto, fonte);
            if (angulo == 0)
            {
                g.DrawString(texto, fonte, pincel, x - tam.Width / 2, y);
                return;
            }
            GraphicsState estado = g.Save();
            g.TranslateTransform(x, y);
            g.RotateTransform(angulo);
            float dx = angulo < 0 ? -tam.Width : 0;
            g.DrawString(texto, fonte, pincel, dx, -tam.Height / 2);
            g.Restore(estado);
        }

        private static string RotuloCategoria(System.Collections.Generic.List<Series> series, int i)
        {
            foreach (Series s in series)
            {
                if (i >= s.Points.Count)
                    continue;
                DataPoint p = s.Points[i];
                if (!string.IsNullOrEmpty(p.AxisLabel))
                    return p.AxisLabel;
                if (p.TextoX != null)
                    return p.TextoX;
            }
            foreach (Series s in series)
                if (i < s.Points.Count && s.Points[i].XValue != 0)
                    return s.Points[i].XValue.ToString("G", CultureInfo.CurrentCulture);
            return (i + 1).ToString(CultureInfo.CurrentCulture);
        }

        private static double Valor(DataPoint p)
        {
            return p.YValues != null && p.YValues.Length > 0 ? p.YValues[0] : 0;
        }

        /// <summary>Fração da categoria ocupada pelas colunas: "PointWidth" ou 0,8.</summary>
        private static double LarguraPonto(Series s)
        {
            double f;
            if (double.TryParse(s["PointWidth"], NumberStyles.Float, CultureInfo.InvariantCulture, out f) && f > 0)
                return Math.Min(f, 2);
            return 0.8;
        }

        /// <summary>1, 2 ou 5 vezes uma potência de 10, logo acima de v.</summary>
        private static double Arredondado(double v)
        {
            if (v <= 0)
                return 1;
            double potencia = Math.Pow(10, Math.Floor(Math.Log10(v)));
            foreach (double m in new[] { 1.0, 2.0, 5.0, 10.0 })
                if (m * potencia >= v)
                    return m * potencia;
            return 10 * potencia;
        }

        /// <summary>Caneta, ou null quando a linha não aparece (cor vazia ou transparente, largura 0).</summary>
        private static Pen Caneta(Color cor, int largura, ChartDashStyle estilo)
        {
            if (cor.IsEmpty || cor.A == 0 || largura <= 0)
                return null;
            var caneta = new Pen(cor, largura);
            if (estilo == ChartDashStyle.Dash)
                caneta.DashStyle = DashStyle.Dash;
            return caneta;
        }
    }
}
