using System;

using Borland.Delphi;

namespace LorlaRel.NDK
{
	/// <summary>
	/// Internal spatial reference (IREF module) of an SDTS transfer: how stored coordinates are
	/// scaled and shifted to ground coordinates, and in which format they are stored.
	/// </summary>
	[TUnitName("LorlaRel.NDK.GisFileSDTS")]
	public class DRAROVEL_SDTS_IREF : DRAROVEL_BaseObjectDisposable
	{
		public string sSpatialAddressType;
		public string sXLabel;
		public string sYLabel;
		/// <summary>Format of stored coordinates, "BI32" for 32-bit big-endian integers.</summary>
		public string sHorizontalFormat;
		public double dfXScale;
		public double dfYScale;
		public double dfXOffset;
		public double dfYOffset;
		/// <summary>Horizontal resolution in X and Y (size of a raster cell).</summary>
		public double dfXRes;
		public double dfYRes;

		public DRAROVEL_SDTS_IREF()
			: base()
		{
			sSpatialAddressType = "";
			sXLabel = "";
			sYLabel = "";
			sHorizontalFormat = "BI32";
			dfXScale = 1.0;
			dfYScale = 1.0;
			dfXRes = 1.0;
			dfYRes = 1.0;
		}

		/// <summary>
		/// Reads the IREF module _filename. Returns false when it can not be read.
		/// </summary>
		public bool Read(string _filename)
		{
			DRAROVEL_DDFModule module = new DRAROVEL_DDFModule();
			DRAROVEL_DDFRecord record;
			try
			{
				if (!module.Open(_filename))
					return false;
				record = module.ReadRecord();
				if (record == null || record.FindField("IREF", 0) == null)
					return false;
				sSpatialAddressType = record.GetStringSubfield("IREF", 0, "SATP", 0);
				sXLabel = record.GetStringSubfield("IREF", 0, "XLBL", 0);
				sYLabel = record.GetStringSubfield("IREF", 0, "YLBL", 0);
				sHorizontalFormat = record.GetStringSubfield("IREF", 0, "HFMT", 0);
				dfXScale = record.GetFloatSubfield("IREF", 0, "SFAX", 0);
				dfYScale = record.GetFloatSubfield("IREF", 0, "SFAY", 0);
				dfXOffset = record.GetFloatSubfield("IREF", 0, "XORG", 0);
				dfYOffset = record.GetFloatSubfield("IREF", 0, "YORG", 0);
				dfXRes = record.GetFloatSubfield("IREF", 0, "XHRS", 0);
				dfYRes = record.GetFloatSubfield("IREF", 0, "YHRS", 0);
				if (dfXScale == 0)
					dfXScale = 1.0;
				if (dfYScale == 0)
					dfYScale = 1.0;
				return true;
			}
			finally
			{
				object o = module;
				Units.GisDefs.FreeObject(ref o);
			}
		}

		/// <summary>
		/// Decodes _count spatial addresses of _field (a SADR field of _record) into _x, _y and
		/// _z (which must hold _count values), applying the scale and offset. Returns false when
		/// there is no field.
		/// </summary>
		public bool GetSADR(DRAROVEL_DDFRecord _record, DRAROVEL_DDFField _field, int _count, double[] _x, double[] _y, double[] _z)
		{
			DRAROVEL_DDFFieldDefn defn;
			DRAROVEL_DDFSubfieldDefn sx, sy, sz;
			byte[] data;
			int i, pos, width, max = 0, used = 0, start;

			if (_field == null || _record == null)
				return false;
			defn = _field.FieldDefn;
			data = _record.Data;

			// Binary coordinates: every repeat holds 4-byte big-endian integers, X, Y (and Z).
			if (string.CompareOrdinal((sHorizontalFormat ?? "").Trim(), "BI32") == 0 && defn.FixedWidth > 0 &&
			    defn.FixedWidth % 4 == 0)
			{
				width = defn.FixedWidth;
				for (i = 0; i < _count; i++)
				{
					pos = _field.Data + i * width;
					if (pos + 8 > data.Length)
						break;
					_x[i] = Units.GisFileSDTS.ReadBigEndianInt32(data, pos) * dfXScale + dfXOffset;
					_y[i] = Units.GisFileSDTS.ReadBigEndianInt32(data, pos + 4) * dfYScale + dfYOffset;
					if (_z != null && i < _z.Length)
						_z[i] = (width >= 12 && pos + 12 <= data.Length) ? Units.GisFileSDTS.ReadBigEndianInt32(data, pos + 8) : 0;
				}
				return true;
			}

			sx = defn.FindSubfieldDefn("X");
			sy = defn.FindSubfieldDefn("Y");
			sz = defn.FindSubfieldDefn("Z");
			for (i = 0; i < _count; i++)
			{
				if (sx != null)
				{
					start = _field.GetSubfieldData(sx, ref max, i);
					_x[i] = sx.GetFloatData(DRAROVEL_DDFRecord.slice(data, start, max), max, ref used) * dfXScale + dfXOffset;
				}
				if (sy != null)
				{
					start = _field.GetSubfieldData(sy, ref max, i);
					_y[i] = sy.GetFloatData(DRAROVEL_DDFRecord.slice(data, start, max), max, ref used) * dfYScale + dfYOffset;
				}
				if (_z != null && i < _z.Length)
				{
					if (sz != null)
					{
						start = _field.GetSubfieldData(sz, ref max, i);
						_z[i] = sz.GetFloatData(DRAROVEL_DDFRecord.slice(data, start, max), max, ref used);
					}
					else
						_z[i] = 0;
				}
			}
			return true;
		}
	}

	/// <summary>
	/// External spatial reference (XREF module) of an SDTS transfer: reference system, zone and
	/// horizontal datum, as stored in the file.
	/// </summary>
	[TUnitName("LorlaRel.NDK.GisFileSDTS")]
	public class DRAROVEL_SDTS_XREF : DRAROVEL_BaseObjectDisposable
	{
		public string sSystemName;
		public string sDatum;
		public int nZone;

		public DRAROVEL_SDTS_XREF()
			: base()
		{
			sSystemName = "";
			sDatum = "";
		}

		/// <summary>
		/// Reads the XREF module _filename. Returns false when it can not be read.
		/// </summary>
		public bool Read(string _filename)
		{
			DRAROVEL_DDFModule module = new DRAROVEL_DDFModule();
			DRAROVEL_DDFRecord record;
			try
			{
				if (!module.Open(_filename))
					return false;
				record = module.ReadRecord();
				if (record == null || record.FindField("XREF", 0) == null)
					return false;
				sSystemName = record.GetStringSubfield("XREF", 0, "RSNM", 0);
				nZone = record.GetIntSubfield("XREF", 0, "ZONE", 0);
				sDatum = record.GetStringSubfield("XREF", 0, "HDAT", 0);
				return true;
			}
			finally
			{
				object o = module;
				Units.GisDefs.FreeObject(ref o);
			}
		}
	}
}
