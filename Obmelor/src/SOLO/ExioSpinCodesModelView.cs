/*
 * Creates one ExioSpinCodeData per code in a BindingList, numbered from 1, and routes time edits
 * and resets to them by zero-based index. Index i therefore addresses the entry named SPIN(i+1).
 */
using System.Collections.Generic;
using System.ComponentModel;
using Obmelor.SYLATO;

namespace Obmelor.SOLO
{
    public class ExioSpinCodesModelView : SYLATO.ConfigurationModelView
    {
        private int _codesCount;

        public BindingList<ExioSpinCodeData> Codes { get; set; }

        public ExioSpinCodesModelView(IList<ConfigurationData> modelData, int codesCount) :
            base(modelData, new object[] { codesCount })
        {
        }

        /// <summary>
        /// When date is true, the range goes into the month/day slots; otherwise it goes into the
        /// hour/minute slots.
        /// </summary>
        public void SetAccessTime(TimerRange timeRange, int codeIdx, bool date)
        {
            if (date)
            {
                Codes[codeIdx].SetAccessTimeDataDays(timeRange);
            }
            else
            {
                Codes[codeIdx].SetAccessTimeDataHours(timeRange);
            }
        }

        public TimerRange GetCodeAccessTimeRange(int codeIdx)
        {
            return Codes[codeIdx].AccessTimeDt;
        }

        public override void ResetToDefaultData()
        {
            foreach (var exioSpinCodeData in Codes)
            {
                exioSpinCodeData.ResetToDefaultData();
            }
        }

        protected override void CreateData(params object[] args)
        {
            _codesCount = (int)args[0];
            Codes = new BindingList<ExioSpinCodeData>();
            for (int i = 0; i < _codesCount; i++)
            {
                Codes.Add(new ExioSpinCodeData(this._modelData, i + 1));
            }
        }

    }
}
