/*
 * Sequential struct holding one unsigned 32-bit value for native interop.
 */
using System.Runtime.InteropServices;

namespace FFmpeg.AutoGen
{
    [StructLayout(LayoutKind.Sequential)]
    public struct size_t
    {
        public uint value;
    }
}
