namespace CloudToolkitN6
{
    partial class Slider
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.timerFader = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageList1.ImageSize = new System.Drawing.Size(100, 16);
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // timerFader
            // 
            this.timerFader.Interval = 50;
            this.timerFader.Tick += new System.EventHandler(this.timerFader_Tick);
            // 
            // Slider
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "Slider";
            this.Size = new System.Drawing.Size(748, 20);
            this.Load += new System.EventHandler(this.Slider_Load);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Slider_MouseDown);
            this.Leave += new System.EventHandler(this.Slider_Leave);
            this.MouseEnter += new System.EventHandler(this.Slider_MouseEnter);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.Slider_Paint);
            this.MouseLeave += new System.EventHandler(this.Slider_MouseLeave);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Timer timerFader;
    }
}
