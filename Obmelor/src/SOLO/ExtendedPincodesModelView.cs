/*
 * Keeps the pin codes as a BindingList. CreateData fills it with one SingleExtendedPinCodeModel
 * per pin, each built over the shared model data list. The other methods edit the codes' stored
 * values directly or pass a reset on to each code.
 */
using Obmelor.SYLATO;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace Obmelor.SOLO
{
    public class ExtendedPincodesModelView : ConfigurationModelView
    {
        public BindingList<SingleExtendedPinCodeModel> PinCodes
        {
            get;
            set;
        }

        public ExtendedPincodesModelView(IList<ConfigurationData> modelData, int pinsCount, int outputsCount)
            : base(modelData, pinsCount, outputsCount)
        {

        }

        public void IncrementAllCodes(SingleExtendedPinCodeModel selectedCodeModel)
        {
            // For a selected code "100" at index 2 of five, index 3 becomes "101" and index 4
            // becomes "102". The selected code itself is not changed. If the value does not parse,
            // TryParse leaves 0, so the following codes become "1", "2" and so on.
            int index = PinCodes.IndexOf(selectedCodeModel);
            int code;
            Int32.TryParse(selectedCodeModel.Data.Value, out code);
            for (int i = index + 1; i < PinCodes.Count; i++)
            {
                code++;
                PinCodes[i].Data.Value = code.ToString();
            }
        }

        public void ClearCode(SingleExtendedPinCodeModel selectedCodeModel)
        {
            // This writes Value directly and skips the PinCode setter. The stored text is
            // therefore "" rather than "0", and CodeEnabled is left as it was.
            selectedCodeModel.Data.Value = "";
        }

        public void ClearAllCodes()
        {
            foreach (SingleExtendedPinCodeModel pinCodeModel in PinCodes)
            {
                pinCodeModel.Data.Value = "";
            }
        }

        public override void ResetToDefaultData()
        {
            foreach (SingleExtendedPinCodeModel pinCodeModel in PinCodes)
            {
                pinCodeModel.ResetToDefaultData();
            }
        }

        protected override void CreateData(params object[] args)
        {
            int pins = (int)args[0];
            PinCodes = new BindingList<SingleExtendedPinCodeModel>();
            // Pins are numbered 1 to pins, which gives entries PIN1 to PINn. A count of 0 or less
            // gives an empty list.
            for (int i = 1; i < pins + 1; i++)
            {
                PinCodes.Add(new SingleExtendedPinCodeModel(_modelData, i));
            }
        }

        /// <summary>
        /// The names of codes args[0] to args[1], numbered from 1.
        /// </summary>
        public override IEnumerable<string> GetConfigParameterNames(params object[] args)
        {
            int first = (int)args[0], last = (int)args[1];
            // With args 2 and 4, one code is skipped and three are taken, giving the second to
            // fourth names. A range past the end gives fewer names.
            return PinCodes.Skip(first - 1).Take(last - first + 1).Select(code => code.Name).ToList();
        }
    }
}
