/*
 * Opens the setup dialog on a real driver and checks that it shows the driver's path and trace
 * setting. It then uses the Shown event to enter new values and press OK or Cancel, so ShowDialog
 * returns without a user. The test expects Cancel to leave the driver's settings alone and OK to
 * copy both into it.
 */
using System.IO;
using System.Windows.Forms;
using ASCOM.SeeingMonitor.ObservingConditions;
using Xunit;
using Driver = ASCOM.SeeingMonitor.ObservingConditions.ObservingConditions;

namespace ASCOM.SeeingMonitor.Tests
{
    public class SetupDialogFormTests
    {
        /// <summary>Shows the dialog, checks that it shows the driver's settings, enters new ones and presses OK or Cancel.</summary>
        private static DialogResult Edit(Driver driver, string path, bool trace, bool ok)
        {
            using (var form = new SetupDialogForm(driver))
            {
                // Passing true to Find searches nested containers as well. Taking [0] throws if no
                // control has that name.
                var pathBox = (TextBox)form.Controls.Find("textBoxSeeingFilePath", true)[0];
                var traceBox = (CheckBox)form.Controls.Find("checkBoxTrace", true)[0];
                Assert.Equal(driver.SeeingDataFilePath, pathBox.Text);
                Assert.Equal(driver.tl.Enabled, traceBox.Checked);
                // The trace box must lie wholly inside its parent's client area.
                Assert.True(traceBox.Parent.ClientRectangle.Contains(traceBox.Bounds));
                // Shown fires once the modal dialog is on screen. The click there ends ShowDialog,
                // and the test expects it to return OK or Cancel.
                form.Shown += (sender, e) =>
                {
                    pathBox.Text = path;
                    traceBox.Checked = trace;
                    (ok ? form.AcceptButton : form.CancelButton).PerformClick();
                };
                return form.ShowDialog();
            }
        }

        [Fact]
        public void OkPutsPathAndTraceIntoTheDriverAndCancelKeepsThem()
        {
            // This is a folder that exists, unlike the starting /nowhere path.
            string existing = Path.GetTempPath();
            var driver = (Driver)DriverTests.NewDriver("/nowhere/SeeingLog_1.txt");

            // After Cancel, the path and the trace flag, off from NewDriver, must be unchanged.
            Assert.Equal(DialogResult.Cancel, Edit(driver, existing, true, false));
            Assert.Equal("/nowhere/SeeingLog_1.txt", driver.SeeingDataFilePath);
            Assert.False(driver.tl.Enabled);

            Assert.Equal(DialogResult.OK, Edit(driver, existing, true, true));
            Assert.Equal(existing, driver.SeeingDataFilePath);
            Assert.True(driver.tl.Enabled);
            driver.Dispose();
        }
    }
}
