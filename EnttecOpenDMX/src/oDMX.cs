/*
 * Drives a DMX output through the native FTD2XX driver. Init opens the first device, reads its
 * jumper ID from the modem status, sets the line format and starts a background thread. That
 * thread keeps sending a break followed by the first iMaxByteToSend + 1 bytes of WriteBuffer, and
 * counts frames into RefreshRate. DMXOutput fills channel slots in the shared buffer and raises
 * the send length, while slot 0 stays zero as the start code. Close stops the thread before it
 * releases the handle, and Message holds a text for the last state reached.
 */
using System;
using System.Runtime.InteropServices;
using Ambilight;
using System.Threading;
using System.IO.Ports;

namespace EnttecOpenDMX {
    /// <summary>
    /// Serves both as the plugin that the host lists and as the output device that channel values
    /// are written to.
    /// </summary>
    public class oDMX : IDMXOutput, IPlugin {
        #region IOutPut Plugin Info
        /// <summary>
        /// These are explicit interface members, so the metadata can only be read through an
        /// IPlugin reference, not through an oDMX variable.
        /// </summary>
        string IPlugin.Name {
            get {
                return "Enttec Open DMX";
            }
        }

        string IPlugin.Version {
            get {
                return "1.1";
            }
        }

        string IPlugin.Author {
            get {
                return "Sample Lighting Works";
            }
        }
        #endregion // IOutPut Plugin Info

        #region BaudRate
        /// <summary>
        /// Standard rates for FT_SetBaudRate; Init sets the line speed with FT_SetDivisor instead.
        /// </summary>
        public const uint FT_BAUD_300 = 300;
        public const uint FT_BAUD_600 = 600;
        public const uint FT_BAUD_1200 = 1200;
        public const uint FT_BAUD_2400 = 2400;
        public const uint FT_BAUD_4800 = 4800;
        public const uint FT_BAUD_9600 = 9600;
        public const uint FT_BAUD_14400 = 14400;
        public const uint FT_BAUD_19200 = 19200;
        public const uint FT_BAUD_38400 = 38400;
        public const uint FT_BAUD_57600 = 57600;
        public const uint FT_BAUD_115200 = 115200;
        public const uint FT_BAUD_230400 = 230400;
        public const uint FT_BAUD_460800 = 460800;
        public const uint FT_BAUD_921600 = 921600;
        #endregion // BaudRate

        #region FT_Flags
        /// <summary>
        /// The high-bit flags choose the FT_ListDevices mode, and the small values choose the key
        /// type for FT_OpenEx.
        /// </summary>
        public const uint FT_LIST_NUMBER_ONLY = 0x80000000;
        public const uint FT_LIST_BY_INDEX = 0x40000000;
        public const uint FT_LIST_ALL = 0x20000000;
        public const uint FT_OPEN_BY_SERIAL_NUMBER = 1;
        public const uint FT_OPEN_BY_DESCRIPTION = 2;
        #endregion // FT_Flags

        #region DataTransmissionControl
        // Word Lengths
        public const Byte FT_BITS_8 = 8;
        public const Byte FT_BITS_7 = 7;
        public const Byte FT_BITS_6 = 6;
        public const Byte FT_BITS_5 = 5;
        // Stop Bits
        public const Byte FT_STOP_BITS_1 = 0;
        public const Byte FT_STOP_BITS_1_5 = 1;
        public const Byte FT_STOP_BITS_2 = 2;
        // Parity
        public const Byte FT_PARITY_NONE = 0;
        public const Byte FT_PARITY_ODD = 1;
        public const Byte FT_PARITY_EVEN = 2;
        public const Byte FT_PARITY_MARK = 3;
        public const Byte FT_PARITY_SPACE = 4;
        // Flow Control
        public const UInt16 FT_FLOW_NONE = 0X0000;
        public const UInt16 FT_FLOW_RTS_CTS = 0x0100;
        public const UInt16 FT_FLOW_DTR_DSR = 0x0200;
        public const UInt16 FT_FLOW_XON_XOFF = 0x0400;
        /// <summary>
        /// Purge masks; Init clears the transmit and receive queues with two separate calls.
        /// </summary>
        public const Byte FT_PURGE_RX = 1;
        public const Byte FT_PURGE_TX = 2;
        #endregion // DataTransmissionControl

        #region EventNotidication
        public const uint FT_EVENT_RXCHAR = 0x00000001;
        public const uint FT_EVENT_MODEM_STATUS = 0x00000002;
        #endregion // EventNotification

        #region Status
        /// <summary>
        /// Every value after FT_OK is numbered by its position, so reordering or inserting members
        /// would change how the driver's returned codes map to names.
        /// </summary>
        private enum FT_STATUS : int {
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
        #endregion // Status

        #region DLL_Commands
        /// <summary>
        /// Two overloads of one native entry point, differing only in whether the first argument is
        /// a pointer or a plain number; the pointer forms need the assembly built with unsafe code
        /// enabled.
        /// </summary>
        [DllImport("FTD2XX.dll")]
        private static extern unsafe FT_STATUS FT_ListDevices(void* pvArg1, void* pvArg2, uint dwFlags);

        [DllImport("FTD2XX.dll")]
        private static extern unsafe FT_STATUS FT_ListDevices(uint pvArg1, void* pvArg2, uint dwFlags);

        /// <summary>
        /// Device handles are carried as uint everywhere in this class; Init opens device index 0.
        /// </summary>
        [DllImport("FTD2XX.dll")]
        private static extern FT_STATUS FT_Open(uint uiPort, ref uint ftHandle);

        [DllImport("FTD2XX.dll")]
        private static extern unsafe FT_STATUS FT_OpenEx(void* pvArg1, uint dwFlags, ref uint ftHandle);

        [DllImport("FTD2XX.dll")]
        private static extern FT_STATUS FT_Close(uint ftHandle);

        [DllImport("FTD2XX.dll")]
        private static extern unsafe FT_STATUS FT_Read(uint ftHandle, void* lpBuffer, uint dwBytesToRead, ref uint lpdwBytesReturned);

        /// <summary>
        /// The managed array is marshalled to the driver, and the count argument limits how many of
        /// its bytes are sent.
        /// </summary>
        [DllImport("FTD2XX.dll")]
        private static extern FT_STATUS FT_Write(uint ftHandle, Byte[] lpBuffer, uint dwBytesToRead, ref uint lpdwBytesWritten);

        [DllImport("FTD2XX.dll")]
        private static extern FT_STATUS FT_SetBaudRate(uint ftHandle, uint dwBaudRate);

        [DllImport("FTD2XX.dll")]
        private static extern FT_STATUS FT_SetDataCharacteristics(uint ftHandle, Byte uWordLength, Byte uStopBits, Byte uParity);

        [DllImport("FTD2XX.dll")]
        private static extern FT_STATUS FT_SetFlowControl(uint ftHandle, UInt16 usFlowControl, Byte uXon, Byte uXoff);

        [DllImport("FTD2XX.dll")]
        private static extern FT_STATUS FT_SetDtr(uint ftHandle);

        [DllImport("FTD2XX.dll")]
        private static extern FT_STATUS FT_ClrDtr(uint ftHandle);

        [DllImport("FTD2XX.dll")]
        private static extern FT_STATUS FT_SetRts(uint ftHandle);

        [DllImport("FTD2XX.dll")]
        private static extern FT_STATUS FT_ClrRts(uint ftHandle);

        [DllImport("FTD2XX.dll")]
        private static extern FT_STATUS FT_GetModemStatus(uint ftHandle, ref uint lpdwModemStatus);

        [DllImport("FTD2XX.dll")]
        private static extern FT_STATUS FT_SetChars(uint ftHandle, Byte uEventCh, Byte uEventChEn, Byte uErrorCh, Byte uErrorChEn);

        [DllImport("FTD2XX.dll")]
        private static extern FT_STATUS FT_Purge(uint ftHandle, uint dwMask);

        [DllImport("FTD2XX.dll")]
        private static extern FT_STATUS FT_SetTimeouts(uint ftHandle, uint dwReadTimeout, uint dwWriteTimeout);

        [DllImport("FTD2XX.dll")]
        private static extern FT_STATUS FT_GetQueueStatus(uint ftHandle, ref uint lpdwAmountInRxQueue);

        [DllImport("FTD2XX.dll")]
        private static extern FT_STATUS FT_SetBreakOn(uint ftHandle);

        [DllImport("FTD2XX.dll")]
        private static extern FT_STATUS FT_SetBreakOff(uint ftHandle);

        [DllImport("FTD2XX.dll")]
        private static extern FT_STATUS FT_GetStatus(uint ftHandle, ref uint lpdwAmountInRxQueue, ref uint lpdwAmountInTxQueue, ref uint lpdwEventStatus);

        [DllImport("FTD2XX.dll")]
        private static extern unsafe FT_STATUS FT_SetEventNotification(uint ftHandle, uint dwEventMask, void* pvArg);

        [DllImport("FTD2XX.dll")]
        private static extern FT_STATUS FT_ResetDevice(uint ftHandle);

        [DllImport("FTD2XX.dll")]
        private static extern FT_STATUS FT_SetDivisor(uint ftHandle, UInt16 usDivisor);

        [DllImport("FTD2XX.dll")]
        private static extern FT_STATUS FT_GetLatencyTimer(uint ftHandle, ref Byte pucTimer);

        [DllImport("FTD2XX.dll")]
        private static extern FT_STATUS FT_SetLatencyTimer(uint ftHandle, Byte ucTimer);

        [DllImport("FTD2XX.dll")]
        private static extern FT_STATUS FT_GetBitMode(uint ftHandle, ref Byte pucMode);

        [DllImport("FTD2XX.dll")]
        private static extern FT_STATUS FT_SetBitMode(uint ftHandle, Byte ucMask, Byte ucEnable);

        [DllImport("FTD2XX.dll")]
        private static extern FT_STATUS FT_SetUSBParameters(uint ftHandle, uint dwInTransferSize, uint dwOutTransferSize);
        #endregion // DLL_Commands

        /// <summary>
        /// Background sender started by Init and stopped by killThread.
        /// </summary>
        private Thread tDMX;
        /// <summary>
        /// Checked once per pass by the sender loop; clearing it ends the thread after its current
        /// frame.
        /// </summary>
        private bool bTheadLoop;
        private uint ftHandle;
        /// <summary>
        /// Slot 0 is the start code and slots 1 to 512 hold channel values.
        /// </summary>
        private Byte[] WriteBuffer;
        /// <summary>
        /// Receives the byte count the driver reports for each write.
        /// </summary>
        private uint iMaxBytesWritten = 0;
        /// <summary>
        /// Highest channel sent in each frame.
        /// </summary>
        private int iMaxByteToSend;
        private int JumpID;
        public string Message { get; private set; }
        public bool Connected { get; private set; }
        /// <summary>
        /// Frames sent in the last window of just over one second.
        /// </summary>
        public int RefreshRate { get; private set; }
        private DateTime refreshTimer;
        private int refreshRateRender;
        /// <summary>
        /// Milliseconds the sender waits after each frame.
        /// </summary>
        public int ThreadSleep { get; set; }

        /// <summary>
        /// Constructor
        /// </summary>
        public oDMX() {
            ThreadSleep = 15;
            Message = "Not connected";
            // 513 bytes hold the start code and 512 channels.
            WriteBuffer = new Byte[513];
            for (int i = 0; i < WriteBuffer.Length; i++) { 
                WriteBuffer[i] = 0;
            }
            iMaxByteToSend = 0;
            
            Connected = false;
            refreshTimer = DateTime.Now;
        }

        /// <summary>
        /// Counts each pass. The check runs after the increment, so if 40 frames go out before the
        /// one-second mark is passed, RefreshRate becomes 40 and the count restarts at 0.
        /// </summary>
        void DMXHandleThread() {
            Message = "Sending DMX";
            while (bTheadLoop) {
                sendDMX();
                refreshRateRender++;
                if (refreshTimer.AddSeconds(1) < DateTime.Now) {
                    RefreshRate = refreshRateRender;
                    refreshRateRender = 0;
                    refreshTimer = DateTime.Now;
                }
            }
        }

        /// <summary>
        /// Sends all DMX Channels
        /// </summary>
        void sendDMX() {
            // When not connected, no frame is sent and no sleep is taken.
            if (Connected) {
                // Under the DMX standard a break comes before each packet, so a new frame starts
                // only after this break.
                FT_SetBreakOn(ftHandle);
                FT_SetBreakOff(ftHandle);
                // The count covers slot 0 through the highest channel. For example, iMaxByteToSend
                // 3 sends 4 bytes. On failure Close runs on this thread, where killThread skips
                // the join and the cleared flag ends the loop.
                if (FT_Write(ftHandle, WriteBuffer, (uint)(iMaxByteToSend + 1), ref iMaxBytesWritten) != FT_STATUS.FT_OK) { 
                    Close();
                    Message = "Failed to write DMX";
                }
                // Sets the frame rate: roughly one frame per ThreadSleep milliseconds, plus the
                // write time.
                Thread.Sleep(ThreadSleep);
            }
        }

        /// <summary>
        /// Gets the jumper ID of the device
        /// </summary>
        /// <returns>jumper ID</returns>
        int GetID() {
            // Stays 0 when the status read fails. After Close, the mapping below then still runs
            // and yields jumper ID 0.
            uint ModemStatus = 0;

            if (FT_GetModemStatus(ftHandle, ref ModemStatus) != FT_STATUS.FT_OK) {
                Close();
                Message = "Faild to get modem status";
            }

            // Any status other than the four listed leaves JumpID as it was; Init resets it to 0
            // first. A status of 48 gives 4.
            if (ModemStatus == 0) {
                JumpID = 0;		 // jumper closed if not fitted
            } else if (ModemStatus == 32) {
                JumpID = 1;		// J1 fitted 
            } else if (ModemStatus == 16) {
                JumpID = 2;		// J2 fitted
            } else if (ModemStatus == 48) {
                JumpID = 4;		// J1 JAND J2 fitted	
            }
            return JumpID;
        }

        /// <summary>
        /// Opens the Tranmitter door
        /// </summary>
        public void Init() {
            // Does nothing when already connected, so a second call starts no second thread.
            if (!Connected) {
                JumpID = 0;
                // Message is set after Close, because Close would otherwise overwrite it with
                // "Closed".
                if (FT_Open(0, ref ftHandle) != FT_STATUS.FT_OK) {
                    Close();
                    Message = "No device found";
                    return;
                }

                // The returned status is not checked, here or in the setup calls below.
                FT_ResetDevice(ftHandle);
                // Connected is set before GetID, so that a failed status read closes the device
                // again and Init stops here.
                Connected = true;
                JumpID = GetID();
                if (!Connected) {
                    return;
                }
                FT_SetDivisor(ftHandle, 12);
                FT_SetDataCharacteristics(ftHandle, FT_BITS_8, FT_STOP_BITS_2, FT_PARITY_NONE);
                FT_SetFlowControl(ftHandle, FT_FLOW_NONE, 0, 0);
                FT_ClrRts(ftHandle);
                FT_Purge(ftHandle, FT_PURGE_TX);
                FT_Purge(ftHandle, FT_PURGE_RX);
                // The flag is set before Start, so the first loop check already sees true.
                bTheadLoop = true; 
                tDMX = new Thread(DMXHandleThread);
                tDMX.Start();
                // Priority is set only after Start, so the thread's first moments may run at
                // normal priority.
                tDMX.Priority = ThreadPriority.AboveNormal;
            }
        }

        /// <summary>
        /// Send the DMX Light to address
        /// </summary>
        /// <param name="address">Dmx Address</param>
        /// <param name="value">Value</param>
        public void DMXOutput(int address, int value) {
            // Addresses outside 1 to 512 are ignored without notice. The byte cast keeps only the
            // low 8 bits, so a value of 300 is stored as 44.
            if (address >= 1 && address <= 512) { 
                // Only raises the length here: writing channel 10 and then channel 5 keeps 10.
                // MaxChannel is the only way to lower it.
                if (address > iMaxByteToSend) {
                    iMaxByteToSend = address;
                }
                WriteBuffer[address] = (byte)value;
                // A frame holds at most the start code and 512 channels.
                if (iMaxByteToSend > 512) {
                    iMaxByteToSend = 512;
                }
            }
        }

        /// <summary>
        /// Always returns 0; this output does not read channels.
        /// </summary>
        public int DMXInput(int address) {
            return 0;
        }

        /// <summary>
        /// Unlike DMXOutput, this also accepts 0 and returns the start code slot. Addresses out of
        /// range give 0.
        /// </summary>
        public int DMXOutputValue(int address) {
            if (address >= 0 && address <= 512) {
                return WriteBuffer[address];
            } else { 
                return 0;
            }
        }

        /// <summary>
        /// Closes the Transmitter
        /// </summary>
        public void Close() {
            // Safe to call when not connected: the thread is still stopped and Message still
            // becomes "Closed". The thread is stopped first, so no write is under way on the
            // handle being closed.
            killThread();
            // Connected is cleared before FT_Close, so it is false even when the close fails and
            // Message reports the failure.
            if (Connected) {
                Connected = false;
                if (FT_Close(ftHandle) != FT_STATUS.FT_OK) {
                    Message = "Unable to close device";
                    return;
                }
            }
            Message = "Closed";
        }

        /// <summary>
        /// Sets the frame length directly, with no range check. The next frame sends channel + 1
        /// bytes.
        /// </summary>
        public void MaxChannel(int channel) {
            iMaxByteToSend = channel;
        }

        /// <summary>
        /// Always false; Configure does nothing.
        /// </summary>
        public bool IsConfigurable {
            get { return false; }
        }

        public void Configure() {
            // ignore
        }

        /// <summary>
        /// Clears the loop flag and waits for the thread to end its current pass, unless the
        /// thread itself is closing after a failed write.
        /// </summary>
        void killThread() {
            bTheadLoop = false;
            // A thread that joins itself would wait forever, so the join is skipped when the
            // sender thread calls Close after a failed write.
            if (tDMX != null && tDMX != Thread.CurrentThread) {
                tDMX.Join();
            }
        }
    }
}
