/*
 * Drives a DMX lighting interface through the native FTD2XX library as an Ambilight output plugin.
 * Init opens device number 0 at 38400 baud and marks the object Connected. DMXOutput then stores
 * each channel value in WriteBuffer and at once calls sendDMX, which has PrepareTxBuffer build one
 * eight-character ASCII command for that channel and writes it to the device. Every write and the
 * final Close use the handle Init stored. A failed write closes the device, so Init must run again
 * before later values reach it. Message holds the latest state as text for the host.
 */
using System;
using System.Runtime.InteropServices;

namespace IxviZo
{
    public class IxviZo : Ambilight.IDMXOutput, Ambilight.IPlugin
    {
        #region Constants

        /// <summary>
        /// Baud rates in bits per second, passed as dwBaudRate to FT_SetBaudRate; Init uses 38400.
        /// </summary>
        public const UInt32 FT_BAUD_300 = 300;
        public const UInt32 FT_BAUD_600 = 600;
        public const UInt32 FT_BAUD_1200 = 1200;
        public const UInt32 FT_BAUD_2400 = 2400;
        public const UInt32 FT_BAUD_4800 = 4800;
        public const UInt32 FT_BAUD_9600 = 9600;
        public const UInt32 FT_BAUD_14400 = 14400;
        public const UInt32 FT_BAUD_19200 = 19200;
        public const UInt32 FT_BAUD_38400 = 38400;
        public const UInt32 FT_BAUD_57600 = 57600;
        public const UInt32 FT_BAUD_115200 = 115200;
        public const UInt32 FT_BAUD_230400 = 230400;
        public const UInt32 FT_BAUD_460800 = 460800;
        public const UInt32 FT_BAUD_921600 = 921600;

        /// <summary>
        /// Flag bits for the dwFlags argument of FT_ListDevices; each sets a different high bit, so
        /// they can be ORed together.
        /// </summary>
        public const UInt32 FT_LIST_NUMBER_ONLY = 0x80000000;
        public const UInt32 FT_LIST_BY_INDEX = 0x40000000;
        public const UInt32 FT_LIST_ALL = 0x20000000;

        /// <summary>
        /// dwFlags values for FT_OpenEx, telling whether pvArg1 points to a serial number or to a
        /// description.
        /// </summary>
        public const UInt32 FT_OPEN_BY_SERIAL_NUMBER = 1;
        public const UInt32 FT_OPEN_BY_DESCRIPTION = 2;

        /// <summary>
        /// Word lengths for FT_SetDataCharacteristics, given as the bit count itself.
        /// </summary>
        public const Byte FT_BITS_8 = 8;
        public const Byte FT_BITS_7 = 7;
        public const Byte FT_BITS_6 = 6;
        public const Byte FT_BITS_5 = 5;

        /// <summary>
        /// Stop-bit values are codes, not counts: 0 means one stop bit, 1 means one and a half, and
        /// 2 means two.
        /// </summary>
        public const Byte FT_STOP_BITS_1 = 0;
        public const Byte FT_STOP_BITS_1_5 = 1;
        public const Byte FT_STOP_BITS_2 = 2;

        public const Byte FT_PARITY_NONE = 0;
        public const Byte FT_PARITY_ODD = 1;
        public const Byte FT_PARITY_EVEN = 2;
        public const Byte FT_PARITY_MARK = 3;
        public const Byte FT_PARITY_SPACE = 4;

        /// <summary>
        /// Flow-control modes for FT_SetFlowControl; each one is a separate bit in the high byte.
        /// </summary>
        public const UInt16 FT_FLOW_NONE = 0x0000;
        public const UInt16 FT_FLOW_RTS_CTS = 0x0100;
        public const UInt16 FT_FLOW_DTR_DSR = 0x0200;
        public const UInt16 FT_FLOW_XON_XOFF = 0x0400;

        /// <summary>
        /// Mask bits for FT_Purge; ORing both gives 3, which selects the receive and transmit
        /// queues together.
        /// </summary>
        public const Byte FT_PURGE_RX = 1;
        public const Byte FT_PURGE_TX = 2;

        /// <summary>
        /// Event mask bits for FT_SetEventNotification.
        /// </summary>
        public const UInt32 FT_EVENT_RXCHAR = 0x0001;
        public const UInt32 FT_EVENT_MODEM_STATUS = 0x0002;

        #endregion
        #region Structs

        /// <summary>
        /// Members after FT_OK take the consecutive values 1, 2, 3 and so on, so their order
        /// decides which native status code each one matches; inserting or moving a member shifts
        /// every later one.
        /// </summary>
        private enum FT_STATUS : int
        {
            FT_OK = 0,
            FT_INVALID_HANDLE,
            FT_DEVICE_NOT_FOUND,
            FT_DEVICE_NOT_OPENED,
            FT_IO_ERROR,
            FT_INSUFFICIENT_RESOURCES,
            FT_INVALID_PARAMETER,
            FT_INVALID_BAUD_RATE,
            FT_DEVICE_NOT_OPENED_FOR_ERASE,
            FT_DEVICE_NOT_OPENED_FOR_WRITE,
            FT_FAILED_TO_WRITE_DEVICE,
            FT_EEPROM_READ_FAILED,
            FT_EEPROM_WRITE_FAILED,
            FT_EEPROM_ERASE_FAILED,
            FT_EEPROM_NOT_PRESENT,
            FT_EEPROM_NOT_PROGRAMMED,
            FT_INVALID_ARGS,
            FT_OTHER_ERROR
        };
        #endregion

        #region Variables


        /// <summary>
        /// Handle that FT_Open writes; every later FTD2XX call here passes it, and it is only
        /// meaningful while Connected is true.
        /// </summary>
        private UInt32 ftHandle;
        /// <summary>
        /// 513 bytes, so DMX addresses 1 to 512 index it directly; DMXOutput never writes index 0.
        /// </summary>
        private Byte[] WriteBuffer;
        /// <summary>
        /// Only slots 0 to 7 ever carry a command; the rest keep the '0' fill from the constructor.
        /// </summary>
        private char[] TxBuffer = new char[256]; // Transmit buffer
        /// <summary>
        /// Receives the byte count FT_Write reports; nothing here reads it afterwards.
        /// </summary>
        private UInt32 iMaxBytesWritten;
        private int iMaxByteToSend;
        /// <summary>
        /// Scratch digits that PrepareTxBuffer overwrites for the address and again for the value.
        /// </summary>
        private char[] temp;
        /// <summary>
        /// Last value GetID mapped from the modem status; Init resets it to 0.
        /// </summary>
        private int JumpID;

        #endregion
        #region DORVEREX

        #region DLL

        /// <summary>
        /// Entry points in FTD2XX.dll, each returning an FT_STATUS; those taking a UInt32 ftHandle
        /// expect the value FT_Open stored.
        /// </summary>
        [DllImport("FTD2XX.dll")]
        private unsafe static extern FT_STATUS FT_ListDevices(void* pvArg1, void* pvArg2, UInt32 dwFlags);
        [DllImport("FTD2XX.dll")]
        private unsafe static extern FT_STATUS FT_ListDevices(UInt32 pvArg1, void* pvArg2, UInt32 dwFlags);

        [DllImport("FTD2XX.dll")]
        private static extern FT_STATUS FT_Open(UInt32 uiPort, ref UInt32 ftHandle);

        [DllImport("FTD2XX.dll")]
        private unsafe static extern FT_STATUS FT_OpenEx(void* pvArg1, UInt32 dwFlags, ref UInt32 ftHandle);

        [DllImport("FTD2XX.dll")]
        private static extern FT_STATUS FT_Close(UInt32 ftHandle);

        [DllImport("FTD2XX.dll")]
        private unsafe static extern FT_STATUS FT_Read(UInt32 ftHandle, void* lpBuffer, UInt32 dwBytesToRead, ref UInt32 lpdwBytesReturned);

        [DllImport("FTD2XX.dll")]
        private static extern FT_STATUS FT_Write(UInt32 ftHandle, char[] lpBuffer, UInt32 dwBytesToRead, ref UInt32 lpdwBytesWritten);

        [DllImport("FTD2XX.dll")]
        private static extern FT_STATUS FT_SetBaudRate(UInt32 ftHandle, UInt32 dwBaudRate);

        [DllImport("FTD2XX.dll")]
        private static extern FT_STATUS FT_SetDataCharacteristics(UInt32 ftHandle, Byte uWordLength, Byte uStopBits, Byte uParity);

        [DllImport("FTD2XX.dll")]
        private static extern FT_STATUS FT_SetFlowControl(UInt32 ftHandle, UInt16 usFlowControl, Byte uXon, Byte uXoff);

        [DllImport("FTD2XX.dll")]
        private static extern FT_STATUS FT_SetDtr(UInt32 ftHandle);

        [DllImport("FTD2XX.dll")]
        private static extern FT_STATUS FT_ClrDtr(UInt32 ftHandle);

        [DllImport("FTD2XX.dll")]
        private static extern FT_STATUS FT_SetRts(UInt32 ftHandle);

        [DllImport("FTD2XX.dll")]
        private static extern FT_STATUS FT_ClrRts(UInt32 ftHandle);

        [DllImport("FTD2XX.dll")]
        private static extern FT_STATUS FT_GetModemStatus(UInt32 ftHandle, ref UInt32 lpdwModemStatus);

        [DllImport("FTD2XX.dll")]
        private static extern FT_STATUS FT_SetChars(UInt32 ftHandle, Byte uEventCh, Byte uEventChEn, Byte uErrorCh, Byte uErrorChEn);

        [DllImport("FTD2XX.dll")]
        private static extern FT_STATUS FT_Purge(UInt32 ftHandle, UInt32 dwMask);

        [DllImport("FTD2XX.dll")]
        private static extern FT_STATUS FT_SetTimeouts(UInt32 ftHandle, UInt32 dwReadTimeout, UInt32 dwWriteTimeout);

        [DllImport("FTD2XX.dll")]
        private static extern FT_STATUS FT_GetQueueStatus(UInt32 ftHandle, ref UInt32 lpdwAmountInRxQueue);

        [DllImport("FTD2XX.dll")]
        private static extern FT_STATUS FT_SetBreakOn(UInt32 ftHandle);

        [DllImport("FTD2XX.dll")]
        private static extern FT_STATUS FT_SetBreakOff(UInt32 ftHandle);

        [DllImport("FTD2XX.dll")]
        private static extern FT_STATUS FT_GetStatus(UInt32 ftHandle, ref UInt32 lpdwAmountInRxQueue, ref UInt32 lpdwAmountInTxQueue, ref UInt32 lpdwEventStatus);

        [DllImport("FTD2XX.dll")]
        private unsafe static extern FT_STATUS FT_SetEventNotification(UInt32 ftHandle, UInt32 dwEventMask, void* pvArg);

        [DllImport("FTD2XX.dll")]
        private static extern FT_STATUS FT_ResetDevice(UInt32 ftHandle);

        [DllImport("FTD2XX.dll")]
        private static extern FT_STATUS FT_SetDivisor(UInt32 ftHandle, UInt16 usDivisor);

        [DllImport("FTD2XX.dll")]
        private static extern FT_STATUS FT_GetLatencyTimer(UInt32 ftHandle, ref Byte pucTimer);

        [DllImport("FTD2XX.dll")]
        private static extern FT_STATUS FT_SetLatencyTimer(UInt32 ftHandle, Byte ucTimer);

        [DllImport("FTD2XX.dll")]
        private static extern FT_STATUS FT_GetBitMode(UInt32 ftHandle, ref Byte pucMode);

        [DllImport("FTD2XX.dll")]
        private static extern FT_STATUS FT_SetBitMode(UInt32 ftHandle, byte ucMask, Byte ucEnable);

        [DllImport("FTD2XX.dll")]
        private static extern FT_STATUS FT_SetUSBParameters(UInt32 ftHandle, UInt32 dwInTransferSize, UInt32 dwOutTransferSize);

        #endregion

        /// <summary>
        /// Leaves every channel at 0 and the object disconnected, so DMXOutput only buffers values
        /// until Init succeeds.
        /// </summary>
        public IxviZo()
        {
            WriteBuffer = new byte[513];
            for (int i = 0; i < WriteBuffer.Length; i++)
            {
                WriteBuffer[i] = 0;
                // TxBuffer has 256 slots against 513 in WriteBuffer, so this check stops the fill
                // at its end.
                if (i < TxBuffer.Length)
                    TxBuffer[i] = '0';
            }
            iMaxByteToSend = 0;
            ThreadSleep = 0;
            Message = "Not connected";
            Connected = false;
        }

        /// <summary>
        /// Does nothing while disconnected, so the value stays in WriteBuffer and Message is not
        /// changed.
        /// </summary>
        private void sendDMX(int address)
        {
            if (Connected)
            {
                Message = "Sending data";
                PrepareTxBuffer(address);


                // 8 is the length of the command PrepareTxBuffer builds in TxBuffer[0..7]; the
                // slots after it are never sent.
                FT_STATUS ftStatus = FT_Write(ftHandle, TxBuffer, 8, ref iMaxBytesWritten);
                if (ftStatus != FT_STATUS.FT_OK)
                {
                    // Close sets Message to "Closed", so the reason is set after it.
                    Close();
                    Message = "Failed to write data";
                    return;
                }


                Message = "Done";

            }


        }

        /// <summary>
        /// Builds 'C', the zero-based channel as three digits, 'L', then the stored value as three
        /// digits; for example, address 5 holding 200 gives "C004L200", and address 1 holding 7
        /// gives "C000L007".
        /// </summary>
        private void PrepareTxBuffer(int address)
        {
            TxBuffer[0] = 'C';
            // The caller keeps address within 1 to 512, so address - 1 is 0 to 511 with one to
            // three digits; the branches pad it to exactly three.
            temp = (address - 1).ToString().ToCharArray();
            if (temp.Length == 3)
            {
                TxBuffer[1] = temp[0];
                TxBuffer[2] = temp[1];
                TxBuffer[3] = temp[2];
            }
            else if (temp.Length == 2)
            {
                TxBuffer[1] = '0';
                TxBuffer[2] = temp[0];
                TxBuffer[3] = temp[1];
            }
            else if (temp.Length == 1)
            {
                TxBuffer[1] = '0';
                TxBuffer[2] = '0';
                TxBuffer[3] = temp[0];
            }
            TxBuffer[4] = 'L';
            // A byte ranges from 0 to 255, so it has at most three digits and the same padding
            // always fills slots 5 to 7.
            temp = WriteBuffer[address].ToString().ToCharArray();
            if (temp.Length == 3)
            {
                TxBuffer[5] = temp[0];
                TxBuffer[6] = temp[1];
                TxBuffer[7] = temp[2];
            }
            else if (temp.Length == 2)
            {
                TxBuffer[5] = '0';
                TxBuffer[6] = temp[0];
                TxBuffer[7] = temp[1];
            }
            else if (temp.Length == 1)
            {
                TxBuffer[5] = '0';
                TxBuffer[6] = '0';
                TxBuffer[7] = temp[0];
            }
        }
        private int GetID()
        {

            UInt32 ModemStatus = 0;

            FT_STATUS ftStatus = FT_GetModemStatus(ftHandle, ref ModemStatus);

            // On failure the device is closed, but the mapping below still runs on ModemStatus,
            // which stays 0 and so gives JumpID 0.
            if (ftStatus != FT_STATUS.FT_OK)
            {
                Close();
                Message = "Faild to get modem status";
            }

            if (ModemStatus == 0)
            {
                JumpID = 0;
            }
            else if (ModemStatus == 32)
            {
                JumpID = 1;
            }
            else if (ModemStatus == 16)
            {
                JumpID = 2;
            }
            else if (ModemStatus == 48)
            {
                JumpID = 4;
            }



            return JumpID;
        }



        #endregion




        #region IPlugin Members

        /// <summary>
        /// Explicit interface implementations, so these are reachable only through an IPlugin
        /// reference.
        /// </summary>
        string Ambilight.IPlugin.Name { get { return "DORVEREX Interfaces"; } }
        string Ambilight.IPlugin.Version { get { return "1.1"; } }
        string Ambilight.IPlugin.Author { get { return "TalmeRa Studio"; } }

        #endregion

        #region IDMXOutput Members
        public int RefreshRate { get; private set; }

        public string Message { get; private set; }

        public int ThreadSleep { get; set; }

        public bool Connected { get; private set; }

        /// <summary>
        /// Repeated calls while connected do nothing, so the handle already open is kept.
        /// </summary>
        public void Init()
        {
            if (!Connected)
            {
                FT_STATUS ftStatus;
                JumpID = 0;


                // When the open fails, Close runs with Connected still false, so no handle is
                // released. Close sets Message to "Closed", so the reason is set after it.
                ftStatus = FT_Open(0, ref ftHandle);
                if (ftStatus != FT_STATUS.FT_OK)
                {
                    Close();
                    Message = "No device found";
                    return;
                }

                // The rate can only be set once the device is open; PrepareTxBuffer's commands are
                // then written at 38400 baud.
                ftStatus = FT_SetBaudRate(ftHandle, FT_BAUD_38400);

                Connected = true;
            }

        }

        /// <summary>
        /// Stores the value first and then sends just this one channel, so updating N channels
        /// costs N separate device writes.
        /// </summary>
        public void DMXOutput(int address, int value)
        {
            // Addresses outside 1 to 512 are dropped without storing or sending anything.
            if (address >= 1 && address <= 512)
            {
                // Tracks the highest address written so far; the cap below lowers it to 511 once
                // address 512 has been seen.
                if (address > iMaxByteToSend)
                    iMaxByteToSend = address;

                // WriteBuffer keeps the value even while disconnected, so DMXOutputValue reports
                // it and it is sent with the next call for this channel after Init.
                WriteBuffer[address] = (byte)value;
                if (iMaxByteToSend == 512)
                    iMaxByteToSend = 511;


                sendDMX(address);

            }
        }

        public int DMXInput(int address)
        {
            return 0;
        }

        /// <summary>
        /// Accepts index 0 as well, which DMXOutput never writes, so it returns the constructor's
        /// 0; other addresses outside the range also give 0.
        /// </summary>
        public int DMXOutputValue(int address)
        {
            if (address >= 0 && address <= 512)
            {
                return WriteBuffer[address];
            }
            return 0;
        }

        /// <summary>
        /// Connected is cleared before FT_Close, so a second Close never closes the handle twice.
        /// Message ends as "Closed", or "Unable to close device" when FT_Close fails.
        /// </summary>
        public void Close()
        {
            if (Connected)
            {
                Connected = false;
                FT_STATUS ftStatus = FT_Close(ftHandle);
                if (ftStatus != FT_STATUS.FT_OK)
                {
                    Message = "Unable to close device";
                    return;
                }
            }
            Message = "Closed";

        }

        /// <summary>
        /// Sets the tracked maximum directly, without the range check or the 511 cap that DMXOutput
        /// applies.
        /// </summary>
        public void MaxChannel(int channel)
        {
            iMaxByteToSend = channel;
        }

        /// <summary>
        /// Reports no settings to change; Configure below has an empty body.
        /// </summary>
        public bool IsConfigurable
        {
            get { return false; }
        }

        public void Configure()
        {
        }
        #endregion
    }
}
