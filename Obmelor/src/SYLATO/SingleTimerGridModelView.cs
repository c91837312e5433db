using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;

namespace Obmelor.SYLATO
{
    /// <summary>
    /// The times one timer is on for one kind of day. The entry T{n}{appendix} (appendix DAY for
    /// every day in day mode, MON..SUN in week mode, HOL on holidays; e.g. T1MON, T2HOL) lists its
    /// ranges as "HH:mm-HH:mm" joined by commas, e.g. "08:00-12:00,13:00-17:00"; empty for none.
    /// </summary>
    public class SingleTimerGridModelView : ConfigurationModelView
    {
        private const string TIME_FORMAT = "HH:mm";
        private SimpleConfigurationData _timers;
        private string _loadedValue;

        public SingleTimerGridModelView(IList<ConfigurationData> modelData, int timerNumber, string appendix)
            : base(modelData, timerNumber, appendix)
        {
        }

        /// <summary>
        /// The ranges being edited; StoreTimers writes them to the entry.
        /// </summary>
        public BindingList<TimerRange> NestedTimers { get; private set; }

        /// <summary>
        /// Refills NestedTimers from the entry; true when the entry changed since it was last
        /// loaded or stored.
        /// </summary>
        public bool LoadTimers()
        {
            bool changed = _timers.Value != _loadedValue;
            _loadedValue = _timers.Value;
            NestedTimers.RaiseListChangedEvents = false;
            NestedTimers.Clear();
            foreach (TimerRange range in Parse(_timers.Value))
                NestedTimers.Add(range);
            NestedTimers.RaiseListChangedEvents = true;
            NestedTimers.ResetBindings();
            return changed;
        }

        public void StoreTimers()
        {
            _timers.Value = Format(NestedTimers);
            _loadedValue = _timers.Value;
        }

        /// <summary>
        /// A new range, 08:00-17:00, after the others.
        /// </summary>
        public void AddRange()
        {
            DateTime today = DateTime.Today;
            NestedTimers.Add(new TimerRange(today.AddHours(8), today.AddHours(17), false));
            StoreTimers();
        }

        public void RemoveRange(int index)
        {
            NestedTimers.RemoveAt(index);
            StoreTimers();
        }

        /// <summary>
        /// Text pieces that are no "HH:mm-HH:mm" are left out.
        /// </summary>
        public static List<TimerRange> Parse(string value)
        {
            var ranges = new List<TimerRange>();
            foreach (string piece in (value ?? "").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string[] ends = piece.Split('-');
                DateTime? start = ends.Length == 2 ? TimerRange.ParseTime(ends[0].Trim(), false) : null;
                DateTime? end = ends.Length == 2 ? TimerRange.ParseTime(ends[1].Trim(), false) : null;
                if (start.HasValue && end.HasValue)
                    ranges.Add(new TimerRange(start.Value, end.Value, false));
            }
            return ranges;
        }

        public static string Format(IEnumerable<TimerRange> ranges)
        {
            return string.Join(",", ranges.Select(r =>
                r.StartD.ToString(TIME_FORMAT, CultureInfo.InvariantCulture) + "-" + r.EndD.ToString(TIME_FORMAT, CultureInfo.InvariantCulture)));
        }

        /// <summary>
        /// Whether range shares some time of day with one of others (ranges within one day: an end
        /// before its start overlaps nothing).
        /// </summary>
        public static bool Overlaps(TimerRange range, IEnumerable<TimerRange> others)
        {
            return others.Any(other => range.StartD.TimeOfDay < other.EndD.TimeOfDay && other.StartD.TimeOfDay < range.EndD.TimeOfDay);
        }

        public override void ResetToDefaultData()
        {
            NestedTimers.Clear();
            StoreTimers();
        }

        protected override void CreateData(params object[] args)
        {
            NestedTimers = new BindingList<TimerRange>();
            CreateAndAddConfigurationEntry(out _timers, string.Format(CultureInfo.InvariantCulture, "T{0}{1}", args[0], args[1]), "", "");
            LoadTimers();
        }

        public override IEnumerable<string> GetConfigParameterNames(params object[] args)
        {
            return new[] { _timers.Name };
        }
    }
}
