namespace Borland.Vcl {
    using Borland.Delphi;
    public struct DTTOPTS {
        /// <summary>
        /// Set to this structure's byte size before each call; Windows reads only fields whose
        /// dwFlags bits are set.
        /// </summary>
        public uint dwSize;
        public uint dwFlags;
        public uint crText;
        public uint crBorder;
        public uint crShadow;
        public int iTextShadowType;
        public TPoint ptShadowOffset;
        public int iBorderSize;
        public int iFontPropId;
        public int iColorPropId;
        public int iStateId;
        public Borland.Delphi.LongBool fApplyOverlay;
        public int iGlowSize;
        public DTT_CALLBACK_PROC pfnDrawTextCallback;
        public nint lParam;
    }
    [TAlias(typeof(string))]
    public class TCaption : TUniqueTypeModifier {
        public static System.Type GetImplType() {
            // Must match the TAlias type above.
            return typeof(string);
        }
    }
}
