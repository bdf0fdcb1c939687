using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;

namespace Borland.Vcl
{
	/// <summary>
	/// Represents a stream where data is a string.
	///</summary>
	[TUnitName("Borland.Vcl.Classes")]
	public partial class TStringStream : TMemoryStream
	{
		/// <summary>
		/// FClassParent links this factory to the TMemoryStream factory, so class-parent lookups
		/// continue up that chain.
		/// </summary>
		[CLSCompliant(false)]
		[global::System.Runtime.InteropServices.ComVisible(false)]
		public class StringStreamFactory : TMemoryStream.MemoryStreamFactory
		{
			public static TStringStream.StringStreamFactory Instance = new TStringStream.StringStreamFactory();

			[MethodImpl(MethodImplOptions.NoInlining)]
			public StringStreamFactory()
			{
				// assign instance type
				FInstanceTypeHandle = typeof(TStringStream).TypeHandle;
				// set-up parent array
				FClassParent = TMemoryStream.MemoryStreamFactory.Instance;
			}

			/// <summary>
			/// Runs TStringStream's static constructor, which in turn initializes the Classes unit,
			/// before any instance is created through the factory.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			static StringStreamFactory()
			{
				global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TStringStream).TypeHandle);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual object CreateInstance()
			{
				object Result = default(object);
				Result = new TStringStream();
				return Result;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual object CreateInstance([In] string AString)
			{
				object Result = default(object);
				Result = new TStringStream(AString);
				return Result;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual object CreateInstance([In] string AString, System.Text.Encoding AEncoding)
			{
				object Result = default(object);
				Result = new TStringStream(AString, AEncoding);
				return Result;
			}
		}

		/// <summary>
		/// Set once in the constructor and used for both writing and reading. It is never null
		/// after construction, because a null argument falls back to Ansi.
		/// </summary>
		internal System.Text.Encoding encoding;

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal string GetString()
		{
			string Result = default(string);
			// FMemory is null when nothing has been stored, and that case yields an empty string.
			// Otherwise only the first Size bytes are decoded from offset 0, regardless of
			// Position. For example, "abc" in Ansi gives Size 3 and DataString "abc".
			if (FMemory != null)
				Result = encoding.GetString(FMemory, 0, (int)Size);
			else
			{
				Result = "";
			}
			return Result;
		}

		/// <summary>
		/// Creates an empty TStringStream.
		///</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public TStringStream()
			: this("")
		{
		}

		/// <summary>
		/// Creates a TStringStream holding AString in the Ansi encoding.
		///</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public TStringStream([In] string AString)
			: this(AString, null)
		{
		}

		/// <summary>
		/// Creates a TStringStream from a given string using the given encoding,
		/// or Ansi encoding when none is given.
		///</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public TStringStream([In] string AString, System.Text.Encoding AEncoding)
		{
			// Reads and writes must use the same encoding. If they differ, the bytes decode back
			// to different text.
			if (AEncoding != null)
				encoding = AEncoding;
			else
			{
				encoding = Borland.Delphi.Units.System.AnsiEncoding;
			}
			// Rewinding after the initial write makes a following read start at the first byte
			// instead of at the end of the text.
			WriteString(AString);
			Position = 0L;
		}

		/// <summary>
		/// Appends at the current Position in the stream's encoding. For example, "ab" in UTF-16
		/// writes 4 bytes. A null string throws ArgumentNullException from Encoding.GetBytes.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void WriteString([In] string AString)
		{
			byte[] bytes = encoding.GetBytes(AString);
			Write(bytes, bytes != null ? bytes.Length : 0);
		}

		/// <summary>
		/// Returns data.
		///</summary>
		[Browsable(false)]
		public string DataString
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				string Result = default(string);
				Result = GetString();
				return Result;
			}
		}

		/// <summary>
		/// Ensures the Classes unit's class constructor has run before this type is used.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		static TStringStream()
		{
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
		}
	}
}
