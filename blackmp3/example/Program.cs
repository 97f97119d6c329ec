using System;

namespace blackmp3.Example
{
    /// <summary>
    /// Prints an MP3's tags and length, then drives its playback and prints the player's state.
    /// </summary>
    static class Program
    {
        static int Main(string[] args)
        {
            // The program expects exactly one argument, the MP3 path. Anything else prints usage
            // and exits with 1.
            if (args.Length != 1)
            {
                Console.WriteLine("usage: blackmp3.Example.exe <file.mp3>");
                return 1;
            }

            File file = new File(args[0]);
            Console.WriteLine("Title:  " + file.Title);
            Console.WriteLine("Artist: " + file.Artist);
            Console.WriteLine("Album:  " + file.Album);
            // The "00" format pads the seconds, so 3 minutes 7 seconds prints as 3:07.
            Console.WriteLine("Length: " + file.Minutes + ":" + file.Seconds.ToString("00"));

            Mp3 mp3 = new Mp3();
            mp3.Load(file.Directory, false);
            Print("Load", mp3);
            mp3.Play();
            Print("Play", mp3);
            mp3.Volume = 40;
            // Dividing by 2.0 keeps the half second of an odd length: 241 seconds gives 120.5.
            mp3.CurrentPosition = file.TotalSeconds / 2.0;
            Print("Volume " + mp3.Volume + ", position", mp3);
            mp3.Pause();
            Print("Pause", mp3);
            mp3.Stop();
            Print("Stop", mp3);
            return 0;
        }

        static void Print(string step, Mp3 mp3)
        {
            Console.WriteLine(step + ": " + mp3.PlayState + " " + mp3.CurrentPositionString);
        }
    }
}
