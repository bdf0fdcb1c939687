/*
 * Gathers the fixed numbers that the rest of this partial class reads TIFF and GeoTIFF data with:
 * header markers, tag codes, compression codes, GeoTIFF tag and coordinate transformation codes,
 * world file extensions and sizing limits. It also holds static state shared by every instance of
 * the class: a tag table object, two indices and a set of lookup arrays. No member here contains
 * logic. Each is either a compile-time constant or a static field whose initializer runs once
 * before the type is first used.
 */
namespace LorlaRel.NDK.Units {
	public sealed partial class GisFileTIFF {
		#region constant definitions
		#region others
		public const byte MAXPREALLOC = 8; // size multiplier for dynamic memory reallocations
		public const uint HSIZE = 119001; // size of the string hash table
		public const ushort  JPEG_TABLE_LEN = 574;
		/// <summary>
		/// The three world file extensions are alternatives for one companion file and are written
		/// in upper case, so an ordinal, case-sensitive comparison against a lower-case file name
		/// will not match them.
		/// </summary>
		public const string WORLD_FILE_EXT_TIF		       = ".TFW";
		public const string WORLD_FILE_EXT_TIF2 			   = ".TIFW";
		public const string WORLD_FILE_EXT_TIF3 			   = ".TIFFW";
		#endregion

		//********************************************************
		// TIFF tags codes and some parameters
		//********************************************************
		public const ushort TIFF_LITTLEENDIAN			= 0x4949;
		/// <summary>
		/// Each byte-order marker repeats one byte twice (0x49 0x49 or 0x4D 0x4D), so it reads the
		/// same in either byte order and can be matched before the file's endianness is known.
		/// </summary>
		public const ushort TIFF_BIGENDIAN			    = 0x4D4D;
		/// <summary>
		/// In the TIFF header the word after the byte-order marker is 42 (0x2A) for classic TIFF
		/// and 43 (0x2B) for BigTIFF, and it is read in the byte order just chosen.
		/// </summary>
		public const byte  TIFF_CONFIRM				   = 0x2A;
		public const byte  TIFF_BIGTIFFCONFIRM			= 0x2B;

		/// <summary>
		/// SubFileType, 254, fits in a byte and is declared as one, while the other tag codes
		/// exceed 255 and are declared ushort.
		/// </summary>
		public const byte  TIFF_TAG_SUBFILETYPE			 = 0xfe;
		/// <summary>
		/// These are numeric tag codes, so when a file is big-endian the two stored bytes of a tag
		/// number must be swapped before comparing, e.g. 0x100 is stored as 01 00 and read
		/// little-endian gives 0x0001.
		/// </summary>
		public const ushort TIFF_TAG_IMAGEWIDTH			  = 0x100;  
		public const ushort TIFF_TAG_IMAGELENGTH		     = 0x101;
		public const ushort TIFF_TAG_BITSPERSAMPLE		   = 0x102;
		public const ushort TIFF_TAG_COMPRESSION			= 0x103;
		public const ushort TIFF_TAG_PHOTOMETRIC			= 0x106;
		public const ushort TIFF_TAG_FILLORDER			  = 0x10a;
		/// <summary>
		/// A TIFF image is laid out either in strips, described by StripOffsets and
		/// StripByteCounts, or in tiles, described by the tile tags further down, and each offset
		/// pairs with the byte count at the same index.
		/// </summary>
		public const ushort TIFF_TAG_STRIPOFFSETS		    = 0x111;
		public const ushort TIFF_TAG_ORIENTATION			= 0x112;
		public const ushort TIFF_TAG_SAMPLESPERPIXELS		= 0x115;
		public const ushort TIFF_TAG_ROWSPERSTRIP		    = 0x116;
		public const ushort TIFF_TAG_STRIPBYTECOUNTS		 = 0x117;
		public const ushort TIFF_TAG_MINSAMPLEVAL		    = 0x118;
		public const ushort TIFF_TAG_MAXSAMPLEVAL		    = 0x119;
		public const ushort TIFF_TAG_XRESOLUTION			= 0x11a;
		public const ushort TIFF_TAG_YRESOLUTION			= 0x11b;
		public const ushort TIFF_TAG_PLANARCONFIGURATION		= 0x11c;
		public const ushort TIFF_TAG_T4OPTIONS			  = 0x124;
		public const ushort TIFF_TAG_T6OPTIONS			  = 0x125;
		public const ushort TIFF_TAG_RESOLUTIONUNIT		  = 0x128;
		public const ushort TIFF_TAG_SOFTWARE			   = 0x131;
		public const ushort TIFF_TAG_PREDICTOR			   = 0x13d;
		public const ushort TIFF_TAG_COLORMAPOFFSET		  = 0x140;
		public const ushort TIFF_TAG_SAMPLEFORMAT			= 0x153;
		public const ushort TIFF_TAG_MINSAMPLEVALUE		  = 0x154;
		public const ushort TIFF_TAG_MAXSAMPLEVALUE		  = 0x155;
		public const ushort TIFF_TAG_JPEGTABLES			  = 0x15b;
		public const ushort TIFF_TAG_YCbCrSUBSAMPLING		= 0x212;

		/// <summary>
		/// Compression codes that fit in a byte are declared byte. PackBits (0x8005 = 32773) and
		/// the second Deflate code (0x80b2 = 32946) exceed 255 and so are ushort.
		/// </summary>
		public const byte  TIFF_COMPRESSION_NONE			 = 0x1;
		public const byte  TIFF_COMPRESSION_CCITTRLE		  = 0x2;
		public const byte  TIFF_COMPRESSION_CCITTFAX4		= 0x4;
		public const byte  TIFF_COMPRESSION_LZW			  = 0x5;
		public const byte  TIFF_COMPRESSION_JPEG			 = 0x7;
		public const byte  TIFF_COMPRESSION__ADOBE_DEFLATE   = 0x8;
		public const ushort TIFF_COMPRESSION__DEFLATE		= 0x80b2;
		public const ushort TIFF_COMPRESSION_PACKBITS		= 0x8005;

		/// <summary>
		/// Decimal values are TileWidth 322, TileLength 323, TileOffsets 324 and TileByteCounts
		/// 325, which take the place of the strip tags for tiled images.
		/// </summary>
		public const ushort TIFF_TAG_TILEWIDTH			   = 0x142;
		public const ushort TIFF_TAG_TILELENGTH			  = 0x143;
		public const ushort TIFF_TAG_TILEOFFSETS			 = 0x144;
		public const ushort TIFF_TAG_TILEBYTECOUNT		   = 0x145;
		/// <summary>
		/// 0x152 = 338. It lists the samples per pixel beyond those the photometric interpretation
		/// implies.
		/// </summary>
		public const ushort TIFF_TAG_EXTRASAMPLES			= 0x152; 

		/// <summary>
		/// GeoTIFF private tag numbers in decimal are ModelPixelScale 33550, ModelTiepoint 33922
		/// and ModelTransformation 34264.
		/// </summary>
		public const ushort GEOTIFF_TAG_MODELPIXELSCALE	  = 0x830E;
		public const ushort GEOTIFF_TAG_MODELTIEPOINT	    = 0x8482;
		public const ushort GEOTIFF_TAG_MODELTRANFORMATION   = 0x85D8;
		/// <summary>
		/// GeoKeyDirectory (34735) is followed by GeoDoubleParams (34736) and GeoAsciiParams
		/// (34737). A key entry whose location field names one of those two tags takes its value
		/// from that tag rather than inline.
		/// </summary>
		public const ushort GEOTIFF_TAG_GEOKEYDIRECTORY	  = 0x87AF;
		public const ushort GEOTIFF_TAG_GEODOUBLEPARAMS	  = 0x87B0;
		public const ushort GEOTIFF_TAG_GEOASCIIPARAMS	   = 0x87B1;

		/// <summary>
		/// The coordinate transformation codes run from 1 to 27 with no gaps, so all of them fit in
		/// a byte and can index a 28-slot array directly.
		/// </summary>
		public const byte CT_TRANSVERSEMERCATOR			         = 1;
		public const byte CT_TRANSVERSEMERCATOR_MODIFIED_ALASKA  = 2;
		public const byte CT_OBLIQUEMERCATOR				         = 3;
		public const byte CT_OBLIQUEMERCATOR_LABORDE		         = 4;
		public const byte CT_OBLIQUEMERCATOR_ROSENMUND		     = 5;
		public const byte CT_OBLIQUEMERCATOR_SPHERICAL		     = 6;
		public const byte CT_MERCATOR						     = 7;
		public const byte CT_LAMBERTCONFCONIC_2SP			     = 8;
		public const byte CT_LAMBERTCONFCONIC_1SP			     = 9;
		public const byte CT_LAMBERTAZIMEQUALAREA			     = 10;
		public const byte CT_ALBERSEQUERAREA				         = 11;
		public const byte CT_AZIMUTHALEQUIDISTANT			     = 12;
		public const byte CT_EQUIDISTANTCONIC				     = 13;
		public const byte CT_STEREOGRAPHIC					     = 14;
		public const byte CT_POLARSTEREOGRAPHIC				     = 15;
		public const byte CT_OBLIQUESTEREOGRAPHIC			     = 16;
		public const byte CT_EQUIRECTANGULAR					 = 17;
		public const byte CT_CASSINISOLDNER					     = 18;
		public const byte CT_GNOMONIC						     = 19;
		public const byte CT_MILLERCYLINDRICAL				     = 20;
		public const byte CT_ORTHOGRAPHIC					     = 21;
		public const byte CT_POLYCONIC						     = 22;
		public const byte CT_ROBINSON						     = 23;
		public const byte CT_SINUSOIDAL						     = 24;
		public const byte CT_VANDERGRINTEN					     = 25;
		public const byte CT_NEWZEALANDMAPGRID				     = 26;
		public const byte CT_TRANSVMERCATOR_SOUTHORIENTED	     = 27;
		#endregion

		#region private variables

		/// <summary>
		/// A single static tag table shared by every instance and thread in the process. It is
		/// created when the type initializes, and a reassignment made through any instance is seen
		/// by all others.
		/// </summary>
		internal static TiffTags.TiffTagTable ActiveDecoder = new TiffTags.TiffTagTable();
		/// <summary>
		/// TableIndex and ImageIndex are static and writable, start at 0, and are likewise shared
		/// across all instances rather than kept per file.
		/// </summary>
		internal static int TableIndex = 0;
		internal static int ImageIndex = 0;
		/// <summary>
		/// It holds 256 ushort entries, eight per row. Being readonly fixes only the array
		/// reference, so the elements of this and the other tables can still be overwritten, and
		/// any such write affects every user of the class.
		/// </summary>
		internal static readonly ushort[] WordTableA = {
			0x0000, 0xc0c1, 0xc181, 0x0140, 0xc301, 0x03c0, 0x0280, 0xc241,
			0xc601, 0x06c0, 0x0780, 0xc741, 0x0500, 0xc5c1, 0xc481, 0x0440,
			0xcc01, 0x0cc0, 0x0d80, 0xcd41, 0x0f00, 0xcfc1, 0xce81, 0x0e40,
			0x0a00, 0xcac1, 0xcb81, 0x0b40, 0xc901, 0x09c0, 0x0880, 0xc841,
			0xd801, 0x18c0, 0x1980, 0xd941, 0x1b00, 0xdbc1, 0xda81, 0x1a40,
			0x1e00, 0xdec1, 0xdf81, 0x1f40, 0xdd01, 0x1dc0, 0x1c80, 0xdc41,
			0x1400, 0xd4c1, 0xd581, 0x1540, 0xd701, 0x17c0, 0x1680, 0xd641,
			0xd201, 0x12c0, 0x1380, 0xd341, 0x1100, 0xd1c1, 0xd081, 0x1040,
			0xf001, 0x30c0, 0x3180, 0xf141, 0x3300, 0xf3c1, 0xf281, 0x3240,
			0x3600, 0xf6c1, 0xf781, 0x3740, 0xf501, 0x35c0, 0x3480, 0xf441,
			0x3c00, 0xfcc1, 0xfd81, 0x3d40, 0xff01, 0x3fc0, 0x3e80, 0xfe41,
			0xfa01, 0x3ac0, 0x3b80, 0xfb41, 0x3900, 0xf9c1, 0xf881, 0x3840,
			0x2800, 0xe8c1, 0xe981, 0x2940, 0xeb01, 0x2bc0, 0x2a80, 0xea41,
			0xee01, 0x2ec0, 0x2f80, 0xef41, 0x2d00, 0xedc1, 0xec81, 0x2c40,
			0xe401, 0x24c0, 0x2580, 0xe541, 0x2700, 0xe7c1, 0xe681, 0x2640,
			0x2200, 0xe2c1, 0xe381, 0x2340, 0xe101, 0x21c0, 0x2080, 0xe041,
			0xa001, 0x60c0, 0x6180, 0xa141, 0x6300, 0xa3c1, 0xa281, 0x6240,
			0x6600, 0xa6c1, 0xa781, 0x6740, 0xa501, 0x65c0, 0x6480, 0xa441,
			0x6c00, 0xacc1, 0xad81, 0x6d40, 0xaf01, 0x6fc0, 0x6e80, 0xae41,
			0xaa01, 0x6ac0, 0x6b80, 0xab41, 0x6900, 0xa9c1, 0xa881, 0x6840,
			0x7800, 0xb8c1, 0xb981, 0x7940, 0xbb01, 0x7bc0, 0x7a80, 0xba41,
			0xbe01, 0x7ec0, 0x7f80, 0xbf41, 0x7d00, 0xbdc1, 0xbc81, 0x7c40,
			0xb401, 0x74c0, 0x7580, 0xb541, 0x7700, 0xb7c1, 0xb681, 0x7640,
			0x7200, 0xb2c1, 0xb381, 0x7340, 0xb101, 0x71c0, 0x7080, 0xb041,
			0x5000, 0x90c1, 0x9181, 0x5140, 0x9301, 0x53c0, 0x5280, 0x9241,
			0x9601, 0x56c0, 0x5780, 0x9741, 0x5500, 0x95c1, 0x9481, 0x5440,
			0x9c01, 0x5cc0, 0x5d80, 0x9d41, 0x5f00, 0x9fc1, 0x9e81, 0x5e40,
			0x5a00, 0x9ac1, 0x9b81, 0x5b40, 0x9901, 0x59c0, 0x5880, 0x9841,
			0x8801, 0x48c0, 0x4980, 0x8941, 0x4b00, 0x8bc1, 0x8a81, 0x4a40,
			0x4e00, 0x8ec1, 0x8f81, 0x4f40, 0x8d01, 0x4dc0, 0x4c80, 0x8c41,
			0x4400, 0x84c1, 0x8581, 0x4540, 0x8701, 0x47c0, 0x4680, 0x8641,
			0x8201, 0x42c0, 0x4380, 0x8341, 0x4100, 0x81c1, 0x8081, 0x4040
		};
		/// <summary>
		/// ByteTableA, ByteTableB and ByteTableE hold the same eight values in the same order, yet
		/// each is a separate array, so a change to one is not seen through the others.
		/// </summary>
		internal static readonly byte[] ByteTableA = { 8, 16, 128, 64, 4, 32, 2, 1 };
		internal static readonly byte[] ByteTableB = { 8, 16, 128, 64, 4, 32, 2, 1 };
		/// <summary>
		/// It holds 64 entries laid out as four rows of sixteen.
		/// </summary>
		internal static readonly byte[] ByteTableC = {
			0, 2, 3, 1, 1, 3, 2, 0, 0, 2, 3, 1, 1, 3, 2, 0,
			3, 1, 0, 2, 2, 0, 1, 3, 3, 1, 0, 2, 2, 0, 1, 3,
			2, 0, 1, 3, 3, 1, 0, 2, 2, 0, 1, 3, 3, 1, 0, 2,
			1, 3, 2, 0, 0, 2, 3, 1, 1, 3, 2, 0, 0, 2, 3, 1
		};
		/// <summary>
		/// It holds sixteen entries, one for each value of a four-bit index.
		/// </summary>
		internal static readonly byte[] ByteTableD = {
			0, 8, 4, 12, 2, 10, 6, 14, 1, 9, 5, 13, 3, 11, 7, 15
		};
		/// <summary>
		/// It holds 48 entries. From index 16 onward every even index holds 0xffff and every odd
		/// index holds a value from the first sixteen, e.g. index 19 holds 0x0001, the same as
		/// index 1.
		/// </summary>
		internal static readonly ushort[] WordTableB = {
			0x0000, 0x0001, 0x0010, 0x0011, 0x0100, 0x0101, 0x0110, 0x0111,
			0x1000, 0x1001, 0x1010, 0x1011, 0x1100, 0x1101, 0x1110, 0x1111,
			0xffff, 0x0000, 0xffff, 0x0001, 0xffff, 0x0010, 0xffff, 0x0011,
			0xffff, 0x0100, 0xffff, 0x0101, 0xffff, 0x0110, 0xffff, 0x0111,
			0xffff, 0x1000, 0xffff, 0x1001, 0xffff, 0x1010, 0xffff, 0x1011,
			0xffff, 0x1100, 0xffff, 0x1101, 0xffff, 0x1110, 0xffff, 0x1111
		};
		internal static readonly byte[] ByteTableE = { 8, 16, 128, 64, 4, 32, 2, 1 };
		/// <summary>
		/// The rows in the source are not all the same width, so an element's index cannot be
		/// worked out as row times twenty plus column from the layout.
		/// </summary>
		internal static readonly byte[] ByteTableF = {
			0, 15, 14, 8, 12, 4, 2, 1, 11, 7, 5, 3, 6, 9, 10, 13, 15, 0, 8, 14,
			4, 12, 1, 2, 7, 11, 3, 5, 9, 6, 13, 10, 14, 8, 0, 15, 2, 1, 12, 4,
			5, 3, 11, 7, 10, 13, 9, 6, 8, 12, 15, 0, 1, 2, 4, 14, 3, 5, 7, 11,
			6, 9, 13, 10, 12, 4, 0, 2, 15, 14, 1, 8, 5, 7, 3, 11, 9, 6, 10, 13,
			4, 2, 1, 0, 12, 8, 14, 15, 7, 5, 3, 11, 13, 10, 6, 9, 2, 1, 12, 4,
			0, 15, 14, 8, 3, 11, 7, 5, 9, 6, 13, 10, 15, 14, 8, 12, 4, 0, 2, 1,
			11, 7, 5, 3, 6, 9, 10, 13, 1, 2, 4, 12, 8, 0, 15, 14, 5, 3, 11, 7,
			10, 13, 9, 6, 14, 8, 12, 4, 0, 2, 1, 15, 7, 5, 3, 11, 13, 10, 6, 9,
			8, 12, 15, 14, 2, 1, 0, 4, 3, 11, 7, 5, 6, 9, 13, 10, 12, 4, 0, 2,
			1, 15, 14, 8, 11, 7, 5, 3, 9, 6, 10, 13, 4, 2, 1, 0, 12, 8, 15, 14,
			7, 5, 3, 11, 13, 10, 6, 9, 2, 1, 12, 4, 14, 8, 13, 0, 15, 12, 11,
			2, 7, 9, 3, 6, 5, 1, 10, 8, 13, 0, 15, 12, 4, 14, 2, 1, 7, 11, 3,
			9, 6, 5, 10, 13, 15, 4, 0, 2, 1, 12, 8, 14, 11, 7, 3, 5, 6, 9, 10,
			1, 12, 8, 0, 15, 14, 2, 4, 3, 7, 5, 9, 6, 13, 10, 8, 13, 0, 15, 12,
			4, 14, 2, 1, 5, 3, 7, 11, 6, 9, 13, 10, 15, 12, 4, 14, 2, 1, 8, 0,
			7, 5, 3, 11, 9, 6, 10, 13, 4, 14, 2, 1, 12, 8, 0, 15, 3, 7, 5, 11,
			6, 9, 13, 10, 14, 2, 1, 12, 4, 0, 15, 8, 5, 3, 7, 11, 13, 10, 6, 9,
			13, 10, 12, 4, 0, 2, 15, 14, 1, 5, 3, 11, 7, 9, 6, 10, 13, 12, 4, 0,
			2, 1, 15, 14, 8, 3, 7, 5, 11, 6, 9, 13, 10, 2, 1, 12, 4, 0, 15, 8,
			14, 7, 5, 3, 11, 9, 6, 10, 13, 4, 0, 2, 1, 12, 8, 14, 15, 5, 3, 7,
			11, 13, 6, 9, 1, 12, 4, 0, 2, 15, 14, 8, 3, 11, 7, 5, 6, 9, 10, 13,
			12, 4, 0, 2, 1, 15, 14, 8, 11, 7, 5, 3, 9, 6, 10, 13, 4, 2, 1, 0,
			12, 8, 15, 14, 7, 5, 3, 11, 10, 13, 9, 6, 2, 1, 12, 4, 0, 15, 8, 14,
			5, 3, 7, 11, 6, 9, 13, 10, 1, 12, 4, 0, 2, 15, 14, 8, 3, 7, 5, 11,
			9, 6, 10, 13, 12, 4, 0, 2, 1, 15, 14, 8, 7, 5, 3, 11, 6, 9, 13, 10,
			4, 2, 1, 0, 12, 8, 15, 14, 5, 3, 7, 11, 13, 10, 6, 9, 2, 1, 12, 4,
			0, 15, 8, 14, 3, 7, 5, 11, 9, 6, 10, 13, 8, 12, 15, 14, 1, 2, 0, 4,
			7, 5, 3, 11, 9, 6, 10, 13, 12, 4, 0, 2, 1, 15, 14, 8, 11, 7, 5, 3,
			6, 9, 10, 13, 4, 2, 1, 0, 12, 8, 15, 14, 5, 3, 7, 11, 10, 13, 9, 6,
			1, 12, 4, 0, 2, 15, 14, 8, 3, 7, 5, 11, 13, 10, 6, 9, 15, 14, 8, 12,
			4, 0, 2, 1, 7, 5, 3, 11, 9, 6, 10, 13, 14, 8, 12, 4, 0, 2, 1, 15,
			5, 3, 7, 11, 6, 9, 13, 10, 8, 12, 15, 14, 2, 1, 0, 4, 3, 11, 7, 5,
			6, 9, 13, 10, 12, 4, 0, 2, 1, 15, 14, 8, 11, 7, 5, 3, 9, 6, 10, 13,
			4, 2, 1, 0, 12, 8, 15, 14, 7, 5, 3, 11, 10, 13, 9, 6, 2, 1, 12, 4,
			0, 15, 14, 8, 3, 11, 7, 5, 13, 10, 6, 9, 15, 14, 8, 12, 4, 0, 2, 1,
			7, 5, 3, 11, 9, 6, 10, 13, 14, 8, 12, 4, 0, 2, 1, 15, 5, 3, 7, 11,
			6, 9, 13, 10, 8, 12, 15, 14, 2, 1, 0, 4, 3, 11, 7, 5, 6, 9, 13, 10,
			12, 4, 0, 2, 1, 15, 14, 8, 11, 7, 5, 3, 9, 6, 10, 13, 4, 2, 1, 0,
			12, 8, 15, 14, 7, 5, 3, 11, 10, 13, 9, 6, 2, 1, 12, 4, 0, 15, 8, 14
		};
		/// <summary>
		/// This field is declared without an initializer. As a static readonly field it can only be
		/// assigned by a static constructor of this class, and it reads as null until one does.
		/// </summary>
		internal static readonly ushort[] WordTableC;
		/// <summary>
		/// It holds sixteen entries in two runs of eight.
		/// </summary>
		internal static readonly byte[] ByteTableG = {
			255, 254, 252, 248, 240, 224, 192, 128, 254, 253, 251, 247, 239, 223,
			191, 127
		};
		/// <summary>
		/// It holds eight entries whose largest value, 127, fits in a byte.
		/// </summary>
		internal static readonly byte[] ByteTableH = { 0, 1, 3, 7, 15, 31, 63, 127 };
		/// <summary>
		/// It holds 38 entries whose largest value is 54, although the element type is ushort.
		/// </summary>
		internal static readonly ushort[] WordTableD = {
			0, 0, 3, 2, 6, 6, 5, 4, 12, 12, 15, 14, 10, 10, 9, 8, 24, 24, 27, 26,
			30, 30, 29, 28, 20, 20, 23, 22, 18, 18, 17, 16, 48, 48, 51, 50, 54, 54
		};
		#endregion
	}
}
