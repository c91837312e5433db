using System.Collections.Generic;
using Obmelor.Properties;

namespace Obmelor.SOLO
{
    /// <summary>
    /// Which output, if any, each event of the Solo models switches (the POD group): input 1 (OD1),
    /// input 2 (OD2), a GSM network error (OD3) and an unauthorised call (OD4). Unlike
    /// SYLATO.OutputsModelView it has no WOM entry: the Solo models edit that on their Wiegand tab.
    /// </summary>
    public class SoloOutputsModelView : SYLATO.ConfigurationModelView
    {
        private static readonly List<SimpleConfigurationData> _outputOptions = new List<SimpleConfigurationData>
        {
            new SimpleConfigurationData("", "0", Resources.NotUsed),
            new SimpleConfigurationData("", "1", Resources.Output1),
            new SimpleConfigurationData("", "2", Resources.Output2)
        };

        /// <summary>
        /// OD1..OD4 in that order; initialised here, because CreateData runs inside the base
        /// constructor.
        /// </summary>
        private readonly SimpleConfigurationData[] _links = new SimpleConfigurationData[4];

        public SoloOutputsModelView(IList<ConfigurationData> modelData)
            : base(modelData)
        {
        }

        public IEnumerable<ConfigurationData> OutputOptions
        {
            get { return _outputOptions.AsReadOnly(); }
        }

        public ConfigurationData Input1Activate
        {
            get { return GetLink(0); }
            set { SetLink("Input1Activate", 0, value); }
        }

        public ConfigurationData Input2Activate
        {
            get { return GetLink(1); }
            set { SetLink("Input2Activate", 1, value); }
        }

        public ConfigurationData GsmNetworkError
        {
            get { return GetLink(2); }
            set { SetLink("GsmNetworkError", 2, value); }
        }

        public ConfigurationData UnauthorisedCall
        {
            get { return GetLink(3); }
            set { SetLink("UnauthorisedCall", 3, value); }
        }

        public override void ResetToDefaultData()
        {
            foreach (SimpleConfigurationData link in _links)
                link.Value = _outputOptions[0].Value;
        }

        public override IEnumerable<string> GetConfigParameterNames(params object[] args)
        {
            var names = new List<string>();
            foreach (SimpleConfigurationData link in _links)
                names.Add(link.Name);
            return names;
        }

        protected override void CreateData(params object[] args)
        {
            for (int i = 0; i < _links.Length; i++)
                CreateAndAddConfigurationEntry(out _links[i], "OD" + (i + 1), _outputOptions[0].Value);
        }

        private ConfigurationData GetLink(int index)
        {
            return GetConfigurationDataPropertyFromList(_links[index], _outputOptions);
        }

        private void SetLink(string propertyName, int index, ConfigurationData value)
        {
            SetConfigurationDataProperty(propertyName, _links[index], value);
        }
    }
}
