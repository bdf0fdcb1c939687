using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;

using Borland.Delphi;

namespace LorlaRel.NDK
{
	/// <summary>
	/// Reader of an ISO 8211 file (the container of SDTS and S-57 data). Open reads the data
	/// descriptive record and its field definitions; ReadRecord then reads the data records one
	/// by one into the module's current record.
	/// </summary>
	[TUnitName("LorlaRel.NDK.GisFile8211")]
	public class DRAROVEL_DDFModule : DRAROVEL_BaseObjectDisposable
	{
		/// <summary>Unit terminator, ends a subfield.</summary>
		public const byte DDF_UNIT_TERMINATOR = 31;

		/// <summary>Field terminator, ends a field.</summary>
		public const byte DDF_FIELD_TERMINATOR = 30;

		internal FileStream stream;
		internal string path;

		/// <summary>Record the last ReadRecord returned.</summary>
		internal DRAROVEL_DDFRecord record;

		internal List<DRAROVEL_DDFFieldDefn> fieldDefns;
		internal long firstRecordOffset;

		// leader of the data descriptive record
		internal int fieldControlLength;
		internal int sizeFieldLength;
		internal int sizeFieldPos;
		internal int sizeFieldTag;

		public DRAROVEL_DDFModule()
			: base()
		{
			fieldDefns = new List<DRAROVEL_DDFFieldDefn>();
			fieldControlLength = 9;
		}

		protected internal override void doDestroy()
		{
			Close();
			base.doDestroy();
		}

		/// <summary>
		/// Opens the file and reads its data descriptive record. Returns false when the file can
		/// not be read or is not an ISO 8211 file.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool Open(string _path)
		{
			byte[] leader, ddr;
			int recLength, fieldAreaStart, entrySize, i, pos, tagLen, fldLen, fldPos;
			string tag;
			DRAROVEL_DDFFieldDefn defn;

			Close();
			if (string.IsNullOrEmpty(_path) || !File.Exists(_path))
				return false;
			try
			{
				stream = new FileStream(_path, FileMode.Open, FileAccess.Read, FileShare.Read);
			}
			catch (IOException)
			{
				return false;
			}
			catch (UnauthorizedAccessException)
			{
				return false;
			}
			path = _path;

			leader = new byte[24];
			if (stream.Read(leader, 0, 24) != 24 || !isLeaderValid(leader, true))
			{
				Close();
				return false;
			}
			recLength = ParseAsciiInt(leader, 0, 5);
			fieldControlLength = ParseAsciiInt(leader, 10, 2);
			fieldAreaStart = ParseAsciiInt(leader, 12, 5);
			sizeFieldLength = leader[20] - '0';
			sizeFieldPos = leader[21] - '0';
			sizeFieldTag = leader[23] - '0';
			if (recLength < 24 || fieldAreaStart < 24 || fieldAreaStart > recLength || sizeFieldTag <= 0)
			{
				Close();
				return false;
			}

			ddr = new byte[recLength];
			Buffer.BlockCopy(leader, 0, ddr, 0, 24);
			if (stream.Read(ddr, 24, recLength - 24) != recLength - 24)
			{
				Close();
				return false;
			}

			entrySize = sizeFieldLength + sizeFieldPos + sizeFieldTag;
			pos = 24;
			while (pos + entrySize <= fieldAreaStart && ddr[pos] != DDF_FIELD_TERMINATOR)
			{
				tag = Encoding.ASCII.GetString(ddr, pos, sizeFieldTag);
				fldLen = ParseAsciiInt(ddr, pos + sizeFieldTag, sizeFieldLength);
				fldPos = ParseAsciiInt(ddr, pos + sizeFieldTag + sizeFieldLength, sizeFieldPos);
				pos += entrySize;
				if (fieldAreaStart + fldPos + fldLen > recLength)
					continue;
				defn = new DRAROVEL_DDFFieldDefn();
				if (defn.Initialize(this, tag, ddr, fieldAreaStart + fldPos, fldLen))
					fieldDefns.Add(defn);
			}

			firstRecordOffset = recLength;
			record = new DRAROVEL_DDFRecord(this);
			return true;
		}

		/// <summary>
		/// Closes the file; the field definitions are dropped.
		/// </summary>
		public void Close()
		{
			if (stream != null)
			{
				stream.Dispose();
				stream = null;
			}
			fieldDefns.Clear();
			record = null;
		}

		/// <summary>
		/// Reads the next data record into the current record and returns it, or null at the end
		/// of the file or when the record can not be read.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public DRAROVEL_DDFRecord ReadRecord()
		{
			if (stream == null || record == null)
				return null;
			if (!record.Read(stream))
				return null;
			return record;
		}

		/// <summary>
		/// Moves to the data record at file offset _offset; -1 moves to the first data record.
		/// </summary>
		public void Rewind(long _offset)
		{
			if (stream == null)
				return;
			if (_offset == -1)
				_offset = firstRecordOffset;
			stream.Position = _offset;
		}

		/// <summary>
		/// Field definition with tag _name (exact first, then ignoring case), or null.
		/// </summary>
		public DRAROVEL_DDFFieldDefn FindFieldDefn(string _name)
		{
			foreach (DRAROVEL_DDFFieldDefn d in fieldDefns)
				if (string.CompareOrdinal(d.Name, _name) == 0)
					return d;
			foreach (DRAROVEL_DDFFieldDefn d in fieldDefns)
				if (string.Compare(d.Name, _name, StringComparison.OrdinalIgnoreCase) == 0)
					return d;
			return null;
		}

		/// <summary>Number of field definitions.</summary>
		public int FieldDefnCount
		{
			get { return fieldDefns.Count; }
		}

		public DRAROVEL_DDFFieldDefn GetFieldDefn(int _index)
		{
			if (_index < 0 || _index >= fieldDefns.Count)
				return null;
			return fieldDefns[_index];
		}

		/// <summary>
		/// Text of _data from _start up to a unit or field terminator, the end of the data or
		/// _maxChars characters, whichever comes first.
		/// </summary>
		public string DDFScanString(byte[] _data, int _start, int _maxChars)
		{
			int i, end;

			if (_data == null || _start < 0 || _start >= _data.Length)
				return "";
			end = _start;
			for (i = _start; i < _data.Length && (long)(i - _start) < _maxChars; i++)
			{
				if (_data[i] == DDF_UNIT_TERMINATOR || _data[i] == DDF_FIELD_TERMINATOR)
					break;
				end = i + 1;
			}
			return Encoding.GetEncoding(28591).GetString(_data, _start, end - _start);
		}

		/// <summary>
		/// Integer written as text in _data from _start (see DDFScanString); 0 when there is no
		/// number there.
		/// </summary>
		public int DDFScanInt(byte[] _data, int _start, int _maxChars)
		{
			string s = DDFScanString(_data, _start, _maxChars).Trim();
			int i = 0, sign = 1, res = 0;
			if (i < s.Length && (s[i] == '-' || s[i] == '+'))
			{
				if (s[i] == '-')
					sign = -1;
				i++;
			}
			for (; i < s.Length && s[i] >= '0' && s[i] <= '9'; i++)
				res = res * 10 + (s[i] - '0');
			return sign * res;
		}

		internal static int ParseAsciiInt(byte[] _data, int _start, int _count)
		{
			int res = 0;
			for (int i = _start; i < _start + _count && i < _data.Length; i++)
			{
				byte c = _data[i];
				if (c >= '0' && c <= '9')
					res = res * 10 + (c - '0');
				else if (c != ' ')
					return -1;
			}
			return res;
		}

		/// <summary>
		/// True when the 24 bytes look like an ISO 8211 leader: record length and base address are
		/// numbers and the size fields are digits.
		/// </summary>
		internal static bool isLeaderValid(byte[] _leader, bool _ddr)
		{
			if (ParseAsciiInt(_leader, 0, 5) < 24 || ParseAsciiInt(_leader, 12, 5) < 0)
				return false;
			for (int i = 20; i < 24; i++)
				if (i != 22 && (_leader[i] < '0' || _leader[i] > '9'))
					return false;
			if (_ddr && _leader[6] != 'L' && _leader[6] != ' ')
				return false;
			return true;
		}

		[ComVisible(false), CLSCompliant(false)]
		public class DDFModuleClass : DRAROVEL_BaseObjectDisposable.DisposableClassInfo
		{
			public static DDFModuleClass Instance;

			public DDFModuleClass()
			{
				FInstanceTypeHandle = typeof(DRAROVEL_DDFModule).TypeHandle;
				FClassParent = DRAROVEL_BaseObjectDisposable.DisposableClassInfo.DisposableClassInstance;
			}

			static DDFModuleClass()
			{
				Instance = new DDFModuleClass();
			}

			public override object CreateInstance()
			{
				return new DRAROVEL_DDFModule();
			}
		}
	}

	/// <summary>
	/// Definition of one field of an ISO 8211 file: its tag, its subfields (names and formats)
	/// and whether it repeats within a record.
	/// </summary>
	[TUnitName("LorlaRel.NDK.GisFile8211")]
	public class DRAROVEL_DDFFieldDefn : DRAROVEL_BaseObjectDisposable
	{
		internal DRAROVEL_DDFModule module;
		internal string tag;
		internal string fieldName;
		internal string arrayDescr;
		internal string formatControls;
		internal char dataStructCode;
		internal char dataTypeCode;
		internal bool repeating;
		internal int fixedWidth;
		internal List<DRAROVEL_DDFSubfieldDefn> subfields;

		public DRAROVEL_DDFFieldDefn()
			: base()
		{
			subfields = new List<DRAROVEL_DDFSubfieldDefn>();
			tag = "";
			fieldName = "";
			arrayDescr = "";
			formatControls = "";
		}

		/// <summary>
		/// Reads the definition of field _tag from the field description at _offset (_length
		/// bytes) of the data descriptive record.
		/// </summary>
		internal bool Initialize(DRAROVEL_DDFModule _module, string _tag, byte[] _ddr, int _offset, int _length)
		{
			int pos, end, fcl;
			string[] parts;
			Encoding enc = Encoding.GetEncoding(28591);

			module = _module;
			tag = _tag;
			fcl = _module.fieldControlLength;
			if (_length < fcl)
				return false;
			dataStructCode = (char)_ddr[_offset];
			dataTypeCode = fcl > 1 ? (char)_ddr[_offset + 1] : ' ';

			end = _offset + _length;
			if (end > _offset && _ddr[end - 1] == DRAROVEL_DDFModule.DDF_FIELD_TERMINATOR)
				end--;
			pos = _offset + fcl;
			parts = enc.GetString(_ddr, pos, Math.Max(0, end - pos)).Split((char)DRAROVEL_DDFModule.DDF_UNIT_TERMINATOR);
			fieldName = parts.Length > 0 ? parts[0] : "";
			arrayDescr = parts.Length > 1 ? parts[1] : "";
			formatControls = parts.Length > 2 ? parts[2] : "";

			// The file control field (0000) has no subfields.
			if (dataStructCode == '0' && tag == "0000")
				return true;

			repeating = arrayDescr.StartsWith("*");
			if (arrayDescr.Length > 0)
				buildSubfields(repeating ? arrayDescr.Substring(1) : arrayDescr);
			applyFormats();
			return true;
		}

		private void buildSubfields(string _descr)
		{
			DRAROVEL_DDFSubfieldDefn sf;
			// A vector field lists its subfield names separated by '!'.
			foreach (string name in _descr.Split('!'))
			{
				if (name.Length == 0)
					continue;
				sf = new DRAROVEL_DDFSubfieldDefn(module);
				sf.SetName(name);
				subfields.Add(sf);
			}
		}

		private void applyFormats()
		{
			List<string> items;
			string fmt = formatControls.Trim();

			if (fmt.Length >= 2 && fmt[0] == '(' && fmt[fmt.Length - 1] == ')')
				fmt = fmt.Substring(1, fmt.Length - 2);
			items = ExpandFormat(fmt);
			if (items.Count == 0)
				return;
			// A shorter list is applied again from its start (repeated formats of a repeating
			// field).
			for (int i = 0; i < subfields.Count; i++)
				subfields[i].SetFormat(items[i % items.Count]);

			fixedWidth = 0;
			foreach (DRAROVEL_DDFSubfieldDefn sf in subfields)
			{
				if (sf.Width == 0)
				{
					fixedWidth = 0;
					break;
				}
				fixedWidth += sf.Width;
			}
		}

		/// <summary>
		/// Splits format controls into one format per subfield: "2A(2),I(5)" gives A(2), A(2),
		/// I(5) and "2(R,I)" gives R, I, R, I.
		/// </summary>
		internal static List<string> ExpandFormat(string _fmt)
		{
			List<string> res = new List<string>();
			int depth = 0, start = 0;
			for (int i = 0; i <= _fmt.Length; i++)
			{
				if (i == _fmt.Length || (_fmt[i] == ',' && depth == 0))
				{
					string item = _fmt.Substring(start, i - start).Trim();
					if (item.Length > 0)
						expandItem(item, res);
					start = i + 1;
				}
				else if (_fmt[i] == '(')
					depth++;
				else if (_fmt[i] == ')')
					depth--;
			}
			return res;
		}

		private static void expandItem(string _item, List<string> _res)
		{
			int k = 0, rep;
			while (k < _item.Length && char.IsDigit(_item[k]))
				k++;
			rep = k > 0 ? int.Parse(_item.Substring(0, k)) : 1;
			string rest = _item.Substring(k);
			if (rest.StartsWith("(") && rest.EndsWith(")"))
			{
				// A repeated group: its formats are repeated as a whole.
				List<string> inner = ExpandFormat(rest.Substring(1, rest.Length - 2));
				for (int r = 0; r < rep; r++)
					_res.AddRange(inner);
			}
			else
			{
				for (int r = 0; r < rep; r++)
					_res.Add(rest);
			}
		}

		/// <summary>Tag of the field.</summary>
		public string Name
		{
			get { return tag; }
		}

		/// <summary>Descriptive name of the field.</summary>
		public string Description
		{
			get { return fieldName; }
		}

		public int SubfieldCount
		{
			get { return subfields.Count; }
		}

		/// <summary>Width of one repeat when every subfield has a fixed width, otherwise 0.</summary>
		public int FixedWidth
		{
			get { return fixedWidth; }
		}

		/// <summary>True when the field may occur several times within one record.</summary>
		public bool IsRepeating
		{
			get { return repeating; }
			set { repeating = value; }
		}

		public DRAROVEL_DDFSubfieldDefn GetSubfield(int _index)
		{
			if (_index < 0 || _index >= subfields.Count)
				return null;
			return subfields[_index];
		}

		/// <summary>
		/// Subfield named _name (ignoring case), or null.
		/// </summary>
		public DRAROVEL_DDFSubfieldDefn FindSubfieldDefn(string _name)
		{
			foreach (DRAROVEL_DDFSubfieldDefn sf in subfields)
				if (string.Compare(sf.Name, _name, StringComparison.OrdinalIgnoreCase) == 0)
					return sf;
			return null;
		}
	}

	/// <summary>
	/// One data record of an ISO 8211 file: the raw bytes (Data) and the fields found in its
	/// directory.
	/// </summary>
	[TUnitName("LorlaRel.NDK.GisFile8211")]
	public class DRAROVEL_DDFRecord : DRAROVEL_BaseObjectDisposable
	{
		internal DRAROVEL_DDFModule module;

		/// <summary>Bytes of the whole record, leader included.</summary>
		internal byte[] data;

		internal List<DRAROVEL_DDFField> fields;

		/// <summary>File offset the record was read from.</summary>
		internal long offset;

		public DRAROVEL_DDFRecord(DRAROVEL_DDFModule _module)
			: base()
		{
			module = _module;
			fields = new List<DRAROVEL_DDFField>();
		}

		/// <summary>Bytes of the whole record, leader included; the fields' Data offsets point
		/// into it.</summary>
		public byte[] Data
		{
			get { return data; }
		}

		public DRAROVEL_DDFModule DDFModule
		{
			get { return module; }
		}

		public int FieldCount
		{
			get { return fields.Count; }
		}

		public long Offset
		{
			get { return offset; }
		}

		/// <summary>
		/// Reads the next record from _stream. Returns false at the end of the file or when the
		/// bytes there are not a data record.
		/// </summary>
		internal bool Read(Stream _stream)
		{
			byte[] leader = new byte[24];
			int recLength, fieldAreaStart, sizeLen, sizePos, sizeTag, entrySize, pos, fldLen, fldPos;
			string tag;
			DRAROVEL_DDFFieldDefn defn;
			DRAROVEL_DDFField fld;

			offset = _stream.Position;
			if (_stream.Read(leader, 0, 24) != 24)
				return false;
			recLength = DRAROVEL_DDFModule.ParseAsciiInt(leader, 0, 5);
			fieldAreaStart = DRAROVEL_DDFModule.ParseAsciiInt(leader, 12, 5);
			if (recLength < 24 || fieldAreaStart < 24 || fieldAreaStart > recLength)
				return false;
			sizeLen = leader[20] - '0';
			sizePos = leader[21] - '0';
			sizeTag = leader[23] - '0';
			if (sizeTag <= 0)
				sizeTag = module.sizeFieldTag;

			data = new byte[recLength];
			Buffer.BlockCopy(leader, 0, data, 0, 24);
			if (_stream.Read(data, 24, recLength - 24) != recLength - 24)
				return false;

			fields.Clear();
			entrySize = sizeLen + sizePos + sizeTag;
			pos = 24;
			while (pos + entrySize <= fieldAreaStart && data[pos] != DRAROVEL_DDFModule.DDF_FIELD_TERMINATOR)
			{
				tag = Encoding.ASCII.GetString(data, pos, sizeTag);
				fldLen = DRAROVEL_DDFModule.ParseAsciiInt(data, pos + sizeTag, sizeLen);
				fldPos = DRAROVEL_DDFModule.ParseAsciiInt(data, pos + sizeTag + sizeLen, sizePos);
				pos += entrySize;
				defn = module.FindFieldDefn(tag);
				if (defn == null || fldLen < 0 || fldPos < 0 || fieldAreaStart + fldPos + fldLen > recLength)
					continue;
				fld = new DRAROVEL_DDFField();
				fld.Initialize(defn, fieldAreaStart + fldPos, fldLen);
				fld.ownerRecord = this;
				fields.Add(fld);
			}
			return true;
		}

		public DRAROVEL_DDFField GetField(int _index)
		{
			if (_index < 0 || _index >= fields.Count)
				return null;
			return fields[_index];
		}

		/// <summary>
		/// The _index-th (0 based) field with tag _name, or null.
		/// </summary>
		public DRAROVEL_DDFField FindField(string _name, int _index)
		{
			foreach (DRAROVEL_DDFField f in fields)
			{
				if (string.Compare(f.FieldDefn.Name, _name, StringComparison.OrdinalIgnoreCase) == 0)
				{
					if (_index == 0)
						return f;
					_index--;
				}
			}
			return null;
		}

		/// <summary>
		/// Finds repeat _subIndex of subfield _subfield in occurrence _fieldIndex of field _field;
		/// returns the subfield definition and sets _start and _maxBytes, or null.
		/// </summary>
		private DRAROVEL_DDFSubfieldDefn findSubfield(string _field, int _fieldIndex, string _subfield, int _subIndex,
		                                                 out int _start, out int _maxBytes)
		{
			DRAROVEL_DDFField fld;
			DRAROVEL_DDFSubfieldDefn sf;
			int max = 0;

			_start = 0;
			_maxBytes = 0;
			fld = FindField(_field, _fieldIndex);
			if (fld == null)
				return null;
			sf = fld.FieldDefn.FindSubfieldDefn(_subfield);
			if (sf == null)
				return null;
			_start = fld.GetSubfieldData(sf, ref max, _subIndex);
			_maxBytes = max;
			if (_maxBytes <= 0)
				return null;
			return sf;
		}

		/// <summary>
		/// Copy of up to _count bytes of _data from _start (fewer at the end of the data).
		/// </summary>
		internal static byte[] slice(byte[] _data, int _start, int _count)
		{
			int n = Math.Max(0, Math.Min(_count, _data.Length - _start));
			byte[] b = new byte[n];
			if (n > 0)
				Buffer.BlockCopy(_data, _start, b, 0, n);
			return b;
		}

		/// <summary>
		/// Text of a subfield ("" when the record has none such).
		/// </summary>
		public string GetStringSubfield(string _field, int _fieldIndex, string _subfield, int _subIndex)
		{
			int start, max, used = 0;
			DRAROVEL_DDFSubfieldDefn sf = findSubfield(_field, _fieldIndex, _subfield, _subIndex, out start, out max);
			if (sf == null)
				return "";
			return module.DDFScanString(sf.GetStringData(slice(data, start, max), max, ref used), 0, int.MaxValue);
		}

		/// <summary>
		/// Integer value of a subfield (0 when the record has none such).
		/// </summary>
		public int GetIntSubfield(string _field, int _fieldIndex, string _subfield, int _subIndex)
		{
			int start, max, used = 0;
			DRAROVEL_DDFSubfieldDefn sf = findSubfield(_field, _fieldIndex, _subfield, _subIndex, out start, out max);
			if (sf == null)
				return 0;
			return sf.GetIntData(slice(data, start, max), max, ref used);
		}

		/// <summary>
		/// Floating point value of a subfield (0 when the record has none such).
		/// </summary>
		public double GetFloatSubfield(string _field, int _fieldIndex, string _subfield, int _subIndex)
		{
			int start, max, used = 0;
			DRAROVEL_DDFSubfieldDefn sf = findSubfield(_field, _fieldIndex, _subfield, _subIndex, out start, out max);
			if (sf == null)
				return 0;
			return sf.GetFloatData(slice(data, start, max), max, ref used);
		}

		/// <summary>
		/// Copy of the record that keeps its data when the module reads the next record.
		/// </summary>
		public DRAROVEL_DDFRecord Clone()
		{
			DRAROVEL_DDFRecord r = new DRAROVEL_DDFRecord(module);
			DRAROVEL_DDFField nf;
			r.offset = offset;
			r.data = data == null ? null : (byte[])data.Clone();
			foreach (DRAROVEL_DDFField f in fields)
			{
				nf = new DRAROVEL_DDFField();
				nf.Initialize(f.FieldDefn, f.Data, f.DataSize);
				nf.ownerRecord = r;
				r.fields.Add(nf);
			}
			return r;
		}
	}
}
