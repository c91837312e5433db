/*
 * Exposes one numbered spin group as code, counter and username properties backed by two
 * configuration entries. The code entry also stores the username in its description, and the
 * counter goes through range-limited integer helpers.
 */
using System;
using System.Collections.Generic;
using Obmelor.SYLATO;

namespace Obmelor.SOLO
{
    public class SpinCodeGroup : ConfigurationModelView
    {
        private SimpleConfigurationData _code;
        private SimpleConfigurationData _counter;

        public string CodeName
        { get { return _code.Name; } }

        public String Code
        {
            get { return _code.Value; }
            set { SetStringProperty("SpinCode", _code, value); }
        }

        public int Counter
        {
            // Passes the range 0 to 1000 and a default of 0 to the shared integer helper.
            get { return GetIntProperty(_counter, 0, 1000, 0); }
            set { SetIntProperty("SpinCounter",_counter,value,0,1000);}
        }

        public String Username
        {
            get { return _code.Description; }
            // The username is written straight to the code entry's description, with no
            // change-notifying helper.
            set { _code.Description = value; }
        }

        public SpinCodeGroup(IList<ConfigurationData> modelData, int groupNumber)
            : base(modelData, groupNumber)
        { }

        public override void ResetToDefaultData()
        {
            Code = "0";
            Counter = 0;
            Username = "";
        }

        protected override void CreateData(params object[] args)
        {
            // args[0] must be a boxed int, or the cast throws; for group 3 the entries are named
            // SPIN3 and SPINC3.
            int groupnum = (int)args[0];
            CreateAndAddConfigurationEntry(out _code, String.Format("SPIN{0}", groupnum), "0", "");
            CreateAndAddConfigurationEntry(out _counter, String.Format("SPINC{0}", groupnum), "0", "");
        }

        public override IEnumerable<string> GetConfigParameterNames(params object[] args)
        {
            // The code entry's name comes first, then the counter's.
            return new List<string> { _code.Name, _counter.Name };
        }
    }
}
