namespace Borland.Vcl
{
	/// <summary>
	/// Simple type definition node. It finds and writes the base type in either the legacy
	/// attribute form or the newer restriction-child form, reports the derivation method, and
	/// locates the node that holds facets. Most other members only call the inherited
	/// implementation.
	/// </summary>
	[global::Borland.Delphi.TUnitName("Borland.Vcl.XmlSchema")]
	public class TXMLSimpleTypeDef : TXMLTypeDef, IXMLSchemaNode, IXMLSchemaItem, IXMLSimpleTypeDef, IXMLTypeDef, IXMLAnnotatedItem, IXMLNode
	{
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override IXMLTypeDef GetBaseType()
		{
			IXMLTypeDef Result = default(IXMLTypeDef);
			if (SchemaDef != null)
			{
				// In the new format the base is stored on a restriction child element. Legacy
				// schemas keep it as an attribute of the type element, handled in the else branch.
				if (!SchemaObject().IsLegacyFormat)
				{
					IXMLSimpleTypeRestriction xMLSimpleTypeRestriction = GetRestrictionNode();
					if (xMLSimpleTypeRestriction != null)
					{
						// An empty base name counts as having no base and is never passed to Find.
						if (global::Borland.Delphi.Units.System.CompareStrings(xMLSimpleTypeRestriction.BaseName, "") != 0)
						{
							// Find receives the stored name unchanged, in the form SetBaseTypeName
							// wrote it through PrefixedTypeName.
							Result = SchemaDef.SimpleTypes.Find(xMLSimpleTypeRestriction.BaseName);
						}
					}
				}
				else
				{
					if (HasAttribute(global::Strings.ResourceStrings.ResolveString(633886)))
					{
						Result = SchemaDef.SimpleTypes.Find(OleVariantHelper.op_Implicit(GetAttribute(global::Strings.ResourceStrings.ResolveString(633898))));
					}
				}
			}
			return Result;
		}

		/// <summary>
		/// A type counts as anonymous only when the inherited check says so and it is not built-in,
		/// so built-in types are never reported as anonymous.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal bool IsAnonymous()
		{
			bool Result = default(bool);
			Result = !(IsBuiltInType() || !(base.IsAnonymous()));
			return Result;
		}
		bool IXMLTypeDef.IsAnonymous()
		{
			return IsAnonymous();
		}

		/// <summary>
		/// Built-in status depends only on where the node sits: its parent must be the
		/// TXMLBuiltInTypes container. A node with no parent is never built-in.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal bool IsBuiltInType()
		{
			bool Result = default(bool);
			Result = (ParentNode != null) && (ParentNode is TXMLBuiltInTypes);
			return Result;
		}
		bool IXMLSimpleTypeDef.IsBuiltInType()
		{
			return IsBuiltInType();
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override void SetBaseTypeName([global::System.Runtime.InteropServices.InAttribute()]string Value)
		{
			if (!SchemaObject().IsLegacyFormat)
			{
				IXMLSimpleTypeRestriction xMLSimpleTypeRestriction = GetRestrictionNode();
				// Only one restriction child is kept. An existing one is reused and its base name
				// overwritten, so a second call does not add another restriction.
				if (xMLSimpleTypeRestriction == null)
				{
					// The cast needs the added tag to map to a node implementing
					// IXMLSimpleTypeRestriction through the child-node registrations, such as
					// those in AfterConstruction. Otherwise the explicit cast throws
					// InvalidCastException. The -1 index is AddChild's default position.
					xMLSimpleTypeRestriction = ((IXMLSimpleTypeRestriction)(object)AddChild(global::Strings.ResourceStrings.ResolveString(633910), -(1)));
				}
				xMLSimpleTypeRestriction.BaseName = SchemaDef.PrefixedTypeName(Value);
			}
			else
			{
				SetAttribute(global::Strings.ResourceStrings.ResolveString(633936), OleVariantHelper.op_Implicit(SchemaDef.PrefixedTypeName(Value)));
			}
		}

		/// <summary>
		/// Reads the attribute behind the Final property as text. If that attribute value arrives
		/// as Null, VarToWideStr yields an empty string rather than raising a conversion error.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal virtual string GetFinal()
		{
			string Result = default(string);
			Result = Borland.Vcl.Units.Variants.VarToWideStr(GetAttribute(global::Strings.ResourceStrings.ResolveString(633948)));
			return Result;
		}
		string IXMLSimpleTypeDef.GetFinal()
		{
			return GetFinal();
		}

		/// <summary>
		/// Finds the simple-content child by interface, independent of its tag. Callers here treat
		/// a null result as having no derivation.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal IXMLSimpleContent GetContentNode()
		{
			IXMLSimpleContent Result = default(IXMLSimpleContent);
			Result = ((IXMLSimpleContent)(object)(ChildNodes.FindNode((typeof(IXMLSimpleContent)))));
			return Result;
		}
		IXMLSimpleContent IXMLSimpleTypeDef.GetContentNode()
		{
			return GetContentNode();
		}

		/// <summary>
		/// Classifies the simple-content child by interface, testing restriction, then list, then
		/// union. A type with no such child, or with a child matching none of the three, reports
		/// sdmNone. If one node implemented more than one of these interfaces, the first match in
		/// this order would win.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal TSimpleDerivationMethod GetDerivationMethod()
		{
			TSimpleDerivationMethod Result = default(TSimpleDerivationMethod);
			Result = global::Borland.Vcl.TSimpleDerivationMethod.sdmNone;

			IXMLSimpleContent xMLSimpleContent = GetContentNode();
			if (xMLSimpleContent != null)
			{
				if (typeof(IXMLSimpleTypeRestriction).IsInstanceOfType((xMLSimpleContent)))
				{
					Result = global::Borland.Vcl.TSimpleDerivationMethod.sdmRestriction;
				}
				else
				{
					if (typeof(IXMLSimpleTypeList).IsInstanceOfType((xMLSimpleContent)))
					{
						Result = global::Borland.Vcl.TSimpleDerivationMethod.sdmList;
					}
					else
					{
						if (typeof(IXMLSimpleTypeUnion).IsInstanceOfType((xMLSimpleContent)))
						{
							Result = global::Borland.Vcl.TSimpleDerivationMethod.sdmUnion;
						}
					}
				}
			}
			return Result;
		}
		TSimpleDerivationMethod IXMLSimpleTypeDef.GetDerivationMethod()
		{
			return GetDerivationMethod();
		}

		/// <summary>
		/// Picks the node that holds facet children. Legacy-format schemas keep facets on the type
		/// element itself. Otherwise a list type defers to its item type, and every other
		/// derivation uses the restriction child. With Required set, a missing parent is reported
		/// as a schema validation error instead of coming back as null.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override IXMLNode GetFacetParentNode([global::System.Runtime.InteropServices.InAttribute(), global::System.Runtime.InteropServices.DefaultParameterValueAttribute((true))]bool Required)
		{
			IXMLNode Result = default(IXMLNode);
			// Legacy format is tested only when SchemaDef is set. With no SchemaDef the method
			// falls through to the derivation checks.
			if ((SchemaDef != null) && SchemaObject().IsLegacyFormat)
			{
				Result = this;
			}
			else if (GetDerivationMethod() == global::Borland.Vcl.TSimpleDerivationMethod.sdmList)
			{
				// A list keeps no facets of its own here, so the search moves to the list's item
				// type. The nested call always passes true, so a missing facet parent below a list
				// is reported there even when this call passed Required as false. The cast relies
				// on GetDerivationMethod having just found a list content node.
				Result = ((TXMLTypeDef)((IXMLSimpleTypeList)(object)GetContentNode()).SimpleTypeNode).GetFacetParentNode((true));
			}
			else
			{
				// Union types and types with no derivation also reach this branch. If no
				// restriction child is found, Result stays null and only the Required check below
				// decides what happens.
				Result = ChildNodes.FindNode((typeof(IXMLSimpleTypeRestriction)));
			}
			if (Required && (Result == null))
			{
				// The resource message is formatted with this type's name, from GetName, as its
				// only argument.
				global::Borland.Vcl.Units.XmlSchema.SchemaValidationError(global::Borland.Delphi.Units.System.LoadResStringForType(typeof(global::Borland.Vcl.Units.XmlConst), global::Strings.ResourceStrings.ResolveString(633962)), new object[] { this.GetName() });
			}
			return Result;
		}

		/// <summary>
		/// Looks up the restriction child by interface, independent of its tag. Callers treat a
		/// null result as having no restriction.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal IXMLSimpleTypeRestriction GetRestrictionNode()
		{
			IXMLSimpleTypeRestriction Result = default(IXMLSimpleTypeRestriction);
			Result = ((IXMLSimpleTypeRestriction)(object)(ChildNodes.FindNode((typeof(IXMLSimpleTypeRestriction)))));
			return Result;
		}
		IXMLSimpleTypeRestriction IXMLSimpleTypeDef.GetRestrictionNode()
		{
			return GetRestrictionNode();
		}

		/// <summary>
		/// The stored text is Value itself, so SchemaDef need not be set.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal virtual void SetFinal([global::System.Runtime.InteropServices.InAttribute()]string Value)
		{
			SetAttribute(global::Strings.ResourceStrings.ResolveString(634040), OleVariantHelper.op_Implicit(Value));
		}
		void IXMLSimpleTypeDef.SetFinal(string Value)
		{
			SetFinal(Value);
		}

		/// <summary>
		/// Maps the restriction, list, union and enumeration child tags to their node factories.
		/// Children read from the DOM then come back as the typed nodes that GetContentNode,
		/// GetDerivationMethod and GetRestrictionNode search for. The registrations are made before
		/// base.AfterConstruction runs, so they are already in place for anything the base does
		/// there.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void AfterConstruction()
		{
			RegisterChildNode(global::Strings.ResourceStrings.ResolveString(634054), TXMLSimpleTypeRestriction.TypeRestrictionFactory.Instance241, "");
			RegisterChildNode(global::Strings.ResourceStrings.ResolveString(634080), TXMLSimpleTypeList.SimpleTypeListFactory.SharedFactory, "");
			RegisterChildNode(global::Strings.ResourceStrings.ResolveString(634092), TXMLSimpleTypeUnion.UnionFactory.Instance242, "");
			RegisterChildNode(global::Strings.ResourceStrings.ResolveString(634106), TXMLEnumeration.EnumerationNodeFactory.Instance236, "");
			base.AfterConstruction();
		}

		/// <summary>
		/// Forces the XmlSchema unit's class constructor so that unit-level setup has run before
		/// any member of this type is used.
		/// </summary>
		static TXMLSimpleTypeDef()
		{
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.XmlSchema).TypeHandle);
		}

		/// <summary>
		/// Wraps an existing DOM node. SimpleTypeDefFactory.CreateInstance uses this constructor.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public TXMLSimpleTypeDef([global::System.Runtime.InteropServices.InAttribute()]IDOMNode ADOMNode, [global::System.Runtime.InteropServices.InAttribute()]TXMLNode AParentNode, [global::System.Runtime.InteropServices.InAttribute()]TXMLDocument OwnerDoc) : base(ADOMNode, AParentNode, OwnerDoc)
		{
		}

		/// <summary>
		/// Hosted form, exposed under the identifier CreateHosted and used by
		/// SimpleTypeDefFactory.CreateHostedInstance.
		/// </summary>
		[global::Borland.Delphi.TIdentifier("CreateHosted")]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public TXMLSimpleTypeDef(TXMLNode HostNode, [global::System.Runtime.InteropServices.InAttribute(), global::System.Runtime.InteropServices.DefaultParameterValueAttribute(default(TXMLNode.ConstructionFlag))]TXMLNode.ConstructionFlag Flag) : base(HostNode, Flag)
		{
		}

		/// <summary>
		/// From here on most members only call the inherited implementation. Each has a matching
		/// explicit interface member that routes interface calls to the class member. A caller
		/// holding IXMLNode, IXMLTypeDef, IXMLAnnotatedItem, IXMLSchemaItem or IXMLSchemaNode
		/// therefore gets the same behaviour as one holding the class.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal string GetBaseTypeName()
		{
			string Result = default(string);
			Result = base.GetBaseTypeName();
			return Result;
		}
		string IXMLTypeDef.GetBaseTypeName()
		{
			return GetBaseTypeName();
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[return: Variant()]
		protected internal object GetBounded()
		{
			object Result = default(object);
			Result = base.GetBounded();
			return Result;
		}
		object IXMLTypeDef.GetBounded()
		{
			return GetBounded();
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[return: Variant()]
		protected internal object GetCardinality()
		{
			object Result = default(object);
			Result = base.GetCardinality();
			return Result;
		}
		object IXMLTypeDef.GetCardinality()
		{
			return GetCardinality();
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal IXMLEnumerationCollection GetEnumerations()
		{
			IXMLEnumerationCollection Result = default(IXMLEnumerationCollection);
			Result = base.GetEnumerations();
			return Result;
		}
		IXMLEnumerationCollection IXMLTypeDef.GetEnumerations()
		{
			return GetEnumerations();
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[return: Variant()]
		protected internal object GetFractionalDigits()
		{
			object Result = default(object);
			Result = base.GetFractionalDigits();
			return Result;
		}
		object IXMLTypeDef.GetFractionalDigits()
		{
			return GetFractionalDigits();
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[return: Variant()]
		protected internal object GetLength()
		{
			object Result = default(object);
			Result = base.GetLength();
			return Result;
		}
		object IXMLTypeDef.GetLength()
		{
			return GetLength();
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[return: Variant()]
		protected internal object GetMaxExclusive()
		{
			object Result = default(object);
			Result = base.GetMaxExclusive();
			return Result;
		}
		object IXMLTypeDef.GetMaxExclusive()
		{
			return GetMaxExclusive();
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[return: Variant()]
		protected internal object GetMaxInclusive()
		{
			object Result = default(object);
			Result = base.GetMaxInclusive();
			return Result;
		}
		object IXMLTypeDef.GetMaxInclusive()
		{
			return GetMaxInclusive();
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[return: Variant()]
		protected internal object GetMaxLength()
		{
			object Result = default(object);
			Result = base.GetMaxLength();
			return Result;
		}
		object IXMLTypeDef.GetMaxLength()
		{
			return GetMaxLength();
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[return: Variant()]
		protected internal object GetMinExclusive()
		{
			object Result = default(object);
			Result = base.GetMinExclusive();
			return Result;
		}
		object IXMLTypeDef.GetMinExclusive()
		{
			return GetMinExclusive();
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[return: Variant()]
		protected internal object GetMinInclusive()
		{
			object Result = default(object);
			Result = base.GetMinInclusive();
			return Result;
		}
		object IXMLTypeDef.GetMinInclusive()
		{
			return GetMinInclusive();
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[return: Variant()]
		protected internal object GetMinLength()
		{
			object Result = default(object);
			Result = base.GetMinLength();
			return Result;
		}
		object IXMLTypeDef.GetMinLength()
		{
			return GetMinLength();
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[return: Variant()]
		protected internal object GetNumeric()
		{
			object Result = default(object);
			Result = base.GetNumeric();
			return Result;
		}
		object IXMLTypeDef.GetNumeric()
		{
			return GetNumeric();
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[return: Variant()]
		protected internal object GetOrdered()
		{
			object Result = default(object);
			Result = base.GetOrdered();
			return Result;
		}
		object IXMLTypeDef.GetOrdered()
		{
			return GetOrdered();
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[return: Variant()]
		protected internal object GetPattern()
		{
			object Result = default(object);
			Result = base.GetPattern();
			return Result;
		}
		object IXMLTypeDef.GetPattern()
		{
			return GetPattern();
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[return: Variant()]
		protected internal object GetTotalDigits()
		{
			object Result = default(object);
			Result = base.GetTotalDigits();
			return Result;
		}
		object IXMLTypeDef.GetTotalDigits()
		{
			return GetTotalDigits();
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[return: Variant()]
		protected internal object GetWhitespace()
		{
			object Result = default(object);
			Result = base.GetWhitespace();
			return Result;
		}
		object IXMLTypeDef.GetWhitespace()
		{
			return GetWhitespace();
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal void SetBounded([global::System.Runtime.InteropServices.InAttribute(), Variant()]object Value)
		{
			base.SetBounded(Value);
		}
		void IXMLTypeDef.SetBounded(object Value)
		{
			SetBounded(Value);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal void SetCardinality([global::System.Runtime.InteropServices.InAttribute(), Variant()]object Value)
		{
			base.SetCardinality(Value);
		}
		void IXMLTypeDef.SetCardinality(object Value)
		{
			SetCardinality(Value);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal void SetFractionalDigits([global::System.Runtime.InteropServices.InAttribute(), Variant()]object Value)
		{
			base.SetFractionalDigits(Value);
		}
		void IXMLTypeDef.SetFractionalDigits(object Value)
		{
			SetFractionalDigits(Value);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal void SetLength([global::System.Runtime.InteropServices.InAttribute(), Variant()]object Value)
		{
			base.SetLength(Value);
		}
		void IXMLTypeDef.SetLength(object Value)
		{
			SetLength(Value);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal void SetMaxExclusive([global::System.Runtime.InteropServices.InAttribute(), Variant()]object Value)
		{
			base.SetMaxExclusive(Value);
		}
		void IXMLTypeDef.SetMaxExclusive(object Value)
		{
			SetMaxExclusive(Value);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal void SetMaxInclusive([global::System.Runtime.InteropServices.InAttribute(), Variant()]object Value)
		{
			base.SetMaxInclusive(Value);
		}
		void IXMLTypeDef.SetMaxInclusive(object Value)
		{
			SetMaxInclusive(Value);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal void SetMaxLength([global::System.Runtime.InteropServices.InAttribute(), Variant()]object Value)
		{
			base.SetMaxLength(Value);
		}
		void IXMLTypeDef.SetMaxLength(object Value)
		{
			SetMaxLength(Value);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal void SetMinExclusive([global::System.Runtime.InteropServices.InAttribute(), Variant()]object Value)
		{
			base.SetMinExclusive(Value);
		}
		void IXMLTypeDef.SetMinExclusive(object Value)
		{
			SetMinExclusive(Value);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal void SetMinInclusive([global::System.Runtime.InteropServices.InAttribute(), Variant()]object Value)
		{
			base.SetMinInclusive(Value);
		}
		void IXMLTypeDef.SetMinInclusive(object Value)
		{
			SetMinInclusive(Value);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal void SetMinLength([global::System.Runtime.InteropServices.InAttribute(), Variant()]object Value)
		{
			base.SetMinLength(Value);
		}
		void IXMLTypeDef.SetMinLength(object Value)
		{
			SetMinLength(Value);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal void SetNumeric([global::System.Runtime.InteropServices.InAttribute(), Variant()]object Value)
		{
			base.SetNumeric(Value);
		}
		void IXMLTypeDef.SetNumeric(object Value)
		{
			SetNumeric(Value);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal void SetOrdered([global::System.Runtime.InteropServices.InAttribute(), Variant()]object Value)
		{
			base.SetOrdered(Value);
		}
		void IXMLTypeDef.SetOrdered(object Value)
		{
			SetOrdered(Value);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal void SetPattern([global::System.Runtime.InteropServices.InAttribute(), Variant()]object Value)
		{
			base.SetPattern(Value);
		}
		void IXMLTypeDef.SetPattern(object Value)
		{
			SetPattern(Value);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal void SetTotalDigits([global::System.Runtime.InteropServices.InAttribute(), Variant()]object Value)
		{
			base.SetTotalDigits(Value);
		}
		void IXMLTypeDef.SetTotalDigits(object Value)
		{
			SetTotalDigits(Value);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal void SetWhitespace([global::System.Runtime.InteropServices.InAttribute(), Variant()]object Value)
		{
			base.SetWhitespace(Value);
		}
		void IXMLTypeDef.SetWhitespace(object Value)
		{
			SetWhitespace(Value);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override bool IsComplex()
		{
			bool Result = default(bool);
			Result = base.IsComplex();
			return Result;
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal IXMLAppInfoCollection GetAppInfoCollection()
		{
			IXMLAppInfoCollection Result = default(IXMLAppInfoCollection);
			Result = base.GetAppInfoCollection();
			return Result;
		}
		IXMLAppInfoCollection IXMLAnnotatedItem.GetAppInfoCollection()
		{
			return GetAppInfoCollection();
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal IXMLDocumentationCollection GetDocumentationCollection()
		{
			IXMLDocumentationCollection Result = default(IXMLDocumentationCollection);
			Result = base.GetDocumentationCollection();
			return Result;
		}
		IXMLDocumentationCollection IXMLAnnotatedItem.GetDocumentationCollection()
		{
			return GetDocumentationCollection();
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal bool HasAnnotation()
		{
			bool Result = default(bool);
			Result = base.HasAnnotation();
			return Result;
		}
		bool IXMLAnnotatedItem.HasAnnotation()
		{
			return HasAnnotation();
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal void RemoveAnnotation([global::System.Runtime.InteropServices.InAttribute(), global::System.Runtime.InteropServices.DefaultParameterValueAttribute((true))]bool OnlyIfEmpty)
		{
			base.RemoveAnnotation(OnlyIfEmpty);
		}
		void IXMLAnnotatedItem.RemoveAnnotation(bool OnlyIfEmpty)
		{
			RemoveAnnotation(OnlyIfEmpty);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[return: OleVariant()]
		protected internal object GetAttribute([global::System.Runtime.InteropServices.InAttribute()]string AttrName)
		{
			object Result = default(object);
			Result = base.GetAttribute(AttrName);
			return Result;
		}
		object IXMLNode.GetAttribute(string AttrName)
		{
			return GetAttribute(AttrName);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal IXMLNodeList GetAttributeNodes()
		{
			IXMLNodeList Result = default(IXMLNodeList);
			Result = base.GetAttributeNodes();
			return Result;
		}
		IXMLNodeList IXMLNode.GetAttributeNodes()
		{
			return GetAttributeNodes();
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal IXMLNodeList GetChildNodes()
		{
			IXMLNodeList Result = default(IXMLNodeList);
			Result = base.GetChildNodes();
			return Result;
		}
		IXMLNodeList IXMLNode.GetChildNodes()
		{
			return GetChildNodes();
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[return: OleVariant()]
		protected internal object GetChildValue([global::System.Runtime.InteropServices.InAttribute(), OleVariant()]object IndexOrName)
		{
			object Result = default(object);
			Result = base.GetChildValue(IndexOrName);
			return Result;
		}
		object IXMLNode.GetChildValue(object IndexOrName)
		{
			return GetChildValue(IndexOrName);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal IXMLNodeCollection GetCollection()
		{
			IXMLNodeCollection Result = default(IXMLNodeCollection);
			Result = base.GetCollection();
			return Result;
		}
		IXMLNodeCollection IXMLNode.GetCollection()
		{
			return GetCollection();
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal IDOMNode GetDOMNode()
		{
			IDOMNode Result = default(IDOMNode);
			Result = base.GetDOMNode();
			return Result;
		}
		IDOMNode IXMLNode.GetDOMNode()
		{
			return GetDOMNode();
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal bool GetHasChildNodes()
		{
			bool Result = default(bool);
			Result = base.GetHasChildNodes();
			return Result;
		}
		bool IXMLNode.GetHasChildNodes()
		{
			return GetHasChildNodes();
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal bool GetIsTextElement()
		{
			bool Result = default(bool);
			Result = base.GetIsTextElement();
			return Result;
		}
		bool IXMLNode.GetIsTextElement()
		{
			return GetIsTextElement();
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal string GetLocalName()
		{
			string Result = default(string);
			Result = base.GetLocalName();
			return Result;
		}
		string IXMLNode.GetLocalName()
		{
			return GetLocalName();
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal string GetNamespaceURI()
		{
			string Result = default(string);
			Result = base.GetNamespaceURI();
			return Result;
		}
		string IXMLNode.GetNamespaceURI()
		{
			return GetNamespaceURI();
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal string GetNodeName()
		{
			string Result = default(string);
			Result = base.GetNodeName();
			return Result;
		}
		string IXMLNode.GetNodeName()
		{
			return GetNodeName();
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal TNodeType GetNodeType()
		{
			TNodeType Result = default(TNodeType);
			Result = base.GetNodeType();
			return Result;
		}
		TNodeType IXMLNode.GetNodeType()
		{
			return GetNodeType();
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[return: OleVariant()]
		protected internal object GetNodeValue()
		{
			object Result = default(object);
			Result = base.GetNodeValue();
			return Result;
		}
		object IXMLNode.GetNodeValue()
		{
			return GetNodeValue();
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal IXMLDocument GetOwnerDocument()
		{
			IXMLDocument Result = default(IXMLDocument);
			Result = base.GetOwnerDocument();
			return Result;
		}
		IXMLDocument IXMLNode.GetOwnerDocument()
		{
			return GetOwnerDocument();
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal IXMLNode GetParentNode()
		{
			IXMLNode Result = default(IXMLNode);
			Result = base.GetParentNode();
			return Result;
		}
		IXMLNode IXMLNode.GetParentNode()
		{
			return GetParentNode();
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal string GetPrefix()
		{
			string Result = default(string);
			Result = base.GetPrefix();
			return Result;
		}
		string IXMLNode.GetPrefix()
		{
			return GetPrefix();
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal bool GetReadOnly()
		{
			bool Result = default(bool);
			Result = base.GetReadOnly();
			return Result;
		}
		bool IXMLNode.GetReadOnly()
		{
			return GetReadOnly();
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal string GetText()
		{
			string Result = default(string);
			Result = base.GetText();
			return Result;
		}
		string IXMLNode.GetText()
		{
			return GetText();
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal string GetXML()
		{
			string Result = default(string);
			Result = base.GetXML();
			return Result;
		}
		string IXMLNode.GetXML()
		{
			return GetXML();
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal void SetAttribute([global::System.Runtime.InteropServices.InAttribute()]string AttrName, [global::System.Runtime.InteropServices.InAttribute(), OleVariant()]object Value)
		{
			base.SetAttribute(AttrName, Value);
		}
		void IXMLNode.SetAttribute(string AttrName, object Value)
		{
			SetAttribute(AttrName, Value);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal void SetChildValue([global::System.Runtime.InteropServices.InAttribute(), OleVariant()]object IndexOrName, [global::System.Runtime.InteropServices.InAttribute(), OleVariant()]object Value)
		{
			base.SetChildValue(IndexOrName, Value);
		}
		void IXMLNode.SetChildValue(object IndexOrName, object Value)
		{
			SetChildValue(IndexOrName, Value);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal void SetNodeValue([global::System.Runtime.InteropServices.InAttribute(), OleVariant()]object Value)
		{
			base.SetNodeValue(Value);
		}
		void IXMLNode.SetNodeValue(object Value)
		{
			SetNodeValue(Value);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal void SetReadOnly([global::System.Runtime.InteropServices.InAttribute()]bool Value)
		{
			base.SetReadOnly(Value);
		}
		void IXMLNode.SetReadOnly(bool Value)
		{
			SetReadOnly(Value);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal void SetText([global::System.Runtime.InteropServices.InAttribute()]string Value)
		{
			base.SetText(Value);
		}
		void IXMLNode.SetText(string Value)
		{
			SetText(Value);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal IXMLNode AddChild([global::System.Runtime.InteropServices.InAttribute()]string TagName, [global::System.Runtime.InteropServices.InAttribute(), global::System.Runtime.InteropServices.DefaultParameterValueAttribute((-1))]int Index)
		{
			IXMLNode Result = default(IXMLNode);
			Result = base.AddChild(TagName, Index);
			return Result;
		}
		IXMLNode IXMLNode.AddChild(string TagName, int Index)
		{
			return AddChild(TagName, Index);
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		IXMLNode IXMLNode.AddChild([global::System.Runtime.InteropServices.InAttribute()]string TagName, [global::System.Runtime.InteropServices.InAttribute()]string NamespaceURI, [global::System.Runtime.InteropServices.InAttribute(), global::System.Runtime.InteropServices.DefaultParameterValueAttribute((false))]bool GenPrefix, [global::System.Runtime.InteropServices.InAttribute(), global::System.Runtime.InteropServices.DefaultParameterValueAttribute((-1))]int Index)
		{
			IXMLNode Result = default(IXMLNode);
			Result = AddChild(TagName, NamespaceURI, GenPrefix, Index);
			return Result;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal IXMLNode CloneNode([global::System.Runtime.InteropServices.InAttribute()]bool Deep)
		{
			IXMLNode Result = default(IXMLNode);
			Result = base.CloneNode(Deep);
			return Result;
		}
		IXMLNode IXMLNode.CloneNode(bool Deep)
		{
			return CloneNode(Deep);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal void DeclareNamespace([global::System.Runtime.InteropServices.InAttribute()]string Prefix, [global::System.Runtime.InteropServices.InAttribute()]string URI)
		{
			base.DeclareNamespace(Prefix, URI);
		}
		void IXMLNode.DeclareNamespace(string Prefix, string URI)
		{
			DeclareNamespace(Prefix, URI);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal string FindNamespaceURI([global::System.Runtime.InteropServices.InAttribute()]string TagOrPrefix)
		{
			string Result = default(string);
			Result = base.FindNamespaceURI(TagOrPrefix);
			return Result;
		}
		string IXMLNode.FindNamespaceURI(string TagOrPrefix)
		{
			return FindNamespaceURI(TagOrPrefix);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal IXMLNode FindNamespaceDecl([global::System.Runtime.InteropServices.InAttribute()]string NamespaceURI)
		{
			IXMLNode Result = default(IXMLNode);
			Result = base.FindNamespaceDecl(NamespaceURI);
			return Result;
		}
		IXMLNode IXMLNode.FindNamespaceDecl(string NamespaceURI)
		{
			return FindNamespaceDecl(NamespaceURI);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[return: OleVariant()]
		protected internal object GetAttributeNS([global::System.Runtime.InteropServices.InAttribute()]string AttrName, [global::System.Runtime.InteropServices.InAttribute()]string NamespaceURI)
		{
			object Result = default(object);
			Result = base.GetAttributeNS(AttrName, NamespaceURI);
			return Result;
		}
		object IXMLNode.GetAttributeNS(string AttrName, string NamespaceURI)
		{
			return GetAttributeNS(AttrName, NamespaceURI);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal bool HasAttribute([global::System.Runtime.InteropServices.InAttribute()]string Name)
		{
			bool Result = default(bool);
			Result = base.HasAttribute(Name);
			return Result;
		}
		bool IXMLNode.HasAttribute(string Name)
		{
			return HasAttribute(Name);
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		bool IXMLNode.HasAttribute([global::System.Runtime.InteropServices.InAttribute()]string Name, [global::System.Runtime.InteropServices.InAttribute()]string NamespaceURI)
		{
			bool Result = default(bool);
			Result = HasAttribute(Name, NamespaceURI);
			return Result;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal IXMLNode NextSibling()
		{
			IXMLNode Result = default(IXMLNode);
			Result = base.NextSibling();
			return Result;
		}
		IXMLNode IXMLNode.NextSibling()
		{
			return NextSibling();
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal void Normalize()
		{
			base.Normalize();
		}
		void IXMLNode.Normalize()
		{
			Normalize();
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal IXMLNode PreviousSibling()
		{
			IXMLNode Result = default(IXMLNode);
			Result = base.PreviousSibling();
			return Result;
		}
		IXMLNode IXMLNode.PreviousSibling()
		{
			return PreviousSibling();
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal void Resync()
		{
			base.Resync();
		}
		void IXMLNode.Resync()
		{
			Resync();
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal void SetAttributeNS([global::System.Runtime.InteropServices.InAttribute()]string AttrName, [global::System.Runtime.InteropServices.InAttribute()]string NamespaceURI, [global::System.Runtime.InteropServices.InAttribute(), OleVariant()]object Value)
		{
			base.SetAttributeNS(AttrName, NamespaceURI, Value);
		}
		void IXMLNode.SetAttributeNS(string AttrName, string NamespaceURI, object Value)
		{
			SetAttributeNS(AttrName, NamespaceURI, Value);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal void TransformNode([global::System.Runtime.InteropServices.InAttribute()]IXMLNode stylesheet, ref string output)
		{
			base.TransformNode(stylesheet, ref output);
		}
		void IXMLNode.TransformNode(IXMLNode stylesheet, ref string output)
		{
			TransformNode(stylesheet, ref output);
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		void IXMLNode.TransformNode([global::System.Runtime.InteropServices.InAttribute()]IXMLNode stylesheet, [global::System.Runtime.InteropServices.InAttribute()]IXMLDocument output)
		{
			TransformNode(stylesheet, output);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal IXMLSchemaDef GetSchemaDef()
		{
			IXMLSchemaDef Result = default(IXMLSchemaDef);
			Result = base.GetSchemaDef();
			return Result;
		}
		IXMLSchemaDef IXMLSchemaNode.GetSchemaDef()
		{
			return GetSchemaDef();
		}

		/// <summary>
		/// Supplies the type name used in the facet-parent error message in GetFacetParentNode.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override string GetName()
		{
			string Result = default(string);
			Result = base.GetName();
			return Result;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override void SetName([global::System.Runtime.InteropServices.InAttribute()]string Value)
		{
			base.SetName(Value);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal bool IsGlobal()
		{
			bool Result = default(bool);
			Result = base.IsGlobal();
			return Result;
		}
		bool IXMLSchemaItem.IsGlobal()
		{
			return IsGlobal();
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal string ItemLocalName()
		{
			string Result = default(string);
			Result = base.ItemLocalName();
			return Result;
		}
		string IXMLSchemaItem.ItemLocalName()
		{
			return ItemLocalName();
		}

		/// <summary>
		/// Factory the node framework uses to create TXMLSimpleTypeDef instances. A single
		/// DefaultInstance is built in the static constructor.
		/// </summary>
		[global::System.CLSCompliant(false), global::System.Runtime.InteropServices.ComVisible(false)]
		public class SimpleTypeDefFactory : TXMLTypeDef.TypeDefFactory
		{
			public static SimpleTypeDefFactory DefaultInstance;

			/// <summary>
			/// Ties the factory to TXMLSimpleTypeDef and sets
			/// TXMLTypeDef.TypeDefFactory.Instance231 as its class parent.
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public SimpleTypeDefFactory()
			{
				FInstanceTypeHandle = typeof(TXMLSimpleTypeDef).TypeHandle;
				FClassParent = TXMLTypeDef.TypeDefFactory.Instance231;
			}

			/// <summary>
			/// Creates DefaultInstance first, then forces the TXMLSimpleTypeDef class constructor,
			/// which in turn runs the XmlSchema unit's. Touching the factory therefore starts the
			/// whole chain.
			/// </summary>
			static SimpleTypeDefFactory()
			{
				DefaultInstance = new SimpleTypeDefFactory();
				global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TXMLSimpleTypeDef).TypeHandle);
			}

			/// <summary>
			/// Builds a node over an existing DOM node through the three-argument constructor.
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override object CreateInstance([global::System.Runtime.InteropServices.InAttribute()]IDOMNode ADOMNode, [global::System.Runtime.InteropServices.InAttribute()]TXMLNode AParentNode, [global::System.Runtime.InteropServices.InAttribute()]TXMLDocument OwnerDoc)
			{
				object Result = default(object);
				Result = new TXMLSimpleTypeDef(ADOMNode, AParentNode, OwnerDoc);
				return Result;
			}

			/// <summary>
			/// Builds a hosted node through the CreateHosted constructor, passing the flag on
			/// unchanged.
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override object CreateHostedInstance(TXMLNode HostNode, [global::System.Runtime.InteropServices.InAttribute(), global::System.Runtime.InteropServices.DefaultParameterValueAttribute(default(TXMLNode.ConstructionFlag))]TXMLNode.ConstructionFlag Flag)
			{
				object Result = default(object);
				Result = new TXMLSimpleTypeDef(HostNode, Flag);
				return Result;
			}
		}

		IXMLSimpleContent IXMLSimpleTypeDef.ContentNode
		{
			get { return ((IXMLSimpleTypeDef)this).GetContentNode(); }
		}
		IXMLSimpleTypeRestriction IXMLSimpleTypeDef.RestrictionNode
		{
			get { return ((IXMLSimpleTypeDef)this).GetRestrictionNode(); }
		}
		string IXMLSimpleTypeDef.Final
		{
			get { return ((IXMLSimpleTypeDef)this).GetFinal(); }
			set { ((IXMLSimpleTypeDef)this).SetFinal(value); }
		}
		TSimpleDerivationMethod IXMLSimpleTypeDef.DerivationMethod
		{
			get { return ((IXMLSimpleTypeDef)this).GetDerivationMethod(); }
		}
	}
}
