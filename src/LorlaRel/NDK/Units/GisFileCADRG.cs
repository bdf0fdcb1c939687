/*
 * Holds fixed values for CADRG and CIB data, plus a search over raw byte buffers. pos_EX finds a
 * string in a buffer going forward or backward. It can ignore case or match whole words only. In
 * word mode it calls SkipToCandidate to hop between words, and both methods decide where a word
 * ends by testing bytes against the shared ByteSetTable.
 */
namespace LorlaRel.NDK.Units
{
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    using App.Codes;
    using PatternSearch;

    public sealed class GisFileCADRG
	{
		public static string Path;
		/// <summary>
		/// Shared prefix of the two full version strings that follow.
		/// </summary>
		public const  string CADRG_NTIF2X_IDENTIFIER = "NITF02.";
		public const  string CADRG_NTIF20_IDENTIFIER = "NITF02.00";
		public const  string CADRG_NTIF21_IDENTIFIER = "NITF02.10";
		public const  byte CADRG_TOC_NOT_NTIF_OFFSET = 0;
		public const  byte CADRG_PRODUCT_DATA_TYPE_CADRG = 0;
		public const  byte CADRG_PRODUCT_DATA_TYPE_CIB = 1;
		public const  string CADRG_CADRG_TAG = "CADRG";
		public const  string CADRG_CIB_TAG = "CIB";
		/// <summary>
		/// These location IDs run consecutively from 128 to 153.
		/// </summary>
		public const  byte CADRG_LOC_HEADER_SECTION = 128;
		public const  byte CADRG_LOC_LOCATION_SECTION = 129;
		public const  byte CADRG_LOC_COVERAGE_SECTION = 130;
		public const  byte CADRG_LOC_COMPRESSION_SECTION = 131;
		public const  byte CADRG_LOC_COMPRESSION_LOOKUP_SUBSECTION = 132;
		public const  byte CADRG_LOC_COMPRESSION_PARAMETER_SUBSECTION = 133;
		public const  byte CADRG_LOC_COLORGRAY_SECTION_SUBHEADER = 134;
		public const  byte CADRG_LOC_COLORMAP_SUBSECTION = 135;
		public const  byte CADRG_LOC_IMAGE_DESCR_SUBHEADER = 136;
		public const  byte CADRG_LOC_IMAGE_DISPLAY_PARAM_SUBHEADER = 137;
		public const  byte CADRG_LOC_MASK_SUBSECTION = 138;
		public const  byte CADRG_LOC_COLOR_CONVERTER_SUBSECTION = 139;
		public const  byte CADRG_LOC_SPATIAL_DATA_SUBSECTION = 140;
		public const  byte CADRG_LOC_ATTRIBUTE_SECTION_SUBHEADER = 141;
		public const  byte CADRG_LOC_ATTRIBUTE_SUBSECTION = 142;
		public const  byte CADRG_LOC_EXPLICIT_AREAL_TABLE = 143;
		public const  byte CADRG_LOC_RELATED_IMAGE_SECTION_SUBHEADER = 144;
		public const  byte CADRG_LOC_RELATED_IMAGE_SUBSECTION = 145;
		public const  byte CADRG_LOC_REPLACE_UPDATE_SECTION_SUBHEADER = 146;
		public const  byte CADRG_LOC_REPLACE_UPDATE_TABLE = 147;
		public const  byte CADRG_LOC_BOUNDARY_SECTION_SUBHEADER = 148;
		public const  byte CADRG_LOC_BOUNDARY_RECTANGLE_TABLE = 149;
		public const  byte CADRG_LOC_FRAME_FILE_INDEX_SUBHEADER = 150;
		public const  byte CADRG_LOC_FRAME_FILE_INDEX_SUBSECTION = 151;
		public const  byte CADRG_LOC_COLOR_TABLE_SECTION_SUBHEADER = 152;
		public const  byte CADRG_LOC_COLOR_TABLE_INDEX_RECORD = 153;
		public const  ushort CADRG_LOC_PRODUCT_DATA_TYPE = 481;
		public const  byte CADRG_FRAME_NOT_NTIF_OFFSET = 0;
		public const  byte CADRG_COLOR_TABLE_ENTRIES = 217;
		public const  byte CADRG_FRAME_CACHE_SIZE = 10;
		public const  uint CADRG_CACHE_ENTRY_AVAILABLE = 0xffffffff;
		/// <summary>
		/// The size below is this value squared: 1536 × 1536 = 2359296.
		/// </summary>
		public const  ushort CADRG_RGBMBITMAP_DIMSIZE = 1536;
		public const  uint CADRG_RGBMBITMAP_SIZE = 2359296;
		/// <summary>
		/// The separator set: SkipToCandidate and pos_EX pass it to SetContains with a size of 32
		/// to test whether a byte is a separator.
		/// </summary>
		internal static  readonly byte[] ByteSetTable;
		
		/// <summary>
		/// Moves _pos to the next word start in the direction _chk.Kind (1 or -1), spending one
		/// _chk.Value per step. Going forward it skips the rest of the current word, then the
		/// separators. Going backward the order flips, and the final step back by one lands on the
		/// word's first byte. Example: forward, Value 5, two word bytes then two separators: _pos
		/// advances 4, Value becomes 1 and true is returned. False means the positions ran out
		/// first.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool SkipToCandidate([In] ref CodeRecord _chk, ref int _pos)
		{
			while ((_chk.Value > 0) && ((_chk.Kind == 1) ^ Borland.Delphi.Units.System.SetContains(ByteSetTable, _chk.Payload[_pos], 32)))
			{ _pos = (_pos + _chk.Kind); _chk.Value  = (_chk.Value - 1); };
			while ((_chk.Value > 0) && ((_chk.Kind == -1) ^ Borland.Delphi.Units.System.SetContains(ByteSetTable, _chk.Payload[_pos], 32)))
			{ _pos = (_pos + _chk.Kind); _chk.Value  = (_chk.Value - 1); };
			
			bool result = (_chk.Value > 0);
			
			if (_chk.Kind == -1)
			{
				_pos  = (_pos - _chk.Kind);
				_chk.Value  = (_chk.Value + 1);
			}
			
			return result;
		}
		
		/// <summary>
		/// Returns the index where _sstr starts within the first _buflen bytes of _buf, or -1.
		/// ccoForward sets the direction and ccoCaseSensitive turns off upper-casing. ccoWord
		/// requires a separator or the buffer end right after the match.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int pos_EX(byte[] _buf, int _buflen, int _startpos, int _sstrlen, string _sstr, [DefaultParameterValue(ChecksumMode.ccoForward)] ChecksumMode _options)
		{
			CodeRecord chk_rec;
			int i, pos;
			
			byte[] up_buf = null;
			chk_rec.Payload = _buf;
			up_buf = new byte[257];
			// only a non-empty buffer is searched
			if (_buflen > 0)
			{
				//eval length
				if ((_options & ChecksumMode.ccoForward) != 0)
				{
					//normal search
					chk_rec.Kind = 1;
					// Value counts the start positions at which the whole pattern still fits.
					// Example: _buflen 10, _startpos 0, _sstrlen 0 and a 3-character _sstr give
					// Value 8, trying positions 0 to 7.
					_startpos = (_startpos + _sstrlen);
					chk_rec.Value = (_buflen - _startpos - ((_sstr != null ? _sstr.Length : 0))) + 1;
					if ((chk_rec.Value < 0) || (_startpos + chk_rec.Value > _buflen))
						return -1;
				}
				else
				{
					//backward search
					chk_rec.Kind = -1;
					// The first candidate is placed so the pattern ends just before _startpos.
					// Example: _startpos 10 and a 3-character _sstr start at 7 with Value 8, going
					// down to 0.
					_startpos = (_startpos - ((_sstr != null ? _sstr.Length : 0)));
					chk_rec.Value = (_startpos + 1);
				}
				// pos in range
				if ((_startpos < 0) || (_startpos > _buflen))
					return -1;
				// index table for upper caser letters
				pos = _startpos;
				// up_buf starts as an identity map, so a case-sensitive search compares bytes
				// exactly.
				i = 0;
				do
				{
					up_buf[i] = (byte)i;
					i++;
				}
				while (i != 256);
				up_buf[256] = 0;
				//if not case sensitive THEN convert all characters to uppercase
				if ((_options & ChecksumMode.ccoCaseSensitive) == 0)
				{
					i = 0;
					do
					{
						// Each entry becomes char.ToUpper of its code, cast back to a byte.
						up_buf[i] = (byte)char.ToUpper( (char)
							up_buf[i]
						);
						i++;
					}
					while (i != 256);
					
					int first_index = 1;
					//String length
					byte sstr_len = (byte)((_sstr != null ? _sstr.Length : 0));
					// The pattern is upper-cased one character at a time; a null or empty pattern
					// skips this loop.
					i = first_index;
					if (sstr_len >= i)
					{
						sstr_len++;
						do
						{
							_sstr = _sstr.Substring(0, i-1) + char.ToUpper( _sstr[i-1] ) + _sstr.Substring(i);
							i++;
						}
						while (i != sstr_len);
					}
				}
				//findloop
				if (chk_rec.Value > 0)
				{
					do
					{
						// The first candidate, at _startpos, is tried as it is. Each later one is
						// first moved to a word start, and the search stops when the positions run
						// out.
						if (((_options & ChecksumMode.ccoWord) != 0) &&
							(pos != _startpos) && !SkipToCandidate(ref  chk_rec, ref pos))
							break;
						// find string
						i = 0;
						while (up_buf[chk_rec.Payload[pos + i]] == (byte)_sstr[(i + 1)-1])
						{
							i++;
							if (i >= ((_sstr != null ? _sstr.Length : 0)))
							//we are done
							{
								// In word mode a match counts only when the byte after it is a
								// separator or the match ends at the buffer end.
								if ( ( (_options & ChecksumMode.ccoWord) == 0) ||
								   (pos + i >= _buflen) ||       //end of records
								   Borland.Delphi.Units.System.SetContains(ByteSetTable, chk_rec.Payload[pos + i], 32) )
								return pos;
								// This leaves only the compare loop, so a word-mode match without
								// a following separator moves on to the next candidate.
								break;
							}
						}
						//check next character
						pos = (pos + chk_rec.Kind);
						chk_rec.Value = (chk_rec.Value - 1);
					}
					while (chk_rec.Value > 0);
				}
			}
			// not found
			return -1;
		}

		/// <summary>
		/// Tells whether _left is earlier than, equal to or later than _right.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static CompareResult.Relation CompareDateTime(Borland.Delphi.TDateTime _left, Borland.Delphi.TDateTime _right)
		{
			if (_left < _right)
				return CompareResult.Relation.LessThan;
			if (_right < _left)
				return CompareResult.Relation.GreaterThan;
			return CompareResult.Relation.EqualsValue;
		}

		/// <summary>
		/// Its body is empty; a call does nothing.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void EnsureLoaded()
		{
		}
	}
}
