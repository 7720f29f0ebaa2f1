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
            toolStripStatusLabelUSB.Text = STR_USB_STATUS[(int)usbInterface.USBStatus];
        }

        public void UpdateStatusLabel(string str)
        {
            toolStripStatusLabel.Text = str;
        }

        //
        // Rx window: gets the bridge's events while it is open
        //
        private void buttonRx_Click(object sender, EventArgs e)
        {
            using (FormRx formRx = new FormRx(usbInterface))
            {
                usbInterface.WindowHandle = formRx;
                formRx.ShowDialog(this);
            }
            usbInterface.WindowHandle = this;
            UpdateUSBStatus();
        }
    }
}
