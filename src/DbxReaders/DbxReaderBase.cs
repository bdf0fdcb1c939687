using System;
using System.Runtime.InteropServices;
using Borland.Data;
using System.Runtime.CompilerServices;
namespace DbxReaders
{
	/// <summary>
	/// An abstract reader built on the DBX reader.
	/// </summary>
	internal abstract class DbxReaderBase : Borland.Data.TDBXReader
	{
		/// <summary>Runs the class constructor of the DBXDelegate unit on first use.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		static DbxReaderBase()
		{
			// Makes sure the DBXDelegate unit's static setup has finished before this reader class
			// is first used.
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.Units.DBXDelegate).TypeHandle);
		}

		/// <summary>
		/// The constructor of the class.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal DbxReaderBase(Borland.Data.TDBXContext aDBXContext, Borland.Data.TDBXRow aRow, Borland.Data.TDBXByteReader aByteReader) : base(aDBXContext, aRow, aByteReader) {}

		/// <summary>
		/// The class reference of the reader.
		/// </summary>
		[ComVisible(false), CLSCompliant(false)]
		public class ReaderFactory : Borland.Data.TDBXReader.ReaderMetaclass
		{
			/// <summary>
			/// A static instance of the class. 
			/// </summary>
			public static DbxReaderBase.ReaderFactory Instance455;

			/// <summary>
			/// The constructor of the class. 
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public ReaderFactory()
			{
				FInstanceTypeHandle = typeof(DbxReaderBase).TypeHandle;
				// Links this factory to the base reader factory, so class-parent queries continue
				// up to the TDBXReader class reference.
				FClassParent = Borland.Data.TDBXReader.ReaderMetaclass.Instance;
			}

			/// <summary>
			/// Creates the static instance and runs the class constructor of the reader.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			static ReaderFactory()
			{
				// The instance is set first and the reader's class constructor run second, so both
				// are set up once this constructor returns.
				Instance455 = new DbxReaderBase.ReaderFactory();
				RuntimeHelpers.RunClassConstructor(typeof(DbxReaderBase).TypeHandle);
			}

			/// <summary>
			/// The abstract reader cannot be created, so no instance is returned.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			virtual protected internal object CreateReader(Borland.Data.TDBXContext aContext, Borland.Data.TDBXRow aRow, Borland.Data.TDBXByteReader aByteReader)
			{
				// Always returns null, because the reader is abstract; callers must not expect an
				// instance from this factory.
				return null;
			}

		}
	}
}
