/*
 * Declares COM interfaces for a catalog object model so managed code can call a COM component
 * through them. _Catalog is the root and hands out the Tables, Procedures, Views, Groups and Users
 * collections. Every collection interface extends _Collection for Count, enumeration and Refresh,
 * and adds a typed indexer keyed by a variant; all but Properties also add Append and Delete. Item
 * interfaces such as _Column and _Group point back to their catalog through ParentCatalog and
 * expose a Properties collection. The Guid on each interface has to match the identifier the
 * component uses for it.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace LorlaRel.Sys.Adox {
	/// <summary>
	/// Type_ is a plain uint carrying an enumeration value, so the compiler does not check that it
	/// is a value the component accepts.
	/// </summary>
	[Guid("0000061D-0000-0010-8000-00AA006D2EA4")]
	public interface Columns : _Collection {
		[Browsable(false)]
		_Column this[[Borland.Vcl.OleVariant] object Item] { get; }
		void Append([Borland.Vcl.OleVariant] object Item, [Borland.Vcl.TOleEnum] uint Type_, int DefinedSize);
		void Delete([Borland.Vcl.OleVariant] object Item);
	}

	[Guid("00000617-0000-0010-8000-00AA006D2EA4")]
	public interface Groups : _Collection {
		[Browsable(false)]
		_Group this[[Borland.Vcl.OleVariant] object Item] { get; }
		void Append([Borland.Vcl.OleVariant] object Item);
		void Delete([Borland.Vcl.OleVariant] object Item);
	}

	[Guid("00000620-0000-0010-8000-00AA006D2EA4")]
	public interface Indexes : _Collection {
		[Browsable(false)]
		_Index this[[Borland.Vcl.OleVariant] object Item] { get; }
		void Append([Borland.Vcl.OleVariant] object Item, [Borland.Vcl.OleVariant] object Columns);
		void Delete([Borland.Vcl.OleVariant] object Item);
	}

	[Guid("00000623-0000-0010-8000-00AA006D2EA4")]
	public interface Keys : _Collection {
		[Browsable(false)]
		_Key this[[Borland.Vcl.OleVariant] object Item] { get; }
		/// <summary>
		/// Column is a variant, while RelatedTable and RelatedColumn are passed as plain strings.
		/// </summary>
		void Append([Borland.Vcl.OleVariant] object Item, [Borland.Vcl.TOleEnum] uint Type_, [Borland.Vcl.OleVariant] object Column, [In] string RelatedTable, [In] string RelatedColumn);
		void Delete([Borland.Vcl.OleVariant] object Item);
	}

	/// <summary>
	/// As a dual ComImport interface, its declaration order fixes each member's call slot, so
	/// members must not be reordered. Command has one getter and two setters: set_Command takes a
	/// variant, while _Set_Command takes an IDispatch reference directly.
	/// </summary>
	[ComImport]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	[Guid("00000625-0000-0010-8000-00AA006D2EA4")]
	public interface Procedure_ {
		[return: Borland.Vcl.OleVariant]
		object get_Command();
		void set_Command([Borland.Vcl.OleVariant] object pVar);
		void _Set_Command([In] Borland.Vcl.IDispatch pVar);

		[Browsable(false)]
		string Name { get; }

		[Browsable(false)]
		[Borland.Vcl.OleVariant]
		object DateCreated {
			[return: Borland.Vcl.OleVariant]
			get;
		}

		[Borland.Vcl.OleVariant]
		[Browsable(false)]
		object DateModified {
			[return: Borland.Vcl.OleVariant]
			get;
		}
	}

	[Guid("00000626-0000-0010-8000-00AA006D2EA4")]
	public interface Procedures : _Collection {
		[Browsable(false)]
		Procedure_ this[[Borland.Vcl.OleVariant] object Item] { get; }
		/// <summary>
		/// Unlike Tables or Columns, this collection appends by name plus an IDispatch command
		/// object rather than by a single variant item.
		/// </summary>
		void Append([In] string Name, [In] Borland.Vcl.IDispatch Command);
		void Delete([Borland.Vcl.OleVariant] object Item);
	}

	[Guid("00000504-0000-0010-8000-00AA006D2EA4")]
	public interface Properties : _Collection {
		[Browsable(false)]
		Property_ this[[Borland.Vcl.OleVariant] object Item] { get; }
	}

	/// <summary>
	/// Value is readable and writable as a variant, while Name and type_ are read-only.
	/// </summary>
	[ComImport]
	[Guid("00000503-0000-0010-8000-00AA006D2EA4")]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface Property_ {
		[Borland.Vcl.OleVariant]
		[Browsable(false)]
		object Value {
			[return: Borland.Vcl.OleVariant]
			get;
			[param: Borland.Vcl.OleVariant]
			set;
		}

		[Browsable(false)]
		string Name { get; }

		[Browsable(false)]
		[Borland.Vcl.TOleEnum]
		uint type_ {
			[return: Borland.Vcl.TOleEnum]
			get;
		}

		[Browsable(false)]
		int Attributes { get; set; }
	}

	[Guid("00000611-0000-0010-8000-00AA006D2EA4")]
	public interface Tables : _Collection {
		[Browsable(false)]
		_Table this[[Borland.Vcl.OleVariant] object Item] { get; }
		void Append([Borland.Vcl.OleVariant] object Item);
		void Delete([Borland.Vcl.OleVariant] object Item);
	}

	/// <summary>
	/// Append takes the password as a plain string next to the variant Item.
	/// </summary>
	[Guid("0000061A-0000-0010-8000-00AA006D2EA4")]
	public interface Users : _Collection {
		[Browsable(false)]
		_User this[[Borland.Vcl.OleVariant] object Item] { get; }
		void Append([Borland.Vcl.OleVariant] object Item, [In] string Password);
		void Delete([Borland.Vcl.OleVariant] object Item);
	}

	[ComImport]
	[Guid("00000613-0000-0010-8000-00AA006D2EA4")]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface View {
		[return: Borland.Vcl.OleVariant]
		object Get_Command();
		void Set_Command([Borland.Vcl.OleVariant] object pVal);
		void _Set_Command([In] Borland.Vcl.IDispatch pVal);

		[Browsable(false)]
		string Name { get; }

		[Borland.Vcl.OleVariant]
		[Browsable(false)]
		object DateCreated {
			[return: Borland.Vcl.OleVariant]
			get;
		}

		[Borland.Vcl.OleVariant]
		[Browsable(false)]
		object DateModified {
			[return: Borland.Vcl.OleVariant]
			get;
		}
	}

	[Guid("00000614-0000-0010-8000-00AA006D2EA4")]
	public interface Views : _Collection {
		[Browsable(false)]
		View this[[Borland.Vcl.OleVariant] object Item] { get; }
		/// <summary>
		/// Append takes a name and an IDispatch command, matching Procedures rather than Tables.
		/// </summary>
		void Append([In] string Name, [In] Borland.Vcl.IDispatch Command);
		void Delete([Borland.Vcl.OleVariant] object Item);
	}

	/// <summary>
	/// ActiveConnection can be set either as a variant or, through _Set_ActiveConnection, as an
	/// IDispatch. Create takes a connection string and returns a variant.
	/// </summary>
	[ComImport]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	[Guid("00000603-0000-0010-8000-00AA006D2EA4")]
	public interface _Catalog {
		[Browsable(false)]
		Tables Tables { get; }

		[return: Borland.Vcl.OleVariant]
		object Get_ActiveConnection();
		void Set_ActiveConnection([Borland.Vcl.OleVariant] object pVal);
		void _Set_ActiveConnection([In] Borland.Vcl.IDispatch pVal);

		[Browsable(false)]
		Procedures Procedures { get; }

		[Browsable(false)]
		Views Views { get; }

		[Browsable(false)]
		Groups Groups { get; }

		[Browsable(false)]
		Users Users { get; }

		[return: Borland.Vcl.OleVariant]
		object Create([In] string ConnectString);
		/// <summary>
		/// ObjectType is a raw uint and ObjectTypeId a variant; both owner methods identify the
		/// object the same way, and SetObjectOwner adds UserName.
		/// </summary>
		string GetObjectOwner([In] string ObjectName, [Borland.Vcl.TOleEnum] uint ObjectType, [Borland.Vcl.OleVariant] object ObjectTypeId);
		void SetObjectOwner([In] string ObjectName, [Borland.Vcl.TOleEnum] uint ObjectType, [In] string UserName, [Borland.Vcl.OleVariant] object ObjectTypeId);
	}

	/// <summary>
	/// Count, _NewEnum and Refresh are the only members every collection shares; _NewEnum returns a
	/// plain object, so the caller has to cast it before use.
	/// </summary>
	[ComImport]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	[Guid("00000512-0000-0010-8000-00AA006D2EA4")]
	public interface _Collection {
		[Browsable(false)]
		int Count { get; }
		object _NewEnum();
		void Refresh();
	}

	/// <summary>
	/// Attributes, SortOrder and type_ are uint values carrying enumerations, so any number
	/// compiles; NumericScale is a byte, limiting it to 0 to 255.
	/// </summary>
	[ComImport]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	[Guid("0000061C-0000-0010-8000-00AA006D2EA4")]
	public interface _Column {
		[Browsable(false)]
		string Name {
			get;
			[param: In]
			set;
		}

		[Borland.Vcl.TOleEnum]
		[Browsable(false)]
		uint Attributes {
			[return: Borland.Vcl.TOleEnum]
			get;
			[param: Borland.Vcl.TOleEnum]
			set;
		}

		[Browsable(false)]
		int DefinedSize { get; set; }

		[Browsable(false)]
		byte NumericScale { get; set; }

		[Browsable(false)]
		int Precision { get; set; }

		[Browsable(false)]
		string RelatedColumn {
			get;
			[param: In]
			set;
		}

		[Borland.Vcl.TOleEnum]
		[Browsable(false)]
		uint SortOrder {
			[return: Borland.Vcl.TOleEnum]
			get;
			[param: Borland.Vcl.TOleEnum]
			set;
		}

		[Browsable(false)]
		[Borland.Vcl.TOleEnum]
		uint type_ {
			[return: Borland.Vcl.TOleEnum]
			get;
			[param: Borland.Vcl.TOleEnum]
			set;
		}

		[Browsable(false)]
		Properties Properties { get; }

		[Browsable(false)]
		_Catalog ParentCatalog {
			get;
			[param: In]
			set;
		}

		/// <summary>
		/// The catalog can be assigned through the ParentCatalog setter or through this method;
		/// both take a _Catalog.
		/// </summary>
		void _Set_ParentCatalog([In] _Catalog ppvObject);
	}

	[Guid("00000628-0000-0010-8000-00AA006D2EA4")]
	public interface _Group : _Group25 {
		[Browsable(false)]
		Properties Properties { get; }

		[Browsable(false)]
		_Catalog ParentCatalog {
			get;
			[param: In]
			set;
		}

		void _Set_ParentCatalog([In] _Catalog ppvObject);
	}

	/// <summary>
	/// GetPermissions and SetPermissions identify the target by Name, ObjectType and ObjectTypeId;
	/// SetPermissions also takes Action, Rights and Inherit as raw uint values that nothing
	/// range-checks.
	/// </summary>
	[ComImport]
	[Guid("00000616-0000-0010-8000-00AA006D2EA4")]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface _Group25 {
		[Browsable(false)]
		string Name {
			get;
			[param: In]
			set;
		}

		[return: Borland.Vcl.TOleEnum]
		uint GetPermissions([Borland.Vcl.OleVariant] object Name, [Borland.Vcl.TOleEnum] uint ObjectType, [Borland.Vcl.OleVariant] object ObjectTypeId);
		void SetPermissions([Borland.Vcl.OleVariant] object Name, [Borland.Vcl.TOleEnum] uint ObjectType, [Borland.Vcl.TOleEnum] uint Action, [Borland.Vcl.TOleEnum] uint Rights, [Borland.Vcl.TOleEnum] uint Inherit, [Borland.Vcl.OleVariant] object ObjectTypeId);

		[Browsable(false)]
		Users Users { get; }
	}
}
