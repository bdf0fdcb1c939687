using System.Runtime.InteropServices;

namespace LorlaRel.NDK {
	/// <summary>
	/// Converted declaration of type DRAROVEL_FileTIFF_TagGeo, 
	/// from file GisFileTIFF.pas
	/// </summary>
	[StructLayoutAttribute(LayoutKind.Sequential, Pack = 1)]
	public struct DRAROVEL_FileTIFF_TagGeo {
		/// <summary>
		/// Pack 1 keeps this at exactly 12 bytes (2+2+4+4) with no padding; do not reorder or
		/// retype fields.
		/// </summary>
		public ushort /* Word */ KeyID;
		
		public ushort /* Word */ TIFFTagLocation;
		
		public uint /* Cardinal */ Count;
		
		public uint /* Cardinal */ Value_Offset;
	}
}
