/*
 * Declares the contract for DMX output plugins: IPlugin gives name, version and author, and
 * IDMXOutput adds connection state, setup and close, per-address channel writes and reads, and
 * configuration.
 */
using System;

namespace Ambilight
{
    public interface IDMXOutput : IPlugin
    {
        int RefreshRate { get; }
        int ThreadSleep { get; set; }
        bool Connected { get; }
        string Message { get; }
        bool IsConfigurable { get; }
        void Init();
        void DMXOutput(int address, int value);
        int DMXInput(int address);
        int DMXOutputValue(int address);
        void Close();
        void MaxChannel(int channel);
        void Configure();
    }

    public interface IPlugin
    {
        string Name { get; }
        string Version { get; }
        string Author { get; }

    }
}
