/*
 * A scrolling chat panel: AddMessage queues a message in a Renderer, and timerRender ticks have
 * that Renderer draw queued items into a tall off-screen bitmap through the shared graphics object
 * until Render returns false. Paint fills the background, draws that bitmap shifted by roll, then
 * lays a fade over the top 50 pixels. The roll offset is changed by the render timer, the roll
 * timer and the two arrow clicks, and a larger roll moves the content upward. AddMessage and
 * painting depend on Load having created the renderer, the bitmap and its Graphics.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace CloudToolkitN6
{
    [ToolboxBitmap(typeof(resfinder), "CloudToolkitN6.cloudchat.png")]
    public class CloudChat : UserControl
    {
        private System.Windows.Forms.Timer timerRender;
        private System.Windows.Forms.Timer timerRoll;
        private System.Windows.Forms.PictureBox pictureBoxUp;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.PictureBox pictureBoxDown;

        private IContainer components = null;
        private Color borderColor = Color.White;
        private int borderWidth = 1;
        /// <summary>
        /// Created with borderPen by implementDrawingTools, so the two are either both null or both
        /// set.
        /// </summary>
        private Brush backgroundBrush;
        private Pen borderPen;
        private Graphics graphics;
        /// <summary>
        /// Created in Load with this control, and fed items by AddMessage.
        /// </summary>
        private Renderer renderer;

        /// <summary>
        /// Off-screen canvas that the renderer draws into via graphics; Paint copies it onto the
        /// control at an offset set by roll.
        /// </summary>
        private Bitmap graphicArea;

        private Point mouseHoldingPoint;
        /// <summary>
        /// Vertical scroll offset in pixels; it has no clamp here, so arrow clicks can push it
        /// negative or past the drawn content.
        /// </summary>
        private int roll = 0;
        int counter;

        public CloudChat()
        {
            InitializeComponent();
            // User painting with optimized double buffering and no separate background erase lets
            // the 10 ms timers repaint without flicker.
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            SetStyle(ControlStyles.UserPaint, true);
            this.BackColor = Color.Black;
        }

        #region properties and methods
        public Color BorderColor
        {
            get { return borderColor; }
            set
            {
                borderColor = value;
                updateControlGraphics();
            }
        }

        public int BorderWidth
        {
            get { return borderWidth; }
            set
            {
                borderWidth = value;
                updateControlGraphics();
            }
        }

        private void implementDrawingTools()
        {
            // Checking only the pen is enough because both tools are always created together; on
            // the first call there is nothing to dispose.
            if (borderPen != null)
            {
                backgroundBrush.Dispose();
                borderPen.Dispose();
            }
            // The brush takes BackColor at the time of the call, so a later BackColor change shows
            // only after another call here.
            backgroundBrush = new SolidBrush(this.BackColor);
            borderPen = new Pen(borderColor);
            borderPen.Width = borderWidth;
        }

        private void updateControlGraphics()
        {
            implementDrawingTools();
            this.Invalidate();
        }

        private void CloudChat_Paint(object sender, PaintEventArgs e)
        {
            fillBackground(e);
            // The bitmap's top edge sits at Height - 32 - roll: with the designer height 386 it
            // starts at y 354 when roll is 0, and at 330 once roll reaches 24.
            e.Graphics.DrawImage(graphicArea, new Point(0, this.Height - 32 - roll));
            drawTopGradient(e);
        }

        private void drawTopGradient(PaintEventArgs e)
        {
            // Goes from opaque black at y 0 to fully transparent at y 50, so lines moving up fade
            // out under it.
            Brush topRect = new LinearGradientBrush(
            new Point(0,0), new Point(0, 50),
            Color.Black,Color.FromArgb(0, 0, 0, 0));

            e.Graphics.FillRectangle(topRect, new Rectangle(0,0,e.ClipRectangle.Width,50));
            topRect.Dispose();
        }

        private void fillBackground(PaintEventArgs e)
        {
            // Fills only the clip rectangle, the area being repainted.
            e.Graphics.FillRectangle(backgroundBrush, e.ClipRectangle);
        }

        private void drawBorder(PaintEventArgs e)
        {
            e.Graphics.DrawRectangle(borderPen, e.ClipRectangle);
        }
        #endregion

        /// <summary>
        /// Shows the up and down arrows from imageList1 (ArrowUp.png at 2, ArrowDown.png at 0).
        /// </summary>
        private void loadArrowBitmaps()
        {
            pictureBoxUp.Image = imageList1.Images[2];
            pictureBoxDown.Image = imageList1.Images[0];
        }

        private void CloudChat_Load(object sender, EventArgs e)
        {
            this.BackColor = Color.Black;
            // Runs after BackColor is set to black so the background brush gets that colour.
            implementDrawingTools();

            renderer = new Renderer(this);

            // Its width is fixed at the control width when Load runs, and later resizes do not
            // change it.
            graphicArea = new Bitmap(this.Width, 20000);
            graphics = Graphics.FromImage(graphicArea);
            loadArrowBitmaps();
        }

        public void AddMessage(string text, string sender)
        {
            // Queues the text with white and gold colours, then starts timerRoll to nudge the view
            // up and timerRender to draw the new item.
            renderer.addToQueue(new TextItem(text, sender, Color.White, Color.Gold, this));
            timerRoll.Start();
            timerRender.Start();
        }

        #region events
        private void timerRender_Tick(object sender, EventArgs e)
        {
            // IsOverBorders is cleared after each 8-pixel step, so each time the renderer sets it
            // the view scrolls once.
            if(renderer.IsOverBorders)
            {
                roll = roll + 8;
                renderer.IsOverBorders = false;
            }
            // Render returning false stops the ticks until the next AddMessage starts them again.
            if (!renderer.Render(graphics)) timerRender.Stop();
        }
        #endregion

        public string timerState()
        {
            // Gives "True" or "False" depending on whether the render timer is running.
            return timerRender.Enabled.ToString();
        }

        private void CloudChat_MouseDown(object sender, MouseEventArgs e)
        {
            mouseHoldingPoint = e.Location;
        }

        /// <summary>
        /// The down arrow: moves the content up by 10 pixels, towards the newest lines.
        /// </summary>
        private void pictureBoxDown_Click(object sender, EventArgs e)
        {
            roll = roll + 10;
            this.Invalidate();
        }

        /// <summary>
        /// The up arrow: moves the content down by 10 pixels, bringing older lines back into view.
        /// </summary>
        private void pictureBoxUp_Click(object sender, EventArgs e)
        {
            roll = roll - 10;
            this.Invalidate();
        }

        private void timerRoll_Tick(object sender, EventArgs e)
        {
            counter = counter + 1;
            // Ticks 1 and 2 add 8 pixels each and tick 3 stops the timer and resets counter, so
            // each run scrolls 16 pixels.
            if (counter < 3)
            {
                roll = roll + 8 ;
            }
            else
            {
                timerRoll.Stop();
                counter = 0;
            }
        }

        #region Visual Studio generated stuff
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // The 20000-pixel bitmap and its Graphics exist once Load has run.
            if (disposing && graphics != null)
            {
                // The Graphics draws onto graphicArea, so it is released before the bitmap.
                graphics.Dispose();
                graphicArea.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer setup: both timers tick every 10 ms, the arrow boxes sit at x 500 near the
        /// bottom, and the image list comes from the resource stream.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CloudChat));
            this.timerRender = new System.Windows.Forms.Timer(this.components);
            this.timerRoll = new System.Windows.Forms.Timer(this.components);
            this.pictureBoxUp = new System.Windows.Forms.PictureBox();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.pictureBoxDown = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxUp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDown)).BeginInit();
            this.SuspendLayout();
            // 
            // timerRender
            // 
            this.timerRender.Interval = 10;
            this.timerRender.Tick += new System.EventHandler(this.timerRender_Tick);
            // 
            // timerRoll
            // 
            this.timerRoll.Interval = 10;
            this.timerRoll.Tick += new System.EventHandler(this.timerRoll_Tick);
            // 
            // pictureBoxUp
            // 
            this.pictureBoxUp.Location = new System.Drawing.Point(500, 352);
            this.pictureBoxUp.Name = "pictureBoxUp";
            this.pictureBoxUp.Size = new System.Drawing.Size(14, 10);
            this.pictureBoxUp.TabIndex = 0;
            this.pictureBoxUp.TabStop = false;
            this.pictureBoxUp.Click += new System.EventHandler(this.pictureBoxUp_Click);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "ArrowDown.png");
            this.imageList1.Images.SetKeyName(1, "ArrowDown_Selected.png");
            this.imageList1.Images.SetKeyName(2, "ArrowUp.png");
            this.imageList1.Images.SetKeyName(3, "ArrowUp_Selected.png");
            // 
            // pictureBoxDown
            // 
            this.pictureBoxDown.Location = new System.Drawing.Point(500, 365);
            this.pictureBoxDown.Name = "pictureBoxDown";
            this.pictureBoxDown.Size = new System.Drawing.Size(14, 10);
            this.pictureBoxDown.TabIndex = 1;
            this.pictureBoxDown.TabStop = false;
            this.pictureBoxDown.Click += new System.EventHandler(this.pictureBoxDown_Click);
            // 
            // CloudChat
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pictureBoxDown);
            this.Controls.Add(this.pictureBoxUp);
            this.Name = "CloudChat";
            this.Size = new System.Drawing.Size(527, 386);
            this.Load += new System.EventHandler(this.CloudChat_Load);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.CloudChat_MouseDown);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.CloudChat_Paint);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxUp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDown)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }

    
}
