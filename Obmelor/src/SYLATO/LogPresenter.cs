/*
 * Drives the event-log tab: it turns user requests into reads through MainController, parses the
 * device's text replies and updates LogView. A read starts in one of the ReadLog overloads, which
 * stores the wanted range in _logRange and requests log info. OperationResponseLogInfo then
 * combines the entry count in the reply with that range and asks for the events, and
 * OperationResponse filters the event lines into the view. The controller's OperationsEnabled
 * changes are mirrored into the view unless remote mode is on.
 */
using Obmelor.Utilities;
using DeviceConnector;
using System;
using System.Text;
using System.Text.RegularExpressions;
using System.ComponentModel;
using Obmelor.Properties;
using System.Linq;
using System.Windows.Forms;
using Obmelor.SYLATO;
using System.Collections.Generic;
using System.IO;

namespace Obmelor.SYLATO
{
    public class LogPresenter : ConfigurationPresenter, IOperationRequester
    {
        /// <summary>
        /// Captures only the digits after "Entries:" and needs a non-digit after them, so
        /// "Entries:42;" yields "42" while a count at the very end of the text does not match.
        /// </summary>
        private const string EVENTS_COUNT_PATTERN = @"(?<=Entries:)[\d]+(?=[^\d])";

        private MainController _controller;
        private LogView _logView;

        /// <summary>
        /// Yields null if the base model view is not a LogModelView.
        /// </summary>
        private LogModelView ModelView
        {
            get { return _modelView as LogModelView; }
        }

        /// <summary>
        /// Set by either ReadLog overload and read by OperationResponseLogInfo, so a ReadLog call
        /// must come before a count reply is handled; a minimum of 0 marks a "last N events"
        /// request.
        /// </summary>
        private IEnumerable<int> _logRange; 

        public LogPresenter(DeviceConfiguration model, LogView view)
            : base(model, view)
        {
            _controller = MainController.Instance as MainController;
            _controller.PropertyChanged += new PropertyChangedEventHandler(controller_PropertyChanged);
            _logView = view;
            // A log tab made after the controller's last change starts as that change left the others.
            if (!_controller.RemoteModeEnabled)
                _logView.EnableOperations(_controller.OperationsEnabled);
        }

        public MainController Controller
        {
            get { return _controller; }
        }

        /// <summary>
        /// Only OperationsEnabled changes are handled, and in remote mode the view is left alone.
        /// </summary>
        private void controller_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (String.Equals(e.PropertyName, "OperationsEnabled"))
            {
                if (!_controller.RemoteModeEnabled)
                {
                    _logView.EnableOperations(_controller.OperationsEnabled);
                }
            }
        }

        /// <summary>
        /// Sends no event read when the reply has no usable count, or when the count is 0; a "NO
        /// LOG Entries" reply is passed on to OperationResponse so the view shows it.
        /// </summary>
        public void OperationResponseLogInfo(string response)
        {
            int nrLogEntries = 0;
            var eventsCountRegex = new Regex(EVENTS_COUNT_PATTERN, RegexOptions.IgnoreCase);
            // Both lookarounds accept any text, so the match is just the phrase itself, in any
            // letter case.
            var noLogEntriesRegex = new Regex(@"(?<=.*)NO LOG Entries(?=.*)", RegexOptions.IgnoreCase);

            var countMatch = eventsCountRegex.Match(response);
            var noLogsMatch = noLogEntriesRegex.Match(response);

            if (countMatch.Success)
            {
                // A digit run too large for int makes TryParse fail and leave 0, so no read
                // follows.
                int.TryParse(countMatch.Value, out nrLogEntries);
            }
            else if (noLogsMatch.Success)
            {
                OperationResponse(noLogsMatch.Value);
                return;
            }
            
            int min = _logRange.Min();
            int max = _logRange.Max();
            if (nrLogEntries != 0)
            {
                // Example for ReadLog(100), range 0..100: 50 entries give 1..50, and 1200 entries
                // give 1101..1200, the last 100.
                if (min == 0)
                {
                    if (nrLogEntries <= max)
                    {
                        max = nrLogEntries;
                        min = 1;
                    }
                    else
                    {
                        min = (nrLogEntries - max) + 1;
                        max = nrLogEntries;
                    }
                }
                else
                {
                    // An explicit range keeps its start and only clips the end to the entries the
                    // device holds.
                    if(nrLogEntries <= max)
                    {
                        // Example for ReadLog(10, 300): 200 entries give 10..200, and 500 entries
                        // leave 10..300.
                        max = nrLogEntries;
                    }
                }
                _controller.ReadLogEvents(this, new int[] { min, max });
            }  
        }
        
        /// <summary>
        /// Keeps only text from each ";EVN" up to the end of its line, one per output line, and
        /// falls back to the localized empty-log message when nothing matches or the response is
        /// null or empty.
        /// </summary>
        public void OperationResponse(string response)
        {
            StringBuilder sb = new StringBuilder();
            
            if (String.IsNullOrEmpty(response))
            {
                sb.Append(Obmelor.Properties.Resources.EventLogEmpty);
            }
            else
            {
                var lineRegex = new Regex(";EVN.*");
                foreach (Match m in lineRegex.Matches(response))
                {
                    sb.Append(m.Value + "\n");
                }

                if (sb.Length == 0)
                {
                    sb.Append(Obmelor.Properties.Resources.EventLogEmpty);
                }
            }

            string text = sb.ToString();
            // Remote reading and the from/to read stay disabled while the view shows only the
            // empty-log message.
            bool responseIsEmpty = text.Contains(Obmelor.Properties.Resources.EventLogEmpty);
            _logView.EnableOperationCancel(false);
            _logView.EnableLogModeSelect(true);
            _logView.EnableRemoteLogRead(!responseIsEmpty);
            _logView.EnableFromToRead(!responseIsEmpty);
            _logView.EnableOperations(true);
            _logView.SetText(text);
        }
        
        /// <summary>
        /// Unlike the local path, the view is always notified, with 0 when no count is found,
        /// including for a "NO LOG Entries" reply.
        /// </summary>
        public void OperationResponseLogInfoRemote(string response)
        {
            int nrLogEntries = 0;
            var eventsCountRegex = new Regex(EVENTS_COUNT_PATTERN, RegexOptions.IgnoreCase);
            var noLogEntriesRegex = new Regex(@"(?<=.*)NO LOG Entries(?=.*)", RegexOptions.IgnoreCase);

            var countMatch = eventsCountRegex.Match(response);
            var noLogsMatch = noLogEntriesRegex.Match(response);

            if (countMatch.Success)
            {
                int.TryParse(countMatch.Value, out nrLogEntries);
            }   
            _logView.NotifyRemoteLogInfo(nrLogEntries);
        }

        internal void SendLogConfig()
        {
            _controller.SendConfiguration(_modelView.GetConfigParameterNames(), false);
        }

        internal void ReadLogEntries(int from, int to)
        {
            var cmds = new List<ConfigurationCommand>();

            // Example: from 5 and to 20 give the command text "PLOG=5,20;".
            ConfigurationCommand cmd = new ConfigurationCommand(string.Format("PLOG={0},{1};", from, to), true);
            cmds.Add(cmd);
            
            _logView.EnableOperationCancel(true);
        }
        
        internal void CancelLogRead()
        {
            _controller.DeviceOperationCancel();
        }

        /// <summary>
        /// CRLF is first collapsed to LF so the second pass cannot produce CR CR LF; afterwards
        /// every line ends in CRLF. FileMode.Create replaces any existing file.
        /// </summary>
        internal void SaveToFile(string fileName, string text)
        {
            if(!String.IsNullOrEmpty(text))
            {
                text = text.Replace("\r\n", "\n");
                text = text.Replace("\n", "\r\n");
            }
            
            using (FileStream fs = File.Open(fileName, FileMode.Create, FileAccess.Write))
            using (TextWriter sw = new StreamWriter(fs))
            {
                if (fs.CanWrite)
                { 
                    sw.Write(text);
                    sw.Flush();
                }
                else
                {
                    MessageBox.Show(String.Format(Properties.Resources.WriteToFileFailed, fileName));
                }
            }
        }

        public void ReadLog(int lastEvents)
        {
            // Example: 10 gives 0..10, so Min() is 0, which selects the "last N" branch, and Max()
            // is 10.
            _logRange = Enumerable.Range(0, lastEvents + 1);
            
            ReadLogInfo();
        }


        public void ReadLog(int from, int to)
        {
            // Yields from..to, so Min() is from and Max() is to; to must be at least from - 1 or
            // Range throws.
            _logRange = Enumerable.Range(from, to - from + 1);
            
            ReadLogInfo();
        }


        public void ReadLogInfoSms()
        {
            _controller.ReadLogInfoRemote(this);   
        }

        public void ReadLogEventsSms(SmsReadOperation op)
        {
            _controller.ReadLogEventsRemote(this, op);
        }

        private void ReadLogInfo()
        {
            _controller.ReadLogInfo(this);   
        }

        #region IOperationRequester Members

        /// <summary>
        /// The count goes both to the model view, which moves the From/To window, and to the view's
        /// maximum; a reply without a count sets both to 0.
        /// </summary>
        public void NotifyReadConfigFinished(string response)
        {
            int cnt = 0;
            Match m = Regex.Match(response, EVENTS_COUNT_PATTERN, RegexOptions.IgnoreCase);
            if (m.Success)
            {
                cnt = int.Parse(m.Value);
            }
            ModelView.SetEventsCount(cnt);
            _logView.SetMaxEvents(cnt);
        }

        #endregion
    }
}
