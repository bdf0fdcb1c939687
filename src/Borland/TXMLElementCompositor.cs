/*
 * Wraps an XML schema compositor element as a typed node. AfterConstruction registers which child
 * tag names are built by which node factories, derives the compositor kind from the element's
 * local name, and creates three typed collections over the children. The occurrence bounds are
 * read and written straight through the element's attributes, with a fallback string when the read
 * comes back null. Most other members forward to the inherited node code, each paired with an
 * explicit interface member that calls the protected method, so interface callers and this class
 * reach the same code. ElementCompositorFactory builds instances for the node machinery, and the
 * static constructors force the schema unit's initialization first.
 */
using System;
namespace Borland
{
	namespace Vcl
	{
		using System.Runtime.InteropServices;
		
		[Borland.Delphi.TUnitName("Borland.Vcl.XmlSchema")]
		public class TXMLElementCompositor : TXMLSchemaItem, IXMLSchemaNode, IXMLElementCompositor, IXMLAnnotatedItem, IXMLNode {
			
			/// <summary>
			/// Assigned only in AfterConstruction from the local name; nothing in this class writes
			/// it again, so it is not re-derived later.
			/// </summary>
			internal TCompositorType compositorType;
			/// <summary>
			/// This field and the two below are created in AfterConstruction; until that runs they
			/// hold null, and their getters return null.
			/// </summary>
			internal IXMLElementCompositors compositors;
			internal IXMLElementDefs elementDefs;
			internal IXMLElementGroups elementGroups;
			
			
			
			#region Delphi Class Implementation
			
			/// <summary>
			/// Protected methods
			/// </summary>
			
			/// <summary>
			/// Implements the Nested Delphi "TXMLElementCompositor.GetCompositors" Method 
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			protected internal IXMLElementCompositors GetCompositors()
			{
				// Returns the field as stored, with no lazy creation, so callers depend on
				// AfterConstruction having already run.
				return compositors;
			}
			/// <summary>
			/// Explicit interface member that calls the protected method. Every interface member in
			/// this class follows the same pairing.
			/// </summary>
			IXMLElementCompositors IXMLElementCompositor.GetCompositors() { return this.GetCompositors(); }
			
			/// <summary>
			/// Implements the Nested Delphi "TXMLElementCompositor.GetCompositorType" Method 
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			protected internal TCompositorType GetCompositorType()
			{
				return compositorType;
			}
			TCompositorType IXMLElementCompositor.GetCompositorType() { return this.GetCompositorType(); }
			
			/// <summary>
			/// Implements the Nested Delphi "TXMLElementCompositor.GetElementDefs" Method 
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			protected internal IXMLElementDefs GetElementDefs()
			{
				return elementDefs;
			}
			IXMLElementDefs IXMLElementCompositor.GetElementDefs() { return this.GetElementDefs(); }
			
			/// <summary>
			/// Implements the Nested Delphi "TXMLElementCompositor.GetElementGroups" Method 
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			protected internal IXMLElementGroups GetElementGroups()
			{
				return elementGroups;
			}
			IXMLElementGroups IXMLElementCompositor.GetElementGroups() { return this.GetElementGroups(); }
			
			/// <summary>
			/// Implements the Nested Delphi "TXMLElementCompositor.GetMaxOccurs" Method 
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[return: Variant]protected internal virtual object GetMaxOccurs()
			{
				// The attribute name is resolved at run time from the resource table rather than
				// written as a literal; the fallback below uses the same lookup.
				object result=GetAttribute(Strings.ResourceStrings.ResolveString(637074));
				// A null variant from GetAttribute is replaced with a resource string wrapped as a
				// variant. Callers then get that string instead of null, and the attribute itself
				// is not written.
				if (Borland.Vcl.Units.Variants.VarIsNull(result)) {
					result=VariantHelper.op_Implicit(Strings.ResourceStrings.ResolveString(637096));
				}
				return result;
			}
			/// <summary>
			/// Goes to the virtual method, so a subclass override also answers interface callers.
			/// </summary>
			object IXMLElementCompositor.GetMaxOccurs() { return this.GetMaxOccurs(); }
			
			/// <summary>
			/// Implements the Nested Delphi "TXMLElementCompositor.GetMinOccurs" Method 
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[return: Variant]protected internal virtual object GetMinOccurs()
			{
				// Same pattern as GetMaxOccurs, with its own resource IDs for both the attribute
				// name and the fallback.
				object result=GetAttribute(Strings.ResourceStrings.ResolveString(637102));
				if (Borland.Vcl.Units.Variants.VarIsNull(result)) {
					result=VariantHelper.op_Implicit(Strings.ResourceStrings.ResolveString(637124));
				}
				return result;
			}
			object IXMLElementCompositor.GetMinOccurs() { return this.GetMinOccurs(); }
			
			/// <summary>
			/// Implements the Nested Delphi "TXMLElementCompositor.SetMaxOccurs" Method 
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			protected internal virtual void SetMaxOccurs([In][Variant]object Value)
			{
				// Writes Value unchanged, with no conversion or range check. This setter resolves
				// its own resource ID, separate from the one GetMaxOccurs reads, so the two must
				// name the same attribute for a written value to be read back.
				SetAttribute(Strings.ResourceStrings.ResolveString(637130),Value);
			}
			void IXMLElementCompositor.SetMaxOccurs(object Value) { this.SetMaxOccurs(Value); }
			
			/// <summary>
			/// Implements the Nested Delphi "TXMLElementCompositor.SetMinOccurs" Method 
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			protected internal virtual void SetMinOccurs([In][Variant]object Value)
			{
				// Like SetMaxOccurs, this passes Value through unchecked under a name resolved
				// from its own resource ID.
				SetAttribute(Strings.ResourceStrings.ResolveString(637152),Value);
			}
			void IXMLElementCompositor.SetMinOccurs(object Value) { this.SetMinOccurs(Value); }
			
			/// <summary>
			/// Public methods
			/// </summary>
			
			/// <summary>
			/// Implements the Nested Delphi "TXMLElementCompositor.AfterConstruction" Method 
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override void AfterConstruction()
			{
				// The two arrays are parallel and both have five entries, so the i-th tag name
				// lines up with the i-th factory. The first name goes with the element definition
				// factory, the second with the element group factory, and the last three with this
				// class's own factory, so nested compositors are built as TXMLElementCompositor.
				var arr = new string[(5)] { Strings.ResourceStrings.ResolveString(637174), Strings.ResourceStrings.ResolveString(637192), Strings.ResourceStrings.ResolveString(637206), Strings.ResourceStrings.ResolveString(637216), Strings.ResourceStrings.ResolveString(637232) };
				// Reading Instance233 here runs ElementCompositorFactory's static constructor if
				// it has not run yet, which is what assigns that field.
				var arr2 = new TXMLNode.XmlNodeClass[(5)] { TXMLElementDef.ElementDefFactory.Instance234, TXMLElementGroup.ElementGroupFactory.Instance235, TXMLElementCompositor.ElementCompositorFactory.Instance233, TXMLElementCompositor.ElementCompositorFactory.Instance233, TXMLElementCompositor.ElementCompositorFactory.Instance233 };
				RegisterChildNodes(arr, arr2);
				// CompareStrings returning 0 means the strings match. Only the local name is
				// tested, so the element's prefix does not affect the choice.
				if (Borland.Delphi.Units.System.CompareStrings(GetLocalName(),Strings.ResourceStrings.ResolveString(637252))==0) {
					compositorType=TCompositorType.ctAll;
				} else {
					// A local name that matches neither resource string, an unrecognized one
					// included, falls through to ctSequence, making sequence the default kind.
					if (Borland.Delphi.Units.System.CompareStrings(GetLocalName(),Strings.ResourceStrings.ResolveString(637262))==0) {
						compositorType=TCompositorType.ctChoice;
					} else {
						compositorType=TCompositorType.ctSequence;
					}
				}
				// Each collection gets its collection factory, the interface its items must
				// implement, and a child tag name resolved from the resource table. The trailing
				// empty string is passed as is.
				compositors=(IXMLElementCompositors)CreateCollection(TXMLElementCompositors.ElementCompositorsFactory.Instance,typeof(IXMLElementCompositor),Strings.ResourceStrings.ResolveString(637278),"");
				elementDefs=(IXMLElementDefs)CreateCollection(TXMLElementDefs.ElementDefsFactory.Instance,typeof(IXMLElementDef),Strings.ResourceStrings.ResolveString(637298),"");
				elementGroups=(IXMLElementGroups)CreateCollection(TXMLElementGroups.ElementGroupsFactory.Instance,typeof(IXMLElementGroup),Strings.ResourceStrings.ResolveString(637316),"");
				// The inherited AfterConstruction runs last, after this class's registrations,
				// compositor type and collections are all in place.
				base.AfterConstruction();
			}
			
			#endregion
			
			/// <summary>
			/// Builds the node over an existing DOM node. The runtime initializer runs after the
			/// base constructor has finished.
			/// </summary>
			public TXMLElementCompositor(IDOMNode ADOMNode, TXMLNode AParentNode, TXMLDocument OwnerDoc) : base(ADOMNode, AParentNode, OwnerDoc) { Bootstrap.RuntimeInitializer.Initialize(); }
			
			/// <summary>
			/// Hosted construction under another node, exposed under the CreateHosted identifier;
			/// Flag defaults to the enum's default value.
			/// </summary>
			[Borland.Delphi.TIdentifier("CreateHosted")]public TXMLElementCompositor(TXMLNode HostNode, [In][DefaultParameterValue(default(TXMLNode.ConstructionFlag))]TXMLNode.ConstructionFlag Flag) : base(HostNode, Flag) { Bootstrap.RuntimeInitializer.Initialize(); }
			
			/// <summary>
			/// This and the following forwarding methods add no behaviour of their own. They give
			/// the explicit interface members a target on this class that calls the inherited
			/// implementation.
			/// </summary>
			protected internal IXMLAppInfoCollection GetAppInfoCollection() { return base.GetAppInfoCollection(); }
			IXMLAppInfoCollection IXMLAnnotatedItem.GetAppInfoCollection() { return this.GetAppInfoCollection(); }
			
			protected internal IXMLDocumentationCollection GetDocumentationCollection() { return base.GetDocumentationCollection(); }
			IXMLDocumentationCollection IXMLAnnotatedItem.GetDocumentationCollection() { return this.GetDocumentationCollection(); }
			
			protected internal bool HasAnnotation() { return base.HasAnnotation(); }
			bool IXMLAnnotatedItem.HasAnnotation() { return this.HasAnnotation(); }
			
			protected internal void RemoveAnnotation([DefaultParameterValue(true)]bool OnlyIfEmpty) { base.RemoveAnnotation(OnlyIfEmpty); }
			void IXMLAnnotatedItem.RemoveAnnotation(bool OnlyIfEmpty) { this.RemoveAnnotation(OnlyIfEmpty); }
			
			/// <summary>
			/// GetMaxOccurs and GetMinOccurs read their values through this method.
			/// </summary>
			[return: OleVariant]protected internal object GetAttribute([In]string AttrName) { return base.GetAttribute(AttrName); }
			object IXMLNode.GetAttribute(string AttrName) { return this.GetAttribute(AttrName); }
			
			protected internal IXMLNodeList GetAttributeNodes() { return base.GetAttributeNodes(); }
			IXMLNodeList IXMLNode.GetAttributeNodes() { return this.GetAttributeNodes(); }
			
			protected internal IXMLNodeList GetChildNodes() { return base.GetChildNodes(); }
			IXMLNodeList IXMLNode.GetChildNodes() { return this.GetChildNodes(); }
			
			[return: OleVariant]protected internal object GetChildValue([In][OleVariant]object IndexOrName) { return base.GetChildValue(IndexOrName); }
			object IXMLNode.GetChildValue(object IndexOrName) { return this.GetChildValue(IndexOrName); }
			
			protected internal IXMLNodeCollection GetCollection() { return base.GetCollection(); }
			IXMLNodeCollection IXMLNode.GetCollection() { return this.GetCollection(); }
			
			protected internal IDOMNode GetDOMNode() { return base.GetDOMNode(); }
			IDOMNode IXMLNode.GetDOMNode() { return this.GetDOMNode(); }
			
			protected internal bool GetHasChildNodes() { return base.GetHasChildNodes(); }
			bool IXMLNode.GetHasChildNodes() { return this.GetHasChildNodes(); }
			
			protected internal bool GetIsTextElement() { return base.GetIsTextElement(); }
			bool IXMLNode.GetIsTextElement() { return this.GetIsTextElement(); }
			
			/// <summary>
			/// AfterConstruction compares this value to choose the compositor type.
			/// </summary>
			protected internal string GetLocalName() { return base.GetLocalName(); }
			string IXMLNode.GetLocalName() { return this.GetLocalName(); }
			
			protected internal string GetNamespaceURI() { return base.GetNamespaceURI(); }
			string IXMLNode.GetNamespaceURI() { return this.GetNamespaceURI(); }
			
			protected internal string GetNodeName() { return base.GetNodeName(); }
			string IXMLNode.GetNodeName() { return this.GetNodeName(); }
			
			protected internal TNodeType GetNodeType() { return base.GetNodeType(); }
			TNodeType IXMLNode.GetNodeType() { return this.GetNodeType(); }
			
			[return: OleVariant]protected internal object GetNodeValue() { return base.GetNodeValue(); }
			object IXMLNode.GetNodeValue() { return this.GetNodeValue(); }
			
			protected internal IXMLDocument GetOwnerDocument() { return base.GetOwnerDocument(); }
			IXMLDocument IXMLNode.GetOwnerDocument() { return this.GetOwnerDocument(); }
			
			protected internal IXMLNode GetParentNode() { return base.GetParentNode(); }
			IXMLNode IXMLNode.GetParentNode() { return this.GetParentNode(); }
			
			protected internal string GetPrefix() { return base.GetPrefix(); }
			string IXMLNode.GetPrefix() { return this.GetPrefix(); }
			
			protected internal bool GetReadOnly() { return base.GetReadOnly(); }
			bool IXMLNode.GetReadOnly() { return this.GetReadOnly(); }
			
			protected internal string GetText() { return base.GetText(); }
			string IXMLNode.GetText() { return this.GetText(); }
			
			protected internal string GetXML() { return base.GetXML(); }
			string IXMLNode.GetXML() { return this.GetXML(); }
			
			/// <summary>
			/// SetMaxOccurs and SetMinOccurs write through this method.
			/// </summary>
			protected internal void SetAttribute([In]string AttrName, [In][OleVariant]object Value) { base.SetAttribute(AttrName, Value); }
			void IXMLNode.SetAttribute(string AttrName, object Value) { this.SetAttribute(AttrName, Value); }
			
			protected internal void SetChildValue([In][OleVariant]object IndexOrName, [In][OleVariant]object Value) { base.SetChildValue(IndexOrName, Value); }
			void IXMLNode.SetChildValue(object IndexOrName, object Value) { this.SetChildValue(IndexOrName, Value); }
			
			protected internal void SetNodeValue([In][OleVariant]object Value) { base.SetNodeValue(Value); }
			void IXMLNode.SetNodeValue(object Value) { this.SetNodeValue(Value); }
			
			protected internal void SetReadOnly([In]bool Value) { base.SetReadOnly(Value); }
			void IXMLNode.SetReadOnly(bool Value) { this.SetReadOnly(Value); }
			
			protected internal void SetText([In]string Value) { base.SetText(Value); }
			void IXMLNode.SetText(string Value) { this.SetText(Value); }
			
			protected internal IXMLNode AddChild([In]string TagName, [DefaultParameterValue(-1)]int Index) { return base.AddChild(TagName, Index); }
			IXMLNode IXMLNode.AddChild(string TagName, int Index) { return this.AddChild(TagName, Index); }
			/// <summary>
			/// The class declares no four-parameter AddChild, and explicit interface members cannot
			/// be called by simple name. The unqualified call therefore binds to the inherited
			/// overload rather than back to this member.
			/// </summary>
			IXMLNode IXMLNode.AddChild([In]string TagName, [In]string NamespaceURI,
				[DefaultParameterValue(false)]bool GenPrefix,
				[DefaultParameterValue(-1)]int Index)
			{ return AddChild(TagName, NamespaceURI, GenPrefix, Index); }
			
			protected internal IXMLNode CloneNode(bool Deep) { return base.CloneNode(Deep); }
			IXMLNode IXMLNode.CloneNode(bool Deep) { return this.CloneNode(Deep); }
			
			protected internal void DeclareNamespace([In]string Prefix, [In]string URI) { base.DeclareNamespace(Prefix, URI); }
			void IXMLNode.DeclareNamespace(string Prefix, string URI) { this.DeclareNamespace(Prefix, URI); }
			
			protected internal string FindNamespaceURI([In]string TagOrPrefix) { return base.FindNamespaceURI(TagOrPrefix); }
			string IXMLNode.FindNamespaceURI(string TagOrPrefix) { return this.FindNamespaceURI(TagOrPrefix); }
			
			protected internal IXMLNode FindNamespaceDecl([In]string NamespaceURI) { return base.FindNamespaceDecl(NamespaceURI); }
			IXMLNode IXMLNode.FindNamespaceDecl(string NamespaceURI) { return this.FindNamespaceDecl(NamespaceURI); }
			
			[return: OleVariant]protected internal object GetAttributeNS([In]string AttrName, [In]string NamespaceURI) { return base.GetAttributeNS(AttrName, NamespaceURI); }
			object IXMLNode.GetAttributeNS(string AttrName, string NamespaceURI) { return this.GetAttributeNS(AttrName, NamespaceURI); }
			
			protected internal bool HasAttribute([In]string Name) { return base.HasAttribute(Name); }
			bool IXMLNode.HasAttribute(string Name) { return this.HasAttribute(Name); }
			/// <summary>
			/// As with AddChild, the two-argument call binds to the inherited overload, because
			/// this class declares only the one-argument HasAttribute.
			/// </summary>
			bool IXMLNode.HasAttribute([In]string Name, [In]string NamespaceURI) { return HasAttribute(Name, NamespaceURI); }
			
			protected internal IXMLNode NextSibling() { return base.NextSibling(); }
			IXMLNode IXMLNode.NextSibling() { return this.NextSibling(); }
			
			protected internal void Normalize() { base.Normalize(); }
			void IXMLNode.Normalize() { this.Normalize(); }
			
			protected internal IXMLNode PreviousSibling() { return base.PreviousSibling(); }
			IXMLNode IXMLNode.PreviousSibling() { return this.PreviousSibling(); }
			
			protected internal void Resync() { base.Resync(); }
			void IXMLNode.Resync() { this.Resync(); }
			
			protected internal void SetAttributeNS([In]string AttrName, [In]string NamespaceURI, [In][OleVariant]object Value) { base.SetAttributeNS(AttrName, NamespaceURI, Value); }
			void IXMLNode.SetAttributeNS(string AttrName, string NamespaceURI, object Value) { this.SetAttributeNS(AttrName, NamespaceURI, Value); }
			
			/// <summary>
			/// The output string is passed by reference, so the base call's result lands in the
			/// caller's variable.
			/// </summary>
			protected internal void TransformNode([In]IXMLNode stylesheet, ref string output) { base.TransformNode(stylesheet, ref output); }
			void IXMLNode.TransformNode(IXMLNode stylesheet, ref string output) { this.TransformNode(stylesheet, ref output); }
			/// <summary>
			/// The document-output overload likewise binds to the inherited TransformNode, since
			/// this class declares only the string version.
			/// </summary>
			void IXMLNode.TransformNode([In]IXMLNode stylesheet, [In]IXMLDocument output) { TransformNode(stylesheet, output); }
			
			protected internal IXMLSchemaDef GetSchemaDef() { return base.GetSchemaDef(); }
			IXMLSchemaDef IXMLSchemaNode.GetSchemaDef() { return this.GetSchemaDef(); }
			
			
			#region Class Reference
			
			/// <summary>
			/// The node machinery uses this factory to create TXMLElementCompositor instances,
			/// whether over a DOM node or hosted under another node.
			/// </summary>
			[CLSCompliant(false)][System.Runtime.InteropServices.ComVisible(false)]public class ElementCompositorFactory : TXMLSchemaItem.SchemaItemFactory
			{
				/// <summary>
				/// Assigned once in the static constructor. AfterConstruction passes it for three
				/// of the registered child tag names.
				/// </summary>
				public static TXMLElementCompositor.ElementCompositorFactory Instance233;
				
				/// <summary>
				/// FInstanceTypeHandle records the type this factory produces, and FClassParent
				/// links it to the schema item's shared factory.
				/// </summary>
				public ElementCompositorFactory() { Bootstrap.RuntimeInitializer.Initialize(); FInstanceTypeHandle=typeof(TXMLElementCompositor).TypeHandle; FClassParent=TXMLSchemaItem.SchemaItemFactory.SharedInstance14; }
				
				/// <summary>
				/// After assigning Instance233, RunClassConstructor forces TXMLElementCompositor's
				/// static constructor, which in turn initializes the schema unit.
				/// </summary>
				static ElementCompositorFactory() { Bootstrap.RuntimeInitializer.Initialize(); Instance233=new TXMLElementCompositor.ElementCompositorFactory(); System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TXMLElementCompositor).TypeHandle); }
				
				/// <summary>
				/// Each call returns a new instance; no instance is cached or reused.
				/// </summary>
				public override object CreateInstance([In]IDOMNode ADOMNode, [In]TXMLNode AParentNode, [In]TXMLDocument OwnerDoc) { var result=new TXMLElementCompositor(ADOMNode, AParentNode, OwnerDoc); return result; }
				public override object CreateHostedInstance(TXMLNode HostNode, [In][DefaultParameterValue(default(TXMLNode.ConstructionFlag))]TXMLNode.ConstructionFlag Flag) { var result=new TXMLElementCompositor(HostNode, Flag); return result; }
			}
			
			#endregion
			
			#region Delphi Unit Startup/Finalization Code
			
			/// <summary>
			/// Runs the schema unit's class constructor before any instance of this class is used.
			/// </summary>
			static TXMLElementCompositor() { Bootstrap.RuntimeInitializer.Initialize(); System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlSchema).TypeHandle); }
			
			#endregion
			

			/// <summary>
			/// Each property casts this to the interface, so the call passes through the explicit
			/// member to the protected method. For the virtual occurrence getters and setters, that
			/// means subclass overrides take effect.
			/// </summary>
			IXMLElementCompositors IXMLElementCompositor.Compositors
			{
				get { return ((IXMLElementCompositor)this).GetCompositors(); }
			}
			IXMLElementDefs IXMLElementCompositor.ElementDefs
			{
				get { return ((IXMLElementCompositor)this).GetElementDefs(); }
			}
			IXMLElementGroups IXMLElementCompositor.ElementGroups
			{
				get { return ((IXMLElementCompositor)this).GetElementGroups(); }
			}
			/// <summary>
			/// Reading returns the attribute or the fallback string; writing sets the attribute
			/// directly.
			/// </summary>
			object IXMLElementCompositor.MaxOccurs
			{
				get { return ((IXMLElementCompositor)this).GetMaxOccurs(); }
				set { ((IXMLElementCompositor)this).SetMaxOccurs(value); }
			}
			object IXMLElementCompositor.MinOccurs
			{
				get { return ((IXMLElementCompositor)this).GetMinOccurs(); }
				set { ((IXMLElementCompositor)this).SetMinOccurs(value); }
			}
			/// <summary>
			/// Has no setter; the value comes only from the local-name check in AfterConstruction.
			/// </summary>
			TCompositorType IXMLElementCompositor.CompositorType
			{
				get { return ((IXMLElementCompositor)this).GetCompositorType(); }
			}
		}
	}
}
