using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace Obmelor
{
    /// <summary>
    /// Inputs tabs keep their remote (SMS) read/send group in one column of their layout panel
    /// (column 1 on the SYLATO tab, 2 on the SOLO one): it is shown only in remote mode.
    /// </summary>
    public static class InputsAppereance
    {
        public static void RemoteWindow(TableLayoutPanel panel, int remoteColumn)
        {
            LayoutColumn.Show(panel, remoteColumn, true);
        }

        public static void LocalWindow(TableLayoutPanel panel, int remoteColumn)
        {
            LayoutColumn.Show(panel, remoteColumn, false);
        }
    }

    /// <summary>
    /// The log tab's remote log group sits in column 1: shown only in remote mode.
    /// </summary>
    public static class LogAppereance
    {
        public static void RemoteWindow(TableLayoutPanel panel)
        {
            LayoutColumn.Show(panel, 1, true);
        }

        public static void LocalWindow(TableLayoutPanel panel)
        {
            LayoutColumn.Show(panel, 1, false);
        }
    }

    /// <summary>
    /// The temperature tab's remote read/send group sits in column 1: shown only in remote mode.
    /// </summary>
    public static class TemperatureAppereance
    {
        public static void RemoteWindow(TableLayoutPanel panel)
        {
            LayoutColumn.Show(panel, 1, true);
        }

        public static void LocalWindow(TableLayoutPanel panel)
        {
            LayoutColumn.Show(panel, 1, false);
        }
    }

    /// <summary>
    /// A single timer's panel has no remote group; its column 1 holds the holiday list, which the
    /// SMS read/send of the timers page does not carry, so that column gets no width in remote
    /// mode. Only the width changes: the view itself decides whether the holiday group is shown.
    /// </summary>
    public static class TimerAppereance
    {
        public static void RemoteWindow(TableLayoutPanel panel)
        {
            LayoutColumn.Show(panel, 1, false, false);
        }

        public static void LocalWindow(TableLayoutPanel panel)
        {
            LayoutColumn.Show(panel, 1, true, false);
        }
    }

    /// <summary>
    /// Hides or shows one column of a layout panel: its width, when the panel has a style for it,
    /// and, with withControls, its controls. Showing gives back what hiding took away: the width
    /// the column had and the controls it hid.
    /// </summary>
    internal static class LayoutColumn
    {
        private static readonly ConditionalWeakTable<Control, object> _hiddenControls = new ConditionalWeakTable<Control, object>();
        private static readonly ConditionalWeakTable<ColumnStyle, ColumnStyle> _hiddenStyles = new ConditionalWeakTable<ColumnStyle, ColumnStyle>();

        public static void Show(TableLayoutPanel panel, int column, bool shown, bool withControls = true)
        {
            panel.SuspendLayout();
            foreach (Control control in panel.Controls)
            {
                object mark;
                if (!withControls || panel.GetColumn(control) != column)
                    continue;
                if (!shown && !_hiddenControls.TryGetValue(control, out mark))
                {
                    control.Visible = false;
                    _hiddenControls.Add(control, null);
                }
                else if (shown && _hiddenControls.TryGetValue(control, out mark))
                {
                    _hiddenControls.Remove(control);
                    control.Visible = true;
                }
            }

            if (column < panel.ColumnStyles.Count)
            {
                ColumnStyle style = panel.ColumnStyles[column];
                ColumnStyle saved;
                if (!shown && !_hiddenStyles.TryGetValue(style, out saved))
                {
                    _hiddenStyles.Add(style, new ColumnStyle(style.SizeType, style.Width));
                    style.SizeType = SizeType.Absolute;
                    style.Width = 0;
                }
                else if (shown && _hiddenStyles.TryGetValue(style, out saved))
                {
                    _hiddenStyles.Remove(style);
                    style.SizeType = saved.SizeType;
                    style.Width = saved.Width;
                }
            }
            panel.ResumeLayout();
        }
    }
}
