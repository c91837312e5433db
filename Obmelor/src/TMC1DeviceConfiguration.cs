/*
 * Supplies the TMC-1 configuration pages as one fixed list of seven controls. It uses the
 * first-version page options and adds a temperature page.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Obmelor.SYLATO;
using Obmelor.TMC;
using AdministrationView = Obmelor.SYLATO.AdministrationView;
using InputsView = Obmelor.SYLATO.InputsView;
using LogView = Obmelor.SYLATO.LogView;
using MiscView = Obmelor.SYLATO.MiscView;
using OutputsView = Obmelor.SYLATO.OutputsView;
using SYLATOTimerView = Obmelor.SYLATO.SYLATOTimerView;

namespace Obmelor
{
    /// <summary>
    /// Creates TMC-1 device configuration.
    /// </summary>
    public class TMC1DeviceConfiguration : DeviceConfiguration
    {
        /// <summary>
        /// Create TMC-1 configuration instance.
        /// </summary>
        public TMC1DeviceConfiguration()
        {
            TypeName = TMC1;
        }

        /// <summary>
        /// Get TMC1 controls.
        /// </summary>
        protected override List<UserControl> CreateControls(params object[] args)
        {
            // No DeviceType is kept and args is ignored, so every call returns new instances of
            // the same pages. The timer page is always built without holiday support.
            return new List<UserControl>
            {
                new InputsView(this, false),
                new OutputsView(this, false),
                new AdministrationView(this, false, false, false, false),
                new MiscView(this, true),
                new TemperatureView(this, 1),
                new SYLATOTimerView(this, VERSION_1, false),
                new LogView(this, false, false, false)
            };
        }
    }
}
