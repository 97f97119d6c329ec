namespace CloudToolkitN6
{
    partial class MinusMark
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
            this.SuspendLayout();
            // 
            // MinusMark
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "MinusMark";
            this.MouseLeave += new System.EventHandler(this.MinusMark_MouseLeave);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MinusMark_MouseDown);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.MinusMark_MouseUp);
            this.SizeChanged += new System.EventHandler(this.MinusMark_SizeChanged);
            this.MouseEnter += new System.EventHandler(this.MinusMark_MouseEnter);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
