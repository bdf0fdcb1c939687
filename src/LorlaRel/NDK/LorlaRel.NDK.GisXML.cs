/*
 * Declares a document writer that adds no behaviour of its own to T_SAXCustomDocumentWriter, plus
 * a nested class reference that records the writer's type, names the base writer's class reference
 * as its parent and constructs writers for a given owner.
 */
namespace LorlaRel.NDK {
	using System;
	using System.Runtime.InteropServices;
	using Borland.Delphi;

	[TUnitName("LorlaRel.NDK.GisXML")]
	public class T_SAXDocumentWriter : T_SAXCustomDocumentWriter
	{
		static T_SAXDocumentWriter()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisXML).TypeHandle);
		}

		public T_SAXDocumentWriter(object AOwner)
			: base(AOwner)
		{
		}

		[CLSCompliant(false)]
		[ComVisible(false)]
		public class DocumentWriterClass : T_SAXCustomDocumentWriter.WriterClass
		{
			public static DocumentWriterClass Instance442;
			public DocumentWriterClass()
			{
				this.FInstanceTypeHandle = typeof(LorlaRel.NDK.T_SAXDocumentWriter).TypeHandle;
				this.FClassParent = T_SAXCustomDocumentWriter.WriterClass.Instance;
			}

			/// <summary>
			/// Creates Instance442 and forces the writer's static constructor, which forces
			/// GisXML's, so that unit is initialised before writers are built.
			/// </summary>
			static DocumentWriterClass()
			{
				Instance442 = new DocumentWriterClass();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(T_SAXDocumentWriter).TypeHandle);
			}

			public virtual object CreateInstance(object AOwner)
			{
				object writer = new T_SAXDocumentWriter(AOwner);
				return writer;
			}

		}
	}
}
