/*
 * Parses one device reply with several kinds of configuration entry and checks the fields each
 * entry takes from it. It also checks that entries absent from a reply keep their values, and how
 * a model view turns entries into properties. Each entry finds its own field in the reply by its
 * name, so one reply string serves all of them.
 */
using System.Collections.Generic;
using System.Linq;
using Obmelor.TMC;
using Xunit;

namespace Obmelor.Tests
{
    public class ConfigurationDataTests
    {
        /// <summary>
        /// Fields are separated by semicolons. Each field is an entry's name, an equals sign and
        /// comma-separated values.
        /// </summary>
        const string Reply = ";PIN1=1234,1;PIN2=5678;SPIN3=4321,100,02,1,1,12,31;NAME=3,Smith;TN3V=0888123;CLP5=0777,12,06,A1B3;#1=Door,42;";

        [Fact]
        public void EachEntryParsesItsFieldAndBuildsItsCommand()
        {
            var pinWithNotification = new PinCodeData { Name = "PIN1" };
            var pin = new PinCodeData { Name = "PIN2" };
            var spin = new ValuesArrayConfigurationData { Name = "SPIN3" };
            // The name includes the "=3" that the reply puts between NAME and the value.
            var groupName = new CommaSeperatedValueData { Name = "NAME=3" };
            var admin = new ZeusAdminNumberConfigurationData { Name = "TN3" };
            var clip = new ExtendedValuesConfigurationData { Name = "CLP5" };
            var input = new InputsConfigurationData { Name = "#1" };
            var all = new ConfigurationData[] { pinWithNotification, pin, spin, groupName, admin, clip, input };
            foreach (var entry in all)
                entry.ParseConfigurationData(Reply);

            Assert.Equal(new[] { "1234", "1" }, new[] { pinWithNotification.Value, pinWithNotification.NotificationEnabled });
            Assert.Equal("", pin.NotificationEnabled);
            // The SPIN3 values 4321,100,02,1,1,12,31 fill slots 0 to 6, so slot 5 is "12".
            Assert.Equal("12", spin.ValuesArray[5]);
            Assert.Equal("Smith", groupName.Value);
            // The field TN3V matches the entry TN3, and the letter after the name is kept as
            // NameSuffix.
            Assert.Equal(new[] { "0888123", "V" }, new[] { admin.Value, admin.NameSuffix });
            Assert.Equal(new[] { "0777", "12", "06", "A1B3" }, new[] { clip.Value, clip.BaseModuleAppendix, clip.ModuleFlag, clip.ExtendedModulesAppendix });
            Assert.Equal(new[] { "Door", "42" }, new[] { input.Value, input.NumberValue });
            // Every command is the field as the reply carried it, so each reads back its own.
            Assert.Equal(Reply, ";" + string.Concat(all.Select(e => e.GetCommand().Command)));
        }

        [Fact]
        public void EntryMissingFromTheReplyKeepsItsValue()
        {
            var clip = new PhoneNumberConfigurationData { Name = "CLP1", Value = "0999" };
            var spin = new ValuesArrayConfigurationData { Name = "SPIN1", ValuesArray = new[] { "1", "2" } };
            var pin = new PinCodeData { Name = "PIN11", Value = "1111", NotificationEnabled = "1" };
            foreach (var entry in new ConfigurationData[] { clip, spin, pin })
                entry.ParseConfigurationData(Reply);

            // The reply has CLP5, SPIN3 and PIN1 but not CLP1, SPIN1 or PIN11. PIN11 keeps its
            // values although the reply's PIN1 is the start of its name.
            Assert.Equal("0999", clip.Value);
            Assert.Equal(new[] { "1", "2" }, spin.ValuesArray);

            // A shorter value list fills the first slots and keeps the rest.
            spin.ParseConfigurationData(";SPIN1=9;");
            Assert.Equal(new[] { "9", "2" }, spin.ValuesArray);
            Assert.Equal(new[] { "1111", "1" }, new[] { pin.Value, pin.NotificationEnabled });
        }

        [Fact]
        public void ModelViewHelpersFallBackAndLookUpByValue()
        {
            var data = new List<ConfigurationData>();
            var view = new TemperatureModelView(data, 1);
            var ambient = data.First(d => d.Name == "TAMB");

            ambient.Value = "200";
            // The stored "200" reads back as 20, and setting 95 leaves the entry unchanged.
            Assert.Equal(20, view.AmbientTemp);
            view.AmbientTemp = 95;
            Assert.Equal("200", ambient.Value);

            data.First(d => d.Name == "TOL").Value = "1";
            // MinTriggerMode is the member of MinTriggerModes matched by the TOL value, here the
            // one at position 1 for "1".
            Assert.Same(view.MinTriggerModes.ElementAt(1), view.MinTriggerMode);
        }
    }
}
