using System;

namespace CloudToolkitN6
{
    /// <summary>
    /// Gives today's date for the digital clock's date line, as Clocktime gives the time.
    /// </summary>
    class DateProvider
    {
        /// <summary>
        /// Gets the current date in the short form of the current culture.
        /// </summary>
        public string getCurrentDate()
        {
            return DateTime.Now.ToShortDateString();
        }
    }
}
