namespace SaxElementStates
{
    /// <summary>
    /// State of an element open in T_SAXCustomDocumentWriter, kept boxed in its element stack:
    /// 1 while the start tag is still open (nothing written inside it yet), 2 once it has been
    /// ended with '>'.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
    internal struct StartupState
    {
        public int State;
    }
}
