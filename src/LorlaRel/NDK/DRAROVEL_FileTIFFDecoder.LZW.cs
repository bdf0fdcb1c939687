using System;

namespace LorlaRel.NDK
{
	/// <summary>
	/// LZW decompression of TIFF strips and tiles.
	/// </summary>
	public partial class DRAROVEL_FileTIFFDecoder
	{
		/// <summary>Decoded bytes of the strip State.CurStrip.</summary>
		private byte[] lzwStrip;

		/// <summary>
		/// Decodes row _linenr into State.LineBuffer. For a tiled image _tilenr is the tile and
		/// _linenr the row within it; otherwise (-1) the strip follows from RowsPerStrip. The
		/// whole strip is decompressed once and kept until another strip is asked for.
		/// </summary>
		/// <returns>1</returns>
		public int LZWDecodeLine(int _linenr, int _tilenr = -1)
		{
			uint strip;
			int stripline, start, cnt, spp, i;
			byte[] raw;

			if (_tilenr == -1)
			{
				strip = (uint)_linenr / State.RowsPerStrip;
				stripline = (_linenr % (int)State.RowsPerStrip);
			}
			else
			{
				strip = (uint)_tilenr;
				stripline = _linenr;
			}

			if (lzwStrip == null || State.CurStrip != strip)
			{
				raw = new byte[State.StripList[(int)strip].StripByteCounts];
				State.TiffStream.Position = State.StripList[(int)strip].StripOffsets;
				State.TiffStream.Read(ref raw, raw.Length);
				lzwStrip = LZWDecodeBuffer(raw, (int)(State.RowsPerStrip * State.RowBytes));
				State.CurStrip = strip;
			}

			start = stripline * (int)State.RowBytes;
			cnt = (int)State.RowBytes;
			if (State.LineBuffer == null || State.LineBuffer.Length < cnt)
				State.LineBuffer = GisCommonFunctions.Fit(State.LineBuffer, cnt);
			for (i = 0; i < cnt; i++)
				State.LineBuffer[i] = (start + i < lzwStrip.Length) ? lzwStrip[start + i] : (byte)0;

			// Horizontal differencing: every sample holds the difference to the same sample of
			// the pixel before it.
			if (State.HDifferencing && State.RowPixels > 0 && State.RowBytes % State.RowPixels == 0)
			{
				spp = (int)(State.RowBytes / State.RowPixels);
				for (i = spp; i < cnt; i++)
					State.LineBuffer[i] = (byte)(State.LineBuffer[i] + State.LineBuffer[i - spp]);
			}

			State.CurStripLine = stripline;
			return 1;
		}

		/// <summary>
		/// Decodes TIFF LZW data (codes of 9 to 12 bits, most significant bit first, 256 clears
		/// the table, 257 ends the data, the code width grows one code early). Decoding stops at
		/// the end code, at the end of the data or after _expected bytes.
		/// </summary>
		internal byte[] LZWDecodeBuffer(byte[] _data, int _expected)
		{
			byte[] result = new byte[Math.Max(_expected, 0)];
			int outPos = 0;
			int bitPos = 0;
			int totalBits = _data.Length * 8;
			int code, old = -1;
			byte[] entry, prev;

			if (LzwState.STable == null)
				LzwState.__Initialize__();
			ResetLzw();
			LzwState.Aborting = false;

			while (!LzwState.Aborting && bitPos + LzwState.fDimCode <= totalBits)
			{
				code = 0;
				for (int b = 0; b < LzwState.fDimCode; b++, bitPos++)
					code = (code << 1) | ((_data[bitPos >> 3] >> (7 - (bitPos & 7))) & 1);

				if (code == 257)
					break;
				if (code == 256)
				{
					ResetLzw();
					old = -1;
					continue;
				}

				if (old == -1)
				{
					if (code > 255)
						break;
					entry = LzwState.STable[code].Data;
				}
				else
				{
					prev = LzwState.STable[old].Data;
					if (code < LzwState.STableSize && LzwState.STable[code].Data != null)
					{
						entry = LzwState.STable[code].Data;
						addLzwEntry(prev, entry[0]);
					}
					else if (code == LzwState.STableSize)
					{
						addLzwEntry(prev, prev[0]);
						entry = LzwState.STable[code].Data;
					}
					else
						break;
				}

				outPos = appendLzw(ref result, outPos, entry);
				old = code;
				if (_expected > 0 && outPos >= _expected)
					break;
			}

			LzwState.OldCode = old;
			LzwState.fWPos = outPos;
			if (outPos != result.Length)
				Array.Resize(ref result, outPos);
			return result;
		}

		private void addLzwEntry(byte[] _prefix, byte _last)
		{
			int n;
			byte[] data;

			n = LzwState.STableSize;
			if (n >= 4096)
				return;
			data = new byte[_prefix.Length + 1];
			Buffer.BlockCopy(_prefix, 0, data, 0, _prefix.Length);
			data[_prefix.Length] = _last;
			LzwState.STable[n].Data = data;
			LzwState.STable[n].Dim = data.Length;
			LzwState.STableSize = n + 1;
			// One code early, as TIFF writers do: 511 -> 10 bits, 1023 -> 11, 2047 -> 12.
			if (LzwState.STableSize + 1 >= (1 << LzwState.fDimCode) && LzwState.fDimCode < 12)
				LzwState.fDimCode++;
		}

		private static int appendLzw(ref byte[] _buf, int _pos, byte[] _entry)
		{
			if (_pos + _entry.Length > _buf.Length)
				Array.Resize(ref _buf, Math.Max(_buf.Length * 2, _pos + _entry.Length));
			Buffer.BlockCopy(_entry, 0, _buf, _pos, _entry.Length);
			return _pos + _entry.Length;
		}
	}
}
