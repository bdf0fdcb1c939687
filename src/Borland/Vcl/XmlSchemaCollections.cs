using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl.Units;

namespace Borland.Vcl
{
	/// <summary>
	/// A collection of schema items (elements, attributes, types, groups...) of one kind: the
	/// children of a schema node with one tag, found by name.
	/// </summary>
	[TUnitName("Borland.Vcl.XmlSchema")]
	public class TXMLSchemaItems : TXMLNodeCollection, IXMLSchemaItems
	{
		/// <summary>The schema the items belong to, when not found from the node's place.</summary>
		internal IXMLSchemaDef FSchemaDef;

		public TXMLSchemaItems([In] IDOMNode ADOMNode, [In] TXMLNode AParentNode, [In] TXMLDocument OwnerDoc)
			: base(ADOMNode, AParentNode, OwnerDoc)
		{
		}

		public TXMLSchemaItems([In] TXMLNode HostNode, [In] TXMLNode.ConstructionFlag flag)
			: base(HostNode, flag)
		{
		}

		/// <summary>The schema definition above this collection.</summary>
		public IXMLSchemaDef SchemaDef
		{
			get
			{
				if (FSchemaDef != null)
					return FSchemaDef;
				TXMLNode LNode = HostNode ?? this;
				while (LNode != null && !(LNode is TXMLSchemaDef))
					LNode = LNode.ParentNode;
				return LNode as TXMLSchemaDef;
			}
			set { FSchemaDef = value; }
		}

		/// <summary>Whether the items are the top-level declarations of the schema.</summary>
		public bool IsGlobal
		{
			get { return (HostNode ?? this) is TXMLSchemaDef; }
		}

		/// <summary>The index of the item named Name, or -1.</summary>
		public int IndexOfItem([In] string Name)
		{
			IXMLNodeList LItems = List;
			for (int I = 0; I < LItems.Count; I++)
			{
				IXMLSchemaItem LItem = LItems.Get(I) as IXMLSchemaItem;
				if (LItem != null && Borland.Delphi.Units.System.CompareStrings(LItem.Name, Name) == 0)
					return I;
			}
			return -1;
		}

		public IXMLSchemaItem FindItem([In] string Name)
		{
			int LIndex = IndexOfItem(Name);
			return LIndex >= 0 ? (IXMLSchemaItem)List.Get(LIndex) : null;
		}

		IXMLSchemaItem IXMLSchemaItems.this[int Index]
		{
			get { return (IXMLSchemaItem)GetNode(Index); }
		}

		/// <summary>
		/// Gives AItem a local type definition of the class ATypeClass (complex or simple), derived
		/// from BaseTypeName when one is given. The tag is the one registered for that class.
		/// </summary>
		internal static void AddLocalType(IXMLNode AItem, TXMLNode.XmlNodeClass ATypeClass, string BaseTypeName)
		{
			IXMLNodeAccess LAccess = (IXMLNodeAccess)AItem;
			TNodeClassInfo[] LClasses = LAccess.GetChildNodeClasses();
			for (int I = 0; LClasses != null && I < LClasses.Length; I++)
			{
				if (LClasses[I].NodeClass == ATypeClass)
				{
					IXMLNode LType = LAccess.AddChild(LClasses[I].NodeName, LClasses[I].NamespaceURI, ATypeClass, -1);
					if (Borland.Delphi.Units.System.CompareStrings(BaseTypeName, "") != 0 && LType is TXMLTypeDef)
						((TXMLTypeDef)LType).SetBaseTypeName(BaseTypeName);
					return;
				}
			}
		}

		[CLSCompliant(false)]
		[ComVisible(false)]
		public class SchemaItemsFactory : TXMLNodeCollection.XmlNodeCollectionClass
		{
			public new static SchemaItemsFactory Instance;

			static SchemaItemsFactory()
			{
				Instance = new SchemaItemsFactory();
			}

			public SchemaItemsFactory()
			{
				FInstanceTypeHandle = typeof(TXMLSchemaItems).TypeHandle;
				FClassParent = TXMLNodeCollection.XmlNodeCollectionClass.Instance;
			}

			public override object CreateInstance(IDOMNode ADOMNode, TXMLNode AParentNode, TXMLDocument OwnerDoc)
			{
				return new TXMLSchemaItems(ADOMNode, AParentNode, OwnerDoc);
			}

			public override object CreateHostedInstance(TXMLNode HostNode, TXMLNode.ConstructionFlag flag)
			{
				return new TXMLSchemaItems(HostNode, flag);
			}
		}
	}

	/// <summary>The schema documents a schema includes or imports.</summary>
	[TUnitName("Borland.Vcl.XmlSchema")]
	public class TXMLSchemaDocRefs : TXMLNodeCollection, IXMLSchemaDocRefs
	{
		public TXMLSchemaDocRefs([In] IDOMNode ADOMNode, [In] TXMLNode AParentNode, [In] TXMLDocument OwnerDoc)
			: base(ADOMNode, AParentNode, OwnerDoc)
		{
		}

		public TXMLSchemaDocRefs([In] TXMLNode HostNode, [In] TXMLNode.ConstructionFlag flag)
			: base(HostNode, flag)
		{
		}

		IXMLSchemaDocRef IXMLSchemaDocRefs.this[int Index]
		{
			get { return (IXMLSchemaDocRef)GetNode(Index); }
		}

		[CLSCompliant(false)]
		[ComVisible(false)]
		public class SchemaDocRefsFactory : TXMLNodeCollection.XmlNodeCollectionClass
		{
			public new static SchemaDocRefsFactory Instance;

			static SchemaDocRefsFactory()
			{
				Instance = new SchemaDocRefsFactory();
			}

			public SchemaDocRefsFactory()
			{
				FInstanceTypeHandle = typeof(TXMLSchemaDocRefs).TypeHandle;
				FClassParent = TXMLNodeCollection.XmlNodeCollectionClass.Instance;
			}
		}
	}

	[TUnitName("Borland.Vcl.XmlSchema")]
	public class TXMLElementDefs : TXMLSchemaItems, IXMLElementDefs
	{
		public TXMLElementDefs([In] IDOMNode ADOMNode, [In] TXMLNode AParentNode, [In] TXMLDocument OwnerDoc)
			: base(ADOMNode, AParentNode, OwnerDoc)
		{
		}

		public TXMLElementDefs([In] TXMLNode HostNode, [In] TXMLNode.ConstructionFlag flag)
			: base(HostNode, flag)
		{
		}

		public IXMLElementDef Add([In] string RefName)
		{
			IXMLElementDef Result = (IXMLElementDef)AddItem(-1);
			Result.RefName = RefName;
			return Result;
		}

		public IXMLElementDef Add([In] string Name, [In] string DataType)
		{
			IXMLElementDef Result = (IXMLElementDef)AddItem(-1);
			Result.Name = Name;
			if (Borland.Delphi.Units.System.CompareStrings(DataType, "") != 0)
				Result.DataTypeName = DataType;
			return Result;
		}

		/// <summary>A new element with a local complex or simple type derived from BaseTypeName.</summary>
		public IXMLElementDef Add([In] string Name, bool ComplexLocalType, string BaseTypeName = "")
		{
			IXMLElementDef Result = Add(Name, "");
			AddLocalType(Result, ComplexLocalType ? (TXMLNode.XmlNodeClass)TXMLComplexTypeDef.ComplexTypeDefFactory.Instance232 : TXMLSimpleTypeDef.SimpleTypeDefFactory.Instance, BaseTypeName);
			return Result;
		}

		public IXMLElementDef Find([In] string Name)
		{
			return FindItem(Name) as IXMLElementDef;
		}

		public IXMLElementDef Insert(int Index)
		{
			return (IXMLElementDef)AddItem(Index);
		}

		IXMLElementDef IXMLElementDefs.this[int Index]
		{
			get { return (IXMLElementDef)GetNode(Index); }
		}

		[CLSCompliant(false)]
		[ComVisible(false)]
		public class ElementDefsFactory : TXMLSchemaItems.SchemaItemsFactory
		{
			public new static ElementDefsFactory Instance;

			static ElementDefsFactory()
			{
				Instance = new ElementDefsFactory();
			}

			public ElementDefsFactory()
			{
				FInstanceTypeHandle = typeof(TXMLElementDefs).TypeHandle;
				FClassParent = TXMLSchemaItems.SchemaItemsFactory.Instance;
			}

			public override object CreateInstance(IDOMNode ADOMNode, TXMLNode AParentNode, TXMLDocument OwnerDoc)
			{
				return new TXMLElementDefs(ADOMNode, AParentNode, OwnerDoc);
			}

			public override object CreateHostedInstance(TXMLNode HostNode, TXMLNode.ConstructionFlag flag)
			{
				return new TXMLElementDefs(HostNode, flag);
			}
		}
	}

	[TUnitName("Borland.Vcl.XmlSchema")]
	public class TXMLAttributeDefs : TXMLSchemaItems, IXMLAttributeDefs
	{
		public TXMLAttributeDefs([In] IDOMNode ADOMNode, [In] TXMLNode AParentNode, [In] TXMLDocument OwnerDoc)
			: base(ADOMNode, AParentNode, OwnerDoc)
		{
		}

		public TXMLAttributeDefs([In] TXMLNode HostNode, [In] TXMLNode.ConstructionFlag flag)
			: base(HostNode, flag)
		{
		}

		public IXMLAttributeDef Add([In] string RefName)
		{
			IXMLAttributeDef Result = (IXMLAttributeDef)AddItem(-1);
			Result.RefName = RefName;
			return Result;
		}

		public IXMLAttributeDef Add([In] string Name, [In] string DataType)
		{
			IXMLAttributeDef Result = (IXMLAttributeDef)AddItem(-1);
			Result.Name = Name;
			if (Borland.Delphi.Units.System.CompareStrings(DataType, "") != 0)
				Result.DataTypeName = DataType;
			return Result;
		}

		/// <summary>A new attribute, with a local simple type derived from BaseTypeName when asked.</summary>
		public IXMLAttributeDef Add([In] string Name, bool LocalSimpleType, string BaseTypeName = "")
		{
			IXMLAttributeDef Result;
			if (LocalSimpleType)
			{
				Result = Add(Name, "");
				AddLocalType(Result, TXMLSimpleTypeDef.SimpleTypeDefFactory.Instance, BaseTypeName);
			}
			else
				Result = Add(Name, BaseTypeName);
			return Result;
		}

		public IXMLAttributeDef Find([In] string Name)
		{
			return FindItem(Name) as IXMLAttributeDef;
		}

		public IXMLAttributeDef Insert(int Index)
		{
			return (IXMLAttributeDef)AddItem(Index);
		}

		IXMLAttributeDef IXMLAttributeDefs.this[int Index]
		{
			get { return (IXMLAttributeDef)GetNode(Index); }
		}

		[CLSCompliant(false)]
		[ComVisible(false)]
		public class AttributeDefsFactory : TXMLSchemaItems.SchemaItemsFactory
		{
			public new static AttributeDefsFactory Instance;

			static AttributeDefsFactory()
			{
				Instance = new AttributeDefsFactory();
			}

			public AttributeDefsFactory()
			{
				FInstanceTypeHandle = typeof(TXMLAttributeDefs).TypeHandle;
				FClassParent = TXMLSchemaItems.SchemaItemsFactory.Instance;
			}

			public override object CreateInstance(IDOMNode ADOMNode, TXMLNode AParentNode, TXMLDocument OwnerDoc)
			{
				return new TXMLAttributeDefs(ADOMNode, AParentNode, OwnerDoc);
			}

			public override object CreateHostedInstance(TXMLNode HostNode, TXMLNode.ConstructionFlag flag)
			{
				return new TXMLAttributeDefs(HostNode, flag);
			}
		}
	}

	[TUnitName("Borland.Vcl.XmlSchema")]
	public class TXMLSimpleTypeDefs : TXMLSchemaItems, IXMLSimpleTypeDefs
	{
		public TXMLSimpleTypeDefs([In] IDOMNode ADOMNode, [In] TXMLNode AParentNode, [In] TXMLDocument OwnerDoc)
			: base(ADOMNode, AParentNode, OwnerDoc)
		{
		}

		public TXMLSimpleTypeDefs([In] TXMLNode HostNode, [In] TXMLNode.ConstructionFlag flag)
			: base(HostNode, flag)
		{
		}

		public IXMLSimpleTypeDef Add([In] string Name, string BaseTypeName = "")
		{
			IXMLSimpleTypeDef Result = (IXMLSimpleTypeDef)AddItem(-1);
			Result.Name = Name;
			if (Borland.Delphi.Units.System.CompareStrings(BaseTypeName, "") != 0 && Result is TXMLTypeDef)
				((TXMLTypeDef)Result).SetBaseTypeName(BaseTypeName);
			return Result;
		}

		public IXMLSimpleTypeDef Find([In] string Name)
		{
			return FindItem(Name) as IXMLSimpleTypeDef;
		}

		public IXMLSimpleTypeDef Insert(int Index)
		{
			return (IXMLSimpleTypeDef)AddItem(Index);
		}

		IXMLSimpleTypeDef IXMLSimpleTypeDefs.this[int Index]
		{
			get { return (IXMLSimpleTypeDef)GetNode(Index); }
		}

		[CLSCompliant(false)]
		[ComVisible(false)]
		public class SimpleTypeDefsFactory : TXMLSchemaItems.SchemaItemsFactory
		{
			public new static SimpleTypeDefsFactory Instance;

			static SimpleTypeDefsFactory()
			{
				Instance = new SimpleTypeDefsFactory();
			}

			public SimpleTypeDefsFactory()
			{
				FInstanceTypeHandle = typeof(TXMLSimpleTypeDefs).TypeHandle;
				FClassParent = TXMLSchemaItems.SchemaItemsFactory.Instance;
			}

			public override object CreateInstance(IDOMNode ADOMNode, TXMLNode AParentNode, TXMLDocument OwnerDoc)
			{
				return new TXMLSimpleTypeDefs(ADOMNode, AParentNode, OwnerDoc);
			}

			public override object CreateHostedInstance(TXMLNode HostNode, TXMLNode.ConstructionFlag flag)
			{
				return new TXMLSimpleTypeDefs(HostNode, flag);
			}
		}
	}

	[TUnitName("Borland.Vcl.XmlSchema")]
	public class TXMLComplexTypeDefs : TXMLSchemaItems, IXMLComplexTypeDefs
	{
		public TXMLComplexTypeDefs([In] IDOMNode ADOMNode, [In] TXMLNode AParentNode, [In] TXMLDocument OwnerDoc)
			: base(ADOMNode, AParentNode, OwnerDoc)
		{
		}

		public TXMLComplexTypeDefs([In] TXMLNode HostNode, [In] TXMLNode.ConstructionFlag flag)
			: base(HostNode, flag)
		{
		}

		public IXMLComplexTypeDef Add([In] string Name, TContentModel ContentModel = TContentModel.cmSequence)
		{
			IXMLComplexTypeDef Result = (IXMLComplexTypeDef)AddItem(-1);
			Result.Name = Name;
			Result.ContentModel = ContentModel;
			return Result;
		}

		/// <summary>A new complex type derived from BaseTypeName by DerivationMethod.</summary>
		public IXMLComplexTypeDef Add([In] string Name, [In] string BaseTypeName, TDerivationMethod DerivationMethod = TDerivationMethod.dmComplexExtension, TContentModel ContentModel = TContentModel.cmSequence)
		{
			IXMLComplexTypeDef Result = (IXMLComplexTypeDef)AddItem(-1);
			Result.Name = Name;
			Result.DerivationMethod = DerivationMethod;
			if (Borland.Delphi.Units.System.CompareStrings(BaseTypeName, "") != 0 && Result is TXMLTypeDef)
				((TXMLTypeDef)Result).SetBaseTypeName(BaseTypeName);
			Result.ContentModel = ContentModel;
			return Result;
		}

		public IXMLComplexTypeDef Find([In] string Name)
		{
			return FindItem(Name) as IXMLComplexTypeDef;
		}

		public IXMLComplexTypeDef Insert(int Index)
		{
			return (IXMLComplexTypeDef)AddItem(Index);
		}

		IXMLComplexTypeDef IXMLComplexTypeDefs.this[int Index]
		{
			get { return (IXMLComplexTypeDef)GetNode(Index); }
		}

		[CLSCompliant(false)]
		[ComVisible(false)]
		public class ComplexTypeDefsFactory : TXMLSchemaItems.SchemaItemsFactory
		{
			public new static ComplexTypeDefsFactory Instance;

			static ComplexTypeDefsFactory()
			{
				Instance = new ComplexTypeDefsFactory();
			}

			public ComplexTypeDefsFactory()
			{
				FInstanceTypeHandle = typeof(TXMLComplexTypeDefs).TypeHandle;
				FClassParent = TXMLSchemaItems.SchemaItemsFactory.Instance;
			}

			public override object CreateInstance(IDOMNode ADOMNode, TXMLNode AParentNode, TXMLDocument OwnerDoc)
			{
				return new TXMLComplexTypeDefs(ADOMNode, AParentNode, OwnerDoc);
			}

			public override object CreateHostedInstance(TXMLNode HostNode, TXMLNode.ConstructionFlag flag)
			{
				return new TXMLComplexTypeDefs(HostNode, flag);
			}
		}
	}

	[TUnitName("Borland.Vcl.XmlSchema")]
	public class TXMLElementGroups : TXMLSchemaItems, IXMLElementGroups
	{
		public TXMLElementGroups([In] IDOMNode ADOMNode, [In] TXMLNode AParentNode, [In] TXMLDocument OwnerDoc)
			: base(ADOMNode, AParentNode, OwnerDoc)
		{
		}

		public TXMLElementGroups([In] TXMLNode HostNode, [In] TXMLNode.ConstructionFlag flag)
			: base(HostNode, flag)
		{
		}

		/// <summary>A new group: a definition (named) at the top of a schema, else a reference to one.</summary>
		public IXMLElementGroup Add([In] string NameOrRef)
		{
			IXMLElementGroup Result = (IXMLElementGroup)AddItem(-1);
			if (IsGlobal)
				Result.Name = NameOrRef;
			else
				Result.RefName = NameOrRef;
			return Result;
		}

		public IXMLElementGroup Find([In] string Name)
		{
			return FindItem(Name) as IXMLElementGroup;
		}

		public IXMLElementGroup Insert(int Index)
		{
			return (IXMLElementGroup)AddItem(Index);
		}

		IXMLElementGroup IXMLElementGroups.this[int Index]
		{
			get { return (IXMLElementGroup)GetNode(Index); }
		}

		[CLSCompliant(false)]
		[ComVisible(false)]
		public class ElementGroupsFactory : TXMLSchemaItems.SchemaItemsFactory
		{
			public new static ElementGroupsFactory Instance;

			static ElementGroupsFactory()
			{
				Instance = new ElementGroupsFactory();
			}

			public ElementGroupsFactory()
			{
				FInstanceTypeHandle = typeof(TXMLElementGroups).TypeHandle;
				FClassParent = TXMLSchemaItems.SchemaItemsFactory.Instance;
			}

			public override object CreateInstance(IDOMNode ADOMNode, TXMLNode AParentNode, TXMLDocument OwnerDoc)
			{
				return new TXMLElementGroups(ADOMNode, AParentNode, OwnerDoc);
			}

			public override object CreateHostedInstance(TXMLNode HostNode, TXMLNode.ConstructionFlag flag)
			{
				return new TXMLElementGroups(HostNode, flag);
			}
		}
	}

	[TUnitName("Borland.Vcl.XmlSchema")]
	public class TXMLAttributeGroups : TXMLSchemaItems, IXMLAttributeGroups
	{
		public TXMLAttributeGroups([In] IDOMNode ADOMNode, [In] TXMLNode AParentNode, [In] TXMLDocument OwnerDoc)
			: base(ADOMNode, AParentNode, OwnerDoc)
		{
		}

		public TXMLAttributeGroups([In] TXMLNode HostNode, [In] TXMLNode.ConstructionFlag flag)
			: base(HostNode, flag)
		{
		}

		public IXMLAttributeGroup Add()
		{
			return (IXMLAttributeGroup)AddItem(-1);
		}

		public IXMLAttributeGroup Find([In] string Name)
		{
			return FindItem(Name) as IXMLAttributeGroup;
		}

		public IXMLAttributeGroup Insert(int Index)
		{
			return (IXMLAttributeGroup)AddItem(Index);
		}

		IXMLAttributeGroup IXMLAttributeGroups.this[int Index]
		{
			get { return (IXMLAttributeGroup)GetNode(Index); }
		}

		[CLSCompliant(false)]
		[ComVisible(false)]
		public class AttributeGroupsFactory : TXMLSchemaItems.SchemaItemsFactory
		{
			public new static AttributeGroupsFactory Instance;

			static AttributeGroupsFactory()
			{
				Instance = new AttributeGroupsFactory();
			}

			public AttributeGroupsFactory()
			{
				FInstanceTypeHandle = typeof(TXMLAttributeGroups).TypeHandle;
				FClassParent = TXMLSchemaItems.SchemaItemsFactory.Instance;
			}

			public override object CreateInstance(IDOMNode ADOMNode, TXMLNode AParentNode, TXMLDocument OwnerDoc)
			{
				return new TXMLAttributeGroups(ADOMNode, AParentNode, OwnerDoc);
			}

			public override object CreateHostedInstance(TXMLNode HostNode, TXMLNode.ConstructionFlag flag)
			{
				return new TXMLAttributeGroups(HostNode, flag);
			}
		}
	}

	[TUnitName("Borland.Vcl.XmlSchema")]
	public class TXMLElementCompositors : TXMLSchemaItems, IXMLElementCompositors
	{
		public TXMLElementCompositors([In] IDOMNode ADOMNode, [In] TXMLNode AParentNode, [In] TXMLDocument OwnerDoc)
			: base(ADOMNode, AParentNode, OwnerDoc)
		{
		}

		public TXMLElementCompositors([In] TXMLNode HostNode, [In] TXMLNode.ConstructionFlag flag)
			: base(HostNode, flag)
		{
		}

		/// <summary>A new compositor (all, choice or sequence) after the last one.</summary>
		public IXMLElementCompositor Add(TCompositorType CompositorType = TCompositorType.ctSequence)
		{
			string LTag = NodeTemplates.ContentModelTemplates.TagNames[(int)ContentModelLookup.CompositorTypeMap.ContentModels[(int)CompositorType]];
			return (IXMLElementCompositor)InternalAddChild(null, LTag, ItemNS, -1);
		}

		public IXMLElementCompositor Insert(int Index)
		{
			return (IXMLElementCompositor)AddItem(Index);
		}

		/// <summary>Any compositor element (all, choice or sequence) is an item.</summary>
		protected internal override bool IsCollectionItem(IXMLNode Node)
		{
			return Node is IXMLElementCompositor;
		}

		IXMLElementCompositor IXMLElementCompositors.this[int Index]
		{
			get { return (IXMLElementCompositor)GetNode(Index); }
		}

		[CLSCompliant(false)]
		[ComVisible(false)]
		public class ElementCompositorsFactory : TXMLSchemaItems.SchemaItemsFactory
		{
			public new static ElementCompositorsFactory Instance;

			static ElementCompositorsFactory()
			{
				Instance = new ElementCompositorsFactory();
			}

			public ElementCompositorsFactory()
			{
				FInstanceTypeHandle = typeof(TXMLElementCompositors).TypeHandle;
				FClassParent = TXMLSchemaItems.SchemaItemsFactory.Instance;
			}

			public override object CreateInstance(IDOMNode ADOMNode, TXMLNode AParentNode, TXMLDocument OwnerDoc)
			{
				return new TXMLElementCompositors(ADOMNode, AParentNode, OwnerDoc);
			}

			public override object CreateHostedInstance(TXMLNode HostNode, TXMLNode.ConstructionFlag flag)
			{
				return new TXMLElementCompositors(HostNode, flag);
			}
		}
	}

	[TUnitName("Borland.Vcl.XmlSchema")]
	public class TXMLSchemaImports : TXMLSchemaDocRefs, IXMLSchemaImports
	{
		public TXMLSchemaImports([In] IDOMNode ADOMNode, [In] TXMLNode AParentNode, [In] TXMLDocument OwnerDoc)
			: base(ADOMNode, AParentNode, OwnerDoc)
		{
		}

		public TXMLSchemaImports([In] TXMLNode HostNode, [In] TXMLNode.ConstructionFlag flag)
			: base(HostNode, flag)
		{
		}

		public IXMLSchemaImport Add([In] string SchemaLocation)
		{
			IXMLSchemaImport Result = (IXMLSchemaImport)AddItem(-1);
			Result.SchemaLocation = SchemaLocation;
			return Result;
		}

		public IXMLSchemaImport Insert(int Index)
		{
			return (IXMLSchemaImport)AddItem(Index);
		}

		IXMLSchemaImport IXMLSchemaImports.this[int Index]
		{
			get { return (IXMLSchemaImport)GetNode(Index); }
		}

		[CLSCompliant(false)]
		[ComVisible(false)]
		public class SchemaImportsFactory : TXMLSchemaDocRefs.SchemaDocRefsFactory
		{
			public new static SchemaImportsFactory Instance;

			static SchemaImportsFactory()
			{
				Instance = new SchemaImportsFactory();
			}

			public SchemaImportsFactory()
			{
				FInstanceTypeHandle = typeof(TXMLSchemaImports).TypeHandle;
				FClassParent = TXMLSchemaDocRefs.SchemaDocRefsFactory.Instance;
			}

			public override object CreateInstance(IDOMNode ADOMNode, TXMLNode AParentNode, TXMLDocument OwnerDoc)
			{
				return new TXMLSchemaImports(ADOMNode, AParentNode, OwnerDoc);
			}

			public override object CreateHostedInstance(TXMLNode HostNode, TXMLNode.ConstructionFlag flag)
			{
				return new TXMLSchemaImports(HostNode, flag);
			}
		}
	}

	[TUnitName("Borland.Vcl.XmlSchema")]
	public class TXMLSchemaIncludes : TXMLSchemaDocRefs, IXMLSchemaIncludes
	{
		public TXMLSchemaIncludes([In] IDOMNode ADOMNode, [In] TXMLNode AParentNode, [In] TXMLDocument OwnerDoc)
			: base(ADOMNode, AParentNode, OwnerDoc)
		{
		}

		public TXMLSchemaIncludes([In] TXMLNode HostNode, [In] TXMLNode.ConstructionFlag flag)
			: base(HostNode, flag)
		{
		}

		public IXMLSchemaInclude Add([In] string SchemaLocation)
		{
			IXMLSchemaInclude Result = (IXMLSchemaInclude)AddItem(-1);
			Result.SchemaLocation = SchemaLocation;
			return Result;
		}

		public IXMLSchemaInclude Insert(int Index)
		{
			return (IXMLSchemaInclude)AddItem(Index);
		}

		IXMLSchemaInclude IXMLSchemaIncludes.this[int Index]
		{
			get { return (IXMLSchemaInclude)GetNode(Index); }
		}

		[CLSCompliant(false)]
		[ComVisible(false)]
		public class SchemaIncludesFactory : TXMLSchemaDocRefs.SchemaDocRefsFactory
		{
			public new static SchemaIncludesFactory Instance;

			static SchemaIncludesFactory()
			{
				Instance = new SchemaIncludesFactory();
			}

			public SchemaIncludesFactory()
			{
				FInstanceTypeHandle = typeof(TXMLSchemaIncludes).TypeHandle;
				FClassParent = TXMLSchemaDocRefs.SchemaDocRefsFactory.Instance;
			}

			public override object CreateInstance(IDOMNode ADOMNode, TXMLNode AParentNode, TXMLDocument OwnerDoc)
			{
				return new TXMLSchemaIncludes(ADOMNode, AParentNode, OwnerDoc);
			}

			public override object CreateHostedInstance(TXMLNode HostNode, TXMLNode.ConstructionFlag flag)
			{
				return new TXMLSchemaIncludes(HostNode, flag);
			}
		}
	}

	[TUnitName("Borland.Vcl.XmlSchema")]
	public class TXMLAnnotationCollection : TXMLNodeCollection, IXMLAnnotationItems
	{
		public TXMLAnnotationCollection([In] IDOMNode ADOMNode, [In] TXMLNode AParentNode, [In] TXMLDocument OwnerDoc)
			: base(ADOMNode, AParentNode, OwnerDoc)
		{
		}

		public TXMLAnnotationCollection([In] TXMLNode HostNode, [In] TXMLNode.ConstructionFlag flag)
			: base(HostNode, flag)
		{
		}

		public IXMLAnnotation Add()
		{
			return (IXMLAnnotation)AddItem(-1);
		}

		public IXMLAnnotation GetItem(int Index)
		{
			return (IXMLAnnotation)GetNode(Index);
		}

		public IXMLAnnotation Insert(int Index)
		{
			return (IXMLAnnotation)AddItem(Index);
		}

		[CLSCompliant(false)]
		[ComVisible(false)]
		public class AnnotationCollectionFactory : TXMLNodeCollection.XmlNodeCollectionClass
		{
			public new static AnnotationCollectionFactory Instance;

			static AnnotationCollectionFactory()
			{
				Instance = new AnnotationCollectionFactory();
			}

			public AnnotationCollectionFactory()
			{
				FInstanceTypeHandle = typeof(TXMLAnnotationCollection).TypeHandle;
				FClassParent = TXMLNodeCollection.XmlNodeCollectionClass.Instance;
			}

			public override object CreateInstance(IDOMNode ADOMNode, TXMLNode AParentNode, TXMLDocument OwnerDoc)
			{
				return new TXMLAnnotationCollection(ADOMNode, AParentNode, OwnerDoc);
			}

			public override object CreateHostedInstance(TXMLNode HostNode, TXMLNode.ConstructionFlag flag)
			{
				return new TXMLAnnotationCollection(HostNode, flag);
			}
		}
	}

	[TUnitName("Borland.Vcl.XmlSchema")]
	public class TXMLAppInfoCollection : TXMLNodeCollection, IXMLAppInfoCollection
	{
		public TXMLAppInfoCollection([In] IDOMNode ADOMNode, [In] TXMLNode AParentNode, [In] TXMLDocument OwnerDoc)
			: base(ADOMNode, AParentNode, OwnerDoc)
		{
		}

		public TXMLAppInfoCollection([In] TXMLNode HostNode, [In] TXMLNode.ConstructionFlag flag)
			: base(HostNode, flag)
		{
		}

		public IXMLAppInfo Add()
		{
			return (IXMLAppInfo)AddItem(-1);
		}

		/// <summary>
		/// The first item that is of AppInfoType; when there is none, a new item made by
		/// AppInfoClassType (or by the class registered for the tag).
		/// </summary>
		public IXMLAppInfo GetAppInfo([In] Type AppInfoType, [TAliasType(typeof(TXMLNode.XmlNodeClass))] TXMLNode.XmlNodeClass AppInfoClassType = null)
		{
			for (int I = 0; I < Count; I++)
				if (AppInfoType.IsInstanceOfType(GetNode(I)))
					return (IXMLAppInfo)GetNode(I);
			IXMLAppInfo Result = (IXMLAppInfo)InternalAddChild(AppInfoClassType, ItemTag, ItemNS, -1);
			FItemList = null;
			return Result;
		}

		public IXMLAppInfo Insert(int Index)
		{
			return (IXMLAppInfo)AddItem(Index);
		}

		IXMLAppInfo IXMLAppInfoCollection.this[int Index]
		{
			get { return (IXMLAppInfo)GetNode(Index); }
		}

		[CLSCompliant(false)]
		[ComVisible(false)]
		public class AppInfoCollectionFactory : TXMLNodeCollection.XmlNodeCollectionClass
		{
			public new static AppInfoCollectionFactory Instance;

			static AppInfoCollectionFactory()
			{
				Instance = new AppInfoCollectionFactory();
			}

			public AppInfoCollectionFactory()
			{
				FInstanceTypeHandle = typeof(TXMLAppInfoCollection).TypeHandle;
				FClassParent = TXMLNodeCollection.XmlNodeCollectionClass.Instance;
			}

			public override object CreateInstance(IDOMNode ADOMNode, TXMLNode AParentNode, TXMLDocument OwnerDoc)
			{
				return new TXMLAppInfoCollection(ADOMNode, AParentNode, OwnerDoc);
			}

			public override object CreateHostedInstance(TXMLNode HostNode, TXMLNode.ConstructionFlag flag)
			{
				return new TXMLAppInfoCollection(HostNode, flag);
			}
		}
	}

	[TUnitName("Borland.Vcl.XmlSchema")]
	public class TXMLDocumentationCollection : TXMLNodeCollection, IXMLDocumentationCollection
	{
		public TXMLDocumentationCollection([In] IDOMNode ADOMNode, [In] TXMLNode AParentNode, [In] TXMLDocument OwnerDoc)
			: base(ADOMNode, AParentNode, OwnerDoc)
		{
		}

		public TXMLDocumentationCollection([In] TXMLNode HostNode, [In] TXMLNode.ConstructionFlag flag)
			: base(HostNode, flag)
		{
		}

		public IXMLDocumentation Add()
		{
			return (IXMLDocumentation)AddItem(-1);
		}

		public IXMLDocumentation Insert(int Index)
		{
			return (IXMLDocumentation)AddItem(Index);
		}

		IXMLDocumentation IXMLDocumentationCollection.this[int Index]
		{
			get { return (IXMLDocumentation)GetNode(Index); }
		}

		[CLSCompliant(false)]
		[ComVisible(false)]
		public class DocumentationCollectionFactory : TXMLNodeCollection.XmlNodeCollectionClass
		{
			public new static DocumentationCollectionFactory Instance;

			static DocumentationCollectionFactory()
			{
				Instance = new DocumentationCollectionFactory();
			}

			public DocumentationCollectionFactory()
			{
				FInstanceTypeHandle = typeof(TXMLDocumentationCollection).TypeHandle;
				FClassParent = TXMLNodeCollection.XmlNodeCollectionClass.Instance;
			}

			public override object CreateInstance(IDOMNode ADOMNode, TXMLNode AParentNode, TXMLDocument OwnerDoc)
			{
				return new TXMLDocumentationCollection(ADOMNode, AParentNode, OwnerDoc);
			}

			public override object CreateHostedInstance(TXMLNode HostNode, TXMLNode.ConstructionFlag flag)
			{
				return new TXMLDocumentationCollection(HostNode, flag);
			}
		}
	}

	[TUnitName("Borland.Vcl.XmlSchema")]
	public class TXMLEnumerationCollection : TXMLNodeCollection, IXMLEnumerationCollection
	{
		public TXMLEnumerationCollection([In] IDOMNode ADOMNode, [In] TXMLNode AParentNode, [In] TXMLDocument OwnerDoc)
			: base(ADOMNode, AParentNode, OwnerDoc)
		{
		}

		public TXMLEnumerationCollection([In] TXMLNode HostNode, [In] TXMLNode.ConstructionFlag flag)
			: base(HostNode, flag)
		{
		}

		public IXMLEnumeration Add([In] string Value)
		{
			IXMLEnumeration Result = (IXMLEnumeration)AddItem(-1);
			Result.Value = Value;
			return Result;
		}

		public IXMLEnumeration Insert(int Index)
		{
			return (IXMLEnumeration)AddItem(Index);
		}

		IXMLEnumeration IXMLEnumerationCollection.this[int Index]
		{
			get { return (IXMLEnumeration)GetNode(Index); }
		}

		[CLSCompliant(false)]
		[ComVisible(false)]
		public class EnumerationCollectionFactory : TXMLNodeCollection.XmlNodeCollectionClass
		{
			public new static EnumerationCollectionFactory Instance;

			static EnumerationCollectionFactory()
			{
				Instance = new EnumerationCollectionFactory();
			}

			public EnumerationCollectionFactory()
			{
				FInstanceTypeHandle = typeof(TXMLEnumerationCollection).TypeHandle;
				FClassParent = TXMLNodeCollection.XmlNodeCollectionClass.Instance;
			}

			public override object CreateInstance(IDOMNode ADOMNode, TXMLNode AParentNode, TXMLDocument OwnerDoc)
			{
				return new TXMLEnumerationCollection(ADOMNode, AParentNode, OwnerDoc);
			}

			public override object CreateHostedInstance(TXMLNode HostNode, TXMLNode.ConstructionFlag flag)
			{
				return new TXMLEnumerationCollection(HostNode, flag);
			}
		}
	}

	/// <summary>The built-in simple types of XML Schema, held apart from the schema's own types.</summary>
	[TUnitName("Borland.Vcl.XmlSchema")]
	public class TXMLBuiltInTypes : TXMLSimpleTypeDefs
	{
		public TXMLBuiltInTypes([In] IDOMNode ADOMNode, [In] TXMLNode AParentNode, [In] TXMLDocument OwnerDoc)
			: base(ADOMNode, AParentNode, OwnerDoc)
		{
		}
	}
}
