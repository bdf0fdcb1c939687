namespace Borland.Vcl
{
  using System;
  using System.ComponentModel;

  /// <summary>
  /// Root schema node. Its top-level children are sorted into typed collections when it is built.
  /// Appinfo node classes are registered per namespace.
  /// </summary>
  [Borland.Delphi.TUnitName("Borland.Vcl.XmlSchema")]
  public class TXMLSchemaDef : TXMLNode, IXMLSchemaDef, IXMLNode
  {
    /// <summary>
    /// Loads the schema document at ALocation (a relative location is taken from the folder of
    /// this schema's document) and gives its schema definition.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal IXMLSchemaDef LoadSchemaRef([System.Runtime.InteropServices.In] string ALocation)
    {
      string LLocation = ALocation;
      if (this.OwnerDocument != null && !System.IO.Path.IsPathRooted(LLocation) && !LLocation.Contains("://")
          && Borland.Delphi.Units.System.CompareStrings(this.OwnerDocument.FileName, "") != 0)
        LLocation = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(this.OwnerDocument.FileName), LLocation);
      IXMLSchemaDoc LDoc = Borland.Vcl.Units.XmlSchema.LoadXMLSchema(LLocation);
      return LDoc.SchemaDef;
    }

    /// <summary>
    /// The collection fields are filled in AfterConstruction. BuiltInTypes is the exception: it
    /// stays null until GetBuiltInTypes first runs.
    /// </summary>
    internal IXMLAnnotationItems AnnotationItems;
    internal IXMLAttributeDefs AttributeDefs;
    internal IXMLAttributeGroups AttributeGroups;
    internal IXMLSimpleTypeDefs BuiltInTypes;
    internal IXMLComplexTypeDefs ComplexTypes;
    internal IXMLElementDef DocElement;
    internal IXMLElementDefs ElementDefs;
    internal IXMLElementGroups ElementGroups;
    internal IXMLSimpleTypeDefs SimpleTypes;
    internal IXMLNotationDefs NotationDefs;
    /// <summary>
    /// Registered appinfo handlers, at most one entry per namespace as matched by SameNamespace. A
    /// null array means none are registered.
    /// </summary>
    internal TAppInfoClassInfo[] AppInfoClasses;
    internal IXMLSchemaImports SchemaImports;
    internal IXMLSchemaIncludes SchemaIncludes;
    /// <summary>
    /// Prefix supplied with the target namespace. It is kept apart from the document's own
    /// namespace declarations.
    /// </summary>
    internal string TargetPrefix;
    internal bool StrictFormat;
    internal bool LegacyFormat;

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [return: Borland.Delphi.TAliasType(typeof(TXMLNode.XmlNodeClass))]
    protected internal TXMLNode.XmlNodeClass FindAppInfoClass([System.Runtime.InteropServices.In]string NamespaceURI)
    {
      // Returns null when no class is registered for the namespace, so callers must handle a null
      // node class.
      TXMLNode.XmlNodeClass RESULT;
      TAppInfoClassInfo AppInfoClassInfo = default(TAppInfoClassInfo);
      if (this.LocateAppInfo(NamespaceURI, ref AppInfoClassInfo))
      {
        RESULT = AppInfoClassInfo.NodeClass;
      }
      else
      {
        RESULT = null;
      }
      return RESULT;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal TFormChoice GetFormChoice([System.Runtime.InteropServices.In]string ChoiceName)
    {
      // The result is fcQualified only when the attribute exists and its value equals the resolved
      // resource string exactly. An absent attribute or any other value, including one that
      // differs only in case, gives fcUnqualified.
      TFormChoice RESULT = default(TFormChoice);
      if (HasAttribute(ChoiceName) && object.Equals(this.GetAttribute(ChoiceName), Strings.ResourceStrings.ResolveString(632184)))
      {
        RESULT = TFormChoice.fcQualified;
      }
      else
      {
        RESULT = TFormChoice.fcUnqualified;
      }
      return RESULT;
    }

    /// <summary>
    /// Linear search in registration order, and the first entry whose namespace matches wins. A
    /// null AppInfoClasses makes stop -1, so the loop never runs and the result is false. On a miss
    /// AppInfoClassInfo keeps whatever the caller passed in.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal bool LocateAppInfo([System.Runtime.InteropServices.In]string NamespaceURI, ref TAppInfoClassInfo AppInfoClassInfo)
    {
      int LI;
      bool RESULT;
      int ii;
      RESULT = false;
      ii = 0;
      int stop = (AppInfoClasses != null ? AppInfoClasses.Length : 0) - 1;
      for (LI = ii; LI <= stop; LI++)
      {
        if (Borland.Vcl.Units.XmlDom.SameNamespace(NamespaceURI, this.AppInfoClasses[LI].NamespaceURI))
        {
          RESULT = true;
          AppInfoClassInfo = this.AppInfoClasses[LI];
          break;
        }
      }
      return RESULT;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal void SetFormChoice([System.Runtime.InteropServices.In]string ChoiceName, [System.Runtime.InteropServices.In]TFormChoice Value)
    {
      // The TFormChoice value is used as an index into SchemaStrings.Strings. The order of that
      // table must stay in step with the order of the enum's members, or the wrong text is
      // written.
      this.SetAttribute(ChoiceName, XmlSchemaResources.SchemaStrings.Strings[(int)Value]);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal IXMLAnnotationItems GetAnnotations()
    {
      return this.AnnotationItems;
    }

    IXMLAnnotationItems IXMLSchemaDef.GetAnnotations()
    {
      return this.GetAnnotations();
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal IXMLAttributeDefs GetAttributeDefs()
    {
      return this.AttributeDefs;
    }

    IXMLAttributeDefs IXMLSchemaDef.GetAttributeDefs()
    {
      return this.GetAttributeDefs();
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal TFormChoice GetAttributeFormDefault()
    {
      // Reads through GetFormChoice, so a missing attribute reads as fcUnqualified.
      return this.GetFormChoice(Strings.ResourceStrings.ResolveString(632206));
    }

    TFormChoice IXMLSchemaDef.GetAttributeFormDefault()
    {
      return this.GetAttributeFormDefault();
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal IXMLAttributeGroups GetAttributeGroups()
    {
      return this.AttributeGroups;
    }

    IXMLAttributeGroups IXMLSchemaDef.GetAttributeGroups()
    {
      return this.GetAttributeGroups();
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal IXMLSimpleTypeDefs GetBuiltInTypes()
    {
      // The built-in types collection is made on first request and cached. Later calls return the
      // same instance. The owner document must be set, because its DOM document builds the node.
      IXMLSimpleTypeDefs RESULT;
      TXMLBuiltInTypes LTypes;
      if (this.BuiltInTypes == null)
      {
        // The node takes the schema's own prefix and namespace URI and has no parent node passed
        // in. It is not one of the children the schema collections hold.
        LTypes = new TXMLBuiltInTypes(Borland.Vcl.Units.XmlDoc.CreateDOMNode(this.OwnerDocument.DOMDocument, Borland.Vcl.Units.XmlDom.MakeNodeName(this.GetPrefix(), Strings.ResourceStrings.ResolveString(632250)), TNodeType.ntElement, this.GetNamespaceURI()), null, this.OwnerDocument);
        // Item interface, tag and namespace are set before the collection is published. After
        // that, any lookup on it builds simple type definitions in the schema's namespace.
        LTypes.ItemInterface = typeof(IXMLSimpleTypeDef);
        LTypes.ItemTag = Strings.ResourceStrings.ResolveString(632276);
        LTypes.ItemNS = this.GetNamespaceURI();
        this.BuiltInTypes = LTypes;
        // The back reference to this schema is set after the field is assigned. Nothing here reads
        // it in between.
        LTypes.SchemaDef = this;
      }
      RESULT = this.BuiltInTypes;
      return RESULT;
    }

    IXMLSimpleTypeDefs IXMLSchemaDef.GetBuiltInTypes()
    {
      return this.GetBuiltInTypes();
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal IXMLComplexTypeDefs GetComplexTypes()
    {
      return this.ComplexTypes;
    }

    IXMLComplexTypeDefs IXMLSchemaDef.GetComplexTypes()
    {
      return this.GetComplexTypes();
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal IXMLElementDef GetDocElementDef()
    {
      return this.DocElement;
    }

    IXMLElementDef IXMLSchemaDef.GetDocElementDef()
    {
      return this.GetDocElementDef();
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal IXMLElementDefs GetElementDefs()
    {
      return this.ElementDefs;
    }

    IXMLElementDefs IXMLSchemaDef.GetElementDefs()
    {
      return this.GetElementDefs();
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal TFormChoice GetElementFormDefault()
    {
      // Reads through GetFormChoice, so a missing attribute reads as fcUnqualified.
      return this.GetFormChoice(Strings.ResourceStrings.ResolveString(632300));
    }

    TFormChoice IXMLSchemaDef.GetElementFormDefault()
    {
      return this.GetElementFormDefault();
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal IXMLElementGroups GetElementGroups()
    {
      return this.ElementGroups;
    }

    IXMLElementGroups IXMLSchemaDef.GetElementGroups()
    {
      return this.GetElementGroups();
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal IXMLNotationDefs GetNotationDefs()
    {
      return this.NotationDefs;
    }

    IXMLNotationDefs IXMLSchemaDef.GetNotationDefs()
    {
      return this.GetNotationDefs();
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal IXMLSchemaDoc GetSchemaDoc()
    {
      // Explicit cast of the owner document. If the owner is not a schema document, this throws
      // InvalidCastException. A null owner gives null.
      return (IXMLSchemaDoc)this.GetOwnerDocument();
    }

    IXMLSchemaDoc IXMLSchemaDef.GetSchemaDoc()
    {
      return this.GetSchemaDoc();
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal IXMLSchemaImports GetSchemaImports()
    {
      return this.SchemaImports;
    }

    IXMLSchemaImports IXMLSchemaDef.GetSchemaImports()
    {
      return this.GetSchemaImports();
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal IXMLSchemaIncludes GetSchemaIncludes()
    {
      return this.SchemaIncludes;
    }

    IXMLSchemaIncludes IXMLSchemaDef.GetSchemaIncludes()
    {
      return this.GetSchemaIncludes();
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal IXMLSimpleTypeDefs GetSimpleTypes()
    {
      return this.SimpleTypes;
    }

    IXMLSimpleTypeDefs IXMLSchemaDef.GetSimpleTypes()
    {
      return this.GetSimpleTypes();
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal bool GetStrictFormat()
    {
      return this.StrictFormat;
    }

    bool IXMLSchemaDef.GetStrictFormat()
    {
      return this.GetStrictFormat();
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [return: OleVariant]
    protected internal object GetTargetNamespace()
    {
      // Returns the raw attribute value as an OLE variant, with no conversion to string.
      return this.GetAttribute(Strings.ResourceStrings.ResolveString(632340));
    }

    object IXMLSchemaDef.GetTargetNamespace()
    {
      return this.GetTargetNamespace();
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal string GetTargetNSPrefix()
    {
      return this.TargetPrefix;
    }

    string IXMLSchemaDef.GetTargetNSPrefix()
    {
      return this.GetTargetNSPrefix();
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal virtual string GetVersion()
    {
      // The variant attribute value is converted to a string here, so callers of GetVersion always
      // get a string.
      return Borland.Vcl.Units.Variants.VarToWideStr(this.GetAttribute(Strings.ResourceStrings.ResolveString(632374)));
    }

    string IXMLSchemaDef.GetVersion()
    {
      return this.GetVersion();
    }

    /// <summary>
    /// Qualifies an unprefixed type name. An already prefixed name is returned unchanged.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal string PrefixedTypeName([System.Runtime.InteropServices.In]string TypeName)
    {
      string RESULT;
      RESULT = TypeName;
      if (!Borland.Vcl.Units.XmlDom.IsPrefixed(TypeName))
      {
        // First choice is the schema's own prefix, but only when the unprefixed name is one of
        // the built-in types.
        if (this.GetBuiltInTypes().Find(TypeName) != null)
        {
          RESULT = Borland.Vcl.Units.XmlDom.MakeNodeName(this.GetPrefix(), TypeName);
        }
        else if (Borland.Delphi.Units.System.CompareStrings(this.TargetNSPrefix, "") != 0)
        {
          RESULT = Borland.Vcl.Units.XmlDom.MakeNodeName(this.TargetNSPrefix, TypeName);
        }
      }
      return RESULT;
    }

    string IXMLSchemaDef.PrefixedTypeName(string TypeName)
    {
      return this.PrefixedTypeName(TypeName);
    }

    /// <summary>
    /// Registers the node class used for appinfo content in one namespace. Registering a namespace
    /// that is already known replaces only its node class. The stored prefix is kept, and no
    /// namespace is declared again.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal void RegisterAppInfo([System.Runtime.InteropServices.In]string NamespaceURI, [System.Runtime.InteropServices.In]string Prefix, [Borland.Delphi.TAliasType(typeof(TXMLNode.XmlNodeClass))]TXMLNode.XmlNodeClass NodeClass)
    {
      int LLen;
      TAppInfoClassInfo AppInfoClassInfo = default(TAppInfoClassInfo);
      if (this.LocateAppInfo(NamespaceURI, ref AppInfoClassInfo))
      {
        // The entry LocateAppInfo hands back is a copy. The array is scanned again so the matching
        // element is changed in place through its index. Updating the copy would leave the table
        // untouched.
        for (int LI = 0; LI < this.AppInfoClasses.Length; LI++)
        {
          if (Borland.Vcl.Units.XmlDom.SameNamespace(NamespaceURI, this.AppInfoClasses[LI].NamespaceURI))
          {
            this.AppInfoClasses[LI].NodeClass = NodeClass;
            break;
          }
        }
      }
      else
      {
        // A null table counts as length 0, so the first registration makes a one-element array.
        // Each new namespace grows the array by exactly one and copies the old entries.
        LLen = AppInfoClasses != null ? AppInfoClasses.Length : 0;
        Array.Resize(ref this.AppInfoClasses, LLen + 1);
        // The new slot is filled field by field through the index. This relies on
        // TAppInfoClassInfo being a value type, so the slot Array.Resize adds already exists.
        this.AppInfoClasses[LLen].NamespaceURI = NamespaceURI;
        this.AppInfoClasses[LLen].Prefix = Prefix;
        this.AppInfoClasses[LLen].NodeClass = NodeClass;
        // The prefix is declared only when no declaration for this URI is found. An existing
        // declaration under another prefix is left alone, and its prefix can differ from the
        // Prefix stored in the table.
        if (this.FindNamespaceDecl(NamespaceURI) == null)
        {
          this.DeclareNamespace(Prefix, NamespaceURI);
        }
      }
    }

    void IXMLSchemaDef.RegisterAppInfo(string NamespaceURI, string Prefix, TXMLNode.XmlNodeClass NodeClass)
    {
      this.RegisterAppInfo(NamespaceURI, Prefix, NodeClass);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal void SetAttributeformDefault([System.Runtime.InteropServices.In]TFormChoice Value)
    {
      // Writes the attribute named by this resource string using the text chosen from the enum
      // index table.
      this.SetFormChoice(Strings.ResourceStrings.ResolveString(632392), Value);
    }

    void IXMLSchemaDef.SetAttributeformDefault(TFormChoice Value)
    {
      this.SetAttributeformDefault(Value);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal void SetDocElementDef([System.Runtime.InteropServices.In]IXMLElementDef Value)
    {
      // The document element definition is kept only in this field. Setting it changes nothing in
      // the XML itself.
      this.DocElement = Value;
    }

    void IXMLSchemaDef.SetDocElementDef(IXMLElementDef Value)
    {
      this.SetDocElementDef(Value);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal void SetElementformDefault([System.Runtime.InteropServices.In]TFormChoice Value)
    {
      // Writes the attribute named by this resource string using the text chosen from the enum
      // index table.
      this.SetFormChoice(Strings.ResourceStrings.ResolveString(632436), Value);
    }

    void IXMLSchemaDef.SetElementformDefault(TFormChoice Value)
    {
      this.SetElementformDefault(Value);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal void SetStrictFormat([System.Runtime.InteropServices.In]bool Value)
    {
      // StrictFormat is an in-memory flag only. It is not written to the schema's attributes.
      this.StrictFormat = Value;
    }

    void IXMLSchemaDef.SetStrictFormat(bool Value)
    {
      this.SetStrictFormat(Value);
    }

    /// <summary>
    /// Three steps that must stay together: write the attribute, remember the prefix, declare the
    /// prefix for the URI.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal virtual void SetTargetNamespace([System.Runtime.InteropServices.In]string NamespaceURI, [System.Runtime.InteropServices.In]string NSPrefix)
    {
      this.SetAttribute(Strings.ResourceStrings.ResolveString(632476), NamespaceURI);
      // The target prefix lives only in this field and is not read back from the document.
      // GetTargetNSPrefix returns whatever the last call here stored.
      this.TargetPrefix = NSPrefix;
      this.DeclareNamespace(NSPrefix, NamespaceURI);
    }

    void IXMLSchemaDef.SetTargetNamespace(string NamespaceURI, string NSPrefix)
    {
      this.SetTargetNamespace(NamespaceURI, NSPrefix);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal virtual void SetVersion([System.Runtime.InteropServices.In]string Value)
    {
      this.SetAttribute(Strings.ResourceStrings.ResolveString(632510), Value);
    }

    void IXMLSchemaDef.SetVersion(string Value)
    {
      this.SetVersion(Value);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public override void AfterConstruction()
    {
      // Tags and node classes are paired by position. Both arrays must keep the same length and
      // order, or a child tag gets built by the wrong factory. For example, the first tag is read
      // with the import factory and the second with the include factory.
      this.RegisterChildNodes(new[]
      {Strings.ResourceStrings.ResolveString(632528), Strings.ResourceStrings.ResolveString(632544), Strings.ResourceStrings.ResolveString(632562), Strings.ResourceStrings.ResolveString(632586), Strings.ResourceStrings.ResolveString(632610), Strings.ResourceStrings.ResolveString(632636), Strings.ResourceStrings.ResolveString(632654), Strings.ResourceStrings.ResolveString(632668), Strings.ResourceStrings.ResolveString(632690), Strings.ResourceStrings.ResolveString(632722)}, new TXMLNode.XmlNodeClass[]{TXMLSchemaImport.ImportFactory.Instance239, TXMLSchemaInclude.TXMLSchemaIncludeClassInfo.SharedInstance15, TXMLAnnotation.AnnotationFactory.Instance224, TXMLSimpleTypeDef.SimpleTypeDefFactory.Instance, TXMLComplexTypeDef.ComplexTypeDefFactory.Instance232, TXMLElementDef.ElementDefFactory.Instance234, TXMLElementGroup.ElementGroupFactory.Instance235, TXMLAttributeDef.AttributeDefFactory.Instance227, TXMLAttributeGroup.AttributeGroupFactory.Instance228, TXMLNotationDef.NotationDefFactory.Instance237});
      // The collections are created here, before base.AfterConstruction runs. Until then the
      // collection fields are null and their getters return null.
      this.ComplexTypes = (IXMLComplexTypeDefs)this.CreateCollection(TXMLComplexTypeDefs.ComplexTypeDefsFactory.Instance, typeof(IXMLComplexTypeDef), Strings.ResourceStrings.ResolveString(632742), "");
      this.SimpleTypes = (IXMLSimpleTypeDefs)this.CreateCollection(TXMLSimpleTypeDefs.SimpleTypeDefsFactory.Instance, typeof(IXMLSimpleTypeDef), Strings.ResourceStrings.ResolveString(632768), "");
      this.AttributeDefs = (IXMLAttributeDefs)this.CreateCollection(TXMLAttributeDefs.AttributeDefsFactory.Instance, typeof(IXMLAttributeDef), Strings.ResourceStrings.ResolveString(632792), "");
      this.AttributeGroups = (IXMLAttributeGroups)this.CreateCollection(TXMLAttributeGroups.AttributeGroupsFactory.Instance, typeof(IXMLAttributeGroup), Strings.ResourceStrings.ResolveString(632814), "");
      this.ElementDefs = (IXMLElementDefs)this.CreateCollection(TXMLElementDefs.ElementDefsFactory.Instance, typeof(IXMLElementDef), Strings.ResourceStrings.ResolveString(632846), "");
      this.ElementGroups = (IXMLElementGroups)this.CreateCollection(TXMLElementGroups.ElementGroupsFactory.Instance, typeof(IXMLElementGroup), Strings.ResourceStrings.ResolveString(632864), "");
      this.AnnotationItems = (IXMLAnnotationItems)this.CreateCollection(TXMLAnnotationCollection.AnnotationCollectionFactory.Instance, typeof(IXMLAnnotation), Strings.ResourceStrings.ResolveString(632878), "");
      this.SchemaImports = (IXMLSchemaImports)this.CreateCollection(TXMLSchemaImports.SchemaImportsFactory.Instance, typeof(IXMLSchemaImport), Strings.ResourceStrings.ResolveString(632902), "");
      this.SchemaIncludes = (IXMLSchemaIncludes)this.CreateCollection(TXMLSchemaIncludes.SchemaIncludesFactory.Instance, typeof(IXMLSchemaInclude), Strings.ResourceStrings.ResolveString(632918), "");
      // LegacyFormat is worked out once, from the namespace the node has at construction. It is
      // not recomputed if the namespace changes later.
      this.LegacyFormat = Borland.Vcl.Units.XmlDom.SameNamespace(this.GetNamespaceURI(), Strings.ResourceStrings.ResolveString(632936));
      // The base step runs last, after child registration and collection setup are in place.
      base.AfterConstruction();
    }

    /// <summary>
    /// Not shown in designers. Reads and writes go through the form-choice helpers.
    /// </summary>
    [Browsable(false)]
    public TFormChoice AttributeFormDefault
    {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get
      {
        return this.GetAttributeFormDefault();
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      [param: System.Runtime.InteropServices.In]
      set
      {
        this.SetAttributeformDefault(value);
      }

    }

    [Browsable(false)]
    public IXMLElementDef DocElementDef
    {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get
      {
        return this.GetDocElementDef();
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      [param: System.Runtime.InteropServices.In]
      set
      {
        this.SetDocElementDef(value);
      }

    }

    [Browsable(false)]
    public TFormChoice ElementFormDefault
    {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get
      {
        return this.GetElementFormDefault();
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      [param: System.Runtime.InteropServices.In]
      set
      {
        this.SetElementformDefault(value);
      }

    }

    /// <summary>
    /// Reports the flag fixed in AfterConstruction. It has no setter.
    /// </summary>
    [Browsable(false)]
    public bool IsLegacyFormat
    {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get
      {
        return this.LegacyFormat;
      }

    }

    /// <summary>
    /// Read only here. The namespace is changed through SetTargetNamespace, which also needs a
    /// prefix.
    /// </summary>
    [Browsable(false)]
    [OleVariant]
    public object TargetNamespace
    {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      [return: OleVariant]
      get
      {
        return this.GetTargetNamespace();
      }

    }

    /// <summary>
    /// Read only. It returns the in-memory prefix stored by SetTargetNamespace.
    /// </summary>
    [Browsable(false)]
    public string TargetNSPrefix
    {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get
      {
        return this.GetTargetNSPrefix();
      }

    }

    [Browsable(false)]
    public string Version
    {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get
      {
        return this.GetVersion();
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      [param: System.Runtime.InteropServices.In]
      set
      {
        this.SetVersion(value);
      }

    }

    /// <summary>
    /// Runs the runtime bootstrap and then forces the XmlSchema unit's class constructor. That
    /// unit's initialization is complete before any schema definition is used.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    static TXMLSchemaDef()
    {
      Bootstrap.RuntimeInitializer.Initialize();
      // RunClassConstructor runs the type initializer at most once, so calling it from several
      // places is harmless.
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlSchema).TypeHandle);
    }

    /// <summary>
    /// Wraps an existing DOM node. The parent and owner document are passed straight to the base
    /// node.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public TXMLSchemaDef([System.Runtime.InteropServices.In]IDOMNode ADOMNode, [System.Runtime.InteropServices.In]TXMLNode AParentNode, [System.Runtime.InteropServices.In]TXMLDocument OwnerDoc) : base(ADOMNode, AParentNode, OwnerDoc)
    {
      Bootstrap.RuntimeInitializer.Initialize();
    }

    /// <summary>
    /// Hosted form, where the node is reached through a host node. Unless told otherwise the
    /// construction flag is None.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [Borland.Delphi.TIdentifier("CreateHosted")]
    public TXMLSchemaDef(TXMLNode HostNode, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.DefaultParameterValue(TXMLNode.ConstructionFlag.None)]TXMLNode.ConstructionFlag fixedDummy) : base(HostNode, fixedDummy)
    {
      Bootstrap.RuntimeInitializer.Initialize();
    }

    /// <summary>
    /// From here on, the base node members are exposed again under explicit IXMLNode
    /// implementations. Each one forwards unchanged to TXMLNode.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [return: OleVariant]
    protected internal new object GetAttribute([System.Runtime.InteropServices.In]string AttrName)
    {
      return base.GetAttribute(AttrName);
    }

    object IXMLNode.GetAttribute(string AttrName)
    {
      return this.GetAttribute(AttrName);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal new IXMLNodeList GetAttributeNodes()
    {
      return base.GetAttributeNodes();
    }

    IXMLNodeList IXMLNode.GetAttributeNodes()
    {
      return this.GetAttributeNodes();
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal new IXMLNodeList GetChildNodes()
    {
      return base.GetChildNodes();
    }

    IXMLNodeList IXMLNode.GetChildNodes()
    {
      return this.GetChildNodes();
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [return: OleVariant]
    protected internal new object GetChildValue([System.Runtime.InteropServices.In][OleVariant]object IndexOrName)
    {
      return base.GetChildValue(IndexOrName);
    }

    object IXMLNode.GetChildValue(object IndexOrName)
    {
      return this.GetChildValue(IndexOrName);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal new IXMLNodeCollection GetCollection()
    {
      return base.GetCollection();
    }

    IXMLNodeCollection IXMLNode.GetCollection()
    {
      return this.GetCollection();
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal new IDOMNode GetDOMNode()
    {
      return base.GetDOMNode();
    }

    IDOMNode IXMLNode.GetDOMNode()
    {
      return this.GetDOMNode();
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal new bool GetHasChildNodes()
    {
      return base.GetHasChildNodes();
    }

    bool IXMLNode.GetHasChildNodes()
    {
      return this.GetHasChildNodes();
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal new bool GetIsTextElement()
    {
      return base.GetIsTextElement();
    }

    bool IXMLNode.GetIsTextElement()
    {
      return this.GetIsTextElement();
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal new string GetLocalName()
    {
      return base.GetLocalName();
    }

    string IXMLNode.GetLocalName()
    {
      return this.GetLocalName();
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal new string GetNamespaceURI()
    {
      return base.GetNamespaceURI();
    }

    string IXMLNode.GetNamespaceURI()
    {
      return this.GetNamespaceURI();
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal new string GetNodeName()
    {
      return base.GetNodeName();
    }

    string IXMLNode.GetNodeName()
    {
      return this.GetNodeName();
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal new TNodeType GetNodeType()
    {
      return base.GetNodeType();
    }

    TNodeType IXMLNode.GetNodeType()
    {
      return this.GetNodeType();
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [return: OleVariant]
    protected internal new object GetNodeValue()
    {
      return base.GetNodeValue();
    }

    object IXMLNode.GetNodeValue()
    {
      return this.GetNodeValue();
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal new IXMLDocument GetOwnerDocument()
    {
      return base.GetOwnerDocument();
    }

    IXMLDocument IXMLNode.GetOwnerDocument()
    {
      return this.GetOwnerDocument();
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal new IXMLNode GetParentNode()
    {
      return base.GetParentNode();
    }

    IXMLNode IXMLNode.GetParentNode()
    {
      return this.GetParentNode();
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal new string GetPrefix()
    {
      return base.GetPrefix();
    }

    string IXMLNode.GetPrefix()
    {
      return this.GetPrefix();
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal new bool GetReadOnly()
    {
      return base.GetReadOnly();
    }

    bool IXMLNode.GetReadOnly()
    {
      return this.GetReadOnly();
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal new string GetText()
    {
      return base.GetText();
    }

    string IXMLNode.GetText()
    {
      return this.GetText();
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal new string GetXML()
    {
      return base.GetXML();
    }

    string IXMLNode.GetXML()
    {
      return this.GetXML();
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal new void SetAttribute([System.Runtime.InteropServices.In]string AttrName, [System.Runtime.InteropServices.In][OleVariant]object Value)
    {
      base.SetAttribute(AttrName, Value);
    }

    void IXMLNode.SetAttribute(string AttrName, object Value)
    {
      this.SetAttribute(AttrName, Value);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal new void SetChildValue([System.Runtime.InteropServices.In][OleVariant]object IndexOrName, [System.Runtime.InteropServices.In][OleVariant]object Value)
    {
      base.SetChildValue(IndexOrName, Value);
    }

    void IXMLNode.SetChildValue(object IndexOrName, object Value)
    {
      this.SetChildValue(IndexOrName, Value);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal new void SetNodeValue([System.Runtime.InteropServices.In][OleVariant]object Value)
    {
      base.SetNodeValue(Value);
    }

    void IXMLNode.SetNodeValue(object Value)
    {
      this.SetNodeValue(Value);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal new void SetReadOnly([System.Runtime.InteropServices.In]bool Value)
    {
      base.SetReadOnly(Value);
    }

    void IXMLNode.SetReadOnly(bool Value)
    {
      this.SetReadOnly(Value);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal new void SetText([System.Runtime.InteropServices.In]string Value)
    {
      base.SetText(Value);
    }

    void IXMLNode.SetText(string Value)
    {
      this.SetText(Value);
    }

    /// <summary>
    /// An Index of -1 is the default passed through to the base AddChild.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal new IXMLNode AddChild([System.Runtime.InteropServices.In]string TagName, [System.Runtime.InteropServices.DefaultParameterValue(-1)]int Index)
    {
      return base.AddChild(TagName, Index);
    }

    IXMLNode IXMLNode.AddChild(string TagName, int Index)
    {
      return this.AddChild(TagName, Index);
    }

    /// <summary>
    /// The call to this.AddChild with four arguments resolves to the base overload, because this
    /// class declares only the two-argument form.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    IXMLNode IXMLNode.AddChild([System.Runtime.InteropServices.In]string TagName, [System.Runtime.InteropServices.In]string NamespaceURI, [System.Runtime.InteropServices.DefaultParameterValue(false)]bool GenPrefix, [System.Runtime.InteropServices.DefaultParameterValue(-1)]int Index)
    {
      return this.AddChild(TagName, NamespaceURI, GenPrefix, Index);
    }

    /// <summary>
    /// Deep selects whether children are copied too. The clone comes from the base implementation.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal new IXMLNode CloneNode(bool Deep)
    {
      return base.CloneNode(Deep);
    }

    IXMLNode IXMLNode.CloneNode(bool Deep)
    {
      return this.CloneNode(Deep);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal new void DeclareNamespace([System.Runtime.InteropServices.In]string Prefix, [System.Runtime.InteropServices.In]string URI)
    {
      base.DeclareNamespace(Prefix, URI);
    }

    void IXMLNode.DeclareNamespace(string Prefix, string URI)
    {
      this.DeclareNamespace(Prefix, URI);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal new string FindNamespaceURI([System.Runtime.InteropServices.In]string TagOrPrefix)
    {
      return base.FindNamespaceURI(TagOrPrefix);
    }

    string IXMLNode.FindNamespaceURI(string TagOrPrefix)
    {
      return this.FindNamespaceURI(TagOrPrefix);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal new IXMLNode FindNamespaceDecl([System.Runtime.InteropServices.In]string NamespaceURI)
    {
      return base.FindNamespaceDecl(NamespaceURI);
    }

    IXMLNode IXMLNode.FindNamespaceDecl(string NamespaceURI)
    {
      return this.FindNamespaceDecl(NamespaceURI);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [return: OleVariant]
    protected internal new object GetAttributeNS([System.Runtime.InteropServices.In]string AttrName, [System.Runtime.InteropServices.In]string NamespaceURI)
    {
      return base.GetAttributeNS(AttrName, NamespaceURI);
    }

    object IXMLNode.GetAttributeNS(string AttrName, string NamespaceURI)
    {
      return this.GetAttributeNS(AttrName, NamespaceURI);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal new bool HasAttribute([System.Runtime.InteropServices.In]string Name)
    {
      return base.HasAttribute(Name);
    }

    bool IXMLNode.HasAttribute(string Name)
    {
      return this.HasAttribute(Name);
    }

    /// <summary>
    /// Forwards to the two-argument HasAttribute, which this class inherits from the base rather
    /// than declaring.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    bool IXMLNode.HasAttribute([System.Runtime.InteropServices.In]string Name, [System.Runtime.InteropServices.In]string NamespaceURI)
    {
      return this.HasAttribute(Name, NamespaceURI);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal new IXMLNode NextSibling()
    {
      return base.NextSibling();
    }

    IXMLNode IXMLNode.NextSibling()
    {
      return this.NextSibling();
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal new void Normalize()
    {
      base.Normalize();
    }

    void IXMLNode.Normalize()
    {
      this.Normalize();
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal new IXMLNode PreviousSibling()
    {
      return base.PreviousSibling();
    }

    IXMLNode IXMLNode.PreviousSibling()
    {
      return this.PreviousSibling();
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal new void Resync()
    {
      base.Resync();
    }

    void IXMLNode.Resync()
    {
      this.Resync();
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal new void SetAttributeNS([System.Runtime.InteropServices.In]string AttrName, [System.Runtime.InteropServices.In]string NamespaceURI, [System.Runtime.InteropServices.In][OleVariant]object Value)
    {
      base.SetAttributeNS(AttrName, NamespaceURI, Value);
    }

    void IXMLNode.SetAttributeNS(string AttrName, string NamespaceURI, object Value)
    {
      this.SetAttributeNS(AttrName, NamespaceURI, Value);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal new void TransformNode([System.Runtime.InteropServices.In]IXMLNode stylesheet, ref string output)
    {
      base.TransformNode(stylesheet, ref output);
    }

    void IXMLNode.TransformNode(IXMLNode stylesheet, ref string output)
    {
      this.TransformNode(stylesheet, ref output);
    }

    /// <summary>
    /// Forwards to the overload that writes the result into an output document rather than a
    /// string.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    void IXMLNode.TransformNode([System.Runtime.InteropServices.In]IXMLNode stylesheet, [System.Runtime.InteropServices.In]IXMLDocument output)
    {
      this.TransformNode(stylesheet, output);
    }

    /// <summary>
    /// Factory the XML node framework uses to make TXMLSchemaDef instances for schema elements.
    /// </summary>
    [System.CLSCompliant(false)]
    [System.Runtime.InteropServices.ComVisible(false)]
    public class SchemaDefNodeClass : TXMLNode.XmlNodeClass
    {
      public static TXMLSchemaDef.SchemaDefNodeClass Instance;
      
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public SchemaDefNodeClass()
      {
        Bootstrap.RuntimeInitializer.Initialize();
        FInstanceTypeHandle = typeof(TXMLSchemaDef).TypeHandle;
        // The parent class link points at the generic node class, so lookups that walk the class
        // chain end at TXMLNode.
        this.FClassParent = TXMLNode.XmlNodeClass.SharedInstance;
      }

      /// <summary>
      /// Instance is created before TXMLSchemaDef's own class constructor is forced. The shared
      /// factory exists once this type is initialized.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      static SchemaDefNodeClass()
      {
        Bootstrap.RuntimeInitializer.Initialize();
        TXMLSchemaDef.SchemaDefNodeClass.Instance = new TXMLSchemaDef.SchemaDefNodeClass();
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TXMLSchemaDef).TypeHandle);
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override object CreateInstance([System.Runtime.InteropServices.In]IDOMNode ADOMNode, [System.Runtime.InteropServices.In]TXMLNode AParentNode, [System.Runtime.InteropServices.In]TXMLDocument OwnerDoc)
      {
        object RESULT = new TXMLSchemaDef(ADOMNode, AParentNode, OwnerDoc);
        return RESULT;
      }

      /// <summary>
      /// Keeps the hosted construction path, so hosted nodes get the same type as directly created
      /// ones.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override object CreateHostedInstance(TXMLNode HostNode, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.DefaultParameterValue(TXMLNode.ConstructionFlag.None)]TXMLNode.ConstructionFlag fixedDummy)
      {
        object RESULT = new TXMLSchemaDef(HostNode, fixedDummy);
        return RESULT;
      }
      
    }


    bool IXMLSchemaDef.StrictFormat
    {
        get { return ((IXMLSchemaDef)this).GetStrictFormat(); }
        set { ((IXMLSchemaDef)this).SetStrictFormat(value); }
    }
    IXMLAnnotationItems IXMLSchemaDef.Annotations
    {
        get { return ((IXMLSchemaDef)this).GetAnnotations(); }
    }
    IXMLAttributeDefs IXMLSchemaDef.AttributeDefs
    {
        get { return ((IXMLSchemaDef)this).GetAttributeDefs(); }
    }
    IXMLAttributeGroups IXMLSchemaDef.AttributeGroups
    {
        get { return ((IXMLSchemaDef)this).GetAttributeGroups(); }
    }
    IXMLComplexTypeDefs IXMLSchemaDef.ComplexTypes
    {
        get { return ((IXMLSchemaDef)this).GetComplexTypes(); }
    }
    IXMLElementDefs IXMLSchemaDef.ElementDefs
    {
        get { return ((IXMLSchemaDef)this).GetElementDefs(); }
    }
    IXMLElementGroups IXMLSchemaDef.ElementGroups
    {
        get { return ((IXMLSchemaDef)this).GetElementGroups(); }
    }
    IXMLNotationDefs IXMLSchemaDef.NotationDefs
    {
        get { return ((IXMLSchemaDef)this).GetNotationDefs(); }
    }
    IXMLSchemaDoc IXMLSchemaDef.SchemaDoc
    {
        get { return ((IXMLSchemaDef)this).GetSchemaDoc(); }
    }
    IXMLSchemaImports IXMLSchemaDef.SchemaImports
    {
        get { return ((IXMLSchemaDef)this).GetSchemaImports(); }
    }
    IXMLSchemaIncludes IXMLSchemaDef.SchemaIncludes
    {
        get { return ((IXMLSchemaDef)this).GetSchemaIncludes(); }
    }
    IXMLSimpleTypeDefs IXMLSchemaDef.BuiltInTypes
    {
        get { return ((IXMLSchemaDef)this).GetBuiltInTypes(); }
    }
    IXMLSimpleTypeDefs IXMLSchemaDef.SimpleTypes
    {
        get { return ((IXMLSchemaDef)this).GetSimpleTypes(); }
    }
  }
}
