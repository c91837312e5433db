using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Obmelor.SOLO;
using Obmelor.SYLATO;
using Obmelor.TMC;
using Xunit;

namespace Obmelor.Tests
{
    /// <summary>
    /// The designer screens whose layout comes from their .resx, built as the device
    /// configurations build them: each opens under the display without an exception, and its
    /// visible controls all have a size and do not overlap their siblings.
    /// </summary>
    public class ScreenLayoutTests
    {
        static readonly string[] Modules = { "A", "B" };

        /// <summary>
        /// Each entry builds its screen anew, so every theory case gets its own controls.
        /// </summary>
        static readonly Dictionary<string, Func<Control>> Screens = new Dictionary<string, Func<Control>>
        {
            { "LogView", () => Hosted(dc => new LogView(dc, true, true, true)) },
            { "SYLATO InputsView", () => Hosted(dc => new SYLATO.InputsView(dc, true)) },
            { "TemperatureView", () => Hosted(dc => new TemperatureView(dc, 2)) },
            { "SYLATO IntercomButtonView", () => FirstButtonOf<SYLATO.IntercomButtonView>(Hosted(dc => new SYLATO.IntercomView(dc))) },
            { "SingleOutputView", () => Hosted(dc => new SingleOutputView(dc, 1, "", false)) },
            { "SYLATOTimerView", () => Hosted(dc => new SYLATOTimerView(dc, 2, true)) },
            { "SingleTimerView", () => Hosted(dc => new SingleTimerView(dc, 1, 2, true)) },
            { "SettingsWindow", () => new SettingsWindow() },
            { "DatePickerDialog", () => new DatePickerDialog(new DateTime(2024, 5, 17)) },
            { "PinAccessViewSolo", () => Hosted(dc => new PinAccessViewSolo(dc, 20, 2, true, true)) },
            { "PinAccessViewSolo SYLATO", () => Hosted(dc => new PinAccessViewSolo(dc, 20, 2, true, true, true)) },
            { "PinAccessViewSolo one output", () => Hosted(dc => new PinAccessViewSolo(dc, 20, 1, false, false, true)) },
            { "SOLO InputsView", () => Hosted(dc => new SOLO.InputsView(dc, 2, true)) },
            { "SOLO IntercomView", () => Hosted(dc => new SOLO.IntercomView(dc, 2)) },
            { "SOLO IntercomButtonView", () => FirstButtonOf<SOLO.IntercomButtonView>(Hosted(dc => new SOLO.IntercomView(dc, 2))) },
            { "ExtendedPinAccessView", () => Hosted(dc => new ExtendedPinAccessView(dc, 20, 2, true, Modules)) },
            { "ServiceButtonViewSoloKp", () => Hosted(dc => new ServiceButtonViewSoloKp(dc)) },
            { "WiegandView", () => Hosted(dc => new WiegandView(dc, true, false, false, true)) },
            { "WiegandView keypad", () => Hosted(dc => new WiegandView(dc, false, false, false, true)) },
            { "WiegandView RS-485", () => Hosted(dc => new WiegandView(dc, true, false, true, true)) },
            { "IntercomViewKeypad", () => Hosted(dc => new IntercomViewKeypad(dc, 10)) },
            { "IntercomViewKeypad LCD", () => Hosted(dc => new IntercomViewKeypad(dc, 10, true)) },
        };

        public static IEnumerable<object[]> ScreenNames
        {
            // One theory case per screen, named by its key.
            get { return Screens.Keys.Select(k => new object[] { k }); }
        }

        [Theory]
        [MemberData(nameof(ScreenNames))]
        public void ScreenOpensWithEveryVisibleControlSizedAndApart(string screen)
        {
            Control view = Screens[screen]();
            // Windows are shown as they are; a view is docked into a host form.
            Form form = view as Form;
            if (form == null)
            {
                // A fixed client size, so a view filling it lays out the same on every run.
                form = new Form { ClientSize = new Size(900, 640) };
                view.Dock = DockStyle.Fill;
                form.Controls.Add(view);
            }
            using (form)
            {
                form.Show();
                // Lets the layout run before any size is read.
                Application.DoEvents();

                var shown = Shown(form).ToList();
                // Lists each control with no width or height by name and size, so a failure shows
                // them all.
                Assert.Empty(shown.Where(c => c.Width <= 0 || c.Height <= 0).Select(c => c.Name + " " + c.Size));
                // Docked controls and table cells are placed by their parent, so only freely
                // placed siblings are compared. A pair counts once, from the name that sorts
                // first, which also skips a control paired with itself.
                var overlaps = from c in shown
                               where c.Dock == DockStyle.None && !(c.Parent is TableLayoutPanel)
                               from s in shown
                               where s.Parent == c.Parent && s.Dock == DockStyle.None
                                     && string.CompareOrdinal(c.Name, s.Name) < 0 && c.Bounds.IntersectsWith(s.Bounds)
                               select c.Name + " / " + s.Name;
                Assert.Empty(overlaps);
                form.Close();
            }
        }

        /// <summary>
        /// The visible controls under parent, leaving out table cells the view collapsed to
        /// nothing (a row or column it sized to zero for a device that lacks that part).
        /// </summary>
        static IEnumerable<Control> Shown(Control parent)
        {
            var table = parent as TableLayoutPanel;
            foreach (Control c in parent.Controls)
            {
                // A hidden control's children are skipped with it.
                if (!c.Visible || (table != null && InCollapsedCell(table, c)))
                    continue;
                yield return c;
                foreach (var child in Shown(c))
                    yield return child;
            }
        }

        static bool InCollapsedCell(TableLayoutPanel table, Control c)
        {
            var cell = table.GetPositionFromControl(c);
            // Sums the widths of the columns the control spans and the heights of its rows:
            // spanning a 0 and a 0 column is collapsed, a 0 and a 40 column is not.
            int width = table.GetColumnWidths().Skip(cell.Column).Take(table.GetColumnSpan(c)).Sum();
            int height = table.GetRowHeights().Skip(cell.Row).Take(table.GetRowSpan(c)).Sum();
            return width == 0 || height == 0;
        }

        static Control Hosted(Func<DeviceConfiguration, UserControl> factory)
        {
            // The view as the configuration places it: the only control on its first tab.
            return OneViewConfiguration.Create(factory).Tabs[0].Controls[0];
        }

        /// <summary>The first button page's view, taken out of the intercom tab that made it.</summary>
        static Control FirstButtonOf<T>(Control intercomView) where T : Control
        {
            Control button = TestWindow.All(intercomView).OfType<T>().First();
            // Taken off its page so it can be docked alone in the test form.
            button.Parent.Controls.Remove(button);
            return button;
        }
    }
}
