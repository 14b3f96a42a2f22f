using System;
using System.Runtime.InteropServices;

using Ambilight;


namespace VellemanK8062 {
    public class VellemanK8062 : IDMXOutput, IPlugin {

        byte[] WriteBuffer;
        int iMaxByteToSend;
        int refreshRateRender;
        DateTime refreshTimer;
        
        #region "DLL"
        [DllImport("k8062d.dll")]
        static extern void StopDevice();

        [DllImport("k8062d.dll")]
        static extern void StartDevice();

        [DllImport("k8062d.dll")]
        static extern void SetData(int channel, int data);

        [DllImport("k8062d.dll")]
        static extern void SetChannelCount(int count);
        #endregion


        public VellemanK8062() {
            refreshRateRender = 0;
            ThreadSleep = 15;
            Message = "Not connected";
            WriteBuffer = new byte[512 + 1];
            for (int i = 0; i < WriteBuffer.Length; i++)
                WriteBuffer[i] = 0;
            iMaxByteToSend = 8;
            Connected = false;
            refreshTimer = DateTime.Now;
        }

        public string Name {
            get { return "Velleman K8062D"; }
        }

        public string Version {
            get { return "1.0"; }
        }

        public string Author {
            get { return "Example Works"; }
        }

        /// <summary>
        /// DMX Refesh rate
        /// </summary>
        public int RefreshRate { get; private set; }

        public int ThreadSleep { get; set; }

        /// <summary>
        /// Zeigt ob momentan eine verbindung zur Hardware besteht.
        /// </summary>
        public bool Connected { get; private set; }

        public string Message { get; private set; }

        /// <summary>
        /// Dient dazu die Verbindung zur Hardware aufzubauen.
        /// </summary>
        public void Init() {
            StartDevice();
            // Sends the current channel count again, which is 8 unless MaxChannel or DMXOutput has
            // raised it.
            SetChannelCount(iMaxByteToSend);
            Message = "Device connected";
            Connected = true;
        }

        /// <summary>
        /// Beim Schreiben einer neuen Adress wird der entsprechende code hier geschrieben.
        /// Gleichzeit wird dan auch noch die höchste Adresse gespeichert.
        /// </summary>
        /// <param name="address">DMX Adresse</param>
        /// <param name="value">Wert der in die Adresse an der stelle address geschrieben werden soll.</param>
        public void DMXOutput(int address, int value) {
            if (Connected) {
                if (address >= 1 && address <= 512) {
                    if (address > iMaxByteToSend)
                        iMaxByteToSend = address;
                    // Index 0 is never written here, so it stays 0; DMX addresses 1 to 512 map
                    // straight to the same index, which is why the buffer holds 513 bytes.
                    WriteBuffer[address] = (byte)value;
                    // The tracked count never passes the 512 channels of a DMX universe.
                    if (iMaxByteToSend > 512)
                        iMaxByteToSend = 512;
                }
                Message = "Sending DMX";
                // Runs even when the address is outside 1 to 512, so such values still reach the
                // driver without being stored or counted toward the highest address.
                SetData(address, value);

                refreshRateRender++;
                // Counts every call as one sent value; once more than a second has passed since
                // the last reset, the count is published as RefreshRate. For example, 40 calls in
                // that window give a rate of 40.
                if (this.refreshTimer.AddSeconds(1.0) < DateTime.Now) {
                    this.RefreshRate = refreshRateRender;
                    refreshRateRender = 0;
                    this.refreshTimer = DateTime.Now;
                }
            }
        }

        public int DMXInput(int address) {
            return 0;
        }

        /// <summary>
        /// Liest eine Adresse aus dem Output Array.
        /// </summary>
        /// <param name="address">DMX Adresse</param>
        public int DMXOutputValue(int address) {
            // Accepts 0 to 512, matching the buffer size; address 0 returns 0, and anything else
            // outside that range also returns 0.
            if (address >= 0 && address <= 512)
                return WriteBuffer[address];

            return 0;
        }

        /// <summary>
        /// Schlisst die Verbindung zur Hardware.
        /// </summary>
        public void Close() {
            StopDevice();
            Message = "Device disconnected";
            Connected = false;
        }

        public void MaxChannel(int channel) {
            // The channel count never drops below 8, for example a request for 3 sends 8 to the
            // driver.
            if (channel < 8)
                iMaxByteToSend = 8;
            else
                iMaxByteToSend = channel;
            SetChannelCount(iMaxByteToSend);
        }

        public bool IsConfigurable {
            get { return false; }
        }

        public void Configure() {
        } 
    }
}
