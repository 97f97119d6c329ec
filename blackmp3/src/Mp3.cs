/*
 * Forwards load, play, pause, stop, volume and seek calls to the Windows Media Player control
 * inside a player user control. PlayState is set only by this class's own methods, so it shows the
 * last call made here, not the control's own play state.
 */
namespace blackmp3 {
    public class Mp3 {
        private player pl = new player();
        // stopped,playing,paused
        private string state = "Stopped";
        public void Load(string filePath, bool autoPlay) {
            // Assigning the URL replaces the loaded media; state resets to Stopped unless autoPlay
            // starts playback.
            pl.media.URL = filePath;
            state = "Stopped";
            if (autoPlay)
            {
                pl.media.Ctlcontrols.play();
                state = "Playing";
            }
        }
        public void Play() {
            pl.media.Ctlcontrols.play();
            state = "Playing";
        }
        public void Stop() {
            pl.media.Ctlcontrols.stop();
            state = "Stopped";
        }
        public void Pause() {
            pl.media.Ctlcontrols.pause();
            state = "Paused";
        }
        public int Volume {
            get => pl.media.settings.volume;
            set => pl.media.settings.volume = value;
        }
        public double CurrentPosition {
            get => pl.media.Ctlcontrols.currentPosition;
            set => pl.media.Ctlcontrols.currentPosition = value;
        }
        public string CurrentPositionString {
            get => pl.media.Ctlcontrols.currentPositionString;
        }
        public string PlayState { get => state; }
        public string FilePath => pl.media.URL;
    }
}
