using System;
using System.Text;
using System.Runtime.InteropServices;
using System.Timers;
using System.Threading;

namespace EnttecProDMX
{
    public class EnttecProDMX : Ambilight.IDMXOutput, Ambilight.IPlugin
    {
        private enum FT_STATUS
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

        public const UInt32 GET_WIDGET_PARAMS = 3;
        public const UInt32 GET_WIDGET_SN = 10;
        public const UInt32 GET_WIDGET_PARAMS_REPLY = 3;
        public const UInt32 SET_WIDGET_PARAMS = 4;
        public const UInt32 SET_DMX_RX_MODE = 5;
        public const UInt32 SET_DMX_TX_MODE = 6;
        public const UInt32 SEND_DMX_RDM_TX = 7;
        public const UInt32 RECEIVE_DMX_ON_CHANGE = 8;
        public const UInt32 RECEIVED_DMX_COS_TYPE = 9;
        public const UInt32 ONE_BYTE = 1;
        public const UInt32 DMX_START_CODE = 126;
        public const UInt32 DMX_END_CODE = 231;
        public const UInt32 OFFSET = 255;
        public const UInt32 DMX_HEADER_LENGTH = 4;
        public const UInt32 BYTE_LENGTH = 8;
        public const UInt32 HEADER_RDM_LABEL = 5;
        public const UInt32 NO_RESPONSE = 0;
        public const UInt32 DMX_PACKET_SIZE = 512;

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

        public const UInt32 FT_LIST_NUMBER_ONLY = 0x80000000;
        public const UInt32 FT_LIST_BY_INDEX = 0x40000000;
        public const UInt32 FT_LIST_ALL = 0x20000000;

        public const UInt32 FT_OPEN_BY_SERIAL_NUMBER = 1;
        public const UInt32 FT_OPEN_BY_DESCRIPTION = 2;

        [DllImport("FTD2XX.dll")]
        private static extern unsafe FT_STATUS FT_ListDevices(void* pvArg1, void* pvArg2, UInt32 dwFlags);

        [DllImport("FTD2XX.dll")]
        private static extern unsafe FT_STATUS FT_ListDevices(UInt32 pvArg1, void* pvArg2, UInt32 dwFlags);

        [DllImport("FTD2XX.dll")]
        private static extern FT_STATUS FT_Open(UInt32 uiPort, ref UInt32 ftHandle);

        [DllImport("FTD2XX.dll")]
        private static extern unsafe FT_STATUS FT_OpenEx(void* pvArg1, UInt32 dwFlags, ref UInt32 ftHandle);

        [DllImport("FTD2XX.dll")]
        private static extern FT_STATUS FT_Close(UInt32 ftHandle);

        [DllImport("FTD2XX.dll")]
        private static extern unsafe FT_STATUS FT_Read(UInt32 ftHandle, void* lpBuffer, UInt32 dwBytesToRead, ref UInt32 lpdwBytesReturned);

        [DllImport("FTD2XX.dll")]
        private static extern FT_STATUS FT_Write(UInt32 ftHandle, Byte[] lpBuffer, UInt32 dwBytesToRead, ref UInt32 lpdwBytesWritten);

        public const Byte FT_BITS_8 = 8;
        public const Byte FT_BITS_7 = 7;
        public const Byte FT_BITS_6 = 6;
        public const Byte FT_BITS_5 = 5;
        public const Byte FT_STOP_BITS_1 = 0;
        public const Byte FT_STOP_BITS_1_5 = 1;
        public const Byte FT_STOP_BITS_2 = 2;
        public const Byte FT_PARITY_NONE = 0;
        public const Byte FT_PARITY_ODD = 1;
        public const Byte FT_PARITY_EVEN = 2;
        public const Byte FT_PARITY_MARK = 3;
        public const Byte FT_PARITY_SPACE = 4;

        [DllImport("FTD2XX.dll")]
        private static extern FT_STATUS FT_SetBaudRate(UInt32 ftHandle, UInt32 dwBaudRate);

        [DllImport("FTD2XX.dll")]
        private static extern FT_STATUS FT_SetDataCharacteristics(UInt32 ftHandle, Byte uWordLength, Byte uStopBits, Byte uParity);

        public const UInt16 FT_FLOW_NONE = 0x0000;
        public const UInt16 FT_FLOW_RTS_CTS = 0x0100;
        public const UInt16 FT_FLOW_DTR_DSR = 0x0200;
        public const UInt16 FT_FLOW_XON_XOFF = 0x0400;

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

        public const Byte FT_PURGE_RX = 1;
        public const Byte FT_PURGE_TX = 2;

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

        public const UInt32 FT_EVENT_RXCHAR = 1;
        public const UInt32 FT_EVENT_MODEM_STATUS = 2;

        [DllImport("FTD2XX.dll")]
        private static extern unsafe FT_STATUS FT_SetEventNotification(UInt32 ftHandle, UInt32 dwEventMask, void* pvArg);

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
        private static extern FT_STATUS FT_SetBitMode(UInt32 ftHandle, Byte ucMask, Byte ucEnable);

        [DllImport("FTD2XX.dll")]
        private static extern FT_STATUS FT_SetUSBParameters(UInt32 ftHandle, UInt32 dwInTransferSize, UInt32 dwOutTransferSize);


        System.Threading.Thread tDMX;

        public string Message { get; private set; }

        /// <summary>
        ///     Variables
        /// </summary>  
        public bool Connected {get; private set;}

        bool bTheadLoop = false;
        /// <summary>
        /// Native handle from FT_Open, stored as a 32-bit value. It is only meaningful while
        /// Connected is true.
        /// </summary>
        UInt32 ftHandle;
        byte[] WriteBuffer;
        UInt32 iMaxBytesWritten;
        int iMaxByteToSend = 0;
        int JumpID;
        DateTime refreshTimer;
        int refreshRateRender = 0;
        public int RefreshRate{get; private set;}
        public int ThreadSleep{get;set;}
        byte[] dmxHeader = new byte[10];

        public EnttecProDMX()
        {
            // Default delay in ms between frames; it is public and can be changed while sending.
            ThreadSleep = 15;
            Message = "Not connected";
            // 513 bytes: index 0 is the start code, and indexes 1..512 are DMX channels addressed
            // directly by channel number.
            WriteBuffer = new byte[DMX_PACKET_SIZE + 1];
            for (int i = 0; i < WriteBuffer.Length; i++) { WriteBuffer[i] = 0;  if (i <  dmxHeader.Length) { dmxHeader[i] = 0; } }
            iMaxByteToSend = 0;
            Connected = false;
            refreshTimer = DateTime.Now;
           
        }

        /// <summary>
        /// Background sender started by Init. It owns the send loop and the refresh-rate counters.
        /// </summary>
        private void DMXHandleThread()
        {
            Message = "Sending DMX";
            // Runs until killThread clears bTheadLoop. If Connected is false while the flag is
            // still set, sendDMX returns at once without sleeping and this loop spins.
            while (bTheadLoop)
            {
                sendDMX();
                refreshRateRender++;

                // Once more than a second has passed, RefreshRate becomes the number of frames
                // sent in that window. Each frame also sleeps ThreadSleep ms, so with the default
                // 15 the rate cannot exceed about 66 per second.
                if (refreshTimer.AddSeconds(1) < DateTime.Now)
                {
                    RefreshRate = refreshRateRender;
                    refreshRateRender = 0;
                    refreshTimer = DateTime.Now;
                }
            }
        }

        private void MakeHeader(int length)
        {
            // Frame is start code 126, label 6 (the SET_DMX_TX_MODE value), length low byte,
            // length high byte. Example: length 300 gives 44 and 1.
            dmxHeader[0] = (byte)DMX_START_CODE;
            dmxHeader[1] = (byte)SET_DMX_TX_MODE;
            dmxHeader[2] = (byte)(length & 0xff);
            dmxHeader[3] = (byte)(length >> 8);
            dmxHeader[4] = (byte)DMX_END_CODE;

        }

        private void sendDMX()
        {
            
            if (Connected)
            {
                // Break on then off runs before every frame. A failed write closes the device and
                // ends this pass, so nothing more goes to the closed handle.
                FT_SetBreakOn(ftHandle);
                FT_SetBreakOff(ftHandle);
                // The length counts the leading zero byte as well as the channels, so the header
                // must say iMaxByteToSend + 1 to agree with the buffer write that follows. It is
                // read once, so a channel raised meanwhile cannot make the two disagree.
                int length = iMaxByteToSend + 1;
                MakeHeader(length);
                // Only dmxHeader[0..3] are sent, the start code, label and two length bytes; the
                // end code follows the data. Close sets Message to "Closed", so the reason is set
                // after it.
                if (FT_Write(ftHandle, dmxHeader, DMX_HEADER_LENGTH, ref iMaxBytesWritten) != FT_STATUS.FT_OK)
                {
                    Close();
                    Message = "Failed to write header";
                    return;
                }

                // Sends channel bytes WriteBuffer[0..iMaxByteToSend]. Index 0 is left at zero by
                // the constructor and never set by DMXOutput, so it goes out first as the DMX
                // start code ahead of the channels. With iMaxByteToSend = 24 this writes 25 bytes,
                // matching the length MakeHeader was given.
                if (FT_Write(ftHandle, WriteBuffer, (UInt32)length, ref iMaxBytesWritten) != FT_STATUS.FT_OK)
                {
                    Close();
                    Message = "Failed to write DMX";
                    return;
                }

                // BitConverter gives the four bytes of the UInt32 in machine order; writing only 1
                // byte sends the low byte, which on a little-endian host is the end code 231.
                if (FT_Write(ftHandle, BitConverter.GetBytes(DMX_END_CODE), ONE_BYTE, ref iMaxBytesWritten) != FT_STATUS.FT_OK)
                {
                    Close();
                    Message = "Failed to write end byte";
                }           
                Thread.Sleep(ThreadSleep);
            } 
        }

        /// <summary>
        ///     Public set the maximum channel to send
        /// </summary>  
        public void MaxChannel(int channel)
        {
            iMaxByteToSend = channel;
        }

        public void Init()
        {
            // Opening is skipped when already connected, and a second call while connected starts
            // no second send thread.
            if (!Connected)
            {
                openDevice();
            }
            if (Connected && !bTheadLoop)
            {
                // The flag must be set before Start, or the new thread would see false and exit at
                // once.
                bTheadLoop = true;
                tDMX = new Thread(new ThreadStart(DMXHandleThread));
                tDMX.Start();
                // Priority is set after Start, so the thread can begin at normal priority.
                tDMX.Priority = System.Threading.ThreadPriority.AboveNormal;
            }
        }

        public void DMXOutput(int address, int value)
        {
            // Only channels 1..512 are accepted; out-of-range addresses are ignored. Value is cast
            // to byte, so 300 becomes 44.
            if (address >= 1 && address <= DMX_PACKET_SIZE)
            {
                // The send length only grows here. MaxChannel can lower it, but channels above
                // the new maximum keep their stored values.
                if (address > iMaxByteToSend)
                {
                    iMaxByteToSend = address;                   
                }
                WriteBuffer[address] = (byte)value;

                // Caps the length at 512 so header and buffer writes send at most 513 bytes,
                // buffer index 0 plus channels 1..512.
                if (iMaxByteToSend > DMX_PACKET_SIZE)
                {
                    iMaxByteToSend = (int)DMX_PACKET_SIZE;
                }       
                        
            }
        }

        public int DMXOutputValue(int address)
        {
            // Unlike DMXOutput, address 0 is accepted and returns the start-code byte.
            if (address >= 0 && address <= DMX_PACKET_SIZE)
            {
                return WriteBuffer[address];
            }
            else
            {
                return 0;
            }
        }

        public int DMXInput(int address)
        {
            // Input is not read from the device. Every address returns 0.
            return 0;
        }

        public bool IsConfigurable
        {
            get { return false; }
        }

        public void Configure()
        {
        }


        private int GetID()
        {
            UInt32 ModemStatus = 0; //'Status defaults to 0 for no ID.
            FT_STATUS ftStatus;

            ftStatus = FT_GetModemStatus(ftHandle, ref ModemStatus);
            if (ftStatus != FT_STATUS.FT_OK)
            {
                // A failed status read still falls through to the mapping with ModemStatus at 0.
                Close();
                Message = "Faild to get modem status";
            }
            // Maps modem status 0, 32, 16 and 48 to 0, 1, 2 and 4. Any other status leaves JumpID
            // unchanged.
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

        public void Close()
        {
            // The send thread is stopped before FT_Close, so no write is under way on the handle.
            killThread();
            if (Connected)
            {                
                Connected = false;
                if (FT_Close(ftHandle) != FT_STATUS.FT_OK)
                {
                    Message = "Unable to close device";
                    return;
                }
            }
            Message = "Closed";
        }

        private void killThread()
        {
            // Signals the loop and waits for the thread to end its current pass, unless the thread
            // itself is closing after a failed write.
            bTheadLoop = false;
            if (tDMX != null && tDMX != Thread.CurrentThread)
            {
                tDMX.Join();
            }
        }

        private void purgeBuffers()
        {
            FT_Purge(ftHandle, FT_PURGE_TX);
            FT_Purge(ftHandle, FT_PURGE_RX);
        }

        private void openDevice()
        {
            if (!Connected)
            {
                JumpID = 0;
                FT_STATUS ftStatus;

                // Opens the first device, index 0.
                ftStatus = FT_Open(0, ref ftHandle);
                if (ftStatus != FT_STATUS.FT_OK)
                {
                    // Close overwrites Message with "Closed", so the reason must be set after it.
                    Close();
                    Message = "No device found";
                }
                else
                {
                    // Read timeout 120 ms, write timeout 100 ms. These bound how long a stalled
                    // FT_Write can block the send thread.
                    FT_SetTimeouts(ftHandle, 120, 100);
                    // Clears stale bytes in both directions before the first request.
                    purgeBuffers();
                    // Two-byte request with label GET_WIDGET_PARAMS and a zero. The reply is never
                    // read; a successful write alone counts as connected.
                    Byte[] jumpRequest = new Byte[2];
                    jumpRequest[0] = (byte)GET_WIDGET_PARAMS;
                    jumpRequest[1] = 0;
                    ftStatus = FT_Write(ftHandle, jumpRequest, 2, ref iMaxBytesWritten);

                    if (ftStatus == FT_STATUS.FT_OK)
                    {
                        Message = "Connected";
                        Connected = true;
                    }
                    else
                    {
                        // Connected is still false, so Close would not release the opened handle.
                        FT_Close(ftHandle);
                        Close();
                    }
                }
            }
        }

        /// <summary>
        ///     IPlugin Interface implementation
        /// </summary>

        /// <summary>
        ///     Provides the name of plugin
        /// </summary>
        /// <value>
        ///     Name of plugin
        /// </value>
        public string Name
        {
            get { return "Enttec Pro DMX"; } 
        }
        /// <summary>
        ///     Provides the version of the plugin 
        /// </summary>
        /// <value>
        ///     Version string of plugin
        /// </value>
        public string Version{
            get { return "1.0"; }
        }
        /// <summary>
        ///     Provides name of plugin's author.
        /// </summary>
        /// <value>
        ///     Name of the author.
        /// </value>
        public string Author{
            get { return "TalmeRa Studio";}
        }
        /// <summary>
        ///     Provides the type of plugin
        /// </summary>
        /// <value>
        ///     A string compatible with the <see cref="Ambilight.PluginType"/>.
        /// </value>
        public string Type{
            get { return "DMXOutput"; }
        }
    }
}
