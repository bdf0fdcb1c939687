namespace MouseTargetModels
{
    using System;
    using System.Runtime.InteropServices;
    [StructLayout(LayoutKind.Auto)]
    internal struct MouseTarget
    {
        /// <summary>
        /// IsHandled defaults to false on a new instance.
        /// </summary>
        public Elrevia.Vcl.TPoint Position;
        public Elrevia.Vcl.TControl Control;
        public System.Boolean IsHandled;
        public Elrevia.Vcl.TWinControl Window;
    }
}
