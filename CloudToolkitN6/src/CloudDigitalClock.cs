/*
 * A clock control that timerClockUpdater repaints every second, drawing a four-colour background
 * and then the values from Clocktime and DateProvider through DigitalDisplayBackground and
 * DigitalDisplay objects built fresh on each paint. It also keeps an elapsed-seconds count:
 * startTimer sets and enables it, each tick adds one second while it is enabled, and getTimerTime
 * formats it. Mouse handlers recolour the text and a mouse-up shows or hides the date. Property
 * setters invalidate the control so changes appear on the next paint, and the timer only starts
 * once Load has run.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace CloudToolkitN6
{
    [ToolboxBitmap(typeof(resfinder), "CloudToolkitN6.clouddigitalclock.png")]
    public class CloudDigitalClock : UserControl
    {
        private System.Windows.Forms.Timer timerClockUpdater;

        private IContainer components = null;
        /// <summary>
        /// Each colour has alpha 155 of 255, so the background is semi-transparent; the upper pair
        /// is mid grey and the lower pair almost black.
        /// </summary>
        private Color colorUpper_1 = Color.FromArgb(155,70,70,70);
        private Color colorUpper_2 = Color.FromArgb(155, 49, 49, 49);
        private Color colorLower_1 = Color.FromArgb(155, 12, 12, 12);
        private Color colorLower_2 = Color.FromArgb(155, 10, 10, 10);
        private Color numberColor = Color.White;
        private Color dateColor = Color.White;

        private Font numberFont;
        private Font dateFont;

        private bool drawDate = true;

        private Clocktime clockTime;
        private DateProvider date;
        private SecondTimer secondTimer;
        /// <summary>
        /// Elapsed seconds, changed only by startTimer and by ticks while useTimer is true.
        /// </summary>
        private int time;

        private bool useTimer = false;

        public CloudDigitalClock()
        {
            InitializeComponent();
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            SetStyle(ControlStyles.ResizeRedraw, true);
            // The transparent-back-colour style must be set before BackColor is made Transparent,
            // or WinForms rejects that colour.
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            BackColor = System.Drawing.Color.Transparent;

            // Sizes are in pixels, not points, so the digits are 50 pixels and the date 14 pixels
            // whatever the DPI.
            numberFont = new Font("Segoe UI", 50, FontStyle.Regular, GraphicsUnit.Pixel);
            dateFont = new Font("Segoe UI", 14, FontStyle.Regular, GraphicsUnit.Pixel);
            
            clockTime = new Clocktime();
            date = new DateProvider();
        }

        #region properties and accessors
        public Font NumberFont
        {
            get { return numberFont; }
            set
            {
                numberFont = value;
                this.Invalidate();
            }
        }

        public Font DateFont
        {
            get { return dateFont; }
            set
            {
                dateFont = value;
                this.Invalidate();
            }
        }

        public Color NumberColor
        {
            get { return numberColor; }
            set
            {
                numberColor = value;
                this.Invalidate();
            }
        }

        public Color DateColor
        {
            get { return dateColor; }
            set
            {
                dateColor = value;
                this.Invalidate();
            }
        }

        public Color ColorUpper_1
        {
            get { return colorUpper_1; }
            set
            {
                colorUpper_1 = value;
                this.Invalidate();
            }
        }

        public Color ColorUpper_2
        {
            get { return colorUpper_2; }
            set
            {
                colorUpper_2 = value;
                this.Invalidate();
            }
        }

        public Color ColorLower_1
        {
            get { return colorLower_1; }
            set
            {
                colorLower_1 = value;
                this.Invalidate();
            }
        }

        public Color ColorLower_2
        {
            get { return colorLower_2; }
            set
            {
                colorLower_2 = value;
                this.Invalidate();
            }
        }

        public bool DrawDate
        {
            get { return drawDate; }
            set
            {
                drawDate = value;
                this.Invalidate();
            }
        }
        #endregion

        #region control methods
        /// <summary>
        /// Sets the elapsed count to startTime seconds and turns counting on. After that, each
        /// timer tick adds one second.
        /// </summary>
        public void startTimer(int startTime)
        {
            time = startTime;
            useTimer = true;
        }

        public string getTimerTime()
        {
            int totalSeconds = time;
            int minutes = 0;
            int hours = 0;
            
            bool done = false;

            // For hours
            if (totalSeconds >= 3600)
            {
                // Takes away whole hours one at a time; 3725 seconds leaves hours 1 and 125
                // seconds.
                while (!done)
                {
                    if (totalSeconds >= 3600)
                    {
                        hours++;
                        totalSeconds = totalSeconds - 3600;
                    }
                    else
                        done = true;
                }
            }

            done = false;
            // For minutes
            if (totalSeconds >= 60)
            {
                // Continuing the example, 125 seconds gives minutes 2 and leaves 5 seconds.
                while (!done)
                {
                    if (totalSeconds >= 60)
                    {
                        minutes++;
                        totalSeconds = totalSeconds - 60;
                    }
                    else
                        done = true;
                }
            }

            // Display the clock
            string displayMe = "";
            // The hours part is left out when it is zero, so 125 seconds gives "2:5" and 59 gives
            // "0:59".
            if (hours > 0)
                displayMe = displayMe + hours + ":";

            // Numbers are not zero-padded: 3725 gives "1:2:5", and a negative count skips both
            // loops and gives "0:" followed by the negative seconds.
            displayMe = displayMe + minutes + ":" + totalSeconds;

            return displayMe;
        }

        /// <summary>
        /// Turns counting off; getTimerTime keeps returning the count reached.
        /// </summary>
        public void stopTimer()
        {
            useTimer = false;
        }
        #endregion

        #region overrides

        protected override void OnPaint(PaintEventArgs e)
        {
            Console.WriteLine("myöhemmin: " + useTimer);

            DigitalDisplayBackground background = new DigitalDisplayBackground(colorUpper_1, colorUpper_2, colorLower_1, colorLower_2, this);
            background.drawBackground(e.Graphics);

            DigitalDisplay display = new DigitalDisplay(numberColor, dateColor,
                this, numberFont, dateFont, drawDate);
            // The date is drawn or skipped according to drawDate, which mouse-up toggles.
            display.drawDisplay(e.Graphics, clockTime.getCurrentClocktime(false), date.getCurrentDate());
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            // The base call paints the Transparent back colour, letting the parent show through
            // under the semi-transparent layers.
            base.OnPaintBackground(e);
            DigitalDisplayBackground background = new DigitalDisplayBackground(colorUpper_1, colorUpper_2, colorLower_1, colorLower_2, this);
            background.drawBackground(e.Graphics);
        }
        
        public void timerClockUpdater_Tick(object sender, EventArgs e)
        {
            if(useTimer)
            {
                // At the 1000 ms interval each tick adds one second.
                time++;
            }
            // Repaints on every tick, counting or not, so the clock display keeps updating.
            this.Invalidate();
        }
        #endregion

        #region events
        private void CloudDigitalClock_MouseEnter(object sender, EventArgs e)
        {
            // Hover writes the fields directly, so it overrides any colours set through
            // NumberColor or DateColor.
            numberColor = Color.Gold;
            dateColor = Color.Gold;
            this.Invalidate();
        }

        private void CloudDigitalClock_MouseLeave(object sender, EventArgs e)
        {
            // Leaving always restores white, not a colour set earlier through the properties.
            numberColor = Color.White;
            dateColor = Color.White;
            this.Invalidate();
        }

        private void CloudDigitalClock_MouseUp(object sender, MouseEventArgs e)
        {
            // Back to gold because the pointer is still over the control after release.
            numberColor = Color.Gold;
            dateColor = Color.Gold;
            drawDate = !drawDate;
            this.Invalidate();
        }

        private void CloudDigitalClock_MouseDown(object sender, MouseEventArgs e)
        {
            numberColor = Color.DarkGoldenrod;
            dateColor = Color.DarkGoldenrod;
            this.Invalidate();
        }
        #endregion

        private void CloudDigitalClock_Load(object sender, EventArgs e)
        {
            secondTimer = new SecondTimer(0);
            // Until Load runs the timer is not started, so the clock neither refreshes nor counts.
            timerClockUpdater.Start();
        }

        private void CloudDigitalClock_ControlRemoved(object sender, ControlEventArgs e)
        {

        }

        #region Visual Studio generated stuff
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.timerClockUpdater = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // timerClockUpdater
            // 
            this.timerClockUpdater.Interval = 1000;
            this.timerClockUpdater.Tick += new System.EventHandler(this.timerClockUpdater_Tick);
            // 
            // CloudDigitalClock
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Name = "CloudDigitalClock";
            this.Size = new System.Drawing.Size(271, 110);
            this.Load += new System.EventHandler(this.CloudDigitalClock_Load);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.CloudDigitalClock_MouseDown);
            this.ControlRemoved += new System.Windows.Forms.ControlEventHandler(this.CloudDigitalClock_ControlRemoved);
            this.MouseEnter += new System.EventHandler(this.CloudDigitalClock_MouseEnter);
            this.MouseLeave += new System.EventHandler(this.CloudDigitalClock_MouseLeave);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.CloudDigitalClock_MouseUp);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
