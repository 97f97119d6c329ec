namespace CloudToolkitN6
{
    partial class CloudFormCaptionButton
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing)
            {
                borderPath.Dispose();
                borderPen.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // timer1
            // 
            this.timer1.Interval = 10;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // CloudFormCaptionButton
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Name = "CloudFormCaptionButton";
            this.Size = new System.Drawing.Size(41, 39);
            this.MouseLeave += new System.EventHandler(this.CloudFormCaptionButton_MouseLeave);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.CloudFormCaptionButton_MouseDown);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.CloudFormCaptionButton_MouseUp);
            this.SizeChanged += new System.EventHandler(this.CloudFormCaptionButton_SizeChanged);
            this.MouseEnter += new System.EventHandler(this.CloudFormCaptionButton_MouseEnter);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Timer timer1;
    }
}
