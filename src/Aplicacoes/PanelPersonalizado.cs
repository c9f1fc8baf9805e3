// Written from its callers: the program's rounded panel control, missing from the first commit.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Principal.Aplicacoes
{
    /// <summary>
    /// Painel com cantos arredondados (CornerRadius) e borda (BorderColor, BorderWidth) desenhados
    /// no OnPaint. Os cantos fora da curva são pintados com a cor do controle pai.
    /// </summary>
    public class PanelPersonalizado : Panel
    {
        /// <summary>
        /// Defaults: gray border, 1 pixel wide, radius 10.
        /// </summary>
        private Color borderColor = Color.Gray;
        private int borderWidth = 1;
        private int cornerRadius = 10;

        public PanelPersonalizado()
        {
            // ResizeRedraw repaints the whole control on resize so the corners follow the new
            // size, and double buffering avoids flicker from the two-pass paint.
            DoubleBuffered = true;
            ResizeRedraw = true;
        }

        public Color BorderColor
        {
            get { return borderColor; }
            set { borderColor = value; Invalidate(); }
        }

        public int BorderWidth
        {
            get { return borderWidth; }
            // Negative values are clamped to 0, and both setters repaint the control.
            set { borderWidth = Math.Max(0, value); Invalidate(); }
        }

        public int CornerRadius
        {
            get { return cornerRadius; }
            set { cornerRadius = Math.Max(0, value); Invalidate(); }
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            Color fundo = Parent != null ? Parent.BackColor : SystemColors.Control;
            // A translucent parent color is replaced by SystemColors.Control, so the corners stay
            // opaque.
            if (fundo.A < 255) fundo = SystemColors.Control;
            e.Graphics.Clear(fundo);

            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            using (GraphicsPath caminho = CaminhoArredondado(ClientRectangle, cornerRadius))
            using (SolidBrush pincel = new SolidBrush(BackColor))
            {
                e.Graphics.FillPath(pincel, caminho);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (borderWidth <= 0) return;

            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            // A borda é desenhada para dentro, metade da espessura afastada da beira.
            float meio = borderWidth / 2f;
            // The rectangle is inset by half the pen width. With a width of 100 and a border of 2
            // the rectangle starts at x = 1 and is 97 wide, so the 2-pixel pen covers x from 0 up
            // to 99.
            RectangleF area = new RectangleF(meio, meio, Width - borderWidth - 1, Height - borderWidth - 1);
            using (GraphicsPath caminho = CaminhoArredondado(area, cornerRadius))
            using (Pen caneta = new Pen(borderColor, borderWidth))
            {
                e.Graphics.DrawPath(caneta, caminho);
            }
        }

        private static GraphicsPath CaminhoArredondado(RectangleF area, int raio)
        {
            GraphicsPath caminho = new GraphicsPath();
            // The diameter is capped by the shorter side, so radius 10 on an area 15 pixels tall
            // gives 15. A diameter of 1 or less, including radius 0, draws square corners.
            float diametro = Math.Min(raio * 2f, Math.Min(area.Width, area.Height));
            if (diametro <= 1)
            {
                caminho.AddRectangle(area);
                return caminho;
            }
            // Arcs run clockwise from the top-left corner at 180°, 270°, 0° and 90°, and
            // CloseFigure adds the straight edges that join them.
            caminho.AddArc(area.X, area.Y, diametro, diametro, 180, 90);
            caminho.AddArc(area.Right - diametro, area.Y, diametro, diametro, 270, 90);
            caminho.AddArc(area.Right - diametro, area.Bottom - diametro, diametro, diametro, 0, 90);
            caminho.AddArc(area.X, area.Bottom - diametro, diametro, diametro, 90, 90);
            caminho.CloseFigure();
            return caminho;
        }
    }
}
