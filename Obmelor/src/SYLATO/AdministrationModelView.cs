using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Obmelor.Properties;

namespace Obmelor.SYLATO
{
    /// <summary>
    /// The administrators of the SYLATO-family devices (";PPA;PSL;PLN;PTN;"): five administrator
    /// numbers TN1..TN5, who may program the device remotely (SL, 0 = anyone .. 5 = all
    /// administrators) and which events each administrator is told about. Each event has one LN
    /// entry listing the digits of the administrators told, in ascending order ("135"; "" = none).
    /// </summary>
    public class AdministrationModelView : ConfigurationModelView
    {
        public const int ADMINISTRATORS = 5;

        private List<SimpleConfigurationData> _remoteProgramOptions;
        private SimpleConfigurationData _securityLevel;
        /// <summary>
        /// Initialised here, because CreateData runs inside the base constructor.
        /// </summary>
        private readonly List<SimpleConfigurationData> _eventLinks = new List<SimpleConfigurationData>();

        /// <param name="showInput2">The device has input 2: its alarm gets a link (LN2).</param>
        /// <param name="showOutput2">The device has output 2: its switching gets a link (LNO2).</param>
        /// <param name="pinCodeNotif">The PIN codes carry a notification flag: the use of such a code
        /// gets a link (LNP).</param>
        public AdministrationModelView(IList<ConfigurationData> modelData, bool showInput2, bool showOutput2, bool pinCodeNotif)
            : base(modelData, showInput2, showOutput2, pinCodeNotif)
        {
        }

        public IEnumerable<ConfigurationData> RemoteProgramOptions
        {
            get { return _remoteProgramOptions.AsReadOnly(); }
        }

        public ConfigurationData RemoteProgramOption
        {
            get { return GetConfigurationDataPropertyFromList(_securityLevel, _remoteProgramOptions); }
            set { SetConfigurationDataProperty("RemoteProgramOption", _securityLevel, value); }
        }

        public BindingList<AdministratorLinkData> Administrators { get; private set; }

        /// <summary>
        /// Each event's link entry; null where the device lacks the event.
        /// </summary>
        internal SimpleConfigurationData Input1Link { get; private set; }
        internal SimpleConfigurationData Input2Link { get; private set; }
        internal SimpleConfigurationData Output1Link { get; private set; }
        internal SimpleConfigurationData Output2Link { get; private set; }
        internal SimpleConfigurationData PinCodesLink { get; private set; }

        public override void ResetToDefaultData()
        {
            _securityLevel.Value = _remoteProgramOptions[0].Value;
            _eventLinks.ForEach(link => link.Value = "");
            foreach (AdministratorLinkData administrator in Administrators)
                administrator.ResetToDefaultData();
        }

        /// <summary>
        /// SL, the event links, then TN1..TN5.
        /// </summary>
        public override IEnumerable<string> GetConfigParameterNames(params object[] args)
        {
            var names = new List<string> { _securityLevel.Name };
            names.AddRange(_eventLinks.Select(link => link.Name));
            names.AddRange(Administrators.Select(administrator => administrator.NumberName));
            return names;
        }

        protected override void CreateData(params object[] args)
        {
            bool showInput2 = (bool)args[0];
            bool showOutput2 = (bool)args[1];
            bool pinCodeNotif = (bool)args[2];

            // Option n lets administrators 1..n program the device; the last one means all five.
            _remoteProgramOptions = new List<SimpleConfigurationData>
            {
                new SimpleConfigurationData("SL", "0", Resources.Anyone),
                new SimpleConfigurationData("SL", "1", Resources.Administrator1),
                new SimpleConfigurationData("SL", "2", Resources.Administrator1And2),
                new SimpleConfigurationData("SL", "3", Resources.Administrator12And3),
                new SimpleConfigurationData("SL", "4", Resources.Administrator123And4),
                new SimpleConfigurationData("SL", "5", Resources.AllAdministrators)
            };
            CreateAndAddConfigurationEntry(out _securityLevel, "SL", "0");

            Input1Link = CreateEventLink("LN1", true);
            Input2Link = CreateEventLink("LN2", showInput2);
            Output1Link = CreateEventLink("LNO1", true);
            Output2Link = CreateEventLink("LNO2", showOutput2);
            PinCodesLink = CreateEventLink("LNP", pinCodeNotif);

            Administrators = new BindingList<AdministratorLinkData>();
            for (int number = 1; number <= ADMINISTRATORS; number++)
                Administrators.Add(new AdministratorLinkData(_modelData, number, this));
        }

        private SimpleConfigurationData CreateEventLink(string name, bool exists)
        {
            if (!exists)
                return null;
            SimpleConfigurationData link;
            CreateAndAddConfigurationEntry(out link, name);
            _eventLinks.Add(link);
            return link;
        }
    }

    /// <summary>
    /// One SYLATO administrator: its number (TNn) and whether it is told about each event, i.e.
    /// whether its digit is in that event's link entry.
    /// </summary>
    public class AdministratorLinkData : ConfigurationModelView
    {
        private PhoneNumberConfigurationData _number;
        private AdministrationModelView _links;

        public AdministratorLinkData(IList<ConfigurationData> modelData, int number, AdministrationModelView links)
            : base(modelData, number, links)
        {
        }

        public int Number { get; private set; }

        public string NumberName
        {
            get { return _number.Name; }
        }

        public string AdministratorNumber
        {
            get { return _number.Value; }
            set { SetPhoneNumberStringProperty("AdministratorNumber", _number, value); }
        }

        public bool Input1
        {
            get { return GetLink(_links.Input1Link); }
            set { SetLink("Input1", _links.Input1Link, value); }
        }

        public bool Input2
        {
            get { return GetLink(_links.Input2Link); }
            set { SetLink("Input2", _links.Input2Link, value); }
        }

        public bool Output1
        {
            get { return GetLink(_links.Output1Link); }
            set { SetLink("Output1", _links.Output1Link, value); }
        }

        public bool Output2
        {
            get { return GetLink(_links.Output2Link); }
            set { SetLink("Output2", _links.Output2Link, value); }
        }

        public bool PinCodes
        {
            get { return GetLink(_links.PinCodesLink); }
            set { SetLink("PinCodes", _links.PinCodesLink, value); }
        }

        /// <summary>
        /// Clears the number only; the event links are shared and reset by the page.
        /// </summary>
        public override void ResetToDefaultData()
        {
            _number.Value = "";
        }

        protected override void CreateData(params object[] args)
        {
            Number = (int)args[0];
            _links = (AdministrationModelView)args[1];
            CreateAndAddConfigurationEntry(out _number, "TN" + Number);
        }

        /// <summary>
        /// An event the device lacks is never ticked.
        /// </summary>
        private bool GetLink(ConfigurationData link)
        {
            return link != null && GetSharedBoolProperty(link, Number);
        }

        private void SetLink(string propertyName, ConfigurationData link, bool value)
        {
            if (link != null)
                SetSharedBoolProperty(propertyName, link, Number, value);
        }
    }
}
