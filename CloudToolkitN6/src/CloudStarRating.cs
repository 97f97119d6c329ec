/*
 * Shows a five-star rating made of five picture boxes whose images are swapped from one image
 * list. Mouse events on each star set either a hover count or a selected count. Both paths end in
 * updateStars, which redraws every star from those two counts and the disabled flag. Only the
 * selected path raises ValueChanged. Losing focus switches the stars to the grey images until the
 * pointer enters the control again.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace CloudToolkitN6
{
    /// <summary>
    /// Five clickable stars. Stars holds the selected count, and ValueChanged fires on every
    /// selection, whether it comes from a click or from code.
    /// </summary>
    [ToolboxBitmap(typeof(resfinder), "CloudToolkitN6.cloudstarrating.png")]
    public class CloudStarRating : UserControl
    {
        /// <summary>
        /// Placed left to right at x = 5, 26, 47, 68 and 89, each 22 by 18 pixels, so neighbouring
        /// stars overlap by one pixel.
        /// </summary>
        private System.Windows.Forms.PictureBox star1;
        private System.Windows.Forms.PictureBox star2;
        private System.Windows.Forms.PictureBox star3;
        private System.Windows.Forms.PictureBox star4;
        private System.Windows.Forms.PictureBox star5;
        /// <summary>
        /// Holds the six star images. updateStars picks them by index, so the order of key names
        /// set in InitializeComponent must be kept.
        /// </summary>
        private System.Windows.Forms.ImageList imageList1;
        /// <summary>
        /// Holds star1..star5 at indices 0..4, so a count of n covers indices 0..n-1, counting from
        /// the left.
        /// </summary>
        private PictureBox[] stars;

        private IContainer components = null;
        /// <summary>
        /// 0 means no star is hovered. It returns to 0 whenever the pointer leaves a star, and
        /// updateStars clears it while disabled.
        /// </summary>
        private int starCountHovered = 0;
        /// <summary>
        /// Stored exactly as given, with no range check. A value of 0 shows every star with the
        /// empty image.
        /// </summary>
        private int starCountSelected = 0;

        /// <summary>
        /// Leave sets it and MouseEnter on the control clears it. While set, updateStars uses the
        /// disabled images.
        /// </summary>
        private bool isDisabled = false;

        public CloudStarRating()
        {
            InitializeComponent();
            // This must follow InitializeComponent, because the star fields are null until it has
            // run.
            stars = new PictureBox[5];
            stars[0] = star1;
            stars[1] = star2;
            stars[2] = star3;
            stars[3] = star4;
            stars[4] = star5;
        }

        #region events
        /// <summary>
        /// Each star's MouseEnter hovers every star up to and including itself.
        /// </summary>
        private void star1_MouseEnter(object sender, EventArgs e)
        {
            setStarCount_Hovered(1, true);
        }

        private void star2_MouseEnter(object sender, EventArgs e)
        {
            setStarCount_Hovered(2, true);
        }

        private void star3_MouseEnter(object sender, EventArgs e)
        {
            setStarCount_Hovered(3, true);
        }

        private void star4_MouseEnter(object sender, EventArgs e)
        {
            setStarCount_Hovered(4, true);
        }

        private void star5_MouseEnter(object sender, EventArgs e)
        {
            setStarCount_Hovered(5, true);
        }

        /// <summary>
        /// The selection is set on MouseDown rather than Click, and the count equals the star's
        /// position.
        /// </summary>
        private void star1_MouseDown(object sender, MouseEventArgs e)
        {
            setStarCount_Selected(1, true);
        }

        private void star2_MouseDown(object sender, MouseEventArgs e)
        {
            setStarCount_Selected(2, true);
        }

        private void star3_MouseDown(object sender, MouseEventArgs e)
        {
            setStarCount_Selected(3, true);
        }

        private void star4_MouseDown(object sender, MouseEventArgs e)
        {
            setStarCount_Selected(4, true);
        }

        private void star5_MouseDown(object sender, MouseEventArgs e)
        {
            setStarCount_Selected(5, true);
        }
        #endregion
        /// <summary>
        /// Raised after the star images are updated, with empty EventArgs, so handlers read the new
        /// count back through Stars.
        /// </summary>
        public event EventHandler ValueChanged;
        protected virtual void OnValueChanged(EventArgs e)
        {

            // With no subscribers the event is null, and nothing is raised.
            if (ValueChanged != null)
            {
                ValueChanged(this, e);
            }
        }
        /// <summary>
        /// Raises ValueChanged on every call, even when the count is the same as before.
        /// </summary>
        private void setStarCount_Selected(int count, bool update)
        {
            this.starCountSelected = count;
            // With update false, only the count changes and the images stay as they are until the
            // next updateStars. Every caller here passes true.
            if(update)
                this.updateStars();
            OnValueChanged(new EventArgs());
        }

        /// <summary>
        /// Hover changes only redraw the stars and never raise ValueChanged.
        /// </summary>
        private void setStarCount_Hovered(int count, bool update)
        {
            this.starCountHovered = count;
            if (update)
                this.updateStars();
        }


        /// <summary>
        /// The layers are drawn in order: empty images, then selected ones, then the hover overlay,
        /// so a hover shows on top of the selection. Image indices follow the key names set in
        /// InitializeComponent: 0 plain, 1 blue hover, 2 disabled, 4 selected, 5 selected disabled.
        /// </summary>
        private void updateStars()
        {
            // Any exception thrown while the images are set is caught and ignored, and the images
            // assigned before it stay. A count above 5 indexes past the array in this way.
            try
            {
                // This first pass resets every star, so stars beyond the current counts lose any
                // earlier selected or hover image.
                for (int i = 0; i < stars.Length; i++)
                {
                    if (!isDisabled)
                    {
                        stars[i].Image = imageList1.Images[0];
                    }
                    else
                    {
                        stars[i].Image = imageList1.Images[2];
                    }
                }
                // Example: enabled, with 2 selected and 3 hovered, indices 0 and 1 take the
                // selected image here. The hover loop then turns indices 0 to 2 blue, which leaves
                // 3 and 4 plain.
                for (int i = 0; i < starCountSelected; i++)
                {
                    if (!isDisabled)
                    {
                        stars[i].Image = imageList1.Images[4];
                    }
                    else
                    {
                        stars[i].Image = imageList1.Images[5];
                    }
                }
                if(starCountSelected < stars.Length)
                {
                    for (int i = starCountSelected; i < stars.Length - starCountSelected; i++)
                    {
                        if (!isDisabled)
                        {
                            stars[i].Image = imageList1.Images[0];
                        }
                        else
                        {
                            stars[i].Image = imageList1.Images[2];
                        }
                    }
                }
                // While disabled, the hover count is cleared rather than drawn, so re-enabling
                // does not bring back an old hover.
                if (!isDisabled)
                {
                    // The hover image replaces the selected image on the same star, so the
                    // selection stays hidden under the pointer until the hover clears.
                    for(int i=0; i < starCountHovered; i++)
                    {
                        stars[i].Image = imageList1.Images[1];
                    }
                }
                else
                {
                    starCountHovered = 0;
                }
                
            }
            catch
            {
            }
            
        }

        private void CloudStarRating_Load(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Leave fires when focus leaves the control. It switches the stars to the disabled images
        /// until the mouse enters again.
        /// </summary>
        private void CloudStarRating_Leave(object sender, EventArgs e)
        {
            isDisabled = true;
            this.updateStars();
        }

        private void CloudStarRating_MouseEnter(object sender, EventArgs e)
        {
            // Redraws only when leaving the disabled state, so entering an already enabled control
            // changes nothing.
            if (isDisabled)
            {
                isDisabled = false;
                this.updateStars();
            }
        }

        /// <summary>
        /// Setting Stars redraws the stars and raises ValueChanged, the same as a click does.
        /// </summary>
        public int Stars
        {
            get { return starCountSelected; }
            // The value is passed on unchecked, with the same effects as a click on that star
            // position.
            set { this.setStarCount_Selected(value, true); }
        }

        /// <summary>
        /// Leaving any star clears the hover. Moving onto a neighbouring star sets the hover again
        /// through that star's MouseEnter.
        /// </summary>
        private void star1_MouseLeave(object sender, EventArgs e)
        {
            setStarCount_Hovered(0, true);
        }

        private void CloudStarRating_MouseLeave(object sender, EventArgs e)
        {
            
        }

        private void star2_MouseLeave(object sender, EventArgs e)
        {
            setStarCount_Hovered(0, true);
        }

        private void star3_MouseLeave(object sender, EventArgs e)
        {
            setStarCount_Hovered(0, true);
        }

        private void star4_MouseLeave(object sender, EventArgs e)
        {
            setStarCount_Hovered(0, true);
        }

        private void star5_MouseLeave(object sender, EventArgs e)
        {
            setStarCount_Hovered(0, true);
        }

        #region Visual Studio generated stuff
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                // The image list is disposed through the container. The picture boxes are child
                // controls, and base.Dispose disposes them.
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Loads the image list from the resources and places the five stars. It wires each star's
        /// MouseEnter, MouseLeave and MouseDown to the handler with the matching number. Changes to
        /// the stars or the image order must keep updateStars' indices in step.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CloudStarRating));
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.star5 = new System.Windows.Forms.PictureBox();
            this.star4 = new System.Windows.Forms.PictureBox();
            this.star3 = new System.Windows.Forms.PictureBox();
            this.star2 = new System.Windows.Forms.PictureBox();
            this.star1 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.star5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.star4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.star3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.star2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.star1)).BeginInit();
            this.SuspendLayout();
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "Star_Hover.png");
            this.imageList1.Images.SetKeyName(1, "star_HoverBlue.png");
            this.imageList1.Images.SetKeyName(2, "Star_HoverDisabled.png");
            this.imageList1.Images.SetKeyName(3, "Star_HoverGolden.png");
            this.imageList1.Images.SetKeyName(4, "star_selected.png");
            this.imageList1.Images.SetKeyName(5, "star_selectedDisabled.png");
            // 
            // star5
            // 
            this.star5.Image = ((System.Drawing.Image)(resources.GetObject("star5.Image")));
            this.star5.Location = new System.Drawing.Point(89, 5);
            this.star5.Name = "star5";
            this.star5.Size = new System.Drawing.Size(22, 18);
            this.star5.TabIndex = 4;
            this.star5.TabStop = false;
            this.star5.MouseLeave += new System.EventHandler(this.star5_MouseLeave);
            this.star5.MouseDown += new System.Windows.Forms.MouseEventHandler(this.star5_MouseDown);
            this.star5.MouseEnter += new System.EventHandler(this.star5_MouseEnter);
            // 
            // star4
            // 
            this.star4.Image = ((System.Drawing.Image)(resources.GetObject("star4.Image")));
            this.star4.Location = new System.Drawing.Point(68, 5);
            this.star4.Name = "star4";
            this.star4.Size = new System.Drawing.Size(22, 18);
            this.star4.TabIndex = 3;
            this.star4.TabStop = false;
            this.star4.MouseLeave += new System.EventHandler(this.star4_MouseLeave);
            this.star4.MouseDown += new System.Windows.Forms.MouseEventHandler(this.star4_MouseDown);
            this.star4.MouseEnter += new System.EventHandler(this.star4_MouseEnter);
            // 
            // star3
            // 
            this.star3.Image = ((System.Drawing.Image)(resources.GetObject("star3.Image")));
            this.star3.Location = new System.Drawing.Point(47, 5);
            this.star3.Name = "star3";
            this.star3.Size = new System.Drawing.Size(22, 18);
            this.star3.TabIndex = 2;
            this.star3.TabStop = false;
            this.star3.MouseLeave += new System.EventHandler(this.star3_MouseLeave);
            this.star3.MouseDown += new System.Windows.Forms.MouseEventHandler(this.star3_MouseDown);
            this.star3.MouseEnter += new System.EventHandler(this.star3_MouseEnter);
            // 
            // star2
            // 
            this.star2.Image = ((System.Drawing.Image)(resources.GetObject("star2.Image")));
            this.star2.Location = new System.Drawing.Point(26, 5);
            this.star2.Name = "star2";
            this.star2.Size = new System.Drawing.Size(22, 18);
            this.star2.TabIndex = 1;
            this.star2.TabStop = false;
            this.star2.MouseLeave += new System.EventHandler(this.star2_MouseLeave);
            this.star2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.star2_MouseDown);
            this.star2.MouseEnter += new System.EventHandler(this.star2_MouseEnter);
            // 
            // star1
            // 
            this.star1.Image = ((System.Drawing.Image)(resources.GetObject("star1.Image")));
            this.star1.Location = new System.Drawing.Point(5, 5);
            this.star1.Name = "star1";
            this.star1.Size = new System.Drawing.Size(22, 18);
            this.star1.TabIndex = 0;
            this.star1.TabStop = false;
            this.star1.MouseLeave += new System.EventHandler(this.star1_MouseLeave);
            this.star1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.star1_MouseDown);
            this.star1.MouseEnter += new System.EventHandler(this.star1_MouseEnter);
            // 
            // CloudStarRating
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.star5);
            this.Controls.Add(this.star4);
            this.Controls.Add(this.star3);
            this.Controls.Add(this.star2);
            this.Controls.Add(this.star1);
            this.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Name = "CloudStarRating";
            this.Size = new System.Drawing.Size(117, 28);
            this.Load += new System.EventHandler(this.CloudStarRating_Load);
            this.Leave += new System.EventHandler(this.CloudStarRating_Leave);
            this.MouseEnter += new System.EventHandler(this.CloudStarRating_MouseEnter);
            this.MouseLeave += new System.EventHandler(this.CloudStarRating_MouseLeave);
            ((System.ComponentModel.ISupportInitialize)(this.star5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.star4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.star3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.star2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.star1)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
