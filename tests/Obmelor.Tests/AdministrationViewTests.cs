/*
 * Drives the SYLATO and ZEUS administration model views and a ZEUS general tab, and checks the
 * configuration entries they write into a shared list of ConfigurationData. Each model view starts
 * from an empty list and adds the entries it owns, so each test reads results back by entry name.
 * The tab test hosts the tab on a shown form so its data bindings run.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Obmelor.SYLATO;
using Xunit;

namespace Obmelor.Tests
{
    /// <summary>
    /// The administration tabs and the ZEUS tabs.
    /// </summary>
    public class AdministrationViewTests
    {
        [Fact]
        public void ZeusGeneralTabSendsAnEditedNumber()
        {
            var config = OneViewConfiguration.Create(c => new ZEUS.GeneralView(c, true, true));
            config.SetInitialData();
            using (var form = new Form())
            {
                form.Controls.Add(config.Tabs[0]);
                form.Show();
                // The box is picked by the property its binding points to, PhoneNumberPrimary,
                // rather than by its control name.
                TextBox primary = TestWindow.All(form).OfType<TextBox>()
                    .Single(t => t.DataBindings.Cast<Binding>().Any(b => b.BindingMemberInfo.BindingField == "PhoneNumberPrimary"));
                primary.Text = "0888123456";
            }

            // These checks run after the form has been disposed. The typed digits are in the TN11
            // entry, and its command is the name, the digits and a closing semicolon.
            Assert.Equal("0888123456", config.Data.Single(d => d.Name == "TN11").Value);
            Assert.Contains("TN11=0888123456;", config.GetConfigurationCommands().Select(c => c.Command));
        }

        [Fact]
        public void SylatoAdministratorsShareEachEventLinkAsAscendingDigits()
        {
            var data = new List<ConfigurationData>();
            var administration = new AdministrationModelView(data, false, false, false);

            administration.Administrators[4].Input1 = true;
            administration.Administrators[1].Input1 = true;
            administration.Administrators[2].Output1 = true;
            // Administrators 4 and 1 both linked to input 1 give "25". That is one digit per
            // administrator, its index plus one, in ascending order whatever order they were set
            // in.
            Assert.Equal("25", data.Single(d => d.Name == "LN1").Value);
            administration.Administrators[4].Input1 = false;

            // Unlinking administrator 4 leaves "2". Administrator 2's output link goes to LNO1 as
            // "3" and does not set its input flag.
            Assert.Equal("2", data.Single(d => d.Name == "LN1").Value);
            Assert.Equal("3", data.Single(d => d.Name == "LNO1").Value);
            Assert.True(administration.Administrators[1].Input1);
            Assert.False(administration.Administrators[2].Input1);
        }

        [Fact]
        public void ZeusAdministratorsNotAuthorisedCallAndLogStatusAreSeparateFlags()
        {
            var data = new List<ConfigurationData>();
            var administration = new ZEUS.AdministrationModelView(data, true);

            administration.Administrators[1].LogStatus = true;

            // Only LN11 takes administrator 1's digit. LN10 stays empty and NotAuthorisedCall
            // stays false.
            Assert.False(administration.Administrators[1].NotAuthorisedCall);
            Assert.Equal("2", data.Single(d => d.Name == "LN11").Value);
            Assert.Equal("", data.Single(d => d.Name == "LN10").Value);
        }

        [Fact]
        public void SylatoAdministrationLinksOnlyTheEventsItsDeviceHas()
        {
            string[] numbers = { "TN1", "TN2", "TN3", "TN4", "TN5" };
            var single = new AdministrationModelView(new List<ConfigurationData>(), false, false, false);
            var full = new AdministrationModelView(new List<ConfigurationData>(), true, true, true);

            single.Administrators[0].Input2 = true;

            // The device built with all false has no second input, so setting Input2 is ignored.
            // Its parameter names also leave out LN2, LNO2 and LNP.
            Assert.False(single.Administrators[0].Input2);
            Assert.Equal(new[] { "SL", "LN1", "LNO1" }.Concat(numbers), single.GetConfigParameterNames());
            Assert.Equal(new[] { "SL", "LN1", "LN2", "LNO1", "LNO2", "LNP" }.Concat(numbers), full.GetConfigParameterNames());
        }
    }
}
