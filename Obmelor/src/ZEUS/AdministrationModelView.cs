/*
 * Builds and exposes the administration part of a configuration model: twelve LN entries, a set of
 * administrators, and four general entries registered through CreateAndAddConfigurationEntry, plus
 * a fixed list of remote program access options for the SL entry. CreateData sizes everything from
 * the full-model flag. The full model gets ten administrators and SL options 0 to 10; otherwise
 * there are four administrators and options 0 to 4. Int properties read and write the stored
 * entries through base-class helpers with fixed ranges. ResetToDefaultData returns every entry to
 * its creation default, and GetConfigParameterNames reports the names of all entries in a fixed
 * order.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Obmelor.SYLATO;
using Obmelor.Properties;

namespace Obmelor.ZEUS
{
	public class AdministrationModelView : ConfigurationModelView
	{
		#region Private members

		/// <summary>
		/// Holds LN1 to LN11 and LN13 in that order; the same list instance is handed to every
		/// AdministratorData.
		/// </summary>
		List<SimpleConfigurationData> _lnParameters = new List<SimpleConfigurationData>();
        private SimpleConfigurationData _autoCall;
        private SimpleConfigurationData _autoTest;
        private List<SimpleConfigurationData> _remoteProgramOptions;
        private SimpleConfigurationData _securityLevel;
        private SimpleConfigurationData _testSmsSendingTime;

		#endregion

		#region Constructor

        public AdministrationModelView(IList<ConfigurationData> modelData, bool fullModel)
			: base(modelData, fullModel)
		{
		}

		#endregion

		#region Public properties

		public List<SimpleConfigurationData> LnParameters
		{
			get
			{
				return _lnParameters;
			}
		}

		public SimpleConfigurationData GetAutoCall
		{
			get
			{
				return _autoCall;
			}
		}

		public int AutoCall
		{
			get
			{
                // Passes 0 to 1000 as the range and 0 as the fallback, the same bounds the setter
                // uses.
                return GetIntProperty(_autoCall, 0, 1000, 0);
			}
			set
			{
                SetIntProperty("AutoCall", _autoCall, value, 0, 1000);
			}
		}

		public SimpleConfigurationData GetAutoTest
		{
			get
			{
				return _autoTest;
			}
		}

		public int AutoTest
		{
			get
			{
                return GetIntProperty(_autoTest, 0, 1000, 0);
			}
			set
			{
                SetIntProperty("AutoTest", _autoTest, value, 0, 1000);
			}
		}

		/// <summary>
		/// Remote program access options
		/// </summary>
		public IEnumerable<ConfigurationData> RemoteProgramOptions
		{
			get
			{
				return _remoteProgramOptions.AsReadOnly();
			}
		}

		/// <summary>
		/// Remote program access option
		/// </summary>
		public ConfigurationData RemoteProgramOption
		{
			get
			{
                // Picks from the option list using the value of the SL entry, with 0 as the
                // fallback argument; the setter writes the chosen option back into that same SL
                // entry.
                return GetConfigurationDataPropertyFromList(_securityLevel, _remoteProgramOptions, 0);
			}
			set
			{
                SetConfigurationDataProperty("RemoteProgramOption", _securityLevel, value);
			}
		}

		public SimpleConfigurationData GetTestSmsSendingTime
		{
			get
			{
				return _testSmsSendingTime;
			}
		}

		public int TestSmsSendingTime
		{
			get
			{
                // Both getter and setter use the range 0 to 23, with 0 as the fallback.
                return GetIntProperty(_testSmsSendingTime, 0, 23, 0);
			}
			set
			{
                SetIntProperty("TestSmsSendingTime", _testSmsSendingTime, value, 0, 23);
			}
		}

		/// <summary>
		/// Administrators
		/// </summary>
		public BindingList<AdministratorData> Administrators { get; set; }
		
		#endregion

		#region Public interface

		public override void ResetToDefaultData()
		{
			foreach (SimpleConfigurationData lnPara in _lnParameters)
			{
				// LN entries are created with an empty value, so clearing them restores their
				// creation default.
				lnPara.Value = "";
			}

			foreach (AdministratorData admin in Administrators)
			{
				admin.ResetToDefaultData();
			}

			// These four values match the "0" defaults given in CreateData; Administrators and
			// these fields exist only once CreateData has run, so resetting before that fails.
			_autoCall.Value = "0";
			_autoTest.Value = "0";
            _securityLevel.Value = "0";
            _testSmsSendingTime.Value = "0";
		}

		#endregion

		#region Base class overrides

		protected override void CreateData(params object[] args)
		{
			const string nameFormat = "LN{0}";
		    // args[0] must be a bool; a missing argument or any other type makes the indexing or
		    // the cast throw.
		    bool fullModel = (bool)args[0];
            int maxAdministratorNumber = fullModel ? 10 : 4;

			Administrators = new BindingList<AdministratorData>();

			/* Create remote program access options */
            CreateSlParametersData(fullModel);

			/* Create LN parameter entries */
			for (int i = 1; i < 14; i++)
			{
				// No LN12 in EasySet Zeus model
				if (i == 12)
					continue;

				// The loop runs i from 1 to 13 and skips 12, giving twelve names: LN1 to LN11 and
				// LN13.
				string paraName = string.Format(nameFormat, i);
			    SimpleConfigurationData lnParameterData;
                CreateAndAddConfigurationEntry(out lnParameterData, paraName, "", "");
				_lnParameters.Add(lnParameterData);
			}

			/* Create administrator entries */
			for (int k = 1; k < maxAdministratorNumber + 1; k++)
			{
                // Runs after the LN loop, so each administrator receives the list already holding
                // all twelve entries; k runs 1 to 10 for the full model and 1 to 4 otherwise.
                Administrators.Add(new AdministratorData(k, _lnParameters, _modelData, fullModel));
			}

            // The general entries are registered after the LN and administrator entries, each with
            // the default "0".
            CreateAndAddConfigurationEntry(out _autoCall, "ADF", "0", "");
            CreateAndAddConfigurationEntry(out _autoTest, "TST", "0", "");
            CreateAndAddConfigurationEntry(out _securityLevel, "SL", "0", "");
            CreateAndAddConfigurationEntry(out _testSmsSendingTime, "TSTT", "0", "");
		}

        private void CreateSlParametersData(bool fullModel)
        {
            _remoteProgramOptions = new List<SimpleConfigurationData>();
            // All options share the name SL and differ only by value; each Description comes from
            // a localized resource string.
            _remoteProgramOptions.Add(new SimpleConfigurationData {Name = "SL", Value = "0", Description = Properties.Resources.Anyone});
            _remoteProgramOptions.Add(new SimpleConfigurationData {Name = "SL", Value = "1", Description = Properties.Resources.Administrator1});
            _remoteProgramOptions.Add(new SimpleConfigurationData {Name = "SL", Value = "2", Description = Properties.Resources.Administrator1And2});
            _remoteProgramOptions.Add(new SimpleConfigurationData {Name = "SL", Value = "3", Description = Properties.Resources.Administrator12And3});

            // The reduced model stops at value 4, labelled as all administrators, in line with its
            // four administrators; the full model continues up to value 10 for its ten.
            if(!fullModel)
            {
                _remoteProgramOptions.Add(new SimpleConfigurationData { Name = "SL", Value = "4", Description = Properties.Resources.AllAdministrators });
                return;
            }

            _remoteProgramOptions.Add(new SimpleConfigurationData {Name = "SL", Value = "4", Description = Properties.Resources.Administrator123And4});
            _remoteProgramOptions.Add(new SimpleConfigurationData {Name = "SL", Value = "5", Description = Properties.Resources.Administrator1234And5});
            _remoteProgramOptions.Add(new SimpleConfigurationData {Name = "SL", Value = "6", Description = Properties.Resources.Administrator12345And6});
            _remoteProgramOptions.Add(new SimpleConfigurationData {Name = "SL", Value = "7", Description = Properties.Resources.Administrator123456And7});
            _remoteProgramOptions.Add(new SimpleConfigurationData {Name = "SL", Value = "8", Description = Properties.Resources.Administrator1234567And8});
            _remoteProgramOptions.Add(new SimpleConfigurationData {Name = "SL", Value = "9", Description = Properties.Resources.Administrator12345678And9});
            _remoteProgramOptions.Add(new SimpleConfigurationData {Name = "SL", Value = "10", Description = Properties.Resources.AllAdministrators});
        }

        /// <summary>
        /// Used to notify administrator data about any linked value changes after loading configuration.
        /// </summary>
        public void NotifyAfterConfigurationChange()
        {
            // Requires CreateData to have run, since Administrators is null until then.
            foreach (AdministratorData admin in Administrators)
            {
                admin.NotifyAfterConfigurationChange();
            }
        }

		/// <summary>
		/// Get list of configuration parameter names used by administration view
		/// </summary>
		/// <param name="args">Unused argument list</param>
		/// <returns>List of administration configuration variable names.</returns>
		public override IEnumerable<string> GetConfigParameterNames(params object[] args)
		{
			// The order is the four general names, then the twelve LN names, then one group name
			// per administrator: 26 names for the full model, 20 otherwise.
			List<string> paramNames = new List<string>();

            /* Add general parameter names */
            paramNames.Add(_autoCall.Name);
            paramNames.Add(_autoTest.Name);
            paramNames.Add(_securityLevel.Name);
            paramNames.Add(_testSmsSendingTime.Name);

			/* Add LN parameter names */
			paramNames.AddRange(_lnParameters.Select(x => x.Name));
			/* Add administrator names */
            paramNames.AddRange(Administrators.Select(x => x.GroupDataCfg.Name));

			return paramNames;
		}

		#endregion
	}
}
