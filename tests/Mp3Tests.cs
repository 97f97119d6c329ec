/*
 * Tests for the blackmp3 File and Mp3 types, using real MP3 files written to the temp folder.
 * TaggedMp3 writes silent frames and tags them through TagLib. File must read those tags back and
 * work out the track length, while Mp3 must load, play, pause and stop, with its play state,
 * volume and position read back as strings and numbers.
 */
using System;
using System.IO;
using blackmp3;
using Xunit;

namespace Tests
{
    public class Mp3Tests
    {
        /// <summary>
        /// Writes silent MPEG-1 layer III frames (128 kbit/s, 44.1 kHz, 417 bytes each) and tags
        /// them through TagLib: 4800 frames last 125.1 seconds.
        /// </summary>
        static string TaggedMp3(int frames)
        {
            // A fresh GUID in every name keeps each call's file apart from the others.
            string path = Path.Combine(Path.GetTempPath(), "blackmp3-" + Guid.NewGuid() + ".mp3");
            byte[] frame = new byte[417];
            frame[0] = 0xFF;
            frame[1] = 0xFB;
            frame[2] = 0x90;
            frame[3] = 0x64;
            using (FileStream stream = System.IO.File.Create(path))
            {
                for (int i = 0; i < frames; i++)
                {
                    stream.Write(frame, 0, frame.Length);
                }
            }
            // TagLib rewrites the file in place with the title, performer and album that the tests
            // later expect blackmp3 to read.
            using (TagLib.File tagged = TagLib.File.Create(path))
            {
                tagged.Tag.Title = "Night Drive";
                tagged.Tag.Performers = new[] { "The Testers" };
                tagged.Tag.Album = "Silence";
                tagged.Save();
            }
            return path;
        }

        [Fact]
        public void File_ReadsTitleArtistAlbumAndLength()
        {
            string path = TaggedMp3(4800);
            blackmp3.File file = new blackmp3.File(path);
            Assert.Equal("Night Drive", file.Title);
            Assert.Equal("The Testers", file.Artist);
            Assert.Equal("Silence", file.Album);
            Assert.Equal(path, file.Directory);
            // 4800 frames × 417 bytes = 2,001,600 bytes, which at 128 kbit/s is 125.1 s. That
            // gives 125 whole seconds, split as 2 minutes 5 seconds.
            Assert.Equal(2, file.Minutes);
            Assert.Equal(5, file.Seconds);
            Assert.Equal(125, file.TotalSeconds);
        }

        [Fact]
        public void Mp3_LoadPlayPauseStop_ChangePlayState_AndVolumeAndPositionReadBack()
        {
            string path = TaggedMp3(40);
            Mp3 mp3 = new Mp3();
            mp3.Load(path, false);
            Assert.Equal(path, mp3.FilePath);
            mp3.Play();
            Assert.Equal("Playing", mp3.PlayState);
            mp3.Volume = 40;
            mp3.CurrentPosition = 83.4;
            Assert.Equal(40, mp3.Volume);
            Assert.Equal(83.4, mp3.CurrentPosition);
            mp3.Pause();
            Assert.Equal("Paused", mp3.PlayState);
            // The position string is minutes and seconds with leading zeros: 83.4 s becomes 01:23.
            Assert.Equal("01:23", mp3.CurrentPositionString);
            mp3.Stop();
            Assert.Equal("Stopped", mp3.PlayState);
            // Stop must also reset the position to zero, not just change the state.
            Assert.Equal(0, mp3.CurrentPosition);
        }

        [Fact]
        public void Mp3_LoadStartsStoppedAtZero_AndPlayingWithAutoPlay()
        {
            Mp3 mp3 = new Mp3();
            mp3.Load(TaggedMp3(40), true);
            Assert.Equal("Playing", mp3.PlayState);
            mp3.CurrentPosition = 12;
            // Loading a second file without auto-play must reset both the state and the position
            // set on the first file.
            mp3.Load(TaggedMp3(40), false);
            Assert.Equal("Stopped", mp3.PlayState);
            Assert.Equal("00:00", mp3.CurrentPositionString);
        }
    }
}
