using System;
using System.Collections.Generic;

using Borland.Delphi;
using Borland.Vcl;

namespace LorlaRel.NDK
{
	/// <summary>
	/// Point feature of an SDTS point module (PNTS record).
	/// </summary>
	[TUnitName("LorlaRel.NDK.GisFileSDTS")]
	public class DRAROVEL_SDTSRawPoint : DRAROVEL_SDTSFeature
	{
		/// <summary>Coordinates; one value each.</summary>
		public double[] dfX;
		public double[] dfY;
		public double[] dfZ;
		/// <summary>Area the point belongs to (ARID field), if any.</summary>
		public DRAROVEL_SDTSModId oAreaId;

		public DRAROVEL_SDTSRawPoint()
			: base()
		{
			dfX = new double[1];
			dfY = new double[1];
			dfZ = new double[1];
			oAreaId = new DRAROVEL_SDTSModId();
		}

		protected internal override void doDestroy()
		{
			object o = oAreaId;
			Units.GisDefs.FreeObject(ref o);
			oAreaId = null;
			base.doDestroy();
		}

		/// <summary>
		/// Takes the point from _record. Returns false when the record is not a point.
		/// </summary>
		public bool Read(DRAROVEL_SDTS_IREF _iref, DRAROVEL_DDFRecord _record)
		{
			DRAROVEL_DDFField f;
			bool found = false;
			for (int i = 0; i < _record.FieldCount; i++)
			{
				f = _record.GetField(i);
				switch (f.FieldDefn.Name.ToUpperInvariant())
				{
					case "PNTS":
						oModId.SetIt(f, _record);
						found = true;
						break;
					case "ATID":
						ApplyATID(f, _record);
						break;
					case "ARID":
						oAreaId.SetIt(f, _record);
						break;
					case "SADR":
						_iref.GetSADR(_record, f, 1, dfX, dfY, dfZ);
						break;
				}
			}
			return found;
		}
	}

	/// <summary>
	/// Line feature of an SDTS line module (LINE record): its vertices, the polygons on its left
	/// and right and its start and end nodes.
	/// </summary>
	[TUnitName("LorlaRel.NDK.GisFileSDTS")]
	public class DRAROVEL_SDTSRawLine : DRAROVEL_SDTSFeature
	{
		public int nVertices;
		public double[] padfX;
		public double[] padfY;
		public double[] padfZ;
		public DRAROVEL_SDTSModId oLeftPoly;
		public DRAROVEL_SDTSModId oRightPoly;
		public DRAROVEL_SDTSModId oStartNode;
		public DRAROVEL_SDTSModId oEndNode;

		public DRAROVEL_SDTSRawLine()
			: base()
		{
			padfX = new double[0];
			padfY = new double[0];
			padfZ = new double[0];
			oLeftPoly = new DRAROVEL_SDTSModId();
			oRightPoly = new DRAROVEL_SDTSModId();
			oStartNode = new DRAROVEL_SDTSModId();
			oEndNode = new DRAROVEL_SDTSModId();
		}

		protected internal override void doDestroy()
		{
			object o = oLeftPoly;
			Units.GisDefs.FreeObject(ref o);
			o = oRightPoly;
			Units.GisDefs.FreeObject(ref o);
			o = oStartNode;
			Units.GisDefs.FreeObject(ref o);
			o = oEndNode;
			Units.GisDefs.FreeObject(ref o);
			base.doDestroy();
		}

		/// <summary>
		/// Takes the line from _record. Returns false when the record is not a line.
		/// </summary>
		public bool Read(DRAROVEL_SDTS_IREF _iref, DRAROVEL_DDFRecord _record)
		{
			DRAROVEL_DDFField f;
			bool found = false;
			for (int i = 0; i < _record.FieldCount; i++)
			{
				f = _record.GetField(i);
				switch (f.FieldDefn.Name.ToUpperInvariant())
				{
					case "LINE":
						oModId.SetIt(f, _record);
						found = true;
						break;
					case "ATID":
						ApplyATID(f, _record);
						break;
					case "PIDL":
						oLeftPoly.SetIt(f, _record);
						break;
					case "PIDR":
						oRightPoly.SetIt(f, _record);
						break;
					case "SNID":
						oStartNode.SetIt(f, _record);
						break;
					case "ENID":
						oEndNode.SetIt(f, _record);
						break;
					case "SADR":
						nVertices = f.GetRepeatCount(_record);
						padfX = new double[nVertices];
						padfY = new double[nVertices];
						padfZ = new double[nVertices];
						_iref.GetSADR(_record, f, nVertices, padfX, padfY, padfZ);
						break;
				}
			}
			return found;
		}
	}

	/// <summary>
	/// Polygon feature of an SDTS polygon module (POLY record). The record holds no geometry:
	/// the rings are assembled from the lines that have the polygon on their left or right.
	/// </summary>
	[TUnitName("LorlaRel.NDK.GisFileSDTS")]
	public class DRAROVEL_SDTSRawPolygon : DRAROVEL_SDTSFeature
	{
		public int nRings;
		public int nVertices;
		/// <summary>Index of the first vertex of every ring in arX, arY and arZ.</summary>
		public int[] arRingStart;
		public double[] arX;
		public double[] arY;
		public double[] arZ;

		private readonly List<double[][]> edges = new List<double[][]>();

		public DRAROVEL_SDTSRawPolygon()
			: base()
		{
			arRingStart = new int[0];
			arX = new double[0];
			arY = new double[0];
			arZ = new double[0];
		}

		public bool Read(DRAROVEL_DDFRecord _record)
		{
			DRAROVEL_DDFField f;
			bool found = false;
			for (int i = 0; i < _record.FieldCount; i++)
			{
				f = _record.GetField(i);
				switch (f.FieldDefn.Name.ToUpperInvariant())
				{
					case "POLY":
						oModId.SetIt(f, _record);
						found = true;
						break;
					case "ATID":
						ApplyATID(f, _record);
						break;
				}
			}
			return found;
		}

		/// <summary>
		/// Adds a copy of the vertices of _line as an edge of this polygon.
		/// </summary>
		public void AddEdge(DRAROVEL_SDTSRawLine _line)
		{
			int n = _line.nVertices;
			double[][] e = new double[3][];
			e[0] = new double[n];
			e[1] = new double[n];
			e[2] = new double[n];
			Array.Copy(_line.padfX, e[0], n);
			Array.Copy(_line.padfY, e[1], n);
			Array.Copy(_line.padfZ, e[2], Math.Min(n, _line.padfZ.Length));
			edges.Add(e);
		}

		/// <summary>
		/// Chains the edges into closed rings (an edge is joined where one ends and the next
		/// starts, reversing it when needed). The ring with the largest area comes first.
		/// </summary>
		public bool AssembleRings()
		{
			List<List<double[]>> rings = new List<List<double[]>>();
			bool[] used = new bool[edges.Count];
			int i, j;

			if (nRings > 0)
				return true;
			for (i = 0; i < edges.Count; i++)
			{
				if (used[i] || edges[i][0].Length == 0)
					continue;
				used[i] = true;
				List<double[]> ring = new List<double[]>();
				appendEdge(ring, edges[i], false);
				bool progress = true;
				while (progress && !isClosed(ring))
				{
					progress = false;
					double[] last = ring[ring.Count - 1];
					for (j = 0; j < edges.Count; j++)
					{
						if (used[j] || edges[j][0].Length == 0)
							continue;
						int n = edges[j][0].Length;
						if (same(edges[j], 0, last))
						{
							appendEdge(ring, edges[j], false);
							used[j] = progress = true;
							break;
						}
						if (same(edges[j], n - 1, last))
						{
							appendEdge(ring, edges[j], true);
							used[j] = progress = true;
							break;
						}
					}
				}
				rings.Add(ring);
			}

			rings.Sort((a, b) => Math.Abs(area(b)).CompareTo(Math.Abs(area(a))));
			nRings = rings.Count;
			nVertices = 0;
			foreach (List<double[]> r in rings)
				nVertices += r.Count;
			arRingStart = new int[nRings];
			arX = new double[nVertices];
			arY = new double[nVertices];
			arZ = new double[nVertices];
			int k = 0;
			for (i = 0; i < nRings; i++)
			{
				arRingStart[i] = k;
				foreach (double[] p in rings[i])
				{
					arX[k] = p[0];
					arY[k] = p[1];
					arZ[k] = p[2];
					k++;
				}
			}
			return nRings > 0;
		}

		private static void appendEdge(List<double[]> _ring, double[][] _edge, bool _reverse)
		{
			int n = _edge[0].Length;
			for (int v = 0; v < n; v++)
			{
				int idx = _reverse ? n - 1 - v : v;
				// The shared vertex is not repeated.
				if (_ring.Count > 0 && v == 0)
					continue;
				_ring.Add(new double[] { _edge[0][idx], _edge[1][idx], _edge[2][idx] });
			}
		}

		private static bool same(double[][] _edge, int _idx, double[] _p)
		{
			return _edge[0][_idx] == _p[0] && _edge[1][_idx] == _p[1];
		}

		private static bool isClosed(List<double[]> _ring)
		{
			return _ring.Count > 2 && _ring[0][0] == _ring[_ring.Count - 1][0] && _ring[0][1] == _ring[_ring.Count - 1][1];
		}

		private static double area(List<double[]> _ring)
		{
			double a = 0;
			for (int i = 0; i < _ring.Count; i++)
			{
				double[] p = _ring[i], q = _ring[(i + 1) % _ring.Count];
				a += p[0] * q[1] - q[0] * p[1];
			}
			return a / 2;
		}
	}

	/// <summary>
	/// Attribute record of an SDTS attribute module: the whole record and its primary (ATTP) or
	/// secondary (ATTS) attribute field.
	/// </summary>
	[TUnitName("LorlaRel.NDK.GisFileSDTS")]
	public class DRAROVEL_SDTSAttrRecord : DRAROVEL_SDTSFeature
	{
		/// <summary>Copy of the record the attributes come from.</summary>
		public DRAROVEL_DDFRecord poWholeRecord;
		/// <summary>Attribute field of poWholeRecord.</summary>
		public DRAROVEL_DDFField poATTR;

		protected internal override void doDestroy()
		{
			object o = poWholeRecord;
			Units.GisDefs.FreeObject(ref o);
			poWholeRecord = null;
			poATTR = null;
			base.doDestroy();
		}
	}

	/// <summary>
	/// Reader of one SDTS feature module. Features are read in file order (GetNextFeature) or,
	/// once FillIndex has run, by record number (GetIndexedFeatureRef).
	/// </summary>
	[TUnitName("LorlaRel.NDK.GisFileSDTS")]
	public class DRAROVEL_SDTSIndexedReader : DRAROVEL_BaseObjectDisposable
	{
		internal DRAROVEL_DDFModule oDDFModule;
		internal DRAROVEL_SDTSFeature[] featureIndex;
		internal bool indexed;
		internal int currentFeature;

		public DRAROVEL_SDTSIndexedReader()
			: base()
		{
			oDDFModule = new DRAROVEL_DDFModule();
		}

		protected internal override void doDestroy()
		{
			ClearIndex();
			object o = oDDFModule;
			Units.GisDefs.FreeObject(ref o);
			oDDFModule = null;
			base.doDestroy();
		}

		/// <summary>Module the features are read from.</summary>
		public DRAROVEL_DDFModule DDFModule
		{
			get { return oDDFModule; }
		}

		public virtual bool Open(string _filename)
		{
			return oDDFModule.Open(_filename);
		}

		/// <summary>
		/// Reads the next feature from the module, or null at its end.
		/// </summary>
		public virtual DRAROVEL_SDTSFeature GetNextRawFeature()
		{
			return null;
		}

		/// <summary>
		/// Next feature: from the index once it is filled (the reader keeps those), otherwise
		/// read from the file (the caller frees it).
		/// </summary>
		public DRAROVEL_SDTSFeature GetNextFeature()
		{
			if (!indexed)
				return GetNextRawFeature();
			while (currentFeature < featureIndex.Length)
			{
				DRAROVEL_SDTSFeature f = featureIndex[currentFeature++];
				if (f != null)
					return f;
			}
			return null;
		}

		public void Rewind()
		{
			if (indexed)
				currentFeature = 0;
			else
				oDDFModule.Rewind(-1);
		}

		public bool IsIndexed()
		{
			return indexed;
		}

		/// <summary>
		/// Reads every feature and keeps it by its record number.
		/// </summary>
		public void FillIndex()
		{
			DRAROVEL_SDTSFeature f;
			List<DRAROVEL_SDTSFeature> all = new List<DRAROVEL_SDTSFeature>();
			int max = -1;

			if (indexed)
				return;
			oDDFModule.Rewind(-1);
			while ((f = GetNextRawFeature()) != null)
			{
				all.Add(f);
				max = Math.Max(max, f.oModId.nRecord);
			}
			featureIndex = new DRAROVEL_SDTSFeature[max + 1];
			foreach (DRAROVEL_SDTSFeature feat in all)
			{
				if (feat.oModId.nRecord >= 0 && featureIndex[feat.oModId.nRecord] == null)
					featureIndex[feat.oModId.nRecord] = feat;
				else
				{
					object o = feat;
					Units.GisDefs.FreeObject(ref o);
				}
			}
			indexed = true;
			currentFeature = 0;
		}

		/// <summary>
		/// Frees the indexed features and goes back to reading from the file.
		/// </summary>
		public void ClearIndex()
		{
			if (featureIndex != null)
			{
				for (int i = 0; i < featureIndex.Length; i++)
				{
					object o = featureIndex[i];
					Units.GisDefs.FreeObject(ref o);
					featureIndex[i] = null;
				}
			}
			featureIndex = null;
			indexed = false;
		}

		/// <summary>
		/// Feature with record number _record (the index is filled on first use), or null.
		/// </summary>
		public DRAROVEL_SDTSFeature GetIndexedFeatureRef(int _record)
		{
			if (!indexed)
				FillIndex();
			if (_record < 0 || _record >= featureIndex.Length)
				return null;
			return featureIndex[_record];
		}

		/// <summary>
		/// Names of the modules referred to by the _fieldName fields (ATID for "*" or an empty
		/// name) of all records, each once. The reader is rewound afterwards.
		/// </summary>
		public TStrings ScanModuleReferences(string _fieldName)
		{
			TStringList res = new TStringList();
			DRAROVEL_DDFRecord rec;
			DRAROVEL_DDFField f;
			string mod;
			int occ, rep, cnt;

			if (string.IsNullOrEmpty(_fieldName) || _fieldName == "*")
				_fieldName = "ATID";
			oDDFModule.Rewind(-1);
			while ((rec = oDDFModule.ReadRecord()) != null)
			{
				for (occ = 0; (f = rec.FindField(_fieldName, occ)) != null; occ++)
				{
					cnt = f.GetRepeatCount(rec);
					for (rep = 0; rep < cnt; rep++)
					{
						mod = rec.GetStringSubfield(_fieldName, occ, "MODN", rep).Trim();
						if (mod.Length > 0 && res.IndexOf(mod) < 0)
							res.Add(mod);
					}
				}
			}
			oDDFModule.Rewind(-1);
			return res;
		}
	}

	/// <summary>
	/// Reader of an SDTS point module.
	/// </summary>
	[TUnitName("LorlaRel.NDK.GisFileSDTS")]
	public class DRAROVEL_SDTSPointReader : DRAROVEL_SDTSIndexedReader
	{
		internal DRAROVEL_SDTS_IREF iref;

		public DRAROVEL_SDTSPointReader(DRAROVEL_SDTS_IREF _iref)
			: base()
		{
			iref = _iref;
		}

		public override DRAROVEL_SDTSFeature GetNextRawFeature()
		{
			DRAROVEL_DDFRecord rec;
			DRAROVEL_SDTSRawPoint p;
			while ((rec = oDDFModule.ReadRecord()) != null)
			{
				p = new DRAROVEL_SDTSRawPoint();
				if (p.Read(iref, rec))
					return p;
				object o = p;
				Units.GisDefs.FreeObject(ref o);
			}
			return null;
		}
	}

	/// <summary>
	/// Reader of an SDTS line module.
	/// </summary>
	[TUnitName("LorlaRel.NDK.GisFileSDTS")]
	public class DRAROVEL_SDTSLineReader : DRAROVEL_SDTSIndexedReader
	{
		internal DRAROVEL_SDTS_IREF iref;

		public DRAROVEL_SDTSLineReader(DRAROVEL_SDTS_IREF _iref)
			: base()
		{
			iref = _iref;
		}

		public override DRAROVEL_SDTSFeature GetNextRawFeature()
		{
			DRAROVEL_DDFRecord rec;
			DRAROVEL_SDTSRawLine l;
			while ((rec = oDDFModule.ReadRecord()) != null)
			{
				l = new DRAROVEL_SDTSRawLine();
				if (l.Read(iref, rec))
					return l;
				object o = l;
				Units.GisDefs.FreeObject(ref o);
			}
			return null;
		}
	}

	/// <summary>
	/// Reader of an SDTS polygon module; AssembleRings builds the polygons' rings from the line
	/// modules of the transfer.
	/// </summary>
	[TUnitName("LorlaRel.NDK.GisFileSDTS")]
	public class DRAROVEL_SDTSPolygonReader : DRAROVEL_SDTSIndexedReader
	{
		internal bool ringsAssembled;

		public DRAROVEL_SDTSPolygonReader()
			: base()
		{
		}

		public override DRAROVEL_SDTSFeature GetNextRawFeature()
		{
			DRAROVEL_DDFRecord rec;
			DRAROVEL_SDTSRawPolygon p;
			while ((rec = oDDFModule.ReadRecord()) != null)
			{
				p = new DRAROVEL_SDTSRawPolygon();
				if (p.Read(rec))
					return p;
				object o = p;
				Units.GisDefs.FreeObject(ref o);
			}
			return null;
		}

		/// <summary>
		/// Gives every polygon the lines of _transfer that have it on their left or right and
		/// assembles its rings. Runs once.
		/// </summary>
		public void AssembleRings(DRAROVEL_SDTSTransfer _transfer)
		{
			DRAROVEL_SDTSLineReader lr;
			DRAROVEL_SDTSRawLine line;
			DRAROVEL_SDTSRawPolygon poly;
			string myModule = null;
			int i, k;

			if (ringsAssembled)
				return;
			ringsAssembled = true;
			FillIndex();
			for (k = 0; k < featureIndex.Length; k++)
				if (featureIndex[k] != null)
				{
					myModule = featureIndex[k].oModId.sModule;
					break;
				}
			if (myModule == null)
				return;

			for (i = 0; i < _transfer.LayerCount; i++)
			{
				if (_transfer.GetLayerType(i) != DRAROVEL_SDTSLayerType.SLTLine)
					continue;
				lr = _transfer.GetLayerLineReader(i);
				if (lr == null)
					continue;
				try
				{
					while ((line = lr.GetNextRawFeature() as DRAROVEL_SDTSRawLine) != null)
					{
						if (string.CompareOrdinal(line.oLeftPoly.sModule, myModule) == 0)
						{
							poly = GetIndexedFeatureRef(line.oLeftPoly.nRecord) as DRAROVEL_SDTSRawPolygon;
							if (poly != null)
								poly.AddEdge(line);
						}
						if (string.CompareOrdinal(line.oRightPoly.sModule, myModule) == 0 &&
						    line.oRightPoly.nRecord != line.oLeftPoly.nRecord)
						{
							poly = GetIndexedFeatureRef(line.oRightPoly.nRecord) as DRAROVEL_SDTSRawPolygon;
							if (poly != null)
								poly.AddEdge(line);
						}
						object o = line;
						Units.GisDefs.FreeObject(ref o);
					}
				}
				finally
				{
					object o = lr;
					Units.GisDefs.FreeObject(ref o);
				}
			}

			for (k = 0; k < featureIndex.Length; k++)
			{
				poly = featureIndex[k] as DRAROVEL_SDTSRawPolygon;
				if (poly != null)
					poly.AssembleRings();
			}
			Rewind();
		}
	}

	/// <summary>
	/// Reader of an SDTS attribute module (primary or secondary attributes).
	/// </summary>
	[TUnitName("LorlaRel.NDK.GisFileSDTS")]
	public class DRAROVEL_SDTSAttrReader : DRAROVEL_SDTSIndexedReader
	{
		internal DRAROVEL_SDTS_IREF iref;

		public DRAROVEL_SDTSAttrReader(DRAROVEL_SDTS_IREF _iref)
			: base()
		{
			iref = _iref;
		}

		public override DRAROVEL_SDTSFeature GetNextRawFeature()
		{
			DRAROVEL_DDFRecord rec;
			DRAROVEL_SDTSAttrRecord a;
			DRAROVEL_DDFField idField;

			while ((rec = oDDFModule.ReadRecord()) != null)
			{
				if (rec.FindField("ATTP", 0) == null && rec.FindField("ATTS", 0) == null)
					continue;
				a = new DRAROVEL_SDTSAttrRecord();
				a.poWholeRecord = rec.Clone();
				a.poATTR = a.poWholeRecord.FindField("ATTP", 0) ?? a.poWholeRecord.FindField("ATTS", 0);
				idField = a.poWholeRecord.FindField("ATPR", 0) ?? a.poWholeRecord.FindField("ATSC", 0);
				if (idField != null)
					a.oModId.SetIt(idField, a.poWholeRecord);
				return a;
			}
			return null;
		}
	}
}
