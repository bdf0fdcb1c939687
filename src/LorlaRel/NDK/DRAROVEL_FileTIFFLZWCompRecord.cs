/*
 * Holds LZW compression and tiling working state (DRAROVEL_FileTIFFLZWCompRecord) and a fixed
 * table of 24 TIFF directory entries (TiffTagTable). Both classes expose object methods that
 * forward to Borland.Delphi.TObjectHelper. Each has a nested metaclass whose static constructor
 * creates its singleton and then forces the owning class's static constructor, which in turn
 * forces the GisFileTIFF unit's initialization. The record's constructor sizes its LZW tables, the
 * tag table's constructor fills all of its entries, and the tag table's Dispose only raises a
 * flag.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace LorlaRel.NDK {

  [Borland.Delphi.TUnitName("LorlaRel.NDK.GisFileTIFF")]
  public class DRAROVEL_FileTIFFLZWCompRecord
  {
    /// <summary>
    /// Plain public fields with no logic of their own; apart from the three arrays sized in the
    /// constructor, they all start at zero, false or null.
    /// </summary>
    public int inPos;
    public byte[] outBuff;
    public int countDown;
    /// <summary>
    /// outBuff, inData, tileOffsets and tileBytes are not allocated by the constructor, so they
    /// stay null until assigned.
    /// </summary>
    public byte[] inData;
    public int initBits;
    public int nBits;
    public int maxCode;
    public int clearCode;
    public int eofCode;
    public int freeEnt;
    public int clearFlag;
    public int aCount;
    /// <summary>
    /// The constructor allocates 119001 entries for hTab and the same number for codeTab, so any
    /// index valid for one is valid for the other.
    /// </summary>
    public int[] hTab;
    public ushort[] codeTab;
    public uint currAccum;
    public int currBits;
    /// <summary>
    /// The constructor allocates 256 bytes; currAccum and currBits are separate scalars kept beside
    /// this buffer.
    /// </summary>
    public byte[] accum;
    public int gInitBits;
    public int fCode;
    public int LoopIndex;
    public int CurrentByte;
    public int PrefixCode;
    public int disp;
    public int hSizeReg;
    public int hShift;
    public int tileWidth;
    public int tileLength;
    public int lastWidth;
    public int lastLength;
    public int numberOfTiles;
    public int tileRows;
    public int tileColumns;
    public int currTile;
    public uint[] tileOffsets;
    public uint[] tileBytes;
    public bool finishTile;
    [MethodImpl( MethodImplOptions.NoInlining )]
    public void Free() { Borland.Delphi.TObjectHelper.Free( this ); }
    [MethodImpl( MethodImplOptions.NoInlining )]
    [return: Borland.Delphi.TAliasType( typeof(Borland.Delphi.ComponentClassType) )]
    public Borland.Delphi.ComponentClassType ClassType() { return Borland.Delphi.TObjectHelper.ClassType( this ); }
    [MethodImpl( MethodImplOptions.NoInlining ), Borland.Delphi.TMethodAttribute( 4 )]
    public static string ClassName(
      LzwRecordClass Self ) { return Borland.Delphi.TObjectHelper.ClassName( Self ); }
    [MethodImpl( MethodImplOptions.NoInlining ), Borland.Delphi.TMethodAttribute( 4 )]
    public static bool ClassNameIs(
      LzwRecordClass Self, [In()] string Name ) { return Borland.Delphi.TObjectHelper.ClassNameIs( Self, Name ); }
    [MethodImpl( MethodImplOptions.NoInlining ), Borland.Delphi.TMethodAttribute( 4 )]
    [return: Borland.Delphi.TAliasType( typeof(Borland.Delphi.ComponentClassType) )]
    public static Borland.Delphi.ComponentClassType ClassParent(
      LzwRecordClass Self ) { return Borland.Delphi.TObjectHelper.ClassParent( Self ); }
    [MethodImpl( MethodImplOptions.NoInlining ), Borland.Delphi.TMethodAttribute( 4 )]
    public static System.Type ClassInfo(
      LzwRecordClass Self ) { return Borland.Delphi.TObjectHelper.ClassInfo( Self ); }
    [MethodImpl( MethodImplOptions.NoInlining ), Borland.Delphi.TMethodAttribute( 4 )]
    public static bool InheritsFrom(
      LzwRecordClass Self,
      Borland.Delphi.ComponentClassType AClass ) { return Borland.Delphi.TObjectHelper.InheritsFrom( Self, AClass ); }
    [MethodImpl( MethodImplOptions.NoInlining ), Borland.Delphi.TMethodAttribute( 4 )]
    public static System.Reflection.MemberInfo MethodAddress(
      LzwRecordClass Self, [In()] string AName ) { return Borland.Delphi.TObjectHelper.MethodAddress(
      Self, AName ); }
    [MethodImpl( MethodImplOptions.NoInlining ), Borland.Delphi.TMethodAttribute( 4 )]
    public static string MethodName(
      LzwRecordClass Self,
      System.Reflection.MemberInfo ACode ) { return Borland.Delphi.TObjectHelper.MethodName( Self, ACode ); }
    [MethodImpl( MethodImplOptions.NoInlining )]
    public object FieldAddress( [In()] string AName ) { return Borland.Delphi.TObjectHelper.FieldAddress(
      this, AName ); }
    [MethodImpl( MethodImplOptions.NoInlining )]
    public void Dispatch( ref object Message )
    { Borland.Delphi.TObjectHelper.Dispatch( this, ref Message ); }
    [MethodImpl( MethodImplOptions.NoInlining )]
    static DRAROVEL_FileTIFFLZWCompRecord()
    {
      // Forces the GisFileTIFF unit type's class constructor so unit initialization runs before
      // this record is first used.
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor( typeof(
      LorlaRel.NDK.Units.GisFileTIFF).TypeHandle );
    }
    [MethodImpl( MethodImplOptions.NoInlining )]
    public DRAROVEL_FileTIFFLZWCompRecord()
    {
      // Both tables are allocated eagerly at this fixed size for every instance, whatever the
      // image size: 119001 × 4 = 476004 bytes for hTab and 119001 × 2 = 238002 bytes for codeTab.
      hTab = new int[119001];
      codeTab = new ushort[119001];
      accum = new byte[256];
    }
    [ComVisible( false ), System.CLSCompliant( false )]
    public class LzwRecordClass : Borland.Delphi.ComponentClassType
    {
      public static DRAROVEL_FileTIFFLZWCompRecord.LzwRecordClass Instance;
      [MethodImpl( MethodImplOptions.NoInlining )]
      public LzwRecordClass()
      {
        FInstanceTypeHandle = typeof(DRAROVEL_FileTIFFLZWCompRecord).TypeHandle;
      }
      [MethodImpl( MethodImplOptions.NoInlining )]
      static LzwRecordClass()
      {
        // Because the singleton is created before the record's static constructor is forced,
        // Instance is already set when the GisFileTIFF unit initialization runs.
        Instance = new DRAROVEL_FileTIFFLZWCompRecord.LzwRecordClass();
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor( typeof(
        DRAROVEL_FileTIFFLZWCompRecord).TypeHandle );
      }
      [MethodImpl( MethodImplOptions.NoInlining )]
      public virtual object CreateInstance() { object instance = new DRAROVEL_FileTIFFLZWCompRecord(); return instance; }
    }
  }
}

namespace TiffTags
{
  /// <summary>
  /// Owns the default directory entries for a TIFF image; all 24 entries are set at construction
  /// and this class does not change them afterwards.
  /// </summary>
  internal class TiffTagTable : System.IDisposable
  {
    public LorlaRel.NDK.DRAROVEL_FileTIFF_Tag[] Tags;
    /// <summary>
    /// Set by Dispose and read only by Dispose's own guard.
    /// </summary>
    protected internal bool IsDisposed;
    [MethodImpl( MethodImplOptions.NoInlining )]
    public TiffTagTable()
    {
      // The length 24 matches the indices 0 to 23 that InitTags writes, so adding an entry means
      // growing this array and extending InitTags together.
      Tags = new LorlaRel.NDK.DRAROVEL_FileTIFF_Tag[24];
      InitTags();
    }
    [MethodImpl( MethodImplOptions.NoInlining )]
    public virtual void Dispose() { if ( !IsDisposed ) IsDisposed = true; }
    /// <summary>
    /// Each slot is filled by assigning to its fields in place. This relies on DRAROVEL_FileTIFF_Tag
    /// being a value type, because a reference type would leave null slots in a new array.
    /// </summary>
    [MethodImpl( MethodImplOptions.NoInlining )]
    internal void InitTags()
    {
      // Each entry gets a tag number, a type code, a count and a default value. The order is not
      // ascending by tag number: index 11 holds 305, 12 to 14 hold 34735, 33922 and 33550, then 15
      // holds 278. Code that finds tags by position depends on this exact layout.
      Tags[0].Tag = 254;
      Tags[0].VarType = 4;
      Tags[0].Count = 1;
      Tags[0].Value = 0;
      Tags[1].Tag = 256;
      Tags[1].VarType = 4;
      Tags[1].Count = 1;
      Tags[1].Value = 0;
      Tags[2].Tag = 257;
      Tags[2].VarType = 4;
      Tags[2].Count = 1;
      Tags[2].Value = 0;
      Tags[3].Tag = 258;
      Tags[3].VarType = 3;
      // This entry has a count of 3 with a value of 0; the other entries with counts above one are
      // index 12 (count 4), 13 (count 6) and 14 (count 3).
      Tags[3].Count = 3;
      Tags[3].Value = 0u;
      Tags[4].Tag = 259;
      Tags[4].VarType = 3;
      Tags[4].Count = 1;
      Tags[4].Value = 1u;
      Tags[5].Tag = 262;
      Tags[5].VarType = 3;
      Tags[5].Count = 1;
      Tags[5].Value = 2u;
      Tags[6].Tag = 277;
      Tags[6].VarType = 3;
      Tags[6].Count = 1;
      Tags[6].Value = 3u;
      Tags[7].Tag = 282;
      Tags[7].VarType = 5;
      Tags[7].Count = 1;
      Tags[7].Value = 0u;
      Tags[8].Tag = 283;
      Tags[8].VarType = 5;
      Tags[8].Count = 1;
      Tags[8].Value = 0u;
      Tags[9].Tag = 284;
      Tags[9].VarType = 3;
      Tags[9].Count = 1;
      Tags[9].Value = 1u;
      Tags[10].Tag = 296;
      Tags[10].VarType = 3;
      Tags[10].Count = 1;
      Tags[10].Value = 2u;
      Tags[11].Tag = 305;
      Tags[11].VarType = 2;
      Tags[11].Count = 1;
      Tags[11].Value = 2u;
      Tags[12].Tag = 34735;
      Tags[12].VarType = 3;
      Tags[12].Count = 4;
      Tags[12].Value = 0u;
      Tags[13].Tag = 33922;
      Tags[13].VarType = 12;
      Tags[13].Count = 6;
      Tags[13].Value = 0u;
      Tags[14].Tag = 33550;
      Tags[14].VarType = 12;
      Tags[14].Count = 3;
      Tags[14].Value = 0u;
      Tags[15].Tag = 278;
      Tags[15].VarType = 4;
      Tags[15].Count = 1;
      Tags[15].Value = 0u;
      Tags[16].Tag = 279;
      Tags[16].VarType = 4;
      Tags[16].Count = 1;
      Tags[16].Value = 0u;
      Tags[17].Tag = 273;
      Tags[17].VarType = 4;
      Tags[17].Count = 1;
      Tags[17].Value = 0u;
      Tags[18].Tag = 322;
      Tags[18].VarType = 3;
      Tags[18].Count = 1;
      Tags[18].Value = 0u;
      Tags[19].Tag = 323;
      Tags[19].VarType = 3;
      Tags[19].Count = 1;
      Tags[19].Value = 3u;
      Tags[20].Tag = 324;
      Tags[20].VarType = 4;
      Tags[20].Count = 1;
      Tags[20].Value = 0u;
      Tags[21].Tag = 325;
      Tags[21].VarType = 4;
      Tags[21].Count = 1;
      Tags[21].Value = 0u;
      Tags[22].Tag = 317;
      Tags[22].VarType = 3;
      Tags[22].Count = 1;
      Tags[22].Value = 2u;
      Tags[23].Tag = 320;
      Tags[23].VarType = 3;
      // The last entry is the only one with a count of 0.
      Tags[23].Count = 0;
      Tags[23].Value = 0u;
    }
    [MethodImpl( MethodImplOptions.NoInlining )]
    public void ReleaseSelf() { Borland.Delphi.TObjectHelper.Free( this ); }
    [MethodImpl( MethodImplOptions.NoInlining )]
    [return: Borland.Delphi.TAliasType( typeof(Borland.Delphi.ComponentClassType) )]
    public Borland.Delphi.ComponentClassType GetClassType()
    { return Borland.Delphi.TObjectHelper.ClassType( this ); }
    [MethodImpl( MethodImplOptions.NoInlining ), Borland.Delphi.TMethodAttribute( 4 )]
    public static string GetClassName(
      TiffTagTableClass classRef
      ) { return Borland.Delphi.TObjectHelper.ClassName( classRef ); }
    [MethodImpl( MethodImplOptions.NoInlining ), Borland.Delphi.TMethodAttribute( 4 )]
    public static bool ClassNameIs(
      TiffTagTableClass classRef,
      [In()] string name ) { return Borland.Delphi.TObjectHelper.ClassNameIs( classRef, name ); }
    [MethodImpl( MethodImplOptions.NoInlining ), Borland.Delphi.TMethodAttribute( 4 )]
    [return: Borland.Delphi.TAliasType( typeof(Borland.Delphi.ComponentClassType) )]
    public static Borland.Delphi.ComponentClassType GetClassParent(
      TiffTagTableClass classRef
      ) { return Borland.Delphi.TObjectHelper.ClassParent( classRef ); }
    [MethodImpl( MethodImplOptions.NoInlining ), Borland.Delphi.TMethodAttribute( 4 )]
    public static System.Type GetClassInfo(
      TiffTagTableClass classRef
      ) { return Borland.Delphi.TObjectHelper.ClassInfo( classRef ); }
    [MethodImpl( MethodImplOptions.NoInlining ), Borland.Delphi.TMethodAttribute( 4 )]
    public static bool InheritsFromClass(
      TiffTagTableClass classRef,
      Borland.Delphi.ComponentClassType ancestor ) { return Borland.Delphi.TObjectHelper.InheritsFrom( classRef, ancestor ); }
    [MethodImpl( MethodImplOptions.NoInlining ), Borland.Delphi.TMethodAttribute( 4 )]
    public static System.Reflection.MemberInfo GetMethodAddress(
      TiffTagTableClass classRef,
      [In()] string name ) { return Borland.Delphi.TObjectHelper.MethodAddress( classRef, name ); }
    [MethodImpl( MethodImplOptions.NoInlining ), Borland.Delphi.TMethodAttribute( 4 )]
    public static string GetMethodName(
      TiffTagTableClass classRef,
      System.Reflection.MemberInfo code ) { return Borland.Delphi.TObjectHelper.MethodName( classRef, code ); }
    [MethodImpl( MethodImplOptions.NoInlining )]
    public object GetFieldAddress( [In()] string name )
    { return Borland.Delphi.TObjectHelper.FieldAddress( this, name ); }
    [MethodImpl( MethodImplOptions.NoInlining )]
    public void DispatchMessage( ref object message )
    { Borland.Delphi.TObjectHelper.Dispatch( this, ref message ); }
    [MethodImpl( MethodImplOptions.NoInlining )]
    static TiffTagTable()
    {
      // Forces the GisFileTIFF unit initialization, the same way the record class does.
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor( typeof(
      LorlaRel.NDK.Units.GisFileTIFF).TypeHandle );
    }
    [ComVisible( false ), System.CLSCompliant( false )]
    public class TiffTagTableClass : Borland.Delphi.ComponentClassType
    {
      public static TiffTagTable.TiffTagTableClass Instance;
      [MethodImpl( MethodImplOptions.NoInlining )]
      public TiffTagTableClass()
      {
        FInstanceTypeHandle = typeof(TiffTagTable).TypeHandle;
      }
      [MethodImpl( MethodImplOptions.NoInlining )]
      static TiffTagTableClass()
      {
        // Creates the singleton, then forces TiffTagTable's static constructor and, through it,
        // the unit initialization.
        Instance = new TiffTagTable.TiffTagTableClass();
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor( typeof(TiffTagTable).TypeHandle );
      }
      [MethodImpl( MethodImplOptions.NoInlining )]
      public virtual object CreateInstance() { object instance = new TiffTagTable(); return instance; }
    }
  }
}
