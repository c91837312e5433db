/*
 * Edits one numbered extended-values configuration entry. It finds the entry in the shared model
 * data and keeps a snapshot of it for undo. It then builds one SingleModuleModelView for the base
 * module plus one for each connected module, and sums checked outputs across those views.
 */
using Obmelor.Properties;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace Obmelor.SYLATO
{
    public class ExtendedModulesModelView : ConfigurationModelView
    {
        private int _number;
        private string _paramName;
        private string[] _connectedModules;

        /// <summary>
        /// Snapshot taken once in CreateData; UndoChanges copies it back, so repeated undos always
        /// return to the state at creation.
        /// </summary>
        private ExtendedValuesConfigurationData _data;
        private ExtendedValuesConfigurationData _dataCopy;

        public BindingList<SingleModuleModelView> Modules { get; set; }

        public int MaxAllowedOutputs { get { return 4; } }

        public int CheckedOutputsCount
        {
            get
            {
                // Example: a base module with 2 checked outputs and one connected module with 1
                // give 3, measured against MaxAllowedOutputs.
                int countOfSet = 0;
                foreach (SingleModuleModelView module in Modules)
                {
                    countOfSet += module.CheckedOutputs;
                }
                return countOfSet;
            }
        }

        public ExtendedModulesModelView(IList<ConfigurationData> modelData, string parameterName, int clipNumber, string[] connectedModules)
            : base(modelData, parameterName, clipNumber, connectedModules)
        {
        }

        public void UndoChanges()
        {
            _data.CopyData(_dataCopy);
        }

        public override void ResetToDefaultData()
        {
        }

        public void CopyToAllModules()
        {
            // Any other extended-values entry whose name starts with the parameter name is a
            // target, whatever follows. Only the two appendix values are copied.
            var exioData = _modelData.Where
                (
                x => (x is ExtendedValuesConfigurationData) && !x.Name.Equals(_data.Name) && x.Name.StartsWith(_paramName)
                );

            foreach (var confData in exioData)
            {
                ExtendedValuesConfigurationData data = confData as ExtendedValuesConfigurationData;

                data.BaseModuleAppendix = _data.BaseModuleAppendix;
                data.ExtendedModulesAppendix = _data.ExtendedModulesAppendix;
            }
        }

        protected override void CreateData(params object[] args)
        {
            _paramName = (string)args[0];
            _number = (int)args[1];
            _connectedModules = (string[])args[2];

            // The name is the parameter name followed by the number, so P and 3 give P3. An entry
            // of another type also becomes null through the as cast and throws below.
            _data = _modelData.FirstOrDefault(x => x.Name.Equals(_paramName + _number.ToString())) as ExtendedValuesConfigurationData;

            if (_data != null)
            {
                _dataCopy = new ExtendedValuesConfigurationData();
                _dataCopy.CopyData(_data);

                Modules = new BindingList<SingleModuleModelView>();
                // The null appendix marks the base module, which comes first. Connected appendixes
                // follow in the given order.
                Modules.Add(new SingleModuleModelView(_modelData, _paramName, _number, null));
                if (_connectedModules != null)
                {
                    foreach (string appendix in _connectedModules)
                    {
                        Modules.Add(new SingleModuleModelView(_modelData, _paramName, _number, appendix));
                    }
                }
            }
            else
            {
                throw new Exception(Resources.DataNotFound);
            }
        }
    }
}
