/*
 * Edits which outputs one input drives, using a values-array record named "IO" plus the input
 * appendix. CreateData finds that record, snapshots it into _dataCopy, and builds one
 * SingleExioModulesInputModelView per connected module. Each of those rows edits the same record
 * and slot. UndoChanges writes the snapshot back, restoring the state from when CreateData ran.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Obmelor.Properties;

namespace Obmelor.SYLATO
{
    public class ExioModulesInputModelView : ConfigurationModelView
    {
        private const string MODULE_SUFFIXES = "ABCD";
        private ValuesArrayConfigurationData _data;
        private ValuesArrayConfigurationData _dataCopy = new ValuesArrayConfigurationData();

        #region Properties

        public BindingList<SingleExioModulesInputModelView> OutputLinks { get; set; }

        public int MaxAllowedOutputs
        {
            get { return 4; }
        }

        /// <summary>
        /// Main outputs sit once at the head of the shared string, so they are taken from the first
        /// row only, while module outputs are summed over every row; OutputLinks[0] needs at least
        /// one connected module.
        /// </summary>
        public int CheckedOutputsCount
        { 
            get 
            {
                int count = 0;
                count += OutputLinks[0].CheckedMainOutputs;

                foreach (var output in OutputLinks)
                {
                    count += output.CheckedOutputs;
                }

                return count;
            }
        }

        #endregion

        public ExioModulesInputModelView(IList<ConfigurationData> modelData, int inputNumber, string inputAppendix, string[] connectedModules)
            : base(modelData, inputNumber, inputAppendix, connectedModules)
        {
        }

        public override IEnumerable<string> GetConfigParameterNames(params object[] args)
        {
            throw new NotImplementedException();
        }

        public override void ResetToDefaultData()
        {
        }

        protected override void CreateData(params object[] args)
        {
            var inputNumber = (int)args[0];
            var inputAppendix = (string)args[1];
            var connModules = (string[])args[2];

            _data = _modelData.FirstOrDefault(d => d.Name.Equals(string.Format("IO{0}", inputAppendix))) as ValuesArrayConfigurationData;
            _dataCopy.CopyData(_data);

            OutputLinks = new BindingList<SingleExioModulesInputModelView>();

            foreach (string module in connModules)
            {
                OutputLinks.Add(new SingleExioModulesInputModelView(_modelData, inputNumber, inputAppendix, module));
            }
        }

        public void UndoChanges()
        {
            _data.CopyData(_dataCopy);
        }
    }
}
