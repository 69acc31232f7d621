/*
 * A Windows Forms base user control that keeps three per-channel contrast percentages, tints
 * bitmaps with them, builds faint gray copies of bitmaps, and turns a left mouse-up into a
 * ClickStart event followed by a ClickRelease event. Changing the percentages raises
 * ContrastChanged and repaints, and GetImage reads the same fields pixel by pixel. On the click
 * path, mouse-up or StartClick enables a 20 ms timer and raises ClickStart; the timer's next tick
 * disables it and raises ClickRelease. The timer must be assigned through the tmrClick property so
 * that its Tick handler is attached.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;

namespace XPStyle
{
    public class UBase : UserControl
    {
        public UBase()
        {
            Click += new System.EventHandler(UBase_Click);
            MouseUp += new MouseEventHandler(UBase_MouseUp);
            // Each contrast value is a percentage, so 100 leaves a channel unchanged in GetImage.
            this.CR = 100;
            this.CG = 100;
            this.CB = 100;
            this.over = false;
            // InitializeComponent assigns the timer through the tmrClick property, which is what
            // wires tmrClick_Tick.
            InitializeComponent();
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        internal virtual Timer tmrClick
        {
            get
            {
                return this._tmrClick;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // Delegates with the same target and method compare equal, so this new instance
                // can remove the handler from the old timer. Replacing the timer therefore leaves
                // neither a stale subscription nor a double one.
                EventHandler handler = new EventHandler(this.tmrClick_Tick);
                Timer timer = this._tmrClick;
                if (timer != null)
                {
                    timer.Tick -= handler;
                }
                this._tmrClick = value;
                timer = this._tmrClick;
                if (timer != null)
                {
                    timer.Tick += handler;
                }
            }
        }
        /// <summary>
        /// The 20 ms interval is the delay between ClickStart and ClickRelease. The default size is
        /// 56 by 48 pixels.
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough]
        private void InitializeComponent()
        {
            this.components = new Container();
            this.tmrClick = new Timer(this.components);
            this.tmrClick.Interval = 20;
            this.Name = "UBase";
            base.Size = new Size(0x38, 0x30);
        }

        /// <summary>
        /// All three events store their handlers in private delegate fields, and the class raises
        /// them directly from those fields.
        /// </summary>
        public event EventHandler ContrastChanged
        {
            add
            {
                ContrastChangedEvent += value;
            }
            remove
            {
                ContrastChangedEvent -= value;
            }
        }

        public event EventHandler ClickRelease
        {
            add
            {
                ClickReleaseEvent += value;
            }
            remove
            {
                ClickReleaseEvent -= value;
            }
        }

        public event EventHandler ClickStart
        {
            add
            {
                ClickStartEvent += value;
            }
            remove
            {
                ClickStartEvent -= value;
            }
        }

        public int ContrastRed
        {
            get
            {
                return this.CR;
            }
            set
            {
                // ContrastChanged is raised with this control as sender and null EventArgs, so
                // handlers must not read the args. Assigning the current value raises nothing and
                // does not repaint.
                EventArgs e = null;
                if (CR != value)
                {
                    this.CR = value;
                    if (ContrastChangedEvent != null)
                    {
                        ContrastChangedEvent(this, e);
                    }
                    this.Invalidate();
                }
            }
        }
        public int ContrastGreen
        {
            get
            {
                return this.CG;
            }
            set
            {
                EventArgs e = null;
                if (CG != value)
                {
                    this.CG = value;
                    if (ContrastChangedEvent != null)
                    {
                        ContrastChangedEvent(this, e);
                    }
                    this.Invalidate();
                }
            }
        }
        public int ContrastBlue
        {
            get
            {
                return this.CB;
            }
            set
            {
                EventArgs e = null;
                if (CB != value)
                {
                    this.CB = value;
                    if (ContrastChangedEvent != null)
                    {
                        ContrastChangedEvent(this, e);
                    }
                    this.Invalidate();
                }
            }
        }
        /// <summary>
        /// Unlike the three properties, this sets all channels at once and raises ContrastChanged
        /// exactly once. It also repaints even when no value changed. No range check is applied.
        /// </summary>
        public void SetContras(int r, int g, int b)
        {
            this.CR = r;
            this.CG = g;
            this.CB = b;
            EventArgs e = null;
            if (ContrastChangedEvent != null)
            {
                ContrastChangedEvent(this, e);
            }
            this.Invalidate();
        }
        /// <summary>
        /// Returns null for a zero-size bitmap, or when reading its size throws, for example with a
        /// null argument. Only that check is inside the try; failures in the pixel loop propagate.
        /// </summary>
        public Image GetImage(Bitmap im)
        {
            Image getImageRet;
            try
            {
                bool flag = (im.Width > 0) & (im.Height > 0);
                if (!flag)
                {
                    getImageRet = null;
                    return getImageRet;
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                getImageRet = null;
                ProjectData.ClearProjectError();
                return getImageRet;
            }
            int i;
            int j;
            Bitmap bmp = new Bitmap(im.Size.Width, im.Size.Height);
            int num3 = im.Size.Width - 1;
            i = 0;
            while (i <= num3)
            {
                int num4 = im.Size.Height - 1;
                j = 0;
                while (j <= num4)
                {
                    Color col = im.GetPixel(i, j);
                    // Scaled channel is value times percent over 100, capped at 255. For example,
                    // red 200 with CR 150 gives 300, clamped to 255; with CR 50 it gives 100.
                    int i2 = checked(col.R * this.CR) / 100;
                    if (i2 > 0xff)
                    {
                        i2 = 0xff;
                    }
                    int i3 = checked(col.G * this.CG) / 100;
                    if (i3 > 0xff)
                    {
                        i3 = 0xff;
                    }
                    int i4 = checked(col.B * this.CB) / 100;
                    if (i4 > 0xff)
                    {
                        i4 = 0xff;
                    }
                    // Alpha is copied unchanged, so transparent areas stay transparent.
                    bmp.SetPixel(i, j, Color.FromArgb((int)col.A, i2, i3, i4));
                    j++;
                }
                i++;
            }
            getImageRet = bmp;
            return getImageRet;
        }
        /// <summary>
        /// Each pixel becomes a gray whose level is its brightest channel. The whole body is inside
        /// the try, so any failure yields null instead of an exception.
        /// </summary>
        public Image GetGrayImage(Bitmap im)
        {
            Image getGrayImageRet;
            try
            {
                bool flag = (im.Width > 0) & (im.Height > 0);
                if (!flag)
                {
                    getGrayImageRet = null;
                }
                else
                {
                    int i;
                    int j;
                    int num3;
                    Bitmap bmp = new Bitmap(im.Size.Width, im.Size.Height);
                    Color col;
                    int num4 = im.Size.Width - 1;
                    i = 0;
                    while (i <= num4)
                    {
                        int num5 = im.Size.Height - 1;
                        j = 0;
                        while (j <= num5)
                        {
                            col = im.GetPixel(i, j);
                            // Picks the maximum of the three channels. For R=10, G=200, B=50, the
                            // first branch yields 200. For R=100, G=50, B=150, the else branch
                            // switches to B and yields 150.
                            if (col.G > col.R)
                            {
                                num3 = col.G;
                                if (col.G < col.B)
                                {
                                    num3 = col.B;
                                }
                            }
                            else
                            {
                                num3 = col.R;
                                if (col.B > col.R)
                                {
                                    num3 = col.B;
                                }
                            }
                            // Alpha is capped at 80 to make the copy faint: alpha 255 becomes 80,
                            // while alpha 40 stays 40.
                            if (col.A < 80)
                            {
                                bmp.SetPixel(i, j, Color.FromArgb((int)col.A, num3, num3, num3));
                            }
                            else
                            {
                                bmp.SetPixel(i, j, Color.FromArgb(80, num3, num3, num3));
                            }
                            j++;
                        }
                        i++;
                    }
                    getGrayImageRet = bmp;
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                getGrayImageRet = null;
                ProjectData.ClearProjectError();
            }
            return getGrayImageRet;
        }
        /// <summary>
        /// Lets derived controls start a click in code. Here the sender is this control and the
        /// args are a fresh EventArgs.
        /// </summary>
        protected void StartClick()
        {
            this.tmrClick.Enabled = true;
            EventArgs e = new EventArgs();
            if (ClickStartEvent != null)
            {
                ClickStartEvent(this, e);
            }
        }

        private void tmrClick_Tick(object sender, EventArgs e)
        {
            // Disabling first makes one tick produce one release. Several starts before the tick
            // still yield a single ClickRelease.
            tmrClick.Enabled = false;
            if (ClickReleaseEvent != null)
            {
                // The sender passed on is the timer, not the control, so ClickRelease handlers
                // receive the Timer as sender.
                ClickReleaseEvent(RuntimeHelpers.GetObjectValue(sender), e);
            }
        }
        private void UBase_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Only the left button starts a click. The sender is the control, and the MouseEventArgs
        /// are passed as EventArgs, so handlers can cast them back.
        /// </summary>
        private void UBase_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left) {
                tmrClick.Enabled = true;
                if (ClickStartEvent != null) {
					ClickStartEvent(RuntimeHelpers.GetObjectValue(sender), (EventArgs)e);
                }
            }
        }
        private IContainer components;
        [AccessedThroughProperty("tmrClick")]
        private Timer _tmrClick;
        private System.EventHandler ContrastChangedEvent;
        private System.EventHandler ClickReleaseEvent;
        private System.EventHandler ClickStartEvent;
        /// <summary>
        /// Channel percentages, defaulting to 100. They are read directly by GetImage, and the
        /// setters do not clamp them.
        /// </summary>
        private int CR;
        private int CG;
        private int CB;
        public bool over;
    }
}
