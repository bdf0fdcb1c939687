/*
 * Supplies an Interbase-specific metadata reader through a factory. The nested MetaClass describes
 * the factory type, names the base factory's descriptor as its parent, and builds new factory
 * instances. Static constructors chain: initializing MetaClass runs the factory's static
 * constructor, which runs the Interbase metadata unit's static constructor.
 */
using Borland.Data;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

#pragma warning disable 109
namespace Borland.Data
{
	/// <summary>
	///Metadata command factory for Interbase database connections.
	/// </summary>
	[Borland.Delphi.TUnitName("Borland.Data.DBXInterbaseReadOnlyMetaData")]
	public class TDBXInterbaseMetaDataCommandFactory : TDBXMetaDataCommandFactory
	{
		/// <summary>
		///Returns instance of type <see cref="T:Borland.Data.TDBXMetaDataReader"></see>.
		/// </summary>
		public override TDBXMetaDataReader CreateMetaDataReader()
		{
			// Each call builds a new reader; none is cached or shared.
			TDBXMetaDataReader Result = new TDBXInterbaseMetaDataReader();
			return Result;
		}

		static TDBXInterbaseMetaDataCommandFactory()
		{
			// Runs the Interbase metadata unit's static initialization before this factory type is
			// used.
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.Units.DBXInterbaseReadOnlyMetaData).TypeHandle);
		}

		/// <summary>
		///Constructor for TDBXInterbaseMetaDataCommandFactory.
		/// </summary>
		public TDBXInterbaseMetaDataCommandFactory()
		{
		}

		/// <summary>
		/// TDBXInterbaseMetaDataCommandFactory.Class
		/// </summary>
		[CLSCompliant(false), ComVisible(false)]
		public class MetaClass : TDBXMetaDataCommandFactory.MetaDataCommandFactoryClass
		{
			/// <summary>
			/// One shared descriptor, created when MetaClass is first initialized.
			/// </summary>
			public static MetaClass SharedInstance = new MetaClass();

			public MetaClass()
			{
				FInstanceTypeHandle = typeof(TDBXInterbaseMetaDataCommandFactory).TypeHandle;
				// Links this descriptor to the base factory's descriptor, forming the parent
				// chain.
				FClassParent = TDBXMetaDataCommandFactory.MetaDataCommandFactoryClass.Instance;
			}

			static MetaClass()
			{
				RuntimeHelpers.RunClassConstructor(typeof(TDBXInterbaseMetaDataCommandFactory).TypeHandle);
			}

			/// <summary>
			///Creates new instance of type <see cref="T:Borland.Data.TDBXInterbaseMetaDataCommandFactory"></see>.
			/// </summary>
			public virtual new object CreateObject()
			{
				// Each call returns a new factory, typed only as object.
				object Result = new TDBXInterbaseMetaDataCommandFactory();
				return Result;
			}
		}
	}
}
#pragma warning restore 109
