using System.Linq;
using System.Windows.Forms;
using Encryption;
using WizardBase;
using Xunit;
using static BELNELIXSupportWizard.Tests.Wizard;

namespace BELNELIXSupportWizard.Tests
{
    public class StartTests
    {
        [Fact]
        public void EachRunModeOpensItsStepAndCloses()
        {
            Main(new string[0], form =>
            {
                Assert.Equal(DriverSetup.RegistryViewMode.Default, DriverSetup.RunMode);
                var wizard = Get<WizardControl>(form, "wizard");
                Assert.Same(Get<StartStep>(form, "welcomeWizardPage"), wizard.WizardSteps[wizard.CurrentStepIndex]);
                Get<CheckBox>(form, "cbSendInformation").Checked = false;
                WizardButton(wizard, "next").PerformClick();
                Assert.Same(Get<IntermediateStep>(form, "wizardPageResults"), wizard.WizardSteps[wizard.CurrentStepIndex]);
                WizardButton(wizard, "back").PerformClick();
                Assert.Equal(0, wizard.CurrentStepIndex);
                for (int i = 0; i < 20 && form.Visible; i++)
                    WizardButton(wizard, "next").PerformClick();
                Assert.False(form.Visible);
            });
            Main(new[] { "/nuke" }, form =>
            {
                Assert.Equal(DriverSetup.RegistryViewMode.Extended, DriverSetup.RunMode);
                var wizard = Get<WizardControl>(form, "wizard");
                Assert.Same(Get<IntermediateStep>(form, "successWizardPage"), wizard.WizardSteps[wizard.CurrentStepIndex]);
                Assert.False(WizardButton(wizard, "next").Visible);
                WizardButton(wizard, "cancel").PerformClick();
                Assert.False(form.Visible);
            });
            Main(new[] { "/restoreodbc" }, form =>
            {
                Assert.Equal(DriverSetup.RegistryViewMode.Alternate, DriverSetup.RunMode);
                var checklist = Get<WizardControl>(form, "tbVersionCheck");
                Assert.Same(Get<IntermediateStep>(form, "cameraperm"), checklist.WizardSteps.Single());
                Assert.Equal(SystemInformation.UserName, Get<Label>(form, "lblUsername").Text);
                WizardButton(Get<WizardControl>(form, "wizard"), "cancel").PerformClick();
                Assert.False(form.Visible);
            });
        }
    }
}
