// Stand-in for Managed DirectX (Microsoft.DirectX and Microsoft.DirectX.Direct3D), a renderer that
// these machines lack. It holds only what Ambilight's DirectX capture mode calls: a device whose
// front buffer is a copy of its monitor's screen, and surfaces of A8R8G8B8 pixels in memory.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Microsoft.DirectX
{
    /// <summary>
    /// A stream over locked surface memory; InternalData points at the first pixel.
    /// </summary>
    public class GraphicsStream : UnmanagedMemoryStream
    {
        public IntPtr InternalData { get; private set; }

        internal unsafe GraphicsStream(IntPtr data, long length)
            : base((byte*)data, length)
        {
            InternalData = data;
        }
    }
}

namespace Microsoft.DirectX.Direct3D
{
    public enum DeviceType { Hardware = 1 }
    public enum CreateFlags { SoftwareVertexProcessing = 0x20 }
    public enum SwapEffect { Discard = 1 }
    public enum Format { A8R8G8B8 = 21 }
    public enum Pool { SystemMemory = 2 }
    public enum LockFlags { ReadOnly = 0x10 }
    public enum ImageFileFormat { Bmp = 0 }

    public class PresentParameters
    {
        public bool Windowed { get; set; }
        public bool ForceNoMultiThreadedFlag { get; set; }
        public SwapEffect SwapEffect { get; set; }
    }

    /// <summary>
    /// The device of one adapter; the adapter is the index of the monitor in Screen.AllScreens.
    /// </summary>
    public class Device : IDisposable
    {
        private readonly Rectangle bounds;

        public Device(int adapter, DeviceType deviceType, Control renderWindow, CreateFlags behaviorFlags, PresentParameters[] presentationParameters)
        {
            bounds = Screen.AllScreens[adapter].Bounds;
        }

        public Surface CreateOffscreenPlainSurface(int width, int height, Format format, Pool pool)
        {
            return new Surface(width, height);
        }

        /// <summary>
        /// Copies what the monitor shows into the surface, from its top left corner.
        /// </summary>
        public void GetFrontBufferData(int swapChain, Surface destSurface)
        {
            using (Bitmap screen = new Bitmap(destSurface.Width, destSurface.Height, PixelFormat.Format32bppArgb))
            {
                using (Graphics g = Graphics.FromImage(screen))
                {
                    g.CopyFromScreen(bounds.Location, Point.Empty, new Size(Math.Min(bounds.Width, destSurface.Width), Math.Min(bounds.Height, destSurface.Height)));
                }
                destSurface.CopyFrom(screen);
            }
        }

        public void Dispose()
        {
        }
    }

    /// <summary>
    /// Width x height pixels of 4 bytes (stride width * 4) in memory that stays put until Dispose.
    /// </summary>
    public class Surface : IDisposable
    {
        private IntPtr data;

        internal int Width { get; private set; }
        internal int Height { get; private set; }

        internal Surface(int width, int height)
        {
            Width = width;
            Height = height;
            data = Marshal.AllocHGlobal(width * height * 4);
            Marshal.Copy(new byte[width * height * 4], 0, data, width * height * 4);
        }

        /// <summary>
        /// A bitmap that reads straight from the surface memory.
        /// </summary>
        internal Bitmap ToBitmap()
        {
            return new Bitmap(Width, Height, Width * 4, PixelFormat.Format32bppArgb, data);
        }

        internal void CopyFrom(Bitmap image)
        {
            BitmapData bits = image.LockBits(new Rectangle(0, 0, Width, Height), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
            byte[] row = new byte[Width * 4];
            for (int y = 0; y < Height; y++)
            {
                Marshal.Copy(bits.Scan0 + y * bits.Stride, row, 0, row.Length);
                Marshal.Copy(row, 0, data + y * row.Length, row.Length);
            }
            image.UnlockBits(bits);
        }

        public GraphicsStream LockRectangle(Rectangle rect, LockFlags flags)
        {
            int offset = (rect.Y * Width + rect.X) * 4;
            return new GraphicsStream(data + offset, Width * Height * 4 - offset);
        }

        public void UnlockRectangle()
        {
        }

        public void Dispose()
        {
            if (data != IntPtr.Zero)
            {
                Marshal.FreeHGlobal(data);
                data = IntPtr.Zero;
            }
        }
    }

    public static class SurfaceLoader
    {
        public static Stream SaveToStream(ImageFileFormat destFormat, Surface sourceSurface)
        {
            MemoryStream stream = new MemoryStream();
            using (Bitmap bitmap = sourceSurface.ToBitmap())
            {
                bitmap.Save(stream, ImageFormat.Bmp);
            }
            stream.Position = 0;
            return stream;
        }
    }
}
