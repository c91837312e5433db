/*
 * Backs an outputs configuration page by exposing five device settings, stored under the keys OD3,
 * OD4, OD1, OD2 and WOM, as properties. Four of them choose among a shared static list of output
 * modes, and one is a boolean. A showOutput2 flag, fixed at construction, decides whether the OD2
 * entry is created, reset and reported, and whether the "Output 2" mode is offered.
 */
using System.Collections.Generic;
using System.Linq;
using Obmelor.Properties;

namespace Obmelor.SYLATO
{
    public class OutputsModelView : ConfigurationModelView
    {
        #region members

        /// <summary>
        /// Keeps the constructor flag for later calls, while CreateData reads the same choice from
        /// its args.
        /// </summary>
        private bool _showOutput2;

        #endregion

        /// <summary>
        /// The ZEUS models whose outputs page this model view backs.
        /// </summary>
        public enum ZeusType { MC, MC_LITE, VD, VD_LITE }

        #region ctors

        /// <summary>
        /// Built once and shared by every instance; order matters, because index 0 is the "not
        /// used" default and the last entry is the one hidden without output 2.
        /// </summary>
        private static List<SimpleConfigurationData> _commonOutputModes;

        static OutputsModelView()
        {
            _commonOutputModes = new List<SimpleConfigurationData>();
            _commonOutputModes.Add(new SimpleConfigurationData { Name = "", Value = "0", Description = Resources.NotUsed });
            _commonOutputModes.Add(new SimpleConfigurationData { Name = "", Value = "1", Description = Resources.Output1 });
            _commonOutputModes.Add(new SimpleConfigurationData { Name = "", Value = "2", Description = Resources.Output2 });
        }

        public OutputsModelView(IList<ConfigurationData> modelData, bool showOutput2)
            : base(modelData, showOutput2)
        {
            _showOutput2 = showOutput2;
        }

        #endregion

        #region properties

        public IEnumerable<ConfigurationData> CommonOutputModes
        {
            get
            {
                // Without output 2 the last mode is dropped: 3 entries give Take(2), leaving "not
                // used" and "Output 1". Both branches return read-only wrappers, so callers cannot
                // change the shared list.
                if (!_showOutput2)
                    return _commonOutputModes.Take(_commonOutputModes.Count - 1).ToList().AsReadOnly();
                return _commonOutputModes.AsReadOnly();
            }
        }

        #endregion

        #region overrides

        public override void ResetToDefaultData()
        {
            // Each mode property receives the shared index-0 "not used" object, and Input2Activate
            // is touched only when its entry exists.
            GsmNetworkError = _commonOutputModes[0];
            UnauthorisedCall = _commonOutputModes[0];
            Input1Activate = _commonOutputModes[0];
            // Wiegand is reset by writing the raw "0" value rather than through its property
            // setter.
            _wiegandAccessControl.Value = "0";
            if (_showOutput2)
                Input2Activate = _commonOutputModes[0];
        }

        #endregion

        #region ClassData

        private SimpleConfigurationData _gsmNetworkError;
        private SimpleConfigurationData _unauthorisedCall;
        private SimpleConfigurationData _input1Activate;
        private SimpleConfigurationData _input2Activate;
        private SimpleConfigurationData _wiegandAccessControl;

        /// <summary>
        /// The output 2 slot comes before the Wiegand one here, unlike in GetConfigParameterNames.
        /// </summary>
        public IEnumerable<ConfigurationData> GetEntries()
        {
            return new List<ConfigurationData>
            {
                _gsmNetworkError,
                _unauthorisedCall,
                _input1Activate,
                _input2Activate,
                _wiegandAccessControl
            };
        }

        public ConfigurationData GsmNetworkError
        {
            // Each mode getter passes the shared mode list and index 0, the "not used" entry.
            get { return GetConfigurationDataPropertyFromList(_gsmNetworkError, _commonOutputModes, 0); }
            set { SetConfigurationDataProperty("GsmNetworkError", _gsmNetworkError, value); }
        }

        public ConfigurationData UnauthorisedCall
        {
            get { return GetConfigurationDataPropertyFromList(_unauthorisedCall, _commonOutputModes, 0); }
            set { SetConfigurationDataProperty("UnauthorisedCall", _unauthorisedCall, value); }
        }

        public ConfigurationData Input1Activate
        {
            get { return GetConfigurationDataPropertyFromList(_input1Activate, _commonOutputModes, 0); }
            set { SetConfigurationDataProperty("Input1Activate", _input1Activate, value); }
        }

        public ConfigurationData Input2Activate
        {
            get { return GetConfigurationDataPropertyFromList(_input2Activate, _commonOutputModes, 0); }
            set { SetConfigurationDataProperty("Input2Activate", _input2Activate, value); }
        }

        public bool WiegandAccessControl
        {
            // The stored string "1" reads as true and "0" as false, and the setter writes the same
            // two strings.
            get { return GetSimpleBoolProperty(_wiegandAccessControl, "1", "0", false); }
            set { SetSimpleBoolProperty("WiegandAccessControl", _wiegandAccessControl, value, "1", "0"); }
        }

        protected override void CreateData(params object[] args)
        {
            // args[0] must be a bool, or this cast throws.
            var showOutput2 = (bool)args[0];

            // Every entry starts at "0", which matches the "not used" mode and Wiegand off.
            CreateAndAddConfigurationEntry(out _gsmNetworkError, "OD3", "0", "");
            CreateAndAddConfigurationEntry(out _unauthorisedCall, "OD4", "0", "");
            CreateAndAddConfigurationEntry(out _input1Activate, "OD1", "0", "");
            CreateAndAddConfigurationEntry(out _wiegandAccessControl, "WOM", "0", "");

            // Without output 2, this method leaves _input2Activate unassigned.
            if(showOutput2)
                CreateAndAddConfigurationEntry(out _input2Activate, "OD2", "0", "");
        }

        #endregion

        /// <summary>
        /// Lists keys in creation order, OD3, OD4, OD1 and WOM, and adds OD2 last only when output
        /// 2 is shown.
        /// </summary>
        public override IEnumerable<string> GetConfigParameterNames(params object[] args)
        {
            var parameterNames = new List<string>();
            parameterNames.Add(_gsmNetworkError.Name);
            parameterNames.Add(_unauthorisedCall.Name);
            parameterNames.Add(_input1Activate.Name);
            parameterNames.Add(_wiegandAccessControl.Name);

            if (_showOutput2)
                parameterNames.Add(_input2Activate.Name);

            return parameterNames;
        }
    }
}
