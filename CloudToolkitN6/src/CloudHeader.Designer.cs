namespace CloudToolkitN6
{
    partial class CloudHeader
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
            this.SuspendLayout();
            // 
            // CloudHeader
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Cursor = System.Windows.Forms.Cursors.Hand;
            this.DoubleBuffered = true;
            this.Name = "Header";
            this.Size = new System.Drawing.Size(252, 27);
            this.MouseEnter += new System.EventHandler(this.Header_MouseEnter);
            this.MouseLeave += new System.EventHandler(this.Header_MouseLeave);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Header_MouseUp);
            this.SizeChanged += new System.EventHandler(this.Header_SizeChanged);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
