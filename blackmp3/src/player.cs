/*
 * Hosts the Windows Media Player control that Mp3 drives for playback.
 */
using System.Windows.Forms;

namespace blackmp3 {
    partial class player : UserControl {
        public AxWMPLib.AxWindowsMediaPlayer media;
    }
}
