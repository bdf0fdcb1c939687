/*
 * Mirrors the Win32 ACCEL layout (flags, key, command id) so that arrays of it can be passed to
 * CreateAcceleratorTable.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Borland.Delphi;

namespace Borland.Vcl
{
    [StructLayout(LayoutKind.Sequential, Pack=8)]
    public struct tagACCEL
    {
        public Byte fVirt;
        public UInt16 key;
        public UInt16 cmd;
    }
} /* Borland.Vcl */
