/*
 * Round-trips keypad groups and service codes through spreadsheet files and checks the values that
 * load back, looked up by entry name. Each test writes into its own random folder under the temp
 * path; the constructor creates it and Dispose deletes it with everything in it. The keypad tests
 * save groups through one intercom group template and load them through a second template on the
 * same path. The lcd flag decides which entries the load returns. The service code test builds and
 * checks its rows inside UiThread.Run, which rethrows any failure on the calling thread.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Obmelor.SOLO;
using Obmelor.Utilities;
using Xunit;

namespace Obmelor.Tests
{
    public class SpreadsheetTests : IDisposable
    {
        /// <summary>
        /// A random name keeps the files of separate test instances apart.
        /// </summary>
        private readonly string _folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

        public SpreadsheetTests()
        {
            Directory.CreateDirectory(_folder);
        }

        public void Dispose()
        {
            Directory.Delete(_folder, true);
        }

        [Fact]
        public void ExportedKeypadGroupsComeBackFromTheFile()
        {
            // Groups 1 and 2; only some fields are set, so the rest keep the values a new group
            // starts with.
            List<IntercomKeypadGroup> groups = Groups(false);
            groups[0].CallNumber1 = "0888123456";
            groups[1].AppartmentNumber = "12B";
            groups[1].DriveOutput = "2";
            groups[1].RedirectDelay = "40";

            IList<ConfigurationData> loaded = ExportAndImport(groups, false);

            // Ten entries come back from the two groups.
            Assert.Equal(10, loaded.Count);
            Assert.Equal("0888123456", ValueOf(loaded, "KPA1"));
            // Group 1's apartment number was never set, yet it comes back as "1".
            Assert.Equal("1", ValueOf(loaded, "KPN1"));
            Assert.Equal("12B", ValueOf(loaded, "KPN2"));
            Assert.Equal("2", ValueOf(loaded, "KPO2"));
            Assert.Equal("40", ValueOf(loaded, "KPT2"));
        }

        [Fact]
        public void BlankLcdNameComesBackAsEmptyAndALongOneCutTo16Characters()
        {
            List<IntercomKeypadGroup> groups = Groups(true);
            groups[1].Name = "Apartment twelve B";

            IList<ConfigurationData> loaded = ExportAndImport(groups, true);

            // Group 1's name was left unset and loads as "EMPTY".
            Assert.Equal("EMPTY", ValueOf(loaded, "NAME=1"));
            // "Apartment twelve B" is 18 characters, and the first 16 are "Apartment twelve".
            Assert.Equal("Apartment twelve", ValueOf(loaded, "NAME=2"));
        }

        [Fact]
        public void AServiceCodeRowWithABlankCellLoadsAndSoDoTheRowsAfterIt()
        {
            UiThread.Run(ui =>
            {
                string file = Path.Combine(_folder, "codes.xlsx");
                // SPIN1 has a blank third value; SPIN2 after it is complete.
                var codes = new[]
                {
                    new ValuesArrayConfigurationData { Name = "SPIN1", Description = "Gate", ValuesArray = new[] { "1234", "100", "", "02", "0", "0", "0" } },
                    new ValuesArrayConfigurationData { Name = "SPIN2", Description = "Door", ValuesArray = new[] { "5678", "100", "1", "02", "0", "0", "0" } }
                };
                ExcelUtils.CreateExtendedSoloSPinCodesTemplate(file).SaveParametersToFile(codes);

                IList<ConfigurationData> loaded = ExcelUtils.CreateExtendedSoloSPinCodesTemplate(file).LoadParametersFromFile();

                // Both rows load in their saved order, so the blank cell did not stop the read.
                Assert.Equal(new[] { "SPIN1", "SPIN2" }, loaded.Select(c => c.Name));
                // The blank cell comes back as an empty string in its own position, not left out.
                Assert.Equal("", ((ValuesArrayConfigurationData)loaded[0]).ValuesArray[2]);
            });
        }

        private static List<IntercomKeypadGroup> Groups(bool lcd)
        {
            List<ConfigurationData> data = new List<ConfigurationData>();
            // Both groups are built on the same data list.
            return new List<IntercomKeypadGroup> { new IntercomKeypadGroup(data, 1, lcd), new IntercomKeypadGroup(data, 2, lcd) };
        }

        private IList<ConfigurationData> ExportAndImport(List<IntercomKeypadGroup> groups, bool lcd)
        {
            string file = Path.Combine(_folder, "groups.xlsx");
            // Each call overwrites groups.xlsx; only the load takes the lcd flag.
            ExcelUtils.CreateIntercomGroupTemplate(file).SaveParametersToFile(groups);
            return ExcelUtils.CreateIntercomGroupTemplate(file).LoadParametersFromFile(lcd);
        }

        private static string ValueOf(IList<ConfigurationData> loaded, string name)
        {
            // Single throws when the name is missing or appears more than once.
            return loaded.Single(x => x.Name == name).Value;
        }
    }
}
