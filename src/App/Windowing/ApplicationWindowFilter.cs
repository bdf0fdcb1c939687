/*
 * Two callbacks shaped for window enumeration that inspect windows owned by the VCL application
 * window, each returning nonzero to continue and zero to stop. The first adds topmost owned
 * windows to the application's topMostWindows list and stops at the first other owned window,
 * storing it in ActiveHandle. The second adds same-process owners to taskWindowList and appends
 * visible windows owned by the application window to disabledWindowHandles.
 */
using System;
using App.Windowing;
using App.Topmost;
using Borland.Vcl;
using Borland.Vcl.Units;
using Interop;

namespace App.Windowing
{
    internal class ApplicationWindowFilter
    {
        private const int GWL_EXSTYLE = -20;
        private const long WS_EX_TOPMOST = 8L;
        private const uint GW_OWNER = 4u;

        public IntPtr ActiveHandle;
        public bool IsDestroying;

        public Borland.Delphi.LongBool EnumWindowCallback([Borland.Vcl.THandle] IntPtr Handle, [Borland.Vcl.THandle] IntPtr Info)
        {
            // -1 is nonzero, so enumeration goes on unless a branch below sets zero.
            Borland.Delphi.LongBool result = (Borland.Delphi.LongBool)(-1);
            TApplication application = Forms.Application;
            if (application != null && NativeMethods.GetWindow(Handle, GW_OWNER) == application.Handle)
            {
                // The main form is only skipped while it exists and IsDestroying is false;
                // otherwise topmost owned windows are collected.
                if ((NativeMethods.GetWindowLong(Handle, GWL_EXSTYLE) & WS_EX_TOPMOST) != 0L
                    && (application.MainForm == null || IsDestroying || Handle != application.MainForm.Handle))
                {
                    application.topMostWindows.Add(Handle);
                    return result;
                }
                ActiveHandle = Handle;
                // Zero ends enumeration, so ActiveHandle holds the first non-collected owned
                // window.
                result = (Borland.Delphi.LongBool)0;
            }
            return result;
        }
    }
}
namespace App.Topmost
{
    internal class TopmostTracker
    {
        private const uint GW_OWNER = 4u;

        public Borland.Delphi.LongBool EnumWindowCallback([Borland.Vcl.THandle] IntPtr Handle, [Borland.Vcl.THandle] IntPtr Info)
        {
            Borland.Delphi.LongBool result = (Borland.Delphi.LongBool)(-1);
            TApplication application = Forms.Application;
            IntPtr owner = NativeMethods.GetWindow(Handle, GW_OWNER);
            uint ownerProcessId;
            // A missing owner or the application window itself gets process id 0, which keeps it
            // out of taskWindowList.
            if (owner != IntPtr.Zero && owner != application.Handle)
            {
                NativeMethods.GetWindowThreadProcessId(owner, out ownerProcessId);
            }
            else
            {
                ownerProcessId = 0u;
            }
            if (ownerProcessId == NativeMethods.GetCurrentProcessId() && application.taskWindowList.IndexOf(owner) < 0)
            {
                application.taskWindowList.Add(owner);
            }
            // Info is excluded by handle, as are invisible windows.
            if (owner != IntPtr.Zero && Handle != application.Handle && owner == application.Handle
                && Handle != Info && (int)NativeMethods.IsWindowVisible(Handle) != 0)
            {
                IntPtr[] handles = application.disabledWindowHandles;
                int count = handles != null ? handles.Length : 0;
                // The array grows by one each match: with 3 stored handles, a 4-element copy is
                // made and the new handle lands at index 3.
                IntPtr[] grown = new IntPtr[count + 1];
                if (count > 0)
                {
                    Array.Copy(handles, grown, count);
                }
                grown[count] = Handle;
                application.disabledWindowHandles = grown;
            }
            return result;
        }
    }
}
