using System;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Windows.Forms;

namespace CloudToolkitN6
{
    /// <summary>
    /// Formats the local time in 24-hour form as HH:mm, or HH:mm:ss when seconds are wanted.
    /// </summary>
    class Clocktime
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Clocktime"/> class.
        /// </summary>
        public Clocktime()
        {
        }

        /// <summary>
        /// Seconds
        /// </summary>
        private int seconds = 0;

        /// <summary>
        /// Minutes
        /// </summary>
        private int minutes = 0;

        /// <summary>
        /// The hours
        /// </summary>
        private int hours = 0;

        /// <summary>
        /// Gets the current clocktime.
        /// </summary>
        /// <param name="shortTime">if set to <c>true</c> [short time].</param>
        /// <returns></returns>
        public string getCurrentClocktime(bool shortTime)
        {
            // Read once, so the parts come from one instant.
            DateTime now = DateTime.Now;
            this.seconds = now.Second;
            this.minutes = now.Minute;
            this.hours = now.Hour;

            string sec = "";
            string min = "";
            string hour = "";

            // Single digits get a leading zero, so 7 becomes "07"; seconds, minutes and hours
            // never exceed two digits.
            if (seconds.ToString().Length == 1)
            {
                sec = "0" + this.seconds;
            }
            else
            {
                sec = seconds.ToString();
            }

            if (minutes.ToString().Length == 1)
            {
                min = "0" + this.minutes;
            }
            else
            {
                min = minutes.ToString();
            }

            if (hours.ToString().Length == 1)
            {
                hour = "0" + this.hours;
            }
            else
            {
                hour = hours.ToString();
            }
            
            // At 9:05:03 the short form is "09:05" and the long form "09:05:03".
            string  tempReturn = hour + ":" + min;

            if (shortTime)
            {
                return tempReturn;
            }
            else
            {
                tempReturn = tempReturn + ":" + sec;
                return tempReturn;
            }
        }
    }
}
