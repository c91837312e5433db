/*
 * Counts sent messages in persisted application settings and limits remote sending to 100 messages
 * per 24-hour window, which starts when the window date is stamped.
 */
using System;
using Obmelor.Properties;

namespace Obmelor.Utilities
{
    public class SettingsWriter
    {
        DateTime now = DateTime.Now;
        DateTime entryDate;        

        /// <summary>
        /// Increments and saves the count; RemotePermission only checks it, so callers must call
        /// this after each send.
        /// </summary>
        public void NewMessage()
        {
            Obmelor.Properties.Settings.Default.SentMessages++;
            Obmelor.Properties.Settings.Default.Save();
        }

        TimeSpan _elapsed;        

        public SettingsWriter()
        {
            _elapsed = new TimeSpan();
        }

        internal int Messages
        {
            get { return Settings.Default.SentMessages; }
        }

        internal bool DateSet
        {
            get { return Settings.Default.DateSet; }
            set { Settings.Default.DateSet = value; }
        }

        internal DateTime MessagesDate
        {
            get { return Obmelor.Properties.Settings.Default.MessageDate; }
            set { Settings.Default.MessageDate = value; }
        }
        /// <summary>
        /// Example: with the window stamped 10 hours ago and 100 messages counted, this returns
        /// false. With the window stamped 30 hours ago, Reset zeroes the count, restamps the date
        /// and the method returns true. When no date has been set yet, the call only stamps the
        /// date and allows the send.
        /// </summary>
        public bool RemotePermission()
        {

            if (DateSet)
            {
                entryDate = MessagesDate;
                _elapsed = DateTime.Now - entryDate;
                if (_elapsed.TotalHours < 24 && Messages >= 100)
                {
                    return false;
                }
                else if (_elapsed.TotalHours >= 24)
                {
                    Reset();
                }
            }
            else
            {
                MessagesDate = DateTime.Now;
                DateSet = true;
                Settings.Default.Save();
            }
            return true;
        }

        public void Reset()
        {
            MessagesDate = DateTime.Now;
            Settings.Default.SentMessages = 0;
            DateSet = true;
            Settings.Default.Save();
        }
    }
}
