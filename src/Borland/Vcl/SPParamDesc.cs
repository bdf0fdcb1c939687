using Borland.Delphi;

namespace Borland.Vcl
{
	/// <summary>Description of one parameter of a stored procedure, as read from the schema.</summary>
	[TUnitName("Borland.Vcl.SqlExpr")]
	public class SPParamDesc
	{
		/// <summary>Position of the parameter (1-based; parameters of one ADT share a number).</summary>
		public ushort iParamNum;
		public string szName = "";
		/// <summary>Input, output, in/out or result.</summary>
		public TParamType iArgType;
		public TFieldType iDataType;
		public ushort iSubType;
		/// <summary>Precision (or number of children of an ADT).</summary>
		public short iUnits1;
		/// <summary>Scale.</summary>
		public short iUnits2;
		/// <summary>Length in bytes.</summary>
		public uint iLen;

		public void Free()
		{
			TObjectHelper.Free(this);
		}
	}
}
