// Stand-in for Owf.Controls.DigitalDisplayControl (the seven-segment display control of the
// Owf.Controls library, which cannot be had). Only the members draneRio and DigitalDisplay use:
// DigitText, DigitColor, plus the inherited Control members (BackColor, Size, Location, ...).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Owf.Controls
{
    /// <summary>
    /// Draws DigitText as seven-segment digits in DigitColor on BackColor, scaled to the control.
    /// Knows 0-9, A-F (either case), '-' and ' '; '.' and ',' light the decimal point of the digit
    /// before them; ':' is a narrow cell with two dots. Any other character is a blank digit.
    /// </summary>
    public class DigitalDisplayControl : Control
    {
        // Segment bits: a=1 (top), b=2 (top right), c=4 (bottom right), d=8 (bottom),
        // e=16 (bottom left), f=32 (top left), g=64 (middle).
        private static readonly Dictionary<char, int> Segments = new Dictionary<char, int>
        {
            { '0', 0x3F }, { '1', 0x06 }, { '2', 0x5B }, { '3', 0x4F }, { '4', 0x66 },
            { '5', 0x6D }, { '6', 0x7D }, { '7', 0x07 }, { '8', 0x7F }, { '9', 0x6F },
            { 'A', 0x77 }, { 'B', 0x7C }, { 'C', 0x39 }, { 'D', 0x5E }, { 'E', 0x79 },
            { 'F', 0x71 }, { '-', 0x40 }, { ' ', 0x00 },
        };

        private string digitText = "";
        private Color digitColor = Color.GreenYellow;

        public DigitalDisplayControl()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint |
                     ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            DoubleBuffered = true;
            BackColor = Color.Black;
        }

        [DefaultValue("")]
        public string DigitText
        {
            get { return digitText; }
            set
            {
                string v = value ?? "";
                if (v == digitText) return;
                digitText = v;
                Redraw();
            }
        }

        public Color DigitColor
        {
            get { return digitColor; }
            set
            {
                if (value == digitColor) return;
                digitColor = value;
                Redraw();
            }
        }

        private void Redraw()
        {
            // Callers may set the text from a worker thread; repaint on the control's own thread.
            if (InvokeRequired && IsHandleCreated)
                BeginInvoke(new MethodInvoker(Invalidate));
            else
                Invalidate();
        }

        // One display cell: a digit (with optional decimal point) or a colon.
        private struct Cell
        {
            public bool Colon;
            public int Bits;
            public bool Point;
        }

        private List<Cell> BuildCells()
        {
            var cells = new List<Cell>();
            foreach (char ch in digitText)
            {
                if (ch == '.' || ch == ',')
                {
                    int last = cells.Count - 1;
                    if (last >= 0 && !cells[last].Colon && !cells[last].Point)
                    {
                        Cell c = cells[last];
                        c.Point = true;
                        cells[last] = c;
                    }
                    else
                    {
                        cells.Add(new Cell { Point = true });
                    }
                }
                else if (ch == ':')
                {
                    cells.Add(new Cell { Colon = true });
                }
                else
                {
                    int bits;
                    Segments.TryGetValue(char.ToUpperInvariant(ch), out bits);
                    cells.Add(new Cell { Bits = bits });
                }
            }
            return cells;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics gr = e.Graphics;
            gr.Clear(BackColor);
            List<Cell> cells = BuildCells();
            if (cells.Count == 0) return;

            const float colonUnits = 0.4f;
            float units = 0;
            foreach (Cell c in cells) units += c.Colon ? colonUnits : 1f;

            float margin = Math.Max(1f, Math.Min(Width, Height) * 0.08f);
            float availW = Width - 2 * margin, availH = Height - 2 * margin;
            if (availW <= 0 || availH <= 0) return;

            // Cell width: 0.6 of the height, narrower when the text would not fit.
            float cellW = Math.Min(availH * 0.6f, availW / units);
            float glyphH = Math.Min(availH, cellW * 2f);
            float glyphW = cellW * 0.72f;
            float t = Math.Max(1f, glyphW * 0.18f);

            float x = Width - margin - cellW * units;   // right-aligned like a panel meter
            float y = (Height - glyphH) / 2f;

            gr.SmoothingMode = SmoothingMode.AntiAlias;
            using (var brush = new SolidBrush(digitColor))
            {
                foreach (Cell c in cells)
                {
                    if (c.Colon)
                    {
                        float w = cellW * colonUnits;
                        float cx = x + w / 2f;
                        Dot(gr, brush, cx, y + glyphH * 0.3f, t);
                        Dot(gr, brush, cx, y + glyphH * 0.7f, t);
                        x += w;
                        continue;
                    }
                    DrawDigit(gr, brush, x + cellW * 0.06f, y, glyphW, glyphH, t, c.Bits);
                    if (c.Point)
                        Dot(gr, brush, x + cellW * 0.06f + glyphW + (cellW * 0.94f - glyphW) / 2f,
                            y + glyphH - t / 2f, t);
                    x += cellW;
                }
            }
        }

        private static void Dot(Graphics gr, Brush brush, float cx, float cy, float t)
        {
            float r = Math.Max(t * 0.7f, 1.3f);
            gr.FillEllipse(brush, cx - r, cy - r, 2 * r, 2 * r);
        }

        private static void DrawDigit(Graphics gr, Brush brush, float x, float y, float w, float h,
                                      float t, int bits)
        {
            float g = t * 0.25f;                      // gap between segments
            float xl = x + t / 2f, xr = x + w - t / 2f;
            float yt = y + t / 2f, ym = y + h / 2f, yb = y + h - t / 2f;

            if ((bits & 0x01) != 0) Horizontal(gr, brush, xl + g, xr - g, yt, t);
            if ((bits & 0x02) != 0) Vertical(gr, brush, xr, yt + g, ym - g, t);
            if ((bits & 0x04) != 0) Vertical(gr, brush, xr, ym + g, yb - g, t);
            if ((bits & 0x08) != 0) Horizontal(gr, brush, xl + g, xr - g, yb, t);
            if ((bits & 0x10) != 0) Vertical(gr, brush, xl, ym + g, yb - g, t);
            if ((bits & 0x20) != 0) Vertical(gr, brush, xl, yt + g, ym - g, t);
            if ((bits & 0x40) != 0) Horizontal(gr, brush, xl + g, xr - g, ym, t);
        }

        // A segment is a long hexagon with pointed ends, centred on its line.
        private static void Horizontal(Graphics gr, Brush brush, float x1, float x2, float yc, float t)
        {
            float h = t / 2f;
            gr.FillPolygon(brush, new[]
            {
                new PointF(x1, yc), new PointF(x1 + h, yc - h), new PointF(x2 - h, yc - h),
                new PointF(x2, yc), new PointF(x2 - h, yc + h), new PointF(x1 + h, yc + h),
            });
        }

        private static void Vertical(Graphics gr, Brush brush, float xc, float y1, float y2, float t)
        {
            float h = t / 2f;
            gr.FillPolygon(brush, new[]
            {
                new PointF(xc, y1), new PointF(xc + h, y1 + h), new PointF(xc + h, y2 - h),
                new PointF(xc, y2), new PointF(xc - h, y2 - h), new PointF(xc - h, y1 + h),
            });
        }
    }
}
