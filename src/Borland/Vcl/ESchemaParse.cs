using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;

namespace Borland.Vcl
{
	/// <summary>Raised when a schema fails parse (see XmlSchema.SchemaParseError).</summary>
	[TUnitName("Borland.Vcl.XmlSchema")]
	public class ESchemaParse : EXMLDocError
	{
		public ESchemaParse() : base()
		{
		}

		public ESchemaParse(string message) : base(message)
		{
		}

		public ESchemaParse(string message, Exception innerException) : base(message, innerException)
		{
		}

		/// <summary>Class reference of ESchemaParse.</summary>
		[CLSCompliant(false)]
		[ComVisible(false)]
		public class SchemaParseFactory : EXMLDocError.ErrorFactory
		{
			public static SchemaParseFactory Instance;

			static SchemaParseFactory()
			{
				Instance = new SchemaParseFactory();
			}

			public SchemaParseFactory()
			{
				FInstanceTypeHandle = typeof(ESchemaParse).TypeHandle;
				FClassParent = EXMLDocError.ErrorFactory.Default;
			}

			public override object Create()
			{
				return new ESchemaParse();
			}

			public override object Create(string message)
			{
				return new ESchemaParse(message);
			}

			public override object Create(string message, Exception innerException)
			{
				return new ESchemaParse(message, innerException);
			}
		}
	}
}
