// Written from its callers: the program's rounded button (ServicosWin.RJButton), missing from the first commit.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace ServicosWin
{
    /// <summary>
    /// Botão de cantos arredondados: BorderRadius é o raio, BorderSize e BorderColor a borda,
    /// BackgroundColor e TextColor são o fundo e o texto (os mesmos BackColor e ForeColor).
    /// </summary>
    public class RJButton : Button
    {
        /// <summary>
        /// At zero, OnPaint skips the border pass entirely.
        /// </summary>
        private int borderSize = 0;
        /// <summary>
        /// On the default 150×40 size, the diameter is capped at 39, so the short sides come out as
        /// full half-circles.
        /// </summary>
        private int borderRadius = 20;
        private Color borderColor = Color.PaleVioletRed;

        public RJButton()
        {
            FlatStyle = FlatStyle.Flat;
            FlatAppearance.BorderSize = 0;
            Size = new Size(150, 40);
            BackColor = Color.MediumSlateBlue;
            ForeColor = Color.White;
            // The rounded path depends on Width and Height, so the button has to repaint whenever
            // it is resized.
            ResizeRedraw = true;
        }

        public int BorderSize
        {
            get { return borderSize; }
            // Negative values are clamped to zero. Invalidate makes the change show on the next
            // paint.
            set { borderSize = Math.Max(0, value); Invalidate(); }
        }

        public int BorderRadius
        {
            get { return borderRadius; }
            set { borderRadius = Math.Max(0, value); Invalidate(); }
        }

        public Color BorderColor
        {
            get { return borderColor; }
            set { borderColor = value; Invalidate(); }
        }

        public Color BackgroundColor
        {
            get { return BackColor; }
            set { BackColor = value; }
        }

        public Color TextColor
        {
            get { return ForeColor; }
            set { ForeColor = value; }
        }

        protected override void OnPaint(PaintEventArgs pevent)
        {
            Graphics g = pevent.Graphics;
            // The corners outside the rounded path show this color, so they blend into the parent.
            // A translucent parent color falls back to the system control color.
            Color fundo = Parent != null ? Parent.BackColor : SystemColors.Control;
            if (fundo.A < 255) fundo = SystemColors.Control;
            g.Clear(fundo);
            g.SmoothingMode = SmoothingMode.AntiAlias;

            // A disabled button gets a lighter fill here and darker text below, instead of the
            // base button's look.
            Color corBotao = Enabled ? BackColor : ControlPaint.Light(BackColor);
            // One pixel is taken off each size so the right and bottom edges of the path stay
            // inside the client area.
            RectangleF area = new RectangleF(0, 0, Width - 1, Height - 1);
            using (GraphicsPath caminho = CaminhoArredondado(area, borderRadius))
            using (SolidBrush pincel = new SolidBrush(corBotao))
            {
                g.FillPath(pincel, caminho);
            }

            if (borderSize > 0)
            {
                // The pen is centred on the path, so the border rectangle is inset by half the
                // width. With borderSize 4 it starts at 2,2 and is Width−5 wide.
                float meio = borderSize / 2f;
                RectangleF areaBorda = new RectangleF(meio, meio, Width - borderSize - 1, Height - borderSize - 1);
                using (GraphicsPath caminho = CaminhoArredondado(areaBorda, borderRadius))
                using (Pen caneta = new Pen(borderColor, borderSize))
                {
                    g.DrawPath(caneta, caminho);
                }
            }

            Color corTexto = Enabled ? ForeColor : ControlPaint.Dark(ForeColor);
            // Text is centred over the whole client area and wraps when it is too long.
            TextRenderer.DrawText(g, Text, Font, ClientRectangle, corTexto,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak);

            // The focus rectangle is drawn 4 pixels inside the edges.
            if (Focused && ShowFocusCues)
                ControlPaint.DrawFocusRectangle(g, Rectangle.Inflate(ClientRectangle, -4, -4));
        }

        private static GraphicsPath CaminhoArredondado(RectangleF area, int raio)
        {
            GraphicsPath caminho = new GraphicsPath();
            // The diameter is capped by the shorter side so the arcs never overlap. For example,
            // raio 20 on a 149×39 area gives 39.
            float diametro = Math.Min(raio * 2f, Math.Min(area.Width, area.Height));
            // A radius of zero or a tiny area gives a plain rectangle and avoids zero-sized arcs.
            if (diametro <= 1)
            {
                caminho.AddRectangle(area);
                return caminho;
            }
            // The corners go clockwise from the top-left at 180, 270, 0 and 90 degrees. AddArc
            // joins each arc to the last one with a straight line, and CloseFigure closes the
            // final side.
            caminho.AddArc(area.X, area.Y, diametro, diametro, 180, 90);
            caminho.AddArc(area.Right - diametro, area.Y, diametro, diametro, 270, 90);
            caminho.AddArc(area.Right - diametro, area.Bottom - diametro, diametro, diametro, 0, 90);
            caminho.AddArc(area.X, area.Bottom - diametro, diametro, diametro, 90, 90);
            caminho.CloseFigure();
            return caminho;
        }
    }
}
