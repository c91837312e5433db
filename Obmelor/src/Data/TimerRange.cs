using System;
using System.Globalization;

namespace Obmelor
{
    /// <summary>
    /// A start and end time: calendar days ("dd.MM") in date mode, else times of day ("HH:mm").
    /// </summary>
    public class TimerRange
    {
        /// <summary>
        /// The whole year, 1 January to 31 December, in date mode.
        /// </summary>
        public TimerRange()
            : this(new DateTime(DateTime.Now.Year, 1, 1), new DateTime(DateTime.Now.Year, 12, 31), true)
        {
        }

        public TimerRange(DateTime start, DateTime end, bool dateMode)
        {
            StartD = start;
            EndD = end;
            DateMode = dateMode;
        }

        public DateTime StartD { get; set; }
        public DateTime EndD { get; set; }
        public bool DateMode { get; set; }

        public string Start
        {
            get { return Format(StartD); }
        }

        public string End
        {
            get { return Format(EndD); }
        }

        /// <summary>
        /// Reads "day.month" in date mode and "hour:minute" otherwise; null when the text doesn't
        /// parse.
        /// </summary>
        public static DateTime? ParseTime(string text, bool dateMode)
        {
            DateTime result;
            string[] formats = dateMode ? new[] { "d.M" } : new[] { "H:m" };
            if (DateTime.TryParseExact(text, formats, CultureInfo.InvariantCulture, DateTimeStyles.None, out result))
                return result;
            return null;
        }

        private string Format(DateTime time)
        {
            return time.ToString(DateMode ? "dd.MM" : "HH:mm", CultureInfo.InvariantCulture);
        }
    }
}
