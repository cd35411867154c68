/*
 * Checks that the dialog opened by the Setting button writes its settings back to the session only
 * on OK. After OK the session holds 7. After Cancel the session keeps the same settings object,
 * still at 7, although the dialog's copy was set to 9.
 */
using System.Windows.Forms;
using Xunit;

namespace Obsalin.Tests
{
    public class SettingTests
    {
        [Fact]
        public void SettingDialogChangesTheSessionOnlyWithOk()
        {
            var form = Ui.OpenWindow();
            var setting = Ui.Find<Button>(form, "btnSetting");

            Ui.OnNextDialog(d => { ((FrmExpatriatesComSloveniaSetting)d).Settings.IntervalDetailMax = 7; d.AcceptButton.PerformClick(); });
            setting.PerformClick();
            Assert.Equal(7, form.Session.Settings.IntervalDetailMax);

            var before = form.Session.Settings;
            Ui.OnNextDialog(d => { ((FrmExpatriatesComSloveniaSetting)d).Settings.IntervalDetailMax = 9; d.CancelButton.PerformClick(); });
            setting.PerformClick();
            Assert.Same(before, form.Session.Settings);
            Assert.Equal(7, before.IntervalDetailMax);
            form.Close();
        }
    }
}
