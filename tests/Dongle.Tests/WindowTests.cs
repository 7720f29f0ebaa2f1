/*
 * Exercises the main and Rx windows against the SimpleUSB class in this program. Each test sets
 * SIMPLEUSB_* variables, builds a window whose Load opens the connection, clicks buttons and
 * compares the status strip or text boxes. The variables and Application.Idle are process-wide, so
 * tests run serially. The constructor clears the variables, so each test starts from an attached
 * bridge, one chip at 0x39 and no recovery reads.
 */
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
            // Setting a variable to null removes it, which makes the SimpleUSB class fall back to
            // its defaults.
            Environment.SetEnvironmentVariable("SIMPLEUSB_BRIDGE", null);
            Environment.SetEnvironmentVariable("SIMPLEUSB_I2C", null);
            Environment.SetEnvironmentVariable("SIMPLEUSB_RECOVERY", null);
        }

        public void Dispose()
        {
            mainWindow?.Dispose();
        }

        private void ShowMainWindow()
        {
            mainWindow = new Form_MainWindow();
            // Show raises Load, which opens the connection. Any environment variable must
            // therefore be set before this call.
            mainWindow.Show();
        }

        private static string StatusText(Form form, string label)
        {
            // Labels are looked up by name, which works for FormRx as well because its strip and
            // label carry the same names.
            return ((StatusStrip)form.Controls["statusStrip"]).Items[label].Text;
        }

        private Control Find(string name)
        {
            // The search is recursive; indexing [0] throws if no control has that name.
            return mainWindow.Controls.Find(name, true)[0];
        }

        private string Click(string button)
        {
            ((Button)Find(button)).PerformClick();
            // PerformClick runs the handler synchronously, so the label already holds that job's
            // result.
            return StatusText(mainWindow, "toolStripStatusLabel");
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
            // ShowDialog blocks inside its own message loop, and this Idle handler runs there once
            // FormRx exists. The null check makes it act only once, though Idle fires repeatedly.
            // Reopening with bridge "none" raises the disconnect while FormRx holds the handle.
            // Closing the dialog lets buttonRx_Click resume, restore the handle and refresh the
            // main strip.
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
            // Removing the handler keeps it from firing in later tests.
            Application.Idle -= closeRx;
            Assert.Equal("Connected", rxStateOpened);
            Assert.Equal("Disconnected", rxStateEvent);
            Assert.Equal("Disconnected", StatusText(mainWindow, "toolStripStatusLabelUSB"));

            // Closed, the Rx window hands the bridge's events back to the main window
            Environment.SetEnvironmentVariable("SIMPLEUSB_BRIDGE", null);
            mainWindow.usbInterface.OpenConnection();
            Assert.Equal("Connected", StatusText(mainWindow, "toolStripStatusLabelUSB"));
        }

        [Fact]
        public void ScanListsChips()
        {
            Environment.SetEnvironmentVariable("SIMPLEUSB_I2C", "39,48");
            ShowMainWindow();
            // Both chips are set before the window loads, so the scan sees 0x39 and 0x48.
            Assert.Equal("2 Slave(s) found (0x39, 0x48)", Click("buttonScan"));
        }

        [Fact]
        public void RegisterWriteReadsBack()
        {
            ShowMainWindow();
            Find("textBoxRegAddress").Text = "1230";
            Find("textBoxRegData").Text = "01 A2 03";
            Assert.Equal("Write OK", Click("buttonRegWrite"));
            // Clearing the box shows that the bytes after the read come from the chip, not from
            // leftover text.
            Find("textBoxRegData").Text = "";
            Find("textBoxRegCount").Text = "3";
            Assert.Equal("Read OK", Click("buttonRegRead"));
            Assert.Equal("01 A2 03", Find("textBoxRegData").Text);
        }

        [Fact]
        public void IndirectWriteReadsBack()
        {
            // The write's eleventh status poll, its last, is the first to find the chip ready
            Environment.SetEnvironmentVariable("SIMPLEUSB_RECOVERY", "10");
            ShowMainWindow();
            Find("textBoxIndirectAddress").Text = "0456";
            Find("textBoxIndirectData").Text = "AB";
            Assert.Equal("Indirect write OK", Click("buttonIndirectWrite"));
            // Resetting to 00 shows that the AB after the read comes from the chip.
            Find("textBoxIndirectData").Text = "00";
            Assert.Equal("Indirect read OK", Click("buttonIndirectRead"));
            Assert.Equal("AB", Find("textBoxIndirectData").Text);
        }

        [Fact]
        public void ReadWithoutChipFailsUntilReset()
        {
            ShowMainWindow();
            // 0x50 is not on the default bus, so the next I2C command marks the bus NACKed. Status
            // then replies 00 until the reset command clears that flag, after which it replies DF.
            Find("textBoxSlaveAddress").Text = "50";
            Click("buttonConfig");
            Assert.Equal("Read failed", Click("buttonRegRead"));
            Assert.Equal("Status failed", Click("buttonStatus"));
            Assert.Equal("Reset OK", Click("buttonReset"));
            Assert.Equal("Status OK", Click("buttonStatus"));
        }

        [Fact]
        public void SleepModeStopsIndirectAccess()
        {
            ShowMainWindow();
            // Writing 01 to 0x8804 sets the chip's status bit 0. The chip runs indirect commands
            // only while that bit is clear, and with no recovery reads nothing clears it again.
            Find("textBoxRegAddress").Text = "8804";
            Find("textBoxRegData").Text = "01";
            Click("buttonRegWrite");
            Assert.Equal("Sleep Mode", Click("buttonIndirectRead"));
            Assert.Equal("Indirect write: I2C Error", Click("buttonIndirectWrite"));
            // The window has read IICErrorOccur once, which cleared it
            Assert.False(mainWindow.usbInterface.IICErrorOccur);
        }

        [Fact]
        public void PortReadsPinLevelsUntilDefault()
        {
            ShowMainWindow();
            ((NumericUpDown)Find("numericUpDownPort")).Value = 2;
            // On port 2 the low nibble is output, latched at 05, and the high nibble is input with
            // pull-ups at 30. The pin levels are (0F & 05) | (F0 & 30) = 35.
            Find("textBoxPortDD").Text = "0F";
            Find("textBoxPortPE").Text = "30";
            Find("textBoxPortOut").Text = "05";
            Click("buttonPortSet");
            Click("buttonPortRead");
            // Outputs read their latch (05), inputs with pull-ups read 1 (30)
            Assert.Equal("35", Find("textBoxPortIn").Text);
            Click("buttonPortDefault");
            Assert.Equal("00", Find("textBoxPortDD").Text);
            Click("buttonPortRead");
            // With every pin an input and no pull-ups, each pin reads 0.
            Assert.Equal("00", Find("textBoxPortIn").Text);
        }
    }
}
