using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Windows.Forms;
using System.Drawing.Design;

namespace CloudToolkitN6
{
    /// <summary>
    /// ButtonList Control
    /// </summary>
    [ToolboxBitmapAttribute(typeof(resfinder), "CloudToolkitN6.cloudbuttonlistcontrol.png")]
    public class CloudButtonListControl : System.Windows.Forms.Panel
    {
        /// <summary>
        /// Gets or sets a value indicating whether [use standard height].
        /// </summary>
        /// <value>
        /// 	<c>true</c> if [use standard height]; otherwise, <c>false</c>.
        /// </value>
        private bool useStandardHeight = true;


        /// <summary>
        /// Gets or sets the standard height.
        /// </summary>
        /// <value>
        /// The standard height.
        /// </value>
        private int standardHeight = 20;


        //#################################################################################
        // Brushes for Button Design
        //#################################################################################
        private Brush buttonDesignBrush;
        private Brush buttonDesignBrushMouseOn;


        //#################################################################################
        // Area Calculation ... YIndex
        //#################################################################################
        private int lastYIndex = 0;
        /// <summary>
        /// The index of the last stacked button; subtracting it from lastYIndex gives the y where
        /// the next slot would start.
        /// </summary>
        private int indexDecrease = 0;


        //#################################################################################
        // Coordinates
        //#################################################################################
        private Rectangle buttonRectangle;

        /// <summary>
        /// Designer components
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Initializes a new instance of the <see cref="CloudButtonListControl"/> class.
        /// </summary>
        public CloudButtonListControl()
        {
            this.InitializeComponent();

            //##################################################################
            // Styles
            //##################################################################
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            this.SetStyle(ControlStyles.UserPaint, true);
            this.BackColor = Color.Transparent;

            this.buttonDesignBrush = new SolidBrush(Color.FromArgb(162, 204, 255));
            this.buttonDesignBrushMouseOn = new SolidBrush(Color.FromArgb(140, 184, 238));

        }

        /// <summary>
        /// Releases the used resources.
        /// </summary>
        /// <param name="disposing">true to release managed resources.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing)
            {
                this.buttonDesignBrush.Dispose();
                this.buttonDesignBrushMouseOn.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Initializes the control's components.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.Size = new Size(170, 352);
            this.MouseMove += new MouseEventHandler(this.CloudButtonListControl_MouseMove);
            this.ControlAdded += new ControlEventHandler(this.CloudButtonList_ControlAdded);
            this.SizeChanged += new EventHandler(this.CloudButtonListControl_SizeChanged);
            this.ResumeLayout(false);
        }



        #region Setter & Getters
        /// <summary>
        /// Gets or sets a value indicating whether [use standard height].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [use standard height]; otherwise, <c>false</c>.
        /// </value>
        public bool UseStandardHeight
        {
            get { return this.useStandardHeight; }
            set
            {
                try
                {
                    this.useStandardHeight = value;
                    // Turning the standard height off does not restore the heights buttons had
                    // before.
                    this.sortItems();
                }
                catch { }
            }
        }

        /// <summary>
        /// Gets or sets the height of the standard.
        /// </summary>
        /// <value>
        /// The height of the standard.
        /// </value>
        public int StandardHeight
        {
            get { return this.standardHeight; }
            set
            {
                try
                {
                    this.standardHeight = value;
                    this.sortItems();
                }
                catch { }
            }
        }
        #endregion

        /// <summary>
        /// Adds the button.
        /// </summary>
        /// <param name="buttonToAdd">The button to add.</param>
        public void AddButton(CloudButton buttonToAdd)
        {
            try
            {
                // Controls.Add raises ControlAdded, which already applies the standard height and
                // re-sorts; the lines below do the same again.
                this.Controls.Add(buttonToAdd);

                if (this.useStandardHeight)
                {
                    // Relies on the new control being appended last in Controls.
                    this.Controls[this.Controls.Count - 1].Height = this.standardHeight;
                }
                this.sortItems();
            }
            catch { }
        }


        /// <summary>
        /// Sorts the items.
        /// </summary>
        public void sortItems()
        {
            try
            {

                int tempLastYIndex = 0;
                for (int i = 0; i < this.Controls.Count; i++)
                {
                    // Matched by a substring of the type's full name. Any other control keeps its
                    // own position and size, but still counts in the index i used below.
                    if (this.Controls[i].GetType().ToString().Contains("CloudButton") || this.Controls[i].GetType().ToString().Contains("CloudStartMenuButton"))
                    {
                        // Each button moves up by its index, so neighbours overlap by one pixel
                        // and share a border line; with height 20 they land at y 0, 19 and 38.
                        this.Controls[i].Location = new Point(0, tempLastYIndex - i);

                        // Each button is stretched to the panel's width. It keeps its own height
                        // unless UseStandardHeight applies, which sets it before the next slot.
                        this.Controls[i].Size = new Size(this.Width, this.Controls[i].Height);

                        if (useStandardHeight)
                        {
                            if (Controls[i].Height != this.standardHeight)
                            {
                                Controls[i].Height = this.standardHeight;
                            }
                        }

                        tempLastYIndex += this.Controls[i].Height;

                        // Updated only for matching controls; with no buttons the values from the
                        // previous call remain, 0 at first.
                        this.lastYIndex = tempLastYIndex;
                        this.indexDecrease = i;
                    }
                }

            }
            catch { }

            //Create Button Area...
            this.buttonRectangle = new Rectangle(0, this.lastYIndex - this.indexDecrease, this.Width, this.standardHeight);
        }
        #region Events
        /// <summary>
        /// Cs the control added.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.ControlEventArgs"/> instance containing the event data.</param>
        private void CloudButtonList_ControlAdded(object sender, ControlEventArgs e)
        {
            // ControlAdded fires for any control, so the standard height is forced on whatever was
            // just added, button or not.
            if (this.useStandardHeight)
            {
                this.Controls[this.Controls.Count - 1].Height = this.standardHeight;
            }
            this.sortItems();

        }

        /// <summary>
        /// Handles the SizeChanged event of the CloudButtonListControl control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void CloudButtonListControl_SizeChanged(object sender, EventArgs e)
        {
            this.sortItems();
        }

        /// <summary>
        /// base.OnPaint is not called, so handlers attached to the Paint event are never raised.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
        }
        #endregion

        private void CloudButtonListControl_MouseMove(object sender, MouseEventArgs e)
        {
        }
    }

}
