/*
 * Builds the pin-code part of a device configuration: one selectable drive output stored as an
 * SPINO entry, plus one SpinCodeGroup per pin, all over the same shared model data. The pin and
 * output counts given to the constructor reach CreateData as its arguments. CreateData builds the
 * output choices, the drive-output entry and the groups, then resets everything to defaults.
 */
using Obmelor.SYLATO;
using Obmelor.Properties;
using System.Collections.Generic;
using System.ComponentModel;
namespace Obmelor.SOLO
{
    public class SPinCodesModelView : ConfigurationModelView
    {
        #region [ Non readonly properties ]
        /// <summary>
        /// Holds groups numbered 1 to pinsCount in that order; with a pin count of 0 it stays
        /// empty.
        /// </summary>
        public BindingList<SpinCodeGroup> SPinCodes { get; private set; }

        #endregion

        #region [ Data fields ]       
        /// <summary>
        /// Choice list for the drive output: index 0 is the disabled choice with value 0, followed
        /// by one choice per output.
        /// </summary>
        private List<SimpleConfigurationData> _outputsSelect;
        private SimpleConfigurationData _driveOutput;
        #endregion [ Data fields ]

        #region [ Non readonly properties ]        
        public IList<SimpleConfigurationData> OutputsSelect { get { return _outputsSelect; } }
        #endregion


        #region [ Properties ]
        public ConfigurationData DriveOutput
        {
            get { return GetConfigurationDataPropertyFromList(_driveOutput, _outputsSelect); }
            set { SetConfigurationDataProperty("DriveOutput", _driveOutput, value); }
        }
        #endregion [ Properties ]

        #region [ Constructors ]
        public SPinCodesModelView(IList<ConfigurationData> modelData, int pinsCount, int outputsCount) 
            : base(modelData, pinsCount, outputsCount) { }
        #endregion [ Constructors ]

        #region [ Public methods ]
        public override void ResetToDefaultData()
        {
            // Goes through the DriveOutput setter rather than the field, so the change passes
            // through SetConfigurationDataProperty under the property name.
            DriveOutput = _outputsSelect[0];

            foreach (SpinCodeGroup item in SPinCodes)
            {
                item.ResetToDefaultData();
            }
        }
        #endregion [ Public methods ]


        #region [ To implement in derived class ]
        protected override void CreateData(params object[] args)
        {
            // The two counts arrive in the order the constructor passes them to the base, and
            // anything other than boxed ints makes these casts throw.
            int pinsCount = (int)args[0];
            int outputsCount = (int)args[1];

            _outputsSelect = new List<SimpleConfigurationData>();
            _outputsSelect.Add(new SimpleConfigurationData() { Name = "SPINO", Value = "0", Description = Resources.Disabled });
            // With outputsCount 3 the list ends up with four choices, values 0 to 3, all under the
            // same SPINO name.
            for (int i = 1; i < outputsCount + 1; i++)
                _outputsSelect.Add(new SimpleConfigurationData() { Name = "SPINO", Value = i.ToString(), 
                    Description = string.Format(Resources.OutputNumber, i) });

            CreateAndAddConfigurationEntry(out _driveOutput, _outputsSelect[0].Name, _outputsSelect[0].Value, _outputsSelect[0].Description);

            SPinCodes = new BindingList<SpinCodeGroup>();
            for (int i = 1; i < pinsCount + 1; i++)
            {
                SPinCodes.Add(new SpinCodeGroup(_modelData, i));
            }

            // Runs last because it walks SPinCodes and reads _outputsSelect, both of which must
            // already exist.
            ResetToDefaultData();
        }

        public override IEnumerable<string> GetConfigParameterNames(params object[] args)
        {
            List<string> list = new List<string>();
            list.Add(_driveOutput.Name);
            foreach (var item in SPinCodes)
            {
                list.AddRange(item.GetConfigParameterNames(new object[] { }));
            }
            
            return list;
        }
        #endregion [ To implement in derived class ]       
    }   
}
