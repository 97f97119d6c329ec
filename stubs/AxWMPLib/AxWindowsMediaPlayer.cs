// Stand-in for the Windows Media Player ActiveX control (AxWMPLib.AxWindowsMediaPlayer), which
// does not exist on Linux. It holds only what blackmp3 calls, plays no sound, and keeps the URL,
// the position and the volume it is given.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace AxWMPLib
{
    public class AxWindowsMediaPlayer : Control, ISupportInitialize
    {
        private string url = "";

        public AxWindowsMediaPlayer()
        {
            Ctlcontrols = new PlayerControls();
            settings = new PlayerSettings();
        }

        /// <summary>
        /// The saved state of the ActiveX control; this stand-in keeps none.
        /// </summary>
        public AxHost.State OcxState { get; set; }

        /// <summary>
        /// The media to play. A new URL starts at position 0.
        /// </summary>
        public string URL
        {
            get { return url; }
            set { url = value; Ctlcontrols.currentPosition = 0; }
        }

        public PlayerControls Ctlcontrols { get; private set; }

        public PlayerSettings settings { get; private set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public class PlayerControls
    {
        /// <summary>
        /// The position in seconds.
        /// </summary>
        public double currentPosition { get; set; }

        /// <summary>
        /// The position as mm:ss; 83.4 seconds gives "01:23".
        /// </summary>
        public string currentPositionString
        {
            get
            {
                int seconds = (int)currentPosition;
                return (seconds / 60).ToString("00") + ":" + (seconds % 60).ToString("00");
            }
        }

        public void play()
        {
        }

        public void pause()
        {
        }

        public void stop()
        {
            currentPosition = 0;
        }
    }

    public class PlayerSettings
    {
        public int volume { get; set; }
    }
}
