/*
 * Describes one subfield of a record format and reads its values from raw bytes. SetFormat parses
 * a format string into a data kind, a fixed-width or delimited layout and a binary format code,
 * and the Get…Data methods use those settings to cut one value out of a byte buffer. ScanFieldEnd
 * is the shared step that finds how many bytes the value spans and how far the caller should
 * advance. GetStringData returns those bytes. GetFloatData and GetIntData either parse that text
 * through the owning module's DDFScanString or decode fixed-width binary with BitConverter. They
 * switch on the stored format string, so SetFormat must run before them.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using LorlaRel.NDK;

namespace LorlaRel.NDK
{
	[Borland.Delphi.TUnitName("LorlaRel.NDK.GisFile8211")]
	public class DRAROVEL_DDFSubfieldDefn : DRAROVEL_BaseObject
	{
		/// <summary>
		/// Owning module; its DDFScanString turns extracted text bytes into the string that the
		/// numeric getters parse.
		/// </summary>
		internal DRAROVEL_DDFModule module;
		internal string subfieldName;
		internal string formatString;
		/// <summary>
		/// True when the value ends at a terminator byte instead of after fixedWidth bytes;
		/// SetFormat clears it for an explicit nonzero width and for every binary format.
		/// </summary>
		internal bool isDelimited;
		internal DRAROVEL_DDFDataType dataKind;
		/// <summary>
		/// Terminator searched for by ScanFieldEnd; byte 30 is accepted as a terminator too.
		/// Defaults to 31.
		/// </summary>
		internal byte delimiter;
		/// <summary>
		/// Width in bytes for fixed layouts; for binary formats it is also the number of bytes
		/// decoded.
		/// </summary>
		internal int fixedWidth;
		internal DRAROVEL_DDFBinaryFormat binaryFormat;
		/// <summary>
		/// Holds the array most recently returned by GetStringData.
		/// </summary>
		internal byte[] cachedData;
		internal int cachedLength;
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal int ScanFieldEnd(byte[] sourceData, int maxBytes, ref int consmedBytes)
		{
			int i;
			bool bCheckingMabyEOF;
			int realWidth;
			if (!isDelimited)
			{
				if (fixedWidth > maxBytes)
				{
					consmedBytes = maxBytes;
					realWidth = maxBytes;
				}
				else
				{
					consmedBytes = fixedWidth;
					realWidth = fixedWidth;
				}
			}
			else
			{
				i = 0;
				bCheckingMabyEOF = true;
				int extraDelimiterCount = 0;
				realWidth = 0;
				// An empty or null buffer leaves the width at 0 and consmedBytes unchanged.
				if ((((sourceData != null) ? sourceData.Length : 0) != 0))
				{

					// When the buffer ends with a terminator followed by a 0 byte, the scan looks
					// for a terminator-then-zero pair instead of stopping at the first terminator.
					if (maxBytes > 1)
					{
						if ((((sourceData[(maxBytes) - 1-1]) == (delimiter)) || ((sourceData[(maxBytes) - 1-1]) == 30)))
						{
							if ((sourceData[(maxBytes) - 1] == 0))
							{
								bCheckingMabyEOF = false;
							}
						}
					}
					if ((i < maxBytes))
					{
						do
						{
							if (bCheckingMabyEOF)
							{
								// Normal mode: i stops on the first terminator, e.g.
								// 'A','B',31,'C' gives i = 2, width 2, consumed 3.
								if (((sourceData[i]) == (delimiter)) || ((sourceData[i]) == 30))
								{
									break;
								}
							}
							else if ((i > 0))
							{
								// Pair mode: stop on the 0 that follows a terminator, e.g.
								// 'X',31,0 with maxBytes 3 stops at i = 2, so width 2 includes the
								// terminator and 3 bytes are consumed. A byte 30 right after that
								// 0 is counted so it is consumed as well.
								if (((sourceData[i - 1]) == (delimiter)) || ((sourceData[i - 1]) == 30))
								{
									if ((sourceData[i] == 0))
									{
										if ((((i + 1) < maxBytes) && (sourceData[i + 1] == 30)))
										{
											extraDelimiterCount++;
										}
										break;
									}
								}
							}
							i++;
						}
						while (!((i >= maxBytes)));
					}


					// The extra 1 steps past the byte at i; if no terminator was found, i has
					// reached maxBytes.
					if (maxBytes == 0)
						consmedBytes = i + extraDelimiterCount;
					else
						consmedBytes = i + extraDelimiterCount + 1;
					realWidth = i;
					
				}
			}
			return realWidth;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override internal void doDestroy()
		{
			base.doDestroy();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public DRAROVEL_DDFSubfieldDefn(DRAROVEL_DDFModule _module)
			: base()
		{
			// Until SetFormat runs, the definition is a delimited string with terminator 31 and no
			// width.
			subfieldName = "";
			isDelimited = true;
			fixedWidth = 0;
			delimiter = 31;
			binaryFormat = DRAROVEL_DDFBinaryFormat.NotBinary;
			dataKind = DRAROVEL_DDFDataType.DDFString;
			formatString = "";
			cachedLength = 0;
			cachedData = null;
			module = _module;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetName(string _newName)
		{
			subfieldName = _newName;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool SetFormat(string _pszFormat)
		{
			bool result;
			ScanSupport.TextCarrier t1 = default(ScanSupport.TextCarrier);
			formatString = _pszFormat;
			// A '(' just after the type letter introduces an explicit width, e.g. 'A(10)' gives a
			// fixed 10-byte field; a width of 0 keeps it delimited.
			if (((formatString != null ? formatString.Length : 0) > 1) && (formatString[LorlaRel.NDK.Units.GisDefs.StringFirst() + 1 - 1] == '('))
			{
				fixedWidth = getFormatWidth(ref t1, this, 3);
				isDelimited = fixedWidth == 0;
			}
			else
			{
				isDelimited = true;
			}
			switch (formatString[LorlaRel.NDK.Units.GisDefs.StringFirst() - 1])
			{
				case 'A':
					dataKind = DRAROVEL_DDFDataType.DDFString;
					break;
				case 'C':
					dataKind = DRAROVEL_DDFDataType.DDFString;
					break;
				case 'R':
					dataKind = DRAROVEL_DDFDataType.DDFFloat;
					break;
				case 'I':
					dataKind = DRAROVEL_DDFDataType.DDFInt;
					break;
				case 'S':
					dataKind = DRAROVEL_DDFDataType.DDFInt;
					break;
				case 'B':
				case 'b':
					// Binary values are always read at a fixed width.
					isDelimited = false;
					if (formatString[LorlaRel.NDK.Units.GisDefs.StringFirst() + 1 - 1] == '(')
					{
						// Parenthesised binary widths are in bits, so 'B(32)' gives 4 bytes and an
						// integer kind, while 'B(40)' gives 5 bytes and a binary string.
						fixedWidth = getFormatWidth(ref t1, this, 3) / 8;
						binaryFormat = DRAROVEL_DDFBinaryFormat.SInt;
						if (fixedWidth < 5)
						{
							dataKind = DRAROVEL_DDFDataType.DDFInt;
						}
						else
						{
							dataKind = DRAROVEL_DDFDataType.DDFBinaryString;
						}
					}
					else
					{
						// Otherwise the next two characters are digits: the first, minus '0',
						// becomes the binary format code and the second the byte width, e.g. 'b14'
						// gives code 1 and width 4.
						binaryFormat = (DRAROVEL_DDFBinaryFormat)(byte)(formatString[LorlaRel.NDK.Units.GisDefs.StringFirst() + 1 - 1] - 48);
						fixedWidth = Borland.Vcl.Units.SysUtils.StrToInt(Borland.Delphi.Units.System.CharToString(formatString[LorlaRel.NDK.Units.GisDefs.StringFirst() + 2 - 1]));
						if ((((binaryFormat == DRAROVEL_DDFBinaryFormat.SInt) 
							|| (binaryFormat == DRAROVEL_DDFBinaryFormat.UInt))))
						{
							dataKind = DRAROVEL_DDFDataType.DDFInt;
						}
						else
						{
							dataKind = DRAROVEL_DDFDataType.DDFFloat;
						}
					}
					break;
				default:
					result = false;
					return result;
			}
			result = true;
			return result;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public byte[] GetStringData(byte[] _sourceData, int _maxBytes, ref int _consumedBytes)
		{
			byte[] result;
			int width;
			width = ScanFieldEnd(_sourceData, _maxBytes, ref _consumedBytes);
			if ((cachedLength < (width + 1)))
			{
				cachedData = null;
				cachedLength = width + 1;
				cachedData = new byte[cachedLength];
			}
			cachedData = (byte[])Borland.Delphi.Units.System.SubArray(_sourceData, typeof(byte).TypeHandle, 0, width);
			result = cachedData;
			return result;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public double GetFloatData(byte[] _sourceData, int _maxBytes, ref int _consumedBytes)
		{
			byte[] abyTemp1 = new byte[8];
			int i = 0;
			double result = 0;
			switch (formatString[LorlaRel.NDK.Units.GisDefs.StringFirst() - 1])
			{
				case 'A':
				case 'C':
				case 'I':
				case 'R':
				case 'S':
					result = Borland.Delphi.Units.System.ParseDouble(module.DDFScanString(GetStringData(_sourceData, _maxBytes, ref _consumedBytes), 0, int.MaxValue), ref i);
					break;
				case 'B':
				case 'b':
					// Binary values consume fixedWidth bytes even when _maxBytes is smaller and
					// even when decoding is refused below.
					_consumedBytes = fixedWidth;
					// Widths over 8 bytes, negative widths or widths longer than the source yield
					// 0 instead of reading past either buffer.
					if (!isBinaryWidthValid(_sourceData, abyTemp1.Length))
					{
						result = 0;
						break;
					}
					// For 'B' the bytes are reversed into the scratch buffer, e.g. 0x01,0x02 with
					// width 2 becomes 0x02,0x01, which BitConverter on a little-endian machine
					// reads as 258. For 'b' the bytes are copied in order.
					if (formatString[LorlaRel.NDK.Units.GisDefs.StringFirst() - 1] == 'B')
					{
						for (i = 0; i < fixedWidth; i++)
						{
							abyTemp1[fixedWidth - i - 1] = _sourceData[i];
						}
					}
					else
					{
						abyTemp1 = (byte[])Borland.Delphi.Units.System.SubArray(_sourceData, typeof(byte).TypeHandle, 0, fixedWidth);
					}

					// Only widths 1, 2 and 4 for integers and 4 and 8 for floats are decoded;
					// other widths and the remaining format codes give 0.
					switch (binaryFormat)
					{
						case DRAROVEL_DDFBinaryFormat.UInt:
							if (fixedWidth == 1)
							{
								result = abyTemp1[0];
							}
							else if (fixedWidth == 2)
							{
								result = BitConverter.ToUInt16(abyTemp1, 0);
							}
							else if (fixedWidth == 4)
							{
								result = BitConverter.ToUInt32(abyTemp1, 0);
							}
							else
							{
								result = 0;
							}
							break;
						case DRAROVEL_DDFBinaryFormat.SInt:
							if (fixedWidth == 1)
							{
								result = (sbyte)abyTemp1[0];
							}
							else if (fixedWidth == 2)
							{
								result = BitConverter.ToInt16(abyTemp1, 0);
							}
							else if (fixedWidth == 4)
							{
								result = BitConverter.ToInt32(abyTemp1, 0);
							}
							else
							{
								result = 0;
							}
							break;
						case DRAROVEL_DDFBinaryFormat.FloatReal:
							if (fixedWidth == 4)
							{
								result = BitConverter.ToSingle(abyTemp1, 0);
							}
							else if (fixedWidth == 8)
							{
								result = BitConverter.ToDouble(abyTemp1, 0);
							}
							else
							{
								result = 0;
							}
							break;
						case DRAROVEL_DDFBinaryFormat.NotBinary:
                        case DRAROVEL_DDFBinaryFormat.FPReal:
                        case DRAROVEL_DDFBinaryFormat.FloatComplex:
							result = 0;
							break;
					}
					break;
			}
			return result;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public int GetIntData(byte[] _sourceData, int _maxBytes, ref int _consumedBytes)
		{
			byte[] abyTemp2 = new byte[8];
			int i = 0;
			int result = 0;
			switch (formatString[LorlaRel.NDK.Units.GisDefs.StringFirst() - 1])
			{
				case 'A':
				case 'C':
				case 'I':
				case 'R':
				case 'S':
					result = Borland.Delphi.Units.System.ParseInt32(module.DDFScanString(GetStringData(_sourceData, _maxBytes, ref _consumedBytes), 0, int.MaxValue), ref i);
					break;
				case 'B':
				case 'b':
					_consumedBytes = fixedWidth;
					if (!isBinaryWidthValid(_sourceData, abyTemp2.Length))
					{
						result = 0;
						break;
					}
					if (formatString[LorlaRel.NDK.Units.GisDefs.StringFirst() - 1] == 'B')
					{
						for (i = 0; i < fixedWidth; i++)
						{
							abyTemp2[fixedWidth - i - 1] = _sourceData[i];
						}
					}
					else
					{
						abyTemp2 = (byte[])Borland.Delphi.Units.System.SubArray(_sourceData, typeof(byte).TypeHandle, 0, fixedWidth);
					}
					switch (binaryFormat)
					{
						case DRAROVEL_DDFBinaryFormat.UInt:
							if (fixedWidth == 1)
							{
								result = Convert.ToInt32(abyTemp2[0]);
							}
							else if (fixedWidth == 2)
							{
								result = Convert.ToInt32(BitConverter.ToUInt16(abyTemp2, 0));
							}
							else if (fixedWidth == 4)
							{
								// An unsigned value above int.MaxValue does not fit and comes back
								// negative in an unchecked context.
								result = (int)BitConverter.ToUInt32(abyTemp2, 0);
							}
							else
							{
								result = 0;
							}
							break;
						case DRAROVEL_DDFBinaryFormat.SInt:
							if (fixedWidth == 1)
							{
								result = Convert.ToInt32((sbyte)abyTemp2[0]);
							}
							else if (fixedWidth == 2)
							{
								result = Convert.ToInt32(BitConverter.ToInt16(abyTemp2, 0));
							}
							else if (fixedWidth == 4)
							{
								result = BitConverter.ToInt32(abyTemp2, 0);
							}
							else
							{
								result = 0;
							}
							break;
						case DRAROVEL_DDFBinaryFormat.FloatReal:
							if (fixedWidth == 4)
							{
								// The cast drops the fraction, so 2.9 becomes 2 and -2.9 becomes
								// -2.
								result = (int)BitConverter.ToSingle(abyTemp2, 0);
							}
							else if (fixedWidth == 8)
							{
								result = (int)BitConverter.ToDouble(abyTemp2, 0);
							}
							else
							{
								result = 0;
							}
							break;
						case DRAROVEL_DDFBinaryFormat.NotBinary:
                        case DRAROVEL_DDFBinaryFormat.FPReal:
                        case DRAROVEL_DDFBinaryFormat.FloatComplex:
							result = 0;
							break;
					}
					break;
			}
			return result;
		}
		[Browsable(false)]
		public int Width
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				int result = 0;
				
				result = fixedWidth;
				
				return result;
			}
		}
		[Browsable(false)]
		public string Name
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				string result = null;
				
				result = subfieldName;
				
				return result;
			}
		}
		[Browsable(false)]
		public DRAROVEL_DDFDataType DataType
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				DRAROVEL_DDFDataType result = default(DRAROVEL_DDFDataType);
				
				result = dataKind;
				
				return result;
			}
		}
		[Browsable(false)]
		public string Format
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				string result = null;
				
				
				result = formatString;
				
				return result;
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		static DRAROVEL_DDFSubfieldDefn()
		{
			RuntimeHelpers.RunClassConstructor((typeof(LorlaRel.NDK.Units.GisFile8211)).TypeHandle);
		}
		private bool isBinaryWidthValid(byte[] _sourceData, int _bufferLength)
		{
			return (fixedWidth >= 0) && (fixedWidth <= _bufferLength) &&
				(_sourceData != null) && (fixedWidth <= _sourceData.Length);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static int getFormatWidth(ref ScanSupport.TextCarrier t1, DRAROVEL_DDFSubfieldDefn self, int offset)
		{
			int result = 0;
			int i;
			i = 0;
			int start = offset + LorlaRel.NDK.Units.GisDefs.StringFirst() - 1;
			while (i < LorlaRel.NDK.Units.GisDefs.StringLast(self.formatString) - start)
			{
				if (self.formatString[start + i - 1] != ')')
				{
					i++;
				}
				else
				{
					break;
				}
			}
			t1.Text = Borland.Delphi.Units.System.CopyStringPart(self.formatString, start, i);
			result = Borland.Vcl.Units.SysUtils.StrToInt(t1.Text);
			return result;
		}
		[ComVisible(false)]
		[System.CLSCompliant(false)]
		public class SubfieldDefnFactory : DRAROVEL_BaseObject.BaseObjectClassInfo
		{
			public static SubfieldDefnFactory Instance;
			[MethodImpl(MethodImplOptions.NoInlining)]
			public SubfieldDefnFactory()
				: base()
			{
				FInstanceTypeHandle = typeof(LorlaRel.NDK.DRAROVEL_DDFSubfieldDefn).TypeHandle;
				FClassParent = LorlaRel.NDK.DRAROVEL_BaseObject.BaseObjectClassInfo.BaseObjectClassInstance;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			static SubfieldDefnFactory()
			{
				// Creates the shared Instance once, then forces the outer class's static
				// constructor to run.
				Instance = new SubfieldDefnFactory();
				RuntimeHelpers.RunClassConstructor((typeof(DRAROVEL_DDFSubfieldDefn)).TypeHandle);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual object CreateInstance(DRAROVEL_DDFModule _module)
			{
				object result = null;
				
				result = new LorlaRel.NDK.DRAROVEL_DDFSubfieldDefn(_module);
				
				return result;
			}
		}
	}
}
