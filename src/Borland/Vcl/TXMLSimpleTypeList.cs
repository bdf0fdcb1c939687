namespace Borland.Vcl { 
   /// <summary>
   /// Node for a list simple type in the schema document model. The typed members read and write
   /// the item type and find the nested simple type definition. Everything else forwards to the
   /// base node, and the nested factory builds instances. TUnitName records the unit this class
   /// belongs to.
   /// </summary>
   [ Borland.Delphi.TUnitName("Borland.Vcl.XmlSchema") ] 
   public class TXMLSimpleTypeList : Borland.Vcl.TXMLSimpleTypeContent , IXMLSchemaNode  , IXMLSimpleTypeList  , IXMLSimpleContent  , IXMLNode  { 
      [ System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining ) ]
      protected internal virtual  string GetItemType (  ) {
         string result = default(string);
         // The attribute name is resolved from a resource string on every call, not cached.
         // VarToWideStr converts the variant from GetAttribute to a string, so a missing attribute
         // still returns a string and not a variant.
         result = Borland.Vcl.Units.Variants.VarToWideStr( GetAttribute( Strings.ResourceStrings.ResolveString( 638248 ) ) ) ;
         return result;
      }
      /// <summary>
      /// Forwards to the virtual GetItemType, so a subclass override also applies to calls made
      /// through IXMLSimpleTypeList.
      /// </summary>
      string Borland.Vcl.IXMLSimpleTypeList.GetItemType () {
         string result = default(string);
         result = GetItemType();
         return result;
      }
      /// <summary>
      /// <para>
      /// Returns an IXMLSimpleTypeDef node that defines the SimpleType element on
      /// this list, or NIL if this node does not have a SimpleType.
      /// </para>
      /// </summary>
      [ System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining ) ]
      protected internal Borland.Vcl.IXMLSimpleTypeDef GetSimpleTypeNode (  ) {
         Borland.Vcl.IXMLSimpleTypeDef result = default(Borland.Vcl.IXMLSimpleTypeDef);
         // Finds the first child that implements IXMLSimpleTypeDef. If there is none, the result
         // is null, which is how "no SimpleType" is reported. The cast goes through object because
         // FindNode is typed more generally than the result.
         result = (( ( Borland.Vcl.IXMLSimpleTypeDef )( object )( ChildNodes.FindNode( typeof( Borland.Vcl.IXMLSimpleTypeDef ) ) ) ));
         return result;
      }
      /// <summary>
      /// Forwards to a non-virtual method, so a subclass cannot change this interface result by
      /// declaring its own GetSimpleTypeNode.
      /// </summary>
      Borland.Vcl.IXMLSimpleTypeDef Borland.Vcl.IXMLSimpleTypeList.GetSimpleTypeNode () {
         Borland.Vcl.IXMLSimpleTypeDef result = default(Borland.Vcl.IXMLSimpleTypeDef);
         result = GetSimpleTypeNode();
         return result;
      }
      [ System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining ) ]
      protected internal virtual  void SetItemType ( [ System.Runtime.InteropServices.In ] string  Value ) {
         // The value is passed through SchemaDef.PrefixedTypeName before it is stored. A later
         // GetItemType returns the stored text, which need not equal the argument. The attribute
         // name comes from a different resource id than the one GetItemType reads.
         SetAttribute( Strings.ResourceStrings.ResolveString( 638268 ) , this.GetSchemaDef().PrefixedTypeName( Value ) ) ;
      }
      /// <summary>
      /// Forwards to the virtual SetItemType, so subclass overrides also apply through the
      /// interface.
      /// </summary>
      void Borland.Vcl.IXMLSimpleTypeList.SetItemType (  string  Value ) {
         SetItemType( Value );
      }
      [ System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining ) ]
      public override  void AfterConstruction (  ) {
         // Registering the child factory comes before base.AfterConstruction, so the registration
         // is already in place while the base finishes construction. Children that match the
         // registered name are then created through SimpleTypeDefFactory as IXMLSimpleTypeDef
         // nodes, which is what GetSimpleTypeNode searches for.
         RegisterChildNode( Strings.ResourceStrings.ResolveString( 638288 ) , Borland.Vcl.TXMLSimpleTypeDef.SimpleTypeDefFactory.Instance , "" ) ;
         base.AfterConstruction (  );
      }
      [ System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining ) ]
      static  TXMLSimpleTypeList (  ) {
         {
            // Runtime initialization comes first, before anything in this type touches the
            // runtime.
            Bootstrap.RuntimeInitializer.Initialize();
            // Forces the XmlSchema unit's type initializer to run before any instance exists,
            // because members here call into Units.XmlSchema (for example
            // SchemaDef.PrefixedTypeName). RunClassConstructor does nothing if that initializer
            // has already run.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor( typeof( Borland.Vcl.Units.XmlSchema ).TypeHandle );
         }
      }
      
      [ System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining ) ]
      public  TXMLSimpleTypeList ( [ System.Runtime.InteropServices.In ] Borland.Vcl.IDOMNode ADOMNode , [ System.Runtime.InteropServices.In ] Borland.Vcl.TXMLNode AParentNode , [ System.Runtime.InteropServices.In ] Borland.Vcl.TXMLDocument OwnerDoc ) : base( ADOMNode , AParentNode , OwnerDoc ) {
         // In C# the base constructor has already run by this point, so base construction happens
         // before this initialization call.
         Bootstrap.RuntimeInitializer.Initialize();
      }
      
      /// <summary>
      /// Hosted constructor. TIdentifier maps it to the CreateHosted name. The flag parameter is
      /// passed unchanged to the base.
      /// </summary>
      [ System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining ) ]
      [ Borland.Delphi.TIdentifier( "CreateHosted" ) ]
      public  TXMLSimpleTypeList ( Borland.Vcl.TXMLNode HostNode , [ System.Runtime.InteropServices.In ] [ System.Runtime.InteropServices.DefaultParameterValue( default( Borland.Vcl.TXMLNode.ConstructionFlag ) ) ] Borland.Vcl.TXMLNode.ConstructionFlag a ) : base( HostNode , a ) {
          // Runs after base(HostNode, a), just as in the DOM-node constructor.
          Bootstrap.RuntimeInitializer.Initialize();
      }
      
      /// <summary>
      /// From here on, each protected internal member calls the base member of the same signature,
      /// and a matching explicit IXMLNode member calls it in turn. All behavior, including null,
      /// empty and failure handling, is the base class's. These members are not virtual, so a
      /// subclass that declares one of its own does not change what an IXMLNode call reaches unless
      /// it implements the interface again.
      /// </summary>
      [ System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining ) ]
      [ return: OleVariant ]
      protected internal object GetAttribute ( [ System.Runtime.InteropServices.In ] string AttrName )  {
         object result = default(object);
         result = base.GetAttribute( AttrName );
         return result;
      }
      object Borland.Vcl.IXMLNode.GetAttribute (  string  AttrName ) {
         object result = default(object);
         result = GetAttribute( AttrName );
         return result;
      }
      [ System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining ) ]
      protected internal Borland.Vcl.IXMLNodeList GetAttributeNodes (  ) {
         Borland.Vcl.IXMLNodeList result = default(Borland.Vcl.IXMLNodeList);
         result = base.GetAttributeNodes();
         return result;
      }
      Borland.Vcl.IXMLNodeList Borland.Vcl.IXMLNode.GetAttributeNodes () {
         Borland.Vcl.IXMLNodeList result = default(Borland.Vcl.IXMLNodeList);
         result = GetAttributeNodes();
         return result;
      }
      [ System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining ) ]
      protected internal Borland.Vcl.IXMLNodeList GetChildNodes (  ) {
         Borland.Vcl.IXMLNodeList result = default(Borland.Vcl.IXMLNodeList);
         result = base.GetChildNodes();
         return result;
      }
      Borland.Vcl.IXMLNodeList Borland.Vcl.IXMLNode.GetChildNodes () {
         Borland.Vcl.IXMLNodeList result = default(Borland.Vcl.IXMLNodeList);
         result = GetChildNodes();
         return result;
      }
      [ System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining ) ]
      [ return: OleVariant ]
      protected internal object GetChildValue ( [ System.Runtime.InteropServices.In ] [ OleVariant ] object IndexOrName )  {
         object result = default(object);
         result = base.GetChildValue( IndexOrName );
         return result;
      }
      object Borland.Vcl.IXMLNode.GetChildValue (  object  IndexOrName ) {
         object result = default(object);
         result = GetChildValue( IndexOrName );
         return result;
      }
      [ System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining ) ]
      protected internal Borland.Vcl.IXMLNodeCollection GetCollection (  ) {
         Borland.Vcl.IXMLNodeCollection result = default(Borland.Vcl.IXMLNodeCollection);
         result = base.GetCollection();
         return result;
      }
      Borland.Vcl.IXMLNodeCollection Borland.Vcl.IXMLNode.GetCollection () {
         Borland.Vcl.IXMLNodeCollection result = default(Borland.Vcl.IXMLNodeCollection);
         result = GetCollection();
         return result;
      }
      [ System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining ) ]
      protected internal Borland.Vcl.IDOMNode GetDOMNode (  ) {
         Borland.Vcl.IDOMNode result = default(Borland.Vcl.IDOMNode);
         result = base.GetDOMNode();
         return result;
      }
      Borland.Vcl.IDOMNode Borland.Vcl.IXMLNode.GetDOMNode () {
         Borland.Vcl.IDOMNode result = default(Borland.Vcl.IDOMNode);
         result = GetDOMNode();
         return result;
      }
      [ System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining ) ]
      protected internal  bool GetHasChildNodes (  ) {
         bool result = default(bool);
         result = base.GetHasChildNodes();
         return result;
      }
      bool Borland.Vcl.IXMLNode.GetHasChildNodes () {
         bool result = default(bool);
         result = GetHasChildNodes();
         return result;
      }
      [ System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining ) ]
      protected internal  bool GetIsTextElement (  ) {
         bool result = default(bool);
         result = base.GetIsTextElement();
         return result;
      }
      bool Borland.Vcl.IXMLNode.GetIsTextElement () {
         bool result = default(bool);
         result = GetIsTextElement();
         return result;
      }
      [ System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining ) ]
      protected internal string GetLocalName (  ) {
         string result = default(string);
         result = base.GetLocalName();
         return result;
      }
      string Borland.Vcl.IXMLNode.GetLocalName () {
         string result = default(string);
         result = GetLocalName();
         return result;
      }
      [ System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining ) ]
      protected internal string GetNamespaceURI (  ) {
         string result = default(string);
         result = base.GetNamespaceURI();
         return result;
      }
      string Borland.Vcl.IXMLNode.GetNamespaceURI () {
         string result = default(string);
         result = GetNamespaceURI();
         return result;
      }
      [ System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining ) ]
      protected internal string GetNodeName (  ) {
         string result = default(string);
         result = base.GetNodeName();
         return result;
      }
      string Borland.Vcl.IXMLNode.GetNodeName () {
         string result = default(string);
         result = GetNodeName();
         return result;
      }
      [ System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining ) ]
      protected internal Borland.Vcl.TNodeType GetNodeType (  ) {
         Borland.Vcl.TNodeType result = default(Borland.Vcl.TNodeType);
         result = base.GetNodeType();
         return result;
      }
      Borland.Vcl.TNodeType Borland.Vcl.IXMLNode.GetNodeType () {
         Borland.Vcl.TNodeType result = default(Borland.Vcl.TNodeType);
         result = GetNodeType();
         return result;
      }
      [ System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining ) ]
      [ return: OleVariant ]
      protected internal object GetNodeValue (  ) {
         object result = default(object);
         result = base.GetNodeValue();
         return result;
      }
      object Borland.Vcl.IXMLNode.GetNodeValue () {
         object result = default(object);
         result = GetNodeValue();
         return result;
      }
      [ System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining ) ]
      protected internal Borland.Vcl.IXMLDocument GetOwnerDocument (  ) {
         Borland.Vcl.IXMLDocument result = default(Borland.Vcl.IXMLDocument);
         result = base.GetOwnerDocument();
         return result;
      }
      Borland.Vcl.IXMLDocument Borland.Vcl.IXMLNode.GetOwnerDocument () {
         Borland.Vcl.IXMLDocument result = default(Borland.Vcl.IXMLDocument);
         result = GetOwnerDocument();
         return result;
      }
      [ System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining ) ]
      protected internal Borland.Vcl.IXMLNode GetParentNode (  ) {
         Borland.Vcl.IXMLNode result = default(Borland.Vcl.IXMLNode);
         result = base.GetParentNode();
         return result;
      }
      Borland.Vcl.IXMLNode Borland.Vcl.IXMLNode.GetParentNode () {
         Borland.Vcl.IXMLNode result = default(Borland.Vcl.IXMLNode);
         result = GetParentNode();
         return result;
      }
      [ System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining ) ]
      protected internal string GetPrefix (  ) {
         string result = default(string);
         result = base.GetPrefix();
         return result;
      }
      string Borland.Vcl.IXMLNode.GetPrefix () {
         string result = default(string);
         result = GetPrefix();
         return result;
      }
      [ System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining ) ]
      protected internal  bool GetReadOnly (  ) {
         bool result = default(bool);
         result = base.GetReadOnly();
         return result;
      }
      bool Borland.Vcl.IXMLNode.GetReadOnly () {
         bool result = default(bool);
         result = GetReadOnly();
         return result;
      }
      [ System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining ) ]
      protected internal string GetText (  ) {
         string result = default(string);
         result = base.GetText();
         return result;
      }
      string Borland.Vcl.IXMLNode.GetText () {
         string result = default(string);
         result = GetText();
         return result;
      }
      [ System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining ) ]
      protected internal string GetXML (  ) {
         string result = default(string);
         result = base.GetXML();
         return result;
      }
      string Borland.Vcl.IXMLNode.GetXML () {
         string result = default(string);
         result = GetXML();
         return result;
      }
      /// <summary> Sets the specified attribute to the specified value. </summary>
      [ System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining ) ]
      protected internal void SetAttribute ( [ System.Runtime.InteropServices.In ] string AttrName , [ System.Runtime.InteropServices.In ] [ OleVariant ] object Value )  {
         base.SetAttribute( AttrName , Value );
      }
      void Borland.Vcl.IXMLNode.SetAttribute (  string  AttrName ,  object  Value ) {
         SetAttribute( AttrName , Value );
      }
      [ System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining ) ]
      protected internal void SetChildValue ( [ System.Runtime.InteropServices.In ] [ OleVariant ] object IndexOrName , [ System.Runtime.InteropServices.In ] [ OleVariant ] object Value )  {
         base.SetChildValue( IndexOrName , Value );
      }
      void Borland.Vcl.IXMLNode.SetChildValue (  object  IndexOrName ,  object  Value ) {
         SetChildValue( IndexOrName , Value );
      }
      [ System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining ) ]
      protected internal void SetNodeValue ( [ System.Runtime.InteropServices.In ] [ OleVariant ] object Value )  {
         base.SetNodeValue( Value );
      }
      void Borland.Vcl.IXMLNode.SetNodeValue (  object  Value ) {
         SetNodeValue( Value );
      }
      [ System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining ) ]
      protected internal void SetReadOnly ( [ System.Runtime.InteropServices.In ] bool Value )  {
         base.SetReadOnly( Value );
      }
      void Borland.Vcl.IXMLNode.SetReadOnly (  bool  Value ) {
         SetReadOnly( Value );
      }
      [ System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining ) ]
      protected internal void SetText ( [ System.Runtime.InteropServices.In ] string Value )  {
         base.SetText( Value );
      }
      void Borland.Vcl.IXMLNode.SetText (  string  Value ) {
         SetText( Value );
      }
      [ System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining ) ]
      protected internal Borland.Vcl.IXMLNode AddChild ( [ System.Runtime.InteropServices.In ] string TagName , [ System.Runtime.InteropServices.DefaultParameterValue( -1 ) ] int Index )  {
         Borland.Vcl.IXMLNode result = default(Borland.Vcl.IXMLNode);
         result = base.AddChild( TagName , Index );
         return result;
      }
      Borland.Vcl.IXMLNode Borland.Vcl.IXMLNode.AddChild (  string  TagName ,  int  Index ) {
         Borland.Vcl.IXMLNode result = default(Borland.Vcl.IXMLNode);
         result = AddChild( TagName , Index );
         return result;
      }
      [ System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining ) ]
      Borland.Vcl.IXMLNode Borland.Vcl.IXMLNode.AddChild ( [ System.Runtime.InteropServices.In ] string TagName , [ System.Runtime.InteropServices.In ] string NamespaceURI , [ System.Runtime.InteropServices.DefaultParameterValue( false ) ] bool GenPrefix , [ System.Runtime.InteropServices.DefaultParameterValue( -1 ) ] int Index )  {
         Borland.Vcl.IXMLNode result = default(Borland.Vcl.IXMLNode);
         result = AddChild( TagName , NamespaceURI , GenPrefix , Index );
         return result;
      }
      [ System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining ) ]
      protected internal Borland.Vcl.IXMLNode CloneNode ( bool Deep )  {
         Borland.Vcl.IXMLNode result = default(Borland.Vcl.IXMLNode);
         result = base.CloneNode( Deep );
         return result;
      }
      Borland.Vcl.IXMLNode Borland.Vcl.IXMLNode.CloneNode (  bool  Deep ) {
         Borland.Vcl.IXMLNode result = default(Borland.Vcl.IXMLNode);
         result = CloneNode( Deep );
         return result;
      }
      [ System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining ) ]
      protected internal void DeclareNamespace ( [ System.Runtime.InteropServices.In ] string Prefix , [ System.Runtime.InteropServices.In ] string URI )  {
         base.DeclareNamespace( Prefix , URI );
      }
      void Borland.Vcl.IXMLNode.DeclareNamespace (  string  Prefix ,  string  URI ) {
         DeclareNamespace( Prefix , URI );
      }
      [ System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining ) ]
      protected internal string FindNamespaceURI ( [ System.Runtime.InteropServices.In ] string TagOrPrefix )  {
         string result = default(string);
         result = base.FindNamespaceURI( TagOrPrefix );
         return result;
      }
      string Borland.Vcl.IXMLNode.FindNamespaceURI (  string  TagOrPrefix ) {
         string result = default(string);
         result = FindNamespaceURI( TagOrPrefix );
         return result;
      }
      [ System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining ) ]
      protected internal Borland.Vcl.IXMLNode FindNamespaceDecl ( [ System.Runtime.InteropServices.In ] string NamespaceURI )  {
         Borland.Vcl.IXMLNode result = default(Borland.Vcl.IXMLNode);
         result = base.FindNamespaceDecl( NamespaceURI );
         return result;
      }
      Borland.Vcl.IXMLNode Borland.Vcl.IXMLNode.FindNamespaceDecl (  string  NamespaceURI ) {
         Borland.Vcl.IXMLNode result = default(Borland.Vcl.IXMLNode);
         result = FindNamespaceDecl( NamespaceURI );
         return result;
      }
      [ System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining ) ]
      [ return: OleVariant ]
      protected internal object GetAttributeNS ( [ System.Runtime.InteropServices.In ] string AttrName , [ System.Runtime.InteropServices.In ] string NamespaceURI )  {
         object result = default(object);
         result = base.GetAttributeNS( AttrName , NamespaceURI );
         return result;
      }
      object Borland.Vcl.IXMLNode.GetAttributeNS (  string  AttrName ,  string  NamespaceURI ) {
         object result = default(object);
         result = GetAttributeNS( AttrName , NamespaceURI );
         return result;
      }
      [ System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining ) ]
      protected internal  bool HasAttribute ( [ System.Runtime.InteropServices.In ] string Name )  {
         bool result = default(bool);
         result = base.HasAttribute( Name );
         return result;
      }
      bool Borland.Vcl.IXMLNode.HasAttribute (  string  Name ) {
         bool result = default(bool);
         result = HasAttribute( Name );
         return result;
      }
      [ System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining ) ]
      bool Borland.Vcl.IXMLNode.HasAttribute ( [ System.Runtime.InteropServices.In ] string Name , [ System.Runtime.InteropServices.In ] string NamespaceURI )  {
         bool result = default(bool);
         result = HasAttribute( Name , NamespaceURI );
         return result;
      }
      [ System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining ) ]
      protected internal Borland.Vcl.IXMLNode NextSibling (  ) {
         Borland.Vcl.IXMLNode result = default(Borland.Vcl.IXMLNode);
         result = base.NextSibling();
         return result;
      }
      Borland.Vcl.IXMLNode Borland.Vcl.IXMLNode.NextSibling () {
         Borland.Vcl.IXMLNode result = default(Borland.Vcl.IXMLNode);
         result = NextSibling();
         return result;
      }
      [ System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining ) ]
      protected internal void Normalize (  ) {
         base.Normalize();
      }
      void Borland.Vcl.IXMLNode.Normalize () {
         Normalize();
      }
      [ System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining ) ]
      protected internal Borland.Vcl.IXMLNode PreviousSibling (  ) {
         Borland.Vcl.IXMLNode result = default(Borland.Vcl.IXMLNode);
         result = base.PreviousSibling();
         return result;
      }
      Borland.Vcl.IXMLNode Borland.Vcl.IXMLNode.PreviousSibling () {
         Borland.Vcl.IXMLNode result = default(Borland.Vcl.IXMLNode);
         result = PreviousSibling();
         return result;
      }
      [ System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining ) ]
      protected internal void Resync (  ) {
         base.Resync();
      }
      void Borland.Vcl.IXMLNode.Resync () {
         Resync();
      }
      [ System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining ) ]
      protected internal void SetAttributeNS ( [ System.Runtime.InteropServices.In ] string AttrName , [ System.Runtime.InteropServices.In ] string NamespaceURI , [ System.Runtime.InteropServices.In ] [ OleVariant ] object Value )  {
         base.SetAttributeNS( AttrName , NamespaceURI , Value );
      }
      void Borland.Vcl.IXMLNode.SetAttributeNS (  string  AttrName ,  string  NamespaceURI ,  object  Value ) {
         SetAttributeNS( AttrName , NamespaceURI , Value );
      }
      [ System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining ) ]
      protected internal void TransformNode ( [ System.Runtime.InteropServices.In ] Borland.Vcl.IXMLNode stylesheet , ref string output )  {
         base.TransformNode( stylesheet , ref output );
      }
      void Borland.Vcl.IXMLNode.TransformNode (  Borland.Vcl.IXMLNode  stylesheet ,  ref  string  output ) {
         TransformNode( stylesheet , ref output );
      }
      [ System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining ) ]
      void Borland.Vcl.IXMLNode.TransformNode ( [ System.Runtime.InteropServices.In ] Borland.Vcl.IXMLNode stylesheet , [ System.Runtime.InteropServices.In ] Borland.Vcl.IXMLDocument output )  {
         TransformNode( stylesheet , output );
      }
      [ System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining ) ]
      protected internal Borland.Vcl.IXMLSchemaDef GetSchemaDef (  ) {
         // The schema definition is looked up by the base; this node keeps no copy of it.
         Borland.Vcl.IXMLSchemaDef result = default(Borland.Vcl.IXMLSchemaDef);
         result = base.GetSchemaDef();
         return result;
      }
      Borland.Vcl.IXMLSchemaDef Borland.Vcl.IXMLSchemaNode.GetSchemaDef () {
         Borland.Vcl.IXMLSchemaDef result = default(Borland.Vcl.IXMLSchemaDef);
         result = GetSchemaDef();
         return result;
      }
      [ System.Runtime.InteropServices.ComVisible( false ) ]
      [ System.CLSCompliant( false ) ]
      public class SimpleTypeListFactory : Borland.Vcl.TXMLSimpleTypeContent.SimpleTypeContentFactory 
         {
         /// <summary>
         /// Set once by the static constructor.
         /// </summary>
         public static Borland.Vcl.TXMLSimpleTypeList.SimpleTypeListFactory SharedFactory ;
         [ System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining ) ]
         public SimpleTypeListFactory ()  {
            {
               Bootstrap.RuntimeInitializer.Initialize();
               // Records the type this factory produces. It must match the type constructed in
               // CreateInstance and CreateHostedInstance.
               FInstanceTypeHandle = typeof( Borland.Vcl.TXMLSimpleTypeList ).TypeHandle;
               // Links this factory to the SimpleTypeContentFactory instance held in Instance240.
               // Since TXMLSimpleTypeList derives from TXMLSimpleTypeContent, the parent factory
               // belongs to the base node type.
               FClassParent = Borland.Vcl.TXMLSimpleTypeContent.SimpleTypeContentFactory.Instance240;
            }
         }
         
         [ System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining ) ]
         static  SimpleTypeListFactory ()  {
            {
               Bootstrap.RuntimeInitializer.Initialize();
               // Creating the shared instance runs the instance constructor above, which reads
               // SimpleTypeContentFactory.Instance240. The parent factory's type initializer
               // therefore runs no later than this point.
               SharedFactory = new Borland.Vcl.TXMLSimpleTypeList.SimpleTypeListFactory();
               // Forces TXMLSimpleTypeList's own static constructor to run, which in turn
               // initializes the XmlSchema unit. Any use of the shared factory then sees both
               // types initialized.
               System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor( typeof( Borland.Vcl.TXMLSimpleTypeList ).TypeHandle );
            }
         }
         
         [ System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining ) ]
         public  override object CreateInstance ( [ System.Runtime.InteropServices.In ] Borland.Vcl.IDOMNode ADOMNode , [ System.Runtime.InteropServices.In ] Borland.Vcl.TXMLNode AParentNode , [ System.Runtime.InteropServices.In ] Borland.Vcl.TXMLDocument OwnerDoc )  {
            object result = default(object);
            result = new Borland.Vcl.TXMLSimpleTypeList( ADOMNode , AParentNode , OwnerDoc );
            return result;
         }
         
         [ System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining ) ]
         public  override object CreateHostedInstance ( Borland.Vcl.TXMLNode HostNode , [ System.Runtime.InteropServices.In ] [ System.Runtime.InteropServices.DefaultParameterValue( default( Borland.Vcl.TXMLNode.ConstructionFlag ) ) ] Borland.Vcl.TXMLNode.ConstructionFlag a )  {
            object result = default(object);
            result = new Borland.Vcl.TXMLSimpleTypeList( HostNode , a );
            return result;
         }
         
      }
      

      IXMLSimpleTypeDef IXMLSimpleTypeList.SimpleTypeNode
      {
        get { return ((IXMLSimpleTypeList)this).GetSimpleTypeNode(); }
      }
      string IXMLSimpleTypeList.ItemType
      {
        get { return ((IXMLSimpleTypeList)this).GetItemType(); }
        set { ((IXMLSimpleTypeList)this).SetItemType(value); }
      }
   }
   
}
