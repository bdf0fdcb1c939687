/*
 * Holds the catalogue record for one CADRG frame: its path, series code, product name, scale,
 * south-west and north-east corner coordinates, and an availability flag, all as public fields
 * with no logic of their own. The TObject-style members forward to TObjectHelper. Instance members
 * pass this object, while the class-level members take the nested SimpleFrameClassInfo metaclass
 * as Self. The static constructors make the GisFileCADRG unit type and this class initialise their
 * statics before either is used.
 */
#pragma warning disable 1591

using System ;
using System.Reflection ;
using System.Runtime.CompilerServices ;
using System.Runtime.InteropServices ;
using Borland.Vcl ;
using Borland.Delphi ;

namespace LorlaRel.NDK
{
/// <summary>
/// Class containing CADRG frame information itself.
/// </summary>
[TUnitName("LorlaRel.NDK.GisFileCADRG")]
public class DRAROVEL_FileCADRG_SimpleFrame
{
    public string Path ;
    public string SeriesCode ;
    public string ProductName ;
    public int    Scale ;
    /// <summary>
    /// Corner latitudes and longitudes are plain doubles; this class does not enforce any ordering
    /// between the south-west and north-east values.
    /// </summary>
    public double SWLowerLeftLatitude ;
    public double SWLowerLeftLongitude ;
    public double NEUpperRightLatitude ;
    public double NEUpperRightLongitude ;
    /// <summary>
    /// The class never assigns any field after construction, so Available and the other fields hold
    /// only what calling code stores in them.
    /// </summary>
    public bool   Available ;

    public void Free()
    {
        TObjectHelper.Free( this ) ;
    }

    [return: TAliasType(typeof(ComponentClassType))]
    public ComponentClassType ClassType()
    {
        return TObjectHelper.ClassType( this ) ;
    }

    /// <summary>
    /// Class-level methods take the metaclass object as Self instead of an instance and pass it
    /// straight to TObjectHelper.
    /// </summary>
    [TMethodAttribute(4u)]
    public static string ClassName( DRAROVEL_FileCADRG_SimpleFrame.SimpleFrameClassInfo Self )
    {
        return TObjectHelper.ClassName( Self ) ;
    }

    [TMethodAttribute(4u)]
    public static bool ClassNameIs( DRAROVEL_FileCADRG_SimpleFrame.SimpleFrameClassInfo Self, string Name )
    {
        return TObjectHelper.ClassNameIs( Self, Name ) ;
    }

    [TMethodAttribute(4u)]
    [return: TAliasType(typeof(ComponentClassType))]
    public static ComponentClassType ClassParent( DRAROVEL_FileCADRG_SimpleFrame.SimpleFrameClassInfo Self )
    {
        return TObjectHelper.ClassParent( Self ) ;
    }

    [TMethodAttribute(4u)]
    public static Type ClassInfo( DRAROVEL_FileCADRG_SimpleFrame.SimpleFrameClassInfo Self )
    {
        return TObjectHelper.ClassInfo( Self ) ;
    }

    [TMethodAttribute(4u)]
    public static bool InheritsFrom( DRAROVEL_FileCADRG_SimpleFrame.SimpleFrameClassInfo Self, ComponentClassType AClass )
    {
        return TObjectHelper.InheritsFrom( Self, AClass ) ;
    }

    [TMethodAttribute(4u)]
    public static MemberInfo MethodAddress( DRAROVEL_FileCADRG_SimpleFrame.SimpleFrameClassInfo Self, string AName )
    {
        return TObjectHelper.MethodAddress( Self, AName ) ;
    }

    [TMethodAttribute(4u)]
    public static string MethodName( DRAROVEL_FileCADRG_SimpleFrame.SimpleFrameClassInfo Self, MemberInfo ACode )
    {
        return TObjectHelper.MethodName( Self, ACode ) ;
    }

    /// <summary>
    /// Instance-level members such as this one pass the frame itself, rather than the metaclass, to
    /// TObjectHelper.
    /// </summary>
    public object FieldAddress( string AName )
    {
        return TObjectHelper.FieldAddress( this, AName ) ;
    }

    public void Dispatch( ref object Message )
    {
        TObjectHelper.Dispatch( this, ref Message ) ;
    }

    static DRAROVEL_FileCADRG_SimpleFrame()
    {
        // RunClassConstructor runs the GisFileCADRG type's static constructor if it has not
        // already run, so that unit's static state exists before any frame is used.
        RuntimeHelpers.RunClassConstructor( typeof( LorlaRel.NDK.Units.GisFileCADRG ).TypeHandle ) ;
    }

    public DRAROVEL_FileCADRG_SimpleFrame()
    {
    }

    [CLSCompliant(false)]
    [ComVisible(false)]
    public class SimpleFrameClassInfo : ComponentClassType
    {
        /// <summary>
        /// Singleton metaclass, assigned once in the static constructor below.
        /// </summary>
        public static DRAROVEL_FileCADRG_SimpleFrame.SimpleFrameClassInfo Instance ;

        public SimpleFrameClassInfo()
        {
            // Ties this metaclass to the frame type, so class-level calls made through it resolve
            // to DRAROVEL_FileCADRG_SimpleFrame.
            FInstanceTypeHandle = typeof( DRAROVEL_FileCADRG_SimpleFrame ).TypeHandle ;
        }

        static SimpleFrameClassInfo()
        {
            Instance = new DRAROVEL_FileCADRG_SimpleFrame.SimpleFrameClassInfo() ;
            // Forces the outer class's static constructor to run, which in turn initialises the
            // GisFileCADRG unit.
            RuntimeHelpers.RunClassConstructor( typeof( DRAROVEL_FileCADRG_SimpleFrame ).TypeHandle ) ;
        }

        /// <summary>
        /// Returns a new frame each time, with null strings, zero numbers and Available set to
        /// false.
        /// </summary>
        public virtual object CreateInstance()
        {
            return new DRAROVEL_FileCADRG_SimpleFrame() ;
        }
    }
}
}
#pragma warning restore 1591
