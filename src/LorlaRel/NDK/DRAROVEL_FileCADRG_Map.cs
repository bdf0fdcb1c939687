using System;

using Borland.Vcl;

namespace LorlaRel.NDK
{
	/// <summary>
	/// One map of a CADRG series: product, series code and scale. A map can be switched off
	/// (Enabled) to hide the sublayers drawn from it.
	/// </summary>
	[Borland.Delphi.TUnitName("LorlaRel.NDK.GisFileCADRG")]
	public class DRAROVEL_FileCADRG_Map
	{
		public int Scale;
		public string ProductName;
		public int ProductNameId;
		public string SeriesCode;
		public int SeriesCodeId;
		public bool Enabled;

		public DRAROVEL_FileCADRG_Map()
		{
			ProductName = "";
			SeriesCode = "";
			Enabled = true;
		}

		/// <summary>
		/// Copies every setting of _source.
		/// </summary>
		public void Assign(DRAROVEL_FileCADRG_Map _source)
		{
			Scale = _source.Scale;
			ProductName = _source.ProductName;
			ProductNameId = _source.ProductNameId;
			SeriesCode = _source.SeriesCode;
			SeriesCodeId = _source.SeriesCodeId;
			Enabled = _source.Enabled;
		}

		public void Free()
		{
			Borland.Delphi.TObjectHelper.Free(this);
		}
	}

	/// <summary>
	/// The maps found in a CADRG product (Items, owned) and the series codes met so far.
	/// </summary>
	[Borland.Delphi.TUnitName("LorlaRel.NDK.GisFileCADRG")]
	public class DRAROVEL_FileCADRG_MapSeries : IDisposable
	{
		/// <summary>Maps (DRAROVEL_FileCADRG_Map), owned by the list.</summary>
		public TObjectList Items;

		private TStringList seriesCodes;
		private bool disposed;

		public DRAROVEL_FileCADRG_MapSeries()
		{
			Items = new TObjectList(true);
			seriesCodes = new TStringList();
		}

		/// <summary>
		/// Number of a series code: codes are numbered in the order they are first met,
		/// ignoring case and surrounding blanks.
		/// </summary>
		public int GetSeriesCodeId(string _code)
		{
			string code = (_code ?? "").Trim().ToUpperInvariant();
			int idx = seriesCodes.IndexOf(code);
			if (idx < 0)
				idx = seriesCodes.Add(code);
			return idx;
		}

		/// <summary>
		/// Returns the map of the list with the same product, series and scale as _map; when
		/// there is none, a copy of _map is added and returned.
		/// </summary>
		public DRAROVEL_FileCADRG_Map AddUniqueMap(DRAROVEL_FileCADRG_Map _map)
		{
			DRAROVEL_FileCADRG_Map m;
			for (int i = 0; i < Items.Count; i++)
			{
				m = Items[i] as DRAROVEL_FileCADRG_Map;
				if (m.Scale == _map.Scale && m.SeriesCodeId == _map.SeriesCodeId && m.ProductNameId == _map.ProductNameId)
					return m;
			}
			m = new DRAROVEL_FileCADRG_Map();
			m.Assign(_map);
			Items.Add(m);
			return m;
		}

		public void Dispose()
		{
			if (!disposed)
			{
				object o = Items;
				Units.GisDefs.FreeObject(ref o);
				Items = null;
				o = seriesCodes;
				Units.GisDefs.FreeObject(ref o);
				seriesCodes = null;
				disposed = true;
			}
		}

		public void Free()
		{
			Borland.Delphi.TObjectHelper.Free(this);
		}
	}

	/// <summary>
	/// A group of adjacent frames of one map drawn as one sublayer: the corners and resolution
	/// of the group and the range of its frames in BDSimpleFramesList.
	/// </summary>
	[Borland.Delphi.TUnitName("LorlaRel.NDK.GisFileCADRG")]
	public class DRAROVEL_FileCADRG_Sublayer
	{
		public double SWLowerLeftLatitude;
		public double SWLowerLeftLongitude;
		public double NEUpperRightLatitude;
		public double NEUpperRightLongitude;
		public uint NumberOfFramesNS;
		public uint NumberOfFramesEW;
		public double NSVerticalResolution;
		public double EWHorizontalResolution;
		public double LatitudeVerticalInterval;
		public double LongitudeHorizontalInterval;
		public int FrameStartIndex;
		public int FrameStopIndex;
		public DRAROVEL_FileCADRG_Map MapCADRG;

		public void Free()
		{
			Borland.Delphi.TObjectHelper.Free(this);
		}
	}
}
