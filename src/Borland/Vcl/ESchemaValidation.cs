using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;

namespace Borland.Vcl
{
	/// <summary>Raised when a schema fails validation (see XmlSchema.SchemaValidationError).</summary>
	[TUnitName("Borland.Vcl.XmlSchema")]
	public class ESchemaValidation : EXMLDocError
	{
		public ESchemaValidation() : base()
		{
		}

		public ESchemaValidation(string message) : base(message)
		{
		}

		public ESchemaValidation(string message, Exception innerException) : base(message, innerException)
		{
		}

		/// <summary>Class reference of ESchemaValidation.</summary>
		[CLSCompliant(false)]
		[ComVisible(false)]
		public class SchemaValidationFactory : EXMLDocError.ErrorFactory
		{
			public static SchemaValidationFactory Instance;

			static SchemaValidationFactory()
			{
				Instance = new SchemaValidationFactory();
			}

			public SchemaValidationFactory()
			{
				FInstanceTypeHandle = typeof(ESchemaValidation).TypeHandle;
				FClassParent = EXMLDocError.ErrorFactory.Default;
			}

			public override object Create()
			{
				return new ESchemaValidation();
			}

			public override object Create(string message)
			{
				return new ESchemaValidation(message);
			}

			public override object Create(string message, Exception innerException)
			{
				return new ESchemaValidation(message, innerException);
			}
		}
	}
}
