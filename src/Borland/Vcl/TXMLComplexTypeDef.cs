namespace Borland.Vcl
{
    using System;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using Borland.Delphi;
    using Borland.Vcl.Units;
    using Borland.Delphi.Units;

    //UNIT Borland.Vcl.XmlSchema;

    [TUnitName("Borland.Vcl.XmlSchema")]
    public class TXMLComplexTypeDef : TXMLTypeDef, IXMLSchemaNode, IXMLSchemaItem, IXMLComplexTypeDef, IXMLTypeDef, IXMLAnnotatedItem, IXMLNode
    {
        bool IXMLComplexTypeDef.AbstractType { get { return GetAbstract(); } set { SetAbstract(value); } }
        IXMLElementCompositors IXMLComplexTypeDef.ElementCompositors { get { return GetCompositors(); } }

        internal IXMLComplexContent complexContent;
        internal TDerivationMethod derivationMethod;
        internal IXMLAttributeDefList attributeDefList;
        internal IXMLElementDefList elementDefList;

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal void AttributesChanged()
        {
            // Drops the cached list so GetAttributeDefList rebuilds it on next access.
            this.attributeDefList = null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal void ChildElementsChanged()
        {
            // Drops the cached list so GetElementDefList rebuilds it on next access.
            this.elementDefList = null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal void CheckContent()
        {
            // Works out the content node and derivation method. Results go into complexContent and
            // derivationMethod.
            if (!this.SchemaObject().IsLegacyFormat)
            {
                // Complex content is tried before simple content. FindContent returns false only
                // when the wrapper tag is absent, so the second lookup runs only if no complex
                // wrapper exists.
                if (!FindContent(this, Strings.ResourceStrings.ResolveString(0x9B4C0), TDerivationMethod.dmComplexExtension, TDerivationMethod.dmComplexRestriction) && !FindContent(this, Strings.ResourceStrings.ResolveString(0x9B4E0), TDerivationMethod.dmSimpleExtension, TDerivationMethod.dmSimpleRestriction))
                {
                    // Neither wrapper exists, so this type's own node becomes the content and the
                    // type counts as not derived.
                    AssignContent(this, new TXMLComplexContent(this, default(TXMLNode.ConstructionFlag)), TDerivationMethod.dmNone);
                }
            }
            else
            {
                // The legacy format has no wrapper elements. Content is always hosted on this
                // node, and the derivation comes from attributes.
                AssignContent(this, new TXMLComplexContent(this, default(TXMLNode.ConstructionFlag)), GetLegacyDerivationMethod(this));
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public TXMLComplexTypeDef([In] IDOMNode ADOMNode, [In] TXMLNode AParentNode, [In] TXMLDocument OwnerDoc) : base(ADOMNode, AParentNode, OwnerDoc)
        {
            Bootstrap.RuntimeInitializer.Initialize();
        }

        /// <summary>
        /// Creates the definition hosted on an existing node rather than a new DOM node.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [TIdentifier("CreateHosted")]
        public TXMLComplexTypeDef(TXMLNode HostNode, [In] TXMLNode.ConstructionFlag flag = 0) : base(HostNode, flag)
        {
            Bootstrap.RuntimeInitializer.Initialize();
        }

        [Browsable(false)]
        public IXMLComplexContent ContentNode
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.GetContentNode();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal IXMLComplexContent GetContentNode()
        {
            // The content node is resolved lazily on first use and then cached for later calls.
            if (this.complexContent == null)
            {
                this.CheckContent();
            }
            return this.complexContent;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override IXMLNode GetFacetParentNode([In][DefaultParameterValue(true)] bool Required)
        {
            IXMLNode facetParentNode = null;

            TDerivationMethod derivationMethod = this.GetDerivationMethod();
            // Only the two restriction forms have a facet parent. Extensions and non-derived types
            // give null.
            if ((derivationMethod == TDerivationMethod.dmComplexRestriction) || (derivationMethod == TDerivationMethod.dmSimpleRestriction))
            {
                facetParentNode = this.ContentNode;
            }
            // With Required true, a missing facet parent raises a validation error that names this
            // type. With Required false, null is returned.
            if (Required && (facetParentNode == null))
            {
                XmlSchema.SchemaValidationError(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.XmlConst), Strings.ResourceStrings.ResolveString(0x9B4FE)), new object[] { this.GetName() });
            }
            return facetParentNode;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual bool GetAbstract()
        {
            object abstractValue = this.GetAttribute(Strings.ResourceStrings.ResolveString(0x9B54C));
            string text = Variants.VarToStr(abstractValue).Trim();
            // A missing attribute gives false. Otherwise only "true" in any case, or "1", after
            // trimming, gives true. For example, " TRUE " gives true and "yes" gives false.
            return !Variants.VarIsNull(abstractValue) && (string.Equals(text, "true", StringComparison.OrdinalIgnoreCase) || text == "1");
        }

        bool IXMLComplexTypeDef.GetAbstract()
        {
            return this.GetAbstract();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal IXMLAttributeDefList GetAttributeDefList()
        {
            // Built once from the content node's children and cached. AttributesChanged clears the
            // cache so the next call rebuilds it.
            if (this.attributeDefList == null)
            {
                this.attributeDefList = new TXMLAttributeDefList();
                CollectAttributeDefs(this, this.ContentNode.ChildNodes);
            }
            IXMLAttributeDefList attributeDefList = this.attributeDefList;
            return attributeDefList;
        }

        IXMLAttributeDefList IXMLComplexTypeDef.GetAttributeDefList()
        {
            return this.GetAttributeDefList();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal IXMLAttributeDefs GetAttributeDefs()
        {
            return this.ContentNode.GetAttributeDefs();
        }

        IXMLAttributeDefs IXMLComplexTypeDef.GetAttributeDefs()
        {
            return this.GetAttributeDefs();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal IXMLAttributeGroups GetAttributeGroups()
        {
            return this.ContentNode.GetAttributeGroups();
        }

        IXMLAttributeGroups IXMLComplexTypeDef.GetAttributeGroups()
        {
            return this.GetAttributeGroups();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override IXMLTypeDef GetBaseType()
        {
            IXMLTypeDef baseType = null;
            if (!this.SchemaObject().IsLegacyFormat)
            {
                // A non-derived type has no base type here. When the base name matches the fixed
                // resource value, no lookup is done and null is returned.
                if (this.GetDerivationMethod() != TDerivationMethod.dmNone)
                {
                    string a = Variants.VarToStr(this.ContentNode[Strings.ResourceStrings.ResolveString(0x9B560)]);
                    if (Borland.Delphi.Units.System.CompareStrings(a, Strings.ResourceStrings.ResolveString(0x3e7d0)) != 0)
                    {
                        // Complex derivations look up the base name among complex types, and
                        // simple derivations look it up among simple types.
                        switch (this.derivationMethod)
                        {
                            case TDerivationMethod.dmComplexExtension:
                            case TDerivationMethod.dmComplexRestriction:
                                baseType = this.SchemaDef.ComplexTypes.Find(a);
                                break;

                            case TDerivationMethod.dmSimpleExtension:
                            case TDerivationMethod.dmSimpleRestriction:
                                baseType = this.SchemaDef.SimpleTypes.Find(a);
                                break;
                        }
                    }
                }
            }
            else if (this.HasAttribute(Strings.ResourceStrings.ResolveString(0x9B56C)))
            {
                baseType = this.SchemaDef.ComplexTypes.Find(Variants.VarToStr(this.GetAttribute(Strings.ResourceStrings.ResolveString(0x9B578))));
            }
            return baseType;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal IXMLBaseTypeIndicator GetBaseTypeIndicator()
        {
            return (IXMLBaseTypeIndicator)this.ChildNodes.FindNode(typeof(IXMLBaseTypeIndicator));
        }

        IXMLBaseTypeIndicator IXMLComplexTypeDef.GetBaseTypeIndicator()
        {
            return this.GetBaseTypeIndicator();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal IXMLElementCompositor GetCompositorNode()
        {
            return this.ContentNode.GetCompositorNode();
        }

        IXMLElementCompositor IXMLComplexTypeDef.GetCompositorNode()
        {
            return this.GetCompositorNode();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal IXMLElementCompositors GetCompositors()
        {
            return this.ContentNode.GetCompositors();
        }

        IXMLElementCompositors IXMLComplexTypeDef.GetCompositors()
        {
            return this.GetCompositors();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal TContentModel GetContentModel()
        {
            return this.ContentNode.GetContentModel();
        }

        TContentModel IXMLComplexTypeDef.GetContentModel()
        {
            return this.GetContentModel();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal TDerivationMethod GetDerivationMethod()
        {
            // derivationMethod is set only together with complexContent. A null content node
            // therefore means the field has not been resolved yet, and CheckContent must run
            // first.
            if (this.complexContent == null)
            {
                this.CheckContent();
            }
            TDerivationMethod derivationMethod = this.derivationMethod;
            return derivationMethod;
        }

        TDerivationMethod IXMLComplexTypeDef.GetDerivationMethod()
        {
            return this.GetDerivationMethod();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal IXMLElementDefs GetElementDefs()
        {
            return this.ContentNode.GetElementDefs();
        }

        IXMLElementDefs IXMLComplexTypeDef.GetElementDefs()
        {
            return this.GetElementDefs();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal IXMLElementDefList GetElementDefList()
        {
            if (this.elementDefList == null)
            {
                this.elementDefList = new TXMLElementDefList();
                // An empty content model yields an empty list without walking the children.
                // ChildElementsChanged clears the cache.
                if (this.GetContentModel() != TContentModel.cmEmpty)
                {
                    CollectElementDefs(this, this.ContentNode.ChildNodes);
                }
            }
            IXMLElementDefList elementDefList = this.elementDefList;
            return elementDefList;
        }

        IXMLElementDefList IXMLComplexTypeDef.GetElementDefList()
        {
            return this.GetElementDefList();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal IXMLElementGroups GetElementGroups()
        {
            return this.ContentNode.GetElementGroups();
        }

        IXMLElementGroups IXMLComplexTypeDef.GetElementGroups()
        {
            return this.GetElementGroups();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal IXMLElementGroup GetGroupRef()
        {
            return this.ContentNode.GetGroupRef();
        }

        IXMLElementGroup IXMLComplexTypeDef.GetGroupRef()
        {
            return this.GetGroupRef();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override bool IsComplex()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void SetAbstract([In] bool Value)
        {
            this.SetAttribute(Strings.ResourceStrings.ResolveString(0x9B584), Value);
        }

        void IXMLComplexTypeDef.SetAbstract(bool Value)
        {
            this.SetAbstract(Value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal void SetContentModel([In] TContentModel Value)
        {
            // A group reference cannot be set as a content model here. It is rejected before the
            // content node is changed.
            if (Value == TContentModel.cmGroupRef)
            {
                XmlSchema.SchemaValidationError(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.XmlConst), Strings.ResourceStrings.ResolveString(0x9B5A4)), new object[0]);
            }
            this.ContentNode.SetContentModel(Value);
        }

        void IXMLComplexTypeDef.SetContentModel(TContentModel Value)
        {
            this.SetContentModel(Value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void SetDerivationMethod([In] TDerivationMethod Value)
        {
            // Setting the same method again does nothing, so no duplicate wrapper children get
            // added.
            if (Value != this.GetDerivationMethod())
            {
                IXMLNode child;
                // The content node is a separate DOM node only when a content wrapper was found or
                // added. In that case the existing base type indicator is removed before a new one
                // is built. When the content node is this type's own node, nothing is removed.
                if (this.ContentNode.DOMNode != this.DOMNode)
                {
                    child = this.ChildNodes.FindNode(typeof(IXMLBaseTypeIndicator));
                    if (child != null)
                    {
                        this.ChildNodes.Remove(child);
                    }
                }
                if (Value != TDerivationMethod.dmNone)
                {
                    if (!this.SchemaObject().IsLegacyFormat)
                    {
                        // ContentTags and DerivationTags are indexed by the enum's integer value,
                        // so TDerivationMethod's order must match the order of both tables. The
                        // wrapper tag is added first and the derivation tag is added under it, and
                        // that inner node becomes the cached content node.
                        child = this.AddChild(SchemaTagTables.Current.ContentTags[(int) Value], -1);
                        this.complexContent = (IXMLComplexContent)child.AddChild(SchemaTagTables.Current.DerivationTags[(int) Value], -1);
                    }
                    else
                    {
                        this.SetAttribute(Strings.ResourceStrings.ResolveString(0x9B5F2), SchemaTagTables.Current.DerivationTags[(int) Value]);
                    }
                }
                this.derivationMethod = Value;
            }
        }

        void IXMLComplexTypeDef.SetDerivationMethod(TDerivationMethod Value)
        {
            this.SetDerivationMethod(Value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void AfterConstruction()
        {
            // The tags and node classes are paired by position, so both arrays must keep the same
            // length and order.
            string[] strings = new string[] { Strings.ResourceStrings.ResolveString(0x9B608), Strings.ResourceStrings.ResolveString(0x9B616), Strings.ResourceStrings.ResolveString(0x9B620), Strings.ResourceStrings.ResolveString(0x9B630), Strings.ResourceStrings.ResolveString(0x9B644), Strings.ResourceStrings.ResolveString(0x9B65A) };
            TXMLNode.XmlNodeClass[] nodeClasses = new TXMLNode.XmlNodeClass[] { TXMLElementGroup.ElementGroupFactory.Instance235, TXMLElementCompositor.ElementCompositorFactory.Instance233, TXMLElementCompositor.ElementCompositorFactory.Instance233, TXMLElementCompositor.ElementCompositorFactory.Instance233, TXMLAttributeDef.AttributeDefFactory.Instance227, TXMLAttributeGroup.AttributeGroupFactory.Instance228 };
            this.RegisterChildNodes(strings, nodeClasses);
            // The modern format registers base type indicator classes for two tags. The legacy
            // format registers element definitions directly under the type.
            if (!this.SchemaObject().IsLegacyFormat)
            {
                string[] array = new string[] { Strings.ResourceStrings.ResolveString(0x9B67A), Strings.ResourceStrings.ResolveString(0x9B69A) };
                TXMLNode.XmlNodeClass[] indicatorClasses = new TXMLNode.XmlNodeClass[] { TXMLBaseTypeIndicator.BaseTypeIndicatorFactory.Instance229, TXMLBaseTypeIndicator.BaseTypeIndicatorFactory.Instance229 };
                this.RegisterChildNodes(array, indicatorClasses);
            }
            else
            {
                this.RegisterChildNode(Strings.ResourceStrings.ResolveString(0x9B6B8), TXMLElementDef.ElementDefFactory.Instance234, "");
            }
            // Registration happens before the base step, so the registered classes apply to child
            // nodes created afterwards.
            base.AfterConstruction();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool AssignContent([In] TXMLComplexTypeDef typeDef, [In] IXMLNode contentNode, TDerivationMethod method)
        {
            // A null node leaves both fields untouched and returns false. This lets callers chain
            // extension, restriction and fallback lookups with && and ||.
            bool assigned = contentNode != null;
            if (assigned)
            {
                typeDef.derivationMethod = method;
                typeDef.complexContent = (IXMLComplexContent)contentNode;
            }
            return assigned;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool FindContent([In] TXMLComplexTypeDef typeDef, [In] string contentTag, TDerivationMethod extensionMethod, TDerivationMethod restrictionMethod)
        {
            // The result reports only whether the wrapper tag exists. A wrapper that holds neither
            // extension nor restriction still returns true after the parse error is raised.
            bool found = typeDef.HasChildNode(contentTag, typeDef.GetNamespaceURI());
            if (found)
            {
                IXMLNodeList contentChildren = typeDef.ChildNodes.FindNode(contentTag, typeDef.GetNamespaceURI()).ChildNodes;
                if (!AssignContent(typeDef, contentChildren.FindNode(Strings.ResourceStrings.ResolveString(0x9B6CA), typeDef.GetNamespaceURI()), extensionMethod)
                    && !AssignContent(typeDef, contentChildren.FindNode(Strings.ResourceStrings.ResolveString(0x9B6E0), typeDef.GetNamespaceURI()), restrictionMethod))
                {
                    XmlSchema.SchemaParseError(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.XmlConst), Strings.ResourceStrings.ResolveString(0x9B6FA)), new object[] { typeDef.GetName() });
                }
            }
            return found;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static TDerivationMethod GetLegacyDerivationMethod([In] TXMLComplexTypeDef typeDef)
        {
            // Without the base attribute the type is not derived. With it, the type is an
            // extension only when the derivation attribute exists and equals the fixed value. Any
            // other value, or no derivation attribute, means a restriction.
            TDerivationMethod method = TDerivationMethod.dmNone;
            if (typeDef.HasAttribute(Strings.ResourceStrings.ResolveString(0x9B74C)))
            {
                if (typeDef.HasAttribute(Strings.ResourceStrings.ResolveString(0x9B758))
                    && Variants.VarToStr(typeDef.GetAttribute(Strings.ResourceStrings.ResolveString(0x9B76E))) == Strings.ResourceStrings.ResolveString(0x9B784))
                {
                    method = TDerivationMethod.dmComplexExtension;
                }
                else
                {
                    method = TDerivationMethod.dmComplexRestriction;
                }
            }
            return method;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void CollectAttributeDefs([In] TXMLComplexTypeDef typeDef, IXMLNodeList nodes)
        {
            int count = nodes.Count;
            for (int index = 0; index < count; index++)
            {
                IXMLNode node = nodes[index];
                IXMLAttributeDef attributeDef = node as IXMLAttributeDef;
                if (attributeDef != null)
                {
                    typeDef.attributeDefList.Add(attributeDef);
                }
                else
                {
                    IXMLAttributeGroup attributeGroup = node as IXMLAttributeGroup;
                    if (attributeGroup != null)
                    {
                        // An attribute group contributes the definitions of the group it refers
                        // to, flattened recursively into the same list in document order.
                        CollectAttributeDefs(typeDef, attributeGroup.Ref.ChildNodes);
                    }
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void CollectElementDefs([In] TXMLComplexTypeDef typeDef, IXMLNodeList nodes)
        {
            int count = nodes.Count;
            for (int index = 0; index < count; index++)
            {
                IXMLNode node = nodes[index];
                IXMLElementDef elementDef = node as IXMLElementDef;
                if (elementDef != null)
                {
                    typeDef.elementDefList.Add(elementDef);
                    continue;
                }

                IXMLElementGroup elementGroup = node as IXMLElementGroup;
                if (elementGroup != null)
                {
                    // A group without a resolved reference raises a parse error. It is not skipped
                    // silently.
                    if (elementGroup.Ref != null)
                    {
                        CollectElementDefs(typeDef, elementGroup.Ref.ChildNodes);
                    }
                    else
                    {
                        XmlSchema.SchemaParseError(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.XmlConst), Strings.ResourceStrings.ResolveString(0x9B79A)), new object[] { typeDef.GetName() });
                    }
                    continue;
                }

                IXMLElementCompositor compositor = node as IXMLElementCompositor;
                if (compositor != null)
                {
                    CollectElementDefs(typeDef, compositor.ChildNodes);
                }
                else
                {
                    CollectElementDefs(typeDef, node.ChildNodes);
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static TXMLComplexTypeDef()
        {
            Bootstrap.RuntimeInitializer.Initialize();
            // Runs the XmlSchema unit's class constructor before this type is used.
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlSchema).TypeHandle);
        }

        [CLSCompliant(false)]
        [ComVisible(false)]
        public class ComplexTypeDefFactory : TXMLTypeDef.TypeDefFactory
        {
            public static TXMLComplexTypeDef.ComplexTypeDefFactory Instance232;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public ComplexTypeDefFactory()
            {
                Bootstrap.RuntimeInitializer.Initialize();
                this.FInstanceTypeHandle = typeof(TXMLComplexTypeDef).TypeHandle;
                // Links this factory to the generic type definition factory as its parent.
                this.FClassParent = TXMLTypeDef.TypeDefFactory.Instance231;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override object CreateInstance([In] IDOMNode ADOMNode, [In] TXMLNode AParentNode, [In] TXMLDocument OwnerDoc)
            {
                object returnValue = new TXMLComplexTypeDef(ADOMNode, AParentNode, OwnerDoc);
                return returnValue;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override object CreateHostedInstance(TXMLNode HostNode, [In] TXMLNode.ConstructionFlag flag = 0)
            {
                object returnValue = new TXMLComplexTypeDef(HostNode, flag);
                return returnValue;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            static ComplexTypeDefFactory()
            {
                Bootstrap.RuntimeInitializer.Initialize();
                // A single shared factory instance is created once, when the class is first
                // initialised.
                TXMLComplexTypeDef.ComplexTypeDefFactory.Instance232 = new TXMLComplexTypeDef.ComplexTypeDefFactory();
                // Makes sure TXMLComplexTypeDef's own static initialisation has run before the
                // factory creates instances.
                RuntimeHelpers.RunClassConstructor(typeof(TXMLComplexTypeDef).TypeHandle);
            }
        }

        IXMLAttributeDefList IXMLComplexTypeDef.AttributeDefList
        {
            get { return ((IXMLComplexTypeDef)this).GetAttributeDefList(); }
        }
        IXMLAttributeDefs IXMLComplexTypeDef.AttributeDefs
        {
            get { return ((IXMLComplexTypeDef)this).GetAttributeDefs(); }
        }
        IXMLAttributeGroups IXMLComplexTypeDef.AttributeGroups
        {
            get { return ((IXMLComplexTypeDef)this).GetAttributeGroups(); }
        }
        IXMLBaseTypeIndicator IXMLComplexTypeDef.BaseTypeIndicator
        {
            get { return ((IXMLComplexTypeDef)this).GetBaseTypeIndicator(); }
        }
        IXMLElementCompositor IXMLComplexTypeDef.CompositorNode
        {
            get { return ((IXMLComplexTypeDef)this).GetCompositorNode(); }
        }
        IXMLElementDefList IXMLComplexTypeDef.ElementDefList
        {
            get { return ((IXMLComplexTypeDef)this).GetElementDefList(); }
        }
        IXMLElementDefs IXMLComplexTypeDef.ElementDefs
        {
            get { return ((IXMLComplexTypeDef)this).GetElementDefs(); }
        }
        IXMLElementGroup IXMLComplexTypeDef.GroupRef
        {
            get { return ((IXMLComplexTypeDef)this).GetGroupRef(); }
        }
        IXMLElementGroups IXMLComplexTypeDef.ElementGroups
        {
            get { return ((IXMLComplexTypeDef)this).GetElementGroups(); }
        }
        TContentModel IXMLComplexTypeDef.ContentModel
        {
            get { return ((IXMLComplexTypeDef)this).GetContentModel(); }
            set { ((IXMLComplexTypeDef)this).SetContentModel(value); }
        }
        TDerivationMethod IXMLComplexTypeDef.DerivationMethod
        {
            get { return ((IXMLComplexTypeDef)this).GetDerivationMethod(); }
            set { ((IXMLComplexTypeDef)this).SetDerivationMethod(value); }
        }
    }
}
