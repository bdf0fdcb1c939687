namespace LorlaRel.NDK {
    /// <summary>
    /// State of one nesting level of DRAROVEL_JSONTokenizer: the state to go on with and the
    /// state to return to after skipping whitespace, the object or array being filled at this
    /// level, the pending field name of an object member, and the value and parent object last
    /// handled at this level.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 8)]
    public struct DRAROVEL_JSONToken {
        public DRAROVEL_JSONTokenerState curState;
        public DRAROVEL_JSONTokenerState lastState;
        public DRAROVEL_JSONObject currentObj;
        public string fieldName;
        public DRAROVEL_JSONObject obj;
        public DRAROVEL_JSONObject parentObj;
    }
}
