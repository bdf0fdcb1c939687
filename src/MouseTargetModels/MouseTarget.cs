/*
 * Groups a TPoint Position with a TControl, a TWinControl Window and an IsHandled flag that
 * defaults to false.
 */
namespace MouseTargetModels
{
    using System;
    using System.Runtime.InteropServices;
    [StructLayout(LayoutKind.Auto)]
    internal struct MouseTarget
    {
        public Borland.Vcl.TPoint Position;
        public Borland.Vcl.TControl Control;
        public System.Boolean IsHandled;
        public Borland.Vcl.TWinControl Window;
    }
}
