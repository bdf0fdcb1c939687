using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;

using Borland.Vcl;
using LorlaRel.NDK.Units;

namespace LorlaRel.NDK
{
	/// <summary>
	/// Members of the pixel layer that its subclasses and callers use: the typed parameters, the
	/// image size, the TAB descriptor path and the grid colouring by altitude zones.
	/// </summary>
	public partial class DRAROVEL_LayerPixel
	{
		/// <summary>
		/// Parameters of the selected section, as pixel parameters.
		/// </summary>
		[Browsable(false)]
		public new DRAROVEL_ParamsSectionPixel Params
		{
			get { return getParams(); }
			set { setParams(value); }
		}

		/// <summary>
		/// Width of the image in pixels.
		/// </summary>
		[Browsable(false)]
		public int BitWidth
		{
			get { return FBitWidth; }
			set { setBitWidth(value); }
		}

		/// <summary>
		/// Height of the image in pixels.
		/// </summary>
		[Browsable(false)]
		public int BitHeight
		{
			get { return FBitHeight; }
			set { setBitHeight(value); }
		}

		/// <summary>
		/// Path of a TAB file that georeferences the image; empty means the TAB file beside the
		/// image.
		/// </summary>
		[Browsable(false)]
		public string PathTAB
		{
			get { return FPathTAB; }
			set { FPathTAB = value; }
		}

		/// <summary>
		/// Number of pages (images) in the file.
		/// </summary>
		[Browsable(false)]
		public int PagesCount
		{
			get { return FPagesCount; }
		}

		/// <summary>
		/// Builds the altitude zone table from Params.Pixel.AltitudeMapZones. Each entry reads
		/// "min,max,color[,legend]"; entries with fewer than three tokens are skipped.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void prepAltitudeMapTbl()
		{
			DRAROVEL_Tokenizer tkn;
			DRAROVEL_AltitudeZone zone;
			TStringList zones;
			int i, cnt;

			zones = Params.Pixel.AltitudeMapZones;
			altitudeZones = new DRAROVEL_AltitudeZone[zones.Count];
			cnt = 0;
			tkn = new DRAROVEL_Tokenizer();
			try
			{
				for (i = 0; i < zones.Count; i++)
				{
					tkn.ExecuteEx(zones[i], ',');
					if (tkn.Result.Count < 3)
						continue;
					zone = new DRAROVEL_AltitudeZone();
					zone.MinVal = GisDefs.DotStrToFloat(tkn.Result[0]);
					zone.MaxVal = GisDefs.DotStrToFloat(tkn.Result[1]);
					if (zone.MinVal > zone.MaxVal)
					{
						double tmp = zone.MinVal;
						zone.MinVal = zone.MaxVal;
						zone.MaxVal = tmp;
					}
					zone.Color = GisParams.ParamColor(tkn.Result[2], TColor.clWhite);
					if (tkn.Result.Count > 3)
						zone.Legend = tkn.Result[3];
					else
						zone.Legend = "";
					altitudeZones[cnt] = zone;
					cnt++;
				}
			}
			finally
			{
				object obj = tkn;
				GisDefs.FreeObject(ref obj);
			}
			if (cnt != altitudeZones.Length)
				Array.Resize(ref altitudeZones, cnt);
			isColorMapping = cnt > 0;
		}

		/// <summary>
		/// Colour of a grid value. With altitude zones the colour of the first zone holding the
		/// value is used, and a value outside every zone gets colorNoData. Without zones the
		/// value is drawn as a gray ramp from MinHeight (black) to MaxHeight (white). The colour
		/// comes in the order of a B, G, R line: blue in the low byte, as the callers write it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public TColor GetColorRamp(double _value)
		{
			int i, level;
			double range;

			if (isColorMapping && altitudeZones != null)
			{
				for (i = 0; i < altitudeZones.Length; i++)
				{
					if (_value >= altitudeZones[i].MinVal && _value <= altitudeZones[i].MaxVal)
						return (TColor)((((int)altitudeZones[i].Color & 255) << 16) | ((int)altitudeZones[i].Color & 0xFF00) | (((int)altitudeZones[i].Color >> 16) & 255));
				}
				return colorNoData;
			}

			range = FMaxZ - FMinZ;
			if (range <= 0)
				level = 255;
			else
				level = (int)Math.Round((_value - FMinZ) / range * 255);
			if (level < 0)
				level = 0;
			else if (level > 255)
				level = 255;
			return (TColor)(level | (level << 8) | (level << 16));
		}

		/// <summary>
		/// A colour as it comes out of the colour corrections of _params: inversion first, then
		/// the per-channel brightness and the contrast.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal TColor MapColorValue(DRAROVEL_ParamsSectionPixel _params, TColor _color)
		{
			byte r, g, b;

			r = (byte)((int)_color & 255);
			g = (byte)(((int)_color >> 8) & 255);
			b = (byte)(((int)_color >> 16) & 255);
			if (_params.Pixel.Inversion)
			{
				r = (byte)(255 - r);
				g = (byte)(255 - g);
				b = (byte)(255 - b);
			}
			r = AdjustChannel(r, _params.Pixel.Red + _params.Pixel.Brightness, _params.Pixel.Contrast);
			g = AdjustChannel(g, _params.Pixel.Green + _params.Pixel.Brightness, _params.Pixel.Contrast);
			b = AdjustChannel(b, _params.Pixel.Blue + _params.Pixel.Brightness, _params.Pixel.Contrast);
			return (TColor)(r | (g << 8) | (b << 16));
		}

		/// <summary>
		/// Draws the layer part within _extent into _bitmap.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool GetBitmapInternal(DRAROVEL_Extent _extent, TBitmap _bitmap)
		{
			return DrawExtent(_extent, _bitmap);
		}

		/// <summary>
		/// Makes this layer an in-memory copy of the part of _layer within _extent: a 24-bit
		/// bitmap _width pixels wide and _height high (0 keeps the extent's aspect), drawn by the
		/// source layer, with the source's coordinate system and _extent as extent.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void ImportLayer(DRAROVEL_LayerPixel _layer, DRAROVEL_Extent _extent, uint _width, uint _height)
		{
			if (_layer == null || _width == 0)
				return;
			double dx = _extent.XMax - _extent.XMin;
			double dy = _extent.YMax - _extent.YMin;
			if (dx <= 0 || dy <= 0)
				return;
			int width = (int)_width;
			int height = _height > 0 ? (int)_height : Math.Max(1, (int)Math.Round(width * dy / dx));

			CS = _layer.CS;
			FIsGridImage = false;
			setBitWidth(width);
			setBitHeight(height);
			FCellWidth = width;
			FCellHeight = height;
			realBitCount = 24;
			realLineWidth = width * 3;
			intBitCount = 24;
			intLineWidth = width * 3;
			colorsNo = 0;
			scaleX = dx / width;
			scaleY = -dy / height;
			Extent = _extent;
			_layer.GetBitmapInternal(_extent, LayerBitmap);
		}

		/// <summary>
		/// Fills _params.Pixel.AltitudeMapZones with a colour ramp from _minVal to _maxVal in
		/// steps of _rampStep. Colours run from _minColor to _maxColor, through _midColor at
		/// _midVal when _useMid is set. Every zone that starts a new _legendStep interval gets
		/// its lower value as legend text. _clear removes the zones defined so far.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void GenerateRamp(TColor _minColor, TColor _midColor, TColor _maxColor,
		                         double _minVal, double _midVal, double _maxVal,
		                         bool _useMid, double _legendStep, double _rampStep,
		                         DRAROVEL_ParamsSectionPixel _params, bool _clear)
		{
			TStringList zones;
			double v, vnext, vmid, nextLegend;
			string legend;
			TColor clr;

			if (_params == null)
				_params = Params;
			zones = _params.Pixel.AltitudeMapZones;
			if (_clear)
				zones.Clear();
			if (_rampStep <= 0 || _maxVal <= _minVal)
				return;

			v = _minVal;
			nextLegend = _minVal;
			while (v < _maxVal)
			{
				vnext = Math.Min(v + _rampStep, _maxVal);
				vmid = (v + vnext) / 2;
				if (_useMid && _midVal > _minVal && _midVal < _maxVal)
				{
					if (vmid <= _midVal)
						clr = blendColor(_minColor, _midColor, (vmid - _minVal) / (_midVal - _minVal));
					else
						clr = blendColor(_midColor, _maxColor, (vmid - _midVal) / (_maxVal - _midVal));
				}
				else
					clr = blendColor(_minColor, _maxColor, (vmid - _minVal) / (_maxVal - _minVal));

				legend = "";
				if (_legendStep > 0 && v >= nextLegend)
				{
					legend = GisDefs.DotFloatToStr(v);
					while (nextLegend <= v)
						nextLegend += _legendStep;
				}

				zones.Add(GisDefs.DotFloatToStr(v) + "," + GisDefs.DotFloatToStr(vnext) + "," +
				          GisParams.ConstructParamColor(clr) + "," + legend);
				v = vnext;
			}
			if (object.ReferenceEquals(_params, Params) && FIsGridImage)
				prepAltitudeMapTbl();
		}

		private static TColor blendColor(TColor _from, TColor _to, double _pos)
		{
			int i, c, cf, ct, res;

			if (_pos < 0)
				_pos = 0;
			else if (_pos > 1)
				_pos = 1;
			res = 0;
			for (i = 0; i < 3; i++)
			{
				cf = ((int)_from >> (8 * i)) & 255;
				ct = ((int)_to >> (8 * i)) & 255;
				c = (int)Math.Round(cf + (ct - cf) * _pos);
				res |= c << (8 * i);
			}
			return (TColor)res;
		}
	}
}
