/*
 * Keeps an integer count that updateTimer advances by one per call and stopTimer resets to zero,
 * and separately an on/off flag that setTimerState writes and IsOn reads; the flag does not affect
 * counting.
 */
namespace CloudToolkitN6
{
    class SecondTimer
    {
        private int time;
        private int increase = 1;
        private bool isThisOn = false;

        public SecondTimer(int startTime)
        {
            time = startTime;
        }

        #region methods
        public void updateTimer()
        {
                time = time + increase;
        }
             
        public void stopTimer()
        {
              // Resets the count without changing the on flag.
              time = 0;
        }
        #endregion
        public void setTimerState(bool isON)
        {
            isThisOn = isON;
        }

        public bool IsOn
        {
            get { return isThisOn; }
        }
    }
}
