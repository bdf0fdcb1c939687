using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl.Units;
using System;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Text;
using static Borland.Vcl.Units.Classes;
using static Borland.Delphi.Units.System;

namespace Borland.Vcl
{
/// <summary>
/// <para>
/// Reader stream.
/// </para>
/// </summary>
[Borland.Delphi.TUnitName("Borland.Vcl.Classes")]
public class TReader : TFiler, IDisposable
{
    #region ] Private events declarations [

    internal System.ComponentModel.Component OwnerComponent = null;

    internal System.ComponentModel.Component ParentComponent = null;

    internal TList Fixups = null;

    internal TList LoadedComponents = null;

    internal TFindMethodEvent FindMethodHandler = null;

    internal TFindMethodInstanceEvent FindMethodInstanceHandler = null;

    internal TSetNameEvent SetNameHandler = null;

    internal TReferenceNameEvent ReferenceNameHandler = null;

    internal TAncestorNotFoundEvent AncestorNotFoundHandler = null;

    internal TReaderError ErrorHandler = null;

    internal TFindComponentClassEvent FindComponentClassHandler = null;

    internal TCreateComponentEvent CreateComponentHandler = null;

    internal TFindComponentInstanceEvent FindComponentInstanceHandler = null;

    /// <summary>
    /// <para>
    /// Possible symbol name.
    /// </para>
    /// </summary>
    internal string CurrentPropName;

    /// <summary>
    /// <para>
    /// Search the class in dynamic package.
    /// </para>
    /// </summary>
    internal TClassFinder RootClassFinder = null;

    internal bool HandleExceptions = false;

    protected internal bool Disposed_;

    #endregion ~] Private events declarations [

    #region ] Private Methods [

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal System.ComponentModel.Component CreateComponent(
       [TAliasType(typeof(ComponentClassType))] ComponentClassType ComponentClass,
       System.ComponentModel.Component AOwner
    )
    {
        System.Reflection.ConstructorInfo constructor ;
        System.ComponentModel.Component component ;

        constructor = Borland.Delphi.TObjectHelper.ClassInfo(ComponentClass).GetConstructor(new Type[] {typeof(System.ComponentModel.Component)}) ;
        if( constructor != null )
        {
            component = constructor.Invoke(new object[] {AOwner}) as System.ComponentModel.Component ;
        }
        else
        {
            constructor = Borland.Delphi.TObjectHelper.ClassInfo(ComponentClass).GetConstructor(new Type[] {}) ;
            if( constructor != null )
            {
                component = constructor.Invoke(new object[] {}) as System.ComponentModel.Component ;
                // Insert the new component into the list of its owner
                if( AOwner != null )
                {
                    TComponentHelper.InsertComponent(AOwner, component );
                }
            }
            else
            {
                Error(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.RTLConsts),
                Strings.ResourceStrings.ResolveString(5710)));
                component = null ;
            }
        }

        return component ;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal void ResolveFixups(
    )
    {
        if( Fixups != null )
        {
            try
            {
                // Fix references to live instances
                int lastIndex = Fixups.Count - 1 ;
                for( int index = 0; index <= lastIndex; index++ )
                {
                    PropertyBindings.PropertyBinding2 fixup = Fixups[index] as PropertyBindings.PropertyBinding2 ;
                    string path = fixup.RemainingPath;
                    ReferenceName( ref path );

                    object reference = Borland.Vcl.Units.Classes.FindNestedComponent(fixup.OwnerComponent, path );
                    // If not found, let the handler supply a live instance
                    if( reference == null && FindComponentInstanceHandler != null )
                    {
                        FindComponentInstanceHandler(this, path, ref reference );
                    }

                    // Free the item now so the reference has been removed
                    // before the property gets assigned below
                    Borland.Vcl.Units.Classes.RemoveDuplicateFixups(Fixups[index] as PropertyBindings.PropertyBinding2 );
                    if( reference == null && fixup.TakeNextSegment() )
                    {
                        Borland.Vcl.Units.Classes.FixupList.Add(Fixups[index] );
                        Fixups[index] = null ;
                    }
                    else
                    {
                        fixup.SetObjectValue(reference );
                    }
                }
            }
            finally
            {
                FreeFixups();
            }

        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal void EnsureBytes(
       int Count
    )
    {
        int available = bufferPosition - bufferLength;
        if( available < Count )
        {
            // Move the remaining data to the front of the buffer and refill it
            FillBuffer( available, true );
            byte[] current = buffer;
            if( (current != null ? current.Length : 0) < Count )
            {
                // Grow the buffer, keeping its contents
                byte[] grown = new byte[Count < 0 ? 0 : Count];
                if( Count > 0 && current != null )
                {
                    int copyLength = current.Length;
                    if( copyLength > Count )
                    {
                        copyLength = Count ;
                    }

                    if( copyLength > 0 )
                    {
                        Array.Copy(current, grown, copyLength );
                    }

                }

                buffer = grown;
                FillBuffer( bufferPosition, false );
            }
            if( bufferPosition - bufferLength < Count )
            {
                throw new EReadError(Borland.Delphi.Units.System.LoadResStringForType(
                typeof(Borland.Vcl.Units.RTLConsts), Strings.ResourceStrings.ResolveString(5796)));
            }
        }

    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal void FreeFixups(
    )
    {
        if( Fixups != null )
        {
            int lastIndex = Fixups.Count - 1 ;
            for( int index = 0; index <= lastIndex; index++ )
            {
                (Fixups[index] as PropertyBindings.PropertyBinding2)?.Release();
            }

            Fixups.Free();
            Fixups = null ;
        }

    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [return: TAliasType(typeof(ComponentClassType))]
    internal ComponentClassType FindClassByName(
       object Instance,
       [In] 
    string ClassName
    )
    {
        FieldInfo[] fields = Borland.Delphi.TObjectHelper.ClassInfo(Borland.Delphi.Units.System.GetObjectClassInfo(Instance) ).GetFields();
        // Search in the fields of the instance
        if( fields != null )
        {
            foreach( FieldInfo field in fields )
            {
                if( ClassNameMatches( ClassName, field.FieldType.Name ) )
                {
                    if( typeof(MarshalByRefObject ).IsAssignableFrom(field.FieldType) )
                    {
                        return Borland.Delphi.Units.System.GetClassInfo(field.FieldType.TypeHandle);
                    }

                    return null ;
                }
            }
        }

        // Search global class list
        if( RootClassFinder != null )
        {
            return RootClassFinder.GetClass( ClassName );
        }

        return Borland.Vcl.Units.Classes.GetClass( ClassName );
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal int GetPosition(
    )
    {
        int Result ;
        Result = (int)(stream.Position - ( bufferPosition - bufferLength ));
        return Result ;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal void FillBuffer(
       [DefaultParameterValue(0)]
    int Remaining,
       [DefaultParameterValue(true)]
    bool MoveRemaining
    )
    {
        // Move the remaining, if any, to the front of the buffer
        if( MoveRemaining && Remaining > 0 )
        {
            Array.Copy(buffer, (buffer != null ? buffer.Length : 0) - Remaining, buffer, 0, Remaining );
        }

        // Read starting at the end of the (remaining) data
        int readLength = (buffer != null ? buffer.Length : 0) - Remaining;
        bufferPosition = stream.Read(ref buffer, Remaining, readLength );
        if( bufferPosition == 0 )
        {
            throw new EReadError(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.RTLConsts), Strings.ResourceStrings.ResolveString(5864)));
        }

        bufferPosition += Remaining ;
        bufferLength = 0 ;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal void ReadChildren(
       System.ComponentModel.Component Instance
    )
    {
        while ( !EndOfList() )
        {
            ReadProperty( Instance );
        }

        ReadListEnd();
        System.ComponentModel.Component savedParent = Parent;
        System.ComponentModel.Component savedOwner = Owner;
        Parent = (Borland.Delphi.Units.System.ObjectAsHelper(Instance, typeof(TComponentHelper)) as IVclComponent).GetChildParent();
        try
        {
            Owner = (Borland.Delphi.Units.System.ObjectAsHelper(Instance, typeof(TComponentHelper)) as IVclComponent).GetChildOwner();
            if( Owner == null )
            {
                Owner = Root;
            }

            while ( !EndOfList() )
            {
                ReadComponent(null );
            }

            ReadListEnd();
        }
        finally
        {
            Parent = savedParent;
            Owner = savedOwner;
        }

    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [return: TAliasType(typeof(ComponentClassType))]
    internal ComponentClassType ResolveComponentClass(
       [In] 
    string ClassName
    )
    {
        ComponentClassType Result ;
        Result = FindClassByName( Root, ClassName );
        if( Result == null && lookupRootComponent != null && !object.Equals(lookupRootComponent, Root) )
        {
            Result = FindClassByName( lookupRootComponent, ClassName );
        }

        if( FindComponentClassHandler != null )
        {
            FindComponentClassHandler(this, ClassName, ref Result );
        }

        if( Result == null || !Borland.Delphi.TObjectHelper.InheritsFrom(Result,
        Borland.Delphi.Units.System.GetClassInfo(typeof(System.ComponentModel.Component).TypeHandle) ) )
        {
            Borland.Vcl.Units.Classes.ThrowClassNotFound( ClassName );
        }

        return Result ;
    }

    #endregion ~] Private Methods [

    #region ] Protected Methods [

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal virtual bool Error(
       [In] 
    string Message
    )
    {
        bool Result ;
        Result = false ;
        if( ErrorHandler != null )
        {
            ErrorHandler(this, Message, ref Result );
        }

        return Result ;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal virtual System.ComponentModel.Component FindAncestorComponent(
       [In] 
    string Name,
       [TAliasType(typeof(ComponentClassType))]
    ComponentClassType ComponentClass
    )
    {
        System.ComponentModel.Component Result ;
        string ancestorName = Name;
        Result = null ;
        if( lookupRootComponent != null )
        {
            Result = TComponentHelper.FindComponent(lookupRootComponent, ancestorName );
        }

        if( Result == null )
        {
            if( AncestorNotFoundHandler != null )
            {
                AncestorNotFoundHandler(this, ancestorName, ComponentClass, ref Result );
            }

            if( Result == null )
            {
                throw EStreamError.CreateFmt(EReadError.ReadErrorFactory.SharedInstance, Borland.Delphi.Units.System.LoadResStringForType(
                typeof(Borland.Vcl.Units.RTLConsts), Strings.ResourceStrings.ResolveString(5932)), new object[] { ancestorName } );
            }

        }

        return Result ;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal virtual TMethod FindMethodInstance(
       System.ComponentModel.Component Root,
       [In] 
    string MethodName
    )
    {
        TMethod Result = default(TMethod);
        bool notFound ;
        if( FindMethodInstanceHandler != null )
        {
            Result.Code = Borland.Delphi.TObjectHelper.MethodAddress(Borland.Delphi.Units.System.GetObjectClassInfo(Root), MethodName );
            Result.Data = Root ;
            notFound = Result.Code == null ;
            FindMethodInstanceHandler(this, MethodName, ref Result, ref
            notFound );
        }
        else
        {
            notFound = true ;
        }

        if( notFound )
        {
            Result.Data = Root ;
            Result.Code = FindMethod(Root, MethodName );
        }

        return Result ;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal virtual MemberInfo FindMethod(
       System.ComponentModel.Component Root,
       [In] 
    string MethodName
    )
    {
        MemberInfo Result ;
        bool notFound ;
        Result = Borland.Delphi.TObjectHelper.MethodAddress(Borland.Delphi.Units.System.GetObjectClassInfo(Root), MethodName );
        notFound = Result == null ;
        if( FindMethodHandler != null )
        {
            FindMethodHandler(this, MethodName, ref Result, ref
            notFound );
        }

        if( notFound )
        {
            Borland.Vcl.Units.Classes.ThrowDefaultReadError();
        }

        return Result ;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal virtual void SetName(
       System.ComponentModel.Component Component,
       ref string Name
    )
    {
        if( SetNameHandler != null )
        {
            SetNameHandler(this, Component, ref Name );
        }

        (Borland.Delphi.Units.System.ObjectAsHelper(Component, typeof(TComponentHelper)) as IVclComponent).set_Name(Name) ;
    }

    /// <summary>
    /// <para>
    /// Read and assign object property.
    /// </para>
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal void ReadProperty(
       MarshalByRefObject AInstance
    )
    {
        Bindings.SessionHandle handle = default(Bindings.SessionHandle);
        handle.Owner = AInstance;
        try
        {
            // Get the symbol
            handle.Token = ReadStr() ;
            try
            {
                int position = 1 ;
                string token = handle.Token;
                int length = (token != null ? token.Length : 0);
                MarshalByRefObject instance = handle.Owner;
                MemberInfo propInfo ;
                // The symbol may be an instance path (eg: Interface.Button.Caption):
                // search each instance for the next symbol
                HandleExceptions = true;
                while ( true )
                {
                    int start = position ;
                    while( position <= length && handle.Token[position - 1] != '.' )
                    {
                        position++ ;
                    }

                    CurrentPropName = Borland.Delphi.Units.System.CopyStringPart( handle.Token, start, position - start );
                    if( position > length )
                    {
                        break;
                    }

                    propInfo = Borland.Vcl.Units.TypInfo.GetPropInfo(Borland.Delphi.TObjectHelper.ClassType(instance), CurrentPropName, default(TTypeKinds) );
                    if( propInfo == null )
                    {
                        PropertyError(CurrentPropName );
                    }

                    object nested = null;
                    if( TTypeInfoHelper.Kind(TPropInfoHelper.PropType(propInfo)) == TTypeKind.tkClass )
                    {
                        nested = Borland.Vcl.Units.TypInfo.GetObjectProp(instance, propInfo, 
                        null );
                    }

                    // The instance was not found
                    if( ! (nested is MarshalByRefObject ) )
                    {
                        PropertyNotFound(this);
                    }

                    instance = nested as MarshalByRefObject ;
                    position++ ;
                }

                propInfo = Borland.Vcl.Units.TypInfo.GetPropInfo(Borland.Delphi.TObjectHelper.ClassType(instance), CurrentPropName, default(TTypeKinds) );
                if( propInfo != null )
                {
                    ReadPropValue(instance, propInfo );
                }
                else
                {
                    HandleExceptions = false;
                    (Borland.Delphi.Units.System.ObjectAsHelper(instance, typeof(TPersistentHelper)) as IPersistentComponent).DefineProperties(this);
                    HandleExceptions = true;
                    if( Borland.Delphi.Units.System.CompareStrings(CurrentPropName, "") != 0 )
                    {
                        PropertyError(CurrentPropName );
                    }
                }

            }
            catch( Exception propertyFailure )
            {
                Borland.Delphi.Units.System.ExceptionObject = propertyFailure;
                RaisePropertyException( ref handle, propertyFailure );
                Borland.Delphi.Units.System.ExceptionObject = null;
            }

        }
        catch( Exception readFailure )
        {
            Borland.Delphi.Units.System.ExceptionObject = readFailure;
            if( ! HandleExceptions || ! (Error(readFailure.Message )) )
            {
                throw ;
            }

            Borland.Delphi.Units.System.ExceptionObject = null;
        }
    }

    /// <summary>
    /// <para>
    /// Read and assign object property.
    /// </para>
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal void ReadPropValue(
       MarshalByRefObject Instance,
       MemberInfo PropInfo
    )
    {
        App.Reflection.ReflectedMember target = default(App.Reflection.ReflectedMember);
        target.Member = PropInfo;
        target.Owner = Instance;
        // Loading into a read-only property is only allowed for sub-components
        if( !Borland.Vcl.Units.TypInfo.CanWrite(target.Member) )
        {
            if( TTypeInfoHelper.Kind(TPropInfoHelper.PropType(target.Member)) != TTypeKind.tkClass
                || !(Borland.Vcl.Units.TypInfo.GetObjectProp(target.Owner, target.Member, null ) is System.ComponentModel.Component)
                || (TComponentHelper.get_ComponentStyle(Borland.Vcl.Units.TypInfo.GetObjectProp(target.Owner, target.Member, null ) as System.ComponentModel.Component) & TComponentStyle.csSubComponent) == 0 )
            {
                Borland.Vcl.Units.Classes.ThrowReadError(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.RTLConsts), Strings.ResourceStrings.ResolveString(6014)));
            }

        }

        Type propType = TPropInfoHelper.PropType(target.Member);
        TMethod method ;
        switch ( TTypeInfoHelper.Kind(propType) )
        {
            case TTypeKind.tkInteger :
                // Integer, Char and Enumerations
                if( NextValue() == TValueType.vaIdent )
                {
                    SetIdentProperty( target.Owner, target.Member, ReadIdent() );
                }
                else
                {
                    Borland.Vcl.Units.TypInfo.SetOrdProp(target.Owner, target.Member, ReadInteger() );
                }

                break ;
            case TTypeKind.tkChar :
                Borland.Vcl.Units.TypInfo.SetOrdProp(target.Owner, target.Member, (byte)ReadAnsiChar() );
                break ;
            case TTypeKind.tkWChar :
                Borland.Vcl.Units.TypInfo.SetOrdProp(target.Owner, target.Member, ReadWideChar() );
                break ;
            case TTypeKind.tkEnumeration :
                Borland.Vcl.Units.TypInfo.SetEnumProp(target.Owner, target.Member, ReadIdent() );
                break ;
            case TTypeKind.tkFloat :
                Borland.Vcl.Units.TypInfo.SetFloatProp(target.Owner, target.Member, ReadFloat() );
                break ;
            case TTypeKind.tkLString :
            {
                // String
                AnsiString value = default(AnsiString);
                value.Data = Borland.Delphi.Units.System.StringToBytes(ReadString());
                Borland.Vcl.Units.TypInfo.SetAnsiStrProp(target.Owner, target.Member, value );
                break ;
            }
            case TTypeKind.tkString :
            case TTypeKind.tkWString :
                Borland.Vcl.Units.TypInfo.SetWideStrProp(target.Owner, target.Member, ReadWideString() );
                break ;
            case TTypeKind.tkSet :
                // Set
                Borland.Vcl.Units.TypInfo.SetSetProp(target.Owner, target.Member, ReadSetAsText(propType ) );
                break ;
            case TTypeKind.tkClass :
                // Class
                switch ( NextValue() )
                {
                    case TValueType.vaNil :
                        ReadValue();
                        Borland.Vcl.Units.TypInfo.SetObjectProp(target.Owner, target.Member, null, true );
                        break ;
                    case TValueType.vaCollection :
                        ReadValue();
                        ReadCollection(Borland.Vcl.Units.TypInfo.GetObjectProp(target.Owner, target.Member, 
                        null ) as TCollection );
                        break ;
                    default:
                        AddObjectFixup(this, target.Owner, target.Member, ReadIdent() );
                        break ;
                }

                break ;
            case TTypeKind.tkMethod :
                // Method
                if( NextValue() == TValueType.vaNil )
                {
                    ReadValue();
                    Borland.Vcl.Units.TypInfo.SetMethodProp(target.Owner, target.Member, 
                    NilMethods.EmptyMethodHolder.NullMethod );
                }
                else
                {
                    method = FindMethodInstance(Root, ReadIdent() );
                    if( method.Code != null )
                    {
                        Borland.Vcl.Units.TypInfo.SetMethodProp(target.Owner, target.Member, 
                        method );
                    }

                }

                break ;
            case TTypeKind.tkVariant :
                // Variant
                ReadVariantProperty( this, ref target );
                break ;
            case TTypeKind.tkInt64 :
                // Int64
                Borland.Vcl.Units.TypInfo.SetInt64Prop(target.Owner, target.Member, ReadInt64() );
                break ;
            case TTypeKind.tkInterface :
                // Interface
                ReadInterfaceProperty( ref target, this );
                break ;
            case TTypeKind.tkUnknown :
                break ;
        }

    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal virtual void ReferenceName(
       ref string Name
    )
    {
        if( ReferenceNameHandler != null )
        {
            ReferenceNameHandler(this, ref Name );
        }

    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal void PropertyError(
       [In] 
    string Name
    )
    {
        SkipValue();
        Borland.Vcl.Units.Classes.ThrowStreamCreateError(Name );
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal void ReadData(
       System.ComponentModel.Component Instance
    )
    {
        if( Fixups == null )
        {
            Fixups = new TList ();
            try
            {
                ReadChildren(Instance );
                ResolveFixups();
            }
            finally
            {
                FreeFixups();
            }

        }
        else
        {
            ReadChildren(Instance );
        }

    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal int ReadSet(
       Type SetType
    )
    {
        int Result ;
        Result = Convert.ToInt32(Borland.Vcl.Units.TypInfo.GetSetValue(SetType, ReadSetAsText(SetType )) );
        return Result ;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal string ReadSetAsText(
       Type SetType
    )
    {
        string Result ;
        TValueType valueType ;
        string name ;
        try
        {
            valueType = ReadValue();
            if( valueType != TValueType.vaSet )
            {
                Borland.Vcl.Units.Classes.ThrowDefaultReadError();
            }

            Result = "";
            do
            {
                name = ReadStr();
                if( Borland.Delphi.Units.System.CompareStrings(name, "") != 0 )
                {
                    Result = string.Concat(Result, Strings.ResourceStrings.ResolveString( 
                    6096 ), name);
                }

            } while ( Borland.Delphi.Units.System.CompareStrings(name, "") != 0 );
        }
        catch( Exception failure ) 
        {
            Borland.Delphi.Units.System.ExceptionObject = failure;
            SkipSetBody();
            throw ;
        }

        return Result ;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal void SetPosition(
       int Value
    )
    {
        stream.Position = Value;
        bufferLength = 0;
        bufferPosition = 0;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal unsafe void SkipBytes(
       int Count
    )
    {
        byte[] scratch = new byte[256] ;
        if( Count > 0 )
        {
            do
            {
                if( Count > sizeof(IntPtr) )
                {
                    Read(ref scratch, sizeof(IntPtr) );
                    Count -= sizeof(IntPtr);
                }
                else
                {
                    Read(ref scratch, Count );
                    Count = 0 ;
                }

            } while ( Count > 0 );
        }

    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal void SkipSetBody(
    )
    {
        while ( Borland.Delphi.Units.System.CompareStrings(ReadStr(), "") != 0 )
        {
        }

    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal void SkipProperty(
    )
    {
        ReadStr();
        SkipValue();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal void SkipComponent(
       bool SkipHeader
    )
    {
        TFilerFlags flags = default(TFilerFlags );
        int childPos = default(int );
        if( SkipHeader )
        {
            ReadPrefix(ref flags, ref childPos );
            ReadStr();
            ReadStr();
        }

        while ( !EndOfList() )
        {
            SkipProperty();
        }

        ReadListEnd();
        while ( !EndOfList() )
        {
            SkipComponent(true );
        }

        ReadListEnd();
    }

    #endregion ~] Protected Methods [

    #region ] Protected Properties [

    /// <summary>
    /// <para>
    /// Property symbol name.
    /// </para>
    /// </summary>
    protected internal string PropName
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            string Result ;
            Result = CurrentPropName ;
            return Result ;
        }
    }

    /// <summary>
    /// <para>
    /// Exception handler flag.
    /// </para>
    /// </summary>
    protected internal bool CanHandleExceptions
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            bool Result ;
            Result =  HandleExceptions;
            return Result ;
        }
    }

    #endregion ~] Protected Properties [

    #region ] Public Methods [

    [MethodImpl(MethodImplOptions.NoInlining)]
    public virtual void Dispose(
    )
    {
        if( ! Disposed_ )
        {
            stream.Seek(bufferLength - bufferPosition, TSeekOrigin.soCurrent);
            Disposed_ = true;
        }
    }

    /// <summary>
    /// <para>
    /// Start explicit references scope.
    /// </para>
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void BeginReferences(
    )
    {
        LoadedComponents = new TList ();
        Fixups = new TList ();
    }

    /// <summary>
    /// <para>
    /// Check properties value type.
    /// </para>
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void CheckValue(
       TValueType Value
    )
    {
        if( ReadValue() != Value )
        {
            bufferLength-- ;
            SkipValue();
            Borland.Vcl.Units.Classes.ThrowDefaultReadError();
        }

    }

    /// <summary>
    /// <para>
    /// Describe custom property.
    /// </para>
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public override void DefineProperty(
       [In] 
    string Name,
       TReaderProc ReadData,
       TWriterProc WriteData,
       bool HasData
    )
    {
        // Avoid possible data duplication (after a user error) by using the
        // first definition.
        if( Borland.Vcl.Units.SysUtils.SameText(Name, CurrentPropName, 
        TLocaleOptions.loInvariantLocale ) && ReadData != null )
        {
            ReadData(this );
            CurrentPropName = "";
        }
    }

    /// <summary>
    /// <para>
    /// Define binary data in U-stream.
    /// </para>
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public override void DefineBinaryProperty(
       [In] 
    string Name,
       TStreamProc ReadData,
       TStreamProc WriteData,
       bool HasData
    )
    {
        TMemoryStream  dataStream;
        int size = default(int );
        if( Borland.Vcl.Units.SysUtils.SameText(Name, CurrentPropName, 
        TLocaleOptions.loInvariantLocale ) && ReadData != null )
        {
            if( ReadValue() != TValueType.vaBinary )
            {
                bufferLength-- ;
                SkipValue();
                HandleExceptions = true;
                Borland.Vcl.Units.Classes.ThrowDefaultReadError();
            }

            dataStream = new TMemoryStream () ;
            try
            {
                // First the count, which cannot exceed the data left in the stream
                Read(ref size, 4 );
                if( size < 0 || size > stream.Size - stream.Position + (bufferPosition - bufferLength) )
                {
                    Borland.Vcl.Units.Classes.ThrowDefaultReadError();
                }

                dataStream.SetSize(size );
                // Then the contents of the blob
                byte[] memory = dataStream.Memory;
                Read(ref memory, size );
                HandleExceptions = true;
                ReadData(dataStream );
            }
            finally
            {
                dataStream.Free();
            }

            CurrentPropName = "";
        }

    }

    /// <summary>
    /// <para>
    /// Determine end of list.
    /// </para>
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public bool EndOfList(
    )
    {
        bool Result ;
        Result = ReadValue() == TValueType.vaNull;
        bufferLength-- ;
        return Result ;
    }

    /// <summary>
    /// <para>
    /// Finish explicit references scope.
    /// </para>
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void EndReferences(
    )
    {
        FreeFixups();
        LoadedComponents.Free();
        LoadedComponents = null ;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void FixupReferences(
    )
    {
        ResolveFixups();
        Borland.Vcl.Units.Classes.GlobalFixupReferences();
        int lastIndex = LoadedComponents.Count - 1;
        for( int index = 0; index <= lastIndex; index++ )
        {
            (Borland.Delphi.Units.System.ObjectAsHelper(LoadedComponents[index] as System.ComponentModel.Component, typeof(TComponentHelper)) as IVclComponent).Loaded();
        }

    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public override void FlushBuffer(
    )
    {
        stream.Position = Position;
        bufferLength = 0;
        bufferPosition = 0;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public TValueType NextValue(
    )
    {
        TValueType Result ;
        Result = ReadValue();
        bufferLength-- ;
        return Result ;
    }

    /// <summary>
    /// <para>
    /// Read data in buffer.
    /// </para>
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void Read(
       ref byte[] Buffer,
       int Offset,
       int Count
    )
    {
        int available ;
        if( Count > 0 )
        {
            do
            {
                available = bufferPosition - bufferLength;
                if( available <= 0 )
                {
                    FillBuffer(0, 
                    true );
                    available = bufferPosition;
                }

                if( available > Count )
                {
                    available = Count ;
                }

                Array.Copy(buffer,
                bufferLength, Buffer, Offset, available );
                Count -= available ;
                Offset += available ;
                bufferLength += available ;
            } while ( Count > 0 );
        }

    }

    /// <summary>
    /// <para>
    /// Read data in buffer.
    /// </para>
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void Read(
       ref byte[] Buffer,
       int Count
    )
    {
        Read(ref Buffer, 0, 
        Count );
    }

    /// <summary>
    /// <para>
    /// Read data.
    /// </para>
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void Read(
       ref byte Buffer,
       [DefaultParameterValue(1)]
    int Count
    )
    {
        Buffer = 0 ;
        EnsureBytes(Count );
        if( Count >= 1 )
        {
            Buffer = buffer[bufferLength];
        }

        bufferLength += Count ;
    }

    /// <summary>
    /// <para>
    /// Read data. This method assumes little endian order for storing Unicode charset.
    /// </para>
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void Read(
       ref char Buffer,
       [DefaultParameterValue(2)]
    int Count
    )
    {
        Buffer = '\0';
        EnsureBytes(Count );
        if( Count == 1 )
        {
            Buffer = (char)buffer[bufferLength];
        }
        else if( Count >= 2 )
        {
            Buffer = (char)(buffer[bufferLength] | buffer[bufferLength + 1] << 
            8);
        }

        bufferLength += Count ;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void Read(
       ref AnsiChar Buffer,
       [DefaultParameterValue(1)]
    int Count
    )
    {
        Buffer = default(AnsiChar) ;
        EnsureBytes(Count );
        if( Count >= 1 )
        {
            Buffer = (AnsiChar)buffer[bufferLength];
        }

        bufferLength += Count ;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void Read(
       ref sbyte Buffer,
       [DefaultParameterValue(1)]
    int Count
    )
    {
        Buffer = 0 ;
        EnsureBytes(Count );
        if( Count > 0 )
        {
            Buffer = (sbyte)buffer[bufferLength];
            if( Count > 1 )
            {
                Buffer = (sbyte)(Buffer | (sbyte)(buffer[bufferLength + 1] << 
                8));
            }

        }

        bufferLength += Count ;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void Read(
       ref short Buffer,
       [DefaultParameterValue(2)]
    int Count
    )
    {
        // This method assumes little endian
        Buffer = 0 ;
        EnsureBytes(Count );
        if( Count > 0 )
        {
            Buffer = buffer[bufferLength];
            if( Count > 1 )
            {
                Buffer = (short)(Buffer | buffer[bufferLength + 1] << 8);
            }

        }

        bufferLength += Count ;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void Read(
       ref ushort Buffer,
       [DefaultParameterValue(2)]
    int Count
    )
    {
        Buffer = 0 ;
        EnsureBytes(Count );
        if( Count > 0 )
        {
            Buffer = buffer[bufferLength];
            if( Count > 1 )
            {
                Buffer = (ushort)(Buffer | buffer[bufferLength + 1] << 
                8);
            }

        }

        bufferLength += Count ;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void Read(
       ref int Buffer,
       [DefaultParameterValue(4)]
    int Count
    )
    {
        Buffer = 0 ;
        EnsureBytes(Count );
        if( Count > 0 )
        {
            Buffer = buffer[bufferLength];
            if( Count > 1 )
            {
                Buffer = Buffer | buffer[bufferLength + 1] << 
                8;
                if( Count > 2 )
                {
                    Buffer = Buffer | buffer[bufferLength + 2] << 
                    16;
                    if( Count > 3 )
                    {
                        Buffer = Buffer | buffer[bufferLength + 3] << 
                        24;
                    }

                }

            }

        }

        bufferLength += Count ;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void Read(
       ref uint Buffer,
       [DefaultParameterValue(4)]
    int Count
    )
    {
        Buffer = 0 ;
        EnsureBytes(Count );
        if( Count > 0 )
        {
            Buffer = buffer[bufferLength];
            if( Count > 1 )
            {
                Buffer = Buffer | (uint)buffer[bufferLength + 1] << 
                8;
                if( Count > 2 )
                {
                    Buffer = Buffer | (uint)buffer[bufferLength + 2] << 
                    16;
                    if( Count > 3 )
                    {
                        Buffer = Buffer | (uint)buffer[bufferLength + 3] << 
                        24;
                    }

                }

            }

        }

        bufferLength += Count ;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void Read(
       ref long Buffer,
       [DefaultParameterValue(8)]
    int Count
    )
    {
        Buffer = 0 ;
        EnsureBytes(Count );
        if( Count > 0 )
        {
            Buffer = buffer[bufferLength];
            if( Count > 1 )
            {
                Buffer = Buffer | (long)buffer[bufferLength + 1] << 
                8;
                if( Count > 2 )
                {
                    Buffer = Buffer | (long)buffer[bufferLength + 2] << 
                    16;
                    if( Count > 3 )
                    {
                        Buffer = Buffer | (long)buffer[bufferLength + 3] << 
                        24;
                        if( Count > 4 )
                        {
                            Buffer = Buffer | (long)buffer[bufferLength + 4] << 
                            32;
                            if( Count > 5 )
                            {
                                Buffer = Buffer | (long)buffer[bufferLength + 5] << 
                                40;
                                if( Count > 6 )
                                {
                                    Buffer = Buffer | (long)buffer[bufferLength + 6] << 
                                    48;
                                    if( Count > 7 )
                                    {
                                        Buffer = Buffer | (long)buffer[bufferLength + 7] << 
                                        56;
                                    }

                                }

                            }

                        }

                    }

                }

            }

        }

        bufferLength += Count ;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void Read(
       ref ulong Buffer,
       [DefaultParameterValue(8)]
    int Count
    )
    {
        Buffer = 0 ;
        EnsureBytes(Count );
        if( Count > 0 )
        {
            Buffer = buffer[bufferLength];
            if( Count > 1 )
            {
                Buffer = Buffer | (ulong)buffer[bufferLength + 1] << 
                8;
                if( Count > 2 )
                {
                    Buffer = Buffer | (ulong)buffer[bufferLength + 2] << 
                    16;
                    if( Count > 3 )
                    {
                        Buffer = Buffer | (ulong)buffer[bufferLength + 3] << 
                        24;
                        if( Count > 4 )
                        {
                            Buffer = Buffer | (ulong)buffer[bufferLength + 4] << 
                            32;
                            if( Count > 5 )
                            {
                                Buffer = Buffer | (ulong)buffer[bufferLength + 5] << 
                                40;
                                if( Count > 6 )
                                {
                                    Buffer = Buffer | (ulong)buffer[bufferLength + 6] << 
                                    48;
                                    if( Count > 7 )
                                    {
                                        Buffer = Buffer | (ulong)buffer[bufferLength + 7] << 
                                        56;
                                    }

                                }

                            }

                        }

                    }

                }

            }

        }

        bufferLength += Count ;
    }

    /// <summary>
    /// <para>
    /// Read data.
    /// </para>
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void Read(
       ref float Buffer,
       [DefaultParameterValue(4)]
    int Count
    )
    {
        Buffer = 0f;
        EnsureBytes(Count );
        if( Count >= 4 )
        {
            Buffer = BitConverter.ToSingle(buffer, bufferLength);
        }

        bufferLength += Count ;
    }

    /// <summary>
    /// <para>
    /// Read data.
    /// </para>
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void Read(
       ref double Buffer,
       [DefaultParameterValue(8)]
    int Count
    )
    {
        byte[] extended = new byte[10] ;
        Buffer = 0d;
        EnsureBytes(Count );
        if( Count >= 10 )
        {
            Read(ref extended, 10 );
            Buffer = Borland.Delphi.Units.System.ExtendedAsBytesToDouble(extended);
            bufferLength += Count - 10 ;
        }
        else
        {
            if( Count >= 8 )
            {
                Buffer = BitConverter.ToDouble(buffer, bufferLength);
            }
            else if( Count >= 4 )
            {
                Buffer = BitConverter.ToSingle(buffer, bufferLength);
            }

            bufferLength += Count ;
        }

    }

    /// <summary>
    /// <para>
    /// Read bool.
    /// </para>
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public bool ReadBoolean(
    )
    {
        bool Result ;
        Result = ReadValue() == TValueType.vaTrue;
        return Result ;
    }

    /// <summary>
    /// <para>
    /// Read char.
    /// </para>
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public char ReadChar(
    )
    {
        char Result ;
        Result = ReadWideChar();
        return Result ;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public AnsiChar ReadAnsiChar(
    )
    {
        AnsiChar Result ;
        string text = ReadString();
        if( (text != null ? text.Length : 0) > 1 )
        {
            Borland.Vcl.Units.Classes.ThrowDefaultReadError();
        }

        Result = (AnsiChar)(byte)text[0];
        return Result ;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public char ReadWideChar(
    )
    {
        char Result ;
        string text = ReadString();
        if( (text != null ? text.Length : 0) > 1 )
        {
            Borland.Vcl.Units.Classes.ThrowDefaultReadError();
        }

        Result = text[0];
        return Result ;
    }

    /// <summary>
    /// <para>
    /// Read collection.
    /// </para>
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void ReadCollection(
       TCollection Collection
    )
    {
        Collection.BeginUpdate();
        try
        {
            if( ! EndOfList() )
            {
                Collection.Clear();
            }

            while ( !EndOfList() )
            {
                MarshalByRefObject item ;
                TValueType valueType = NextValue();
                // Skip the stored item index
                if( valueType >= TValueType.vaInt8 && valueType <= TValueType.vaInt32 )
                {
                    ReadInteger();
                }

                item = Collection.Add() ;
                ReadListBegin();
                while ( !EndOfList() )
                {
                    ReadProperty(item );
                }

                ReadListEnd();
            }

            ReadListEnd();
        }
        finally
        {
            Collection.EndUpdate();
        }

    }

    /// <summary>
    /// <para>
    /// Read a component object header and create a component instance.
    /// </para>
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public System.ComponentModel.Component ReadComponent(
       System.ComponentModel.Component Component
    )
    {
        ComponentSets.ComponentSet state = default(ComponentSets.ComponentSet);
        int childPos = default(int );
        state.Owner = Component;
        ReadPrefix(ref state.Flags, ref childPos );
        state.Name = ReadStr();
        state.Caption = ReadStr();
        System.ComponentModel.Component savedParent = Parent;
        System.ComponentModel.Component savedLookupRoot = lookupRootComponent;
        try
        {
            // Find (or create) component we are working with
            state.Parent = state.Owner;
            if( state.Parent == null )
            {
                if( (state.Flags & TFilerFlags.ffInherited) != 0 )
                {
                    FindInheritedComponent(this, ref state );
                }
                else
                {
                    CreateNewComponent( ref state, this );
                }
            }

            if( state.Parent != null )
            {
                try
                {
                    GatherSubComponents( ref state, state.Parent );
                    TComponentHelper.set_FComponentState(state.Parent, TComponentHelper.get_FComponentState(state.Parent) | TComponentState.csLoading);
                    // Load the properties for the instance (or create/find nested children)
                    SetSubComponentState( ref state, TComponentState.csLoading, 
                    true );
                    if( (state.Flags & TFilerFlags.ffInherited) == 0 )
                    {
                        InitNewComponent(this, ref state );
                    }

                    // The instance creation may have failed without raising an exception
                    if( state.Parent == null )
                    {
                        Borland.Delphi.Units.System.ExceptionObject = null;
                        return null;
                    }

                    if( (TComponentHelper.get_ComponentState(state.Parent) & TComponentState.csInline) != 0 )
                    {
                        lookupRootComponent = state.Parent;
                    }

                    TComponentHelper.set_FComponentState(state.Parent, TComponentHelper.get_FComponentState(state.Parent) | TComponentState.csReading);
                    // and then read its children (if any)
                    SetSubComponentState( ref state, TComponentState.csReading, 
                    true );
                    ( Borland.Delphi.Units.System.ObjectAsHelper(state.Parent, typeof(TComponentHelper)) as IVclComponent ).ReadState(this );
                    TComponentHelper.set_FComponentState(state.Parent, TComponentHelper.get_FComponentState(state.Parent) & ~TComponentState.csReading);
                    SetSubComponentState( ref state, TComponentState.csReading,
                    false );
                    if( (state.Flags & TFilerFlags.ffChildPos) != 0 )
                    {
                        (Borland.Delphi.Units.System.ObjectAsHelper(Parent, typeof(TComponentHelper)) as IVclComponent).SetChildOrder(state.Parent, childPos );
                    }

                    if( ((state.Flags & TFilerFlags.ffInherited) != 0 || (TComponentHelper.get_ComponentState(state.Parent) & 
                    TComponentState.csInline) != 0 ) )
                    {
                        if( LoadedComponents.IndexOf(state.Parent ) < 0 )
                        {
                            AddSubComponentsToLoaded(this, ref state, state.Parent );
                            LoadedComponents.Add(state.Parent );
                        }

                    }
                    else
                    {
                        AddSubComponentsToLoaded(this, ref state, state.Parent );
                        LoadedComponents.Add(state.Parent );
                    }
                }
                catch( Exception failure )
                {
                    Borland.Delphi.Units.System.ExceptionObject = failure;
                    if( ShouldFreeComponent( ref state ) )
                    {
                        Borland.Delphi.TObjectHelper.Free(state.Parent);
                    }

                    throw ;
                }

            }

        }
        finally
        {
            Parent = savedParent;
            lookupRootComponent = savedLookupRoot;
        }

        return state.Parent ;
    }

    /// <summary>
    /// <para>
    /// Read components stored in stream.
    /// </para>
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void ReadComponents(
       System.ComponentModel.Component AOwner,
       System.ComponentModel.Component AParent,
       TReadComponentsProc Proc
    )
    {
        Root = AOwner;
        Owner = AOwner;
        Parent = AParent;
        BeginReferences();
        try
        {
            // Search in package list for the root
            RootClassFinder = new TClassFinder(Borland.Delphi.TObjectHelper.ClassType(AOwner), true );
            try
            {
                while ( !EndOfList() )
                {
                    ReadSignature();
                    System.ComponentModel.Component component = ReadComponent(null);
                    if( Proc != null )
                    {
                        Proc(component );
                    }
                }

                ReadListEnd();
                // Resolve references
                FixupReferences();
            }
            finally
            {
                object finder = RootClassFinder;
                Borland.Vcl.Units.SysUtils.FreeAndNil(ref finder );
                RootClassFinder = finder as TClassFinder ;
            }
        }
        finally
        {
            EndReferences();
        }

    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [return: Extended]
    public double ReadFloat(
    )
    {
        double Result ;
        // Extended value?
        if( NextValue() == TValueType.vaExtended )
        {
            ReadValue();
            byte[] extended = new byte[10];
            Read(ref extended, 10 );
            Result = Borland.Delphi.Units.System.ExtendedAsBytesToDouble(extended);
        }
        else
        {
            // Double value?
            Result = ReadDouble();
        }

        return Result ;
    }

    /// <summary>
    /// <para>
    /// Read single data value.
    /// </para>
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public float ReadSingle(
    )
    {
        float Result = default(float );
        if( NextValue() == TValueType.vaSingle )
        {
            ReadValue();
            Read(ref Result, 4 );
        }
        else
        {
            // Integer value?
            Result = ReadInt64() ;
        }

        return Result ;
    }

    /// <summary>
    /// <para>
    /// Read double data value.
    /// </para>
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public double ReadDouble(
    )
    {
        double Result = default(double );
        if( NextValue() == TValueType.vaDouble )
        {
            ReadValue();
            Read(ref Result, 
            8 );
        }
        else
        {
            // Single value?
            Result = ReadSingle();
        }

        return Result ;
    }

    /// <summary>
    /// <para>
    /// Read currency data value.
    /// </para>
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public Currency ReadCurrency(
    )
    {
        Currency Result ;
        long value = default(long );
        if( NextValue() == TValueType.vaCurrency )
        {
            ReadValue();
            Read(ref value, 8 );
            Result = Currency.FromOACurrency(value);
        }
        else
        {
            Result = (Currency)ReadFloat();
        }

        return Result ;
    }

    /// <summary>
    /// <para>
    /// Read date/time data value.
    /// </para>
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public TDateTime ReadDate(
    )
    {
        TDateTime Result ;
        double value = default(double );
        if( NextValue() == TValueType.vaDate )
        {
            ReadValue();
            Read(ref value, 8 );
            Result = TDateTime.FromOADate(value);
        }
        else
        {
            Result = (TDateTime)ReadFloat();
        }

        return Result ;
    }

    /// <summary>
    /// <para>
    /// Read symbol name.
    /// </para>
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public string ReadIdent(
    )
    {
        string Result = default(string );
        switch ( ReadValue() )
        {
            case TValueType.vaIdent :
                Result = ReadStr();
                break ;
            case TValueType.vaFalse :
                Result = Strings.ResourceStrings.ResolveString( 6102 );
                break ;
            case TValueType.vaTrue :
                Result = Strings.ResourceStrings.ResolveString( 6116 );
                break ;
            case TValueType.vaNil :
                Result = Strings.ResourceStrings.ResolveString( 6128 );
                break ;
            case TValueType.vaNull :
                Result = Strings.ResourceStrings.ResolveString( 6138 );
                break ;
            default:
                Borland.Vcl.Units.Classes.ThrowDefaultReadError();
                break ;
        }

        return Result ;
    }

    /// <summary>
    /// <para>
    /// Read U32 integer.
    /// </para>
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public int ReadInteger(
    )
    {
        int Result ;
        switch ( ReadValue() )
        {
            case TValueType.vaInt8 :
                EnsureBytes( 1 );
                Result = (sbyte)buffer[bufferLength];
                bufferLength++ ;
                break ;
            case TValueType.vaInt16 :
                EnsureBytes( 2 );
                Result = BitConverter.ToInt16(buffer, 
                bufferLength);
                bufferLength += 2 ;
                break ;
            case TValueType.vaInt32 :
                EnsureBytes( 4 );
                Result = BitConverter.ToInt32(buffer, 
                bufferLength);
                bufferLength += 4 ;
                break ;
            default:
                Borland.Vcl.Units.Classes.ThrowDefaultReadError();
                Result = 0 ;
                break ;
        }

        return Result ;
    }

    /// <summary>
    /// <para>
    /// Read S64 integer.
    /// </para>
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public long ReadInt64(
    )
    {
        long Result = default(long );
        if( NextValue() == TValueType.vaInt64 )
        {
            ReadValue();
            Read(ref Result, 
            8 );
        }
        else
        {
            Result = ReadInteger();
        }

        return Result ;
    }

    /// <summary>
    /// <para>
    /// Read and check Begin token.
    /// </para>
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void ReadListBegin(
    )
    {
        CheckValue(TValueType.vaList);
    }

    /// <summary>
    /// <para>
    /// Read and check End token.
    /// </para>
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void ReadListEnd(
    )
    {
        CheckValue(TValueType.vaNull);
    }

    /// <summary>
    /// <para>
    /// Read object prefix.
    /// </para>
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public virtual void ReadPrefix(
       ref TFilerFlags Flags,
       ref int AChildPos
    )
    {
        Flags = default(TFilerFlags);
        if( ((byte)NextValue() & 0xF0) == 0xF0 )
        {
            Flags = (TFilerFlags)(byte)Borland.Delphi.Units.System.ShiftSetBits((uint)((byte)ReadValue() & 0x0F), 1, 0, 1, 0);
            if( (Flags & TFilerFlags.ffChildPos) != 0 )
            {
                AChildPos = ReadInteger();
            }

        }

    }

    /// <summary>
    /// <para>
    /// Read a root component.
    /// </para>
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public System.ComponentModel.Component ReadRootComponent(
       System.ComponentModel.Component Root
    )
    {
        System.ComponentModel.Component Result = null;
        TComponentState state ;
        int childPos = default(int );
        TFilerFlags flags = default(TFilerFlags );
        TList loadingList ;
        ReadSignature();
        System.Threading.LockCookie cookie = Borland.Vcl.Units.Classes.GlobalNameSpace.UpgradeToWriterLock(
        int.MaxValue );
        try
        {
            try
            {
                ReadPrefix(ref flags, ref childPos );
                // If the root is not assigned, set it to the new instance
                if( Root == null )
                {
                    Result = CreateComponent(Borland.Vcl.Units.Classes.FindClass(ReadStr() ), null );
                    (Borland.Delphi.Units.System.ObjectAsHelper(Result, typeof(TComponentHelper)) as IVclComponent).set_Name(ReadStr() );
                }
                else
                {
                    Result = Root;
                    // Skip the class name
                    ReadStr();
                    if( (TComponentHelper.get_ComponentState(Result) & TComponentState.csDesigning) != 0 )
                    {
                        // Design-time roots are not renamed: just skip the name
                        ReadStr();
                    }
                    else
                    {
                        // Set the loading and reading flags, so that linked components
                        // are correctly named
                        state = TComponentHelper.get_ComponentState(Result);
                        state |= TComponentState.csLoading;
                        state |= TComponentState.csReading;
                        TComponentHelper.set_FComponentState(Result, state);
                        (Borland.Delphi.Units.System.ObjectAsHelper(Result, typeof(TComponentHelper)) as IVclComponent).set_Name(MakeUniqueGlobalName(ReadStr() ) );
                    }
                }

                rootComponent = Result;
                // Search in package list for the root
                RootClassFinder = new TClassFinder(Borland.Delphi.TObjectHelper.ClassType(Result), true );
                try
                {
                    lookupRootComponent = Result;
                    loadingList = Borland.Vcl.Units.Classes.GlobalLoadingList;
                    if( loadingList != null )
                    {
                        LoadedComponents = loadingList;
                    }
                    else
                    {
                        LoadedComponents = new TList ();
                    }

                    try
                    {
                        if( LoadedComponents.IndexOf(rootComponent ) < 0 )
                        {
                            LoadedComponents.Add(rootComponent );
                        }

                        OwnerComponent = rootComponent;
                        // Loading and reading flags
                        state = TComponentHelper.get_ComponentState(rootComponent);
                        state |= TComponentState.csLoading;
                        state |= TComponentState.csReading;
                        TComponentHelper.set_FComponentState(rootComponent, state);
                        (Borland.Delphi.Units.System.ObjectAsHelper(rootComponent, typeof(TComponentHelper)) as IVclComponent).ReadState(this
                        );
                        state = TComponentHelper.get_ComponentState(rootComponent);
                        state &= ~TComponentState.csReading;
                        TComponentHelper.set_FComponentState(rootComponent, state);
                        if( loadingList == null )
                        {
                            int lastIndex = LoadedComponents.Count - 1;
                            for( int index = 0; index <= lastIndex; index++ )
                            {
                                (Borland.Delphi.Units.System.ObjectAsHelper(LoadedComponents[index] as System.ComponentModel.Component, typeof(TComponentHelper)) as IVclComponent).Loaded();
                            }

                        }

                    }
                    finally
                    {
                        if( loadingList == null )
                        {
                            LoadedComponents.Free();
                        }

                        LoadedComponents = null;
                    }
                }
                finally
                {
                    object finder = RootClassFinder;
                    Borland.Vcl.Units.SysUtils.FreeAndNil(ref finder );
                    RootClassFinder = finder as TClassFinder ;
                }

                while ( true )
                {
                    try
                    {
                        Borland.Vcl.Units.Classes.GlobalFixupReferences();
                        Borland.Delphi.Units.System.ExceptionObject = null;
                        break;
                    }
                    catch( Exception fixupFailure )
                    {
                        Borland.Delphi.Units.System.ExceptionObject = fixupFailure;
                        if( ! (Error(fixupFailure.Message )) )
                        {
                            throw;
                        }

                        Borland.Delphi.Units.System.ExceptionObject = null;
                    }
                }

            }
            catch( Exception failure )
            {
                Borland.Delphi.Units.System.ExceptionObject = failure;
                Borland.Vcl.Units.Classes.RemoveFixupReferences(Root, "" );
                if( Root == null )
                {
                    Borland.Delphi.TObjectHelper.Free(Result);
                }

                throw ;
            }

        }
        finally
        {
            Borland.Vcl.Units.Classes.GlobalNameSpace.DowngradeFromWriterLock(ref
            cookie );
        }

        return Result ;
    }

    /// <summary>
    /// <para>
    /// Read and verify 4-byte signature.
    /// </para>
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void ReadSignature(
    )
    {
        int signature = default(int );
        Read(ref signature, 4 );
        // 'TPF0'
        if( signature != 809914452 )
        {
            Borland.Vcl.Units.Classes.ThrowReadError(Borland.Delphi.Units.System.LoadResStringForType(
            typeof(Borland.Vcl.Units.RTLConsts), Strings.ResourceStrings.ResolveString(6150)));
        }

    }

    /// <summary>
    /// <para>
    /// Read symbol string property data value.
    /// </para>
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public string ReadStr(
    )
    {
        string Result ;
        byte length = default(byte);
        Read(ref length, 1 );
        EnsureBytes(length );
        Result = Borland.Delphi.Units.System.AnsiEncoding.GetString(buffer, bufferLength, length);
        bufferLength += length ;
        return Result ;
    }

    /// <summary>
    /// <para>
    /// Read string.
    /// </para>
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public string ReadString(
    )
    {
        string Result ;
        int length ;
        TValueType valueType = NextValue();
        if( valueType == TValueType.vaWString || valueType == TValueType.vaUTF8String )
        {
            Result = ReadWideString();
        }
        else
        {
            length = 0;
            switch ( ReadValue() )
            {
                case TValueType.vaString :
                    Read(ref length, 1 );
                    break ;
                case TValueType.vaLString :
                    Read(ref length, 4 );
                    break ;
                default:
                    Borland.Vcl.Units.Classes.ThrowDefaultReadError();
                    break ;
            }

            EnsureBytes(length );
            Result = Borland.Delphi.Units.System.AnsiEncoding.GetString(buffer, bufferLength, length);
            bufferLength += length ;
        }

        return Result ;
    }

    /// <summary>
    /// <para>
    /// Read unicode string.
    /// </para>
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public string ReadWideString(
    )
    {
        string Result = default(string );
        int count = 0;
        TValueType valueType = NextValue();
        if( valueType == TValueType.vaString || valueType == TValueType.vaLString )
        {
            Result = ReadString();
        }
        else
        {
            switch ( ReadValue() )
            {
                case TValueType.vaWString :
                    Read(ref count, 4 );
                    if( count < 0 || count > int.MaxValue >> 1 )
                    {
                        Borland.Vcl.Units.Classes.ThrowDefaultReadError();
                    }

                    EnsureBytes(count << 1 );
                    StringBuilder builder = new StringBuilder();
                    for( int index = 0; index < count; index++ )
                    {
                        int offset = bufferLength + (index << 1) ;
                        builder.Append((char)(buffer[offset] | buffer[offset + 1] << 8) ) ;
                    }

                    Result = builder.ToString();
                    bufferLength += count << 1 ;
                    break ;
                case TValueType.vaUTF8String :
                    Read(ref count, 4 );
                    EnsureBytes(count );
                    Result = Encoding.UTF8.GetString(buffer, bufferLength, count);
                    bufferLength += count ;
                    break ;
                default:
                    Borland.Vcl.Units.Classes.ThrowDefaultReadError();
                    break ;
            }

        }

        return Result ;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public TValueType ReadValue(
    )
    {
        TValueType Result ;
        EnsureBytes( 1 );
        Result = (TValueType)buffer[bufferLength];
        bufferLength++ ;
        return Result ;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [return: Variant]
    public object ReadVariant(
    )
    {
        object Result = default(object );
        TValueType valueType = NextValue();
        switch ( valueType )
        {
            case TValueType.vaNull :
            case TValueType.vaNil :
                if( ReadValue() != TValueType.vaNil )
                {
                    Result = Borland.Vcl.Units.Variants.Null();
                }

                break ;
            case TValueType.vaInt8 :
                Result = VariantHelper.op_Implicit((sbyte)ReadInteger()
                );
                break ;
            case TValueType.vaInt16 :
                Result = VariantHelper.op_Implicit((short)ReadInteger()
                );
                break ;
            case TValueType.vaInt32 :
                Result = VariantHelper.op_Implicit(ReadInteger()
                );
                break ;
            case TValueType.vaExtended :
                Result = VariantHelper.op_Implicit(ReadFloat()
                );
                break ;
            case TValueType.vaString :
            case TValueType.vaLString :
                Result = VariantHelper.op_Implicit(ReadString()
                );
                break ;
            case TValueType.vaFalse :
            case TValueType.vaTrue :
                Result = VariantHelper.op_Implicit(ReadBoolean()
                );
                break ;
            case TValueType.vaSingle :
                Result = VariantHelper.op_Implicit(ReadSingle()
                );
                break ;
            case TValueType.vaCurrency :
                Result = VariantHelper.op_Implicit(ReadCurrency()
                );
                break ;
            case TValueType.vaDate :
                Result = VariantHelper.op_Implicit(ReadDate()
                );
                break ;
            case TValueType.vaWString :
            case TValueType.vaUTF8String :
                Result = VariantHelper.op_Implicit(ReadWideString()
                );
                break ;
            case TValueType.vaInt64 :
                Result = VariantHelper.op_Implicit(ReadInt64()
                );
                break ;
            case TValueType.vaDouble :
                Result = VariantHelper.op_Implicit(ReadDouble()
                );
                break ;
            default:
                // Lists, symbols, binary data, sets and collections are not stored by variants
                throw new EReadError(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.RTLConsts),
                Strings.ResourceStrings.ResolveString(6224)));
        }

        return Result ;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void CopyValue(
       TWriter Writer
    )
    {
        global::WriterHolder holder = default(global::WriterHolder);
        holder.Writer = Writer;
        switch ( NextValue() )
        {
            case TValueType.vaNull :
            case TValueType.vaFalse :
            case TValueType.vaTrue :
            case TValueType.vaNil :
                holder.Writer.WriteValue(ReadValue() );
                break ;
            case TValueType.vaList :
            case TValueType.vaCollection :
                CopyList( this, ref holder );
                break ;
            case TValueType.vaInt8 :
            case TValueType.vaInt16 :
            case TValueType.vaInt32 :
                holder.Writer.WriteInteger(ReadInteger() );
                break ;
            case TValueType.vaExtended :
                holder.Writer.WriteFloat(ReadFloat() );
                break ;
            case TValueType.vaString :
                holder.Writer.WriteString(ReadString() );
                break ;
            case TValueType.vaIdent :
                holder.Writer.WriteIdent(ReadIdent() );
                break ;
            case TValueType.vaBinary :
            case TValueType.vaLString :
            case TValueType.vaUTF8String :
                CopyBinary( this, ref holder, 1 );
                break ;
            case TValueType.vaWString :
                CopyBinary( this, ref holder, 2 );
                break ;
            case TValueType.vaSet :
                CopySet( this, ref holder );
                break ;
            case TValueType.vaSingle :
                holder.Writer.WriteSingle(ReadSingle() );
                break ;
            case TValueType.vaCurrency :
                holder.Writer.WriteCurrency(ReadCurrency() );
                break ;
            case TValueType.vaDate :
                holder.Writer.WriteDate(ReadDate() );
                break ;
            case TValueType.vaInt64 :
                holder.Writer.WriteInt64(ReadInt64() );
                break ;
            case TValueType.vaDouble :
                holder.Writer.WriteDouble(ReadDouble() );
                break ;
        }

    }

    /// <summary>
    /// <para>
    /// Skip data if need.
    /// </para>
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void SkipValue(
    )
    {
        switch ( ReadValue() )
        {
            case TValueType.vaList :
                SkipList( this );
                break ;
            case TValueType.vaInt8 :
                SkipBytes( 1 );
                break ;
            case TValueType.vaInt16 :
                SkipBytes( 2 );
                break ;
            case TValueType.vaInt32 :
                SkipBytes( 4 );
                break ;
            case TValueType.vaExtended :
                SkipBytes( 10 );
                break ;
            case TValueType.vaString :
            case TValueType.vaIdent :
                ReadStr();
                break ;
            case TValueType.vaBinary :
                SkipBinary( this, 1 );
                break ;
            case TValueType.vaSet :
                SkipSetBody();
                break ;
            case TValueType.vaLString :
                SkipBinary( this, 1 );
                break ;
            case TValueType.vaCollection :
                SkipCollection( this );
                break ;
            case TValueType.vaSingle :
                SkipBytes( 4 );
                break ;
            case TValueType.vaCurrency :
                SkipBytes( 8 );
                break ;
            case TValueType.vaDate :
                SkipBytes( 8 );
                break ;
            case TValueType.vaWString :
                SkipBinary( this, 2 );
                break ;
            case TValueType.vaInt64 :
                SkipBytes( 8 );
                break ;
            case TValueType.vaUTF8String :
                SkipBinary( this, 1 );
                break ;
            case TValueType.vaDouble :
                SkipBytes( 8 );
                break ;
        }

    }

    #endregion ~] Public Methods [

    #region ] Public Properties [

    /// <summary>
    /// <para>
    /// Owner of all the components in streams.
    /// </para>
    /// </summary>
    [Browsable(false)]
    public System.ComponentModel.Component Owner
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            System.ComponentModel.Component Result ;
            Result = OwnerComponent ;
            return Result ;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        set
        {
            OwnerComponent = value ;
        } // Owner
    }

    /// <summary>
    /// <para>
    /// Default parent component (transient).
    /// </para>
    /// </summary>
    [Browsable(false)]
    public System.ComponentModel.Component Parent
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            System.ComponentModel.Component Result ;
            Result = ParentComponent ;
            return Result ;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        set
        {
            ParentComponent = value ;
        } // Parent
    }

    /// <summary>
    /// <para>
    /// Stream position Get/Set.
    /// </para>
    /// </summary>
    [Browsable(false)]
    public int Position
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            int Result ;
            Result = GetPosition();
            return Result ;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        set
        {
            SetPosition( value );
        } // Position
    }

    /// <summary>
    /// <para>
    /// Event on loading error.
    /// </para>
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
    public TReaderError get_OnError(
    )
    {
        TReaderError Result ;
        Result = ErrorHandler;
        return Result ;
    }

    [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
    public void set_OnError(
       TReaderError Value
    )
    {
        ErrorHandler = Value;
    } // TReaderError

    [Browsable(false)]
    public event TReaderError OnError {
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        add { set_OnError( value ); }
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        remove { if( ErrorHandler == value ) set_OnError( null ); }
    }

    /// <summary>
    /// <para>
    /// Invoked when local method can't be found.
    /// </para>
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
    public TFindMethodEvent get_OnFindMethod(
    )
    {
        TFindMethodEvent Result ;
        Result = FindMethodHandler;
        return Result ;
    }

    [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
    public void set_OnFindMethod(
       TFindMethodEvent Value
    )
    {
        FindMethodHandler = Value;
    } // TFindMethodEvent

    [Browsable(false)]
    public event TFindMethodEvent OnFindMethod {
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        add { set_OnFindMethod( value ); }
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        remove { if( FindMethodHandler == value ) set_OnFindMethod( null ); }
    }

    [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
    public TFindMethodInstanceEvent get_OnFindMethodInstance(
    )
    {
        TFindMethodInstanceEvent Result ;
        Result = FindMethodInstanceHandler;
        return Result ;
    }

    [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
    public void set_OnFindMethodInstance(
       TFindMethodInstanceEvent Value
    )
    {
        FindMethodInstanceHandler = Value;
    } // TFindMethodInstanceEvent

    /// <summary>
    /// <para>
    /// Invoked when local method can't be found.
    /// </para>
    /// </summary>
    [Browsable(false)]
    public event TFindMethodInstanceEvent OnFindMethodInstance {
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        add { set_OnFindMethodInstance( value ); }
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        remove { if( FindMethodInstanceHandler == value ) set_OnFindMethodInstance( null ); }
    }

    [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
    public TSetNameEvent get_OnSetName(
    )
    {
        TSetNameEvent Result ;
        Result = SetNameHandler;
        return Result ;
    }

    [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
    public void set_OnSetName(
       TSetNameEvent Value
    )
    {
        SetNameHandler = Value;
    } // TSetNameEvent

    /// <summary>
    /// <para>
    /// Invoked on component name set.
    /// </para>
    /// </summary>
    [Browsable(false)]
    public event TSetNameEvent OnSetName {
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        add { set_OnSetName( value ); }
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        remove { if( SetNameHandler == value ) set_OnSetName( null ); }
    }

    [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
    public TReferenceNameEvent get_OnReferenceName(
    )
    {
        TReferenceNameEvent Result ;
        Result = ReferenceNameHandler;
        return Result ;
    }

    [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
    public void set_OnReferenceName(
       TReferenceNameEvent Value
    )
    {
        ReferenceNameHandler = Value;
    } // TReferenceNameEvent

    /// <summary>
    /// <para>
    /// Invoked on reference properties loaded.
    /// </para>
    /// </summary>
    [Browsable(false)]
    public event TReferenceNameEvent OnReferenceName {
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        add { set_OnReferenceName( value ); }
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        remove { if( ReferenceNameHandler == value ) set_OnReferenceName( null ); }
    }

    [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
    public TAncestorNotFoundEvent get_OnAncestorNotFound(
    )
    {
        TAncestorNotFoundEvent Result ;
        Result = AncestorNotFoundHandler;
        return Result ;
    }

    [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
    public void set_OnAncestorNotFound(
       TAncestorNotFoundEvent Value
    )
    {
        AncestorNotFoundHandler = Value;
    } // TAncestorNotFoundEvent

    /// <summary>
    /// <para>
    /// Invoked on ancestor property not found.
    /// </para>
    /// </summary>
    [Browsable(false)]
    public event TAncestorNotFoundEvent OnAncestorNotFound {
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        add { set_OnAncestorNotFound( value ); }
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        remove { if( AncestorNotFoundHandler == value ) set_OnAncestorNotFound( null ); }
    }

    [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
    public TCreateComponentEvent get_OnCreateComponent(
    )
    {
        TCreateComponentEvent Result ;
        Result = CreateComponentHandler;
        return Result ;
    }

    [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
    public void set_OnCreateComponent(
       TCreateComponentEvent Value
    )
    {
        CreateComponentHandler = Value;
    } // TCreateComponentEvent

    [Browsable(false)]
    public event TCreateComponentEvent OnCreateComponent {
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        add { set_OnCreateComponent( value ); }
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        remove { if( CreateComponentHandler == value ) set_OnCreateComponent( null ); }
    }

    [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
    public TFindComponentClassEvent get_OnFindComponentClass(
    )
    {
        TFindComponentClassEvent Result ;
        Result = FindComponentClassHandler;
        return Result ;
    }

    [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
    public void set_OnFindComponentClass(
       TFindComponentClassEvent Value
    )
    {
        FindComponentClassHandler = Value;
    } // TFindComponentClassEvent

    [Browsable(false)]
    public event TFindComponentClassEvent OnFindComponentClass {
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        add { set_OnFindComponentClass( value ); }
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        remove { if( FindComponentClassHandler == value ) set_OnFindComponentClass( null ); }
    }

    [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
    public TFindComponentInstanceEvent get_OnFindComponentInstance(
    )
    {
        TFindComponentInstanceEvent Result ;
        Result = FindComponentInstanceHandler;
        return Result ;
    }

    [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
    public void set_OnFindComponentInstance(
       TFindComponentInstanceEvent Value
    )
    {
        FindComponentInstanceHandler = Value;
    } // TFindComponentInstanceEvent

    [Browsable(false)]
    public event TFindComponentInstanceEvent OnFindComponentInstance {
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        add { set_OnFindComponentInstance( value ); }
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        remove { if( FindComponentInstanceHandler == value ) set_OnFindComponentInstance( null ); }
    }

    #endregion ~] Public Properties [

    #region ] .ctors [

    [MethodImpl(MethodImplOptions.NoInlining)]
    public TReader(
       TStream Stream,
       int BufSize
    ) : base(Stream, BufSize)
    {
    }

    #endregion ~] .ctors [

    [ComVisible(false)]
    [CLSCompliant(false)]
    public class ReaderFactory : TFiler.FilerClass 
    {
        public static ReaderFactory Instance196 = new ReaderFactory();

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ReaderFactory(
        )
        {
            FInstanceTypeHandle = typeof(TReader).TypeHandle;
            FClassParent = TFiler.FilerClass.Instance;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual object CreateInstance(
           TStream Stream,
           int BufSize
        )
        {
            object Result = null;            
            Result = new TReader(Stream, BufSize);            
            return Result ;
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private static bool ClassNameMatches(
       [In] 
    string ClassName,
       [In] 
    string FullName
    )
    {
        int nameLength = (ClassName != null ? ClassName.Length : 0);
        int fullLength = (FullName != null ? FullName.Length : 0);
        // The name must match the end of the full name, after a dot when shorter
        if( nameLength > fullLength || (nameLength < fullLength && FullName[fullLength - nameLength - 1] != '.') )
        {
            return false;
        }

        for( int offset = nameLength - 1; offset >= 0; offset-- )
        {
            if( ClassName[nameLength - offset - 1] != FullName[fullLength - offset - 1] )
            {
                return false;
            }
        }

        return true;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private static void AddSubComponentsToLoaded(
        [In] 
    TReader Reader,
        [In] 
    ref ComponentSets.ComponentSet State,
       System.ComponentModel.Component Component
    )
    {
        System.ComponentModel.Component[] subComponents = State.Components;
        int count = (subComponents != null ? subComponents.Length : 0) ;
        for( int index = 0; index < count; index++ )
        {
            Reader.LoadedComponents.Add(State.Components[index] );
        }

    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private static void GatherSubComponents(
        [In] 
    ref ComponentSets.ComponentSet State,
       System.ComponentModel.Component Component
    )
    {
        // Gather the owned sub-components
        int lastIndex = TComponentHelper.get_ComponentCount(Component) - 1 ;
        for( int index = 0; index <= lastIndex; index++ )
        {
            if( (TComponentHelper.get_FComponentStyle(TComponentHelper.get_Components(Component, index)) & TComponentStyle.csSubComponent) != 0 )
            {
                Array.Resize(ref State.Components, (State.Components != null ? State.Components.Length : 0) + 1 );
                State.Components[State.Components.Length - 1] = TComponentHelper.get_Components(Component, index);
            }
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private static void SetSubComponentState(
        [In] 
    ref ComponentSets.ComponentSet State,
       TComponentState Flag,
       [DefaultParameterValue(true)]
    bool Include
    )
    {
        System.ComponentModel.Component[] subComponents = State.Components;
        int count = (subComponents != null ? subComponents.Length : 0);
        // Set state of sub-components
        for( int index = 0; index < count; index++ )
        {
            if( Include )
            {
                TComponentHelper.set_FComponentState(State.Components[index], TComponentHelper.get_FComponentState(State.Components[index]) | Flag);
            }
            else
            {
                TComponentHelper.set_FComponentState(State.Components[index], TComponentHelper.get_FComponentState(State.Components[index]) & ~Flag);
            }
        }

    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private static bool ShouldFreeComponent(
        [In] 
    ref ComponentSets.ComponentSet State
    )
    {
        return (State.Flags & TFilerFlags.ffInherited) == 0 && State.Owner == null;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private static bool HandleComponentError(
        [In] 
    TReader Reader,
        [In] 
    ref ComponentSets.ComponentSet State,
       ref System.ComponentModel.Component Component,
       Exception Failure
    )
    {
        if( ShouldFreeComponent( ref State ) )
        {
            Borland.Delphi.TObjectHelper.Free(Component);
        }

        // Don't reference the potentially garbage value anymore
        Component = null ;
        Reader.SkipComponent(false );
        return Reader.Error(Failure.Message );
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private static void CreateNewComponent(
        [In] 
    ref ComponentSets.ComponentSet State,
        [In] 
    TReader Reader
    )
    {
        try
        {
            ComponentClassType componentClass = Reader.ResolveComponentClass(State.Name);
            State.Parent = null;
            if( Reader.CreateComponentHandler != null )
            {
                Reader.CreateComponentHandler(Reader,
                componentClass, ref State.Parent );
            }

            if( State.Parent == null )
            {
                try
                {
                    State.Parent = Reader.CreateComponent(componentClass, Reader.Owner);
                    if( (State.Flags & TFilerFlags.ffInline) != 0 )
                    {
                        TComponentHelper.set_FComponentState(State.Parent, TComponentHelper.get_FComponentState(State.Parent) | (TComponentState.csLoading | TComponentState.csInline));
                    }

                }
                catch( Exception creationFailure )
                {
                    Borland.Delphi.Units.System.ExceptionObject = creationFailure;
                    State.Parent = null ;
                    throw ;
                }

            }

            TComponentHelper.set_FComponentState(State.Parent, TComponentHelper.get_FComponentState(State.Parent) | TComponentState.csLoading);
        }
        catch( Exception failure )
        {
            Borland.Delphi.Units.System.ExceptionObject = failure;
            // Even upon failure, we have to continue to read the stream
            if( !HandleComponentError( Reader, ref State, ref State.Parent, failure ) )
            {
                throw ;
            }

            Borland.Delphi.Units.System.ExceptionObject = null;
        }

    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private static void InitNewComponent(
        [In] 
    TReader Reader,
        [In] 
    ref ComponentSets.ComponentSet State
    )
    {
        try
        {
            // Set the parent component here, allowing the component
            // to access components that are known at this time
            ( Borland.Delphi.Units.System.ObjectAsHelper(State.Parent, typeof(TComponentHelper)) as IVclComponent ).SetParentComponent(Reader.Parent);
            Reader.SetName(State.Parent, ref State.Caption );
            if( (TComponentHelper.get_ComponentState(State.Parent) & TComponentState.csDesigning) != 0 && object.Equals(
            Borland.Vcl.Units.Classes.FindGlobalComponent(State.Caption ), State.Parent) )
            {
                TComponentHelper.set_FComponentState(State.Parent, TComponentHelper.get_FComponentState(State.Parent) | TComponentState.csInline);
            }

        }
        catch( Exception failure )
        {
            Borland.Delphi.Units.System.ExceptionObject = failure;
            if( !HandleComponentError( Reader, ref State, ref State.Parent, failure ) )
            {
                throw ;
            }

            Borland.Delphi.Units.System.ExceptionObject = null;
        }

    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private static void FindInheritedComponent(
        [In] 
    TReader Reader,
        [In] 
    ref ComponentSets.ComponentSet State
    )
    {
        try
        {
            // Special inherited handling so that properties that reference the
            // component itself will get set before children get created
            State.Parent = Reader.FindAncestorComponent(State.Caption, Reader.ResolveComponentClass(State.Name) );
            Reader.Parent = (Borland.Delphi.Units.System.ObjectAsHelper(State.Parent, typeof(TComponentHelper)) as IVclComponent).GetParentComponent();
            if( Reader.Parent == null )
            {
                Reader.Parent = Reader.Root;
            }
        }
        catch( Exception failure )
        {
            Borland.Delphi.Units.System.ExceptionObject = failure;
            if( !HandleComponentError( Reader, ref State, ref State.Parent, failure ) )
            {
                throw ;
            }

            Borland.Delphi.Units.System.ExceptionObject = null;
        }

    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private static void RaisePropertyException(
        [In] 
    ref Bindings.SessionHandle Handle,
       Exception Failure
    )
    {
        string componentName = "";
        if( Handle.Owner is System.ComponentModel.Component )
        {
            componentName = TComponentHelper.get_Name(Handle.Owner as System.ComponentModel.Component );
        }

        if( Borland.Delphi.Units.System.CompareStrings(componentName, "") == 0 )
        {
            componentName = Borland.Delphi.TObjectHelper.ClassName(Borland.Delphi.Units.System.GetObjectClassInfo(Handle.Owner));
        }

        throw EStreamError.CreateFmt(EReadError.ReadErrorFactory.SharedInstance, Borland.Delphi.Units.System.LoadResStringForType(
        typeof(Borland.Vcl.Units.RTLConsts), Strings.ResourceStrings.ResolveString(6292) ),
        new object[] { componentName, Borland.Vcl.Units.TypInfo.DotSep, Handle.Token, Failure.Message } );
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private static void PropertyNotFound(
        [In] 
    TReader Reader
    )
    {
        Reader.SkipValue();
        Borland.Vcl.Units.Classes.ThrowReadError(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.RTLConsts),
        Strings.ResourceStrings.ResolveString( 6376 )));
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private static void SetIdentProperty(
        MarshalByRefObject Instance,
        MemberInfo PropInfo,
        [In] 
    string Ident
    )
    {
        TIdentToInt identToInt = Borland.Vcl.Units.Classes.FindIdentToInt(TPropInfoHelper.PropType(PropInfo));
        int value = default(int );
        if( identToInt != null && identToInt(Ident, ref
        value ) )
        {
            Borland.Vcl.Units.TypInfo.SetOrdProp(Instance, PropInfo, value );
        }
        else
        {
            Borland.Vcl.Units.Classes.ThrowDefaultReadError();
        }

    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private static void AddObjectFixup(
        [In] 
    TReader Reader,
        MarshalByRefObject Instance,
        MemberInfo PropInfo,
        [In] 
    string Name
    )
    {
        Reader.Fixups.Add(new PropertyBindings.PropertyBinding2(Instance, Reader.Root, PropInfo, "", 
        Name ));
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private static void ReadVariantProperty(
        [In] 
    TReader Reader,
        [In] 
    ref App.Reflection.ReflectedMember Target
    )
    {
        Borland.Vcl.Units.TypInfo.SetVariantProp(Target.Owner, Target.Member, Reader.ReadVariant() );
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private static void ReadInterfaceProperty(
        [In] 
    ref App.Reflection.ReflectedMember Target,
        [In] 
    TReader Reader
    )
    {
        if( Reader.NextValue() == TValueType.vaNil )
        {
            Reader.ReadValue();
            object value = null;
            Borland.Vcl.Units.TypInfo.SetInterfaceProp(Target.Owner, Target.Member, value);
        }
        else
        {
            Reader.Fixups.Add(new PropertyBinding.ObjectPropertyLink(Target.Owner, Reader.Root, 
            Target.Member, "", Reader.ReadIdent() ) );
        }

    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private static string MakeUniqueGlobalName(
        [In] 
    string Name
    )
    {
        int suffix = 0;
        string Result = Name;
        while ( ! Borland.Vcl.Units.Classes.IsUniqueGlobalComponentName(Result ) )
        {
            suffix++ ;
            Result = Borland.Vcl.Units.SysUtils.Format(Strings.ResourceStrings.ResolveString(6464),
            new object[] { Name, suffix });
        }

        return Result ;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private static void SkipList(
        [In] 
    TReader Reader
    )
    {
        while ( !Reader.EndOfList() )
        {
            Reader.SkipValue();
        }

        Reader.ReadListEnd();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private static void SkipBinary(
        [In] 
    TReader Reader,
       int ItemSize
    )
    {
        int count = default(int );
        Reader.Read(ref count, 4 );
        Reader.SkipBytes(count * ItemSize );
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private static void SkipCollection(
        [In] 
    TReader Reader
    )
    {
        while ( !Reader.EndOfList() )
        {
            TValueType valueType = Reader.NextValue();
            if( valueType >= TValueType.vaInt8 && valueType <= TValueType.vaInt32 )
            {
                Reader.SkipValue();
            }

            Reader.SkipBytes( 1 );
            while ( !Reader.EndOfList() )
            {
                Reader.SkipProperty();
            }

            Reader.ReadListEnd();
        }

        Reader.ReadListEnd();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private static void CopySet(
        [In] 
    TReader Reader,
        [In] 
    ref global::WriterHolder Holder
    )
    {
        string name ;
        Holder.Writer.WriteValue(Reader.ReadValue() );
        do
        {
            name = Reader.ReadStr();
            Holder.Writer.WriteStr(name );
        } while ( Borland.Delphi.Units.System.CompareStrings(name, "") != 0 );
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private static void CopyList(
        [In] 
    TReader Reader,
        [In] 
    ref global::WriterHolder Holder
    )
    {
        Holder.Writer.WriteValue(Reader.ReadValue() );
        while ( !Reader.EndOfList() )
        {
            Reader.CopyValue(Holder.Writer );
        }

        Reader.ReadListEnd();
        Holder.Writer.WriteListEnd();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private static unsafe void CopyBytes(
       [In] 
    ref global::WriterHolder Holder,
        [In] 
    TReader Reader,
       int Count
    )
    {
        byte[] chunk = new byte[8192] ;
        for( ; Count > sizeof(IntPtr); Count -= sizeof(IntPtr) )
        {
            Reader.Read(ref chunk, sizeof(IntPtr) );
            Holder.Writer.Write(chunk, sizeof(IntPtr) );
        }

        if( Count > 0 )
        {
            Reader.Read(ref chunk, Count );
            Holder.Writer.Write(chunk, Count );
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private static void CopyBinary(
        [In] 
    TReader Reader,
        [In] 
    ref global::WriterHolder Holder,
       int ItemSize
    )
    {
        int count = default(int );
        Holder.Writer.WriteValue(Reader.ReadValue() );
        Reader.Read(ref count, 4 );
        Holder.Writer.Write(count, 4 );
        CopyBytes( ref Holder, Reader, count * ItemSize );
    }

} // TReader

}
