/*
 * Declares native-style callbacks that pass raw pointers. The notify variants update Count and
 * BufferOverflowCount by reference, and the Cnv one returns bool.
 */
namespace DelfEngineNetJniInterfaceUnit
{
    using System;
    using Borland.Delphi;

    public delegate void TGetOwerflowBuffer(IntPtr BuffPtr);

    public delegate void TNotifyAppCallback(int Command, IntPtr MsgObj, ref int Count, ref int BufferOverflowCount);

    public delegate bool TNotifyAppCnvCallback(int Command, IntPtr MsgObj, ref int Count, ref int BufferOverflowCount);
}
