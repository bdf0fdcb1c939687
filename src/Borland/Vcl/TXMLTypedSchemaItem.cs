/*
 * Represents a schema item whose declared type can be read and changed. Reading resolves the type
 * in one of three ways: through a referenced item, from an inline child type definition, or by a
 * named lookup across the schema's complex and simple types. The result is cached in a field.
 * Writing a type name first strips the old type information and clears that cache, then stores the
 * prefixed name as an attribute, so the next read resolves afresh. Assigning a reference item also
 * clears type information. A nested factory builds instances from a DOM node or hosted inside
 * another node.
 */
namespace Borland.Vcl
{
    using Borland.Delphi;
    using Borland.Vcl;
    using Borland.Vcl.Units;
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [TUnitName("Borland.Vcl.XmlSchema")]
    public class TXMLTypedSchemaItem : TXMLSchemaItem, IXMLAnnotatedItem, IXMLNode, IXMLSchemaItem, IXMLSchemaNode, IXMLSchemaRefItem, IXMLTypedSchemaItem
    {
        /// <summary>
        /// Holds the resolved type for items without a reference. Null means it has not been
        /// resolved yet. RemoveTypeInfo resets it to null so a later read looks the type up again.
        /// </summary>
        internal IXMLTypeDef CachedDataType;

        static TXMLTypedSchemaItem()
        {
            Bootstrap.RuntimeInitializer.Initialize();
            // Runs the XmlSchema class constructor before this type does any work, so the schema
            // unit's static state is set up first.
            RuntimeHelpers.RunClassConstructor(typeof(XmlSchema).TypeHandle);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public TXMLTypedSchemaItem([In] IDOMNode ADOMNode, [In] TXMLNode AParentNode, [In] TXMLDocument OwnerDoc) : base(ADOMNode, AParentNode, OwnerDoc)
        {
            Bootstrap.RuntimeInitializer.Initialize();
        }

        [TIdentifier("CreateHosted")]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TXMLTypedSchemaItem(TXMLNode HostNode, [In, DefaultParameterValue(TXMLNode.ConstructionFlag.None)] TXMLNode.ConstructionFlag HostedBy) : base(HostNode, HostedBy)
        {
            Bootstrap.RuntimeInitializer.Initialize();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual IXMLTypeDef GetDataType()
        {
            IXMLTypeDef dataType;
            // A referenced item supplies the type itself. On this path the cache is neither read
            // nor filled, so the result always follows the referenced item.
            if (base.RefItem != null)
            {
                dataType = ((IXMLTypedSchemaItem)this.GetRefItem()).DataType;
            }
            else
            {
                if (this.CachedDataType == null)
                {
                    string str;
                    // An empty attribute value means no named type. The item may then carry an
                    // inline child type definition. If no such child is found, a simple type is
                    // looked up by a prefixed name taken from a resource string.
                    string str2 = Variants.VarToStr(this.GetAttribute(Strings.ResourceStrings.ResolveString(635736)));
                    if (Borland.Delphi.Units.System.CompareStrings(str2, "") == 0)
                    {
                        this.CachedDataType = (IXMLTypeDef)base.ChildNodes.FindNode(typeof(IXMLTypeDef));
                        if (this.CachedDataType == null)
                        {
                            this.CachedDataType = base.SchemaDef.SimpleTypes.Find(base.SchemaDef.PrefixedTypeName(Strings.ResourceStrings.ResolveString(635748)));
                        }
                    }
                    else
                    {
                        // A prefixed name takes its namespace from the URI declared for its
                        // prefix. An unprefixed name is taken to be in the schema's target
                        // namespace.
                        if (XmlDom.IsPrefixed(str2))
                        {
                            str = base.FindNamespaceURI(str2);
                        }
                        else
                        {
                            str = Variants.VarToStr(base.SchemaDef.TargetNamespace);
                        }
                        // Complex types are searched first, then simple types by namespace, then
                        // simple types by the bare name. A parse error naming the type is raised
                        // only when all three lookups return null.
                        this.CachedDataType = (IXMLTypeDef)XmlSchema.FindItemNS((TXMLSchemaItems)((IXMLNodeAccess)base.SchemaDef.ComplexTypes).GetNodeObject(), str2, str);
                        if (this.CachedDataType == null)
                        {
                            this.CachedDataType = (IXMLTypeDef)XmlSchema.FindItemNS((TXMLSchemaItems)((IXMLNodeAccess)base.SchemaDef.SimpleTypes).GetNodeObject(), str2, str);
                            if (this.CachedDataType == null)
                            {
                                this.CachedDataType = base.SchemaDef.SimpleTypes.Find(str2);
                                if (this.CachedDataType == null)
                                {
                                    XmlSchema.SchemaParseError(Borland.Delphi.Units.System.LoadResStringForType(typeof(XmlConst), Strings.ResourceStrings.ResolveString(635764)), new object[] { str2 });
                                }
                            }
                        }
                    }
                }
                dataType = this.CachedDataType;
            }
            return dataType;
        }

        IXMLTypeDef IXMLTypedSchemaItem.GetDataType()
        {
            return this.GetDataType();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal string GetDataTypeName()
        {
            return this.GetDataType().Name;
        }

        string IXMLTypedSchemaItem.GetDataTypeName()
        {
            return this.GetDataTypeName();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal void RemoveTypeInfo()
        {
            // When the item has child nodes, only an anonymous type definition is removed, since a
            // named type is defined elsewhere in the schema. When it has no children, an attribute
            // is set to null instead.
            if (base.ChildNodes.Count > 0)
            {
                IXMLTypeDef dataType = this.GetDataType();
                if ((dataType != null) && dataType.IsAnonymous())
                {
                    base.ChildNodes.Remove(dataType);
                }
            }
            else if (this.HasAttribute(Strings.ResourceStrings.ResolveString(635712)))
            {
                this.SetAttribute(Strings.ResourceStrings.ResolveString(635724), Variants.Null());
            }
            // Clearing the cache last makes the next GetDataType resolve from the updated node
            // rather than a stale result.
            this.CachedDataType = null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal void SetDataType([In] IXMLTypeDef Value)
        {
            // Null values and types with an empty name are ignored, so assigning an anonymous type
            // changes nothing here. Only the type's name is stored, never the definition itself.
            if ((Value != null) && (Borland.Delphi.Units.System.CompareStrings(Value.Name, "") != 0))
            {
                this.SetDataTypeName(Value.Name);
            }
        }

        void IXMLTypedSchemaItem.SetDataType(IXMLTypeDef Value)
        {
            this.SetDataType(Value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void SetDataTypeName([In] string Value)
        {
            // An item that refers to another item takes its type from that item, so setting a name
            // here is reported as a validation error.
            if (base.RefItem != null)
            {
                XmlSchema.SchemaValidationError(Borland.Delphi.Units.System.LoadResStringForType(typeof(XmlConst), Strings.ResourceStrings.ResolveString(635842)), new object[] { Strings.ResourceStrings.ResolveString(635914) });
            }
            // Old type information is removed before the new name is written. This keeps an
            // anonymous child type from staying beside the new name and keeps the cached type from
            // outliving it.
            this.RemoveTypeInfo();
            this.SetAttribute(Strings.ResourceStrings.ResolveString(635934), base.SchemaDef.PrefixedTypeName(Value));
        }

        void IXMLTypedSchemaItem.SetDataTypeName(string Value)
        {
            this.SetDataTypeName(Value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override void SetRefItem([In] IXMLSchemaRefItem Value)
        {
            base.SetRefItem(Value);
            // After the reference changes, local type information and the cache are dropped, since
            // reads of the type now go through the reference.
            this.RemoveTypeInfo();
        }

        protected internal IXMLTypeDef DataType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.GetDataType();
            }
        }

        [ComVisible(false)]
        [CLSCompliant(false)]
        public class ItemFactory : TXMLSchemaItem.SchemaItemFactory
        {
            public static TXMLTypedSchemaItem.ItemFactory Instance226;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public ItemFactory()
            {
                Bootstrap.RuntimeInitializer.Initialize();
                // The factory records which class it builds and links itself to the shared parent
                // factory.
                base.FInstanceTypeHandle = typeof(TXMLTypedSchemaItem).TypeHandle;
                base.FClassParent = TXMLSchemaItem.SchemaItemFactory.SharedInstance14;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override object CreateInstance([In] IDOMNode ADOMNode, [In] TXMLNode AParentNode, [In] TXMLDocument OwnerDoc)
            {
                object obj2 = new TXMLTypedSchemaItem(ADOMNode, AParentNode, OwnerDoc);
                return obj2;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override object CreateHostedInstance(TXMLNode HostNode, [In, DefaultParameterValue(TXMLNode.ConstructionFlag.None)] TXMLNode.ConstructionFlag HostedBy)
            {
                object obj2 = new TXMLTypedSchemaItem(HostNode, HostedBy);
                return obj2;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            static ItemFactory()
            {
                Bootstrap.RuntimeInitializer.Initialize();
                // The single shared factory instance is created here, and then the outer class's
                // static constructor is run.
                Instance226 = new ItemFactory();
                RuntimeHelpers.RunClassConstructor(typeof(TXMLTypedSchemaItem).TypeHandle);
            }
        }

        IXMLTypeDef IXMLTypedSchemaItem.DataType
        {
            get { return ((IXMLTypedSchemaItem)this).GetDataType(); }
            set { ((IXMLTypedSchemaItem)this).SetDataType(value); }
        }
        string IXMLTypedSchemaItem.DataTypeName
        {
            get { return ((IXMLTypedSchemaItem)this).GetDataTypeName(); }
            set { ((IXMLTypedSchemaItem)this).SetDataTypeName(value); }
        }
    }
}
