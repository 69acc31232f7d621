/*
 * A custom-drawn Windows Forms button that paints its own cut-corner outline, solid or gradient
 * background, image and caption, and keeps its own hover, press, focus and toggle state. The
 * constructor wires focus, mouse, key, resize and click events to private handlers. Property
 * setters store values and then call SetImagePosition, Invalidate or both. Normal repaints go
 * through OnPaintBackground into Draw, while press, release, leave and toggle paths call Draw at
 * once on a Graphics from CreateGraphics so the pressed look shows without waiting for a repaint.
 * Draw reads the image and text rectangles cached by SetImagePosition, so those must be recomputed
 * after any size, alignment or image-size change.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System.Diagnostics;

namespace XPStyle
{
    /// <summary>
    /// Sealed control built on UBase; all drawing and click handling below is done by hand rather
    /// than by a standard Button.
    /// </summary>
    public sealed class UFlatButton : UBase
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the disposing path releases components; InitializeComponent here creates no
            // container, so the null check is what keeps this from throwing.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // The base call runs for both disposing values so the underlying control still
            // releases its window handle.
            base.Dispose(disposing);
        }

        #region " Designer Stuff "
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        [DebuggerStepThrough]
        private void InitializeComponent()
        {
            this.Name = "UFlatButton";
            this.Size = new System.Drawing.Size(56, 48);
        }
        #endregion

        //Button styles
        public enum ButtonStyle
        {
            /// <summary>
            /// With Flat, Draw adds the bevel only while clicked and the outer border only while
            /// hovered.
            /// </summary>
            Flat,
            /// <summary>
            /// With Popup, the bevel appears on hover or click and the border only on hover.
            /// </summary>
            Popup,
            /// <summary>
            /// Normal is 3, so the value 2 has no name and the last three members are 3, 4 and 5;
            /// Normal always gets both bevel and border in Draw.
            /// </summary>
            Normal = 3,
            /// <summary>
            /// SingleBorder always draws the border but adds the bevel only while clicked.
            /// </summary>
            SingleBorder = 4,
            /// <summary>
            /// SingleBorderPopup always draws the border and adds the bevel on hover or click.
            /// </summary>
            SingleBorderPopup = 5
        }

        // Button Image position relative to text

        public enum ImagePosition
        {
            /// <summary>
            /// With Center, the image and the caption share one rectangle, so the text is drawn
            /// over the image.
            /// </summary>
            Center,
            /// <summary>
            /// SetImagePosition handles Left in its default branch, which also takes any value
            /// outside this enum.
            /// </summary>
            Left,
            Top,
            Right,
            Bottom
        }

        //Button types
        public enum ButtonType
        {
            /// <summary>
            /// Any value other than NonToolBar makes MouseMove track drags against the parent's
            /// bounds instead of the button's own.
            /// </summary>
            ButtonWithDrop,
            ButtonWithoutDrop,
            Drop,
            /// <summary>
            /// NonToolBar is the default and the only value MouseMove treats on its own; it checks
            /// the pointer against the button's own bounds.
            /// </summary>
            NonToolBar
        }
        //Drop alignment
        public enum DropAlignType
        {
            /// <summary>
            /// DropAlignType is only stored and returned through DropAlignment; no drawing or input
            /// code here reads it.
            /// </summary>
            Horizontal,
            Vertical
        }

        // PRIVATE VARIABLES FOR PROPERTIES

        private ButtonStyle _btnStyle = UFlatButton.ButtonStyle.Normal;

        /// <summary>
        /// Set on a left press and cleared on release; while true, OnPaintBackground skips drawing
        /// so the pressed image painted by the mouse handlers is not overwritten.
        /// </summary>
        private bool _blnMouseIsDown = false;

        /// <summary>
        /// True once the pointer has been dragged out of the tracked bounds while the button is
        /// held; MouseMove uses it with the next flag as a two-state switch.
        /// </summary>
        private bool _blnLeftwithMouseDown = false;

        /// <summary>
        /// True once the pointer has come back inside while still held; MouseUp clears both drag
        /// flags.
        /// </summary>
        private bool _ReEnteredMouseDown = false;

        private ButtonType _btnType = UFlatButton.ButtonType.NonToolBar;

        private DropAlignType _btnAlign = UFlatButton.DropAlignType.Horizontal;

        /// <summary>
        /// Mirrors ControlStyles.Selectable so the Selectable getter can report what was last set.
        /// </summary>
        private bool _blnSelectable;

        /// <summary>
        /// Default alignment is Left, which SetImagePosition handles in its default branch.
        /// </summary>
        private ImagePosition _imAlign = UFlatButton.ImagePosition.Left;

        /// <summary>
        /// Image destination rectangle used by Draw; it stays at zero size until SetImagePosition
        /// first runs.
        /// </summary>
        private RectangleF _imgRect = new RectangleF(0f, 0f, 0f, 0f);

        /// <summary>
        /// Integer counterpart of the image rectangle, updated only in the Center, Top and Bottom
        /// cases of SetImagePosition.
        /// </summary>
        private Rectangle _imgRectIcon = new Rectangle(0, 0, 0, 0);

        /// <summary>
        /// Caption layout rectangle, centred text is drawn within it.
        /// </summary>
        private RectangleF _txtRect = new RectangleF(0f, 0f, 0f, 0f);

        /// <summary>
        /// Images are stretched into this size when drawn, whatever their native pixel size.
        /// </summary>
        private Size _imgSize = new Size(32, 32);

        /// <summary>
        /// Image drawn while the control is enabled; it is set from either the Image or the
        /// ImagePath setter.
        /// </summary>
        private System.Drawing.Image _imgImage;

        private string _strImagePath;

        /// <summary>
        /// Grey copy drawn while the control is disabled.
        /// </summary>
        private System.Drawing.Image _imgGrey;

        /// <summary>
        /// Value returned by the Image getter; ImagePath does not update it.
        /// </summary>
        private System.Drawing.Image _imgOriginal;

        /// <summary>
        /// Caption text; besides being drawn, Draw compares it with "&lt;&lt;", "&gt;&gt;", "3" and
        /// "4" to choose the gradient direction.
        /// </summary>
        private string _strText;

        /// <summary>
        /// While true, mouse enter, leave, move, down and up are ignored and every repaint uses the
        /// pressed look.
        /// </summary>
        private bool _toggled;

        private bool _canToggle;

        /// <summary>
        /// Write-only through Docked; when true, MouseMove assumes no title bar above the form's
        /// client area.
        /// </summary>
        private bool _docked;

        /// <summary>
        /// Set on focus (or by HighLight) and cleared on focus loss; Draw adds a tint and an
        /// outline while it is true.
        /// </summary>
        private bool _blnFocus;

        /// <summary>
        /// Copied to the parent form on ClickStart; any value other than None also closes that
        /// form.
        /// </summary>
        private DialogResult _dlgResult = DialogResult.None;

        /// <summary>
        /// Public hover flag read by OnPaintBackground and ClickRelease; MouseEnter, MouseLeave and
        /// HighLight write it.
        /// </summary>
        public bool Over = false;

        /// <summary>
        /// Backing delegate for the ClickButton event, updated without locks by its add and remove
        /// accessors.
        /// </summary>
        private EventHandler ClickButtonEvent;

        /// <summary>
        /// Set by the Return key so the next ClickRelease raises ClickButton even when the pointer
        /// is not over the button; ClickRelease clears it.
        /// </summary>
        private bool _KeyClicked;

        /// <summary>
        /// Read by Draw's gradient code, which has branches only for 0 and 2.
        /// </summary>
        private int _dockType;

        private Color _gradientPrimaryColor = Color.White;
        private Color _gradientSecondaryColor = Color.Silver;
        private bool _UseGradient = false;
        /// <summary>
        /// Colour name looked up by GetHoverColour; an unknown name gets the same colour as "Blue".
        /// </summary>
        private string _sButtonHoverColour = "Blue";
        /// <summary>
        /// Only the exact string "Classic" gives a black caption; any other value, null included,
        /// gives white.
        /// </summary>
        private string _sToolbarBackColor;

        // INIT
        public UFlatButton()
        {
            // This call is required by the Windows Form Designer.
            InitializeComponent();

            // Event Handlers

            GotFocus += new EventHandler(UFlatButton_GotFocus);
            // The handlers are attached after InitializeComponent, so setting the initial size
            // raises no handled Resize; the layout rectangles stay zero until a later resize,
            // ImageAlign or ImageSize change.
            LostFocus += new EventHandler(UFlatButton_LostFocus);
            MouseDown += new MouseEventHandler(UFlatButton_MouseDown);
            MouseUp += new MouseEventHandler(UFlatButton_MouseUp);
            MouseMove += new MouseEventHandler(UFlatButton_MouseMove);
            MouseEnter += new EventHandler(UFlatButton_MouseEnter);
            MouseLeave += new EventHandler(UFlatButton_MouseLeave);
            Resize += new EventHandler(UFlatButton_Resize);
            EnabledChanged += new EventHandler(UFlatButton_EnabledChanged);
            // On ContrastChanged the enabled image is rebuilt from the original image.
            ContrastChanged += new System.EventHandler(UFlatButton_ContrastChanged);
            // ClickStart shows the pressed look and applies DialogResult, and ClickRelease shows
            // the released look and raises ClickButton.
            ClickStart += new System.EventHandler(UFlatButton_ClickStart);
            ClickRelease += new System.EventHandler(UFlatButton_ClickRelease);
            // Return starts a click from the keyboard.
            KeyDown += new System.Windows.Forms.KeyEventHandler(UFlatButton_KeyDown);
        }

        /// <summary>
        /// Fills an ICONINFO with handles to the icon's mask and colour bitmaps; the caller must
        /// delete both handles.
        /// </summary>
        [DllImport("user32.dll")]
        private static extern bool GetIconInfo(IntPtr hIcon, ref ICONINFO piconinfo);

        /// <summary>
        /// Frees a GDI object handle, used here for the two bitmaps GetIconInfo hands back.
        /// </summary>
        [DllImport("gdi32.dll", SetLastError = true)]
        private static extern bool DeleteObject(IntPtr hObject);

        /// <summary>
        /// Field order and types must match the Win32 ICONINFO layout for the call to fill it
        /// correctly; bool marshals as the 4-byte Win32 BOOL.
        /// </summary>
        private struct ICONINFO
        {
            public bool fIcon;         // Specifies whether this structure defines an icon or a cursor. A value of TRUE specifies 
            public Int32 xHotspot;     // Specifies the x-coordinate of a cursor's hot spot. If this structure defines an icon, the hot 
            public Int32 yHotspot;     // Specifies the y-coordinate of the cursor's hot spot. If this structure defines an icon, the hot 
            public IntPtr hbmMask;     // (HBITMAP) Specifies the icon bitmask bitmap. If this structure defines a black and white icon, 
            public IntPtr hbmColor;    // (HBITMAP) Specifies the icon color bitmap. This member can be optional if this 
        }

        /// <summary>
        /// Turns an icon into a bitmap, keeping per-pixel alpha when the icon's colour bitmap is
        /// 32-bit and really uses partial transparency; otherwise it uses Icon.ToBitmap, which
        /// applies the icon mask.
        /// </summary>
        private Bitmap IconToAlphaBitmap(Icon ico)
        {
            ICONINFO iconinfo = new ICONINFO();
            GetIconInfo(ico.Handle, ref iconinfo);
            // The colour bitmap is copied into a GDI+ bitmap first, and only then are both GDI
            // handles deleted.
            Bitmap bmpColor = System.Drawing.Image.FromHbitmap(iconinfo.hbmColor);
            DeleteObject(iconinfo.hbmColor);
            DeleteObject(iconinfo.hbmMask);

            Bitmap result;
            // Fewer than 32 bits per pixel leaves no room for an alpha channel, so a 24-bit icon
            // goes straight to ToBitmap.
            if (Image.GetPixelFormatSize(bmpColor.PixelFormat) < 32)
            {
                result = ico.ToBitmap();
            }
            else
            {
                // We already have 32bpp image, convert it to Format32bppArgb
                BitmapData bitmapdata = bmpColor.LockBits(new Rectangle(0, 0, bmpColor.Width, bmpColor.Height), ImageLockMode.ReadOnly, bmpColor.PixelFormat);
                // The locked pixel rows are read with the same stride but with each 32-bit pixel
                // taken as ARGB, so the alpha byte is kept.
                Bitmap nat = new Bitmap(bitmapdata.Width, bitmapdata.Height, bitmapdata.Stride, PixelFormat.Format32bppArgb, bitmapdata.Scan0);
                // Offset arithmetic is checked, so an overflow throws instead of wrapping to a
                // wrong address.
                checked
                {
                    int x;
                    bool hasAlpha = false;
                    int num = bitmapdata.Height - 1;
                    int i = 0;
                    while (i <= num)
                    {
                        int num2 = bitmapdata.Width - 1;
                        x = 0;
                        while (x <= num2)
                        {
                            // Each pixel is read at byte offset Stride * row + 4 * column; with a
                            // stride of 128, row 2 and column 3 that is 256 + 12 = 268.
                            Color native = Color.FromArgb(Marshal.ReadInt32(bitmapdata.Scan0, bitmapdata.Stride * i + 4 * x));

                            // Only an alpha strictly between 0 and 255 proves a real alpha
                            // channel; bitmaps whose alpha bytes are all 0 or all 255 carry no
                            // usable alpha and fall back to ToBitmap.
                            if (((native.A) > 0) & (native.A < 255))
                            {
                                hasAlpha = true;
                                // This leaves only the column loop; the check below then leaves
                                // the row loop, so the scan stops at the first partial alpha.
                                break;
                            }
                            x = x + 1;
                        }

                        if (hasAlpha) { break; }
                        i = i + 1;
                    }
                    // The bits are unlocked whatever the scan found.
                    bmpColor.UnlockBits(bitmapdata);
                    // With alpha present, a copy of the ARGB view is returned; otherwise a copy of
                    // ToBitmap's result is returned.
                    if (hasAlpha)
                        result = new Bitmap(nat);
                    else
                        result = new Bitmap(ico.ToBitmap());
                }
            }

            return result;
        }

        #region "Properties"

        /// <summary>
        /// UseGradient has no effect while hovered, and high contrast mode overrides it; the setter
        /// does not repaint, so a change shows on the next paint.
        /// </summary>
        public bool UseGradient
        {
            get
            {
                return _UseGradient;
            }
            set
            {
                _UseGradient = value;
            }
        }

        /// <summary>
        /// Start colour of the gradient and the base from which Draw derives the intermediate
        /// colours; the setter does not repaint.
        /// </summary>
        public System.Drawing.Color GradientPrimaryColor
        {
            get
            {

                return _gradientPrimaryColor;
            }
            set
            {
                _gradientPrimaryColor = value;
            }
        }

        /// <summary>
        /// End colour of the gradient; the intermediate colours lie this fraction of the way from
        /// the primary colour toward it.
        /// </summary>
        public Color GradientSecondaryColor
        {
            get
            {
                return _gradientSecondaryColor;
            }
            set
            {
                _gradientSecondaryColor = value;
            }
        }

        /// <summary>
        /// Only 0 and 2 pick tuned gradient mixes in Draw; any other value leaves the derived
        /// colours black and usually gives a vertical primary-to-secondary gradient.
        /// </summary>
        public int DockOption
        {
            get
            {
                return _dockType;
            }
            set
            {
                _dockType = value;
            }
        }
        /// <summary>
        /// Whether the Button can be toggled up and down
        /// Used for toggle buttons
        /// </summary>
        public bool CanToggle
        {
            // CanToggle is only stored and returned; Toggle does not check it.
            get
            {
                return _canToggle;
            }
            set
            {
                _canToggle = value;
            }
        }

        // Style
        public UFlatButton.ButtonStyle Style
        {
            get
            {
                return _btnStyle;
            }
            set
            {
                // Invalidate is needed because the bevel and border rules in Draw depend on Style.
                _btnStyle = value;
                Invalidate();
            }
        }
        // Indicates  whether Button can get focus
        public bool Selectable
        {
            get
            {
                return _blnSelectable;
            }

            set
            {
                // The control style decides whether the control can take focus; the field only
                // mirrors it for the getter.
                SetStyle(ControlStyles.Selectable, value);
                _blnSelectable = value;
            }
        }
        // Image align
        public UFlatButton.ImagePosition ImageAlign
        {
            get
            {
                return _imAlign;
            }

            set
            {
                // The order matters: store the alignment, recompute the rectangles from it, then
                // repaint with them.
                _imAlign = value;
                SetImagePosition();
                this.Invalidate();
            }
        }
        // Image Size
        public Size ImageSize
        {
            get
            {
                return _imgSize;
            }

            set
            {
                // A new size changes both the image and text rectangles, so they are recomputed
                // before the repaint.
                _imgSize = value;
                SetImagePosition();
                this.Invalidate();
            }
        }

        // Dialog Result
        public DialogResult DialogResult
        {
            get
            {
                return _dlgResult;
            }

            set
            {
                // DialogResult is only stored here and is applied when a click starts.
                _dlgResult = value;
            }
        }
        // Button Type
        public ButtonType Type
        {
            get
            {
                return _btnType;
            }

            set
            {
                // Type needs no repaint; it only changes which bounds MouseMove tracks during a
                // drag.
                _btnType = value;
            }
        }
        //Drop alignment
        public DropAlignType DropAlignment
        {
            get
            {
                return _btnAlign;
            }

            set
            {
                _btnAlign = value;
            }
        }

        public string ButtonHoverColour
        {
            get
            {
                return _sButtonHoverColour;
            }

            set
            {
                // ButtonHoverColour takes a name, not a Color; GetHoverColour resolves it on each
                // draw, and the setter does not repaint.
                _sButtonHoverColour = value;
            }
        }
        public string ToolbarBackColour
        {
            get
            {
                return _sToolbarBackColor;
            }

            set
            {
                // ToolbarBackColour is read on each draw to choose the caption colour; the setter
                // does not repaint.
                _sToolbarBackColor = value;
            }
        }

        // Button Text
      
        public string Caption
        {
            get
            {
                return _strText;
            }
            set
            {
                _strText = value;
                // The caption changes both the text drawn and, for some values, the gradient
                // chosen in Draw.
                Invalidate();

            }
        }

        public Image Image
        {
            get
            {
                return _imgOriginal;
            }
            set
            {
                // The setter has no try block, so an image that is not a Bitmap makes the cast
                // below throw to the caller.
                _imgOriginal = value;
               // The enabled and disabled images are both built now, so Draw never converts images
               // while painting.
               _imgImage = GetImage((Bitmap)value);
               _imgGrey = GetGrayImage((Bitmap)value);
               this.Invalidate();
            }
        }

        public string ImagePath
        {
            get
            {
                return _strImagePath;
            }

            set
            {
                _strImagePath = value;
                // A null or empty path leaves the current images untouched.
                if (!string.IsNullOrEmpty(_strImagePath))
                {
                    // The file is loaded as an icon, so a missing file or a non-icon file throws
                    // out of the setter.
                    System.Drawing.Icon myIcon = new Icon(_strImagePath);
                    _imgImage = IconToAlphaBitmap(myIcon);
                    // Because _imgOriginal is not updated, the Image getter still returns the
                    // previous value, and a later ContrastChanged rebuilds the enabled image from
                    // that value, not from this icon.
                    _imgGrey = GetGrayImage((Bitmap)_imgImage);
                    this.Invalidate();
                }
            }
        }

        public bool Docked
        {
            // Docked is write-only; it only changes the title bar height assumed by MouseMove.
            set
            {
                _docked = value;
            }
        }

        #endregion

        /// <summary>
        /// Lays out the image and caption rectangles from Width, Height, the image size and
        /// ImageAlign, keeping a 3-pixel margin. The centring offsets use integer division before
        /// the float conversion, so a 57-wide control with a 32-wide image gets x = 12, not 12.5. A
        /// control smaller than the image gives negative offsets or sizes rather than an error.
        /// </summary>
        private void SetImagePosition()
        {
            try
            {
                switch (ImageAlign)
                {
                    case UFlatButton.ImagePosition.Center:
                        // For a 56 x 48 control and a 32 x 32 image the shared rectangle is (12,
                        // 8, 32, 32).
                        _imgRect = new RectangleF(checked((float)((Width - _imgSize.Width) / 2)),checked((float)((Height - _imgSize.Height) / 2)),checked((float)_imgSize.Width),checked((float)_imgSize.Height));
                        _imgRectIcon = new Rectangle(checked((Width - _imgSize.Width) / 2), checked((Height - _imgSize.Height) / 2), _imgSize.Width, _imgSize.Height);
                        _txtRect = _imgRect;
                        break;
                    case UFlatButton.ImagePosition.Top:
                        // For a 56 x 48 control and a 32 x 32 image the image sits at (12, 3) and
                        // the text rectangle is (3, 35, 50, 10), below the image.
                        _imgRect = new RectangleF(checked((float)((Width - _imgSize.Width) / 2)), 3f, checked((float)_imgSize.Width), checked((float)_imgSize.Height));
                        _imgRectIcon = new Rectangle(checked((Width - _imgSize.Width) / 2), 3, _imgSize.Width, _imgSize.Height);
                        _txtRect = new RectangleF(3f,checked((float)(_imgSize.Height + 3)),checked((float)(Width - 6)), checked((float)(Height - _imgSize.Height - 6)));
                        break;
                    case UFlatButton.ImagePosition.Bottom:
                        // The image sits 3 pixels above the bottom edge and the text fills the
                        // space above it.
                        _imgRect = new RectangleF(checked((float)((Width - _imgSize.Width) / 2)), checked((float)(Height - _imgSize.Height - 3)), checked((float)_imgSize.Width), checked((float)_imgSize.Height));
                        _imgRectIcon = new Rectangle(checked((Width - _imgSize.Width) / 2), checked(Height - _imgSize.Height - 3), _imgSize.Width, _imgSize.Height);
                        _txtRect = new RectangleF(3f, 3f, checked((float)(Width - 6)),checked((float)(Height - _imgSize.Height - 6)));
                        break;
                    case UFlatButton.ImagePosition.Right:
                        // The image hugs the right edge, leaving the text a width of Width - image
                        // width - 6.
                        _imgRect = new RectangleF(checked((float)(Width - _imgSize.Width - 3)), checked((float)((Height - _imgSize.Height) / 2)), checked((float)_imgSize.Width), checked((float)_imgSize.Height));
                        _txtRect = new RectangleF(3f, 3f, checked((float)(Width - _imgSize.Width - 6)),checked((float)(Height - 6)));
                        break;
                    default:
                        // The image sits 3 pixels in from the left and the text starts right after
                        // the image's width plus 3.
                        _imgRect = new RectangleF(3f, checked((float)((Height - _imgSize.Height) / 2)), checked((float)_imgSize.Width), checked((float)_imgSize.Height));
                        _txtRect = new RectangleF(checked((float)(_imgSize.Width + 3)),3f,checked((float)(Width - _imgSize.Width - 6)), checked((float)(Height - 6)));
                        break;
                }
            }
            catch (Exception ex)
            {
                // The error is recorded in and then cleared from the Visual Basic runtime's error
                // state, written to Trace, and swallowed, so the caller never sees it; the same
                // pattern recurs throughout this class.
                ProjectData.SetProjectError(ex);
                Exception exception = ex;
                Trace.WriteLine("Error: " + exception.ToString());
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Always returns null. blnRemove is not read, and a false blnHasFocus leaves the focus
        /// flag as it was rather than clearing it.
        /// </summary>
        public object HighLight(bool blnRemove, bool blnOver, bool blnHasFocus)
        {
            object result = null;
            try
            {
                if (blnHasFocus)
                {
                    _blnFocus = true;
                }

                Over = blnOver;
                // Invalidate defers the repaint to OnPaintBackground, which draws with the new
                // Over value.
                Invalidate();

            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                Exception exception = ex;
                Trace.WriteLine("Error: " + exception.ToString());
                ProjectData.ClearProjectError();
            }
            return result;
        }
       
        /// <summary>
        /// Sets or clears the toggled state and paints at once with the hover look and the pressed
        /// or raised bevel. While toggled, later repaints keep the pressed look and the mouse
        /// handlers stop changing the image. Always returns null.
        /// </summary>
        public object Toggle(bool down)
        {
            object result = null;
            try
            {
                _toggled = down;
                Graphics drawingLayer;
                drawingLayer = CreateGraphics();
                Draw(ref drawingLayer, true, down);
                drawingLayer.Dispose();
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                Exception exception = ex;
                Trace.WriteLine("Error: " + exception.ToString());
                ProjectData.ClearProjectError();
            }
            return result;
        }

        /// <summary>
        /// Clamps v into the range from Min to Max: ToBounds(300, 0, 255) gives 255 and
        /// ToBounds(-4, 0, 255) gives 0. If Min is greater than Max, the Min test wins because it
        /// is checked first.
        /// </summary>
        public long ToBounds(long v, long Min, long Max)
        {
            long result = 0L;
            try
            {
                if (v < Min)
                {
                    result = Min;
                }
                else if (v > Max)
                {
                    result = Max;
                }
                else
                {
                    result = v;
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                Exception exception = ex;
                Trace.WriteLine("Error: " + exception.ToString());
                ProjectData.ClearProjectError();
            }
            return result;
        }

        /// <summary>
        /// Moves a colour channel 50 toward the middle so the tint stays visible on any background:
        /// 200 becomes 150, 100 becomes 150 and 128 becomes 178. Inputs from 0 to 255 always stay
        /// between 50 and 205.
        /// </summary>
        private int BestColor(int col)
        {
            int result = 0;
            try
            {
                if (col > 128)
                {
                    col = col - 50;
                }
                else
                {
                    col = col + 50;
                }
                result = col;
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                Exception exception = ex;
                Trace.WriteLine("Error: " + exception.ToString());
                ProjectData.ClearProjectError();
            }
            return result;
        }
        private Color MeColor()
        {
            Color result = Color.Empty;

            try
            {
                // The focus tint is BackColor with each channel pulled toward the middle and alpha
                // 40; a (240, 240, 240) background gives (40, 190, 190, 190).
                result = Color.FromArgb(40, BestColor((int)BackColor.R), BestColor((int)BackColor.G), BestColor((int)BackColor.B));
            }

            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                Exception exception = ex;
                Trace.WriteLine("Error: " + exception.ToString());
                ProjectData.ClearProjectError();
            }
            return result;
        }
        private Color GetHoverColour(string sColour)
        {
            Color result;
            // The match is exact and case-sensitive, so "blue" or a null name falls to the default
            // branch.
            switch (sColour)
            {
                case "Blue":
                    {
                        result = ColorTranslator.FromHtml("#1B58B8");
                        break;
                    }
                case "Black":
                    {
                        result = ColorTranslator.FromHtml("#000000");
                        break;
                    }
                case "Brown":
                    {
                        result = ColorTranslator.FromHtml("#632F00");
                        break;
                    }
                case "Lime":
                    {
                        result = ColorTranslator.FromHtml("#91D100");
                        break;
                    }
                case "Teal":
                    {
                        result = ColorTranslator.FromHtml("#008287");
                        break;
                    }
                case "Green":
                    {
                        result = ColorTranslator.FromHtml("#15992A");
                        break;
                    }
                case "Red":
                    {
                        result = ColorTranslator.FromHtml("#B81B1B");
                        break;
                    }
                case "Orange":
                    {
                        result = ColorTranslator.FromHtml("#FF981D");
                        break;
                    }
                case "Pink":
                    {
                        result = ColorTranslator.FromHtml("#DE4AAD");
                        break;
                    }
                case "Purple":
                    {
                        result = ColorTranslator.FromHtml("#7200AC");
                        break;
                    }
                case "SkyBlue":
                    {
                        result = ColorTranslator.FromHtml("#56C5FF");
                        break;
                    }
                case "Gray":
                    {
                        result = ColorTranslator.FromHtml("#B7B7B7");
                        break;
                    }
                // Unknown names get the same value as the "Blue" entry.
                default:
                    {
                        result = ColorTranslator.FromHtml("#1B58B8");
                        break;
                    }
            }

            return result;
        }
        /// <summary>
        /// Paints the whole button in layers: background, image, focus tint, bevel, border, focus
        /// outline, then caption. over selects the hover fill and border, and clicked selects the
        /// sunken bevel. Each layer draws over the ones before it, so reordering steps changes what
        /// stays visible.
        /// </summary>
        private void Draw(ref Graphics g, bool over, bool clicked)
        {
            // Together these arrays trace a closed outline with 2-pixel cut corners; for 56 x 48
            // the points run (2,47), (0,45), (0,2), (2,0), (53,0), (55,2), (55,45), (53,47) and
            // back to (2,47).
            int[] xPoint = new int[] { 2, 0, 0, 2, Width - 3, Width - 1, Width - 1, Width - 3, 2 };
            int[] yPoint = new int[] { Height - 1, Height - 3, 2, 0, 0, 2, Height - 3, Height - 1, Height - 1 };
            int i;
            GraphicsPath gPath = new GraphicsPath(FillMode.Winding);
            GraphicsPath gPath2 = new GraphicsPath(FillMode.Winding);
            GraphicsPath gPath3 = new GraphicsPath(FillMode.Winding);
            long f;
            long b;
            long c;
            long s1;
            long s2;
            long s3;
            int col;
            Color overC;
            Color backC;
            LinearGradientBrush lgb;
            try
            {
                i = 0;
                do
                {
                    // Segments 0 to 6 join the first eight points, and CloseFigure adds the final
                    // bottom edge.
                    gPath.AddLine(xPoint[i], yPoint[i], xPoint[i + 1], yPoint[i + 1]);
                    i = checked(i + 1);
                }
                while (i <= 6);
                i = 0;
                do
                {
                    // Segments 0 to 3, moved one pixel right and down, cover the lower-left
                    // corner, left edge, top-left corner and top edge; this is the upper-left half
                    // of the bevel.
                    gPath2.AddLine(xPoint[i] + 1, yPoint[i] + 1, xPoint[i + 1] + 1, yPoint[i + 1] + 1);
                    i = checked(i + 1);
                }
                while (i <= 3);
                i = 4;
                do
                {
                    // Segments 4 to 7, moved one pixel left and up, cover the top-right corner,
                    // right edge, bottom-right corner and bottom edge; this is the lower-right
                    // half of the bevel.
                    gPath3.AddLine(xPoint[i] - 1, yPoint[i] - 1, xPoint[i + 1] - 1, yPoint[i + 1] - 1);
                    i = checked(i + 1);
                }
                while (i <= 7);
                gPath.CloseFigure();

                if (over)
                {
                    overC = GetHoverColour(_sButtonHoverColour);
                } else
                {
                    overC = SystemColors.Control;
                }

                backC = SystemColors.Control;

                // The alpha is dropped so the OLE conversion sees a plain RGB colour.
                Color exact = Color.FromArgb((int)overC.R, (int)overC.G, (int)overC.B);
                // The OLE value packs a colour as R + G*256 + B*65536, so the three lines below
                // split it back into red, green and blue.
                col = ColorTranslator.ToOle(Color.FromArgb((int)backC.R, (int)backC.G, (int)backC.B));
                long number = ColorTranslator.ToOle(exact);
                f = col % 256;
                b = (col / 256) % 256;
                c = col / 65536;
                s1 = number % 256L;
                s2 = ((number / 256L) % 256L);
                s3 = number / 65536L;

                // Each channel is the average of the hover and control channels plus up to 50
                // extra that shrinks as the hover channel rises, clamped to 0 to 255 and repacked
                // as OLE. For a hover channel of 0 on a control channel of 240 that is 120 + 50 =
                // 170; for 200 on 255 it is 227.5 + 10.8, which rounds to 238.
                col = checked((int)(ToBounds((long)Math.Round((s1 + f) / 2d + 100 * (255 - s1) / 255d / 2d), 0L, 255L) + (ToBounds((long)Math.Round((s2 + b) / 2d + 100 * (255 - s2) / 255d / 2d), 0L, 255L) * 256L) + (ToBounds((long)Math.Round((s3 + c) / 2d + 100 * (255 - s3) / 255d / 2d), 0L, 255L) * 256L * 256L)));

                try
                {
                    // The parent's colour fills the cut corners outside the outline; with no
                    // parent this throws, and the catch clears with the button's own BackColor
                    // instead.
                    g.Clear(Parent.BackColor);

                    if (over)
                    {
                        // While hovered, the outline is filled with the blended colour, whatever
                        // the gradient settings.
                        g.FillPath(new SolidBrush(ColorTranslator.FromOle(col)), gPath);
                    } else if (_UseGradient)
                    {
                        // In high contrast mode the gradient is skipped and the outline gets a
                        // solid BackColor fill.
                        if (SystemInformation.HighContrast == false)
                        {
                            Color primaryColor = _gradientPrimaryColor;
                            Color secondaryColor = _gradientSecondaryColor;

                            int sR = secondaryColor.R;
                            int pR = primaryColor.R;
                            int sB = secondaryColor.B;
                            int pB = primaryColor.B;
                            int sG = secondaryColor.G;
                            int pG = primaryColor.G;
                            int primaryR = 0;
                            int primaryG = 0;
                            int primaryB = 0;
                            int swapR = 0;
                            int swapG = 0;
                            int swapB = 0;

                            // Each derived colour lies 1/d of the way from the primary toward the
                            // secondary colour, with d chosen by Height (62, 30, 85 or 55),
                            // DockOption and the parent layout. With the default white and silver
                            // red channels, 255 and 192, and d = 2.5: 255 + (-63 / 2.5) = 229.8,
                            // which rounds to 230. Heights or dock values with no branch leave
                            // these channels at 0.
                            if (Height == 62)
                            {
                                if (_dockType == 0)
                                {
                                    primaryR = checked((int)Math.Round(pR + ((sR - pR) / 1.2337662337662338)));
                                    primaryB = checked((int)Math.Round(pB + ((sB - pB) / 1.2337662337662338)));
                                    primaryG = checked((int)Math.Round(pG + ((sG - pG) / 1.2337662337662338)));
                                } else if (_dockType == 2)
                                {
                                    primaryR = checked((int)Math.Round(pR + ((sR - pR) / 5.277777777777778)));
                                    primaryB = checked((int)Math.Round(pB + ((sB - pB) / 5.277777777777778)));
                                    primaryG = checked((int)Math.Round(pG + ((sG - pG) / 5.277777777777778)));
                                }
                            }
                            else if (Height == 30)
                            {
                                if (_dockType == 0)
                                {
                                    primaryR = checked((int)Math.Round(pR + ((sR - pR) / 1.5806451612903225)));
                                    primaryB = checked((int)Math.Round(pB + ((sB - pB) / 1.5806451612903225)));
                                    primaryG = checked((int)Math.Round(pG + ((sG - pG) / 1.5806451612903225)));
                                    // Operators.ConditionalCompareObjectEqual compares the
                                    // parent's Tag with the string using binary, case-sensitive
                                    // text comparison; a match with a parent wider than 50
                                    // overrides the divisor set just above.
                                    if (Operators.ConditionalCompareObjectEqual(Parent.Tag, "jalnetro", false) && Parent.Width > 50)
                                    {
                                        primaryR = checked((int)Math.Round(pR + ((sR - pR) / 1.2337662337662338)));
                                        primaryB = checked((int)Math.Round(pB + ((sB - pB) / 1.2337662337662338)));
                                        primaryG = checked((int)Math.Round(pG + ((sG - pG) / 1.2337662337662338)));
                                    }
                                    if (Operators.ConditionalCompareObjectEqual(Parent.Tag, "anchor", false))
                                    {
                                        // The swap channels are set only when the parent's Tag
                                        // equals "anchor", and the divisor then depends on the
                                        // grandparent's width (111, 126 or other); without that
                                        // tag they stay 0, so the second derived colour is black.
                                        if (Parent.Parent.Width == 111)
                                        {
                                            swapR = checked((int)Math.Round(pR + ((sR - pR) / 1.4838709677419355)));
                                            swapB = checked((int)Math.Round(pB + ((sB - pB) / 1.4838709677419355)));
                                            swapG = checked((int)Math.Round(pG + ((sG - pG) / 1.4838709677419355)));
                                        }
                                        else if (Parent.Parent.Width == 126)
                                        {
                                            swapR = checked((int)Math.Round(pR + ((sR - pR) / 1.6666666666666665)));
                                            swapB = checked((int)Math.Round(pB + ((sB - pB) / 1.6666666666666665)));
                                            swapG = checked((int)Math.Round(pG + ((sG - pG) / 1.6666666666666665)));
                                        } else
                                        {
                                            swapR = checked((int)Math.Round(pR + ((sR - pR) / 2.7222222222222223)));
                                            swapB = checked((int)Math.Round(pB + ((sB - pB) / 2.7222222222222223)));
                                            swapG = checked((int)Math.Round(pG + ((sG - pG) / 2.7222222222222223)));
                                        }
                                    }
                                } else if (_dockType == 2)
                                {
                                    primaryR = checked((int)Math.Round(pR + ((sR - pR) / 2.7222222222222223)));
                                    primaryB = checked((int)Math.Round(pB + ((sB - pB) / 2.7222222222222223)));
                                    primaryG = checked((int)Math.Round(pG + ((sG - pG) / 2.7222222222222223)));
                                    // A parent wider than 50 overrides the divisor just assigned.
                                    if (Parent.Width > 50)
                                    {
                                        primaryR = checked((int)Math.Round(pR + ((sR - pR) / 5.277777777777778)));
                                        primaryB = checked((int)Math.Round(pB + ((sB - pB) / 5.277777777777778)));
                                        primaryG = checked((int)Math.Round(pG + ((sG - pG) / 5.277777777777778)));
                                    }
                                    if (Operators.ConditionalCompareObjectEqual(Parent.Tag, "anchor", false))
                                    {
                                        if (Parent.Parent.Width == 111)
                                        {
                                            swapR = checked((int)Math.Round(pR + ((sR - pR) / 3.066666666666667)));
                                            swapB = checked((int)Math.Round(pB + ((sB - pB) / 3.066666666666667)));
                                            swapG = checked((int)Math.Round(pG + ((sG - pG) / 3.066666666666667)));
                                        }
                                        else if (Parent.Parent.Width == 126)
                                        {
                                            swapR = checked((int)Math.Round(pR + ((sR - pR) / 2.5)));
                                            swapB = checked((int)Math.Round(pB + ((sB - pB) / 2.5)));
                                            swapG = checked((int)Math.Round(pG + ((sG - pG) / 2.5)));
                                        }
                                        else
                                        {
                                            swapR = checked((int)Math.Round(pR + ((sR - pR) / 1.5806451612903225)));
                                            swapB = checked((int)Math.Round(pB + ((sB - pB) / 1.5806451612903225)));
                                            swapG = checked((int)Math.Round(pG + ((sG - pG) / 1.5806451612903225)));
                                        }
                                    }
                                }
                            }
                            else if (Height == 85)
                            {
                                if (_dockType == 0)
                                {
                                    primaryR = checked((int)Math.Round(pR + ((sR - pR) / 1.375)));
                                    primaryB = checked((int)Math.Round(pB + ((sB - pB) / 1.375)));
                                    primaryG = checked((int)Math.Round(pG + ((sG - pG) / 1.375)));
                                } else if (_dockType == 2)
                                {
                                    primaryR = checked((int)Math.Round(pR + ((sR - pR) / 3.6666666666666665)));
                                    primaryB = checked((int)Math.Round(pB + ((sB - pB) / 3.6666666666666665)));
                                    primaryG = checked((int)Math.Round(pG + ((sG - pG) / 3.6666666666666665)));
                                }
                            } else if (Height == 55)
                            {
                                if (_dockType == 0)
                                {
                                    primaryR = checked((int)Math.Round(pR + ((sR - pR) / 1.3157894736842106)));
                                    primaryB = checked((int)Math.Round(pB + ((sB - pB) / 1.3157894736842106)));
                                    primaryG = checked((int)Math.Round(pG + ((sG - pG) / 1.3157894736842106)));
                                } else if (_dockType == 2)
                                {
                                    primaryR = checked((int)Math.Round(pR + ((sR - pR) / 4.166666666666666)));
                                    primaryB = checked((int)Math.Round(pB + ((sB - pB) / 4.166666666666666)));
                                    primaryG = checked((int)Math.Round(pG + ((sG - pG) / 4.166666666666666)));
                                }
                            }


                            // Every divisor used is greater than 1, so each result lies between
                            // the two source channels and FromArgb gets values in range.
                            Color primaryColorNew = Color.FromArgb(primaryR, primaryG, primaryB);
                            Color secondaryColorNew = Color.FromArgb(swapR, swapG, swapB);

                            

                            // The brush depends on DockOption, the Caption and the parent's Tag
                            // and Left. Captions "<<" and ">>" always get the plain
                            // primary-to-secondary blend, "4" and "3" get fixed blends, and
                            // anything else falls to a vertical gradient. These operators do not
                            // short-circuit, so every comparison is evaluated.
                            if (_dockType == 0 & (Caption != "4"))
                            {
                                if (Caption == "<<" | Caption == ">>")
                                {
                                    lgb = new LinearGradientBrush(this.ClientRectangle, primaryColor, secondaryColor, LinearGradientMode.Horizontal);
                                }
                                else if (Parent.Left != 0)
                                {
                                    lgb = new LinearGradientBrush(this.ClientRectangle, secondaryColorNew, secondaryColor, LinearGradientMode.Horizontal);
                                }
                                else
                                {
                                    lgb = new LinearGradientBrush(this.ClientRectangle, primaryColor, primaryColorNew, LinearGradientMode.Horizontal);
                                }
                                
                            } else if (Caption == "4")
                            {
                                lgb = new LinearGradientBrush(this.ClientRectangle, primaryColorNew, secondaryColor, LinearGradientMode.Horizontal);
                            } else if (_dockType == 2 & (Caption != "3"))
                            {
                                if (Caption == "<<" | Caption == ">>")
                                {
                                    lgb = new LinearGradientBrush(this.ClientRectangle, primaryColor, secondaryColor, LinearGradientMode.Horizontal);
                                }
                                else if (Operators.ConditionalCompareObjectEqual(Parent.Tag, "anchor", false))
                                {
                                    lgb = new LinearGradientBrush(this.ClientRectangle, primaryColor, secondaryColorNew, LinearGradientMode.Horizontal);
                                }
                                else
                                {
                                    lgb = new LinearGradientBrush(this.ClientRectangle, primaryColorNew, secondaryColor, LinearGradientMode.Horizontal);
                                }
                               
                            } else if (Caption == "3")
                            {
                                lgb = new LinearGradientBrush(this.ClientRectangle, primaryColor, primaryColorNew, LinearGradientMode.Horizontal);
                            } else
                            {
                                // Dock values other than 0 and 2 get a top-to-bottom gradient.
                                lgb = new LinearGradientBrush(this.ClientRectangle, primaryColor, secondaryColor, LinearGradientMode.Vertical);
                            }
                           

                            // The gradient fills the whole client rectangle, covering the
                            // parent-coloured corners cleared above.
                            g.FillRectangle(lgb, this.ClientRectangle);
                        } else
                        {
                            g.FillPath(new SolidBrush(this.BackColor), gPath);
                        }
                    } else
                    {
                        g.FillPath(new SolidBrush(this.BackColor), gPath);
                    }
                }
                catch (Exception ex)
                {
                    ProjectData.SetProjectError(ex);
                    Exception exc = ex;
                    g.Clear(BackColor);
                    ProjectData.ClearProjectError();
                }
                try
                {
                    // Enabled buttons draw the colour image and disabled ones the grey copy, each
                    // stretched into the cached image rectangle; a null image is simply not drawn.
                    if (this.Enabled)
                    {
                        if (_imgImage != null)
                        {
                            if (Operators.CompareString(_strImagePath, String.Empty, false) == 0)
                            {
                                g.DrawImage(_imgImage,_imgRect);
                            } else
                            {
                                g.DrawImage(_imgImage, _imgRect);
                            }
                        }
                    }
                    else if (_imgGrey != null)
                    {
                        g.DrawImage(_imgGrey, _imgRect);
                    }
                }
                catch (Exception ex)
                {
                    ProjectData.SetProjectError(ex);
                    Exception exception = ex;
                    Trace.WriteLine(exception.ToString());
                    ProjectData.ClearProjectError();
                }
                // The translucent focus tint goes over the background and the image, so focus also
                // tints the picture.
                if (_blnFocus)
                {
                    g.FillPath(new SolidBrush(MeColor()), gPath);
                }
                if (over & this.Enabled)
                {
                    // The hover brushes span the full control; a zero width or height makes the
                    // LinearGradientBrush constructor throw.
                    Rectangle rect = new Rectangle(0, 0, Width, Height);
                    if (clicked)
                    {
                        LinearGradientBrush lgb2;
                        // If the brush cannot be built, Draw returns at once, so the bevel,
                        // border, focus outline and caption are not drawn in that paint.
                        try
                        {
                            lgb2 = new LinearGradientBrush(rect, Color.FromArgb(0, 100, 100, 100), Color.FromArgb(150, 255, 255, 255), 45f);
                        }
                        catch (Exception ex)
                        {
                            ProjectData.SetProjectError(ex);
                            Exception exception2 = ex;
                            ProjectData.ClearProjectError();
                            return;
                        }
                        new SolidBrush(Color.FromArgb(50, 0, 0, 0));
                        new SolidBrush(Color.FromArgb(150, 255, 255, 255));
                    }
                    else
                    {
                        LinearGradientBrush lgb2;
                        try
                        {
                            lgb2 = new LinearGradientBrush(rect, Color.FromArgb(150, 255, 255, 255), Color.FromArgb(0, 255, 255, 255), 45f);
                        }
                        catch (Exception ex)
                        {
                            ProjectData.SetProjectError(ex);
                            Exception exception2 = ex;
                            ProjectData.ClearProjectError();
                            return;
                        }
                        new SolidBrush(Color.FromArgb(50, 0, 0, 0));
                        new SolidBrush(Color.FromArgb(150, 255, 255, 255));
                    }
                }
                // The & operators bind tighter than |, so this reads as (Popup and hovered) or
                // (SingleBorderPopup and hovered) or Normal or clicked.
                if (Style == UFlatButton.ButtonStyle.Popup & over | (Style == UFlatButton.ButtonStyle.SingleBorderPopup & over) | Style == UFlatButton.ButtonStyle.Normal | clicked)
                {
                    SolidBrush clDarkShadow;
                    SolidBrush clLight;
                    // Clicked puts the dark translucent stroke on the upper-left and the light
                    // stroke on the lower-right for a sunken look; otherwise the colours swap for
                    // a raised look, despite the variable names.
                    if (clicked)
                    {
                        clDarkShadow = new SolidBrush(Color.FromArgb(50, 0, 0, 0));
                        clLight = new SolidBrush(Color.FromArgb(150, 255, 255, 255));
                    }
                    else
                    {
                        clLight = new SolidBrush(Color.FromArgb(50, 0, 0, 0));
                        clDarkShadow = new SolidBrush(Color.FromArgb(150, 255, 255, 255));
                    }
                    // The upper-left half is stroked 3 pixels wide and the lower-right half 2
                    // pixels wide.
                    g.DrawPath(new Pen(clDarkShadow, 3), gPath2);
                    g.DrawPath(new Pen(clLight, 2), gPath3);
                }
                // The thin border is drawn for SingleBorder, Normal and SingleBorderPopup at all
                // times, and for any style while hovered.
                if (Style == UFlatButton.ButtonStyle.SingleBorder | over | Style == UFlatButton.ButtonStyle.Normal | Style == UFlatButton.ButtonStyle.SingleBorderPopup)
                {
                    g.DrawPath(new Pen(Color.FromArgb(250, 130, 130, 115)), gPath);
                }
                if (_blnFocus)
                {
                    // The focus outline uses the system text colour at full opacity and is drawn
                    // over the border.
                    g.DrawPath(new Pen(Color.FromArgb(255, (int)SystemColors.ControlText.R, (int)SystemColors.ControlText.G, (int)SystemColors.ControlText.B)), gPath);
                }

                // The caption is centred both ways in the cached text rectangle; a null or empty
                // caption draws no text.
                if (!string.IsNullOrEmpty(Caption))
                {
                    StringFormat sfd = new StringFormat(StringFormatFlags.FitBlackBox);
                    sfd.Alignment = StringAlignment.Center;
                    sfd.LineAlignment = StringAlignment.Center;
                    if (this.Enabled)
                    {
                        // Only "Classic" gives black text; every other value gives white.
                        if (ToolbarBackColour == "Classic")
                        {
                            g.DrawString(Caption, this.Font, Brushes.Black, _txtRect, sfd);
                        } else
                        {
                            g.DrawString(Caption, this.Font, Brushes.White, _txtRect, sfd);
                        }
                       
                    }
                    else
                    {
                        // Disabled captions are drawn in the system's embossed disabled style
                        // instead of a solid brush.
                        ControlPaint.DrawStringDisabled(g, Caption, this.Font, SystemColors.Control, _txtRect, sfd);
                    }
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                Exception exc = ex;
                Trace.WriteLine("Error: " + exc.ToString());
                ProjectData.ClearProjectError();
            }
        }
        /// <summary>
        /// Draw Image and text
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs pevent)
        {
            // All painting happens in the background pass, and the base background painting is
            // never called, so Draw owns every pixel. While the mouse is held nothing is painted
            // here, which keeps the pressed image drawn by MouseDown. A toggled button always
            // repaints pressed.
            Graphics drawingLayer;
            if (_toggled)
            {
                if (!_blnMouseIsDown)
                {
                    drawingLayer = pevent.Graphics;
                    Draw(ref drawingLayer, Over, true);
                }
            }
            else if (!_blnMouseIsDown)
            {
                drawingLayer = pevent.Graphics;
                Draw(ref drawingLayer, Over, false);
            }
        }
        /// <summary>
        /// Focus got
        /// </summary>
        private void UFlatButton_GotFocus(object sender, EventArgs e)
        {
            try
            {
                // A button with TabStop off hands focus to its parent form so it never shows a
                // focus tint; with no parent form this throws, and the error is logged.
                if (!this.TabStop)
                {
                    this.ParentForm.Focus();
                } else
                {
                    _blnFocus = true;
                    Invalidate();
                }
               
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                Exception exception = ex;
                Trace.WriteLine("Error: " + exception.ToString());
                ProjectData.ClearProjectError();
            }
        }
        /// <summary>
        /// Focus lost
        /// </summary>
        private void UFlatButton_LostFocus(object sender, EventArgs e)
        {
            try
            {
                // Clearing the flag and repainting removes both the focus tint and the focus
                // outline.
                _blnFocus = false;
                Invalidate();
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                Exception exception = ex;
                Trace.WriteLine("Error: " + exception.ToString());
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Mouse down
        /// </summary>
        public void UFlatButton_MouseDown(object sender, MouseEventArgs e)
        {
            // Only a left press on an untoggled button reacts; the pressed look is drawn before
            // the flag is set, because once the flag is set OnPaintBackground stops painting.
            if ((e.Button == MouseButtons.Left) & !_toggled)
            {
                try
                {
                    Graphics drawingLayer = CreateGraphics();
                    Draw(ref drawingLayer, true, true);
                    drawingLayer.Dispose();
                    _blnMouseIsDown = true;
                }
                catch (Exception ex)
                {
                    ProjectData.SetProjectError(ex);
                    Exception exception = ex;
                    Trace.WriteLine("Error: " + exception.ToString());
                    ProjectData.ClearProjectError();
                }
            }
        }
        /// <summary>
        /// Mouse up
        /// </summary>
        private void UFlatButton_MouseUp(object sender, MouseEventArgs e)
        {
            // Release redraws with the current hover state and resets all three drag flags, so the
            // next press starts tracking fresh.
            if ((e.Button == MouseButtons.Left) & !_toggled)
            {
                try
                {
                    Graphics drawingLayer = CreateGraphics();
                    Draw(ref drawingLayer, Over, false);
                    drawingLayer.Dispose();
                    _blnMouseIsDown = false;
                    _blnLeftwithMouseDown = false;
                    _ReEnteredMouseDown = false;
                }
                catch (Exception ex)
                {
                    ProjectData.SetProjectError(ex);
                    Exception exception = ex;
                    Trace.WriteLine("Error: " + exception.ToString());
                    ProjectData.ClearProjectError();
                }
            }
        }

        /// <summary>
        /// Mouse move
        /// </summary>
        private void UFlatButton_MouseMove(object sender, MouseEventArgs e)
        {
            // While held, watches the pointer in screen coordinates and swaps between the raised
            // and pressed looks as it leaves and re-enters the tracked area. Each crossing redraws
            // only once, thanks to the two drag flags.
            if (!_toggled)
            {
                int TitlebarHeight;
                if (_docked)
                {
                    TitlebarHeight = 0;
                }
                else
                {
                    // The form's title bar height is added to the top offset unless Docked is set.
                    TitlebarHeight = System.Windows.Forms.SystemInformation.CaptionHeight;
                }
                try
                {
                    Graphics drawingLayer;
                    if (_btnType == UFlatButton.ButtonType.NonToolBar)
                    {
                        if (_blnMouseIsDown)
                        {
                            if (!_blnLeftwithMouseDown)
                            {
                                // For a form at (100, 50) with a 4 x 4 frame, a 23-pixel title bar
                                // and a 56 x 48 button at (10, 20), the pointer counts as outside
                                // when X < 114, X > 166, Y < 97 or Y > 145. The button's Left and
                                // Top are taken as offsets from the form's client area.
                                if (Control.MousePosition.X < checked(System.Windows.Forms.SystemInformation.FrameBorderSize.Width + ParentForm.Left + Left) | Control.MousePosition.X > checked(ParentForm.Left + Left + Width) | Control.MousePosition.Y < checked(System.Windows.Forms.SystemInformation.FrameBorderSize.Height + TitlebarHeight + ParentForm.Top + Top) | Control.MousePosition.Y > checked(System.Windows.Forms.SystemInformation.FrameBorderSize.Height + TitlebarHeight + ParentForm.Top + Top + Height))
                                {
                                    drawingLayer = CreateGraphics();
                                    Draw(ref drawingLayer, Over, false);
                                    drawingLayer.Dispose();
                                    // Once outside, the button is drawn raised, and only the
                                    // re-entry branch below is checked until it comes back inside.
                                    _blnLeftwithMouseDown = true;
                                    _ReEnteredMouseDown = false;
                                }
                            }
                            else if (!_ReEnteredMouseDown)
                            {
                                // This is the exact inverse of the leave test, so the same edges
                                // decide both transitions.
                                if (Control.MousePosition.X >= checked(System.Windows.Forms.SystemInformation.FrameBorderSize.Width + ParentForm.Left + Left) & Control.MousePosition.X <= checked(ParentForm.Left + Left + Width) & Control.MousePosition.Y >= checked(System.Windows.Forms.SystemInformation.FrameBorderSize.Height + TitlebarHeight + ParentForm.Top + Top) & Control.MousePosition.Y <= checked(System.Windows.Forms.SystemInformation.FrameBorderSize.Height + TitlebarHeight + ParentForm.Top + Top + Height))
                                {
                                    drawingLayer = CreateGraphics();
                                    Draw(ref drawingLayer, Over, true);
                                    drawingLayer.Dispose();
                                    // Coming back inside draws the button pressed and re-arms the
                                    // leave check.
                                    _ReEnteredMouseDown = true;
                                    _blnLeftwithMouseDown = false;
                                }
                            }
                        }

                    }
                    else if (_blnMouseIsDown)
                    {
                        if (!_blnLeftwithMouseDown)
                        {
                            // Toolbar-type buttons track the parent container's bounds, so a drag
                            // anywhere over the toolbar keeps the pressed look.
                            if (Control.MousePosition.X < checked(System.Windows.Forms.SystemInformation.FrameBorderSize.Width + ParentForm.Left + Parent.Left) | Control.MousePosition.X > checked(ParentForm.Left + Parent.Left + Parent.Width) | Control.MousePosition.Y < checked(System.Windows.Forms.SystemInformation.FrameBorderSize.Height + TitlebarHeight + ParentForm.Top + Parent.Top) | Control.MousePosition.Y > checked(System.Windows.Forms.SystemInformation.FrameBorderSize.Height + TitlebarHeight + ParentForm.Top + Parent.Top + Parent.Height))
                            {
                                drawingLayer = CreateGraphics();
                                Draw(ref drawingLayer, Over, false);
                                drawingLayer.Dispose();
                                _blnLeftwithMouseDown = true;
                                _ReEnteredMouseDown = false;
                            }
                        }
                        else if (!_ReEnteredMouseDown)
                        {
                            if (Control.MousePosition.X >= checked(System.Windows.Forms.SystemInformation.FrameBorderSize.Width + ParentForm.Left + Parent.Left) & Control.MousePosition.X <= checked(ParentForm.Left + Parent.Left + Parent.Width) & Control.MousePosition.Y >= checked(System.Windows.Forms.SystemInformation.FrameBorderSize.Height + TitlebarHeight + ParentForm.Top + Parent.Top) & Control.MousePosition.Y <= checked(System.Windows.Forms.SystemInformation.FrameBorderSize.Height + TitlebarHeight + ParentForm.Top + Parent.Top + Parent.Height))
                            {
                                drawingLayer = CreateGraphics();
                                Draw(ref drawingLayer, Over, true);
                                drawingLayer.Dispose();
                                _ReEnteredMouseDown = true;
                                _blnLeftwithMouseDown = false;
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    ProjectData.SetProjectError(ex);
                    Exception exception = ex;
                    Trace.WriteLine("Error: " + exception.ToString());
                    ProjectData.ClearProjectError();
                }
            }
        }
        /// <summary>
        ///  Mouse enter
        /// </summary>
        private void UFlatButton_MouseEnter(object sender, EventArgs e)
        {
            if (!_toggled)
            {
                try
                {
                    // The check skips a redundant repaint when the pointer was already counted as
                    // over the button.
                    if (!Over)
                    {
                        Over = true;
                        Invalidate();
                    }
                }
                catch (Exception ex)
                {
                    ProjectData.SetProjectError(ex);
                    Exception exception = ex;
                    Trace.WriteLine("Error: " + exception.ToString());
                    ProjectData.ClearProjectError();
                }
            }
        }
        /// <summary>
        ///  Mouse leave
        /// </summary>
        private void UFlatButton_MouseLeave(object sender, EventArgs e)
        {
            if (!_toggled)
            {
                try
                {
                    Over = false;
                    // Drawing at once and then invalidating makes the hover colour vanish
                    // immediately, and the later repaint draws the same result.
                    Graphics drawingLayer = CreateGraphics();
                    Draw(ref drawingLayer, Over, false);
                    drawingLayer.Dispose();
                    Invalidate();
                }
                catch (Exception ex)
                {
                    ProjectData.SetProjectError(ex);
                    Exception exception = ex;
                    Trace.WriteLine("Error: " + exception.ToString());
                    ProjectData.ClearProjectError();
                }
            }
        }
        /// <summary>
        ///  UFlat button resize
        /// </summary>
        private void UFlatButton_Resize(object sender, EventArgs e)
        {
            try
            {
                // New dimensions change every layout rectangle, so they are rebuilt before the
                // repaint.
                SetImagePosition();
                this.Invalidate();
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                Exception exception = ex;
                Trace.WriteLine("Error: " + exception.ToString());
                ProjectData.ClearProjectError();
            }
        }


        private void UFlatButton_EnabledChanged(object sender, EventArgs e)
        {
            try
            {
                // The repaint switches between the colour and grey images and between the normal
                // and disabled caption.
                this.Invalidate();
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                Exception exception = ex;
                Trace.WriteLine("Error: " + exception.ToString());
                ProjectData.ClearProjectError();
            }
        }

        private void UFlatButton_ContrastChanged(object sender, EventArgs e)
        {
            try
            {
                // Only the enabled image is rebuilt from the original, with no repaint; the grey
                // copy is left as it was, and a null original is cast to null and passed on as is.
                _imgImage = GetImage((Bitmap)_imgOriginal);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                Exception exception = ex;
                Trace.WriteLine("Error: " + exception.ToString());
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Starts the button click
        /// </summary>
        private void UFlatButton_ClickStart(object sender, EventArgs e)
        {
            // An untoggled button is drawn pressed when a click starts.
            if (!_toggled)
            {
                Graphics drawingLayer;
                drawingLayer = CreateGraphics();
                Draw(ref drawingLayer, Over, true);
                drawingLayer.Dispose();
            }
            try
            {
                // The parent form's DialogResult is overwritten even with None; with no parent
                // form this throws and the error is logged.
                ParentForm.DialogResult = DialogResult;
                if (DialogResult != DialogResult.None)
                {
                    ParentForm.Close();
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                Exception exception = ex;
                Trace.WriteLine("Error: " + exception.ToString());
                ProjectData.ClearProjectError();
            }
        }
        /// <summary>
        /// Subscriptions are updated without locks: each accessor builds a new combined delegate
        /// and publishes it only if no other thread changed the field meanwhile.
        /// </summary>
        public event EventHandler ClickButton
        {
            add
            {
                EventHandler handlerVariable2;
                EventHandler handlerVariable = ClickButtonEvent;
                do
                {
                    handlerVariable2 = handlerVariable;
                    EventHandler value2 = (EventHandler)(Delegate)Delegate.Combine(handlerVariable2, value);
                    // CompareExchange returns the value it found; if that differs from the
                    // snapshot, another thread won the race and the loop retries with the newer
                    // delegate.
                    handlerVariable = System.Threading.Interlocked.CompareExchange(ref ClickButtonEvent, value2, handlerVariable2);
                }
                while (handlerVariable != handlerVariable2);
            }
            remove
            {
                EventHandler handlerVariable2;
                EventHandler handlerVariable = ClickButtonEvent;
                do
                {
                    handlerVariable2 = handlerVariable;
                    EventHandler value2 = (EventHandler)(Delegate)Delegate.Remove(handlerVariable2, value);
                    handlerVariable = System.Threading.Interlocked.CompareExchange(ref ClickButtonEvent, value2, handlerVariable2);
                }
                while (handlerVariable != handlerVariable2);
            }
        }
        /// <summary>
        ///  Button click release
        /// </summary>
        private void UFlatButton_ClickRelease(object sender, EventArgs e)
        {
            try
            {
                // ClickButton is raised only when the release happens over the button or the click
                // came from the Return key, so dragging off before release cancels a mouse click.
                if (Over | _KeyClicked)
                {
                    if (_KeyClicked) { _KeyClicked = false; }
                    if (!_toggled)
                    {
                        Graphics drawingLayer;
                        drawingLayer = CreateGraphics();
                        // Redrawing with the current hover state restores the raised look unless
                        // the button is toggled.
                        Draw(ref drawingLayer, Over, false);
                        drawingLayer.Dispose();
                    }
                    // The delegate is copied first so a handler removed on another thread cannot
                    // leave a null between the check and the call.
                    EventHandler handler = ClickButtonEvent;
                    if (handler != null)
                    {
                        // GetObjectValue returns reference-type senders unchanged and boxes a copy
                        // of a value-type sender.
                        handler(RuntimeHelpers.GetObjectValue(sender), e);
                    }
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                Exception exception = ex;
                Trace.WriteLine("Error: " + exception.ToString());
                ProjectData.ClearProjectError();
            }
        }

        private void UFlatButton_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                // Only Return starts a keyboard click; the flag is set after StartClick so the
                // following ClickRelease knows the click came from a key.
                if (e.KeyCode == Keys.Return)
                {
                    StartClick();
                    _KeyClicked = true;
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                Exception exception = ex;
                Trace.WriteLine("Error: " + exception.ToString());
                ProjectData.ClearProjectError();
            }
        }
    }
}
