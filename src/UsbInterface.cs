/*
 * Drives a USB bridge through SimpleUSB. Each operation writes a command packet to an OUT endpoint
 * and then reads a reply from endpoint 2, with I2C payloads going out on endpoint 3 and read data
 * coming back on endpoint 4. Byte 0 of each packet selects the function, and a status byte in the
 * reply signals success. Connection events reconfigure the GPIO ports, ADC and I2C settings, then
 * push the new status to whichever form is set as WindowHandle. 16-bit register access builds on
 * the raw I2C transfers, and indirect register access builds on that, all reusing the same member
 * buffers.
 */
using System;
using System.Linq;
using SimpleUSB;
using System.Windows.Forms;

namespace Dongle
{
    /// <summary>
    /// FormRx casts this value to int to index its status texts, so inserting or reordering a
    /// member shifts every label.
    /// </summary>
    internal enum USB_STATUS
    {
        USB_DISCONNECTED,
        USB_CONNECTED,
        USB_ERROR,
        USB_STATUS_NONE    
    }
    
    class UsbInterface
    {
        private const string STR_SLEEP_MODE = "Sleep Mode";

        /// <summary>
        /// One entry per port, seven in all. DD, PE, SE and DS are sent only by ConfigPTB,
        /// PortDataOut by PORT_OUT, and PortDataIn is filled by PORT_IN.
        /// </summary>
        public struct PortType { 
            public byte PortDataOut;
            public byte PortDataIn;
            public byte PortDD;
            public byte PortPE;
            public byte PortSE;
            public byte PortDS;
        }


        /// <summary>
        /// Public so callers can reach it directly; all traffic in this class goes through its
        /// WriteData and ReadBulkEndpoint calls on endpoints 1 to 4.
        /// </summary>
        public SimpleUSB.SimpleUSB ZALNORIA_BRIDGE;
        private USB_STATUS _USBStatus;
        private Form _mainWindow;
        private const int MaxPackageLen = 28;
        //
        // OutBuffers
        //
        private byte[] OutBufferEP1;
        //
        // InBuffers
        //
        private byte[] InBufferEP2;
        /// <summary>
        /// Endpoints 3 and 4 use 32-byte packets, twice the command endpoints; the I2C transfer
        /// methods clamp their counts so header plus payload fits in 32.
        /// </summary>
        private byte[] OutBufferEP3;
        //
        // InBuffers
        //
        private byte[] InBufferEP4;
        /// <summary>
        /// Seven entries, indexed 0 to 6 by ConfigPTB, PORT_OUT, PORT_IN and DefaultPTB.
        /// </summary>
        public PortType[] GPIO_Buffer;
        /// <summary>
        /// Thirteen 16-bit readings: entries 0 to 6 come from command 0x06 and entries 7 to 12 from
        /// command 0x07.
        /// </summary>
        private int[] ADC_Buffer;
        /// <summary>
        /// Filled from endpoint 4 by ReadI2C and RandomReadI2C; only the first bytes2read entries
        /// change, and the rest keep their earlier contents.
        /// </summary>
        public byte[] I2C_ReadBuffer;
        /// <summary>
        /// Callers fill this before a write. WriteI2C_16 shifts its contents up by two bytes to
        /// make room for the register address.
        /// </summary>
        public byte[] I2C_WriteBuffer;
        /// <summary>
        /// Holds the last byte fetched by read_I2C_Indirect; it is unchanged when that call fails.
        /// </summary>
        public byte I2C_IndirectReadBuffer;
        /// <summary>
        /// Sent as bytes 1 and 2 of every IICConfig and IICReset packet. OpenConnection presets
        /// 0x39 and 0x85 before the bridge connects.
        /// </summary>
        private byte SlaveAddress;
        private byte SlaveSpeed;

        /// <summary>
        /// Set by read_I2C_Indirect when status bit 0 is found set, and cleared at the start of
        /// every such read.
        /// </summary>
        public bool bIICSleepMode;

        private bool _bIICErrorOccur;

        /// <summary>
        /// Read-and-clear: the getter returns the flag and resets it, so an immediate second read
        /// returns false until another indirect access fails.
        /// </summary>
        public bool IICErrorOccur
        {
            get
            {
                bool bReturn = _bIICErrorOccur;
                _bIICErrorOccur = false;
                return bReturn;
            }
        }

        public USB_STATUS USBStatus
        {
            get { return _USBStatus; }
        }

        public Form WindowHandle
        {
            set {_mainWindow = value;}
        }

        /// <summary>
        /// Buffer sizes match the transfer lengths used later: 16 bytes for endpoints 1 and 2, 32
        /// for 3 and 4. The handlers are attached here, ahead of any OpenConnection call, so the
        /// first connect event runs device setup.
        /// </summary>
        public UsbInterface()
        {
            OutBufferEP1 = new byte[16];
            InBufferEP2 = new byte[16];
            OutBufferEP3 = new byte[32];
            InBufferEP4 = new byte[32];
            GPIO_Buffer = new PortType[7];
            ADC_Buffer = new int[13];
            I2C_ReadBuffer = new byte[32];
            I2C_WriteBuffer = new byte[32];

            _USBStatus = USB_STATUS.USB_STATUS_NONE;

            ZALNORIA_BRIDGE = new SimpleUSB.SimpleUSB();
            ZALNORIA_BRIDGE.GUID = new Guid("18f85b2b-f60c-47e4-89ff-117cae36d4d0"); // USB ID
            ZALNORIA_BRIDGE.onDeviceConnect += new SimpleUSB.SimpleUSB.onDeviceConnectEventHandler(ZALNORIA_BRIDGE_onDeviceConnect);
            ZALNORIA_BRIDGE.onDeviceDisconnect += new SimpleUSB.SimpleUSB.onDeviceDisconnectEventHandler(ZALNORIA_BRIDGE_onDeviceDisconnect);
            ZALNORIA_BRIDGE.onExceptionCatch += new SimpleUSB.SimpleUSB.onExceptionCatchEventHandler(ZALNORIA_BRIDGE_onExceptionCatch);
        }

        /// <summary>
        /// The slave settings are reset before opening because the connect handler calls IICConfig
        /// with whatever these fields hold. Returns true once the open call is made; the actual
        /// connection is reported later through onDeviceConnect.
        /// </summary>
        public bool OpenConnection()
        {
            if (ZALNORIA_BRIDGE != null)
            {
                SlaveAddress = 0x39;
                SlaveSpeed = 0x85;

                ZALNORIA_BRIDGE.OpenConnection();
                return true;
            }

            return false;
        }

        //
        // Event: Device connect
        //
        private void ZALNORIA_BRIDGE_onDeviceConnect()
        {
            // Endpoints 1 to 4 each get the same timeout before the first setup command is sent.
            ZALNORIA_BRIDGE.SetTimeOut(1, 100);
            ZALNORIA_BRIDGE.SetTimeOut(2, 100);
            ZALNORIA_BRIDGE.SetTimeOut(3, 100);
            ZALNORIA_BRIDGE.SetTimeOut(4, 100);

            DefaultPTB();
            // The bit masks evaluate to APCTL1 = 0x1F (bits 0 to 4), APCTL2 = 0x01 and ADCCFG =
            // 0x60 (bits 5 and 6).
            ConfigADC((1 << 4) | (1 << 3) | (1 << 2) | (1 << 1) | (1 << 0), (1 << 0), (1 << 6) | (1 << 5));
            IICConfig();
            // Status turns connected only after the setup commands have run, so the form refresh
            // below sees the configured device.
            _USBStatus = USB_STATUS.USB_CONNECTED;

            if (_mainWindow != null)
            {
                // Only these two form types are refreshed; any other form set as WindowHandle gets
                // no update.
                if (_mainWindow is FormRx)
                {
                    ((FormRx)_mainWindow).UpdateUSBStatus();
                }
                else if (_mainWindow is Form_MainWindow)
                {
                    ((Form_MainWindow)_mainWindow).UpdateUSBStatus();
                }
            }
        }

        //
        // Event: Device disconnect
        //
        private void ZALNORIA_BRIDGE_onDeviceDisconnect()
        {
            // Same dispatch as on connect, but no device commands are sent.
            _USBStatus = USB_STATUS.USB_DISCONNECTED;

            if (_mainWindow != null)
            {
                if (_mainWindow is FormRx)
                {
                    ((FormRx)_mainWindow).UpdateUSBStatus();
                }
                else if (_mainWindow is Form_MainWindow)
                {
                    ((Form_MainWindow)_mainWindow).UpdateUSBStatus();
                }
            }
        }

        //
        // Event: Exception Catch
        //
        private void ZALNORIA_BRIDGE_onExceptionCatch()
        {
            // Any exception reported by SimpleUSB sets USB_ERROR; the status leaves that state
            // only on the next connect or disconnect event.
            _USBStatus = USB_STATUS.USB_ERROR;

            if (_mainWindow != null)
            {
                if (_mainWindow is FormRx)
                {
                    ((FormRx)_mainWindow).UpdateUSBStatus();
                }
                else if (_mainWindow is Form_MainWindow)
                {
                    ((Form_MainWindow)_mainWindow).UpdateUSBStatus();
                }
            }
        }

        /// <summary>
        /// Routes free text to the current window's status label. Nothing happens when no window is
        /// set or the window is neither form type.
        /// </summary>
        private void UpdateStatusStr(String str)
        {
            if (_mainWindow != null)
            {
                if (_mainWindow is FormRx)
                {
                    ((FormRx)_mainWindow).UpdateStatusLabel(str);
                }
                else if (_mainWindow is Form_MainWindow)
                {
                    ((Form_MainWindow)_mainWindow).UpdateStatusLabel(str);
                }
            }
        }
        //
        // IIC Functions
        //
        //
        // Function: Config I2C port
        //
        public void IICConfig(byte addr, byte speed)
        {
            // The new values are stored before sending, so later IICReset calls, scan restores and
            // reconnects reuse them.
            SlaveAddress = addr;
            SlaveSpeed = speed;
            IICConfig();
        }
        
        public void IICConfig()
        {
            // Command 0x00 on endpoint 1 carries the speed and then the address; the reply is read
            // but not checked.
            if (ZALNORIA_BRIDGE.DeviceConnected)     // if Device is Connected
            {
                OutBufferEP1[0] = 0x00;
                OutBufferEP1[1] = SlaveSpeed;
                OutBufferEP1[2] = SlaveAddress;
                ZALNORIA_BRIDGE.WriteData(1, OutBufferEP1, 16);
                ZALNORIA_BRIDGE.ReadBulkEndpoint(2, ref InBufferEP2, 16);
            }
        }

        /// <summary>
        /// Probes every 7-bit address from 0x00 to 0x7F at speed 0x27 with a one-byte write and
        /// one-byte read; an address counts as present when the bridge reports success. The
        /// configured address and speed are saved first and restored at the end, so the scan leaves
        /// the slave settings as they were. Example: hits at 0x39 and 0x50 produce "2 Slave(s)
        /// found (0x39, 0x50)".
        /// </summary>
        public void IICScan()
        {
            byte TempSlaveAddress = this.SlaveAddress;
            byte TempSlaveSpeed = this.SlaveSpeed;
            String str_addr = "";
	        int count = 0;

	        // Clears the label before the scan so an old result is not shown while it runs.
	        UpdateStatusStr("");

	        this.SlaveSpeed = 0x27;
	        for (byte addr=0;addr<0x80;addr++)
	        {
		        this.SlaveAddress = addr;
		        IICConfig();
		        // Sends I2C_WriteBuffer[0] as it stands, so the probe writes whatever byte is left
		        // there, and it overwrites I2C_ReadBuffer[0].
		        if (RandomReadI2C(1, 1))
		        {
			        if (count>0)
			        {
                        str_addr += ", ";
			        }
                    str_addr += "0x";
                    str_addr += string.Format("{0:X2}", addr);
			        count++;
		        }
	        }
	        UpdateStatusStr(string.Format("{0:d}", count) + " Slave(s) found (" + str_addr + ")");
	        this.SlaveAddress = TempSlaveAddress;
	        this.SlaveSpeed = TempSlaveSpeed;
	        IICConfig();
        }

        //
        // Function: Reset IIC bus
        //
        public bool IICReset()
        {

            // Reply bytes 0 to 7 are cleared before reading, so a 0xFF left from an earlier reply
            // is not taken as success.
            if (ZALNORIA_BRIDGE.DeviceConnected)     // if Device is Connected
            {
                OutBufferEP1[0] = 0x08;
                OutBufferEP1[1] = SlaveSpeed;
                OutBufferEP1[2] = SlaveAddress;
                ZALNORIA_BRIDGE.WriteData(1, OutBufferEP1, 16);
                InBufferEP2[0] = 0x00;
                InBufferEP2[1] = 0x00;
                InBufferEP2[2] = 0x00;
                InBufferEP2[3] = 0x00;
                InBufferEP2[4] = 0x00;
                InBufferEP2[5] = 0x00;
                InBufferEP2[6] = 0x00;
                InBufferEP2[7] = 0x00;
                ZALNORIA_BRIDGE.ReadBulkEndpoint(2, ref InBufferEP2, 16);
                // Reset succeeds only when reply byte 1 is 0xFF.
                if (InBufferEP2[1] == 0xFF)
                {
                    return true;
                }
                return false;
            }
            return false;
        }
        //
        // Function: Get IIC status
        //
        public bool IICStatus()
        {
            if (ZALNORIA_BRIDGE.DeviceConnected)     // if Device is Connected
            {
                // Only byte 0 is set; bytes 1 onward still hold whatever the previous endpoint 1
                // command left there.
                OutBufferEP1[0] = 0x09;
                ZALNORIA_BRIDGE.WriteData(1, OutBufferEP1, 16);
                InBufferEP2[0] = 0x00;
                InBufferEP2[1] = 0x00;
                InBufferEP2[2] = 0x00;
                InBufferEP2[3] = 0x00;
                InBufferEP2[4] = 0x00;
                InBufferEP2[5] = 0x00;
                InBufferEP2[6] = 0x00;
                InBufferEP2[7] = 0x00;
                ZALNORIA_BRIDGE.ReadBulkEndpoint(2, ref InBufferEP2, 16);
                // The status check expects 0xDF in byte 1, unlike the 0xFF used by the reset and
                // transfer commands.
                if (InBufferEP2[1] == 0xDF)
                {
                    return true;
                }
                return false;
            }
            return false;
        }
        //
        // GPIOs Functions
        //
        //
        // Function: Configure port
        // Setting of GPIO_Buffer[x] SHOULD be write first
        //
        public void ConfigPTB()
        {
            // Two packets are needed. Command 0x01 sends each port's DD and PE pair, and command
            // 0x02 sends its SE and DS pair, filling bytes 1 to 14 of the 16-byte packet.
            if (ZALNORIA_BRIDGE.DeviceConnected)     // if Device is Connected
            {
                OutBufferEP1[0] = 0x01;
                OutBufferEP1[1] = GPIO_Buffer[0].PortDD;
                OutBufferEP1[2] = GPIO_Buffer[0].PortPE;
                OutBufferEP1[3] = GPIO_Buffer[1].PortDD;
                OutBufferEP1[4] = GPIO_Buffer[1].PortPE;
                OutBufferEP1[5] = GPIO_Buffer[2].PortDD;
                OutBufferEP1[6] = GPIO_Buffer[2].PortPE;
                OutBufferEP1[7] = GPIO_Buffer[3].PortDD;
                OutBufferEP1[8] = GPIO_Buffer[3].PortPE;
                OutBufferEP1[9] = GPIO_Buffer[4].PortDD;
                OutBufferEP1[10] = GPIO_Buffer[4].PortPE;
                OutBufferEP1[11] = GPIO_Buffer[5].PortDD;
                OutBufferEP1[12] = GPIO_Buffer[5].PortPE;
                OutBufferEP1[13] = GPIO_Buffer[6].PortDD;
                OutBufferEP1[14] = GPIO_Buffer[6].PortPE;
                ZALNORIA_BRIDGE.WriteData(1, OutBufferEP1, 16);
                ZALNORIA_BRIDGE.ReadBulkEndpoint(2, ref InBufferEP2, 16);

                OutBufferEP1[0] = 0x02;
                OutBufferEP1[1] = GPIO_Buffer[0].PortSE;
                OutBufferEP1[2] = GPIO_Buffer[0].PortDS;
                OutBufferEP1[3] = GPIO_Buffer[1].PortSE;
                OutBufferEP1[4] = GPIO_Buffer[1].PortDS;
                OutBufferEP1[5] = GPIO_Buffer[2].PortSE;
                OutBufferEP1[6] = GPIO_Buffer[2].PortDS;
                OutBufferEP1[7] = GPIO_Buffer[3].PortSE;
                OutBufferEP1[8] = GPIO_Buffer[3].PortDS;
                OutBufferEP1[9] = GPIO_Buffer[4].PortSE;
                OutBufferEP1[10] = GPIO_Buffer[4].PortDS;
                OutBufferEP1[11] = GPIO_Buffer[5].PortSE;
                OutBufferEP1[12] = GPIO_Buffer[5].PortDS;
                OutBufferEP1[13] = GPIO_Buffer[6].PortSE;
                OutBufferEP1[14] = GPIO_Buffer[6].PortDS;
                ZALNORIA_BRIDGE.WriteData(1, OutBufferEP1, 16);
                ZALNORIA_BRIDGE.ReadBulkEndpoint(2, ref InBufferEP2, 16);
            }
        }
        //
        // Function: Port Output
        //
        public void PORT_OUT()
        {
            if (ZALNORIA_BRIDGE.DeviceConnected)     // if Device is Connected
            {
                // Command 0x03 sends the seven PortDataOut bytes, in port order, in bytes 1 to 7.
                OutBufferEP1[0] = 0x03;
                OutBufferEP1[1] = GPIO_Buffer[0].PortDataOut;
                OutBufferEP1[2] = GPIO_Buffer[1].PortDataOut;
                OutBufferEP1[3] = GPIO_Buffer[2].PortDataOut;
                OutBufferEP1[4] = GPIO_Buffer[3].PortDataOut;
                OutBufferEP1[5] = GPIO_Buffer[4].PortDataOut;
                OutBufferEP1[6] = GPIO_Buffer[5].PortDataOut;
                OutBufferEP1[7] = GPIO_Buffer[6].PortDataOut;
                ZALNORIA_BRIDGE.WriteData(1, OutBufferEP1, 16);
                ZALNORIA_BRIDGE.ReadBulkEndpoint(2, ref InBufferEP2, 16);
            }
        }
        //
        // Function: Port Input
        //
        public void PORT_IN()
        {
            if (ZALNORIA_BRIDGE.DeviceConnected)     // if Device is Connected
            {
                OutBufferEP1[0] = 0x04;
                ZALNORIA_BRIDGE.WriteData(1, OutBufferEP1, 16);
                ZALNORIA_BRIDGE.ReadBulkEndpoint(2, ref InBufferEP2, 16);
                // GPIO replies flag success in byte 0, whereas I2C replies use byte 1; on failure
                // PortDataIn keeps its last values.
                if (InBufferEP2[0] == 0xFF)
                {
                    GPIO_Buffer[0].PortDataIn = InBufferEP2[1];
                    GPIO_Buffer[1].PortDataIn = InBufferEP2[2];
                    GPIO_Buffer[2].PortDataIn = InBufferEP2[3];
                    GPIO_Buffer[3].PortDataIn = InBufferEP2[4];
                    GPIO_Buffer[4].PortDataIn = InBufferEP2[5];
                    GPIO_Buffer[5].PortDataIn = InBufferEP2[6];
                    GPIO_Buffer[6].PortDataIn = InBufferEP2[7];
                }
            }
        }
        //
        // IIC Read Write Function
        //
        public bool ReadI2C(byte bytes2read)
        {
            if (ZALNORIA_BRIDGE.DeviceConnected)     // if Device is Connected
            {
                // Command 0x00 on endpoint 3 requests a plain read. The count is clamped to 32,
                // the size of both the endpoint 4 packet and I2C_ReadBuffer.
                OutBufferEP3[0] = 0x00;
                if (bytes2read > 32)
                {
                    bytes2read = 32;
                }
                OutBufferEP3[1] = bytes2read;
                ZALNORIA_BRIDGE.WriteData(3, OutBufferEP3, 32);
                ZALNORIA_BRIDGE.ReadBulkEndpoint(2, ref InBufferEP2, 16);
                // Data is fetched from endpoint 4 only after endpoint 2 reports 0xFF in byte 1; on
                // failure the data packet is not read.
                if (InBufferEP2[1] == 0xFF)
                {
                    ZALNORIA_BRIDGE.ReadBulkEndpoint(4, ref InBufferEP4, 32);
                    for (int i = 0; i < bytes2read; i++)
                    {
                        I2C_ReadBuffer[i] = InBufferEP4[i];
                    }
                    return true;
                }
                return false;
            }
            return false;
        }

        public bool WriteI2C(byte bytes2write)
        {
            if (ZALNORIA_BRIDGE.DeviceConnected)     // if Device is Connected
            {
                OutBufferEP3[0] = 0x01;
                // Bytes 0 and 1 carry the command and count, so at most 30 payload bytes fit in
                // the 32-byte packet; a request for 40 sends 30.
                if (bytes2write > 30)
                {
                    bytes2write = 30;
                }
                OutBufferEP3[1] = bytes2write;
                for (int i = 0; i < bytes2write; i++)
                {
                    OutBufferEP3[i + 2] = I2C_WriteBuffer[i];
                }
                ZALNORIA_BRIDGE.WriteData(3, OutBufferEP3, 32);
                ZALNORIA_BRIDGE.ReadBulkEndpoint(2, ref InBufferEP2, 16);
                if (InBufferEP2[1] == 0xFF)
                {
                    return true;
                }
                return false;
            }
            return false;
        }

        public bool RandomReadI2C(byte bytes2write, byte bytes2read)
        {
            if (ZALNORIA_BRIDGE.DeviceConnected)     // if Device is Connected
            {
                OutBufferEP3[0] = 0x02;
                // Three header bytes (command, write count, read count) leave room for 29 payload
                // bytes; the read count is clamped separately to 32.
                if (bytes2write > 29)
                {
                    bytes2write = 29;
                }
                if (bytes2read > 32)
                {
                    bytes2read = 32;
                }
                OutBufferEP3[1] = bytes2write;
                OutBufferEP3[2] = bytes2read;
                for (int i = 0; i < bytes2write; i++)
                {
                    OutBufferEP3[i + 3] = I2C_WriteBuffer[i];
                }
                ZALNORIA_BRIDGE.WriteData(3, OutBufferEP3, 32);
                ZALNORIA_BRIDGE.ReadBulkEndpoint(2, ref InBufferEP2, 16);
                if (InBufferEP2[1] == 0xFF)
                {
                    ZALNORIA_BRIDGE.ReadBulkEndpoint(4, ref InBufferEP4, 32);
                    for (int i = 0; i < bytes2read; i++)
                    {
                        I2C_ReadBuffer[i] = InBufferEP4[i];
                    }

                    return true;
                }
                return false;
            }
            return false;
        }

        /// <summary>
        /// Sends the register address, high byte first, as a two-byte write and then reads. This
        /// overwrites I2C_WriteBuffer[0] and [1].
        /// </summary>
        public bool ReadI2C_16(UInt16 address, byte bytes2read)
        {
            I2C_WriteBuffer[0] = (byte)(address >> 8);
            I2C_WriteBuffer[1] = (byte)(address);
            return RandomReadI2C(2, bytes2read);
        }

        /// <summary>
        /// Moves bytes 0 to 29 of I2C_WriteBuffer up to 2 to 31, copying from the top down so no
        /// byte is overwritten before it is copied. The address high byte then goes to 0 and the
        /// low byte to 1. bytes2write counts the whole frame, including these two address bytes, so
        /// a caller with n data bytes passes n + 2.
        /// </summary>
        public bool WriteI2C_16(UInt16 address, byte bytes2write)
        {
            for (int i = 0; i < 30; i++ )
            {
                I2C_WriteBuffer[31 - i] = I2C_WriteBuffer[29 - i];
            }
            I2C_WriteBuffer[0] = (byte)(address >> 8);
            I2C_WriteBuffer[1] = (byte)(address);
            return WriteI2C(bytes2write);
        }

        //
        // A to D Converter
        //
        //
        // Function: Configure ADC
        //
        private void ConfigADC(byte APCTL1, byte APCTL2, byte ADCCFG)
        {
            // Command 0x05 passes the three register values unchanged in bytes 1 to 3; in this
            // class it is called only from the connect handler.
            if (ZALNORIA_BRIDGE.DeviceConnected)     // if Device is Connected
            {
                OutBufferEP1[0] = 0x05;
                OutBufferEP1[1] = APCTL1;
                OutBufferEP1[2] = APCTL2;
                OutBufferEP1[3] = ADCCFG;
                ZALNORIA_BRIDGE.WriteData(1, OutBufferEP1, 16);
                ZALNORIA_BRIDGE.ReadBulkEndpoint(2, ref InBufferEP2, 16);
            }
        }
        //
        // Function: A to D
        // 
        private void ADC_IN()
        {
            // Each reading is two reply bytes, low byte first: 0x34 then 0x12 gives 0x1234, which
            // is 4660. A reply without 0xFF in byte 0 leaves that half of ADC_Buffer unchanged.
            if (ZALNORIA_BRIDGE.DeviceConnected)     // if Device is Connected
            {
                OutBufferEP1[0] = 0x06;
                ZALNORIA_BRIDGE.WriteData(1, OutBufferEP1, 16);
                ZALNORIA_BRIDGE.ReadBulkEndpoint(2, ref InBufferEP2, 16);
                if (InBufferEP2[0] == 0xFF)
                {
                    ADC_Buffer[0] = (InBufferEP2[1] + (InBufferEP2[2] << 8));
                    ADC_Buffer[1] = (InBufferEP2[3] + (InBufferEP2[4] << 8));
                    ADC_Buffer[2] = (InBufferEP2[5] + (InBufferEP2[6] << 8));
                    ADC_Buffer[3] = (InBufferEP2[7] + (InBufferEP2[8] << 8));
                    ADC_Buffer[4] = (InBufferEP2[9] + (InBufferEP2[10] << 8));
                    ADC_Buffer[5] = (InBufferEP2[11] + (InBufferEP2[12] << 8));
                    ADC_Buffer[6] = (InBufferEP2[13] + (InBufferEP2[14] << 8));
                }
                OutBufferEP1[0] = 0x07;
                ZALNORIA_BRIDGE.WriteData(1, OutBufferEP1, 16);
                ZALNORIA_BRIDGE.ReadBulkEndpoint(2, ref InBufferEP2, 16);
                if (InBufferEP2[0] == 0xFF)
                {
                    ADC_Buffer[7] = (InBufferEP2[1] + (InBufferEP2[2] << 8));
                    ADC_Buffer[8] = (InBufferEP2[3] + (InBufferEP2[4] << 8));
                    ADC_Buffer[9] = (InBufferEP2[5] + (InBufferEP2[6] << 8));
                    ADC_Buffer[10] = (InBufferEP2[7] + (InBufferEP2[8] << 8));
                    ADC_Buffer[11] = (InBufferEP2[9] + (InBufferEP2[10] << 8));
                    ADC_Buffer[12] = (InBufferEP2[11] + (InBufferEP2[12] << 8));
                }
            }
        }
        //
        // GPIOs
        //
        //
        // Function: default setting of PTB
        //           [all port settings and outputs cleared]
        //
        public void DefaultPTB()
        {
            // Clears all six fields of all seven ports, then sends the configuration and the
            // zeroed outputs. The clearing must come first because ConfigPTB and PORT_OUT read
            // GPIO_Buffer.
            for (byte i = 0; i < 7; i++)
            {
                GPIO_Buffer[i].PortDD = 0x00;
                GPIO_Buffer[i].PortPE = 0x00;
                GPIO_Buffer[i].PortSE = 0x00;
                GPIO_Buffer[i].PortDS = 0x00;
                GPIO_Buffer[i].PortDataOut = 0x00;
                GPIO_Buffer[i].PortDataIn = 0x00;
            }
            this.ConfigPTB();
            this.PORT_OUT();
        }
        //
        // Write Read Indirect functions
        //
        public bool read_I2C_Indirect(UInt16 address)
        {
            // Cleared on each call so the flag reflects only this access.
            bIICSleepMode = false;
            //
            // step 1: write 16 bit data to read from register 10h
            //
            I2C_WriteBuffer[0] = (byte)(address >> 8);
            I2C_WriteBuffer[1] = (byte)(address);
            I2C_WriteBuffer[2] = 0x02;
            // After WriteI2C_16 inserts 0x88 and 0x01, the frame is 0x88, 0x01, address high,
            // address low, 0x02, which is five bytes.
            if (!WriteI2C_16((0x88 << 8) + 0x01, 5))
            {
                _bIICErrorOccur = true;
                return false;
            }
            //
            // step 2: read reg0Ch, bit[0]=recovery time, bit[1]=data ready
            //
            I2C_ReadBuffer[0] = 0x01;
            if (!ReadI2C_16((0x88 << 8) + 0x04, 1))
            {
                _bIICErrorOccur = true;
                return false;
            }
            // With bit 0 set, the read gives up at once as sleep mode without setting the error
            // flag; unlike write_I2C_Indirect, it makes no retry.
            if ((I2C_ReadBuffer[0] & 0x01) != 0)
            {
                bIICSleepMode = true;
                UpdateStatusStr(STR_SLEEP_MODE);
                return false;
            }
            // Data is read only when bit 1 is set; if both bits are clear, the call fails and sets
            // the error flag.
            if ((I2C_ReadBuffer[0] & 0x02) == 0x02)
            {
                //
                // step 3: read reg08h for data
                //
                if (!ReadI2C_16((0x88 << 8) + 0x00, 1))
                {
                    return false;
                }
                //
                // save data
                I2C_IndirectReadBuffer = I2C_ReadBuffer[0];
                UpdateStatusStr("");
                return true;
            }
            else
            {
                _bIICErrorOccur = true;
                return false;
            }
        }

        public bool write_I2C_Indirect(UInt16 address, byte data)
        {
            // count is decremented only when bit 0 reads set. After ten busy reads it reaches 0,
            // and the eleventh consecutive busy read fails the call.
            int count = 10;
            //
            // step1: write 16 bit data to write to register 10h and 11h
            //
            I2C_WriteBuffer[0] = data;
            I2C_WriteBuffer[1] = (byte)(address >> 8);
            I2C_WriteBuffer[2] = (byte)(address);
            I2C_WriteBuffer[3] = 0x01;
            // After the shift, the frame is 0x88, 0x00, data, address high, address low, 0x01,
            // which is six bytes.
            if (!WriteI2C_16((0x88 << 8) + 0x00, 6))
            {
                _bIICErrorOccur = true;
                return false;
            }
            //
            // step 2: read reg0Ch, bit[0]=recovery time, bit[1]=data ready
            //
            I2C_ReadBuffer[0] = 0x01;
            // Seeding bit 0 forces at least one status read before the loop can exit.
            while ((I2C_ReadBuffer[0] & 0x01) != 0)
            {
                if (!ReadI2C_16((0x88 << 8) + 0x04, 1))
                {
                    return false;
                }
                if ((I2C_ReadBuffer[0] & 0x01) != 0 && count-- == 0)
                {
                    _bIICErrorOccur = true;
                    return false;
                }
            }
            // Once bit 0 clears, success still requires bit 1; otherwise the error flag is set.
            if ((I2C_ReadBuffer[0] & 0x02) == 0x02)
            {
                return true;
            }
            else
            {
                _bIICErrorOccur = true;
                return false;
            }
        }
    }
}
