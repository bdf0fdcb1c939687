using System.Runtime.InteropServices;

namespace LorlaRel.Sys.Adox {
	// Item interfaces of the ADOX collections (Tables, Indexes, Keys, Users). Each GUID is the
	// interface identifier of the ADOX type library. Nothing in the library calls a member of
	// them, so, like the collections above, they are declared without [ComImport] and without
	// members.

	/// <summary>
	/// A table of the catalog (item of Tables).
	/// </summary>
	[Guid("00000610-0000-0010-8000-00AA006D2EA4")]
	public interface _Table {
	}

	/// <summary>
	/// An index of a table (item of Indexes).
	/// </summary>
	[Guid("0000061F-0000-0010-8000-00AA006D2EA4")]
	public interface _Index {
	}

	/// <summary>
	/// A key of a table: primary, unique or foreign (item of Keys).
	/// </summary>
	[Guid("00000622-0000-0010-8000-00AA006D2EA4")]
	public interface _Key {
	}

	/// <summary>
	/// A user of the catalog (item of Users).
	/// </summary>
	[Guid("00000619-0000-0010-8000-00AA006D2EA4")]
	public interface _User {
	}
}
