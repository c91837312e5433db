/*
 * Exposes temperature-control settings as bindable properties, each one backed by a configuration
 * entry the base class keeps in its model data. CreateData fills four option lists and registers
 * ten entries. The option lists feed the drop-down properties, and the entries feed the integer
 * properties, ClipList and GetConfigParameterNames, all in one fixed order. Changing
 * TemperatureMode pushes dependent selections back to the first item of their option lists. The
 * option lists and entries exist only after CreateData has run.
 */
namespace Obmelor.TMC
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.Linq;
    using Obmelor.SYLATO;

    /// <summary>
    /// Drop-down properties pair a stored entry with its option list. Integer properties pass the
    /// same bounds as their Range attribute to the base get and set helpers.
    /// </summary>
    public class TemperatureModelView : ConfigurationModelView
    {
        #region Fields

        private int _adminNumber;
        /// <summary>
        /// Option lists built in CreateData. In each list, index 0 holds the "0" value (idle or
        /// Disabled), and the reset paths rely on that.
        /// </summary>
        private List<SimpleConfigurationData> _temperatureModes;
        private List<SimpleConfigurationData> _ambientModes;
        private List<SimpleConfigurationData> _maxTriggerModes;
        private List<SimpleConfigurationData> _minTriggerModes;

        /// <summary>
        /// Entries registered with the model data in CreateData. ClipList and
        /// GetConfigParameterNames list them in the same order as they are declared here.
        /// </summary>
        private SimpleConfigurationData _temperatureMode;
        private SimpleConfigurationData _ambientMode;
        private SimpleConfigurationData _maxTriggerMode;
        private SimpleConfigurationData _minTriggerMode;
        private SimpleConfigurationData _ambientTemp;
        private SimpleConfigurationData _minTemp;
        private SimpleConfigurationData _maxTemp;
        private SimpleConfigurationData _timeDelay;
        private SimpleConfigurationData _writeToLog;
        private SimpleConfigurationData _linkToAdmin;
        #endregion

        #region Properties

        #region ModelData Properties

        /// <summary>
        /// Returns the list of configuration data items that we manage.
        /// </summary>
        public IEnumerable<ConfigurationData> ClipList
        {
            get
            {
                // A new list is built on every read, so callers cannot change which entries are
                // managed.
                return new List<ConfigurationData>
                {
                    this._temperatureMode,
                    this._ambientMode,
                    this._maxTriggerMode,
                    this._minTriggerMode,
                    this._ambientTemp,
                    this._minTemp,
                    this._maxTemp,
                    this._timeDelay,
                    this._writeToLog,
                    this._linkToAdmin
                };
            }
        }

        [DropDownList("TemperatureModes")]
        [Description("TemperatureConfigurationDescription")]
        public ConfigurationData TemperatureMode
        {
            // Both the entry and its option list go to the base helper, so the selection can be
            // resolved against the items of that list.
            get { return this.GetConfigurationDataPropertyFromList(this._temperatureMode, this._temperatureModes); }
            set
            {
                // The new mode is stored first, and only then are the dependent settings reset.
                // The reset still runs when the same mode is chosen again.
                this.SetConfigurationDataProperty("TemperatureMode", this._temperatureMode, value);
                // TemperatureModes is copied to a list to take its first item, the TMOD "0" entry
                // added first in CreateData. Choosing it resets the ambient output. Choosing "1"
                // or "2" resets both trigger outputs instead.
                if (value == this.TemperatureModes.ToList().First())
                {
                    // Assigning through the property rather than the field sends the change
                    // through SetConfigurationDataProperty under the name AmbientMode.
                    this.AmbientMode = this._ambientModes[0];
                }
                else
                {
                    // Both trigger outputs fall back to index 0, the Disabled entry.
                    // ResetIdleModes does the same.
                    this.MinTriggerMode = this._minTriggerModes[0];
                    this.MaxTriggerMode = this._maxTriggerModes[0];
                }
            }
        }

        [DropDownList("AmbientModes")]
        [Description("TemperatureConfigurationDescription")]
        public ConfigurationData AmbientMode
        {
            get { return this.GetConfigurationDataPropertyFromList(this._ambientMode, this._ambientModes); }
            set { this.SetConfigurationDataProperty("AmbientMode", this._ambientMode, value); }
        }

        [DropDownList("MaxTriggerModes")]
        [Description("TemperatureConfigurationDescription")]
        public ConfigurationData MaxTriggerMode
        {
            get { return this.GetConfigurationDataPropertyFromList(this._maxTriggerMode, this._maxTriggerModes); }
            set { this.SetConfigurationDataProperty("MaxTriggerMode", this._maxTriggerMode, value); }
        }

        [DropDownList("MinTriggerModes")]
        [Description("TemperatureConfigurationDescription")]
        public ConfigurationData MinTriggerMode
        {
            get { return this.GetConfigurationDataPropertyFromList(this._minTriggerMode, this._minTriggerModes); }
            set { this.SetConfigurationDataProperty("MinTriggerMode", this._minTriggerMode, value); }
        }

        [Range(-50, 90)]
        [Description("TemperatureConfigurationDescription")]
        public int AmbientTemp
        {
            // The fallback of 20 matches the "20" that CreateData gives the TAMB entry.
            get { return this.GetIntProperty(this._ambientTemp, -50, 90, 20); }
            set { this.SetIntProperty("AmbientTemp", this._ambientTemp, value, -50, 90); }
        }

        [Range(-50, 149)]
        [Description("TemperatureConfigurationDescription")]
        public int MinTemp
        {
            // MinTemp allows -50 to 149 and MaxTemp allows -49 to 150. This offset of one means
            // MinTemp can never reach 150 and MaxTemp can never reach -50.
            get { return this.GetIntProperty(this._minTemp, -50, 149, 0); }
            set { this.SetIntProperty("MinTemp", this._minTemp, value, -50, 149); }
        }

        [Range(-49, 150)]
        [Description("TemperatureConfigurationDescription")]
        public int MaxTemp
        {
            get { return this.GetIntProperty(this._maxTemp, -49, 150, 0); }
            set { this.SetIntProperty("MaxTemp", this._maxTemp, value, -49, 150); }
        }

        [Range(0, 1000)]
        [Description("TemperatureConfigurationDescription")]
        public int TimeDelay
        {
            // TimeDelay and WriteToLog share the range 0 to 1000.
            get { return this.GetIntProperty(this._timeDelay, 0, 1000, 0); }
            set { this.SetIntProperty("TimeDelay", this._timeDelay, value, 0, 1000); }
        }

        [Range(0, 1000)]
        [Description("TemperatureConfigurationDescription")]
        public int WriteToLog
        {
            get { return this.GetIntProperty(this._writeToLog, 0, 1000, 0); }
            set { this.SetIntProperty("WriteToLog", this._writeToLog, value, 0, 1000); }
        }

        #endregion ModelData Properties

        #region Other Properties

        /// <summary>
        /// Returns a list of possible temperature modes.
        /// </summary>
        [Editable(false)]
        public IEnumerable<SimpleConfigurationData> TemperatureModes
        {
            // AsReadOnly stops callers from adding options, but it wraps the live list rather than
            // a copy.
            get { return this._temperatureModes.AsReadOnly(); }
        }

        /// <summary>
        /// Returns a list of possible ambient modes.
        /// </summary>
        [Editable(false)]
        public IEnumerable<SimpleConfigurationData> AmbientModes
        {
            get { return this._ambientModes.AsReadOnly(); }
        }

        /// <summary>
        /// Returns a list of possible max trigger modes.
        /// </summary>
        [Editable(false)]
        public IEnumerable<SimpleConfigurationData> MaxTriggerModes
        {
            get { return this._maxTriggerModes.AsReadOnly(); }
        }

        /// <summary>
        /// Returns a list of possible min trigger modes.
        /// </summary>
        [Editable(false)]
        public IEnumerable<SimpleConfigurationData> MinTriggerModes
        {
            get { return this._minTriggerModes.AsReadOnly(); }
        }

        /// <summary>
        /// Gets or Sets the value of the AdminNumber property.
        /// </summary>
        [Editable(false)]
        public int AdminNumber
        {
            get { return this._adminNumber; }
            set { this._adminNumber = value; }
        }

        /// <summary>
        /// Filled in CreateData with one AdministratorData per administrator slot.
        /// </summary>
        [Editable(false)]
        public BindingList<AdministratorData> Administrators { get; set; }

        #endregion Other Properties

        #endregion Properties

        #region Constructors and Initialization

        /// <summary>
        /// Default Constructor.
        /// </summary>
        /// <param name="modelData">The currently downloaded set of configuration params.</param>
        /// <param name="args">Initialization arguments.</param>
        public TemperatureModelView(IList<ConfigurationData> modelData, params object[] args) : base(modelData, args)
        {
        }

        /// <summary>
        /// Initialize modes for temperature.
        /// </summary>
        /// <param name="args">Initialization arguments.</param>
        protected override void CreateData(params object[] args)
        {
            // The lists are created fresh, so each run of CreateData starts from empty lists.
            this._ambientModes = new List<SimpleConfigurationData>();
            this._maxTriggerModes = new List<SimpleConfigurationData>();
            this._minTriggerModes = new List<SimpleConfigurationData>();
            this._temperatureModes = new List<SimpleConfigurationData>();

            // TMOD options take the values "0", "1" and "2" in that order. The idle entry must
            // stay first because the TemperatureMode setter compares against the first item.
            this._temperatureModes.Add(new SimpleConfigurationData
            {
                Name = "TMOD",
                Value = "0",
                Description = Properties.Resources.TemperatureModeIdle
            });
            this._temperatureModes.Add(new SimpleConfigurationData
            {
                Name = "TMOD",
                Value = "1",
                Description = Properties.Resources.TemperatureModeHeating
            });
            this._temperatureModes.Add(new SimpleConfigurationData
            {
                Name = "TMOD",
                Value = "2",
                Description = Properties.Resources.TemperatureModeCooling
            });

            // Each output list starts with Disabled "0", then Output1 "1".
            this._ambientModes.Add(new SimpleConfigurationData
            {
                Name = "TOA",
                Value = "0",
                Description = Properties.Resources.Disabled
            });
            this._ambientModes.Add(new SimpleConfigurationData
            {
                Name = "TOA",
                Value = "1",
                Description = Properties.Resources.Output1
            });

            this._maxTriggerModes.Add(new SimpleConfigurationData
            {
                Name = "TOH",
                Value = "0",
                Description = Properties.Resources.Disabled
            });
            this._maxTriggerModes.Add(new SimpleConfigurationData
            {
                Name = "TOH",
                Value = "1",
                Description = Properties.Resources.Output1
            });

            this._minTriggerModes.Add(new SimpleConfigurationData
            {
                Name = "TOL",
                Value = "0",
                Description = Properties.Resources.Disabled
            });
            this._minTriggerModes.Add(new SimpleConfigurationData
            {
                Name = "TOL",
                Value = "1",
                Description = Properties.Resources.Output1
            });

            // args[0] must be a boxed int. A different type makes the unboxing cast throw, and an
            // empty args array throws as well. With a value of 2, each output list gains an
            // Output2 entry, giving three options instead of two.
            if ((int)args[0] == 2)
            {
                this._ambientModes.Add(new SimpleConfigurationData
                {
                    Name = "TOA",
                    Value = "2",
                    Description = Properties.Resources.Output2
                });
                this._maxTriggerModes.Add(new SimpleConfigurationData
                {
                    Name = "TOH",
                    Value = "2",
                    Description = Properties.Resources.Output2
                });
                this._minTriggerModes.Add(new SimpleConfigurationData
                {
                    Name = "TOL",
                    Value = "2",
                    Description = Properties.Resources.Output2
                });
            }

            // Created before the loop below that fills it.
            this.Administrators = new BindingList<AdministratorData>();

            //  Initialize the configuration data items we manage.
            this.CreateAndAddConfigurationEntry(out this._temperatureMode, "TMOD", "0", "");
            // The entry names TOA, TOH and TOL match the Name of the items in the matching option
            // lists.
            this.CreateAndAddConfigurationEntry(out this._ambientMode, "TOA", "0", "");
            this.CreateAndAddConfigurationEntry(out this._maxTriggerMode, "TOH", "0", "");
            this.CreateAndAddConfigurationEntry(out this._minTriggerMode, "TOL", "0", "");
            // TAMB starts at "20". The other numeric entries start at their own literal values,
            // which do not always equal the fallback their getter passes.
            this.CreateAndAddConfigurationEntry(out this._ambientTemp, "TAMB", "20", "");
            this.CreateAndAddConfigurationEntry(out this._minTemp, "TMIN", "0", "");
            this.CreateAndAddConfigurationEntry(out this._maxTemp, "TMAX", "1", "");
            this.CreateAndAddConfigurationEntry(out this._timeDelay, "TTIM", "60", "");
            this.CreateAndAddConfigurationEntry(out this._writeToLog, "TLOG", "0", "");
            // LNT starts as an empty string. This single entry is later handed to every
            // AdministratorData.
            this.CreateAndAddConfigurationEntry(out this._linkToAdmin, "LNT", "", "");

            // i runs from 1 to 5, so five administrators numbered 1 through 5 are created. All of
            // them share the same LNT entry and the same model data list.
            for (int i = 1; i < 6; i++)
            {
                // _linkToAdmin must already be registered above, because each AdministratorData
                // receives that entry object.
                this.Administrators.Add(new AdministratorData(i, this._linkToAdmin, this._modelData));
            }
        }
        #endregion Constructors and Initialization

        #region Public Methods

        /// <summary>
        /// Determines which parameters to load from the SET CONFIG command. (We only want one set. These are the Temperature Parameters.)
        /// </summary>
        /// <param name="args"></param>
        /// <returns></returns>
        public override IEnumerable<string> GetConfigParameterNames(params object[] args)
        {
            // The names are read from the registered entries, so they always match what CreateData
            // registered. This throws if called before CreateData has run.
            return new List<string>
            {
                this._temperatureMode.Name,
                this._ambientMode.Name,
                this._maxTriggerMode.Name,
                this._minTriggerMode.Name,
                this._ambientTemp.Name,
                this._minTemp.Name,
                this._maxTemp.Name,
                this._timeDelay.Name,
                this._writeToLog.Name,
                this._linkToAdmin.Name
            };
        }

        public void ResetAmbientMode()
        {
            // Index 0 is the Disabled entry. Going through the setter sends the change through
            // SetConfigurationDataProperty.
            this.AmbientMode = this._ambientModes[0];
        }

        public void ResetIdleModes()
        {
            // The same reset that the TemperatureMode setter applies when a non-idle mode is
            // chosen.
            this.MaxTriggerMode = this._maxTriggerModes[0];
            this.MinTriggerMode = this._minTriggerModes[0];
        }

        public override void ResetToDefaultData()
        {
        }

        #endregion Public Methods
    }
}
