// Stand-in for the BSE.Windows.Forms panel library: only the types the ground station uses.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace BSE.Windows.Forms
{
    // A panel with a caption bar; collapsed it shows only the bar
    // (a vertical strip at the side when docked left or right).
    public class Panel : System.Windows.Forms.Panel
    {
        internal const int CaptionHeight = 24;
        bool expand = true;
        int saved;

        public Panel()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
            Padding = new Padding(0, CaptionHeight, 0, 0);
        }

        bool Side
        {
            get { return Dock == DockStyle.Left || Dock == DockStyle.Right; }
        }

        Rectangle Caption
        {
            get { return Side && !expand ? new Rectangle(0, 0, CaptionHeight, Height) : new Rectangle(0, 0, Width, CaptionHeight); }
        }

        public bool Expand
        {
            get { return expand; }
            set
            {
                if (value == expand)
                {
                    return;
                }
                if (!value)
                {
                    saved = Side ? Width : Height;
                }
                expand = value;
                Padding = Side && !value ? new Padding(CaptionHeight, 0, 0, 0) : new Padding(0, CaptionHeight, 0, 0);
                if (Side)
                {
                    Width = value ? saved : CaptionHeight;
                }
                else
                {
                    Height = value ? saved : CaptionHeight;
                }
                Invalidate();
            }
        }

        // While collapsed, a new size is kept for the next expand.
        protected override void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified)
        {
            if (!expand && Side)
            {
                if (width != CaptionHeight)
                {
                    saved = width;
                }
                width = CaptionHeight;
            }
            else if (!expand)
            {
                if (height != CaptionHeight)
                {
                    saved = height;
                }
                height = CaptionHeight;
            }
            base.SetBoundsCore(x, y, width, height, specified);
        }

        protected override void OnClick(EventArgs e)
        {
            MouseEventArgs m = e as MouseEventArgs;
            if (m == null || Caption.Contains(m.Location))
            {
                base.OnClick(e);
            }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle r = Caption;
            e.Graphics.FillRectangle(Brushes.SteelBlue, r);
            if (r.Width == CaptionHeight && r.Height > CaptionHeight)
            {
                e.Graphics.TranslateTransform(CaptionHeight, 0);
                e.Graphics.RotateTransform(90);
                r = new Rectangle(0, 0, r.Height, CaptionHeight);
            }
            using (Font bold = new Font(Font, FontStyle.Bold))
            {
                TextRenderer.DrawText(e.Graphics, Text, bold, r, Color.White, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
            }
        }
    }

    // A captioned panel inside an XPanderPanelList.
    public class XPanderPanel : Panel
    {
    }

    // Stacks its XPanderPanels from the top: the expanded one fills the rest.
    public class XPanderPanelList : System.Windows.Forms.Panel
    {
        public void Expand(XPanderPanel panel)
        {
            foreach (XPanderPanel p in Controls)
            {
                p.Expand = p == panel;
            }
            PerformLayout();
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            int y = 0;
            int fill = ClientSize.Height - (Controls.Count - 1) * Panel.CaptionHeight;
            foreach (XPanderPanel p in Controls)
            {
                int h = p.Expand ? Math.Max(fill, Panel.CaptionHeight) : Panel.CaptionHeight;
                p.SetBounds(0, y, ClientSize.Width, h);
                y += h;
            }
        }
    }

    public class Splitter : System.Windows.Forms.Splitter
    {
    }

    public class Office2007Renderer : ToolStripProfessionalRenderer
    {
    }
}
