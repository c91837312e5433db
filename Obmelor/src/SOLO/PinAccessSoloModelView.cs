/*
 * Holds the PIN access configuration: one SinglePinCodeModel per PIN, split over one or two output
 * tables. With two outputs it also holds which output each table drives and the control mode. It
 * holds a global notification setting as well, unless the device is Sylato. Each of these settings
 * has an option list, and its property getter looks the stored entry up in that list. _allCodes
 * keeps every code in PIN number order, output 1 then output 2. IncrementAllCodes and
 * ResetCodeNotifications work across both tables through _allCodes.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Linq;
using Obmelor.SYLATO;
using Equin.ApplicationFramework;
using Obmelor.Utilities;
using Obmelor.SOLO;
using Obmelor.Properties;
namespace Obmelor.SOLO
{
    public class PinAccessSoloModelView : ConfigurationModelView
    {
        /// <summary>
        /// Option lists are built only in the two-output layout and stay null otherwise; output
        /// modes use values 0 for disabled and 1 and 2 for the outputs.
        /// </summary>
        List<SimpleConfigurationData> _commonOutputModes;
        List<SimpleConfigurationData> _controlModes;
        List<PinCodeNotifParameter> _globalNotifModes;

        SimpleConfigurationData _tableLeftOutput;
        SimpleConfigurationData _tableRightOutput;
        SimpleConfigurationData _controlMode;
        PinCodeNotifParameter _globalNotifEnabled;
        /// <summary>
        /// With two outputs this holds PIN1 to pinsCount/2; with one output it holds every PIN.
        /// </summary>
        public BindingList<SinglePinCodeModel> Output1Pins { get; private set; }//adjacent
        /// <summary>
        /// Null unless there are two outputs; several members test it to detect the one-table
        /// layout.
        /// </summary>
        public BindingList<SinglePinCodeModel> Output2Pins { get; private set; }//adjacent
        public IEnumerable<ConfigurationData> CommonOutputModes { get { return _commonOutputModes.AsReadOnly(); } }
        public IEnumerable<ConfigurationData> ControlModes { get { return _controlModes.AsReadOnly(); } }
        public IEnumerable<ConfigurationData> GlobalNotifModes { get { return _globalNotifModes.AsReadOnly(); } }

        public ConfigurationData TableLeftOutput
        {
            get
            {
                return GetConfigurationDataPropertyFromList<SimpleConfigurationData>(_tableLeftOutput, _commonOutputModes, 0);
            }
            set
            {
                SetConfigurationDataProperty("TableLeftOutput", _tableLeftOutput, value);
            }
        }
        public ConfigurationData TableRightOutput
        {
            get
            {
                return GetConfigurationDataPropertyFromList<SimpleConfigurationData>(_tableRightOutput, _commonOutputModes, 0);
            }
            set
            {
                SetConfigurationDataProperty("TableRightOutput", _tableRightOutput, value);
            }
        }
        public ConfigurationData ControlMode
        {
            get
            {
                return GetConfigurationDataPropertyFromList<SimpleConfigurationData>(_controlMode, _controlModes, 0);
            }
            set
            {
                SetConfigurationDataProperty("ControlMode", _controlMode, value);
            }
        }
        public ConfigurationData GlobalNotifEnabled
        {
            get
            {
                return GetConfigurationDataPropertyFromList<PinCodeNotifParameter>(_globalNotifEnabled, _globalNotifModes, 0);
            }
            set
            {
                SetConfigurationDataProperty("GlobalNotifEnabled", _globalNotifEnabled, value);
            }
        }
        public bool AdminNotification { get; set; }


        public PinAccessSoloModelView(IList<ConfigurationData> modelData, int pinsCount, int outputsCount, bool adminNotif, bool isSylato)
            : base(modelData, pinsCount, outputsCount, adminNotif, isSylato)
        {
        }
        /// <summary>
        /// Every code in PIN number order, output 1 first; its indices define which codes
        /// IncrementAllCodes renumbers.
        /// </summary>
        private List<SinglePinCodeModel> _allCodes;
        public void ResetCodeNotifications()
        {
            foreach (var item in _allCodes)
                item.ResetCodeNotif();
        }
        /// <summary>
        /// With one output only the codes are reset; the early return keeps the table and mode
        /// setters from indexing option lists that were never built.
        /// </summary>
        public override void ResetToDefaultData()
        {
            foreach (var code in Output1Pins)
                code.ResetToDefaultData();

            if (Output2Pins == null)
                return;

            // These are the same defaults CreateData sets: left table to output 1, right table to
            // output 2, joint control, notification as the device type has it.
            TableLeftOutput = _commonOutputModes[1];
            TableRightOutput = _commonOutputModes[2];
            ControlMode = _controlModes[0];
            // The notification options are null for Sylato devices, so that setting is left
            // untouched then.
            if (_globalNotifModes != null)
                GlobalNotifEnabled = AdminNotification ? _globalNotifModes[1] : _globalNotifModes[0];
            foreach (var code in Output2Pins)
                code.ResetToDefaultData();
        }
        /// <summary>
        /// The args follow the constructor order: pins count, outputs count, admin notification
        /// flag, isSylato.
        /// </summary>
        protected override void CreateData(params object[] args)
        {
            int pinsCount = (int)args[0];
            int outputsCount = (int)args[1];
            AdminNotification = (bool)args[2];
            bool isSylato = (bool)args[3];

            _allCodes = new List<SinglePinCodeModel>();
            Output1Pins = new BindingList<SinglePinCodeModel>();
            if (outputsCount == 2)  //adjacent tables
            {
                // The global notification setting is built only when isSylato is false; otherwise
                // _globalNotifModes stays null.
                if (!isSylato)
                {
                    _globalNotifModes = new List<PinCodeNotifParameter>
                    {
                        new PinCodeNotifParameter{Value="0", Description = Resources.ModeDisabled},
                        new PinCodeNotifParameter{Value="1", Description = Resources.ModeEnabled}
                    };
                    // The stored entry starts from the disabled option's values; it is set from
                    // AdminNotification once all codes exist.
                    CreateAndAddConfigurationEntry(out _globalNotifEnabled, _globalNotifModes[0].Name, _globalNotifModes[0].Value, _globalNotifModes[0].Description);
                }
                _commonOutputModes = new List<SimpleConfigurationData>
                {
                    new SimpleConfigurationData{Name = "", Value="0", Description = Resources.ModeDisabled},
                    new SimpleConfigurationData{Name = "", Value="1", Description = Resources.Output1},
                    new SimpleConfigurationData{Name = "", Value="2", Description = Resources.Output2}
                };
                _controlModes = new List<SimpleConfigurationData>
                {
                    new SimpleConfigurationData{Name = "PMODE", Value = "0", Description = Resources.TableModeJoint},
                    new SimpleConfigurationData{Name = "PMODE", Value = "1", Description = Resources.TableModeSeperate}
                };
                // The entries start at left table on output 1 and right table on output 2, the
                // values of options 1 and 2.
                CreateAndAddConfigurationEntry(out _tableLeftOutput, "POUT1", "1", "");
                CreateAndAddConfigurationEntry(out _tableRightOutput, "POUT2", "2", "");
                CreateAndAddConfigurationEntry(out _controlMode, _controlModes[0].Name, _controlModes[0].Value, _controlModes[0].Description);

                TableLeftOutput = _commonOutputModes[1];
                TableRightOutput = _commonOutputModes[2];
                ControlMode = _controlModes[0];

                Output2Pins = new BindingList<SinglePinCodeModel>();
                // Split example: pinsCount 10 puts PIN1 to PIN5 on output 1 and PIN6 to PIN10 on
                // output 2; with 7, integer division gives PIN1 to PIN3 and PIN4 to PIN7.
                for (int i = 1; i < pinsCount / 2 + 1; i++)
                    Output1Pins.Add(new SinglePinCodeModel(_modelData, i, AdminNotification));
                for (int i = pinsCount / 2 + 1; i < pinsCount + 1; i++)
                    Output2Pins.Add(new SinglePinCodeModel(_modelData, i, AdminNotification));
            }
            else
            {
                for (int i = 1; i < pinsCount + 1; i++)
                    Output1Pins.Add(new SinglePinCodeModel(_modelData, i, AdminNotification));
            }
            // Filled after both tables are built, so the order follows PIN numbers.
            _allCodes.AddRange(Output1Pins);
            if (Output2Pins != null)
            {
                _allCodes.AddRange(Output2Pins);
                if (!isSylato)
                    GlobalNotifEnabled = AdminNotification ? _globalNotifModes[1] : _globalNotifModes[0];
            }

        }

        /// <summary>
        /// args are the inclusive lowest and highest PIN numbers. For 3 and 5 the result lists
        /// PIN3, PIN4 and PIN5, skipping any number with no code. If maxId is minId - 1 the result
        /// is empty. A lower maxId makes Enumerable.Range throw on the negative count.
        /// </summary>
        public override IEnumerable<string> GetConfigParameterNames(params object[] args)
        {
            int minId = (int)args[0];
            int maxId = (int)args[1];
            var codes = Output1Pins.Union(Output2Pins ?? Enumerable.Empty<SinglePinCodeModel>());
            var result = new List<string>();
            var nums = Enumerable.Range(minId, maxId - minId + 1);
            foreach (var num in nums)
            {
                // SingleOrDefault throws if two codes share a name.
                var code = codes.SingleOrDefault(x => x.Name.Equals($"PIN{num}"));
                if (code != null)
                    result.Add(code.Name);
            }

            return result;

        }

        /// <summary>
        /// Renumbers every code after the selected one in _allCodes order, counting up from the
        /// selected value. Example: the selected code at index 2 of 6 holds 1200, so indices 3 to 5
        /// become 1201 to 1203, crossing into output 2 if needed. An empty or non-numeric value
        /// parses as 0, so the following codes get 1, 2 and so on. A code missing from _allCodes
        /// has index -1, so every code is renumbered.
        /// </summary>
        public void IncrementAllCodes(SinglePinCodeModel selectedCode)
        {

            if (selectedCode != null)
            {
                Int64.TryParse(selectedCode.PinCode, out long number);


                var selectedIndex = _allCodes.IndexOf(selectedCode);
                for (int i = selectedIndex + 1; i < _allCodes.Count; ++i)
                {
                    number++;
                    _allCodes[i].PinCode = number.ToString();
                }
            }
        }

        public void ClearCode(SinglePinCodeModel selectedCode)
        {
            if (selectedCode != null)
            {
                selectedCode.PinCode = "";
            }
        }

        /// <summary>
        /// Clears only the table holding the selected code, checking output 1 first; a code found
        /// in neither table changes nothing.
        /// </summary>
        public void ClearTable(SinglePinCodeModel selectedCode)
        {
            if ((Output1Pins != null) && (Output1Pins.Any(c => c.Equals(selectedCode))))
            {
                foreach (var code in Output1Pins)
                {
                    code.PinCode = "";
                }
            }
            else if ((Output2Pins != null) && (Output2Pins.Any(c => c.Equals(selectedCode))))
            {
                foreach (var code in Output2Pins)
                {
                    code.PinCode = "";
                }
            }
        }
    }
}
