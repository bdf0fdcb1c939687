namespace Borland.Vcl
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;
    using System.Runtime.InteropServices;
    using Borland.Delphi;
    using Borland.Vcl;

    /// <summary>
    /// Abstract base for schema type definitions. Facet values are kept as child nodes of the node
    /// returned by GetFacetParentNode. Every facet getter returns a Null variant when that node or
    /// the facet is absent.
    /// </summary>
    [Borland.Delphi.TUnitName("Borland.Vcl.XmlSchema")]
    public abstract class TXMLTypeDef : TXMLSchemaItem, Borland.Vcl.IXMLAnnotatedItem, Borland.Vcl.IXMLTypeDef, Borland.Vcl.IXMLNode, Borland.Vcl.IXMLSchemaItem, Borland.Vcl.IXMLSchemaNode
    {
        /// <summary>
        /// Returns the node that holds the facet children. Readers in this class pass false for
        /// Required and treat a null result as meaning no facets are declared. The default of true
        /// is for callers that need the node to exist.
        /// </summary>
        protected internal abstract Borland.Vcl.IXMLNode GetFacetParentNode([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.DefaultParameterValue(true)] bool Required);

        // TXMLTypeDef.ReadFacet
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [return: Variant()]
        protected internal virtual object ReadFacet([System.Runtime.InteropServices.In] string FacetName)
        {
            // A missing facet gives Null, not an empty string or zero. This lets callers tell an
            // unset facet from one set to an empty or zero value.
            object Result = Borland.Vcl.Units.Variants.Null();
            // Passing false means a plain read never requires the facet parent to exist. Both
            // lookups below can come back null, and each one is checked before use.
            Borland.Vcl.IXMLNode LNode = this.GetFacetParentNode(false);
            if (LNode != null)
            {
                // FindNode yields a single node, so if the same facet name appears more than once,
                // only the node it returns is read.
                Borland.Vcl.IXMLNode LFacetNode = LNode.ChildNodes.FindNode(FacetName);
                if (LFacetNode != null)
                {
                    Result = LFacetNode[Strings.ResourceStrings.ResolveString(634132)];
                }
            }
            return Result;
        }

        /// <summary>
        /// Sets a facet: the facet child of the facet parent node gets Value as its value (the
        /// child is added when missing); a Null value removes the facet.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal virtual void WriteFacet([System.Runtime.InteropServices.In] string FacetName, [Variant()] object Value)
        {
            Borland.Vcl.IXMLNode LNode = this.GetFacetParentNode(true);
            Borland.Vcl.IXMLNode LFacetNode = LNode.ChildNodes.FindNode(FacetName);
            if (Borland.Vcl.Units.Variants.VarIsNull(Value))
            {
                if (LFacetNode != null)
                    LNode.ChildNodes.Remove(LFacetNode);
            }
            else
            {
                if (LFacetNode == null)
                    LFacetNode = LNode.AddChild(FacetName, -1);
                LFacetNode[Strings.ResourceStrings.ResolveString(634132)] = Value;
            }
        }

        // TXMLTypeDef.GetName
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal override string GetName()
        {
            string Result;
            // A type held inside a TXMLTypedSchemaItem has no name of its own and reports the name
            // of the item that holds it.
            if ((this).ParentNode != null && (this).ParentNode is Borland.Vcl.TXMLTypedSchemaItem)
            {
                Result = ((Borland.Vcl.TXMLTypedSchemaItem)(this).ParentNode).GetName();
            }
            else
            {
                // Any other type must carry its name attribute. A missing one is reported as a
                // schema parse error rather than being passed on as an empty name.
                if (!((Borland.Vcl.TXMLNode)this).HasAttribute(Strings.ResourceStrings.ResolveString(634146)))
                {
                    Borland.Vcl.Units.XmlSchema.SchemaParseError(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.XmlConst), Strings.ResourceStrings.ResolveString(634158)), new object[] { });
                }

                // Reached for types that are not held by a TXMLTypedSchemaItem.
                Result = base.GetName();
            }
            return Result;
        }

        // TXMLTypeDef.SetName
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal override void SetName([System.Runtime.InteropServices.In] string Value)
        {
            // A type placed directly inside an element definition cannot be named. The check runs
            // before the write, so an error raised here leaves the attribute as it was. The
            // message carries the current name from GetName.
            if ((this).ParentNode != null && (this).ParentNode is Borland.Vcl.TXMLElementDef)
            {
                Borland.Vcl.Units.XmlSchema.SchemaValidationError(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.XmlConst), Strings.ResourceStrings.ResolveString(634228)), new object[] { this.GetName() });
            }

            ((Borland.Vcl.TXMLNode)this).SetAttribute(Strings.ResourceStrings.ResolveString(634306), Value);
        }

        // TXMLTypeDef.GetBaseType
        /// <summary>
        /// A type defined here has no base type; simple and complex types override this to find
        /// theirs.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal virtual Borland.Vcl.IXMLTypeDef GetBaseType()
        {
            return null;
        }

        // TXMLTypeDef.SetBaseTypeName
        /// <summary>
        /// Ignored here; a simple type overrides it to record its base type.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal virtual void SetBaseTypeName([System.Runtime.InteropServices.In] string Value)
        {
        }

        // TXMLTypeDef.GetBaseTypeName
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal string GetBaseTypeName()
        {
            string Result;
            // Returns an empty string, never null, when there is no base type. GetBaseType is
            // evaluated twice, once for the test and once to read the name.
            if (this.GetBaseType() != null)
            {
                Result = this.GetBaseType().Name;
            }
            else
            {
                Result = "";
            }

            return Result;
        }
        string Borland.Vcl.IXMLTypeDef.GetBaseTypeName()
        {
            return this.GetBaseTypeName();
        }

        // TXMLTypeDef.GetBounded
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [return: Variant()]
        protected internal object GetBounded()
        {
            object Result;
            // This getter and each facet getter below return whatever ReadFacet yields, so a facet
            // that is not present gives a Null variant.
            Result = this.ReadFacet(Strings.ResourceStrings.ResolveString(634318));
            return Result;
        }
        object Borland.Vcl.IXMLTypeDef.GetBounded()
        {
            return this.GetBounded();
        }

        // TXMLTypeDef.GetCardinality
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [return: Variant()]
        protected internal object GetCardinality()
        {
            object Result;
            Result = this.ReadFacet(Strings.ResourceStrings.ResolveString(634336));
            return Result;
        }
        object Borland.Vcl.IXMLTypeDef.GetCardinality()
        {
            return this.GetCardinality();
        }

        /// <summary>
        /// Filled by GetEnumerations on first use and null until then.
        /// </summary>
        internal Borland.Vcl.IXMLEnumerationCollection enumerations;

        // TXMLTypeDef.GetEnumerations
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal Borland.Vcl.IXMLEnumerationCollection GetEnumerations()
        {
            bool LReadOnly;
            Borland.Vcl.IXMLEnumerationCollection Result;
            // The collection is built once and reused. Later calls return the same collection,
            // whatever the state of the facet parent is by then.
            if (this.enumerations == null)
            {
                // Passing false means that asking for enumerations never requires a facet parent
                // to exist.
                Borland.Vcl.IXMLNode LParent = this.GetFacetParentNode(false);
                // Without a facet parent, the collection is hosted on this node instead and marked
                // read-only.
                LReadOnly = !(LParent != null);
                if (LReadOnly)
                {
                    LParent = this;
                }

                // The collection is created on the facet parent when one exists, otherwise on this
                // node. Either way it is typed to IXMLEnumeration items.
                this.enumerations = (Borland.Vcl.IXMLEnumerationCollection)((Borland.Vcl.IXMLNodeAccess)LParent).CreateCollection(Borland.Vcl.TXMLEnumerationCollection.EnumerationCollectionFactory.Instance, typeof(Borland.Vcl.IXMLEnumeration), Strings.ResourceStrings.ResolveString(634362), "");
                // The read-only flag is decided once, here. A facet parent that appears after the
                // first call does not clear it through this method.
                this.enumerations.ReadOnly = LReadOnly;
            }

            Result = this.enumerations;
            return Result;
        }
        Borland.Vcl.IXMLEnumerationCollection Borland.Vcl.IXMLTypeDef.GetEnumerations()
        {
            return this.GetEnumerations();
        }

        // TXMLTypeDef.GetFractionalDigits
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [return: Variant()]
        protected internal object GetFractionalDigits()
        {
            object Result;
            Result = this.ReadFacet(Strings.ResourceStrings.ResolveString(634388));
            return Result;
        }
        object Borland.Vcl.IXMLTypeDef.GetFractionalDigits()
        {
            return this.GetFractionalDigits();
        }

        // TXMLTypeDef.GetLength
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [return: Variant()]
        protected internal object GetLength()
        {
            object Result;
            Result = this.ReadFacet(Strings.ResourceStrings.ResolveString(634424));
            return Result;
        }
        object Borland.Vcl.IXMLTypeDef.GetLength()
        {
            return this.GetLength();
        }

        // TXMLTypeDef.GetMaxExclusive
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [return: Variant()]
        protected internal object GetMaxExclusive()
        {
            object Result;
            Result = this.ReadFacet(Strings.ResourceStrings.ResolveString(634440));
            return Result;
        }
        object Borland.Vcl.IXMLTypeDef.GetMaxExclusive()
        {
            return this.GetMaxExclusive();
        }

        // TXMLTypeDef.GetMaxInclusive
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [return: Variant()]
        protected internal object GetMaxInclusive()
        {
            object Result;
            Result = this.ReadFacet(Strings.ResourceStrings.ResolveString(634468));
            return Result;
        }
        object Borland.Vcl.IXMLTypeDef.GetMaxInclusive()
        {
            return this.GetMaxInclusive();
        }

        // TXMLTypeDef.GetMaxLength
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [return: Variant()]
        protected internal object GetMaxLength()
        {
            object Result;
            Result = this.ReadFacet(Strings.ResourceStrings.ResolveString(634496));
            return Result;
        }
        object Borland.Vcl.IXMLTypeDef.GetMaxLength()
        {
            return this.GetMaxLength();
        }

        // TXMLTypeDef.GetMinExclusive
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [return: Variant()]
        protected internal object GetMinExclusive()
        {
            object Result;
            Result = this.ReadFacet(Strings.ResourceStrings.ResolveString(634518));
            return Result;
        }
        object Borland.Vcl.IXMLTypeDef.GetMinExclusive()
        {
            return this.GetMinExclusive();
        }

        // TXMLTypeDef.GetMinInclusive
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [return: Variant()]
        protected internal object GetMinInclusive()
        {
            object Result;
            Result = this.ReadFacet(Strings.ResourceStrings.ResolveString(634546));
            return Result;
        }
        object Borland.Vcl.IXMLTypeDef.GetMinInclusive()
        {
            return this.GetMinInclusive();
        }

        // TXMLTypeDef.GetMinLength
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [return: Variant()]
        protected internal object GetMinLength()
        {
            object Result;
            Result = this.ReadFacet(Strings.ResourceStrings.ResolveString(634574));
            return Result;
        }
        object Borland.Vcl.IXMLTypeDef.GetMinLength()
        {
            return this.GetMinLength();
        }

        // TXMLTypeDef.GetNumeric
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [return: Variant()]
        protected internal object GetNumeric()
        {
            object Result;
            Result = this.ReadFacet(Strings.ResourceStrings.ResolveString(634596));
            return Result;
        }
        object Borland.Vcl.IXMLTypeDef.GetNumeric()
        {
            return this.GetNumeric();
        }

        // TXMLTypeDef.GetOrdered
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [return: Variant()]
        protected internal object GetOrdered()
        {
            object Result;
            Result = this.ReadFacet(Strings.ResourceStrings.ResolveString(634614));
            return Result;
        }
        object Borland.Vcl.IXMLTypeDef.GetOrdered()
        {
            return this.GetOrdered();
        }

        // TXMLTypeDef.GetPattern
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [return: Variant()]
        protected internal object GetPattern()
        {
            object Result;
            Result = this.ReadFacet(Strings.ResourceStrings.ResolveString(634632));
            return Result;
        }
        object Borland.Vcl.IXMLTypeDef.GetPattern()
        {
            return this.GetPattern();
        }

        // TXMLTypeDef.GetTotalDigits
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [return: Variant()]
        protected internal object GetTotalDigits()
        {
            object Result;
            Result = this.ReadFacet(Strings.ResourceStrings.ResolveString(634650));
            return Result;
        }
        object Borland.Vcl.IXMLTypeDef.GetTotalDigits()
        {
            return this.GetTotalDigits();
        }

        // TXMLTypeDef.GetWhitespace
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [return: Variant()]
        protected internal object GetWhitespace()
        {
            object Result;
            Result = this.ReadFacet(Strings.ResourceStrings.ResolveString(634676));
            return Result;
        }
        object Borland.Vcl.IXMLTypeDef.GetWhitespace()
        {
            return this.GetWhitespace();
        }

        // TXMLTypeDef.IsAnonymous
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal bool IsAnonymous()
        {
            bool Result;
            // A type with no parent, or one sitting directly under the schema definition, counts
            // as named. Any other parent makes it anonymous, so a detached node is treated as
            // named, not inline.
            if ((this).ParentNode == null || (this).ParentNode is Borland.Vcl.TXMLSchemaDef)
            {
                Result = false;
            }
            else
            {
                Result = true;
            }

            return Result;
        }
        bool Borland.Vcl.IXMLTypeDef.IsAnonymous()
        {
            return this.IsAnonymous();
        }

        // TXMLTypeDef.IsComplex
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal virtual bool IsComplex()
        {
            // The base answer is false. The method is virtual so that a subclass can report true.
            return false;
        }
        bool Borland.Vcl.IXMLTypeDef.IsComplex()
        {
            return this.IsComplex();
        }

        // TXMLTypeDef.SetBounded
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal void SetBounded([System.Runtime.InteropServices.In] [Variant()] object Value)
        {
            // This setter and each one below hand the value to WriteFacet unchanged. No validation
            // or conversion happens at this level.
            this.WriteFacet(Strings.ResourceStrings.ResolveString(634700), Value);
        }
        void Borland.Vcl.IXMLTypeDef.SetBounded(object Value)
        {
            this.SetBounded(Value);
        }

        // TXMLTypeDef.SetCardinality
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal void SetCardinality([System.Runtime.InteropServices.In] [Variant()] object Value)
        {
            this.WriteFacet(Strings.ResourceStrings.ResolveString(634718), Value);
        }
        void Borland.Vcl.IXMLTypeDef.SetCardinality(object Value)
        {
            this.SetCardinality(Value);
        }

        // TXMLTypeDef.SetFractionalDigits
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal void SetFractionalDigits([System.Runtime.InteropServices.In] [Variant()] object Value)
        {
            this.WriteFacet(Strings.ResourceStrings.ResolveString(634744), Value);
        }
        void Borland.Vcl.IXMLTypeDef.SetFractionalDigits(object Value)
        {
            this.SetFractionalDigits(Value);
        }

        // TXMLTypeDef.SetLength
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal void SetLength([System.Runtime.InteropServices.In] [Variant()] object Value)
        {
            this.WriteFacet(Strings.ResourceStrings.ResolveString(634780), Value);
        }
        void Borland.Vcl.IXMLTypeDef.SetLength(object Value)
        {
            this.SetLength(Value);
        }

        // TXMLTypeDef.SetMaxExclusive
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal void SetMaxExclusive([System.Runtime.InteropServices.In] [Variant()] object Value)
        {
            this.WriteFacet(Strings.ResourceStrings.ResolveString(634796), Value);
        }
        void Borland.Vcl.IXMLTypeDef.SetMaxExclusive(object Value)
        {
            this.SetMaxExclusive(Value);
        }

        // TXMLTypeDef.SetMaxInclusive
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal void SetMaxInclusive([System.Runtime.InteropServices.In] [Variant()] object Value)
        {
            this.WriteFacet(Strings.ResourceStrings.ResolveString(634824), Value);
        }
        void Borland.Vcl.IXMLTypeDef.SetMaxInclusive(object Value)
        {
            this.SetMaxInclusive(Value);
        }

        // TXMLTypeDef.SetMaxLength
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal void SetMaxLength([System.Runtime.InteropServices.In] [Variant()] object Value)
        {
            this.WriteFacet(Strings.ResourceStrings.ResolveString(634852), Value);
        }
        void Borland.Vcl.IXMLTypeDef.SetMaxLength(object Value)
        {
            this.SetMaxLength(Value);
        }

        // TXMLTypeDef.SetMinExclusive
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal void SetMinExclusive([System.Runtime.InteropServices.In] [Variant()] object Value)
        {
            this.WriteFacet(Strings.ResourceStrings.ResolveString(634874), Value);
        }
        void Borland.Vcl.IXMLTypeDef.SetMinExclusive(object Value)
        {
            this.SetMinExclusive(Value);
        }

        // TXMLTypeDef.SetMinInclusive
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal void SetMinInclusive([System.Runtime.InteropServices.In] [Variant()] object Value)
        {
            this.WriteFacet(Strings.ResourceStrings.ResolveString(634902), Value);
        }
        void Borland.Vcl.IXMLTypeDef.SetMinInclusive(object Value)
        {
            this.SetMinInclusive(Value);
        }

        // TXMLTypeDef.SetMinLength
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal void SetMinLength([System.Runtime.InteropServices.In] [Variant()] object Value)
        {
            this.WriteFacet(Strings.ResourceStrings.ResolveString(634930), Value);
        }
        void Borland.Vcl.IXMLTypeDef.SetMinLength(object Value)
        {
            this.SetMinLength(Value);
        }

        // TXMLTypeDef.SetNumeric
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal void SetNumeric([System.Runtime.InteropServices.In] [Variant()] object Value)
        {
            this.WriteFacet(Strings.ResourceStrings.ResolveString(634952), Value);
        }
        void Borland.Vcl.IXMLTypeDef.SetNumeric(object Value)
        {
            this.SetNumeric(Value);
        }

        // TXMLTypeDef.SetOrdered
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal void SetOrdered([System.Runtime.InteropServices.In] [Variant()] object Value)
        {
            this.WriteFacet(Strings.ResourceStrings.ResolveString(634970), Value);
        }
        void Borland.Vcl.IXMLTypeDef.SetOrdered(object Value)
        {
            this.SetOrdered(Value);
        }

        // TXMLTypeDef.SetPattern
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal void SetPattern([System.Runtime.InteropServices.In] [Variant()] object Value)
        {
            this.WriteFacet(Strings.ResourceStrings.ResolveString(634988), Value);
        }
        void Borland.Vcl.IXMLTypeDef.SetPattern(object Value)
        {
            this.SetPattern(Value);
        }

        // TXMLTypeDef.SetTotalDigits
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal void SetTotalDigits([System.Runtime.InteropServices.In] [Variant()] object Value)
        {
            this.WriteFacet(Strings.ResourceStrings.ResolveString(635006), Value);
        }
        void Borland.Vcl.IXMLTypeDef.SetTotalDigits(object Value)
        {
            this.SetTotalDigits(Value);
        }

        // TXMLTypeDef.SetWhitespace
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal void SetWhitespace([System.Runtime.InteropServices.In] [Variant()] object Value)
        {
            this.WriteFacet(Strings.ResourceStrings.ResolveString(635032), Value);
        }
        void Borland.Vcl.IXMLTypeDef.SetWhitespace(object Value)
        {
            this.SetWhitespace(Value);
        }

        // TXMLTypeDef.AfterConstruction
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void AfterConstruction()
        {
            // ANames and ARegs are parallel arrays: the name at each index is paired with the
            // factory at the same index. Both must stay the same length and in the same order.
            string[] ANames = new string[] { Strings.ResourceStrings.ResolveString(635084), Strings.ResourceStrings.ResolveString(635106) };
            TXMLNode.XmlNodeClass[] ARegs = new TXMLNode.XmlNodeClass[] { Borland.Vcl.TXMLAttributeDef.AttributeDefFactory.Instance227, Borland.Vcl.TXMLAttributeGroup.AttributeGroupFactory.Instance228 };
            // Child factories are registered before base.AfterConstruction runs, so they are
            // already in place when the base step executes.
            this.RegisterChildNodes(ANames, ARegs);
            base.AfterConstruction();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static TXMLTypeDef()
        {
            // Forces the class constructor of the XmlSchema unit to run before this type is used,
            // so that the unit's static state is set up first.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlSchema).TypeHandle);
        }

        // TXMLTypeDef.Create
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public TXMLTypeDef([System.Runtime.InteropServices.In] Borland.Vcl.IDOMNode ADOMNode, [System.Runtime.InteropServices.In] Borland.Vcl.TXMLNode AParentNode, [System.Runtime.InteropServices.In] Borland.Vcl.TXMLDocument OwnerDoc)
         : base(ADOMNode, AParentNode, OwnerDoc)
        {
        }

        // TXMLTypeDef.CreateHosted
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [Borland.Delphi.TIdentifier("CreateHosted")]
        public TXMLTypeDef(Borland.Vcl.TXMLNode HostNode, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.DefaultParameterValue(default(Borland.Vcl.TXMLNode.ConstructionFlag))] Borland.Vcl.TXMLNode.ConstructionFlag Flag)
         : base(HostNode, Flag)
        {
        }

        // TXMLTypeDef.IsGlobal
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal bool IsGlobal()
        {
            bool Result;
            // This member and the ones below only forward to the inherited implementation. Each
            // explicit interface member calls its protected internal wrapper, so the interfaces
            // map onto the base behaviour.
            Result = base.IsGlobal();
            return Result;
        }
        bool Borland.Vcl.IXMLSchemaItem.IsGlobal()
        {
            return this.IsGlobal();
        }

        // TXMLTypeDef.ItemLocalName
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal string ItemLocalName()
        {
            string Result;
            Result = base.ItemLocalName();
            return Result;
        }
        string Borland.Vcl.IXMLSchemaItem.ItemLocalName()
        {
            return this.ItemLocalName();
        }

        // TXMLTypeDef.GetSchemaDef
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal Borland.Vcl.IXMLSchemaDef GetSchemaDef()
        {
            Borland.Vcl.IXMLSchemaDef Result;
            Result = base.GetSchemaDef();
            return Result;
        }
        Borland.Vcl.IXMLSchemaDef Borland.Vcl.IXMLSchemaNode.GetSchemaDef()
        {
            return this.GetSchemaDef();
        }

        // TXMLTypeDef.GetAttribute
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [return: OleVariant()]
        protected internal object GetAttribute([System.Runtime.InteropServices.In] string AttrName)
        {
            object Result;
            Result = base.GetAttribute(AttrName);
            return Result;
        }
        object Borland.Vcl.IXMLNode.GetAttribute(string AttrName)
        {
            return this.GetAttribute(AttrName);
        }

        // TXMLTypeDef.GetAttributeNodes
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal Borland.Vcl.IXMLNodeList GetAttributeNodes()
        {
            Borland.Vcl.IXMLNodeList Result;
            Result = base.GetAttributeNodes();
            return Result;
        }
        Borland.Vcl.IXMLNodeList Borland.Vcl.IXMLNode.GetAttributeNodes()
        {
            return this.GetAttributeNodes();
        }

        // TXMLTypeDef.GetChildNodes
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal Borland.Vcl.IXMLNodeList GetChildNodes()
        {
            Borland.Vcl.IXMLNodeList Result;
            Result = base.GetChildNodes();
            return Result;
        }
        Borland.Vcl.IXMLNodeList Borland.Vcl.IXMLNode.GetChildNodes()
        {
            return this.GetChildNodes();
        }

        // TXMLTypeDef.GetChildValue
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [return: OleVariant()]
        protected internal object GetChildValue([System.Runtime.InteropServices.In] [OleVariant()] object IndexOrName)
        {
            object Result;
            Result = base.GetChildValue(IndexOrName);
            return Result;
        }
        object Borland.Vcl.IXMLNode.GetChildValue(object IndexOrName)
        {
            return this.GetChildValue(IndexOrName);
        }

        // TXMLTypeDef.GetCollection
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal Borland.Vcl.IXMLNodeCollection GetCollection()
        {
            Borland.Vcl.IXMLNodeCollection Result;
            Result = base.GetCollection();
            return Result;
        }
        Borland.Vcl.IXMLNodeCollection Borland.Vcl.IXMLNode.GetCollection()
        {
            return this.GetCollection();
        }

        // TXMLTypeDef.GetDOMNode
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal Borland.Vcl.IDOMNode GetDOMNode()
        {
            Borland.Vcl.IDOMNode Result;
            Result = base.GetDOMNode();
            return Result;
        }
        Borland.Vcl.IDOMNode Borland.Vcl.IXMLNode.GetDOMNode()
        {
            return this.GetDOMNode();
        }

        // TXMLTypeDef.GetHasChildNodes
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal bool GetHasChildNodes()
        {
            bool Result;
            Result = base.GetHasChildNodes();
            return Result;
        }
        bool Borland.Vcl.IXMLNode.GetHasChildNodes()
        {
            return this.GetHasChildNodes();
        }

        // TXMLTypeDef.GetIsTextElement
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal bool GetIsTextElement()
        {
            bool Result;
            Result = base.GetIsTextElement();
            return Result;
        }
        bool Borland.Vcl.IXMLNode.GetIsTextElement()
        {
            return this.GetIsTextElement();
        }

        // TXMLTypeDef.GetLocalName
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal string GetLocalName()
        {
            string Result;
            Result = base.GetLocalName();
            return Result;
        }
        string Borland.Vcl.IXMLNode.GetLocalName()
        {
            return this.GetLocalName();
        }

        // TXMLTypeDef.GetNamespaceURI
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal string GetNamespaceURI()
        {
            string Result;
            Result = base.GetNamespaceURI();
            return Result;
        }
        string Borland.Vcl.IXMLNode.GetNamespaceURI()
        {
            return this.GetNamespaceURI();
        }

        // TXMLTypeDef.GetNodeName
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal string GetNodeName()
        {
            string Result;
            Result = base.GetNodeName();
            return Result;
        }
        string Borland.Vcl.IXMLNode.GetNodeName()
        {
            return this.GetNodeName();
        }

        // TXMLTypeDef.GetNodeType
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal Borland.Vcl.TNodeType GetNodeType()
        {
            Borland.Vcl.TNodeType Result;
            Result = base.GetNodeType();
            return Result;
        }
        Borland.Vcl.TNodeType Borland.Vcl.IXMLNode.GetNodeType()
        {
            return this.GetNodeType();
        }

        // TXMLTypeDef.GetNodeValue
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [return: OleVariant()]
        protected internal object GetNodeValue()
        {
            object Result;
            Result = base.GetNodeValue();
            return Result;
        }
        object Borland.Vcl.IXMLNode.GetNodeValue()
        {
            return this.GetNodeValue();
        }

        // TXMLTypeDef.GetOwnerDocument
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal Borland.Vcl.IXMLDocument GetOwnerDocument()
        {
            Borland.Vcl.IXMLDocument Result;
            Result = base.GetOwnerDocument();
            return Result;
        }
        Borland.Vcl.IXMLDocument Borland.Vcl.IXMLNode.GetOwnerDocument()
        {
            return this.GetOwnerDocument();
        }

        // TXMLTypeDef.GetParentNode
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal Borland.Vcl.IXMLNode GetParentNode()
        {
            Borland.Vcl.IXMLNode Result;
            Result = base.GetParentNode();
            return Result;
        }
        Borland.Vcl.IXMLNode Borland.Vcl.IXMLNode.GetParentNode()
        {
            return this.GetParentNode();
        }

        // TXMLTypeDef.GetPrefix
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal string GetPrefix()
        {
            string Result;
            Result = base.GetPrefix();
            return Result;
        }
        string Borland.Vcl.IXMLNode.GetPrefix()
        {
            return this.GetPrefix();
        }

        // TXMLTypeDef.GetReadOnly
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal bool GetReadOnly()
        {
            bool Result;
            Result = base.GetReadOnly();
            return Result;
        }
        bool Borland.Vcl.IXMLNode.GetReadOnly()
        {
            return this.GetReadOnly();
        }

        // TXMLTypeDef.GetText
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal string GetText()
        {
            string Result;
            Result = base.GetText();
            return Result;
        }
        string Borland.Vcl.IXMLNode.GetText()
        {
            return this.GetText();
        }

        // TXMLTypeDef.GetXML
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal string GetXML()
        {
            string Result;
            Result = base.GetXML();
            return Result;
        }
        string Borland.Vcl.IXMLNode.GetXML()
        {
            return this.GetXML();
        }

        // TXMLTypeDef.SetAttribute
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal void SetAttribute([System.Runtime.InteropServices.In] string AttrName, [System.Runtime.InteropServices.In] [OleVariant()] object Value)
        {
            base.SetAttribute(AttrName, Value);
        }
        void Borland.Vcl.IXMLNode.SetAttribute(string AttrName, object Value)
        {
            this.SetAttribute(AttrName, Value);
        }

        // TXMLTypeDef.SetChildValue
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal void SetChildValue([System.Runtime.InteropServices.In] [OleVariant()] object IndexOrName, [System.Runtime.InteropServices.In] [OleVariant()] object Value)
        {
            base.SetChildValue(IndexOrName, Value);
        }
        void Borland.Vcl.IXMLNode.SetChildValue(object IndexOrName, object Value)
        {
            this.SetChildValue(IndexOrName, Value);
        }

        // TXMLTypeDef.SetNodeValue
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal void SetNodeValue([System.Runtime.InteropServices.In] [OleVariant()] object Value)
        {
            base.SetNodeValue(Value);
        }
        void Borland.Vcl.IXMLNode.SetNodeValue(object Value)
        {
            this.SetNodeValue(Value);
        }

        // TXMLTypeDef.SetReadOnly
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal void SetReadOnly([System.Runtime.InteropServices.In] bool Value)
        {
            base.SetReadOnly(Value);
        }
        void Borland.Vcl.IXMLNode.SetReadOnly(bool Value)
        {
            this.SetReadOnly(Value);
        }

        // TXMLTypeDef.SetText
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal void SetText([System.Runtime.InteropServices.In] string Value)
        {
            base.SetText(Value);
        }
        void Borland.Vcl.IXMLNode.SetText(string Value)
        {
            this.SetText(Value);
        }

        // TXMLTypeDef.AddChild
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal Borland.Vcl.IXMLNode AddChild([System.Runtime.InteropServices.In] string TagName, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.DefaultParameterValue(-1)] int Index)
        {
            Borland.Vcl.IXMLNode Result;
            Result = base.AddChild(TagName, Index);
            return Result;
        }
        Borland.Vcl.IXMLNode Borland.Vcl.IXMLNode.AddChild(string TagName, int Index)
        {
            return this.AddChild(TagName, Index);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        Borland.Vcl.IXMLNode Borland.Vcl.IXMLNode.AddChild([System.Runtime.InteropServices.In] string TagName, [System.Runtime.InteropServices.In] string NamespaceURI, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.DefaultParameterValue(false)] bool GenPrefix, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.DefaultParameterValue(-1)] int Index)
        {
            Borland.Vcl.IXMLNode Result;
            Result = AddChild(TagName, NamespaceURI, GenPrefix, Index);
            return Result;
        }

        // TXMLTypeDef.CloneNode
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal Borland.Vcl.IXMLNode CloneNode([System.Runtime.InteropServices.In] bool Deep)
        {
            Borland.Vcl.IXMLNode Result;
            Result = base.CloneNode(Deep);
            return Result;
        }
        Borland.Vcl.IXMLNode Borland.Vcl.IXMLNode.CloneNode(bool Deep)
        {
            return this.CloneNode(Deep);
        }

        // TXMLTypeDef.DeclareNamespace
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal void DeclareNamespace([System.Runtime.InteropServices.In] string Prefix, [System.Runtime.InteropServices.In] string URI)
        {
            base.DeclareNamespace(Prefix, URI);
        }
        void Borland.Vcl.IXMLNode.DeclareNamespace(string Prefix, string URI)
        {
            this.DeclareNamespace(Prefix, URI);
        }

        // TXMLTypeDef.FindNamespaceURI
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal string FindNamespaceURI([System.Runtime.InteropServices.In] string TagOrPrefix)
        {
            string Result;
            Result = base.FindNamespaceURI(TagOrPrefix);
            return Result;
        }
        string Borland.Vcl.IXMLNode.FindNamespaceURI(string TagOrPrefix)
        {
            return this.FindNamespaceURI(TagOrPrefix);
        }

        // TXMLTypeDef.FindNamespaceDecl
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal Borland.Vcl.IXMLNode FindNamespaceDecl([System.Runtime.InteropServices.In] string NamespaceURI)
        {
            Borland.Vcl.IXMLNode Result;
            Result = base.FindNamespaceDecl(NamespaceURI);
            return Result;
        }
        Borland.Vcl.IXMLNode Borland.Vcl.IXMLNode.FindNamespaceDecl(string NamespaceURI)
        {
            return this.FindNamespaceDecl(NamespaceURI);
        }

        // TXMLTypeDef.GetAttributeNS
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [return: OleVariant()]
        protected internal object GetAttributeNS([System.Runtime.InteropServices.In] string AttrName, [System.Runtime.InteropServices.In] string NamespaceURI)
        {
            object Result;
            Result = base.GetAttributeNS(AttrName, NamespaceURI);
            return Result;
        }
        object Borland.Vcl.IXMLNode.GetAttributeNS(string AttrName, string NamespaceURI)
        {
            return this.GetAttributeNS(AttrName, NamespaceURI);
        }

        // TXMLTypeDef.HasAttribute
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal bool HasAttribute([System.Runtime.InteropServices.In] string Name)
        {
            bool Result;
            Result = base.HasAttribute(Name);
            return Result;
        }
        bool Borland.Vcl.IXMLNode.HasAttribute(string Name)
        {
            return this.HasAttribute(Name);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        bool Borland.Vcl.IXMLNode.HasAttribute([System.Runtime.InteropServices.In] string Name, [System.Runtime.InteropServices.In] string NamespaceURI)
        {
            bool Result;
            Result = HasAttribute(Name, NamespaceURI);
            return Result;
        }

        // TXMLTypeDef.NextSibling
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal Borland.Vcl.IXMLNode NextSibling()
        {
            Borland.Vcl.IXMLNode Result;
            Result = base.NextSibling();
            return Result;
        }
        Borland.Vcl.IXMLNode Borland.Vcl.IXMLNode.NextSibling()
        {
            return this.NextSibling();
        }

        // TXMLTypeDef.Normalize
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal void Normalize()
        {
            base.Normalize();
        }
        void Borland.Vcl.IXMLNode.Normalize()
        {
            this.Normalize();
        }

        // TXMLTypeDef.PreviousSibling
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal Borland.Vcl.IXMLNode PreviousSibling()
        {
            Borland.Vcl.IXMLNode Result;
            Result = base.PreviousSibling();
            return Result;
        }
        Borland.Vcl.IXMLNode Borland.Vcl.IXMLNode.PreviousSibling()
        {
            return this.PreviousSibling();
        }

        // TXMLTypeDef.Resync
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal void Resync()
        {
            base.Resync();
        }
        void Borland.Vcl.IXMLNode.Resync()
        {
            this.Resync();
        }

        // TXMLTypeDef.SetAttributeNS
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal void SetAttributeNS([System.Runtime.InteropServices.In] string AttrName, [System.Runtime.InteropServices.In] string NamespaceURI, [System.Runtime.InteropServices.In] [OleVariant()] object Value)
        {
            base.SetAttributeNS(AttrName, NamespaceURI, Value);
        }
        void Borland.Vcl.IXMLNode.SetAttributeNS(string AttrName, string NamespaceURI, object Value)
        {
            this.SetAttributeNS(AttrName, NamespaceURI, Value);
        }

        // TXMLTypeDef.TransformNode
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal void TransformNode([System.Runtime.InteropServices.In] Borland.Vcl.IXMLNode stylesheet, ref string output)
        {
            base.TransformNode(stylesheet, ref output);
        }
        void Borland.Vcl.IXMLNode.TransformNode(Borland.Vcl.IXMLNode stylesheet, ref string output)
        {
            this.TransformNode(stylesheet, ref output);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        void Borland.Vcl.IXMLNode.TransformNode([System.Runtime.InteropServices.In] Borland.Vcl.IXMLNode stylesheet, [System.Runtime.InteropServices.In] Borland.Vcl.IXMLDocument output)
        {
            TransformNode(stylesheet, output);
        }

        // TXMLTypeDef.GetAppInfoCollection
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal Borland.Vcl.IXMLAppInfoCollection GetAppInfoCollection()
        {
            Borland.Vcl.IXMLAppInfoCollection Result;
            Result = base.GetAppInfoCollection();
            return Result;
        }
        Borland.Vcl.IXMLAppInfoCollection Borland.Vcl.IXMLAnnotatedItem.GetAppInfoCollection()
        {
            return this.GetAppInfoCollection();
        }

        // TXMLTypeDef.GetDocumentationCollection
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal Borland.Vcl.IXMLDocumentationCollection GetDocumentationCollection()
        {
            Borland.Vcl.IXMLDocumentationCollection Result;
            Result = base.GetDocumentationCollection();
            return Result;
        }
        Borland.Vcl.IXMLDocumentationCollection Borland.Vcl.IXMLAnnotatedItem.GetDocumentationCollection()
        {
            return this.GetDocumentationCollection();
        }

        // TXMLTypeDef.HasAnnotation
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal bool HasAnnotation()
        {
            bool Result;
            Result = base.HasAnnotation();
            return Result;
        }
        bool Borland.Vcl.IXMLAnnotatedItem.HasAnnotation()
        {
            return this.HasAnnotation();
        }

        // TXMLTypeDef.RemoveAnnotation
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal void RemoveAnnotation([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.DefaultParameterValue(true)] bool OnlyIfEmpty)
        {
            base.RemoveAnnotation(OnlyIfEmpty);
        }
        void Borland.Vcl.IXMLAnnotatedItem.RemoveAnnotation(bool OnlyIfEmpty)
        {
            this.RemoveAnnotation(OnlyIfEmpty);
        }

        [System.CLSCompliant(false)]
        [System.Runtime.InteropServices.ComVisible(false)]
        public class TypeDefFactory : Borland.Vcl.TXMLSchemaItem.SchemaItemFactory
        {
            /// <summary>
            /// Shared factory instance, assigned by the static constructor below.
            /// </summary>
            public static Borland.Vcl.TXMLTypeDef.TypeDefFactory Instance231;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public TypeDefFactory()
            {
                // The factory describes TXMLTypeDef and chains to the shared schema item factory
                // as its parent.
                this.FInstanceTypeHandle = typeof(Borland.Vcl.TXMLTypeDef).TypeHandle;
                this.FClassParent = Borland.Vcl.TXMLSchemaItem.SchemaItemFactory.SharedInstance14;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            static TypeDefFactory()
            {
                // The instance is assigned before the class constructor of TXMLTypeDef is forced
                // to run, so Instance231 is already set when that constructor executes.
                Borland.Vcl.TXMLTypeDef.TypeDefFactory.Instance231 = new Borland.Vcl.TXMLTypeDef.TypeDefFactory();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.TXMLTypeDef).TypeHandle);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override object CreateInstance([System.Runtime.InteropServices.In] Borland.Vcl.IDOMNode ADOMNode, [System.Runtime.InteropServices.In] Borland.Vcl.TXMLNode AParentNode, [System.Runtime.InteropServices.In] Borland.Vcl.TXMLDocument OwnerDoc)
            {
                // Always returns null. TXMLTypeDef is abstract, so there is no instance of this
                // exact type to build.
                return null;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override object CreateHostedInstance(Borland.Vcl.TXMLNode HostNode, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.DefaultParameterValue(default(Borland.Vcl.TXMLNode.ConstructionFlag))] Borland.Vcl.TXMLNode.ConstructionFlag Flag)
            {
                // The hosted form likewise always returns null.
                return null;
            }
        }

        IXMLEnumerationCollection IXMLTypeDef.Enumerations
        {
            get { return ((IXMLTypeDef)this).GetEnumerations(); }
        }
        object IXMLTypeDef.Bounded
        {
            get { return ((IXMLTypeDef)this).GetBounded(); }
            set { ((IXMLTypeDef)this).SetBounded(value); }
        }
        object IXMLTypeDef.Cardinality
        {
            get { return ((IXMLTypeDef)this).GetCardinality(); }
            set { ((IXMLTypeDef)this).SetCardinality(value); }
        }
        object IXMLTypeDef.FractionalDigits
        {
            get { return ((IXMLTypeDef)this).GetFractionalDigits(); }
            set { ((IXMLTypeDef)this).SetFractionalDigits(value); }
        }
        object IXMLTypeDef.Length
        {
            get { return ((IXMLTypeDef)this).GetLength(); }
            set { ((IXMLTypeDef)this).SetLength(value); }
        }
        object IXMLTypeDef.MaxExclusive
        {
            get { return ((IXMLTypeDef)this).GetMaxExclusive(); }
            set { ((IXMLTypeDef)this).SetMaxExclusive(value); }
        }
        object IXMLTypeDef.MaxInclusive
        {
            get { return ((IXMLTypeDef)this).GetMaxInclusive(); }
            set { ((IXMLTypeDef)this).SetMaxInclusive(value); }
        }
        object IXMLTypeDef.MaxLength
        {
            get { return ((IXMLTypeDef)this).GetMaxLength(); }
            set { ((IXMLTypeDef)this).SetMaxLength(value); }
        }
        object IXMLTypeDef.MinExclusive
        {
            get { return ((IXMLTypeDef)this).GetMinExclusive(); }
            set { ((IXMLTypeDef)this).SetMinExclusive(value); }
        }
        object IXMLTypeDef.MinInclusive
        {
            get { return ((IXMLTypeDef)this).GetMinInclusive(); }
            set { ((IXMLTypeDef)this).SetMinInclusive(value); }
        }
        object IXMLTypeDef.MinLength
        {
            get { return ((IXMLTypeDef)this).GetMinLength(); }
            set { ((IXMLTypeDef)this).SetMinLength(value); }
        }
        object IXMLTypeDef.Numeric
        {
            get { return ((IXMLTypeDef)this).GetNumeric(); }
            set { ((IXMLTypeDef)this).SetNumeric(value); }
        }
        object IXMLTypeDef.Ordered
        {
            get { return ((IXMLTypeDef)this).GetOrdered(); }
            set { ((IXMLTypeDef)this).SetOrdered(value); }
        }
        object IXMLTypeDef.Pattern
        {
            get { return ((IXMLTypeDef)this).GetPattern(); }
            set { ((IXMLTypeDef)this).SetPattern(value); }
        }
        object IXMLTypeDef.TotalDigits
        {
            get { return ((IXMLTypeDef)this).GetTotalDigits(); }
            set { ((IXMLTypeDef)this).SetTotalDigits(value); }
        }
        object IXMLTypeDef.Whitespace
        {
            get { return ((IXMLTypeDef)this).GetWhitespace(); }
            set { ((IXMLTypeDef)this).SetWhitespace(value); }
        }
    }
}
