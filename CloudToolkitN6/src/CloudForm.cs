/*
 * Draws a borderless Windows Forms window with rounded corners, a coloured header that holds a
 * title and two smaller text lines, inner border bands, an outline and three caption buttons
 * (minimize, maximize/restore and close). FormBorderStyle is None, so CloudForm_MouseMove marks
 * which edge, corner or header area the pointer is over, and CloudForm_MouseDown hands that drag
 * to Windows through WM_SYSCOMMAND. Colours, fonts and measures live in fields. Property setters
 * change them and then rebuild the shared pens and brushes (generatePensAndBrushes) or the window
 * shape (changeRegion) before invalidating. OnPaint draws everything from those fields in a fixed
 * layer order. A line-based .thm theme file can replace many of the fields, and a designer smart
 * tag exposes some of the colour properties.
 */
using System;
using System.Text;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Drawing.Text;
using System.Runtime.InteropServices;
using System.IO;
using System.ComponentModel.Design;
using System.ComponentModel;
using System.Security.Permissions;

namespace CloudToolkitN6
{
    /// <summary>
    /// Attaches the smart-tag designer defined below, so the form designer shows the
    /// CloudFormActionList items for this form.
    /// </summary>
    [Designer(typeof(CloudForm.CloudFormDesigner))]
    public class CloudForm : Form
    {
        #region Designer generated

        /// <summary>
        /// Container that owns the ImageList created in InitializeComponent; Dispose releases it
        /// together with its contents.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ImageList imageList1;
        private OriginalIconHolder originalIconHolder1;
        private CloudFormCaptionButton cloudFormCaptionButton1;
        private CloudFormCaptionButton cloudFormCaptionButton2;
        private CloudFormCaptionButton cloudFormCaptionButton3;

        /// <summary>
        /// Releases the component container only on an explicit dispose, then lets Form release the
        /// window and child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the child controls and wires the form's events. Button1 minimizes, button2
        /// toggles the maximized state and button3 closes the form, as their ButtonClicked handlers
        /// show. CloudForm_SizeChanged later recomputes the Locations set here from Width.
        /// FormBorderStyle None removes the system frame, which is why the mouse handlers below
        /// handle moving and resizing. The event subscriptions come after ClientSize is set, so
        /// that first size change does not reach CloudForm_SizeChanged.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CloudForm));
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.originalIconHolder1 = new OriginalIconHolder();
            this.cloudFormCaptionButton3 = new CloudFormCaptionButton();
            this.cloudFormCaptionButton2 = new CloudFormCaptionButton();
            this.cloudFormCaptionButton1 = new CloudFormCaptionButton();
            this.SuspendLayout();
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "upperLeftBitmap.png");
            // 
            // originalIconHolder1
            // 
            this.originalIconHolder1.AnimationsEnaled = true;
            this.originalIconHolder1.BackColor = System.Drawing.Color.Transparent;
            this.originalIconHolder1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.originalIconHolder1.Location = new System.Drawing.Point(12, 12);
            this.originalIconHolder1.Name = "originalIconHolder1";
            this.originalIconHolder1.Size = new System.Drawing.Size(53, 53);
            this.originalIconHolder1.TabIndex = 5;
            this.originalIconHolder1.Click += new System.EventHandler(this.originalIconHolder1_Click);
            // 
            // cloudFormCaptionButton3
            // 
            this.cloudFormCaptionButton3.BackColor = System.Drawing.Color.Transparent;
            this.cloudFormCaptionButton3.BorderColor = System.Drawing.Color.White;
            this.cloudFormCaptionButton3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cloudFormCaptionButton3.FillColor = System.Drawing.Color.FromArgb(200, 255, 255, 255);
            this.cloudFormCaptionButton3.Icon = CloudToolkitN6.Properties.Resources.exit1;
            this.cloudFormCaptionButton3.Location = new System.Drawing.Point(669, 6);
            this.cloudFormCaptionButton3.Name = "cloudFormCaptionButton3";
            this.cloudFormCaptionButton3.Size = new System.Drawing.Size(32, 32);
            this.cloudFormCaptionButton3.TabIndex = 8;
            this.cloudFormCaptionButton3.ButtonClicked += new System.EventHandler(this.cloudFormCaptionButton3_ButtonClicked);
            // 
            // cloudFormCaptionButton2
            // 
            this.cloudFormCaptionButton2.BackColor = System.Drawing.Color.Transparent;
            this.cloudFormCaptionButton2.BorderColor = System.Drawing.Color.White;
            this.cloudFormCaptionButton2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cloudFormCaptionButton2.FillColor = System.Drawing.Color.FromArgb(200, 255, 255, 255);
            this.cloudFormCaptionButton2.Icon = CloudToolkitN6.Properties.Resources.newrecurevent;
            this.cloudFormCaptionButton2.Location = new System.Drawing.Point(638, 6);
            this.cloudFormCaptionButton2.Name = "cloudFormCaptionButton2";
            this.cloudFormCaptionButton2.Size = new System.Drawing.Size(32, 32);
            this.cloudFormCaptionButton2.TabIndex = 7;
            this.cloudFormCaptionButton2.ButtonClicked += new System.EventHandler(this.cloudFormCaptionButton2_ButtonClicked);
            // 
            // cloudFormCaptionButton1
            // 
            this.cloudFormCaptionButton1.BackColor = System.Drawing.Color.Transparent;
            this.cloudFormCaptionButton1.BorderColor = System.Drawing.Color.White;
            this.cloudFormCaptionButton1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cloudFormCaptionButton1.FillColor = System.Drawing.Color.FromArgb(200, 255, 255, 255);
            this.cloudFormCaptionButton1.Icon = CloudToolkitN6.Properties.Resources.window_nofullscreen;
            this.cloudFormCaptionButton1.Location = new System.Drawing.Point(607, 6);
            this.cloudFormCaptionButton1.Name = "cloudFormCaptionButton1";
            this.cloudFormCaptionButton1.Size = new System.Drawing.Size(32, 32);
            this.cloudFormCaptionButton1.TabIndex = 6;
            this.cloudFormCaptionButton1.ButtonClicked += new System.EventHandler(this.cloudFormCaptionButton1_ButtonClicked);
            // 
            // CloudForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(708, 437);
            this.Controls.Add(this.originalIconHolder1);
            this.Controls.Add(this.cloudFormCaptionButton3);
            this.Controls.Add(this.cloudFormCaptionButton2);
            this.Controls.Add(this.cloudFormCaptionButton1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "CloudForm";
            this.BackgroundImageLayoutChanged += new System.EventHandler(this.CloudForm_BackgroundImageLayoutChanged);
            this.ControlAdded += new System.Windows.Forms.ControlEventHandler(this.CloudForm_ControlAdded);
            this.SizeChanged += new System.EventHandler(this.CloudForm_SizeChanged);
            this.DoubleClick += new System.EventHandler(this.CloudForm_DoubleClick);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.CloudForm_MouseDown);
            this.Resize += new System.EventHandler(this.CloudForm_Resize);
            this.BackgroundImageChanged += new System.EventHandler(this.CloudForm_BackgroundImageChanged);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.CloudForm_MouseMove);
            this.TextChanged += new System.EventHandler(this.CloudForm_TextChanged);
            this.ResumeLayout(false);
        }
        #endregion

        #region Variables
        //Constants
        ResizingMode _resizeMode = ResizingMode.None;

        // Important variables
        private bool useOriginalIcon = true;
        /// <summary>
        /// When true and UseOriginalIcon is false, OnPaint draws the FormIcon bitmap at the
        /// top-left of the header.
        /// </summary>
        private bool drawIcon = false;
        private bool doesIconFitInTheForm = true;
        /// <summary>
        /// The upper and lower small header lines. They are drawn to the right of the title, or to
        /// its left for Right placement.
        /// </summary>
        private string secondaryText_1 = "Beta1";
        private string secondaryText_2 = "Not a finished version!";
        /// <summary>
        /// Opacity multipliers passed to MakeTransparentImage; they must stay between 0.0 and 1.0
        /// or painting throws ArgumentOutOfRangeException.
        /// </summary>
        private float backgroundImageOpacity = 0.5f;
        private float formIconOpacity = 0.5f;
        /// <summary>
        /// Height in pixels of the header band. It bounds the header fill, the Move zone in
        /// CloudForm_MouseMove, the start of the inner border bands, the background image offset
        /// and the minimum form height in CloudForm_Resize.
        /// </summary>
        private int headerHeight = 70;
        /// <summary>
        /// Corner ellipse size passed to createPath. Writing this field directly does not call
        /// changeRegion, so the window keeps its old shape until that runs.
        /// </summary>
        internal int radius = 20;
        /// <summary>
        /// The last radius set through CornerRadius or a theme. BackupRadius copies it back into
        /// radius after the maximize button has set radius to 1.
        /// </summary>
        private int backupRadius = 20;
        /// <summary>
        /// Alpha from 0 to 255 applied to the header colours. A value outside that range makes
        /// Color.FromArgb throw inside generatePensAndBrushes and drawHeader.
        /// </summary>
        private int headerOpacity = 255;
        
        /// <summary>
        /// Defaults copied into headerDistanceFromBorderX/Y by the constructor and whenever
        /// UseThemeFromFile does not load a file.
        /// </summary>
        private int headerDistanceFromBorderXDEFAULT = 10;
        private int headerDistanceFromBorderYDEFAULT = 10;
        /// <summary>
        /// Gap in pixels between the caption buttons; CloudForm_SizeChanged also uses it for their
        /// top edge, at y = spacing + 2.
        /// </summary>
        private int captionButtonSpacing = 4;
        HeaderPlacingStyle headerPlacing = HeaderPlacingStyle.Left;
        private bool useThemeFromFile = false;
        /// <summary>
        /// Mirrors WindowState == Maximized and is refreshed in CloudForm_Resize; while it is true,
        /// the header no longer starts a window move.
        /// </summary>
        private bool isOnMaximizedMode = false;
        private bool useCloudToolstripRenderer = true;
        /// <summary>
        /// Backing value for OriginalIconHolderLocation; InitializeComponent puts the holder at the
        /// same point, 12,12.
        /// </summary>
        private Point originalIconHolderLocation = new Point(12, 12);
        BackColorStyle backColorStyle = BackColorStyle.Solid;
        HeaderFillStyle headerFillStyle = HeaderFillStyle.LinearGradient;


        // Others
        private int innerBorderWidth = 4;
        /// <summary>
        /// Width of the last FormIcon drawn by drawFormIcon. It stays 0 until an icon has been
        /// drawn, and offsets the title in Left placement when the original icon holder is hidden.
        /// </summary>
        private int headerIconWidth = 0;
        private int primaryText_Width = 0;
        private int secondaryText1_Width = 0;
        private int secondaryText2_Width = 0;
        /// <summary>
        /// When true, drawHeaderTexts first draws each header text as a fading dark shadow, offset
        /// by shadowDistanceFromTextX/Y.
        /// </summary>
        private bool useShadowInHeader = true;
        private int shadowDistanceFromTextX = 2;
        private int shadowDistanceFromTextY = 2;


        //Colors
        private Color borderColor;
        /// <summary>
        /// Most colour fields reach the screen only through the tools that generatePensAndBrushes
        /// builds from them. After writing one of these fields directly, that method must run
        /// before the next paint.
        /// </summary>
        private Color headerColor;
        private Color primaryFontColor;
        private Color secondaryFontColor_1;
        private Color secondaryFontColor_2;
        private Color backGradient1;
        private Color backGradient2;
        private Color headerGradientColor1;
        private Color headerGradientColor2;



        //Images
        private Bitmap icon;

        //Pens - Brushes - Fonts - Regions - GraphicsPaths
        Pen borderPen;
        /// <summary>
        /// Tools rebuilt as one set by generatePensAndBrushes; each rebuild disposes the previous
        /// set.
        /// </summary>
        Brush headerBrush;
        Brush primaryFontBrush;
        Brush secondaryFontBrush_1;
        Brush secondaryFontBrush_2;
        Brush backgroundBrush;
        Brush headerGradientBrush;
        /// <summary>
        /// Header fonts built by createFonts and replaceable through the font properties; their
        /// Height also sets the vertical position of the lower secondary line.
        /// </summary>
        Font primaryHeaderFont;
        Font secondaryHeaderFont_1;
        Font secondaryHeaderFont_2;
        /// <summary>
        /// Current header text offset from the form edge; it is reset to the DEFAULT values
        /// whenever no theme is loaded.
        /// </summary>
        int headerDistanceFromBorderX;
        int headerDistanceFromBorderY;
        /// <summary>
        /// regionPath outlines the window clip. borderPath is one pixel smaller on the right and
        /// bottom; it is filled as the body and stroked as the outline. changeRegion rebuilds both.
        /// </summary>
        GraphicsPath regionPath;
        GraphicsPath borderPath;

        //Declare a path for a theme file
        private string themeFile;
        #endregion

        #region NeededClasses and stuff

        //Import Native calls classes
        private class NativeCalls
        {
            /// <summary>
            /// Imported from user32 for the drag hand-off in DoResizing; the constants below are
            /// sent as wParam with WM_SYSCOMMAND.
            /// </summary>
            [DllImport("USER32.DLL")]
            public static extern int SendMessage(IntPtr hWnd, int msg, int wParam, ref int lParam);

            public const int WM_SYSCOMMAND = 0x112;
            public const int SC_DRAGMOVE = 0xF012;

            /// <summary>
            /// One command per edge and corner; DoResizing picks the constant whose suffix names
            /// the same direction as the ResizingMode.
            /// </summary>
            public const int SC_DRAGSIZE_N = 0xF003;
            public const int SC_DRAGSIZE_S = 0xF006;
            public const int SC_DRAGSIZE_E = 0xF002;
            public const int SC_DRAGSIZE_W = 0xF001;
            public const int SC_DRAGSIZE_NW = 0xF004;
            public const int SC_DRAGSIZE_NE = 0xF005;
            public const int SC_DRAGSIZE_SW = 0xF007;
            public const int SC_DRAGSIZE_SE = 0xF008;

            /// <summary>
            /// Called before every SendMessage in DoResizing, so the form's mouse capture is
            /// released before the system takes over the drag.
            /// </summary>
            [DllImport("USER32.DLL")]
            public static extern int ReleaseCapture(IntPtr hwnd);
        }

        /// <summary>
        /// The edge, corner or header drag that CloudForm_MouseMove found under the pointer; None
        /// means no drag.
        /// </summary>
        private enum ResizingMode
        {
            TopLeft, Left, BottomLeft, Top, TopRight, Right, BottomRight, Bottom, Move, None
        };

        /// <summary>
        /// Solid fills the body with BackColor; LinearGradient fills it with backgroundBrush, a
        /// vertical gradient from BackGradientColor1 to BackGradientColor2.
        /// </summary>
        public enum BackColorStyle
        {
            Solid, LinearGradient
        }

        /// <summary>
        /// Solid fills the header with HeaderColor. LinearGradient fills it with a vertical
        /// gradient between the two header gradient colours, and also colours the strip under the
        /// header from HeaderGradientColor1.
        /// </summary>
        public enum HeaderFillStyle
        {
            Solid, LinearGradient
        }

        /// <summary>
        /// Horizontal placement of the title and the secondary lines, applied in drawHeaderTexts.
        /// </summary>
        public enum HeaderPlacingStyle
        {
            Left, Center, Right
        }

        #region Designer Classes

        /// <summary>
        /// Designer for CloudForm that contributes the smart-tag action list; the attribute demands
        /// full trust.
        /// </summary>
        [PermissionSet(SecurityAction.Demand, Name = "FullTrust")]
        public class CloudFormDesigner : System.Windows.Forms.Design.ControlDesigner
        {
            private DesignerActionListCollection actionLists;
            public override DesignerActionListCollection ActionLists
            {
                get
                {
                    // The collection is built on first access, and the same instance is returned
                    // afterwards.
                    if (null == actionLists)
                    {
                        actionLists = new DesignerActionListCollection();
                        actionLists.Add(new CloudFormActionList(this.Component));
                    }
                    return actionLists;
                }
            }
        }

        /// <summary>
        /// Smart-tag list for CloudForm. Its properties relay to the form, and GetSortedActionItems
        /// decides which of them appear.
        /// </summary>
        public class CloudFormActionList : DesignerActionList
        {
            private CloudForm cloudForm;
            private DesignerActionUIService designerActionUISvc = null;

            // The constructor associates the control  
            // with the smart tag list.  
            public CloudFormActionList(IComponent component) : base(component)
            {
                // The service lookup goes through the designer host, and the as-cast gives null
                // when no such service is offered.
                this.cloudForm = component as CloudForm;
                this.designerActionUISvc =
                    GetService(typeof(DesignerActionUIService))
                        as DesignerActionUIService;
            }


            // Helper method to retrieve CloudForm properties.  
            // Use of strongly typed properties is encouraged.  
            private PropertyDescriptor GetPropertyByName(String propName)
            {
                PropertyDescriptor prop;
                // Looks the property up by name through TypeDescriptor; a misspelled name throws
                // ArgumentException instead of returning null.
                prop = TypeDescriptor.GetProperties(cloudForm)[propName];
                if (null == prop)
                    throw new ArgumentException("Matching CloudForm property not found!",
                        propName);
                else
                    return prop;
            }



            // Properties.  
            public BackColorStyle BackColorsStyle
            {
                get { return cloudForm.BackColorsStyle; }
                // Setting the value through the PropertyDescriptor, not the CLR setter, lets the
                // designer record the change for undo and code serialization.
                set { GetPropertyByName("BackColorsStyle").SetValue(cloudForm, value); }
            }

            public Color BackGradientColor1
            {
                get { return cloudForm.BackGradientColor1; }
                set { GetPropertyByName("BackGradientColor1").SetValue(cloudForm, value); }
            }

            public Color BackGradientColor2
            {
                get { return cloudForm.BackGradientColor2; }
                set { GetPropertyByName("BackGradientColor2").SetValue(cloudForm, value); }
            }

            public Color BorderColor
            {
                get { return cloudForm.BorderColor; }
                set { GetPropertyByName("BorderColor").SetValue(cloudForm, value); }
            }



            // Items collection.  
            public override DesignerActionItemCollection GetSortedActionItems()
            {
                // Only BackGradientColor1 and BackGradientColor2 are listed as editable items,
                // under the Colors header.
                DesignerActionItemCollection items = new DesignerActionItemCollection();
                items.Add(new DesignerActionHeaderItem("Colors"));
                items.Add(new DesignerActionHeaderItem("Measures"));
                items.Add(new DesignerActionHeaderItem("Text"));
                items.Add(new DesignerActionHeaderItem("Information"));

                items.Add(new DesignerActionPropertyItem("BackGradientColor1", "Gradient1",
                    "Colors", "Set the first color of gradient"));
                items.Add(new DesignerActionPropertyItem("BackGradientColor2", "Gradient2",
                   "Colors", "Set the second color of gradient"));


                // Location and Size are captured as text when the list is built, so they show the
                // values of that moment.
                StringBuilder loc = new StringBuilder("Location: ");
                loc.Append(cloudForm.Location);
                StringBuilder size = new StringBuilder("Size: ");
                size.Append(cloudForm.Size);

                items.Add(new DesignerActionTextItem(loc.ToString(), "Information"));
                items.Add(new DesignerActionTextItem(size.ToString(), "Information"));



                return items;
            }
        }
        #endregion
        #endregion

        #region Constructors and form resizing stuff

        /// <summary>
        /// Order matters here. The styles must be set before the first paint. The colours must be
        /// set before generatePensAndBrushes reads them. changeRegion builds borderPath, which
        /// OnPaint fills and strokes, so it must exist before the form is shown.
        /// </summary>
        public CloudForm()
        {
            // These part is critical!

            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            // UserPaint with AllPaintingInWmPaint routes all drawing through OnPaint, and
            // OptimizedDoubleBuffer draws it off-screen first. ResizeRedraw repaints the whole
            // form on each size change, not only the uncovered part.
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);

            InitializeComponent();

            headerDistanceFromBorderX = headerDistanceFromBorderXDEFAULT;
            headerDistanceFromBorderY = headerDistanceFromBorderYDEFAULT;

            createFonts();
            setDefaultColors();
            generatePensAndBrushes();
            changeRegion();
        }


        /// <summary>
        /// Maps the pointer position to a ResizingMode using a 5-pixel band along each edge, and
        /// sets the matching cursor; CloudForm_MouseDown acts on the result. Corners are tested
        /// before edges, so at X 2, Y 3 TopLeft wins over Left and Top. Width and ClientSize.Height
        /// match the client area because the form has no frame. Example: with ClientSize 708x437, X
        /// 705 and Y 200 give |705 - 708| = 3 &lt; 5, so the mode is Right.
        /// </summary>
        private void CloudForm_MouseMove(object sender, MouseEventArgs e)
        {
            if ((e.X < 5) && (e.Y < 5))
            {
                Cursor = Cursors.SizeNWSE;
                _resizeMode = ResizingMode.TopLeft;
            }
            else if ((e.X < 5) && (Math.Abs(e.Y - ClientSize.Height) < 5))
            {
                Cursor = Cursors.SizeNESW;
                _resizeMode = ResizingMode.BottomLeft;
            }
            else if (e.X < 5)
            {
                Cursor = Cursors.SizeWE;
                _resizeMode = ResizingMode.Left;
            }
            else if ((Math.Abs(e.X - Width) < 5) && (e.Y < 5))
            {
                Cursor = Cursors.SizeNESW;
                _resizeMode = ResizingMode.TopRight;
            }
            else if ((Math.Abs(e.X - Width) < 5) && (Math.Abs(e.Y - ClientSize.Height) < 5))
            {
                Cursor = Cursors.SizeNWSE;
                _resizeMode = ResizingMode.BottomRight;
            }
            else if (Math.Abs(e.X - Width) < 5)
            {
                Cursor = Cursors.SizeWE;
                _resizeMode = ResizingMode.Right;
            }
            else if (Math.Abs(e.Y - ClientSize.Height) < 5)
            {
                Cursor = Cursors.SizeNS;
                _resizeMode = ResizingMode.Bottom;
            }
            else if (e.Y < 5)
            {
                Cursor = Cursors.SizeNS;
                _resizeMode = ResizingMode.Top;
            }
            else if ((e.Y < headerHeight) && (!isOnMaximizedMode))
            {
                // Any point above headerHeight that is not on an edge drags the whole window,
                // except while maximized.
                Cursor = Cursors.Default;
                _resizeMode = ResizingMode.Move;
            }
            else
            {
                // Outside every zone the mode is None, so a click in the body only releases
                // capture in DoResizing.
                Cursor = Cursors.Default;
                _resizeMode = ResizingMode.None;
            }
        }

        /// <summary>
        /// Hands the drag named by _resizeMode to Windows. It releases the mouse capture, then
        /// sends WM_SYSCOMMAND with the matching command so the system runs its own move or size
        /// loop. The form receives the resulting size changes through its normal events. lparam is
        /// passed as zero.
        /// </summary>
        public void DoResizing()
        {
            IntPtr handle = Handle;
            int lparam = 0;
            switch (_resizeMode)
            {
                case ResizingMode.Bottom:
                    NativeCalls.ReleaseCapture(handle);
                    NativeCalls.SendMessage(handle, NativeCalls.WM_SYSCOMMAND, NativeCalls.SC_DRAGSIZE_S, ref lparam);
                    break;
                case ResizingMode.Right:
                    NativeCalls.ReleaseCapture(handle);
                    NativeCalls.SendMessage(handle, NativeCalls.WM_SYSCOMMAND, NativeCalls.SC_DRAGSIZE_E, ref lparam);
                    break;
                case ResizingMode.BottomRight:
                    NativeCalls.ReleaseCapture(handle);
                    NativeCalls.SendMessage(handle, NativeCalls.WM_SYSCOMMAND, NativeCalls.SC_DRAGSIZE_SE, ref lparam);
                    break;
                case ResizingMode.TopRight:
                    NativeCalls.ReleaseCapture(handle);
                    NativeCalls.SendMessage(handle, NativeCalls.WM_SYSCOMMAND, NativeCalls.SC_DRAGSIZE_NE, ref lparam);
                    break;
                case ResizingMode.Top:
                    NativeCalls.ReleaseCapture(handle);
                    NativeCalls.SendMessage(handle, NativeCalls.WM_SYSCOMMAND, NativeCalls.SC_DRAGSIZE_N, ref lparam);
                    break;
                case ResizingMode.TopLeft:
                    NativeCalls.ReleaseCapture(handle);
                    NativeCalls.SendMessage(handle, NativeCalls.WM_SYSCOMMAND, NativeCalls.SC_DRAGSIZE_NW, ref lparam);
                    break;
                case ResizingMode.Left:
                    NativeCalls.ReleaseCapture(handle);
                    NativeCalls.SendMessage(handle, NativeCalls.WM_SYSCOMMAND, NativeCalls.SC_DRAGSIZE_W, ref lparam);
                    break;
                case ResizingMode.BottomLeft:
                    NativeCalls.ReleaseCapture(handle);
                    NativeCalls.SendMessage(handle, NativeCalls.WM_SYSCOMMAND, NativeCalls.SC_DRAGSIZE_SW, ref lparam);
                    break;
                case ResizingMode.Move:
                    NativeCalls.ReleaseCapture(handle);
                    NativeCalls.SendMessage(handle, NativeCalls.WM_SYSCOMMAND, NativeCalls.SC_DRAGMOVE, ref lparam);
                    break;
                // None still releases capture, but no drag starts.
                case ResizingMode.None:
                    NativeCalls.ReleaseCapture(handle);
                    break;
            }
        }

        /// <summary>
        /// Fires for any mouse button, so a right click on an edge also starts a resize. After
        /// DoResizing returns, the region and the paint are refreshed from the current size.
        /// </summary>
        private void CloudForm_MouseDown(object sender, MouseEventArgs e)
        {
            DoResizing();
            changeRegion();
            Invalidate();
        }
        #endregion

        #region Properties

        //Icon Property
        public Bitmap FormIcon
        {
            get { return this.icon; }
            // Only repaints; whether the icon is drawn also depends on DrawIcon and
            // UseOriginalIcon.
            set { this.icon = value; this.Invalidate(); }
        }


        #region Colors
        //Colors

        //Gradient colors of the header
        public Color HeaderGradientColor1
        {
            get { return headerGradientColor1; }
            // Each colour setter rebuilds every pen and brush, since they are built as one set,
            // and then repaints.
            set { headerGradientColor1 = value; generatePensAndBrushes(); this.Invalidate(); }
        }
        public Color HeaderGradientColor2
        {
            get { return headerGradientColor2; }
            set { headerGradientColor2 = value; generatePensAndBrushes(); this.Invalidate(); }
        }


        //Gradient colors for background
        public Color BackGradientColor1
        {
            get { return backGradient1; }
            set { backGradient1 = value; generatePensAndBrushes(); this.Invalidate(); }
        }
        public Color BackGradientColor2
        {
            get { return backGradient2; }
            set { backGradient2 = value; generatePensAndBrushes(); this.Invalidate(); }
        }

        //Border of the form
        public Color BorderColor
        {
            get { return borderColor; }
            set { borderColor = value; generatePensAndBrushes(); this.Invalidate(); }
        }

        //Header back color
        public Color HeaderColor
        {
            get { return headerColor; }
            set { headerColor = value; generatePensAndBrushes(); this.Invalidate(); }
        }

        //Primary font color
        public Color PrimaryFontColor
        {
            get { return primaryFontColor; }
            set { primaryFontColor = value; generatePensAndBrushes(); this.Invalidate(); }
        }

        //Secondary font color
        public Color SecondaryFontColorUpper
        {
            get { return secondaryFontColor_1; }
            set { secondaryFontColor_1 = value; generatePensAndBrushes(); this.Invalidate(); }
        }

        //Secondary2 font color
        public Color SecondaryFontColorLower
        {
            get { return secondaryFontColor_2; }
            set { secondaryFontColor_2 = value; generatePensAndBrushes(); this.Invalidate(); }
        }
    

        #endregion

        #region Fonts
        //Fonts

        public Font PrimaryHeaderFont
        {
            get { return primaryHeaderFont; }
            // Fonts are read directly at paint time, so a repaint is all a change needs.
            set { primaryHeaderFont = value; this.Invalidate(); }
        }
        public Font SecondaryHeaderFontUpper
        {
            get { return secondaryHeaderFont_1; }
            set { secondaryHeaderFont_1 = value; this.Invalidate(); }
        }

        public Font SecondaryHeaderFontLower
        {
            get { return secondaryHeaderFont_2; }
            set { secondaryHeaderFont_2 = value; this.Invalidate(); }
        }
        #endregion

        #region Paths
        //Path

        public string ThemeFile
        {
            get { return themeFile; }
            // Loads the file right away only while UseThemeFromFile is true. Any error during
            // loading is discarded, and fields read before the failing line keep their new values.
            set { themeFile = value; if (useThemeFromFile == true) { try { loadThemeFromFile(themeFile); } catch { } } }
        }
        #endregion

        #region Texts
        //Texts

        public string SecondaryTextUpper
        {
            get { return secondaryText_1; }
            set { secondaryText_1 = value; this.Invalidate(); }
        }

        public string SecondaryTextLower
        {
            get { return secondaryText_2; }
            set { secondaryText_2 = value; this.Invalidate(); }
        }
        #endregion

        #region Measures
        //Measures

        public int CaptionButtonSpacing
        {
            get { return captionButtonSpacing; }
            // Calls the SizeChanged handler directly to reposition the caption buttons with the
            // new spacing; that handler does not read its event args, so null is passed.
            set { captionButtonSpacing = value; CloudForm_SizeChanged(this, null); }
        }

        public int CornerRadius
        {
            get { return radius; }
            // Errors from changeRegion are discarded. Update processes any pending paint, then
            // Invalidate schedules a full repaint. backupRadius is set last, so BackupRadius can
            // later restore this value after a maximize.
            set { radius = value; try { changeRegion(); } catch { } this.Update(); this.Invalidate(); backupRadius = value; }
        }

        public int ShadowDistanceFromText_X
        {
            get { return this.shadowDistanceFromTextX; }
            set { shadowDistanceFromTextX = value; Invalidate(); }
        }

        public int ShadowDistanceFromText_Y
        {
            get { return this.shadowDistanceFromTextY; }
            set { shadowDistanceFromTextY = value; Invalidate(); }
        }

        public int HeaderDistanceFromBorderX
        {
            get { return this.headerDistanceFromBorderX; }
            set { this.headerDistanceFromBorderX = value; this.Invalidate(); }
        }

        public int HeaderDistanceFromBorderY
        {
            get { return this.headerDistanceFromBorderY; }
            set { this.headerDistanceFromBorderY = value; this.Invalidate(); }
        }

        public int HeaderHeight
        {
            get { return this.headerHeight; }
            // Rebuilds the tools because the header gradient brushes span y 0 to headerHeight.
            set { this.headerHeight = value; generatePensAndBrushes(); this.Invalidate(); }
        }

        public int HeaderOpacity
        {
            get { return headerOpacity; }
            // Rebuilds the tools because headerOpacity is baked into the header brushes' colours.
            set { this.headerOpacity = value; generatePensAndBrushes(); this.Invalidate(); }
        }
        #endregion

        #region Styles
        //Styles

        public BackColorStyle BackColorsStyle
        {
            get { return backColorStyle; }
            set { backColorStyle = value; this.Invalidate(); }
        }

        public HeaderPlacingStyle HeaderPlacing
        {
            get { return headerPlacing; }
            set { headerPlacing = value; this.Invalidate(); }
        }
        public HeaderFillStyle HeaderBackStyle
        {
            get { return headerFillStyle; }
            set { headerFillStyle = value; this.Invalidate(); }
        }
        #endregion

        #region Rendering
        //Rendering

        public Boolean UseCloudToolstripRenderer
        {
            get { return this.useCloudToolstripRenderer; }
            // Applies the choice to strips already on the form; strips added later go through
            // CloudForm_ControlAdded.
            set { this.useCloudToolstripRenderer = value; changeStripControlsRenderer(); }
        }
        #endregion

        #region Effects
        //Effects

        public Boolean UseThemeFromFile
        {
            get { return this.useThemeFromFile; }
            // Turning this on with a ThemeFile set loads that file. Turning it off, or on with no
            // file, resets the offsets, fonts, colours, tools and region to the defaults. In that
            // reset, headerHeight, radius, backupRadius and the fill and placement styles keep
            // their current values. Unlike in the ThemeFile setter, loading errors are not caught
            // here.
            set
            {
                this.useThemeFromFile = value;
                if ((themeFile != null) && (useThemeFromFile))
                {
                    loadThemeFromFile(themeFile);
                }
                else
                {
                    headerDistanceFromBorderX = headerDistanceFromBorderXDEFAULT;
                    headerDistanceFromBorderY = headerDistanceFromBorderYDEFAULT;

                    createFonts();
                    setDefaultColors();
                    generatePensAndBrushes();
                    changeRegion();
                }

                Invalidate();
            }
        }

        public Boolean UseShadowInHeaderText
        {
            get { return this.useShadowInHeader; }
            set
            {
                useShadowInHeader = value;
                Invalidate();
            }
        }
        #endregion

        #region Rest of properties



        public Boolean UseOriginalIcon
        {
            get { return this.useOriginalIcon; }
            // Shows or hides the holder control. When it is hidden, OnPaint may draw FormIcon
            // instead, and drawHeaderTexts places the title after that icon.
            set { this.useOriginalIcon = value; originalIconHolder1.Visible = useOriginalIcon; this.Invalidate(); }
        }

        public Boolean DrawIcon
        {
            get { return this.drawIcon; }
            set { drawIcon = value; this.Invalidate(); }
        }

        public Point OriginalIconHolderLocation
        {
            get { return this.originalIconHolderLocation; }
            set
            {
                originalIconHolderLocation = value;
                // Moves the holder at once. In Left placement the title starts after the holder's
                // right edge, so the title follows on the next repaint.
                originalIconHolder1.Location = originalIconHolderLocation;
            }
        }


        public float BackgroundImageOpacity
        {
            get { return this.backgroundImageOpacity; }
            set { this.backgroundImageOpacity = value; this.Invalidate();}
        }

        public float FormIconOpacity
        {
            get { return this.formIconOpacity; }
            set { this.formIconOpacity = value; this.Invalidate(); }
        }
        #endregion
        #endregion
        #region Methods

        /// <summary>
        /// Method to fix radius after maximizing
        /// </summary>
        public void BackupRadius()
        {
            // Restores the corner size saved in backupRadius and reshapes the window; the caption
            // button uses this when leaving the maximized state.
            this.radius = backupRadius;
            changeRegion();
            Update();
        }

        private void changeStripControlsRenderer()
        {


            // Strips are matched by the exact name of their type, as CloudForm_ControlAdded
            // does, so the strips that got the renderer when added are the ones switched here.
            for (int i = 0; i < Controls.Count; i++)
            {
                // Only direct children of the form are visited; strips inside panels or other
                // containers keep their renderer.
                if (Controls[i].GetType().Name == "ToolStrip")
                {
                    ToolStrip stripToUse = Controls[i] as ToolStrip;
                    if (useCloudToolstripRenderer)
                    {
                        stripToUse.Renderer = new CloudToolstripRenderer();
                    }
                    else
                    {
                        // Switching RenderMode to System replaces the custom renderer with the
                        // system one.
                        stripToUse.RenderMode = ToolStripRenderMode.System;
                    }
                }

                if (Controls[i].GetType().Name == "MenuStrip")
                {
                    MenuStrip stripToUse = Controls[i] as MenuStrip;
                    if (useCloudToolstripRenderer)
                    {
                        stripToUse.Renderer = new CloudToolstripRenderer();
                    }
                    else
                    {
                        stripToUse.RenderMode = ToolStripRenderMode.System;
                    }
                }

                if (Controls[i].GetType().Name == "StatusStrip")
                {
                    StatusStrip stripToUse = Controls[i] as StatusStrip;
                    if (useCloudToolstripRenderer)
                    {
                        stripToUse.Renderer = new CloudToolstripRenderer();
                    }
                    else
                    {
                        stripToUse.RenderMode = ToolStripRenderMode.System;
                    }
                }
            }
        }



        /// <summary>
        /// Loads theme from the specified file
        /// </summary>
        /// <param name="file">File path</param>
        public void loadThemeFromFile(string file)
        {
            // Reads a theme of 17 lines in fixed order. First come nine colours as R,G,B: border,
            // header, primary font, upper and lower secondary font, two background gradient
            // colours and two header gradient colours. Then the header height, the corner radius,
            // four Yes flags (header gradient, background gradient, text shadow, original icon),
            // and the header X and Y offsets.
            FileInfo theFile = new FileInfo(file);

            // The extension test is exact and case-sensitive, so only a lowercase .thm passes. Any
            // other file clears themeFile and returns without changing the form.
            if (theFile.Extension == ".thm")
            {
            }
            else
            {
                MessageBox.Show(theFile.Name + " is not a acceptable theme file. Theme file extension is .thm", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                themeFile = "";
                return;
            }

            // A missing file throws here. A file with fewer lines makes ReadLine return null,
            // which fails in parseColors or int.Parse and leaves the fields already read changed.
            using (StreamReader myReader = new StreamReader(theFile.FullName))
            {
                borderColor = parseColors(myReader.ReadLine());
                headerColor = parseColors(myReader.ReadLine());
                primaryFontColor = parseColors(myReader.ReadLine());
                secondaryFontColor_1 = parseColors(myReader.ReadLine());
                secondaryFontColor_2 = parseColors(myReader.ReadLine());
                backGradient1 = parseColors(myReader.ReadLine());
                backGradient2 = parseColors(myReader.ReadLine());
                headerGradientColor1 = parseColors(myReader.ReadLine());
                headerGradientColor2 = parseColors(myReader.ReadLine());
                // headerHeight and radius are written to the fields directly, so nothing is
                // rebuilt until the end of this method.
                headerHeight = int.Parse(myReader.ReadLine());
                radius = int.Parse(myReader.ReadLine());
                backupRadius = radius;
                // These locals share names with properties; this. selects the property when the
                // flags are applied below.
                string HeaderBackStyle = myReader.ReadLine();
                string BackColorsStyle = myReader.ReadLine();
                string UseShadowInHeaderText = myReader.ReadLine();
                string UseOriginalIcon = myReader.ReadLine();
                // The offsets go through their properties, each of which only stores the value and
                // repaints.
                this.HeaderDistanceFromBorderX = int.Parse(myReader.ReadLine());
                this.HeaderDistanceFromBorderY = int.Parse(myReader.ReadLine());

                // A flag counts as on only when its line is exactly Yes; anything else, including
                // yes or a trailing space, means off.
                if (HeaderBackStyle == "Yes")
                {
                    this.HeaderBackStyle = HeaderFillStyle.LinearGradient;
                }
                else
                {
                    this.HeaderBackStyle = HeaderFillStyle.Solid;
                }
                if (BackColorsStyle == "Yes")
                {
                    this.BackColorsStyle = BackColorStyle.LinearGradient;
                }
                else
                {
                    this.BackColorsStyle = BackColorStyle.Solid;
                }
                if (UseShadowInHeaderText == "Yes")
                {
                    this.useShadowInHeader = true;
                }
                else
                {
                    this.useShadowInHeader = false;
                }
                // UseOriginalIcon goes through its property, so the holder control is shown or
                // hidden as well.
                if (UseOriginalIcon == "Yes")
                {
                    this.UseOriginalIcon = true;
                }
                else
                {
                    this.UseOriginalIcon = false;
                }


                // These run last, after every field is in place, so the region gets the new radius
                // and the brushes get the new colours, height and opacity.
                changeRegion();
                generatePensAndBrushes();
                Invalidate();
            }
        }

        /// <summary>
        /// Used to parse string from theme file
        /// </summary>
        /// <param name="input">String containing R, G and B values in format R,G,B</param>
        /// <returns>Parsed color</returns>
        public Color parseColors(string input)
        {
            // Splits at the first and last comma. For 71,149,215 the commas sit at indexes 2 and
            // 6, so R is 71, G is the 3 characters from index 3 (149) and B is 215. The result is
            // opaque. With one comma the middle length is -1 and Substring throws. Values above
            // 255 make Color.FromArgb throw. int.Parse accepts surrounding spaces.
            return Color.FromArgb(int.Parse(input.Substring(0, input.IndexOf(','))), int.Parse(input.Substring(input.IndexOf(',') + 1, input.LastIndexOf(',') - input.IndexOf(',') - 1)), int.Parse(input.Substring(input.LastIndexOf(',') + 1)));
        }
        /// <summary>
        /// Generates pens and brushes that are most widely used in drawing functions
        /// </summary>
        public void generatePensAndBrushes()
        {
            // The tools built before are released once their replacements exist.
            IDisposable[] oldTools = { headerGradientBrush, borderPen, headerBrush, primaryFontBrush, secondaryFontBrush_1, secondaryFontBrush_2, backgroundBrush };
            // The header gradient runs vertically from y 0 to headerHeight, with headerOpacity as
            // the alpha of both end colours.
            headerGradientBrush = new LinearGradientBrush(new Point(0, 0), new Point(0, headerHeight), Color.FromArgb(headerOpacity, headerGradientColor1), Color.FromArgb(headerOpacity, headerGradientColor2));
            borderPen = new Pen(borderColor);

            // Both ends share one colour, so this is a flat fill of HeaderColor at headerOpacity
            // alpha, used by the Solid header style.
            headerBrush = new LinearGradientBrush(new Point(0, 0), new Point(0, headerHeight), Color.FromArgb(headerOpacity, headerColor), Color.FromArgb(headerOpacity, headerColor));


            primaryFontBrush = new SolidBrush(primaryFontColor);
            secondaryFontBrush_1 = new SolidBrush(secondaryFontColor_1);
            secondaryFontBrush_2 = new SolidBrush(secondaryFontColor_2);
            // Spans y 0 to the Height at build time; with Height 437, BackGradientColor2 is
            // reached at y 437. It is rebuilt whenever this method runs, including on each paint
            // while the header style is LinearGradient.
            backgroundBrush = new LinearGradientBrush(new Point(0, 0), new Point(0, Height), backGradient1, backGradient2);
            foreach (IDisposable tool in oldTools)
            {
                if (tool != null)
                {
                    tool.Dispose();
                }
            }
        }

        /// <summary>
        /// Used to create default fonts used in immitation
        /// </summary>
        private void createFonts()
        {
            // Sizes are given in pixels. If a font family is not installed, GDI+ substitutes a
            // default font.
            primaryHeaderFont = new Font("Square721 BT", 30, FontStyle.Regular, GraphicsUnit.Pixel);
            secondaryHeaderFont_1 = new Font("Tahoma", 15, FontStyle.Regular, GraphicsUnit.Pixel);
            secondaryHeaderFont_2 = new Font("Tahoma", 12, FontStyle.Regular, GraphicsUnit.Pixel);
        }

        /// <summary>
        /// Sets default colors to the form
        /// </summary>
        private void setDefaultColors()
        {
            borderColor = Color.Black;
            // headerColor carries headerOpacity as alpha, but every brush or pen built from it
            // sets the alpha to headerOpacity again.
            headerColor = Color.FromArgb(headerOpacity, 71, 149, 215);
            primaryFontColor = Color.White;
            secondaryFontColor_1 = Color.White;
            secondaryFontColor_2 = Color.White;
            headerGradientColor1 = Color.Black;
            headerGradientColor2 = Color.FromArgb(71, 149, 215);
            backGradient1 = Color.FromArgb(71, 149, 215);
            backGradient2 = Color.FromArgb(245, 245, 245);
        }
        #endregion
        #region Drawing

        /// <summary>
        /// Paints in layers, each over the previous one: body fill, background image, header fill,
        /// inner border bands, the fading strip under the header, the optional form icon, the
        /// header texts, and last the one-pixel outline.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {

            e.Graphics.TextRenderingHint = TextRenderingHint.ClearTypeGridFit;
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;

            fillBackColor(e.Graphics);
            drawBackgroundImage(e.Graphics);
            fillHeader(e.Graphics);
            drawHeaderLines(e.Graphics);
            drawHeader(e.Graphics);
            // The custom icon is drawn only while the original holder is hidden, so the two never
            // show together.
            if (((doesIconFitInTheForm == true) && (drawIcon == true)) && (useOriginalIcon == false))
            {
                drawFormIcon(e.Graphics);
            }
            drawHeaderTexts(e.Graphics);
            drawBorder(e.Graphics);
        }



        /// <summary>
        /// Tile and Zoom draw nothing, and no layout draws without a BackgroundImage. Tile is the
        /// default layout for a Form.
        /// </summary>
        private void drawBackgroundImage(Graphics e)
        {
            if (this.BackgroundImage == null)
            {
                return;
            }
            switch (this.BackgroundImageLayout)
            {
                case ImageLayout.Center:
                    // Centred horizontally and pushed down by the header. A 708x437 form with a
                    // 100x100 image gives x = 354 - 50 = 304 and y = 218 - 50 + 70 = 238.
                    Point imageLoc = new Point(this.Width / 2 - this.BackgroundImage.Width / 2, this.Height / 2 - this.BackgroundImage.Height / 2 + HeaderHeight);
                    // A new faded copy is made on every paint and disposed right after drawing.
                    using (Bitmap image = MakeTransparentImage(this.BackgroundImage, this.backgroundImageOpacity))
                    {
                        e.DrawImage(image, imageLoc);
                    }
                    break;
                case ImageLayout.None:
                    Point imageLoc1 = new Point(0, this.HeaderHeight);
                    using (Bitmap image = MakeTransparentImage(this.BackgroundImage, this.backgroundImageOpacity))
                    {
                        e.DrawImage(image, imageLoc1);
                    }
                    break;
                case ImageLayout.Stretch:
                    // Starts right of the outline pen and below the header. It spans the width
                    // minus the pen on both sides and the full height below the header; drawBorder
                    // keeps the pen 1 pixel wide.
                    Point imageLoc2 = new Point((int)borderPen.Width, HeaderHeight);
                    using (Bitmap image = MakeTransparentImage(this.BackgroundImage, this.backgroundImageOpacity))
                    {
                        e.DrawImage(image, imageLoc2.X, imageLoc2.Y, this.Width - borderPen.Width * 2, this.Height - HeaderHeight);
                    }
                    break;
                case ImageLayout.Tile:
                    break;
                case ImageLayout.Zoom:
                    break;
            }
        }
        /// <summary>
        /// Fills borderPath, so the body colour stays inside the rounded outline; the Solid style
        /// uses the form's BackColor.
        /// </summary>
        private void fillBackColor(Graphics e)
        {
            if (backColorStyle == BackColorStyle.Solid)
            {
                using (Brush backColorBrush = new SolidBrush(this.BackColor))
                {
                    e.FillPath(backColorBrush, borderPath);
                }
            }
            else if (backColorStyle == BackColorStyle.LinearGradient)
            {
                e.FillPath(backgroundBrush, borderPath);
            }
        }

        private void drawBorder(Graphics e)
        {
            // The width is set to 1 on every paint, and the outline is drawn last so nothing
            // covers it.
            borderPen.Width = 1f;
            e.SmoothingMode = SmoothingMode.AntiAlias;
            e.DrawPath(borderPen, borderPath);
        }

        /// <summary>
        /// Draws three bands, innerBorderWidth wide, in the header colour along the left, right and
        /// bottom edges below the header. A pen is centred on its line, so the left band at x 2
        /// with width 4 covers x 0 to 4. With Width 708 the right band sits at x 704.
        /// </summary>
        private void drawHeaderLines(Graphics e)
        {
            Pen innerBorderPen = new Pen(Color.FromArgb(headerOpacity, headerColor));
            innerBorderPen.Width = innerBorderWidth;
            e.DrawLine(innerBorderPen, new Point(2, headerHeight), new Point(2, this.Height - 3));
            e.DrawLine(innerBorderPen, new Point(Width - (int)innerBorderPen.Width, headerHeight), new Point(Width - (int)innerBorderPen.Width, this.Height - 3));

            // The bottom band runs at y = Height - 4, which is 433 for Height 437.
            e.DrawLine(innerBorderPen, new Point(1, Height - (int)innerBorderPen.Width), new Point(Width, Height - (int)innerBorderPen.Width));
            innerBorderPen.Dispose();
        }

        /// <summary>
        /// Updates region of the form
        /// </summary>
        public void changeRegion()
        {
            // The region takes the full Width x Height rectangle, while borderPath uses one pixel
            // less each way so its 1-pixel stroke lies inside the clip. Both use the current
            // radius, so this must run after every size or radius change.
            regionPath = new GraphicsPath();
            Rectangle rectangle = new Rectangle(0, 0, Width, Height);
            createPath(regionPath, rectangle, radius);
            // Setting Region clips both the drawing and the mouse hit area of the window to the
            // rounded shape.
            Region = new Region(regionPath);



            borderPath = new GraphicsPath();
            Rectangle rectangle2 = new Rectangle(0, 0, Width - 1, Height - 1);
            createPath(borderPath, rectangle2, radius);
        }
        /// <summary>
        /// radius is the width and height of each corner's ellipse, so 20 gives corners with a
        /// 10-pixel radius. AddArc needs a size above 0, so a radius below 1 is drawn as 1, the
        /// squared corners of a maximised form. Right and bottom come from rectangle.Width and
        /// Height rather than Right and Bottom, so the rectangle must start at 0,0, as both
        /// callers do. Each corner is inset one pixel: with Width 708 and radius 20 the top-right
        /// arc starts at x = 687.
        /// </summary>
        private void createPath(GraphicsPath path, Rectangle rectangle, int radius)
        {
            radius = Math.Max(radius, 1);

            //Top left
            path.AddArc(rectangle.X + 1, rectangle.Y + 1, radius, radius, 180, 90);

            //Top right
            path.AddArc(rectangle.Width - radius - 1, rectangle.Y + 1, radius, radius, 270, 90);

            //Bottom right
            path.AddArc(rectangle.Width - radius - 1, rectangle.Height - 1 - radius, radius, radius, 0, 90);

            //Bottom left
            path.AddArc(rectangle.X + 1, rectangle.Height - 1 - radius, radius, radius, 90, 90);

            // Closing the figure joins the bottom-left arc back to the top-left one, which forms
            // the left edge. AddArc joins each arc to the previous one with a line, which forms
            // the other edges.
            path.CloseFigure();
        }

        /// <summary>
        /// Draws FormIcon at 10,10, faded by formIconOpacity, and records its width for title
        /// placement; a null icon draws nothing and leaves the previous width.
        /// </summary>
        private void drawFormIcon(Graphics e)
        {
            if (icon != null)
            {
                headerIconWidth = icon.Width;
                using (Bitmap image = CloudForm.MakeTransparentImage(icon, formIconOpacity))
                {
                    e.DrawImage(image, new Point(10, 10));
                }
            }
        }

        private void drawHeader(Graphics e)
        {
            e.SmoothingMode = SmoothingMode.AntiAlias;
            Color headerGradientColor;

            // The gradient header style takes the strip colour from HeaderGradientColor1; the
            // solid style takes it from HeaderColor.
            if (headerFillStyle == HeaderFillStyle.LinearGradient)
            {
                headerGradientColor = headerGradientColor1;
            }
            else
            {
                headerGradientColor = headerColor;
            }

            // A 2-pixel strip at headerHeight fades from the colour at the left edge to
            // transparent at the middle, and the right half mirrors it. With Width 708, the left
            // part starts at x 3 and is 703 / 2 - 2 = 349 wide; the right part starts at 354 and
            // is 351 wide.
            Brush headerLeftGradientBrush = new LinearGradientBrush(new Point(innerBorderWidth, headerHeight), new Point(Width / 2, headerHeight), Color.FromArgb(headerOpacity, headerGradientColor), Color.FromArgb(0, 0, 0, 0));
            e.FillRectangle(headerLeftGradientBrush, innerBorderWidth - 1, headerHeight, ((Width - (innerBorderWidth + 1)) / 2) - 2, 2);

            Brush headerRightGradientBrush = new LinearGradientBrush(new Point(Width / 2 - 1, headerHeight), new Point(Width - (innerBorderWidth + 1), headerHeight), Color.FromArgb(0, 0, 0, 0), Color.FromArgb(headerOpacity, headerGradientColor));
            e.FillRectangle(headerRightGradientBrush, Width / 2, headerHeight, ((Width - (innerBorderWidth + 1)) / 2), 2);
            headerLeftGradientBrush.Dispose();
            headerRightGradientBrush.Dispose();

            headerGradientBrush.Dispose();
        }
        private void fillHeader(Graphics e)
        {
            // The fill area is borderPath minus everything from headerHeight + 1 downwards, so
            // only the header is filled and its top corners stay rounded.
            Region innerBorder = new Region(borderPath);
            innerBorder.Exclude(new Rectangle(0, headerHeight + 1, Width, Height - headerHeight - 1));

            if (headerFillStyle == HeaderFillStyle.Solid)
            {
                e.FillRegion(headerBrush, innerBorder);
            }
            else if (headerFillStyle == HeaderFillStyle.LinearGradient)
            {
                // Rebuilt on each paint in this style, which also refreshes backgroundBrush for
                // the current Height.
                generatePensAndBrushes();
                e.FillRegion(headerGradientBrush, innerBorder);
            }
            innerBorder.Dispose();
        }
        /// <summary>
        /// Measures the title and both secondary lines, and picks the title position from
        /// headerPlacing. It then places the upper secondary line level with the title's top, and
        /// the lower one an upper-font height plus 2 below it. Last, it draws the optional shadows
        /// and then the texts.
        /// </summary>
        private void drawHeaderTexts(Graphics e)
        {
            e.TextRenderingHint = TextRenderingHint.ClearTypeGridFit;

            // These widths are kept in fields on each paint; the layout below measures the strings
            // again.
            primaryText_Width = (int)e.MeasureString(this.Text, primaryHeaderFont).Width;
            secondaryText1_Width = (int)e.MeasureString(secondaryText_1, secondaryHeaderFont_1).Width;
            secondaryText2_Width = (int)e.MeasureString(secondaryText_2, secondaryHeaderFont_2).Width;

            Point primaryTextLocation = new Point(headerDistanceFromBorderX, headerDistanceFromBorderY);

            switch (this.headerPlacing)
            {
                case HeaderPlacingStyle.Left:
                    if (!useOriginalIcon)
                    {
                        // The title starts after the drawn form icon; headerIconWidth is 0 until
                        // drawFormIcon has run.
                        primaryTextLocation = new Point(headerIconWidth + headerDistanceFromBorderX, headerDistanceFromBorderY);
                    }
                    else
                    {
                        // The title starts after the holder control. With the default holder at x
                        // 12, 53 wide, and an offset of 10, x is 75.
                        primaryTextLocation = new Point(originalIconHolder1.Width + originalIconHolder1.Location.X + headerDistanceFromBorderX, headerDistanceFromBorderY);
                    }
                    break;
                // Centres the title together with the wider secondary line. Width 708, a title 200
                // wide and a widest secondary line of 100 give x = 354 - 150 = 204.
                case HeaderPlacingStyle.Center:
                    int maxValue = 0;
                    if ((int)e.MeasureString(secondaryText_1, secondaryHeaderFont_1).Width > (int)e.MeasureString(secondaryText_2, secondaryHeaderFont_2).Width)
                    {
                        maxValue = (int)e.MeasureString(secondaryText_1, secondaryHeaderFont_1).Width;
                    }
                    else
                    {
                        maxValue = (int)e.MeasureString(secondaryText_2, secondaryHeaderFont_2).Width;
                    }
                    primaryTextLocation = new Point(Width / 2 - ((int)e.MeasureString(this.Text, primaryHeaderFont).Width + maxValue) / 2, headerDistanceFromBorderY);
                    break;

                case HeaderPlacingStyle.Right:
                    // The title ends at the right edge minus the X offset; with Width 708, a title
                    // 200 wide and an offset of 10, it starts at 498.
                    primaryTextLocation = new Point(this.Width - (int)e.MeasureString(this.Text, primaryHeaderFont).Width - headerDistanceFromBorderX, headerDistanceFromBorderY);
                    break;

            }

            int secondary1_X;
            int secondary2_X;

            // For Left and Center placement, both secondary lines start 5 pixels after the end of
            // the title.
            if (headerPlacing != HeaderPlacingStyle.Right)
            {
                secondary1_X = (int)e.MeasureString(this.Text, primaryHeaderFont).Width + primaryTextLocation.X + 5;
                secondary2_X = (int)e.MeasureString(this.Text, primaryHeaderFont).Width + primaryTextLocation.X + 5;
            }
            else
            {
                secondary1_X = Width - (int)e.MeasureString(this.Text, primaryHeaderFont).Width - (int)e.MeasureString(secondaryText_1, secondaryHeaderFont_1).Width - 15;
                secondary2_X = Width - (int)e.MeasureString(this.Text, primaryHeaderFont).Width - (int)e.MeasureString(secondaryText_2, secondaryHeaderFont_2).Width - 15;
            }


            if (useShadowInHeader)
            {
                // Each shadow brush fades vertically from black at alpha 100 to transparent. The
                // shadows are drawn before the texts, so the texts cover them.
                e.DrawString(this.Text, primaryHeaderFont, new LinearGradientBrush(new Point(0, primaryTextLocation.Y), new Point(0, primaryTextLocation.Y + primaryHeaderFont.Height), Color.FromArgb(100, 0, 0, 0), Color.FromArgb(0, 0, 0, 0)), primaryTextLocation.X + shadowDistanceFromTextX, primaryTextLocation.Y + shadowDistanceFromTextY);
                e.DrawString(secondaryText_1, secondaryHeaderFont_1, new LinearGradientBrush(new Point(0, 0), new Point(0, primaryHeaderFont.Height), Color.FromArgb(100, 0, 0, 0), Color.FromArgb(0, 0, 0, 0)), new Point(secondary1_X + shadowDistanceFromTextX, primaryTextLocation.Y + shadowDistanceFromTextY));
                e.DrawString(secondaryText_2, secondaryHeaderFont_2, new LinearGradientBrush(new Point(0, primaryTextLocation.Y + secondaryHeaderFont_1.Height + 2), new Point(0, primaryTextLocation.Y + secondaryHeaderFont_1.Height + 2 + secondaryHeaderFont_1.Height), Color.FromArgb(100, 0, 0, 0), Color.FromArgb(0, 0, 0, 0)), new Point(secondary2_X + shadowDistanceFromTextX, primaryTextLocation.Y + secondaryHeaderFont_1.Height + 2 + shadowDistanceFromTextY));
            }

            e.DrawString(this.Text, primaryHeaderFont, primaryFontBrush, primaryTextLocation);
            e.DrawString(secondaryText_1, secondaryHeaderFont_1, secondaryFontBrush_1, new Point(secondary1_X, primaryTextLocation.Y));
            e.DrawString(secondaryText_2, secondaryHeaderFont_2, secondaryFontBrush_2, new Point(secondary2_X, primaryTextLocation.Y + secondaryHeaderFont_1.Height + 2));
        }
        #endregion
        #region Events management

        /// <summary>
        /// Reshapes the window and right-aligns the caption buttons from Width, all at y = spacing
        /// + 2. With Width 708, 32-pixel buttons and spacing 4: button1 goes to 708 - 108 - 5 =
        /// 595, button2 to 708 - 72 - 5 = 631 and button3 to 708 - 4 - 5 - 32 = 667, all at y 6.
        /// </summary>
        private void CloudForm_SizeChanged(object sender, EventArgs e)
        {
            changeRegion();
            checkIfTextFitsTheSize();
            cloudFormCaptionButton1.Location = new Point(Width - (cloudFormCaptionButton2.Width + cloudFormCaptionButton3.Width + cloudFormCaptionButton1.Width + captionButtonSpacing * 3) - 5, captionButtonSpacing + 2);
            cloudFormCaptionButton2.Location = new Point(Width - (cloudFormCaptionButton3.Width + cloudFormCaptionButton1.Width + captionButtonSpacing * 2) - 5, captionButtonSpacing + 2);
            cloudFormCaptionButton3.Location = new Point(Width - captionButtonSpacing - 5 - cloudFormCaptionButton1.Width, captionButtonSpacing + 2);
        }


        private void checkIfTextFitsTheSize()
        {
        }

        /// <summary>
        /// drawHeaderTexts paints the title, so a text change needs only a repaint.
        /// </summary>
        private void CloudForm_TextChanged(object sender, EventArgs e)
        {
            Invalidate();
        }

        /// <summary>
        /// Gives a strip added to the form the custom renderer while that option is on. The match
        /// is on the exact type name, so subclasses of the strip types are not matched.
        /// </summary>
        private void CloudForm_ControlAdded(object sender, ControlEventArgs e)
        {
            if (useCloudToolstripRenderer)
            {
                
                    if (e.Control.GetType().Name == "ToolStrip")
                    {
                        ToolStrip strip = e.Control as ToolStrip;
                        strip.Renderer = new CloudToolstripRenderer();
                    }
                    if (e.Control.GetType().Name == "StatusStrip")
                    {
                        StatusStrip strip = e.Control as StatusStrip;
                        strip.Renderer = new CloudToolstripRenderer();
                    }
                    if (e.Control.GetType().Name == "MenuStrip")
                    {
                        MenuStrip strip = e.Control as MenuStrip;
                        strip.Renderer = new CloudToolstripRenderer();
                    }
                }
            else
            {
                //Nothing to do
            }

        }
        #endregion

        #region Double and formwindowstate events

        /// <summary>
        /// Relays the holder's click as the form's OriginalIconHolderClicked event.
        /// </summary>
        private void originalIconHolder1_Click(object sender, EventArgs e)
        {
            OnOriginalIconHolderClicked(new EventArgs());
        }

        /// <summary>
        /// Subclasses can override this to react without subscribing; the null check covers the
        /// case of no subscribers.
        /// </summary>
        protected virtual void OnOriginalIconHolderClicked(EventArgs e)
        {
            if (OriginalIconHolderClicked != null)
                OriginalIconHolderClicked(this, e);
        }

        /// <summary>
        /// Raised when the original icon holder control is clicked.
        /// </summary>
        public event EventHandler OriginalIconHolderClicked;

        public Boolean AnimateFormIconHolder
        {
            // Passes straight through to the holder control's setting; the form keeps no copy of
            // it.
            get { return originalIconHolder1.AnimationsEnaled; }
            set { originalIconHolder1.AnimationsEnaled = value; }
        }

        /// <summary>
        /// A double-click toggles between the maximized and normal state; unlike caption button2,
        /// it leaves radius as it is.
        /// </summary>
        private void CloudForm_DoubleClick(object sender, EventArgs e)
        {
            if (this.WindowState == FormWindowState.Maximized)
            {
                this.WindowState = FormWindowState.Normal;
            }
            else
            {
                this.WindowState = FormWindowState.Maximized;
            }
        }

        /// <summary>
        /// Keeps the form at least 10 pixels wide and headerHeight tall. Setting Size raises Resize
        /// again, and that second pass finds the size within the limits. It then records the
        /// maximized state that CloudForm_MouseMove reads.
        /// </summary>
        private void CloudForm_Resize(object sender, EventArgs e)
        {
            if (Width < 10)
            {
                this.Size = new Size(10, Height);
            }
            if (Height < headerHeight)
            {
                this.Size = new Size(Width, headerHeight);
            }

            if (WindowState == FormWindowState.Maximized)
            {
                isOnMaximizedMode = true;
            }
            else
            {
                isOnMaximizedMode = false;
            }
        }

        #endregion

        /// <summary>
        /// Transforms image so it have a alpha channel (transparent)
        /// </summary>
        /// <param name="image">Image to transform</param>
        /// <param name="alpha">Opacity of the image, between 0.0 and 1.0</param>
        /// <returns></returns>
        private static Bitmap MakeTransparentImage(Image image, float alpha)
        {
            if (image == null)
                throw new ArgumentNullException("image");
            if ((alpha < 0.0f) || (alpha > 1.0f))
                throw new ArgumentOutOfRangeException("alpha", "Must be between 0.0 and 1.0.");

            System.Drawing.Imaging.ColorMatrix cm = new System.Drawing.Imaging.ColorMatrix();

            // A new ColorMatrix is the identity, so setting only the alpha scale keeps colours and
            // multiplies each pixel's alpha by alpha, the opacity: 1.0 leaves the image unchanged,
            // 0.75 keeps 75% of the alpha and 0.0 hides it.
            cm.Matrix33 = alpha;

            // The result is a new 32-bit ARGB bitmap of the same size, owned by the caller, who
            // must dispose it; the callers here do so with using.
            Bitmap transparentBitmap = new Bitmap(image.Width, image.Height, System.Drawing.Imaging.PixelFormat.Format32bppArgb);

            using (System.Drawing.Imaging.ImageAttributes imageAttributes = new System.Drawing.Imaging.ImageAttributes())
            {
                imageAttributes.SetColorMatrix(cm);

                using (Graphics g = Graphics.FromImage(transparentBitmap))
                {
                    // Draws the whole source image through the attributes, so the alpha scale
                    // applies to every pixel.
                    g.DrawImage(image,
                        new Rectangle(Point.Empty, new Size(image.Width, image.Height)),
                        0, 0, image.Width, image.Height, GraphicsUnit.Pixel, imageAttributes);
                }
            }
            return transparentBitmap;
        }

        /// <summary>
        /// drawBackgroundImage reads the image and its layout at paint time, so this handler and
        /// the layout handler below only repaint.
        /// </summary>
        private void CloudForm_BackgroundImageChanged(object sender, EventArgs e)
        {
            this.Invalidate();
        }

        private void CloudForm_BackgroundImageLayoutChanged(object sender, EventArgs e)
        {
            this.Invalidate();
        }

        private void cloudFormCaptionButton1_ButtonClicked(object sender, EventArgs e)
        {
            WindowState = FormWindowState.Minimized;
        }

        /// <summary>
        /// Toggles the maximized state together with the corners. Maximizing sets radius to 1,
        /// which createPath draws as square corners, and leaves backupRadius unchanged. Restoring
        /// calls BackupRadius to bring the saved radius back.
        /// </summary>
        private void cloudFormCaptionButton2_ButtonClicked(object sender, EventArgs e)
        {
            if (WindowState == FormWindowState.Maximized)
            {
                WindowState = FormWindowState.Normal;
                BackupRadius();
            }
            else
            {
                WindowState = FormWindowState.Maximized;
                this.radius = 1;
                changeRegion();
                generatePensAndBrushes();
                Invalidate();
            }
        }

        private void cloudFormCaptionButton3_ButtonClicked(object sender, EventArgs e)
        {
            Close();
        }
    }
}
