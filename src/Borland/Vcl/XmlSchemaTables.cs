namespace Borland.Vcl
{
	using Borland.Vcl.Units;

	// Tables of the XML Schema vocabulary (W3C XML Schema element names) used by the schema
	// node classes to build and read content models and derivations.

	internal static class NodeTemplates
	{
		/// <summary>The element that holds each content model (indexed by TContentModel).</summary>
		internal static class ContentModelTemplates
		{
			internal static readonly string[] TagNames = new string[] { XmlSchemaTags.SAll, XmlSchemaTags.SChoice, XmlSchemaTags.SSequence, XmlSchemaTags.SGroup, "" };
		}
	}

	internal static class ContentModelLookup
	{
		/// <summary>The content model each compositor gives (indexed by TCompositorType).</summary>
		internal static class CompositorTypeMap
		{
			internal static readonly TContentModel[] ContentModels = new TContentModel[] { TContentModel.cmALL, TContentModel.cmChoice, TContentModel.cmSequence };
		}
	}

	/// <summary>
	/// The elements of a type derivation (indexed by TDerivationMethod): the content element
	/// (complexContent or simpleContent) and the derivation element inside it.
	/// </summary>
	internal sealed class SchemaTagTables
	{
		internal static readonly SchemaTagTables Current = new SchemaTagTables();

		internal readonly string[] ContentTags = new string[] { "", XmlSchemaTags.SComplexContent, XmlSchemaTags.SComplexContent, XmlSchemaTags.SSimpleContent, XmlSchemaTags.SSimpleContent };
		internal readonly string[] DerivationTags = new string[] { "", XmlSchemaTags.SExtension, XmlSchemaTags.SRestriction, XmlSchemaTags.SExtension, XmlSchemaTags.SRestriction };
	}
}
