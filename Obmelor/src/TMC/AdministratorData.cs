namespace Obmelor.TMC
{
    using System.Collections.Generic;
    using Obmelor.SYLATO;

    /// <summary>
    /// Whether one administrator (1..5) is told about temperature alarms. All five share the LNT
    /// entry, which lists the digits of the administrators that are told.
    /// </summary>
    public class AdministratorData : ConfigurationModelView
    {
        private int _number;
        private SimpleConfigurationData _linkToAdmin;

        public AdministratorData(int number, SimpleConfigurationData linkToAdmin, IList<ConfigurationData> modelData)
            : base(modelData, number, linkToAdmin)
        {
        }

        public bool LinkToAdmin
        {
            get { return GetSharedBoolProperty(_linkToAdmin, _number); }
            set { SetSharedBoolProperty("LinkToAdmin", _linkToAdmin, _number, value); }
        }

        protected override void CreateData(params object[] args)
        {
            _number = (int)args[0];
            _linkToAdmin = (SimpleConfigurationData)args[1];
        }
    }
}
