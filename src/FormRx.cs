/*
 * Receiver window that shows the USB bridge's state in two status-strip labels, followed by
 * byte-sized enumerations for log levels, error codes, packet types and end-of-power-transfer
 * reasons. When a UsbInterface has this form set as its window, its connect, disconnect and error
 * handlers call UpdateUSBStatus, and its I2C helpers call UpdateStatusLabel. The form only
 * displays what the interface pushes to it.
 */
using System;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace Dongle
{
    /// <summary>
    /// Receiver window. It is opened modally from the main window, and the bridge's status goes
    /// to it while it is open.
    /// </summary>
    public partial class FormRx : Form
    {
        /// <summary>
        /// Supplied by the caller; this form only reads its USBStatus and never opens or closes the
        /// connection.
        /// </summary>
        private UsbInterface usbInterface;

        internal FormRx(UsbInterface usbInterface)
        {
            // InitializeComponent must run first because it creates the status labels. The field
            // must be set before UpdateUSBStatus reads from it, or the first refresh would
            // dereference null.
            InitializeComponent();
            this.usbInterface = usbInterface;
            UpdateUSBStatus();
        }

        public void UpdateUSBStatus()
        {
            // The enum's integer value is the index, so STR_USB_STATUS must list its texts in
            // USB_STATUS order: disconnected 0, connected 1, error 2, none 3.
            toolStripStatusLabelUSB.Text = Form_MainWindow.STR_USB_STATUS[(int)usbInterface.USBStatus];
        }

        public void UpdateStatusLabel(string str)
        {
            toolStripStatusLabel.Text = str;
        }
    }

    /// <summary>
    /// Values run 0 to 6; ERR_LEVEL_MAX is 6, one past ERR_DEBUG_MSG, the last named level.
    /// </summary>
    public enum EnumLogMsgLel
    {
        ERR_CRITICAL = 0,
        ERR_LEVEL_1,
        ERR_LEVEL_2,
        ERR_LEVEL_3,
        ERR_LEVEL_4,
        ERR_DEBUG_MSG,
        ERR_LEVEL_MAX
    }

    /// <summary>
    /// Byte-backed, so any byte can be cast to it. Codes 0 to 6 form one group and 16 to 34 a
    /// second, leaving 7 to 15 unnamed.
    /// </summary>
    public enum EnumPSErrorType:Byte
    { 
        ERROR_UNKNOWN = 0,
        ERROR_DATA = 1,
        ERROR_PREAMEABLE = 2,
        ERROR_SRART_BIT = 3,
        ERROR_STOP_BT = 4,
        ERROR_PARITY_BIT = 5,
        ERROR_CHECK_SUM = 6,
        
        PS_ERROR_UNKNOWN = 16,
        PS_ERROR_TIME_OUT = 17,
        PS_ERROR_PING_PHASE_PACKET_INCOMING_BUT_FOD_DETECTED = 18,
        PS_ERROR_PING_PHASE_PWR_SIGNAL_TOO_SMALL = 19,
        PS_ERROR_END_POWER_PACKET_RECEIVED = 20,
        PS_ERROR_PING_PHASE_INVALID_PACKET = 21,
        PS_ERROR_CONFIG_PHASE_RX_VERSION_INVALID = 22,
        PS_ERROR_CONFIG_PHASE_SKIP_IDENTI_PACKET = 23,
        PS_ERROR_CONFIG_PHASE_SKIP_EXIDENT_PACKET = 24,
        PS_ERROR_CONFIG_PHASE_POWER_HOLD_OFF_TIME_INVALID = 25,
        PS_ERROR_CONFIG_PHASE_FOD2_I_DETECTED = 26,
        PS_ERROR_CONFIG_PHASE_SHA_CHYP = 27,
        PS_ERROR_CONFIG_PHASE_IDTMODE_WITH_NO_SHA_CHYP = 28,
        PS_ERROR_CONFIG_PHASE_POWER_CLASS_INVALID = 29,
        PS_ERROR_CONFIG_PHASE_MSG_CNT_UNMATCHED = 30,
        PS_ERROR_CONFIG_PHASE_INCOMING_ERROR_PACKET = 31,
        PS_ERROR_POWER_TRANSFER_RECTIFIED_POWER_INVALID = 32,
        PS_ERROR_POWER_TRANSFER_FOD_LEVEL_2_P_DETECTED = 33,
        PS_ERROR_POWER_TRANSFER_INVLAID_PACKET = 34
    }

    /// <summary>
    /// The named values are not contiguous, so casting an unlisted byte yields an unnamed value
    /// rather than an error.
    /// </summary>
    public enum EnumPacketType : Byte
    {
        PacketType_SignalStrenth                = 0x01, //Ping Phase Only
        PacketType_End_PW_Transfer              = 0x02,
        PacketType_ControlError                 = 0x03,
        PacketType_Rectified_PW                 = 0x04,
        PacketType_ChargeStatus                 = 0x05,
        PacketType_PW_CTRL_HoldOff              = 0x06,
        PacketType_Config                       = 0x51, //Config Phase
        PacketType_Identification               = 0x71, //Config Phase
        PacketType_Ext_Identi                   = 0x81, //Config Phase
        PacketType_18                           = 0x18,
        PacketType_19                           = 0x19,
        PacketType_28                           = 0x28,
        PacketType_29                           = 0x29,
        PacketType_38                           = 0x38,
        PacketType_48                           = 0x48,
        PacketType_58                           = 0x58,
        PacketType_68                           = 0x68,
        PacketType_78                           = 0x78,
        PacketType_84                           = 0x84,
        PacketType_A4                           = 0xA4,
        PacketType_C4                           = 0xC4,
        PacketType_E2                           = 0xE2,
        PacketType_F2                           = 0xF2
    };

    /// <summary>
    /// Codes 9 to 15 and 255 are named only as reserved; any other byte above 8 casts to an unnamed
    /// value.
    /// </summary>
    public enum EnumEndPwTransType : Byte
    { 
        EndPwTransType_Unknown = 0,
        EndPwTransType_ChargeComplete = 1,
        EndPwTransType_InternalFault = 2,
        EndPwTransType_OverTemperature = 3,
        EndPwTransType_OverVoltage = 4,
        EndPwTransType_OverCurrent = 5,
        EndPwTransType_BatteryFailure = 6,
        EndPwTransType_Reconfigure = 7,
        EndPwTransType_NoResponse = 8,
        EndPwTransType_reserved09 = 9,
        EndPwTransType_reserved0A = 10,
        EndPwTransType_reserved0B = 11,
        EndPwTransType_reserved0C = 12,
        EndPwTransType_reserved0D = 13,
        EndPwTransType_reserved0E = 14,
        EndPwTransType_reserved0F = 15,
        EndPwTransType_reservedFF = 255
    };
}
