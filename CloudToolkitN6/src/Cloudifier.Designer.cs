namespace CloudToolkitN6 {
    [System.Drawing.ToolboxBitmap(typeof(resfinder), "CloudToolkitN6.cloudifier.png")]
    public class Cloudifier : System.Windows.Forms.UserControl {
        private System.Windows.Forms.ImageList imageList1;
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Drawing.Drawing2D.GraphicsPath borderPath;
        int radius = 10;

        System.Windows.Forms.Form parentForm;
        bool isParentAForm = false;
        System.Collections.Generic.List<System.Windows.Forms.Control> cloudToolkitControls;
        System.Collections.Generic.List<System.Windows.Forms.Control> cloudToolkitCompatibleControls;

        string text = "Cloudifier";

        public Cloudifier()
        {
            InitializeComponent();
            createBorderPath();
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Cloudifier));
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.SuspendLayout();
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "agt_action_fail1.png");
            this.imageList1.Images.SetKeyName(1, "cnr-pending.png");
            this.imageList1.Images.SetKeyName(2, "agt_action_success.png");
            // 
            // Cloudifier
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.BackgroundImage = global::CloudToolkitN6.Properties.Resources.restart1;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.DoubleBuffered = true;
            this.Name = "Cloudifier";
            this.Size = new System.Drawing.Size(60, 70);
            this.Load += new System.EventHandler(this.Cloudifier_Load);
            this.ResumeLayout(false);

        }
        #endregion

        private void createBorderPath()
        {
            borderPath = new System.Drawing.Drawing2D.GraphicsPath();

            borderPath.AddArc(0, 0, radius, radius, 180, 90);
            borderPath.AddArc(this.Width - radius - 1, 0, radius, radius, 270, 90);
            borderPath.AddArc(this.Width - radius - 1, this.Height - radius - 1, radius, radius, 0, 90);
            borderPath.AddArc(0, this.Height - radius - 1, radius, radius, 90, 90);
            borderPath.CloseFigure();

            this.Region = new System.Drawing.Region(borderPath);
            this.Update();
        }

        private void Cloudifier_Load(object sender, System.EventArgs e)
        {
            cloudToolkitCompatibleControls = new System.Collections.Generic.List<System.Windows.Forms.Control>();
            cloudToolkitControls = new System.Collections.Generic.List<System.Windows.Forms.Control>();
            System.Windows.Forms.DialogResult result = System.Windows.Forms.MessageBox.Show("Do you want to convert controls?", "Notice!", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question);
            if(result == System.Windows.Forms.DialogResult.Yes) {
                convertProject();
            }
            else if(result == System.Windows.Forms.DialogResult.No) {
                return;
            }
        }

        protected override void OnPaint(System.Windows.Forms.PaintEventArgs e) {
            drawText(e.Graphics);
        }

        private void drawText(System.Drawing.Graphics graph) {
            using(System.Drawing.Font font = new System.Drawing.Font("Arial", 10, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel))
            using(System.Drawing.Brush brush = new System.Drawing.SolidBrush(System.Drawing.Color.White)) {
                graph.DrawString(text, font, brush, new System.Drawing.PointF(this.Width / 2 - graph.MeasureString(text, font).Width / 2,this.Height - 4 - font.Height));
            }
        }

        private void convertProject() {
            checkParentControl();
            if (isParentAForm == true) {
                searchForCloudToolkitCompatibleControls();
            }
        }

        private void checkParentControl() {
            try {
                this.parentForm = this.Parent as System.Windows.Forms.Form;
                this.parentForm.WindowState = parentForm.WindowState;
                isParentAForm = true;
            }
            catch {
                this.BackgroundImage = this.imageList1.Images[0];
                this.Invalidate();
                this.text = "Not a form!";
                this.Invalidate();
                isParentAForm = false;
            }
        }

        private void setCloudToolkitCompatibleControls() {
            cloudToolkitControls.Add(new CloudButton());
            cloudToolkitControls.Add(new CloudCheckBox());
            cloudToolkitControls.Add(new CloudForm());
            cloudToolkitControls.Add(new CloudGroup());
            cloudToolkitControls.Add(new CloudLabel());
            cloudToolkitControls.Add(new CloudPictureBox());
            cloudToolkitControls.Add(new CloudProgressBar());
            cloudToolkitControls.Add(new CloudRadioButton());
            cloudToolkitControls.Add(new CloudTextBox());
            cloudToolkitControls.Add(new CloudTrackBar());
        }

        private void searchForCloudToolkitCompatibleControls() {
            for (int i = 0; i < this.parentForm.Controls.Count; i++) {
                string name = this.parentForm.Controls[i].GetType().Name;
                switch (name) {
                    case "Button":
                        System.Windows.Forms.Button control = this.parentForm.Controls[i] as System.Windows.Forms.Button;
                        CloudButton cb = new CloudButton();
                        cb.Location = control.Location;
                        cb.Size = control.Size;
                        cb.ButtonText = control.Text;
                        cb.AllowDrop = control.AllowDrop;
                        cb.Anchor = control.Anchor;
                        cb.AutoSize = control.AutoSize;
                        cb.AutoSizeMode = control.AutoSizeMode;
                        cb.BackgroundImage = control.BackgroundImage;
                        cb.Bounds = control.Bounds;
                        cb.Capture = control.Capture;
                        cb.ContextMenu = control.ContextMenu;
                        cb.ContextMenuStrip = control.ContextMenuStrip;
                        cb.Cursor = control.Cursor;
                        cb.Dock = control.Dock;
                        cb.Enabled = control.Enabled;
                        cb.Font = control.Font;
                        cb.ForeColor = control.ForeColor;
                        cb.Icon = (System.Drawing.Bitmap)control.Image;
                        cb.Margin = control.Margin;
                        cb.MaximumSize = control.MaximumSize;
                        cb.MinimumSize = control.MinimumSize;
                        cb.Name = control.Name;
                        cb.Padding = control.Padding;
                        cb.Parent = control.Parent;
                        cb.TabIndex = control.TabIndex;
                        cb.TabStop = control.TabStop;
                        cb.UseWaitCursor = control.UseWaitCursor;
                        cb.Visible = control.Visible;
                        cb.CreateControl();
                        cb.Show();
                        control.Dispose();
                        i--;
                        break;
                    default:
                        break;
                }
            }
        }
    }
}
