using System;

namespace blackmp3 {
    public class File {
        private TagLib.File file;
        public readonly String Title;
        public readonly String Artist;
        public readonly String Album;
        public readonly String Directory;
        /// <summary>
        /// Tags are read once here, so later tag edits are not reflected; Directory holds the full
        /// file path passed in.
        /// </summary>
        public File(String path) {
            file = TagLib.File.Create(path);
            this.Title = file.Tag.Title;
            this.Artist = file.Tag.FirstArtist;
            this.Album = file.Tag.Album;
            this.Directory = path;
        }
        public int Minutes => (int)file.Properties.Duration.TotalMinutes;
        public int Seconds => file.Properties.Duration.Seconds;
        /// <summary>
        /// Truncates, so 125.9 seconds gives 125, Minutes 2, Seconds 5. Minutes counts whole
        /// minutes past the hour too, so 3725 seconds gives Minutes 62, Seconds 5.
        /// </summary>
        public int TotalSeconds => (int)file.Properties.Duration.TotalSeconds;
    }
}
