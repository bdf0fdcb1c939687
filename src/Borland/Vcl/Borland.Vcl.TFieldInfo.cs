namespace Borland.Vcl {
    /// <summary>
    /// Auto layout lets the runtime order fields freely, so this struct cannot be marshaled to
    /// unmanaged code.
    /// </summary>
    [global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Auto)]
    public struct TFieldInfo {
        public string DatabaseName;
        public string TableName;
        public string OriginalFieldName;

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static TFieldInfo() {
            // Forces the DBCommon unit's static initialization to run before any TFieldInfo static
            // member is used.
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.DBCommon).TypeHandle);
        }
    }
}
