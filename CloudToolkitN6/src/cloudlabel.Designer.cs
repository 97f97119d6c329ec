namespace CloudToolkitN6
{
    partial class CloudLabel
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
            // CloudLabel
            // 
            this.Name = "CloudLabel";
            this.Size = new System.Drawing.Size(149, 34);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
