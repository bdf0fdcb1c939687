namespace LorlaRel.NDK {
	/// <summary>
	/// Stage of a bit-stream decoder held in DecoderModels.DecoderState. No code sets or reads a
	/// stage yet, so no stages are named.
	/// </summary>
	public enum T_DecodeState : byte {
	}
}
