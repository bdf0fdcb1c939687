namespace LorlaRel.NDK
{
    using System;
    using System.Runtime.InteropServices;

    public partial class DRAROVEL_SymbolLine : LorlaRel.NDK.DRAROVEL_SymbolAbstract, System.IDisposable
    {
        /// <summary>
        /// Line style symbol named "style://v1,v2,...": each non-zero integer of the list becomes
        /// one entry of Values (see AddValue).
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public DRAROVEL_SymbolLine([In] string _name) : base(_name)
        {
            string list = _name ?? "";
            int p = list.IndexOf("://", StringComparison.Ordinal);
            if (p >= 0)
                list = list.Substring(p + 3);
            foreach (string item in list.Split(','))
                AddValue(this, item.Trim());
        }
    }
}
