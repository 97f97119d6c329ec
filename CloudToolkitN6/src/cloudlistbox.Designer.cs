namespace CloudToolkitN6
{
    partial class CloudListBox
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
            // CloudListBox
            // 
            this.ForeColorChanged += new System.EventHandler(this.CloudListBox_ForeColorChanged);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
