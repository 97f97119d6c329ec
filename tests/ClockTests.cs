/*
 * Checks CloudClock's needle angles against the system clock, and CloudDigitalClock's drawing,
 * mouse states and seconds timer. Angles are compared after Normal folds them into 0 to 360. The
 * digital tests read pixel bands for time and date, and drive the timer either in real time or by
 * calling its tick handler directly.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CloudToolkitN6;
using Xunit;

namespace Tests
{
    public class ClockTests
    {
        static float Normal(float angle)
        {
            // Folds any angle, even a negative one, into [0, 360): −90 becomes ((−90 % 360) + 360)
            // % 360 = 270.
            return ((angle % 360) + 360) % 360;
        }

        [Fact]
        public void CloudClock_AfterLoad_PointsItsNeedlesToTheCurrentTimeEverySecond()
        {
            CloudClock clock = new CloudClock { Size = new Size(250, 250) };
            using (Form form = Ui.Show(clock))
            {
                // 7 is no angle the clock sets from a whole second (6 × s − 90), so any change
                // means an update ran.
                clock.Value_Second = 7;
                Assert.True(Ui.Until(() => clock.Value_Second != 7, 2500));
                DateTime now = DateTime.Now;
                // The update may have read the time a second earlier, so the previous second's
                // angle is accepted too; second 15 gives 15 × 6 − 90 = 0.
                Assert.Contains(Normal(clock.Value_Second), new[] { Normal(now.Second * 6 - 90), Normal(now.AddSeconds(-1).Second * 6 - 90) });
                // The minute needle moves 6° per minute plus 0.1° per second: 12:30 gives 72 + 3 −
                // 90 = −15, which folds to 345.
                Assert.InRange(Normal(clock.Value_Minute) - Normal(now.Minute * 6 + now.Second / 10f - 90), -0.2f, 0.2f);
                // The hour needle moves 30° per hour on a 12-hour dial plus 0.5° per minute,
                // compared to one decimal place: 3:30 gives 90 + 15 − 90 = 15.
                Assert.Equal(Normal(now.Hour % 12 * 30 + now.Minute / 2f - 90), Normal(clock.Value_Hour), 1);

                float second = clock.Value_Second;
                // A further change shows the needles keep updating after load.
                Assert.True(Ui.Until(() => clock.Value_Second != second, 2500));

                clock.SlashWidth = 6;
                clock.Size = new Size(240, 240);
                Assert.Equal(6, clock.SlashWidth);
            }
        }

        static bool Text(Bitmap shot, int fromY, int toY, Func<Color, bool> colour)
        {
            // True when any pixel in rows fromY to toY − 1, across the full width, satisfies
            // colour.
            return Enumerable.Range(fromY, toY - fromY).Any(y => Enumerable.Range(0, shot.Width).Any(x => colour(shot.GetPixel(x, y))));
        }

        [Fact]
        public void CloudDigitalClock_ShowsTimeAndDateOnTwoTones_HoverAndPressRecolour_ClickTogglesTheDate()
        {
            CloudDigitalClock clock = new CloudDigitalClock();
            using (Form form = Ui.Show(clock))
            {
                Func<Color, bool> white = c => c.R > 200 && c.B > 200;
                Func<Color, bool> gold = c => c.R > 200 && c.G > 150 && c.B < 80;
                Bitmap shot = Ui.Snap(clock);
                Color upper = shot.GetPixel(3, 10), lower = shot.GetPixel(3, 100);
                // Red at y 10 exceeds red at y 100 by more than 20: the two tones.
                Assert.True(upper.R > lower.R + 20 && lower.R > 0, upper + " " + lower);
                Assert.True(Text(shot, 30, 70, white));
                Assert.True(Text(shot, 88, 99, white));

                Ui.Raise(clock, "OnMouseEnter", EventArgs.Empty);
                Assert.True(Text(Ui.Snap(clock), 30, 70, gold));
                // Time band is rows 30–69, date band 88–98. A press removes the hover gold, and
                // the first release restores it and hides the date.
                Ui.Raise(clock, "OnMouseDown", Ui.Mouse(5, 5));
                Assert.False(Text(Ui.Snap(clock), 30, 70, gold));
                Ui.Raise(clock, "OnMouseUp", Ui.Mouse(5, 5));
                shot = Ui.Snap(clock);
                Assert.True(Text(shot, 30, 70, gold));
                Assert.False(Text(shot, 88, 99, c => c.R > 100));
                // A second release shows the date again, gold because the pointer is still over
                // the clock.
                Ui.Raise(clock, "OnMouseUp", Ui.Mouse(5, 5));
                Assert.True(Text(Ui.Snap(clock), 88, 99, gold));
                Ui.Raise(clock, "OnMouseLeave", EventArgs.Empty);
                Assert.True(Text(Ui.Snap(clock), 30, 70, white));
            }
        }

        [Fact]
        public void CloudDigitalClock_CountsSecondsFromStartTimer_UntilStopTimer()
        {
            CloudDigitalClock clock = new CloudDigitalClock();
            using (Form form = Ui.Show(clock))
            {
                clock.startTimer(0);
                // Minutes and seconds, unpadded.
                Assert.Equal("0:0", clock.getTimerTime());
                Assert.True(Ui.Until(() => clock.getTimerTime() == "0:2", 3500), clock.getTimerTime());
                clock.stopTimer();
                Ui.Pump(1500);
                Assert.Equal("0:2", clock.getTimerTime());
            }
        }

        [Fact]
        public void CloudDigitalClock_GetTimerTime_ShowsHoursOnlyPastAnHour()
        {
            CloudDigitalClock clock = new CloudDigitalClock();
            clock.startTimer(0);
            for (int i = 0; i < 59; i++)
            {
                // Each direct call counts one second, so no waiting is needed.
                clock.timerClockUpdater_Tick(null, EventArgs.Empty);
            }
            Assert.Equal("0:59", clock.getTimerTime());
            for (int i = 59; i < 3725; i++)
            {
                clock.timerClockUpdater_Tick(null, EventArgs.Empty);
            }
            // 3725 = 3600 + 2 × 60 + 5, so past an hour the text has three parts, "1:2:5".
            Assert.Equal("1:2:5", clock.getTimerTime());
        }
    }
}
