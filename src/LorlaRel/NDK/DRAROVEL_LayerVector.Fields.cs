using System;
using System.Runtime.InteropServices;

using Borland.Delphi;
using Borland.Vcl;
using LorlaRel.NDK.Units;

namespace LorlaRel.NDK
{
	public partial class DRAROVEL_LayerVector
	{
		/// <summary>
		/// Where the shapes' walk over the joined table stands (see DRAROVEL_Shape.syncJoin): the
		/// joined rows are read forward in key order and rewound only when a key goes back.
		/// </summary>
		public class JoinState
		{
			/// <summary>False after a join failed; the join then gives no values.</summary>
			public bool Enabled;
			/// <summary>Uid of the shape the joined source stands on; -1 for none.</summary>
			public int LastUid;
			/// <summary>Index of JoinPrimary as bound by bindField; -1 until bound.</summary>
			public int PrimaryIndex;
			/// <summary>Key of the last shape searched for.</summary>
			public object LastKey;
			/// <summary>True when the source must be rewound before the next search.</summary>
			public bool Restart;
			/// <summary>Current row of a joined DataTable.</summary>
			public int RowIndex;
			/// <summary>JoinForeign column of JoinDB.</summary>
			public TField DBField;
			/// <summary>JoinForeign column of JoinADO.</summary>
			public Field ADOField;
			/// <summary>JoinForeign column of a joined DataTable.</summary>
			public System.Data.DataColumn Column;
			/// <summary>Schema row of JoinForeign in a joined data reader.</summary>
			public System.Data.DataRow SchemaRow;

			public JoinState()
			{
				Reset();
			}

			/// <summary>
			/// Back to the start: enabled, nothing bound or found, rewind on the next search.
			/// </summary>
			public void Reset()
			{
				Enabled = true;
				LastUid = -1;
				PrimaryIndex = -1;
				LastKey = Borland.Vcl.Units.Variants.Unassigned();
				Restart = true;
				RowIndex = 0;
				DBField = null;
				ADOField = null;
				Column = null;
				SchemaRow = null;
			}
		}

		internal JoinState joinState;

		protected internal object FJoinNET;
		protected internal TDataSet FJoinDB;
		protected internal _Recordset FJoinADO;
		protected internal string FJoinPrimary = "";
		protected internal string FJoinForeign = "";
		protected internal int FJoinCodePage;

		/// <summary>
		/// Joined .NET data: a DataTable or an IDataReader; null for none.
		/// </summary>
		public object JoinNET
		{
			get { return FJoinNET; }
			set { FJoinNET = value; joinState.Reset(); }
		}

		/// <summary>
		/// Joined data set; null for none.
		/// </summary>
		public TDataSet JoinDB
		{
			get { return FJoinDB; }
			set { FJoinDB = value; joinState.Reset(); }
		}

		/// <summary>
		/// Joined ADO record set; null for none.
		/// </summary>
		public _Recordset JoinADO
		{
			get { return FJoinADO; }
			set { FJoinADO = value; joinState.Reset(); }
		}

		/// <summary>
		/// Field of the layer holding the key of the join.
		/// </summary>
		public string JoinPrimary
		{
			get { return FJoinPrimary; }
			set { FJoinPrimary = value ?? ""; joinState.Reset(); }
		}

		/// <summary>
		/// Column of the joined data holding the key of the join.
		/// </summary>
		public string JoinForeign
		{
			get { return FJoinForeign; }
			set { FJoinForeign = value ?? ""; joinState.Reset(); }
		}

		/// <summary>
		/// Code page of the joined data's text.
		/// </summary>
		public int JoinCodePage
		{
			get { return FJoinCodePage; }
			set { FJoinCodePage = value; }
		}

		#region fields

		/// <summary>
		/// The column of index _id; null for -1, the index FindField gives for a missing name.
		/// </summary>
		public DRAROVEL_FieldInfo FieldInfo(int _id)
		{
			if (_id < 0)
				return null;
			return FFields[_id] as DRAROVEL_FieldInfo;
		}

		/// <summary>
		/// Index of the column named _name (by its current name, ignoring case, deleted columns
		/// left out); -1 when there is none.
		/// </summary>
		public int FindField(string _name)
		{
			for (int i = 0; i < FFields.Count; i++)
			{
				DRAROVEL_FieldInfo fi = FieldInfo(i);
				if (!fi.Deleted && (string.Compare(fi.NewName, _name, StringComparison.OrdinalIgnoreCase) == 0))
					return i;
			}
			return -1;
		}

		/// <summary>
		/// As FindField, but by the name the column has in the stored data.
		/// </summary>
		public int FindFieldInternal(string _name)
		{
			for (int i = 0; i < FFields.Count; i++)
			{
				DRAROVEL_FieldInfo fi = FieldInfo(i);
				if (!fi.Deleted && (string.Compare(fi.Name, _name, StringComparison.OrdinalIgnoreCase) == 0))
					return i;
			}
			return -1;
		}

		/// <summary>
		/// Adds a new column; its values live with the shapes until the layer is saved.
		/// </summary>
		/// <exception cref="EGIS_Exception">GIS_RS_ERR_FIELDEXIST when the layer has the column
		/// already</exception>
		public void AddField(string _name, DRAROVEL_FieldType _type, int _width, int _decimal)
		{
			if (FindField(_name) >= 0)
				throw new EGIS_Exception(GisResource.GIS_RS_ERR_FIELDEXIST, _name, 0);
			AddFieldInternal(_name, _type, _width, _decimal, false, 0);
			FIsModified = true;
		}

		/// <summary>
		/// Adds the description of a column as the data holds it (used when the structure is
		/// read).
		/// </summary>
		public void AddFieldInternal(string _name, DRAROVEL_FieldType _type, int _width, int _decimal)
		{
			AddFieldInternal(_name, _type, _width, _decimal, true, 0);
		}

		public void AddFieldInternal(string _name, DRAROVEL_FieldType _type, int _width, int _decimal, bool _saved)
		{
			AddFieldInternal(_name, _type, _width, _decimal, _saved, 0);
		}

		/// <summary>
		/// Adds the description of a column. _saved tells whether the stored data has the column
		/// (then its values are read through getFieldInternal); _binary is the column's binary
		/// kind, 0 for none.
		/// </summary>
		public void AddFieldInternal(string _name, DRAROVEL_FieldType _type, int _width, int _decimal, bool _saved, int _binary)
		{
			DRAROVEL_FieldInfo fi = new DRAROVEL_FieldInfo();
			fi.Name = _name;
			fi.NewName = _name;
			fi.ExportName = _name;
			fi.FieldType = _type;
			fi.Width = _width;
			fi.NewWidth = _width;
			fi.Decimal = _decimal;
			fi.NewDecimal = _decimal;
			fi.Saved = _saved;
			fi.Binary = _binary;
			FFields.Add(fi);
		}

		/// <summary>
		/// A name for a new column: _name when the layer has no column of that name, else _name
		/// followed by the first number (1, 2...) that gives a free one.
		/// </summary>
		public string GetUniqueFieldName(string _name)
		{
			if (FindField(_name) < 0)
				return _name;
			int i = 1;
			while (FindField(_name + i.ToString(System.Globalization.CultureInfo.InvariantCulture)) >= 0)
				i++;
			return _name + i.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// Adds a column for each column of _layer the layer does not have yet.
		/// </summary>
		public void ImportStructure(DRAROVEL_LayerVector _layer)
		{
			MergeStructure(_layer, false, false);
		}

		public void MergeStructure(DRAROVEL_LayerVector _layer, bool _restrict)
		{
			MergeStructure(_layer, _restrict, false);
		}

		/// <summary>
		/// Adds a column for each column of _layer (not deleted nor temporary) the layer does not
		/// have yet, named by the export name when _useExportNames (see PrepareExportFieldNames).
		/// With _restrict nothing is added: the layer keeps its own columns.
		/// </summary>
		public void MergeStructure(DRAROVEL_LayerVector _layer, bool _restrict, bool _useExportNames)
		{
			if ((_layer == null) || ReferenceEquals(_layer, this) || _restrict)
				return;
			for (int i = 0; i < _layer.Fields.Count; i++)
			{
				DRAROVEL_FieldInfo fi = _layer.FieldInfo(i);
				if (fi.Deleted || fi.Temporary)
					continue;
				string name = (_useExportNames && !GisDefs.IsStringEmpty(fi.ExportName)) ? fi.ExportName : fi.NewName;
				if (FindField(name) >= 0)
					continue;
				AddField(name, fi.FieldType, fi.NewWidth, fi.NewDecimal);
			}
		}

		public void PrepareExportFieldNames(int _maxsize)
		{
			PrepareExportFieldNames(_maxsize, true, false);
		}

		public void PrepareExportFieldNames(int _maxsize, bool _unique)
		{
			PrepareExportFieldNames(_maxsize, _unique, false);
		}

		/// <summary>
		/// Sets each column's ExportName: its name cut to _maxsize characters, in upper case when
		/// _upperCase. With _unique a name already given to an earlier column is cut to
		/// _maxsize - 2 characters and numbered (01, 02...), so that every export name differs.
		/// </summary>
		public void PrepareExportFieldNames(int _maxsize, bool _unique, bool _upperCase)
		{
			TStringList used = new TStringList();
			try
			{
				for (int i = 0; i < FFields.Count; i++)
				{
					DRAROVEL_FieldInfo fi = FieldInfo(i);
					string name = fi.NewName ?? "";
					if (_upperCase)
						name = name.ToUpperInvariant();
					if ((_maxsize > 0) && (name.Length > _maxsize))
						name = name.Substring(0, _maxsize);
					if (_unique && !fi.Deleted)
					{
						if (used.IndexOf(name) >= 0)
						{
							string stem = name;
							if ((_maxsize > 2) && (stem.Length > _maxsize - 2))
								stem = stem.Substring(0, _maxsize - 2);
							int n = 1;
							do
							{
								name = stem + n.ToString("00", System.Globalization.CultureInfo.InvariantCulture);
								n++;
							} while (used.IndexOf(name) >= 0);
						}
						used.Add(name);
					}
					fi.ExportName = name;
				}
			}
			finally
			{
				object o = used;
				GisDefs.FreeObject(ref o);
			}
		}

		/// <summary>
		/// Value of the attribute _name of the shape _uid; Unassigned when there is no such shape.
		/// </summary>
		[return: Borland.Vcl.Variant]
		public object GetField(int _uid, string _name)
		{
			DRAROVEL_Shape shape = GetShape(_uid, 0);
			if (shape == null)
				return Borland.Vcl.Units.Variants.Unassigned();
			return shape.GetField(_name);
		}

		/// <summary>
		/// Value of the column _field of the shape _uid as the stored data holds it. A plain vector
		/// layer stores no values apart from the shapes, so it has none: Unassigned.
		/// </summary>
		[return: Borland.Vcl.Variant]
		protected internal virtual object getFieldInternal(int _uid, string _field, int _cursor)
		{
			return Borland.Vcl.Units.Variants.Unassigned();
		}

		/// <summary>
		/// Binds _field for the query engine: the column index, or for a name that is no column
		/// (a built-in field of the shapes, such as the uid) a code of -2 or below.
		/// </summary>
		public int bindField(string _field, int _cursor)
		{
			return bindFieldInternal(_field, _cursor);
		}

		protected internal virtual int bindFieldInternal(string _field, int _cursor)
		{
			int result = FindField(_field);
			if (result >= 0)
				return result;
			int k = boundNames.IndexOf(_field);
			if (k < 0)
				k = boundNames.Add(_field);
			return -(k + 2);
		}

		/// <summary>
		/// Value of the field bound by bindField as _field for the shape _shape.
		/// </summary>
		[return: Borland.Vcl.Variant]
		public object getBindedField(object _shape, int _field, int _cursor)
		{
			return getBindedFieldInternal(_shape, _field, _cursor);
		}

		[return: Borland.Vcl.Variant]
		protected internal virtual object getBindedFieldInternal(object _shape, int _field, int _cursor)
		{
			DRAROVEL_Shape shape = _shape as DRAROVEL_Shape;
			if (shape != null)
			{
				if ((_field >= 0) && (_field < FFields.Count))
					return shape.GetField(FieldInfo(_field).NewName);
				int k = -_field - 2;
				if ((k >= 0) && (k < boundNames.Count))
					return shape.GetField(boundNames.get_Strings(k));
			}
			return Borland.Vcl.Units.Variants.Unassigned();
		}

		#endregion fields
	}
}
