using System;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;

namespace Borland.Vcl
{


/// <summary>
///  type OleVariant
/// </summary>
[TAlias(typeof(Object))]
public class OleVariant: Borland.Delphi.TUniqueTypeModifier
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    static public new Type GetImplType()
    {
        // OleVariant aliases Object, so its implementation type is Object.
        return typeof(Object);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public OleVariant(): base()
    {
    }
}


}

namespace Borland.Vcl
{


/// <summary>
///  type TTypeData
/// </summary>
[TUnitName("Borland.Vcl.TypInfo")]
public partial class TTypeData
{
    [ComVisible(false)]
    [CLSCompliant(false)]
    public class TTypeDataFactory: ComponentClassType
    {

        public static TTypeData.TTypeDataFactory Instance;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public TTypeDataFactory(): base()
        {
            // This records which type the factory produces. Create(Type) then builds a TTypeData
            // for the given type.
            FInstanceTypeHandle = typeof(TTypeData).TypeHandle;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static TTypeDataFactory()
        {
            Instance = new TTypeData.TTypeDataFactory();
            // Instance is assigned before TTypeData's class constructor is forced, so that
            // constructor already sees the factory.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TTypeData).TypeHandle);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual System.Object Create(Type ATypeInfo)
        {
            // Each call returns a new TTypeData. Nothing is cached per type here.
            Object Result = new TTypeData(ATypeInfo);
            return Result;
        }

    }

    internal Type SourceType = null;
    internal Type InfoType = null;
    internal TTypeKind CachedTypeKind;
    internal System.TypeCode CodeKind;
    internal TCachedDataBits CachedBits;
    internal long MinInt64Cache = 0;
    internal long MaxInt64Cache = 0;
    internal MethodInfo Method = null;
    internal System.Reflection.ParameterInfo[] Parameters = null;

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal void RaiseTypeInfoError()
    {
        // Every invalid query for the current kind raises EPropertyTypeInfoError with a
        // resource-string message.
        throw new EPropertyTypeInfoError(Borland.Delphi.Units.System.LoadResStringForType(typeof(RTLConsts), Strings.ResourceStrings.ResolveString(6578)));
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal void RaiseIndexError(int index)
    {
        // The index error factory makes this produce an EPropertyTypeInfoIndexError, and the
        // offending index is formatted into the resource message.
        throw EPropertyError.CreateFmt(EPropertyTypeInfoIndexError.EPropertyTypeInfoIndexErrorFactory.Instance96, Borland.Delphi.Units.System.LoadResStringForType(typeof(RTLConsts), Strings.ResourceStrings.ResolveString(6666)), new object[] { index });
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public TTypeData(Type ATypeInfo): base()
    {
        SourceType = ATypeInfo;
        // InfoType is the alias-unwrapped type, and the kind and TypeCode queries below all work
        // on it. SourceType keeps the type as passed so that UnitName reports the unit of the
        // alias itself.
        InfoType = TypInfo.UnwrapTypeAlias(ATypeInfo);
        CachedTypeKind = TTypeInfoHelper.TypeKind(InfoType);
        CodeKind = Type.GetTypeCode(InfoType);
    }

    /// <summary>type Kind</summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public TTypeKind TypeKind()
    {
        // The kind is computed once in the constructor from InfoType and never recomputed.
        return CachedTypeKind;
    }

    /// <summary>Ordinal Type</summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public TOrdType OrdType()
    {
        TOrdType Result;
        switch (CodeKind)
        {
            case System.TypeCode.Int16:
                Result = TOrdType.otSWord; break;
            case System.TypeCode.Int32:
                Result = TOrdType.otSLong; break;
            // Boolean is stored as a signed byte ordinal.
            case System.TypeCode.Boolean:
            case System.TypeCode.SByte:
                Result = TOrdType.otSByte; break;
            case System.TypeCode.Byte:
                Result = TOrdType.otUByte; break;
            case System.TypeCode.UInt16:
                Result = TOrdType.otUWord; break;
            case System.TypeCode.UInt32:
                Result = TOrdType.otULong; break;
            default:
                // RaiseTypeInfoError always throws, so this assignment only satisfies definite
                // assignment. Int64, UInt64, Char and the non-ordinal codes all end here. Enums
                // map through their underlying integer type, because Type.GetTypeCode reports that
                // type for an enum.
                RaiseTypeInfoError(); Result = TOrdType.otSByte; break;
        }
        return Result;
    }

    /// <summary>Enumeration Unit name</summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public string EnumUnitName()
    {
        // This gives the same answer as UnitName, as do IntfUnit and DynUnitName.
        return UnitName();
    }

    /// <summary>Floating point type</summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public TFloatType FloatType()
    {
        TFloatType Result;
        switch (CodeKind)
        {
            case System.TypeCode.Single:
                Result = TFloatType.ftSingle; break;
            case System.TypeCode.Double:
                Result = TFloatType.ftDouble; break;
            default:
                // TDateTime and Currency have no primitive TypeCode of their own, so they are
                // matched by type identity. TDateTime reports double storage and Currency reports
                // ftCurr.
                if (InfoType.Equals(typeof(TDateTime)))
                    Result = TFloatType.ftDouble;
                else
                    if (InfoType.Equals(typeof(Currency)))
                        Result = TFloatType.ftCurr;
                    else
                    {
                        RaiseTypeInfoError();
                        Result = TFloatType.ftSingle;
                    }
                break;
        }
        return Result;
    }

    /// <summary>Minumum value for ordinal or set types</summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public long MinInt64Value()
    {
        // This forwards to MinValue without using MinInt64Cache.
        return MinValue();
    }

    /// <summary>Maximum value for ordinal or set types</summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public long MaxInt64Value()
    {
        return MaxValue();
    }

    /// <summary>Size of ShortString</summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public byte MaxLength()
    {
        // The default is 255 when no TShortStringAttribute is declared directly on the type. Only
        // the first attribute found is used.
        byte Result = 255;
        Object[] attrs = default(Object[]);
        TShortStringAttribute attr = default(TShortStringAttribute);
        {
            attrs = InfoType.GetCustomAttributes(typeof(TShortStringAttribute), false);
            if ((attrs != null ? attrs.Length : 0) > 0)
            {
                attr = (TShortStringAttribute)(attrs[0]);
                Result = (attr.Size);
            }
        }
        return Result;
    }

    /// <summary>Get type of field in an open array</summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public Type CompType()
    {
        Type Result;
        TTypeKind kind = CachedTypeKind;
        // Only set types have a component type here, namely the set's enum type. Every other kind
        // raises.
        if (kind == TTypeKind.tkSet)
            Result = TypInfo.GetSetEnumType(InfoType);
        else
        {
            RaiseTypeInfoError();
            Result = null;
        }
        return Result;
    }

    /// <summary>Class reference type</summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [return: TAliasType(typeof(ComponentClassType))]
    public ComponentClassType ClassType()
    {
        ComponentClassType Result;
        TTypeKind kind = CachedTypeKind;
        if (kind == TTypeKind.tkClass)
            Result = Borland.Delphi.Units.System.GetClassInfo(InfoType.TypeHandle);
        else
        {
            RaiseTypeInfoError();
            Result = null;
        }
        return Result;
    }

    /// <summary>Pointer to the RTTI of the ancestor class</summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public Type ParentInfo()
    {
        Type Result;
        TTypeKind kind = CachedTypeKind;
        if (kind == TTypeKind.tkClass)
        {
            // A root class has no parent, so the result is null rather than an error. Each
            // ClassType() call rechecks the cached kind.
            if (TObjectHelper.ClassParent(ClassType()) != null)
                Result = TObjectHelper.ClassInfo(TObjectHelper.ClassParent(ClassType()));
            else
                Result = null;
        }
        else
        {
            RaiseTypeInfoError();
            Result = null;
        }
        return Result;
    }

    /// <summary>Number of published properties in the class</summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public Int16 PropCount()
    {
        // The count of collected public properties is narrowed to a 16-bit value.
        return (short)(TypInfo.CollectPublicProps(InfoType).Count);
    }

    /// <summary>Unit name of defining supported type</summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public string UnitName()
    {
        string Result;
        string name = null;
        // The proxy support, when present, takes precedence. After that comes the
        // TUnitNameAttribute declared directly on SourceType (inherited attributes are ignored),
        // and finally the namespace. Type.Namespace is null for a type in the global namespace.
        if ((TypInfo.ProxyTypInfoSupport != null) && TypInfo.ProxyTypInfoSupport.GetUnitName(SourceType, out name))
            Result = name;
        else
        {
            Attribute attr = default(Attribute);
            {
                attr = Attribute.GetCustomAttribute(SourceType, typeof(TUnitNameAttribute), false);
                if (attr != null)
                    Result = ((TUnitNameAttribute)attr).UnitName;
                else
                    Result = SourceType.Namespace;
            }

        }
        return Result;
    }

    /// <summary>Whether the described type is a method (event) type.</summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal bool IsMethodType()
    {
        return CachedTypeKind == TTypeKind.tkMethod;
    }

    /// <summary>Method kind</summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public TMethodKind MethodKind()
    {
        TMethodKind Result;
        // Procedure versus function is decided solely by whether ResultType() is null, i.e. a void
        // return.
        if (IsMethodType())
        {
            if (ResultType() == null)
                Result = TMethodKind.mkProcedure;
            else
                Result = TMethodKind.mkFunction;
        }
        else
        {
            RaiseTypeInfoError();
            Result = TMethodKind.mkProcedure;
        }
        return Result;
    }

    /// <summary>Number of parameters</summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public int ParamCount()
    {
        int Result;
        if (IsMethodType())
        {
            ParameterInfo[] parms = Parameters;
            // A null Parameters array counts as zero parameters.
            Result = (parms != null ? parms.Length : 0);
        }
        else
        {
            RaiseTypeInfoError();
            Result = 0;
        }
        return Result;
    }

    /// <summary>Parameter information</summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public ParameterInfo get_Param(int Index)
    {
        ParameterInfo Result = null;
        if (IsMethodType())
        {
            // Only the upper bound raises EPropertyTypeInfoIndexError. A negative Index reaches
            // the array access and throws the runtime's IndexOutOfRangeException instead.
            if (Index < ParamCount())
                Result = Parameters[Index];
            else
                RaiseIndexError(Index);
        }
        else
        {
            // The raise always throws, so the null result is never returned from this path.
            RaiseTypeInfoError();
        }
        return Result;
    }

    /// <summary>Parameter information</summary>
    [System.Runtime.CompilerServices.IndexerName("Params")]
    [System.ComponentModel.Browsable(false)]
    public System.Reflection.ParameterInfo this[int Index]
    {

        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return get_Param(Index);
        }
    }

    /// <summary>Parameter flags</summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public TParamFlags ParamFlags(int Index)
    {
        Type paramType = default(Type);
        ParameterInfo param = this[Index];
        TParamFlags Result;
        // Out is tested before IsByRef because an out parameter's ParameterType is also a by-ref
        // type. Reversing the two tests would report out parameters as pfVar.
        if (param.IsOut)
            Result = TParamFlags.pfOut;
        else if (param.ParameterType.IsByRef)
            Result = TParamFlags.pfVar;
        else
        {
            System.Attribute attr = default(System.Attribute);
            // The const attribute is looked up on the parameter's type through FindAttribute.
            // Without it, a by-value parameter gets no flags.
            if (TypInfo.FindAttribute(param.ParameterType, typeof(TConstantParamAttribute), out attr))
                Result = TParamFlags.pfConst;
            else
                Result = default(TParamFlags);
        }
        paramType = param.ParameterType;
        // pfArray is OR-ed onto the flag chosen above, and it also covers by-ref arrays. For
        // example, "ref int[]" yields pfVar | pfArray, while a plain "int[]" without the const
        // attribute yields pfArray alone.
        if ( paramType.IsArray || ( paramType.IsByRef && paramType.HasElementType && paramType.GetElementType().IsArray ) )
            Result |= TParamFlags.pfArray;
        return Result;
    }

    /// <summary>Parameter name</summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public string ParamName(int Index)
    {
        ParameterInfo param = this[Index];
        return param.Name;
    }

    /// <summary>Parameter type</summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public Type ParamType(int Index)
    {
        ParameterInfo param = this[Index];
        Type baseType;
        // When the signature carries optional custom modifiers, the first modifier is taken as the
        // parameter's type instead of ParameterType. An empty modifier array falls back to
        // ParameterType.
        System.Type[] modifiers = param.GetOptionalCustomModifiers();
        if (modifiers != null)
        {
            if ((modifiers != null ? modifiers.Length : 0) > 0)
                baseType = modifiers[0];
            else
                baseType = param.ParameterType;
        }
        else
        {
            baseType = param.ParameterType;
        }
        // Alias resolution consults the parameter's own attributes as well as the chosen base
        // type.
        return TypInfo.ResolveAliasType(baseType, param);
    }

    /// <summary>Parameter type name</summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public string ParamTypeName(int Index)
    {
        return TypInfo.GetTypeName(ParamType(Index));
    }

    /// <summary>Method result type or nil for a procedure</summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public Type ResultType()
    {
        Type Result = null;
        if (IsMethodType())
        {
            ParameterInfo returnParam = Method.ReturnParameter;
            // This follows the same rule as ParamType. The first optional modifier on the return
            // parameter wins over the declared ReturnType.
            System.Type[] modifiers = returnParam.GetOptionalCustomModifiers();
            Type baseType;
            if (modifiers != null)
            {
                if ((modifiers != null ? modifiers.Length : 0) > 0)
                    baseType = modifiers[0];
                else
                    baseType = Method.ReturnType;
            }
            else
            {
                baseType = Method.ReturnType;
            }
            Result = baseType;
            // A void return becomes null. MethodKind relies on that null to classify the method as
            // a procedure.
            if (Result.Equals(typeof(void)))
                Result = null;
            else
                Result = TypInfo.ResolveAliasType(Result, Method.ReturnTypeCustomAttributes);
        }
        else
        {
            RaiseTypeInfoError();
        }
        return Result;
    }

    /// <summary>Method result type name or '' for a procedure</summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public string ResultTypeName()
    {
        return TypInfo.GetTypeName(ResultType());
    }

    /// <summary>Defining unit name of the interface</summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public string IntfUnit()
    {
        return UnitName();
    }

    /// <summary>GUID of the interface</summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public Guid Guid()
    {
        Guid Result = default(Guid);
        // Only interfaces carry a GUID here. Any other type raises.
        if (InfoType.IsInterface)
            Result = InfoType.GUID;
        else
            RaiseTypeInfoError();
        return Result;
    }

    /// <summary>Dynamic method table unit name</summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public string DynUnitName()
    {
        return UnitName();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void Free()
    {
        // Release is delegated to TObjectHelper.
        TObjectHelper.Free(this);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [TMethod(4u)]
    static public string ClassName(TTypeData.TTypeDataFactory Self)
    {
        // The class-level helpers below take the factory as Self and forward to TObjectHelper.
        return TObjectHelper.ClassName(Self);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [TMethod(4u)]
    static public bool ClassNameIs(TTypeData.TTypeDataFactory Self, [System.Runtime.InteropServices.InAttribute] string Name)
    {
        return TObjectHelper.ClassNameIs(Self, Name);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [TMethod(4u)]
    [return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.ComponentClassType))]
    static public Borland.Delphi.ComponentClassType ClassParent(TTypeData.TTypeDataFactory Self)
    {
        return TObjectHelper.ClassParent(Self);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [TMethod(4u)]
    static public Type ClassInfo(TTypeData.TTypeDataFactory Self)
    {
        return TObjectHelper.ClassInfo(Self);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [TMethod(4u)]
    static public bool InheritsFrom(TTypeData.TTypeDataFactory Self, Borland.Delphi.ComponentClassType AClass)
    {
        return TObjectHelper.InheritsFrom(Self, AClass);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [TMethod(4u)]
    static public MemberInfo MethodAddress(TTypeData.TTypeDataFactory Self, [System.Runtime.InteropServices.InAttribute] string AName)
    {
        return TObjectHelper.MethodAddress(Self, AName);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [TMethod(4u)]
    static public string MethodName(TTypeData.TTypeDataFactory Self, MemberInfo ACode)
    {
        return TObjectHelper.MethodName(Self, ACode);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public object FieldAddress([System.Runtime.InteropServices.InAttribute] string AName)
    {
        // The field lookup is by name on this instance, via TObjectHelper.
        return TObjectHelper.FieldAddress(this, AName);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void Dispatch(ref object Message)
    {
        // Message handling is delegated to TObjectHelper's dispatcher.
        TObjectHelper.Dispatch(this, ref Message);
    }


    [MethodImpl(MethodImplOptions.NoInlining)]
    static TTypeData()
    {
        // This forces TypInfo's class constructor first, so its static state is initialized before
        // any TTypeData query uses it.
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TypInfo).TypeHandle);
    }
}


}

namespace Borland.Vcl
{


/// <summary>
///  type EPropertyTypeInfoError
/// </summary>
[TUnitName("Borland.Vcl.TypInfo")]
public class EPropertyTypeInfoError: EPropertyError
{
    [ComVisible(false)]
    [CLSCompliant(false)]
    public class EPropertyTypeInfoErrorFactory: EPropertyError.EPropertyErrorMetaclass
    {

        public static EPropertyTypeInfoError.EPropertyTypeInfoErrorFactory Instance;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public EPropertyTypeInfoErrorFactory(): base()
        {
            FInstanceTypeHandle = typeof(EPropertyTypeInfoError).TypeHandle;
            // The FClassParent chain mirrors the inheritance chain, so class-parent walks go from
            // this metaclass up to EPropertyError's.
            FClassParent = EPropertyError.EPropertyErrorMetaclass.SharedInstance;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static EPropertyTypeInfoErrorFactory()
        {
            Instance = new EPropertyTypeInfoError.EPropertyTypeInfoErrorFactory();
            // Instance is assigned before the exception's class constructor is forced.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(EPropertyTypeInfoError).TypeHandle);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual System.Object CreateInstance()
        {
            Object Result = new EPropertyTypeInfoError();
            return Result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual System.Object CreateInstance(System.String message)
        {
            Object Result = new EPropertyTypeInfoError(message);
            return Result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual System.Object CreateInstance(System.String message, System.Exception innerException)
        {
            Object Result = new EPropertyTypeInfoError(message, innerException);
            return Result;
        }

    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    static EPropertyTypeInfoError()
    {
        // This forces TypInfo's class constructor before the exception type is first used.
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TypInfo).TypeHandle);
    }


    [MethodImpl(MethodImplOptions.NoInlining)]
    public EPropertyTypeInfoError(): base()
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public EPropertyTypeInfoError(string message): base(message)
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public EPropertyTypeInfoError(string message, Exception innerException): base(message, innerException)
    {
    }

}


}

namespace Borland.Vcl
{


/// <summary>
///  type EPropertyTypeInfoIndexError
/// </summary>
[TUnitName("Borland.Vcl.TypInfo")]
public class EPropertyTypeInfoIndexError: EPropertyTypeInfoError
{
    [ComVisible(false)]
    [CLSCompliant(false)]
    public class EPropertyTypeInfoIndexErrorFactory: EPropertyTypeInfoError.EPropertyTypeInfoErrorFactory
    {

        public static EPropertyTypeInfoIndexError.EPropertyTypeInfoIndexErrorFactory Instance96;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public EPropertyTypeInfoIndexErrorFactory(): base()
        {
            FInstanceTypeHandle = typeof(EPropertyTypeInfoIndexError).TypeHandle;
            // This links to EPropertyTypeInfoError's factory, matching the class inheritance.
            FClassParent = EPropertyTypeInfoError.EPropertyTypeInfoErrorFactory.Instance;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static EPropertyTypeInfoIndexErrorFactory()
        {
            // Instance96 is the field RaiseIndexError passes to EPropertyError.CreateFmt.
            Instance96 = new EPropertyTypeInfoIndexError.EPropertyTypeInfoIndexErrorFactory();
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(EPropertyTypeInfoIndexError).TypeHandle);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual System.Object CreateInstance()
        {
            Object Result = new EPropertyTypeInfoIndexError();
            return Result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual System.Object CreateInstance(System.String message)
        {
            Object Result = new EPropertyTypeInfoIndexError(message);
            return Result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual System.Object CreateInstance(System.String message, System.Exception innerException)
        {
            Object Result = new EPropertyTypeInfoIndexError(message, innerException);
            return Result;
        }

    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    static EPropertyTypeInfoIndexError()
    {
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TypInfo).TypeHandle);
    }


    [MethodImpl(MethodImplOptions.NoInlining)]
    public EPropertyTypeInfoIndexError(): base()
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public EPropertyTypeInfoIndexError(string message): base(message)
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public EPropertyTypeInfoIndexError(string message, Exception innerException): base(message, innerException)
    {
    }

}


}

namespace Borland.Delphi
{



/// <summary>
///  type TConstantParamAttribute
/// </summary>
[TUnitName("Borland.Delphi.System")]
public class TConstantParamAttribute: System.Attribute
{
    [ComVisible(false)]
    [CLSCompliant(false)]
    public class TConstantParamAttributeFactory: ComponentClassType
    {

        public static TConstantParamAttribute.TConstantParamAttributeFactory Instance;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public TConstantParamAttributeFactory(): base()
        {
            FInstanceTypeHandle = typeof(TConstantParamAttribute).TypeHandle;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static TConstantParamAttributeFactory()
        {
            Instance = new TConstantParamAttribute.TConstantParamAttributeFactory();
            // Instance is assigned before the attribute's class constructor is forced.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TConstantParamAttribute).TypeHandle);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual System.Object Create()
        {
            // The attribute carries no data. Only its presence on a parameter's type matters to
            // ParamFlags.
            Object Result = new TConstantParamAttribute();
            return Result;
        }

    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    static TConstantParamAttribute()
    {
        // This forces the System unit's class constructor before the attribute is first used.
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Units.System).TypeHandle);
    }


    [MethodImpl(MethodImplOptions.NoInlining)]
    public TConstantParamAttribute()
    {
    }

}


}
