// Stand-in for the SimpleUSB library, which no registry serves: it plays the USB bridge behind
// the library in this process, so that UsbInterface runs without the device. Only the members
// that UsbInterface calls are here.
using System;
using System.Collections.Generic;

namespace SimpleUSB
{
    /// <summary>
    /// The bridge is attached unless SIMPLEUSB_BRIDGE is "none" (disconnected) or "fault"
    /// (exception). The I2C bus holds the chips listed in SIMPLEUSB_I2C as comma-separated hex
    /// addresses, "39" when unset; each chip is a 64 KiB register memory with a pointer. After an
    /// indirect write, status bit 0 (recovery time) stays set for SIMPLEUSB_RECOVERY status reads.
    /// </summary>
    public class SimpleUSB
    {
        public delegate void onDeviceConnectEventHandler();
        public delegate void onDeviceDisconnectEventHandler();
        public delegate void onExceptionCatchEventHandler();

        public event onDeviceConnectEventHandler onDeviceConnect;
        public event onDeviceDisconnectEventHandler onDeviceDisconnect;
        public event onExceptionCatchEventHandler onExceptionCatch;

        // Indirect window: data, target address high and low, command, status
        private const int REG_DATA = 0x8800;
        private const int REG_ADDR_H = 0x8801;
        private const int REG_ADDR_L = 0x8802;
        private const int REG_COMMAND = 0x8803;
        private const int REG_STATUS = 0x8804;

        private class I2CChip
        {
            public byte[] Memory = new byte[0x10000];
            public UInt16 Pointer;
            public int RecoveryReads;
        }

        private Dictionary<byte, I2CChip> I2CChips;
        private byte SlaveAddress;
        private bool bBusNack;
        private int RecoveryReads;
        // Seven ports: direction, pull-up enable, slew and drive strength, output latch
        private byte[] PortDD = new byte[7];
        private byte[] PortPE = new byte[7];
        private byte[] PortSE = new byte[7];
        private byte[] PortDS = new byte[7];
        private byte[] PortLatch = new byte[7];
        private byte[] ADCSetting = new byte[3];
        // Replies of the last command, by endpoint; null where it produced none
        private byte[][] Replies = new byte[5][];

        public Guid GUID { get; set; }

        public bool DeviceConnected { get; private set; }

        public void OpenConnection()
        {
            string strBridge = Environment.GetEnvironmentVariable("SIMPLEUSB_BRIDGE");
            if (strBridge == "none")
            {
                DeviceConnected = false;
                onDeviceDisconnect?.Invoke();
                return;
            }
            if (strBridge == "fault")
            {
                DeviceConnected = false;
                onExceptionCatch?.Invoke();
                return;
            }
            int.TryParse(Environment.GetEnvironmentVariable("SIMPLEUSB_RECOVERY"), out RecoveryReads);
            I2CChips = new Dictionary<byte, I2CChip>();
            foreach (string strAddr in (Environment.GetEnvironmentVariable("SIMPLEUSB_I2C") ?? "39").Split(','))
            {
                I2CChips[Convert.ToByte(strAddr.Trim(), 16)] = new I2CChip();
            }
            DeviceConnected = true;
            onDeviceConnect?.Invoke();
        }

        /// <summary>
        /// Replies are ready as soon as a command is written, so no read ever waits for its
        /// timeout here.
        /// </summary>
        public void SetTimeOut(int pipe, int timeout)
        {
        }

        public void WriteData(int endpoint, byte[] buffer, int length)
        {
            Replies = new byte[5][];
            if (!DeviceConnected)
            {
                return;
            }
            if (endpoint == 1)
            {
                CommandEP1(buffer);
            }
            else if (endpoint == 3)
            {
                CommandEP3(buffer);
            }
        }

        /// <summary>
        /// Copies the reply of the last command on this endpoint; with none, the buffer stays as
        /// it was.
        /// </summary>
        public void ReadBulkEndpoint(int endpoint, ref byte[] buffer, int length)
        {
            if (endpoint < Replies.Length && Replies[endpoint] != null)
            {
                Array.Copy(Replies[endpoint], buffer, Math.Min(length, Replies[endpoint].Length));
                Replies[endpoint] = null;
            }
        }

        private void CommandEP1(byte[] buffer)
        {
            byte[] reply = new byte[16];
            switch (buffer[0])
            {
                case 0x00:      // I2C config: speed, slave address
                    SlaveAddress = buffer[2];
                    break;
                case 0x01:      // DD and PE pairs
                case 0x02:      // SE and DS pairs
                    for (int i = 0; i < 7; i++)
                    {
                        (buffer[0] == 0x01 ? PortDD : PortSE)[i] = buffer[2 * i + 1];
                        (buffer[0] == 0x01 ? PortPE : PortDS)[i] = buffer[2 * i + 2];
                    }
                    break;
                case 0x03:      // output latches
                    Array.Copy(buffer, 1, PortLatch, 0, 7);
                    break;
                case 0x04:      // pin levels: outputs read their latch, inputs their pull-up
                    reply[0] = 0xFF;
                    for (int i = 0; i < 7; i++)
                    {
                        reply[i + 1] = (byte)((PortDD[i] & PortLatch[i]) | (~PortDD[i] & PortPE[i]));
                    }
                    break;
                case 0x05:      // ADC setting
                    Array.Copy(buffer, 1, ADCSetting, 0, 3);
                    break;
                case 0x08:      // I2C bus reset
                    bBusNack = false;
                    reply[1] = 0xFF;
                    break;
                case 0x09:      // I2C bus status
                    reply[1] = (byte)(bBusNack ? 0x00 : 0xDF);
                    break;
                default:
                    return;
            }
            Replies[2] = reply;
        }

        //
        // I2C: 0x00 read [count], 0x01 write [count, data], 0x02 write then read [count, count, data]
        //
        private void CommandEP3(byte[] buffer)
        {
            I2CChip chip;
            if (buffer[0] > 0x02)
            {
                return;
            }
            byte[] reply = new byte[16];
            Replies[2] = reply;
            bBusNack = !I2CChips.TryGetValue(SlaveAddress, out chip);
            if (bBusNack)
            {
                return;
            }
            reply[1] = 0xFF;
            if (buffer[0] != 0x00)
            {
                int dataStart = (buffer[0] == 0x01) ? 2 : 3;
                WriteChip(chip, buffer, dataStart, buffer[1]);
            }
            if (buffer[0] != 0x01)
            {
                byte[] data = new byte[32];
                int count = (buffer[0] == 0x00) ? buffer[1] : buffer[2];
                for (int i = 0; i < count && i < data.Length; i++)
                {
                    int address = chip.Pointer++;
                    data[i] = chip.Memory[address];
                    if (address == REG_STATUS && chip.RecoveryReads > 0 && --chip.RecoveryReads == 0)
                    {
                        chip.Memory[REG_STATUS] &= 0xFE;
                    }
                }
                Replies[4] = data;
            }
        }

        /// <summary>
        /// The first two bytes (the only one, when there is one) set the pointer; the rest are
        /// stored from there on.
        /// </summary>
        private void WriteChip(I2CChip chip, byte[] buffer, int start, int count)
        {
            if (count == 0)
            {
                return;
            }
            int pointerBytes = (count == 1) ? 1 : 2;
            chip.Pointer = (count == 1) ? buffer[start] : (UInt16)((buffer[start] << 8) | buffer[start + 1]);
            for (int i = start + pointerBytes; i < start + count; i++)
            {
                int address = chip.Pointer++;
                chip.Memory[address] = buffer[i];
                if (address == REG_COMMAND && (chip.Memory[REG_STATUS] & 0x01) == 0)
                {
                    RunIndirectCommand(chip);
                }
            }
        }

        private void RunIndirectCommand(I2CChip chip)
        {
            int target = (chip.Memory[REG_ADDR_H] << 8) | chip.Memory[REG_ADDR_L];
            if (chip.Memory[REG_COMMAND] == 0x01)
            {
                chip.Memory[target] = chip.Memory[REG_DATA];
                chip.RecoveryReads = RecoveryReads;
                if (RecoveryReads > 0)
                {
                    chip.Memory[REG_STATUS] |= 0x01;
                }
            }
            else if (chip.Memory[REG_COMMAND] == 0x02)
            {
                chip.Memory[REG_DATA] = chip.Memory[target];
            }
            else
            {
                return;
            }
            chip.Memory[REG_STATUS] |= 0x02;
        }
    }
}
