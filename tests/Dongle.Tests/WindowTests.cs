using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Dongle.Tests
{
    /// <summary>
    /// Drives the program's windows on the SimpleUSB stand-in, whose bridge and chips are set by
    /// the SIMPLEUSB_BRIDGE and SIMPLEUSB_I2C environment variables.
    /// </summary>
    public class WindowTests : IDisposable
    {
        private Form_MainWindow mainWindow;

        public WindowTests()
        {
            Environment.SetEnvironmentVariable("SIMPLEUSB_BRIDGE", null);
            Environment.SetEnvironmentVariable("SIMPLEUSB_I2C", null);
        }

        public void Dispose()
        {
            mainWindow?.Dispose();
        }

        private void ShowMainWindow()
        {
            mainWindow = new Form_MainWindow();
            mainWindow.Show();
        }

        internal static string StatusText(Form form, string label)
        {
            return ((StatusStrip)form.Controls["statusStrip"]).Items[label].Text;
        }

        private void Click(string button)
        {
            ((Button)mainWindow.Controls.Find(button, true)[0]).PerformClick();
        }

        [Theory]
        [InlineData(null, "Connected")]
        [InlineData("none", "Disconnected")]
        [InlineData("fault", "Error")]
        public void MainWindowShowsBridgeState(string bridge, string expected)
        {
            Environment.SetEnvironmentVariable("SIMPLEUSB_BRIDGE", bridge);
            ShowMainWindow();
            Assert.Equal(expected, StatusText(mainWindow, "toolStripStatusLabelUSB"));
        }

        [Fact]
        public void RxWindowGetsStatusWhileOpen()
        {
            ShowMainWindow();
            string rxStateOpened = null, rxStateEvent = null;
            EventHandler closeRx = (s, e) =>
            {
                FormRx formRx = Application.OpenForms.OfType<FormRx>().FirstOrDefault();
                if (formRx != null && rxStateOpened == null)
                {
                    rxStateOpened = StatusText(formRx, "toolStripStatusLabelUSB");
                    Environment.SetEnvironmentVariable("SIMPLEUSB_BRIDGE", "none");
                    mainWindow.usbInterface.OpenConnection();
                    rxStateEvent = StatusText(formRx, "toolStripStatusLabelUSB");
                    formRx.Close();
                }
            };
            Application.Idle += closeRx;
            Click("buttonRx");
            Application.Idle -= closeRx;
            Assert.Equal("Connected", rxStateOpened);
            Assert.Equal("Disconnected", rxStateEvent);
            Assert.Equal("Disconnected", StatusText(mainWindow, "toolStripStatusLabelUSB"));

            // Closed, the Rx window hands the bridge's events back to the main window
            Environment.SetEnvironmentVariable("SIMPLEUSB_BRIDGE", null);
            mainWindow.usbInterface.OpenConnection();
            Assert.Equal("Connected", StatusText(mainWindow, "toolStripStatusLabelUSB"));
        }
    }
}
