using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.ComponentModel;
using Borland.Vcl;
using Borland.Delphi;
namespace Borland.Vcl.Units
{
	public sealed class XmlSchema
	{
		public const string SXMLSchemaExt = @".xsd";
		public const string SXMLSchemaPrefix = @"xs";
		public const string SXMLSchemaLocation = @"schemaLocation";
		public const string SXMLNoNSSchemaLocation = @"noNamespaceSchemaLocation";
		public const string SXMLSchemaURI_1999 = @"http://www.w3.org/1999/XMLSchema";
		public const string SXMLSchemaInstURI_1999 = @"http://www.w3.org/1999/XMLSchema-instance";
		public const string SXMLSchemaURI_2000_10 = @"http://www.w3.org/2000/10/XMLSchema";
		public const string SXMLSchemaInstURI_2000_10 = @"http://www.w3.org/2000/10/XMLSchema-instance";
		public const string SXMLSchemaURI_2001 = @"http://www.w3.org/2001/XMLSchema";
		public const string SXMLSchemaInstURI = @"http://www.w3.org/2001/XMLSchema-instance";
		public static IInterfaceList TranslatorList;
		public static string XMLSchemaURI;

		/// <summary>
		/// Runs the class constructors of the units this one depends on first, so their static
		/// state is set before any schema helper runs.
		/// </summary>
		static XmlSchema()
		{
			XMLSchemaURI = @"http://www.w3.org/2001/XMLSchema";

			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SysUtils).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Variants).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Classes).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(XmlDom).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(XmlDoc).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(XmlIntf).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(XmlSchemaTags).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(XmlConst).TypeHandle);
			EnsureLoaded();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool MatchesAny([In] string text, [In] params string[] Values)
		{
			// A null Values array gives last = -1, so the loop is skipped and the result is false.
			int last = (Values != null ? Values.Length : 0) - 1;
			for (int index = 0; index <= last; index++) {
				if (Borland.Delphi.Units.System.CompareStrings(text, Values[index]) == 0) {
					return true;
				}
			}
			return false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string GetDocumentation(IXMLSchemaItem SchemaItem, [DefaultParameterValue(false)] [Optional] bool AllEntries)
		{
			string result = @"";
			// An item without annotation yields an empty string.
			if (SchemaItem.HasAnnotation()) {
				int last = SchemaItem.Documentation.Count - 1;
				for (int index = 0; index <= last; index++) {
					result = result + SchemaItem.Documentation[index].Text;
					// Without AllEntries only the first documentation entry is returned. With it,
					// all entries are joined with no separator.
					if (!AllEntries) {
						break;
					}
				}
			}
			return result;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static IXMLSchemaDoc GetXMLSchema(IDOMDocument DOMDocument)
		{

			IXMLSchemaDoc schemaDoc = new TXMLSchemaDoc((Component) null);
			schemaDoc.DOMDocument = DOMDocument;
			return schemaDoc;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static IXMLSchemaDoc LoadXMLSchema([In] string FileName)
		{

			IXMLSchemaDoc schemaDoc = new TXMLSchemaDoc((Component) null);
			schemaDoc.LoadFromFile(FileName);
			return schemaDoc;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static IXMLSchemaDoc LoadXMLSchemaStr([In] string XML)
		{
			IXMLSchemaDoc schemaDoc = new TXMLSchemaDoc((Component) null);
			((schemaDoc)).LoadFromXML(XML);
			return schemaDoc;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static IXMLSchemaDoc NewXMLSchema([DefaultParameterValue(@"")] [Optional] [In] string TargetNamespace, [DefaultParameterValue(@"")] [Optional] [In] string TNSPrefix, [DefaultParameterValue(@"xs")] [Optional] [In] string XSDPrefix)
		{

			IXMLSchemaDoc schemaDoc = new TXMLSchemaDoc((Component) null);
			// The document is activated before the root is added.
			schemaDoc.Active = true;
			((schemaDoc)).AddChild(XmlDom.MakeNodeName(XSDPrefix, @"schema"), XMLSchemaURI);
			// An empty TargetNamespace leaves the schema with no target namespace, and TNSPrefix
			// is then ignored.
			if (Borland.Delphi.Units.System.CompareStrings(TargetNamespace, @"") != 0) {
				schemaDoc.SchemaDef.SetTargetNamespace(TargetNamespace, TNSPrefix);
			}
			return schemaDoc;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void SchemaValidationError([In] string Msg, [In] params object[] Args)
		{

			throw EXMLDocError.CreateFmt(ESchemaValidation.SchemaValidationFactory.Instance, Msg, Args);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void SchemaParseError([In] string Msg, [In] params object[] Args)
		{

			throw EXMLDocError.CreateFmt(ESchemaParse.SchemaParseFactory.Instance, Msg, Args);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void RegisterSchemaTranslator([In] IXMLSchemaTranslatorFactory TranslatorFactory)
		{

			// The list is created on first registration, so the find and unregister methods must
			// allow it to be null.
			if (TranslatorList == null) {
				TranslatorList = new TInterfaceList();
			}

			// Registering the same factory twice leaves only one entry.
			if (TranslatorList.IndexOf(TranslatorFactory) < 0) {
				
				TranslatorList.Add(TranslatorFactory);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void UnRegisterSchemaTranslator([In] IXMLSchemaTranslatorFactory TranslatorFactory)
		{
			// Does nothing if no factory was ever registered.
			if (TranslatorList != null) {
				TranslatorList.Remove(TranslatorFactory);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static IXMLSchemaTranslator FindSchemaExporter([In] string FileName)
		{

			IXMLSchemaTranslator result = null;
			if (TranslatorList != null) {
				// Scans from newest to oldest, so the most recently registered factory that
				// accepts the file wins. Returns null when none accepts it.
				for (int index = TranslatorList.Count - 1; index >= 0; index--) {
					if (((IXMLSchemaTranslatorFactory)TranslatorList[index]).CanExportFile(FileName)) {
						result = ((IXMLSchemaTranslatorFactory)TranslatorList[index]).GetExportTranslator();
						break;
					}
				}
			}

			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static IXMLSchemaTranslator FindSchemaImporter([In] string FileName)
		{
			IXMLSchemaTranslator result = null;
			if (TranslatorList != null) {
				// Same newest-first order as FindSchemaExporter, but it asks each factory whether
				// it can import the file.
				for (int index = TranslatorList.Count - 1; index >= 0; index--) {
					if (((IXMLSchemaTranslatorFactory)TranslatorList[index]).CanImportFile(FileName)) {
						result = ((IXMLSchemaTranslatorFactory)TranslatorList[index]).GetImportTranslator();
						break;
					}
				}
			}
			return result;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static IXMLSchemaItem FindItemInDocRefs([In, Out] ref SchemaModels.SchemaHolder holder, [In] IXMLSchemaDocRefs docRefs, [In] string itemNamespace)
		{
			IXMLSchemaItem result = null;
			int last = docRefs.Count - 1;
			for (int index = 0; index <= last; index++) {
				// References whose schema is not loaded are skipped. The target namespace is
				// turned into a string so that a null target and ItemNS can be compared.
				if (docRefs[index].SchemaRef != null && XmlDom.SameNamespace(Variants.VarToWideStr(docRefs[index].SchemaRef.TargetNamespace), itemNamespace)) {
					IXMLNodeAccess nodeAccess = (IXMLNodeAccess) docRefs[index].SchemaRef;
					IXMLSchemaItems items = (IXMLSchemaItems) nodeAccess.FindHostedNode((TXMLNode.XmlNodeClass)holder.SchemaItems.ClassType());
					// Stops at the first referenced schema that has the name. Later references
					// with the same namespace are not searched.
					result = items.FindItem(holder.SchemaName);
					if (result != null) {
						break;
					}
				}
			}
			return result;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static IXMLSchemaItem FindItemInChildNodes([In, Out] ref SchemaModels.SchemaHolder holder, [In] IXMLNode parentNode, [In] string itemNamespace)
		{
			IXMLSchemaItem result = null;
			int last = parentNode.ChildNodes.Count - 1;
			for (int index = 0; index <= last; index++) {
				IXMLNode childNode = parentNode.ChildNodes[index];
				object supported;
				bool isSchemaDef = SysUtils.Supports(childNode, typeof(IXMLSchemaDef).TypeHandle, out supported);
				IXMLSchemaDef schemaDef = (IXMLSchemaDef) supported;
				if (isSchemaDef && XmlDom.SameNamespace(Variants.VarToWideStr(schemaDef.TargetNamespace), itemNamespace)) {
					IXMLNodeAccess nodeAccess = (IXMLNodeAccess) schemaDef;
					IXMLSchemaItems items = (IXMLSchemaItems) nodeAccess.FindHostedNode((TXMLNode.XmlNodeClass)holder.SchemaItems.ClassType());
					// Unlike the include and import search, this strips any prefix and matches
					// only the local name.
					result = items.FindItem(XmlDom.ExtractLocalName(holder.SchemaName));
					if (result != null) {
						break;
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Looks up Name in this item list first. Only a global list then searches, in order, the
		/// schema's includes, its imports and the sibling schema elements under the schema's parent
		/// element. The first match found wins.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static IXMLSchemaItem FindItemNS(TXMLSchemaItems SchemaItems, [In] string Name, [In] string ItemNS)
		{

			SchemaModels.SchemaHolder holder;
			holder.SchemaName = Name;
			holder.SchemaItems = SchemaItems;
			int index;
			IXMLSchemaItem result = null;
			index = holder.SchemaItems.IndexOfItem(holder.SchemaName);
			if (index >= 0) {
				result = (IXMLSchemaItem)(holder.SchemaItems.List[index]);
			} else if (holder.SchemaItems.IsGlobal) {
				
				result = FindItemInDocRefs(ref holder, holder.SchemaItems.SchemaDef.SchemaIncludes, ItemNS);
				if (result == null) {
					
					result = FindItemInDocRefs(ref holder, holder.SchemaItems.SchemaDef.SchemaImports, ItemNS);
					// Sibling schemas are searched only when the schema sits inside another
					// element, not when its parent is the document node.
					if (result == null && holder.SchemaItems.SchemaDef.ParentNode.NodeType == TNodeType.ntElement) {
						
						result = FindItemInChildNodes(ref holder, holder.SchemaItems.SchemaDef.ParentNode, ItemNS);
					}
				}
			}

			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void EnsureLoaded()
		{
		}
	}
}
