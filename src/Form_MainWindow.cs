/*
 * Main window that opens the bridge connection on load and turns each button into UsbInterface
 * calls for I2C set-up, register and indirect-register access, GPIO ports and the Rx window. Text
 * boxes are parsed as hex, except the decimal register count, and most jobs report through
 * ShowResult onto the status label. The usbInterface field is created in Form_MainWindow_Load, so
 * every handler depends on Load having run first. While the Rx dialog is open, the interface's
 * WindowHandle points at that dialog and is pointed back here once it closes.
 */
using System;
using System.Windows.Forms;

namespace Dongle
{
    public partial class Form_MainWindow : Form
    {
        /// <summary>
        /// Bridge state shown on the status strip, indexed by USB_STATUS.
        /// </summary>
        internal static readonly string[] STR_USB_STATUS = { "Disconnected", "Connected", "Error", "" };

        /// <summary>
        /// Null until Form_MainWindow_Load runs; a handler called before that throws
        /// NullReferenceException.
        /// </summary>
        internal UsbInterface usbInterface;

        public Form_MainWindow()
        {
            InitializeComponent();
        }

        private void Form_MainWindow_Load(object sender, EventArgs e)
        {
            usbInterface = new UsbInterface();
            usbInterface.WindowHandle = this;
            usbInterface.OpenConnection();
        }

        public void UpdateUSBStatus()
        {
            // USBStatus is cast to an int to index STR_USB_STATUS. Its four entries cover 0 to 3,
            // with 3 showing blank text, and any higher value throws IndexOutOfRangeException.
            toolStripStatusLabelUSB.Text = STR_USB_STATUS[(int)usbInterface.USBStatus];
        }

        public void UpdateStatusLabel(string str)
        {
            toolStripStatusLabel.Text = str;
        }

        /// <summary>
        /// Puts a job's result on the status line; a failure that set IICErrorOccur is reported as
        /// an I2C error.
        /// </summary>
        private void ShowResult(string strJob, bool bResult)
        {
            // The IICErrorOccur flag is consulted only on failure, so a successful job always
            // shows "OK" whatever the flag holds.
            if (bResult)
            {
                UpdateStatusLabel(strJob + " OK");
            }
            else if (usbInterface.IICErrorOccur)
            {
                UpdateStatusLabel(strJob + ": I2C Error");
            }
            else
            {
                UpdateStatusLabel(strJob + " failed");
            }
        }

        //
        // I2C set-up: slave address and speed byte in hex
        //
        private void buttonConfig_Click(object sender, EventArgs e)
        {
            // Convert.ToByte with base 16 throws on malformed text or on values above FF, and
            // nothing in this handler catches it.
            usbInterface.IICConfig(Convert.ToByte(textBoxSlaveAddress.Text, 16), Convert.ToByte(textBoxSlaveSpeed.Text, 16));
        }

        private void buttonScan_Click(object sender, EventArgs e)
        {
            // The scan result is not passed through ShowResult, so this handler itself puts
            // nothing on the status label.
            usbInterface.IICScan();
        }

        private void buttonReset_Click(object sender, EventArgs e)
        {
            ShowResult("Reset", usbInterface.IICReset());
        }

        private void buttonStatus_Click(object sender, EventArgs e)
        {
            ShowResult("Status", usbInterface.IICStatus());
        }

        //
        // Registers: 16-bit address in hex, data as hex bytes separated by spaces
        //
        private void buttonRegRead_Click(object sender, EventArgs e)
        {
            // The count is decimal, unlike the hex fields. It sets both the read length and how
            // many bytes of I2C_ReadBuffer are shown.
            byte count = byte.Parse(textBoxRegCount.Text);
            bool bResult = usbInterface.ReadI2C_16(Convert.ToUInt16(textBoxRegAddress.Text, 16), count);
            if (bResult)
            {
                // BitConverter gives "01-A2-03", which becomes "01 A2 03", the same format
                // buttonRegWrite_Click parses. On failure the data box keeps its old text.
                textBoxRegData.Text = BitConverter.ToString(usbInterface.I2C_ReadBuffer, 0, count).Replace('-', ' ');
            }
            ShowResult("Read", bResult);
        }

        private void buttonRegWrite_Click(object sender, EventArgs e)
        {
            // RemoveEmptyEntries lets repeated spaces through; blank text yields zero data bytes.
            string[] strData = textBoxRegData.Text.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            for (int i = 0; i < strData.Length; i++)
            {
                // The bytes fill the shared I2C_WriteBuffer from index 0. Entries past the last
                // one keep whatever an earlier write left there.
                usbInterface.I2C_WriteBuffer[i] = Convert.ToByte(strData[i], 16);
            }
            // The length passed is two more than the data byte count, so "01 A2 03" gives 5.
            ShowResult("Write", usbInterface.WriteI2C_16(Convert.ToUInt16(textBoxRegAddress.Text, 16), (byte)(strData.Length + 2)));
        }

        //
        // Indirect registers: 16-bit address and data byte in hex
        //
        private void buttonIndirectRead_Click(object sender, EventArgs e)
        {
            bool bResult = usbInterface.read_I2C_Indirect(Convert.ToUInt16(textBoxIndirectAddress.Text, 16));
            if (bResult)
            {
                // The single byte is shown as two uppercase hex digits, for example 0xAB gives
                // "AB".
                textBoxIndirectData.Text = usbInterface.I2C_IndirectReadBuffer.ToString("X2");
            }
            // In sleep mode the status line already says so
            if (!usbInterface.bIICSleepMode)
            {
                ShowResult("Indirect read", bResult);
            }
        }

        private void buttonIndirectWrite_Click(object sender, EventArgs e)
        {
            ShowResult("Indirect write", usbInterface.write_I2C_Indirect(Convert.ToUInt16(textBoxIndirectAddress.Text, 16), Convert.ToByte(textBoxIndirectData.Text, 16)));
        }

        //
        // GPIO: port 0 to 6, its direction, pull-up enable and output bytes in hex
        //
        private void buttonPortSet_Click(object sender, EventArgs e)
        {
            // GPIO_Buffer holds every port, but only the selected entry is edited here; the other
            // entries keep their previous values.
            int port = (int)numericUpDownPort.Value;
            usbInterface.GPIO_Buffer[port].PortDD = Convert.ToByte(textBoxPortDD.Text, 16);
            usbInterface.GPIO_Buffer[port].PortPE = Convert.ToByte(textBoxPortPE.Text, 16);
            usbInterface.GPIO_Buffer[port].PortDataOut = Convert.ToByte(textBoxPortOut.Text, 16);
            usbInterface.ConfigPTB();
            usbInterface.PORT_OUT();
        }

        private void buttonPortRead_Click(object sender, EventArgs e)
        {
            // PortDataIn is taken only after PORT_IN has run, so the box shows the levels from
            // this read.
            usbInterface.PORT_IN();
            textBoxPortIn.Text = usbInterface.GPIO_Buffer[(int)numericUpDownPort.Value].PortDataIn.ToString("X2");
        }

        private void buttonPortDefault_Click(object sender, EventArgs e)
        {
            // DefaultPTB runs before the entry is taken, so all four boxes show the post-default
            // values, including PortDataIn.
            usbInterface.DefaultPTB();
            UsbInterface.PortType port = usbInterface.GPIO_Buffer[(int)numericUpDownPort.Value];
            textBoxPortDD.Text = port.PortDD.ToString("X2");
            textBoxPortPE.Text = port.PortPE.ToString("X2");
            textBoxPortOut.Text = port.PortDataOut.ToString("X2");
            textBoxPortIn.Text = port.PortDataIn.ToString("X2");
        }

        //
        // Rx window: gets the bridge's events while it is open
        //
        private void buttonRx_Click(object sender, EventArgs e)
        {
            // The using block disposes the dialog after ShowDialog returns, which happens when the
            // Rx window closes.
            using (FormRx formRx = new FormRx(usbInterface))
            {
                usbInterface.WindowHandle = formRx;
                formRx.ShowDialog(this);
            }
            // Events are routed back here only after the dialog is gone. UpdateUSBStatus then
            // shows any bridge state change that arrived while FormRx had the handle.
            usbInterface.WindowHandle = this;
            UpdateUSBStatus();
        }
    }
}
