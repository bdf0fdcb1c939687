using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl.Units;

namespace Borland.Vcl
{
	public partial class TParameters
	{
		private const ushort DBTYPE_BYTES = 128;
		private const ushort DBTYPE_STR = 129;
		private const ushort DBTYPE_WSTR = 130;
		private const uint adVarBinary = 204;
		private const uint adVarChar = 200;
		private const uint adVarWChar = 202;
		private const uint adParamUnknown = 0;
		private const uint adParamInput = 1;

		/// <summary>
		/// Reads the parameters of a text command from the OLE DB command under the ADO command:
		/// the command is prepared, ICommandWithParameters describes each marker, and one ADO
		/// parameter is created per marker with its type, direction, size, precision, scale and
		/// attributes. Unnamed markers get ADO's names Param1, Param2... Byte, Ansi and wide string
		/// types become their variable-length ADO types, and an unknown direction becomes input.
		/// A provider without parameter information adds nothing, and a failure is swallowed
		/// like in RefreshFromProvider, leaving the parameters added before it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void RefreshFromCommandText(TParameters Self)
		{
			_Command command = Self.Command.CommandObject;
			ADOCommandConstruction construction = (object)command as ADOCommandConstruction;
			if (construction == null)
				return;
			object oledbCommand = construction.OLEDBCommand;
			ICommandWithParameters oledbParameters = oledbCommand as ICommandWithParameters;
			if (oledbParameters == null)
				return;
			oledbParameters.SetParameterInfo(0, IntPtr.Zero, IntPtr.Zero);
			ICommandPrepare prepare = oledbCommand as ICommandPrepare;
			IntPtr paramInfo = IntPtr.Zero;
			IntPtr namesHolder = Marshal.AllocCoTaskMem(IntPtr.Size);
			Marshal.WriteIntPtr(namesHolder, IntPtr.Zero);
			try
			{
				if (prepare != null)
					prepare.Prepare(0);
				uint count = 0;
				if (oledbParameters.GetParameterInfo(ref count, out paramInfo, namesHolder) == 0)
				{
					// DBPARAMINFO: dwFlags, iOrdinal, pwszName, pTypeInfo, ulParamSize, wType,
					// bPrecision, bScale; 8-byte packed on 64-bit, 2-byte packed on 32-bit.
					int p = IntPtr.Size;
					int size = p == 8 ? 48 : 24;
					for (int I = 0; I < (int)count; I++)
					{
						IntPtr item = new IntPtr(paramInfo.ToInt64() + (long)I * size);
						uint flags = (uint)Marshal.ReadInt32(item, 0);
						IntPtr namePtr = Marshal.ReadIntPtr(item, 2 * p);
						long paramSize = p == 8 ? Marshal.ReadInt64(item, 4 * p) : (uint)Marshal.ReadInt32(item, 4 * p);
						ushort wType = (ushort)Marshal.ReadInt16(item, 5 * p);
						byte precision = Marshal.ReadByte(item, 5 * p + 2);
						byte scale = Marshal.ReadByte(item, 5 * p + 3);
						string name = namePtr == IntPtr.Zero ? "Param" + (I + 1).ToString() : Marshal.PtrToStringUni(namePtr);
						uint type = wType;
						if (wType == DBTYPE_BYTES)
							type = adVarBinary;
						else if (wType == DBTYPE_STR)
							type = adVarChar;
						else if (wType == DBTYPE_WSTR)
							type = adVarWChar;
						uint direction = flags & 0xF;
						if (direction == adParamUnknown)
							direction = adParamInput;
						_Parameter parameter = command.CreateParameter(name, type, direction, (int)paramSize, ADODB.EmptyParam);
						parameter.Precision = precision;
						parameter.NumericScale = scale;
						// The low four bits are the direction; the rest are the attributes.
						parameter.Attributes = (int)(flags & 0xFFFFFFF0);
						Self.AddParameter().parameterObjectCache = parameter;
					}
				}
			}
			catch (Exception E)
			{
				Borland.Delphi.Units.System.ExceptionObject = E;
				Borland.Delphi.Units.System.ExceptionObject = null;
			}
			finally
			{
				if (prepare != null)
					prepare.Unprepare();
				if (paramInfo != IntPtr.Zero)
					Marshal.FreeCoTaskMem(paramInfo);
				IntPtr names = Marshal.ReadIntPtr(namesHolder);
				if (names != IntPtr.Zero)
					Marshal.FreeCoTaskMem(names);
				Marshal.FreeCoTaskMem(namesHolder);
			}
		}
	}
}
