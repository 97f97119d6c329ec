namespace CloudToolkitN6
{
    partial class OriginalIconHolder
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OriginalIconHolder));
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.timerAnimation = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "OriginalIconHolderRect_2.png");
            this.imageList1.Images.SetKeyName(1, "OriginalIconHolderPSD2Hover.png");
            this.imageList1.Images.SetKeyName(2, "OriginalIconHolderPSD2Down.png");
            // 
            // timerAnimation
            // 
            this.timerAnimation.Interval = 50;
            this.timerAnimation.Tick += new System.EventHandler(this.timerAnimation_Tick);
            // 
            // OriginalIconHolder
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Name = "OriginalIconHolder";
            this.Size = new System.Drawing.Size(65, 65);
            this.Load += new System.EventHandler(this.OriginalIconHolder_Load);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OriginalIconHolder_MouseDown);
            this.Leave += new System.EventHandler(this.OriginalIconHolder_Leave);
            this.MouseEnter += new System.EventHandler(this.OriginalIconHolder_MouseEnter);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.OriginalIconHolder_Paint);
            this.MouseLeave += new System.EventHandler(this.OriginalIconHolder_MouseLeave);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OriginalIconHolder_MouseUp);
            this.ResumeLayout(false);
        }

        #endregion
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Timer timerAnimation;
    }
}
