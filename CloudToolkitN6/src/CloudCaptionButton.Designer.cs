namespace CloudToolkitN6 {
    [System.Drawing.ToolboxBitmap(typeof(resfinder), "CloudToolkitN6.cloudcaptionbutton.png")]
    public class CloudCaptionButton : System.Windows.Forms.UserControl {

        private enum ButtonState { MouseOn, MouseDown, Normal}
        ButtonState buttonState = ButtonState.Normal;
        public enum ButtonType { Minimize, Maximize, MaximizeModeLeave, Close}
        ButtonType buttonType;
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
        private System.Windows.Forms.ImageList imageList1;
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CloudCaptionButton));
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.SuspendLayout();
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "ButtonMinimize3.png");
            this.imageList1.Images.SetKeyName(1, "ButtonMinimizeOn.png");
            this.imageList1.Images.SetKeyName(2, "ButtonMinimizeClick.png");
            this.imageList1.Images.SetKeyName(3, "ButtonMaximize3.png");
            this.imageList1.Images.SetKeyName(4, "ButtonMaximizeOn.png");
            this.imageList1.Images.SetKeyName(5, "ButtonMaximizeClick.png");
            this.imageList1.Images.SetKeyName(6, "ButtonClose3.png");
            this.imageList1.Images.SetKeyName(7, "ButtonCloseOn.png");
            this.imageList1.Images.SetKeyName(8, "ButtonCloseClick.png");
            this.imageList1.Images.SetKeyName(9, "ButtonMaximize_2_3.png");
            this.imageList1.Images.SetKeyName(10, "ButtonMaximize_2_3_ON.png");
            this.imageList1.Images.SetKeyName(11, "ButtonMaximize_2_3_DOWN.png");
            // 
            // CloudCaptionButton
            // 
            this.Name = "CloudCaptionButton";
            this.Size = new System.Drawing.Size(25, 23);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.CloudCaptionButton_MouseDown);
            this.Leave += new System.EventHandler(this.CloudCaptionButton_Leave);
            this.MouseEnter += new System.EventHandler(this.CloudCaptionButton_MouseEnter);
            this.MouseLeave += new System.EventHandler(this.CloudCaptionButton_MouseLeave);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.CloudCaptionButton_MouseUp);
            this.ResumeLayout(false);

        }
        #endregion

        public CloudCaptionButton() {
            InitializeComponent();
            System.Windows.Forms.MessageBox.Show("This control is not going to be in a stable release of Cloud Toolkit N6. It shouldn't be used", "Warning!", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
            this.SetStyle(System.Windows.Forms.ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(System.Windows.Forms.ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(System.Windows.Forms.ControlStyles.SupportsTransparentBackColor, true);
            this.BackColor = System.Drawing.Color.Transparent;
            this.buttonType = ButtonType.Minimize;
        }

        public ButtonType CaptionButtonType {
            set {
                this.buttonType = value;
                this.Invalidate();
            }
            get {
                return this.buttonType;
            }
        }

        protected override void OnPaint(System.Windows.Forms.PaintEventArgs e) {
            switch(buttonState) {
                case ButtonState.Normal:
                    switch(buttonType) {
                        case ButtonType.Minimize:
                            e.Graphics.DrawImage(imageList1.Images[0], 0, 0, this.Width, this.Height);
                            break;
                        case ButtonType.Maximize:
                            e.Graphics.DrawImage(imageList1.Images[3], 0, 0, this.Width, this.Height);
                            break;
                        case ButtonType.MaximizeModeLeave:
                            e.Graphics.DrawImage(imageList1.Images[9], 0, 0, this.Width, this.Height);
                            break;
                        case ButtonType.Close:
                            e.Graphics.DrawImage(imageList1.Images[6], 0, 0, this.Width, this.Height);
                            break;
                    }
                    break;
                case ButtonState.MouseOn:
                    switch (buttonType) {
                        case ButtonType.Minimize:
                            e.Graphics.DrawImage(imageList1.Images[1], 0, 0, this.Width, this.Height);
                            break;
                        case ButtonType.Maximize:
                            e.Graphics.DrawImage(imageList1.Images[4], 0, 0, this.Width, this.Height);
                            break;
                        case ButtonType.MaximizeModeLeave:
                            e.Graphics.DrawImage(imageList1.Images[10], 0, 0, this.Width, this.Height);
                            break;
                        case ButtonType.Close:
                            e.Graphics.DrawImage(imageList1.Images[7], 0, 0, this.Width, this.Height);
                            break;
                    }
                    break;
                case ButtonState.MouseDown:
                    switch (buttonType) {
                        case ButtonType.Minimize:
                            e.Graphics.DrawImage(imageList1.Images[2], 0, 0, this.Width, this.Height);
                            break;
                        case ButtonType.Maximize:
                            e.Graphics.DrawImage(imageList1.Images[5], 0, 0, this.Width, this.Height);
                            break;
                        case ButtonType.MaximizeModeLeave:
                            e.Graphics.DrawImage(imageList1.Images[11], 0, 0, this.Width, this.Height);
                            break;
                        case ButtonType.Close:
                            e.Graphics.DrawImage(imageList1.Images[8], 0, 0, this.Width, this.Height);
                            break;
                    }
                    break;
            }
        }

        private void CloudCaptionButton_MouseEnter(object sender, System.EventArgs e) {
            this.buttonState = ButtonState.MouseOn;
            this.Invalidate();
        }

        private void CloudCaptionButton_MouseLeave(object sender, System.EventArgs e) {
            this.buttonState = ButtonState.Normal;
            this.Invalidate();
        }
        private void CloudCaptionButton_Leave(object sender, System.EventArgs e) {
            this.buttonState = ButtonState.Normal;
            this.Invalidate();
        }

        public void changeMaximize() {
            if(buttonType == ButtonType.Maximize) {
                this.buttonType = ButtonType.MaximizeModeLeave;
            }
            else if(buttonType == ButtonType.MaximizeModeLeave) {
                this.buttonType = ButtonType.Maximize;
            }
        }
        private void CloudCaptionButton_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e) {
            this.buttonState = ButtonState.MouseDown;
            this.Invalidate();
        }

        private void redrawParentWindow() {
            try {
                CloudForm cloudForm = this.Parent as CloudForm;
                cloudForm.changeRegion();
                cloudForm.generatePensAndBrushes();
                cloudForm.Invalidate();
            }
            catch {
                return;
            }
        }
        private void CloudCaptionButton_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e) {
            this.buttonState = ButtonState.Normal;
            this.Invalidate();
            // Only a left button released over the button acts; a press dragged off it is cancelled.
            if(e.Button != System.Windows.Forms.MouseButtons.Left || !this.ClientRectangle.Contains(e.Location)) {
                return;
            }
            CloudForm cloudForm = this.Parent as CloudForm;
            System.Windows.Forms.Form form;
            if(buttonType == ButtonType.Close) {
                try {
                    cloudForm.Close();
                }
                catch {
                }
            }
            else if(buttonType == ButtonType.Maximize) {
                try {
                    if(cloudForm.WindowState != System.Windows.Forms.FormWindowState.Maximized) {
                        cloudForm.WindowState = System.Windows.Forms.FormWindowState.Maximized;
                        // Squares the corners without touching backupRadius, as CloudForm's own button does.
                        cloudForm.radius = 1;
                        this.redrawParentWindow();
                    }
                    else {
                        cloudForm.WindowState = System.Windows.Forms.FormWindowState.Normal;
                        cloudForm.BackupRadius();
                        this.redrawParentWindow();
                    }
                }
                catch {
                }
            }
            else if(buttonType == ButtonType.Minimize) {
                try {
                    cloudForm.WindowState = System.Windows.Forms.FormWindowState.Minimized;
                }
                catch {
                }
            }
            else if(buttonType == ButtonType.MaximizeModeLeave) {
                try {
                    cloudForm.WindowState = System.Windows.Forms.FormWindowState.Normal;
                    this.buttonType = ButtonType.Maximize;
                    cloudForm.BackupRadius();
                    this.redrawParentWindow();
                }
                catch {
                }
            }
            try {
                form  = this.Parent as System.Windows.Forms.Form;
                if(form.WindowState == System.Windows.Forms.FormWindowState.Maximized) {
                    changeMaximize();
                }
            }
            catch {
                return;
            }
            return;
        }
    }
}
