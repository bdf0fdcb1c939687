using System;
using System.Runtime.InteropServices;

using LorlaRel.NDK;
using LorlaRel.NDK.Units;

namespace CadrgRendering
{
	/// <summary>
	/// One sublayer of a CADRG layer: the grid of frames of one boundary rectangle (or, when the
	/// frames come from OnReadFrame, of one group of adjacent frames), drawn as a 24-bit pixel
	/// layer whose rows are decoded from the frames by the parent layer's decoder.
	/// </summary>
	internal class CadrgPixelLayer : DRAROVEL_LayerPixel
	{
		/// <summary>Frame size in pixels.</summary>
		private const int FRAME_SIZE = 1536;

		/// <summary>Parent layer; its Decoder reads the frames.</summary>
		internal DRAROVEL_LayerCADRG cadrgLayer;

		/// <summary>Boundary rectangle, or sublayer of BDSubLayersList, drawn by this layer.</summary>
		internal int subLayerIndex;

		/// <summary>Map the frames belong to (frames read through OnReadFrame only).</summary>
		internal DRAROVEL_FileCADRG_Map currentMap;

		/// <summary>Frame index of each frame of the grid, [row from the north, column]; -1 where
		/// there is no frame.</summary>
		private long[,] frameGrid;
		private int framesNS;
		private int framesEW;

		public CadrgPixelLayer()
			: base()
		{
		}

		private DRAROVEL_FileCADRGDecoder decoder
		{
			get { return cadrgLayer.Decoder; }
		}

		/// <summary>
		/// Works out the frame grid, the size and the extent of the sublayer, then sets up the
		/// pixel layer for 24-bit rows.
		/// </summary>
		protected internal override void setUp()
		{
			DRAROVEL_Extent ext;
			int row, col, i;

			if (decoder.BDSubLayersList == null)
				setUpFromIndex(out ext);
			else
				setUpFromSimpleFrames(out ext);

			FBitWidth = framesEW * FRAME_SIZE;
			FBitHeight = framesNS * FRAME_SIZE;
			scaleX = (ext.XMax - ext.XMin) / FBitWidth;
			scaleY = -(ext.YMax - ext.YMin) / FBitHeight;
			realBitCount = 24;
			realLineWidth = FBitWidth * 3;
			intBitCount = realBitCount;
			intLineWidth = realLineWidth;
			bitmapInfo.bmiHeader.biPlanes = 1;
			bitmapInfo.bmiHeader.biBitCount = 24;
			bitmapInfo.bmiHeader.biCompression = 0;
			internalTransparentColor.rgbBlue = decoder.TransparentBlue;
			internalTransparentColor.rgbGreen = decoder.TransparentGreen;
			internalTransparentColor.rgbRed = decoder.TransparentRed;
			internalTransparentColor.rgbReserved = 255;
			Extent = ext;
			base.setUp();
		}

		private void setUpFromIndex(out DRAROVEL_Extent _ext)
		{
			DRAROVEL_FileCADRG_BoundaryRectangleRec rect;
			DRAROVEL_FileCADRG_FrameFileIndexRec rec;
			int i, row;

			rect = decoder.BoundaryRectangleRecords[subLayerIndex];
			framesNS = (int)Math.Max(rect.NumberOfFramesNS, 1);
			framesEW = (int)Math.Max(rect.NumberOfFramesEW, 1);
			newGrid();
			for (i = 0; i < decoder.FrameFileIndexRecords.Length; i++)
			{
				rec = decoder.FrameFileIndexRecords[i];
				if (rec.BoundaryRectangleNumber != subLayerIndex)
					continue;
				// Frame rows are counted from the south.
				row = framesNS - 1 - rec.FrameLocationRowNumber;
				if (row >= 0 && row < framesNS && rec.FrameLocationColumnNumber < framesEW)
					frameGrid[row, rec.FrameLocationColumnNumber] = i;
			}
			_ext = GisDefs.GisExtent(Math.Min(rect.NWUpperLeftLongitude, rect.SWLowerLeftLongitude),
			                         Math.Min(rect.SWLowerLeftLatitude, rect.SELowerRightLatitude),
			                         Math.Max(rect.NEUpperRightLongitude, rect.SELowerRightLongitude),
			                         Math.Max(rect.NWUpperLeftLatitude, rect.NEUpperRightLatitude));
		}

		private void setUpFromSimpleFrames(out DRAROVEL_Extent _ext)
		{
			DRAROVEL_FileCADRG_Sublayer sub;
			DRAROVEL_FileCADRG_SimpleFrame frm;
			double frameW, frameH;
			int i, row, col;

			sub = decoder.BDSubLayersList[subLayerIndex] as DRAROVEL_FileCADRG_Sublayer;
			currentMap = sub.MapCADRG;
			frameW = sub.EWHorizontalResolution * FRAME_SIZE;
			frameH = sub.NSVerticalResolution * FRAME_SIZE;
			framesNS = (int)Math.Max(sub.NumberOfFramesNS, 1);
			framesEW = (int)Math.Max(sub.NumberOfFramesEW, 1);
			newGrid();
			for (i = sub.FrameStartIndex; i <= sub.FrameStopIndex; i++)
			{
				frm = decoder.BDSimpleFramesList[i] as DRAROVEL_FileCADRG_SimpleFrame;
				if (!frm.Available || frameW <= 0 || frameH <= 0)
					continue;
				col = (int)Math.Round((frm.SWLowerLeftLongitude - sub.SWLowerLeftLongitude) / frameW);
				row = (int)Math.Round((sub.NEUpperRightLatitude - frm.NEUpperRightLatitude) / frameH);
				if (row >= 0 && row < framesNS && col >= 0 && col < framesEW)
					frameGrid[row, col] = i;
			}
			_ext = GisDefs.GisExtent(sub.SWLowerLeftLongitude, sub.SWLowerLeftLatitude,
			                         sub.NEUpperRightLongitude, sub.NEUpperRightLatitude);
		}

		private void newGrid()
		{
			frameGrid = new long[framesNS, framesEW];
			for (int r = 0; r < framesNS; r++)
				for (int c = 0; c < framesEW; c++)
					frameGrid[r, c] = -1;
		}

		/// <summary>
		/// Fills _bytes bytes of row _linenr, from byte _start, as blue, green, red triples.
		/// Parts of the row without a frame get the transparent colour of the decoder.
		/// </summary>
		protected internal override int GetRawLine(ref byte[] _buffer, int _offset, int _linenr, int _start, int _bytes)
		{
			int frameRow, line, col, colStart, written, n, got, k;
			long idx;

			if (frameGrid == null || _linenr < 0 || _linenr >= FBitHeight)
				return 0;
			frameRow = _linenr / FRAME_SIZE;
			line = _linenr % FRAME_SIZE;
			col = (_start / 3) / FRAME_SIZE;
			colStart = (_start / 3) % FRAME_SIZE;
			written = 0;
			while (written < _bytes && col < framesEW)
			{
				n = Math.Min(_bytes - written, (FRAME_SIZE - colStart) * 3);
				idx = frameGrid[frameRow, col];
				got = 0;
				if (idx >= 0)
					got = decoder.GetFrameRowRGB((uint)idx, (uint)line, colStart, n, _buffer, _offset + written);
				for (k = got; k + 2 < n; k += 3)
				{
					_buffer[_offset + written + k] = decoder.TransparentBlue;
					_buffer[_offset + written + k + 1] = decoder.TransparentGreen;
					_buffer[_offset + written + k + 2] = decoder.TransparentRed;
				}
				written += n;
				col++;
				colStart = 0;
			}
			return written;
		}
	}
}
