using System;
using System.Runtime.InteropServices;

using Borland.Vcl;

namespace LorlaRel.NDK
{
	/// <summary>
	/// Readers of the fixed-size records of the CADRG (RPF) table of contents and frame files.
	/// Every Read takes the bytes in file order as they are; the decoder swaps multi-byte values
	/// afterwards when the file's byte order differs from the machine's.
	/// </summary>
	internal static class CadrgRead
	{
		public static byte U8(TStream _s)
		{
			byte[] b = Bytes(_s, 1);
			return b[0];
		}

		public static ushort U16(TStream _s)
		{
			return BitConverter.ToUInt16(Bytes(_s, 2), 0);
		}

		public static uint U32(TStream _s)
		{
			return BitConverter.ToUInt32(Bytes(_s, 4), 0);
		}

		public static double F64(TStream _s)
		{
			return BitConverter.ToDouble(Bytes(_s, 8), 0);
		}

		public static byte[] Bytes(TStream _s, int _count)
		{
			byte[] b = new byte[_count];
			_s.ReadBuffer(b, _count);
			return b;
		}
	}

	/// <summary>
	/// RPF header section (48 bytes).
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct DRAROVEL_FileCADRG_HeaderRec
	{
		/// <summary>Byte order of the file: 0 big endian, otherwise little endian.</summary>
		public byte Endian;
		public ushort HeaderSectionLength;
		public byte[] FileName;
		public byte NewRepUpIndicator;
		public byte[] GovernSpecNumber;
		public byte[] GovernSpecDate;
		public byte SecurityClassification;
		public byte[] SecurityCountryCode;
		public byte[] SecurityReleaseMarking;
		/// <summary>Offset of the location section.</summary>
		public uint LocationPhysical;

		public void __Initialize__()
		{
			FileName = new byte[12];
			GovernSpecNumber = new byte[15];
			GovernSpecDate = new byte[8];
			SecurityCountryCode = new byte[2];
			SecurityReleaseMarking = new byte[2];
		}

		public void Read(TStream _s)
		{
			Endian = CadrgRead.U8(_s);
			HeaderSectionLength = CadrgRead.U16(_s);
			FileName = CadrgRead.Bytes(_s, 12);
			NewRepUpIndicator = CadrgRead.U8(_s);
			GovernSpecNumber = CadrgRead.Bytes(_s, 15);
			GovernSpecDate = CadrgRead.Bytes(_s, 8);
			SecurityClassification = CadrgRead.U8(_s);
			SecurityCountryCode = CadrgRead.Bytes(_s, 2);
			SecurityReleaseMarking = CadrgRead.Bytes(_s, 2);
			LocationPhysical = CadrgRead.U32(_s);
		}
	}

	/// <summary>
	/// One entry of the location section: component id, its length and its offset in the file.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct DRAROVEL_FileCADRG_ComponentLocationRec
	{
		public ushort ID;
		public uint Length;
		public uint Location;
	}

	/// <summary>
	/// Boundary rectangle section subheader (8 bytes).
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct DRAROVEL_FileCADRG_BoundaryLocationRec
	{
		public uint TableOffset;
		public ushort NumberOfRecords;
		public ushort RecordLength;

		public void Read(TStream _s)
		{
			TableOffset = CadrgRead.U32(_s);
			NumberOfRecords = CadrgRead.U16(_s);
			RecordLength = CadrgRead.U16(_s);
		}
	}

	/// <summary>
	/// One boundary rectangle record (132 bytes): the product, its scale and the geographic
	/// rectangle covered by a grid of frames.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct DRAROVEL_FileCADRG_BoundaryRectangleRec
	{
		public byte[] ProductDataType;
		public byte[] CompressionRatio;
		public byte[] ScaleOrResolution;
		public byte Zone;
		public byte[] Producer;
		public double NWUpperLeftLatitude;
		public double NWUpperLeftLongitude;
		public double SWLowerLeftLatitude;
		public double SWLowerLeftLongitude;
		public double NEUpperRightLatitude;
		public double NEUpperRightLongitude;
		public double SELowerRightLatitude;
		public double SELowerRightLongitude;
		public double NSVerticalResolution;
		public double EWHorizontalResolution;
		public double LatitudeVerticalInterval;
		public double LongitudeHorizontalInterval;
		public uint NumberOfFramesNS;
		public uint NumberOfFramesEW;

		public void __Initialize__()
		{
			ProductDataType = new byte[5];
			CompressionRatio = new byte[5];
			ScaleOrResolution = new byte[12];
			Producer = new byte[5];
		}

		public void Read(TStream _s)
		{
			ProductDataType = CadrgRead.Bytes(_s, 5);
			CompressionRatio = CadrgRead.Bytes(_s, 5);
			ScaleOrResolution = CadrgRead.Bytes(_s, 12);
			Zone = CadrgRead.U8(_s);
			Producer = CadrgRead.Bytes(_s, 5);
			NWUpperLeftLatitude = CadrgRead.F64(_s);
			NWUpperLeftLongitude = CadrgRead.F64(_s);
			SWLowerLeftLatitude = CadrgRead.F64(_s);
			SWLowerLeftLongitude = CadrgRead.F64(_s);
			NEUpperRightLatitude = CadrgRead.F64(_s);
			NEUpperRightLongitude = CadrgRead.F64(_s);
			SELowerRightLatitude = CadrgRead.F64(_s);
			SELowerRightLongitude = CadrgRead.F64(_s);
			NSVerticalResolution = CadrgRead.F64(_s);
			EWHorizontalResolution = CadrgRead.F64(_s);
			LatitudeVerticalInterval = CadrgRead.F64(_s);
			LongitudeHorizontalInterval = CadrgRead.F64(_s);
			NumberOfFramesNS = CadrgRead.U32(_s);
			NumberOfFramesEW = CadrgRead.U32(_s);
		}
	}

	/// <summary>
	/// Coverage section of a frame file (96 bytes): the corners and resolution of the frame.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct DRAROVEL_FileCADRG_CoverageRec
	{
		public double NWUpperLeftLatitude;
		public double NWUpperLeftLongitude;
		public double SWLowerLeftLatitude;
		public double SWLowerLeftLongitude;
		public double NEUpperRightLatitude;
		public double NEUpperRightLongitude;
		public double SELowerRightLatitude;
		public double SELowerRightLongitude;
		public double NSVerticalResolution;
		public double EWHorizontalResolution;
		public double LatitudeVerticalInterval;
		public double LongitudeHorizontalInterval;

		public void Read(TStream _s)
		{
			NWUpperLeftLatitude = CadrgRead.F64(_s);
			NWUpperLeftLongitude = CadrgRead.F64(_s);
			SWLowerLeftLatitude = CadrgRead.F64(_s);
			SWLowerLeftLongitude = CadrgRead.F64(_s);
			NEUpperRightLatitude = CadrgRead.F64(_s);
			NEUpperRightLongitude = CadrgRead.F64(_s);
			SELowerRightLatitude = CadrgRead.F64(_s);
			SELowerRightLongitude = CadrgRead.F64(_s);
			NSVerticalResolution = CadrgRead.F64(_s);
			EWHorizontalResolution = CadrgRead.F64(_s);
			LatitudeVerticalInterval = CadrgRead.F64(_s);
			LongitudeHorizontalInterval = CadrgRead.F64(_s);
		}
	}

	/// <summary>
	/// Frame file index section subheader (13 bytes).
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct DRAROVEL_FileCADRG_FrameLocationRec
	{
		public byte SecurityClassification;
		public uint TableOffset;
		public uint NumberOfFrameFileRecords;
		public ushort NumberOfpathNameRecords;
		public ushort FrameFileRecordLength;

		public void Read(TStream _s)
		{
			SecurityClassification = CadrgRead.U8(_s);
			TableOffset = CadrgRead.U32(_s);
			NumberOfFrameFileRecords = CadrgRead.U32(_s);
			NumberOfpathNameRecords = CadrgRead.U16(_s);
			FrameFileRecordLength = CadrgRead.U16(_s);
		}
	}

	/// <summary>
	/// One frame file index record (33 bytes): where a frame file lies in the frame grid of a
	/// boundary rectangle, its directory and its name.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct DRAROVEL_FileCADRG_FrameFileIndexRec
	{
		public ushort BoundaryRectangleNumber;
		/// <summary>Row of the frame; row 0 is the southernmost.</summary>
		public ushort FrameLocationRowNumber;
		public ushort FrameLocationColumnNumber;
		public uint PathnameRecordOffset;
		public byte[] FrameFileName;
		public byte[] GeographicLocation;
		public byte SecurityClassification;
		public byte[] SecurityCountryCode;
		public byte[] SecurityReleaseMarking;

		public void __Initialize__()
		{
			FrameFileName = new byte[12];
			GeographicLocation = new byte[6];
			SecurityCountryCode = new byte[2];
			SecurityReleaseMarking = new byte[2];
		}

		public void Read(TStream _s)
		{
			BoundaryRectangleNumber = CadrgRead.U16(_s);
			FrameLocationRowNumber = CadrgRead.U16(_s);
			FrameLocationColumnNumber = CadrgRead.U16(_s);
			PathnameRecordOffset = CadrgRead.U32(_s);
			FrameFileName = CadrgRead.Bytes(_s, 12);
			GeographicLocation = CadrgRead.Bytes(_s, 6);
			SecurityClassification = CadrgRead.U8(_s);
			SecurityCountryCode = CadrgRead.Bytes(_s, 2);
			SecurityReleaseMarking = CadrgRead.Bytes(_s, 2);
		}
	}

	/// <summary>
	/// One pathname record: its offset in the frame file index section and the directory name.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct DRAROVEL_FileCADRG_PathnameRec
	{
		public uint Offset;
		public ushort Length;
		public byte[] Path;
	}

	/// <summary>
	/// Compression section subheader (6 bytes).
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct DRAROVEL_FileCADRG_CompressionHeaderRec
	{
		public ushort CompressionAlgorithmId;
		public ushort NumberOfCompressionLookupOffsetRecords;
		public ushort NumberOfCompressionParameterOffsetRecords;

		public void Read(TStream _s)
		{
			CompressionAlgorithmId = CadrgRead.U16(_s);
			NumberOfCompressionLookupOffsetRecords = CadrgRead.U16(_s);
			NumberOfCompressionParameterOffsetRecords = CadrgRead.U16(_s);
		}
	}

	/// <summary>
	/// One compression lookup offset record (14 bytes).
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct DRAROVEL_FileCADRG_CompressionLookupRecord
	{
		public ushort LookupTableId;
		public uint NumberOfLookupRecords;
		public ushort NumberOfValues;
		public ushort LookupValueBitLength;
		public uint LookupTableOffset;

		public void Read(TStream _s)
		{
			LookupTableId = CadrgRead.U16(_s);
			NumberOfLookupRecords = CadrgRead.U32(_s);
			NumberOfValues = CadrgRead.U16(_s);
			LookupValueBitLength = CadrgRead.U16(_s);
			LookupTableOffset = CadrgRead.U32(_s);
		}
	}

	/// <summary>
	/// Image description subheader (28 bytes).
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct DRAROVEL_FileCADRG_ImageDescriptionHeaderRec
	{
		public ushort NumberOfSpectralGroups;
		public ushort NumberOfSubframeTables;
		public ushort NumberOfSpectralBandTables;
		public ushort NumberOfSpectralBandLinesPerImageRow;
		public ushort NumberOfSubframesEastWestDirection;
		public ushort NumberOfSubframesNorthSouthDirection;
		public uint NumberOfOutputColumnsPerSubframe;
		public uint NumberOfOutputRowsPerSubframe;
		public uint SubframeMaskTableOffset;
		public uint TransparencyMaskTableOffset;

		public void Read(TStream _s)
		{
			NumberOfSpectralGroups = CadrgRead.U16(_s);
			NumberOfSubframeTables = CadrgRead.U16(_s);
			NumberOfSpectralBandTables = CadrgRead.U16(_s);
			NumberOfSpectralBandLinesPerImageRow = CadrgRead.U16(_s);
			NumberOfSubframesEastWestDirection = CadrgRead.U16(_s);
			NumberOfSubframesNorthSouthDirection = CadrgRead.U16(_s);
			NumberOfOutputColumnsPerSubframe = CadrgRead.U32(_s);
			NumberOfOutputRowsPerSubframe = CadrgRead.U32(_s);
			SubframeMaskTableOffset = CadrgRead.U32(_s);
			TransparencyMaskTableOffset = CadrgRead.U32(_s);
		}
	}

	/// <summary>
	/// Image display parameters subheader (9 bytes).
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct DRAROVEL_FileCADRG_ImageDisplayParametersHeaderRec
	{
		public uint NumberOfImageRows;
		public uint NumberOfImageCodesPerRow;
		public byte ImageCodeBitLength;

		public void Read(TStream _s)
		{
			NumberOfImageRows = CadrgRead.U32(_s);
			NumberOfImageCodesPerRow = CadrgRead.U32(_s);
			ImageCodeBitLength = CadrgRead.U8(_s);
		}
	}

	/// <summary>
	/// Colour/grayscale section subheader (14 bytes).
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct DRAROVEL_FileCADRG_ColorHeaderRec
	{
		public byte NumberOfColorOffsetRecords;
		public byte NumberOfColorConverterOffsetRecords;
		public byte[] ExternalColorFileName;

		public void __Initialize__()
		{
			ExternalColorFileName = new byte[12];
		}

		public void Read(TStream _s)
		{
			NumberOfColorOffsetRecords = CadrgRead.U8(_s);
			NumberOfColorConverterOffsetRecords = CadrgRead.U8(_s);
			ExternalColorFileName = CadrgRead.Bytes(_s, 12);
		}
	}

	/// <summary>
	/// Colormap subsection header (6 bytes).
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct DRAROVEL_FileCADRG_ColorMapHeaderRec
	{
		public uint ColorMapOffsetTableOffset;
		public ushort ColorOffsetRecordLength;

		public void Read(TStream _s)
		{
			ColorMapOffsetTableOffset = CadrgRead.U32(_s);
			ColorOffsetRecordLength = CadrgRead.U16(_s);
		}
	}

	/// <summary>
	/// One colour/grayscale offset record (17 bytes).
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct DRAROVEL_FileCADRG_ColorOffsetRec
	{
		public ushort ColorTableId;
		public uint NumberOfColorRecords;
		public byte ColorElementLength;
		public ushort HistogramRecordLength;
		public uint ColorTableOffset;
		public uint HistogramTableOffset;

		public void Read(TStream _s)
		{
			ColorTableId = CadrgRead.U16(_s);
			NumberOfColorRecords = CadrgRead.U32(_s);
			ColorElementLength = CadrgRead.U8(_s);
			HistogramRecordLength = CadrgRead.U16(_s);
			ColorTableOffset = CadrgRead.U32(_s);
			HistogramTableOffset = CadrgRead.U32(_s);
		}
	}

	/// <summary>
	/// One colour of a frame's colour table, and one pixel of an RGBM frame bitmap.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct DRAROVEL_FileCADRG_RGBMRec
	{
		public byte Red;
		public byte Green;
		public byte Blue;
		public byte Monochrome;

		/// <summary>
		/// Reads a 4-byte colour record: red, green, blue and monochrome.
		/// </summary>
		public void Read(TStream _s)
		{
			byte[] b = CadrgRead.Bytes(_s, 4);
			Red = b[0];
			Green = b[1];
			Blue = b[2];
			Monochrome = b[3];
		}
	}

	/// <summary>
	/// A frame held in the decoder's cache: the 6 x 6 subframes of 256 x 256 pixels as 12-bit
	/// codes (6144 bytes each), the four lookup tables turning a code into 4 x 4 colour indexes,
	/// and the colour table.
	/// </summary>
	[StructLayout(LayoutKind.Auto)]
	public struct DRAROVEL_FileCADRG_Frame
	{
		public bool IsFrameValid;
		/// <summary>Frame file index of the cached frame; uint.MaxValue marks a free slot.</summary>
		public uint FrameFileIndexID;
		public DRAROVEL_FileCADRG_CoverageRec Coverage;
		public byte[] CompressionTable;
		public bool AllSubframesPresent;
		public bool[,] SubFrameMasked;
		public byte[] SubFrameData;
		public byte NumberOfColors;
		public DRAROVEL_FileCADRG_RGBMRec[] ColorTable;

		public void __Initialize__()
		{
			CompressionTable = new byte[4 * 16384];
			SubFrameMasked = new bool[6, 6];
			SubFrameData = new byte[36 * 6144];
			ColorTable = new DRAROVEL_FileCADRG_RGBMRec[217];
			FrameFileIndexID = uint.MaxValue;
		}
	}
}
