using System;
using System.Text;

namespace Borland.Vcl.LookupTables
{
  /// <summary>
  /// The struct has no instance fields. It only scopes a static table, and its static constructor
  /// makes the Graphics unit initialize first.
  /// </summary>
  [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 1, Size = 1)]
  internal struct WordTable
  {
    internal static readonly System.UInt16[] WordValues = new System.UInt16[] {1, 0};

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    static WordTable()
    {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
    }
  }
}
namespace Borland.Vcl.FlagTables
{
  /// <summary>
  /// Same layout as WordTable: a holder for one static table that is initialized after the Graphics
  /// unit.
  /// </summary>
  [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 1, Size = 1)]
  internal struct FlagTable 
  {
    internal static readonly Int32[] FlagValues = new System.Int32[] {8, 1024, 1, 8192, 32768, 16384, 64, 512, 0, 65536, 256, 2048, 2, 131072, 32, 0, 4, 16};

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    static FlagTable()
    {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
    }
  }
}
namespace Borland.Vcl.GraphicRegistration {
    /// <summary>
    /// Allows manipulation of a global list of registered graphic class, used internally by Delphi.
    /// </summary>
    internal class GraphicRegistry : Borland.Vcl.TList
    {
      /// <summary>
      /// Registers the built-in formats. Lookups scan from the last entry backwards, so a later
      /// registration of the same extension wins over an earlier one and also comes first in
      /// filters. Descriptions are already loaded here, which is why the resource name is left
      /// empty.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public GraphicRegistry() 
      {
        RegisterGraphic(Strings.ResourceStrings.ResolveString(13172), Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.Consts), Strings.ResourceStrings.ResolveString(13182)), "", Borland.Vcl.TMetafile.MetafileMetaclass.Instance);
        RegisterGraphic(Strings.ResourceStrings.ResolveString(13246), Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.Consts), Strings.ResourceStrings.ResolveString(13256)), "", Borland.Vcl.TMetafile.MetafileMetaclass.Instance);
        RegisterGraphic(Strings.ResourceStrings.ResolveString(13326), Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.Consts), Strings.ResourceStrings.ResolveString(13336)), "", Borland.Vcl.TIcon.IconMetaclass.Instance);
        RegisterGraphic(Strings.ResourceStrings.ResolveString(13392), Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.Consts), Strings.ResourceStrings.ResolveString(13404)), "", Borland.Vcl.TBitmap.BitmapClassInfo.Instance110);
        RegisterGraphic(Strings.ResourceStrings.ResolveString(13470), Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.Consts), Strings.ResourceStrings.ResolveString(13480)), "", Borland.Vcl.TBitmap.BitmapClassInfo.Instance110);
        RegisterGraphic(Strings.ResourceStrings.ResolveString(13546), Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.Consts), Strings.ResourceStrings.ResolveString(13556)), "", Borland.Vcl.TBitmap.BitmapClassInfo.Instance110);
        RegisterGraphic(Strings.ResourceStrings.ResolveString(13620), Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.Consts), Strings.ResourceStrings.ResolveString(13630)), "", Borland.Vcl.TBitmap.BitmapClassInfo.Instance110);
        RegisterGraphic(Strings.ResourceStrings.ResolveString(13694), Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.Consts), Strings.ResourceStrings.ResolveString(13706)), "", Borland.Vcl.TBitmap.BitmapClassInfo.Instance110);
        RegisterGraphic(Strings.ResourceStrings.ResolveString(13770), Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.Consts), Strings.ResourceStrings.ResolveString(13780)), "", Borland.Vcl.TBitmap.BitmapClassInfo.Instance110);
        RegisterGraphic(Strings.ResourceStrings.ResolveString(13844), Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.Consts), Strings.ResourceStrings.ResolveString(13854)), "", Borland.Vcl.TBitmap.BitmapClassInfo.Instance110);
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      static GraphicRegistry()
      {
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
      }

      //en
      /// <summary>
      /// Disposes and releases the object.
      /// </summary>
      //pl
      /// <summary>
      /// Zwalnia i uwalnia obiekt.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override void Dispose() 
      {
        // The registry owns its entries. Each one is freed before the list itself is disposed, and
        // the guard keeps a second Dispose from freeing them again.
        if(!Disposed_)
        {
          for(int i = 0; i <= Count-1; i++)
            Borland.Delphi.TObjectHelper.Free(this[i]);
          base.Dispose();
          Disposed_ = true;
        }
      }


      //en
      /// <summary>
      /// Registers a new format and its class with a given extension.
      /// </summary>
      /// <param name="AExtension">
      /// file extension
      /// </param>
      /// <param name="ADescription">
      /// description of the graphic type
      /// </param>
      /// <param name="AResourceName">
      /// name of description string for the graphic type
      /// </param>
      /// <param name="AClass">
      /// graphic class
      /// </param>
      //pl
      /// <summary>
      /// Rejestruje nowy format i klasę z danym rozszerzeniem.
      /// </summary>
      /// <param name="AExtension">
      /// rozszerzenie pliku
      /// </param>
      /// <param name="ADescription">
      /// opis typu grafiki
      /// </param>
      /// <param name="AResourceName">
      /// nazwa łańcucha opisu typu grafiki
      /// </param>
      /// <param name="AClass">
      /// klasa graficzna
      /// </param>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public void RegisterGraphic(
        string AExtension,
        string ADescription,
        string AResourceName,
        [Borland.Delphi.TAliasType(typeof(Borland.Vcl.TGraphic.GraphicClassRef))] Borland.Vcl.TGraphic.GraphicClassRef AClass
      )
      {
        // The extension is stored lowercased, and FindGraphicClass lowercases its argument too, so
        // matching ignores case. Duplicates are not rejected; the newest entry shadows older ones
        // in lookups.
        GraphicEntry _lo = new GraphicEntry();
        _lo.Extension = Borland.Vcl.Units.SysUtils.WideLowerCase(AExtension);
        _lo.GraphicClass = AClass;
        _lo.Description = ADescription;
        _lo.ResourceName = AResourceName;
        Add(_lo);
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      [return: Borland.Delphi.TAliasType(typeof(Borland.Vcl.TGraphic.GraphicClassRef))]
      public Borland.Vcl.TGraphic.GraphicClassRef FindGraphicClass(string AExtension)
      {
        AExtension = Borland.Vcl.Units.SysUtils.WideLowerCase(AExtension);
        // Scans from the newest entry down. On an empty list Count-1 is -1, the loop is skipped,
        // and the result is null.
        int _ga = (Count)-1;
        if(_ga >= 0)
        {
          do
          {
            GraphicEntry _gb = this[_ga] as GraphicEntry;
            if(Borland.Delphi.Units.System.CompareStrings(_gb.Extension, AExtension) == 0)
            {
              return _gb.GraphicClass;
            }
            _ga--;
          }
          while(_ga != -1);
        }
        return null;
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      [return: Borland.Delphi.TAliasType(typeof(Borland.Vcl.TGraphic.GraphicClassRef))]
      public Borland.Vcl.TGraphic.GraphicClassRef FindGraphicClassByName(string AClassName)
      {
        // The class name is compared as given, without lowercasing. The first hit from the end
        // wins; the result is null if nothing matches.
        int _gc = (Count)-1;
        if(_gc >= 0)
        {
          do
          {
            GraphicEntry _gd = this[_gc] as GraphicEntry;
            if(Borland.Delphi.Units.System.CompareStrings(Borland.Vcl.TGraphic.ClassName(_gd.GraphicClass), AClassName) == 0)
            {
              return _gd.GraphicClass;
            }
            _gc--;
          }
          while(_gc != -1);
        }
        return null;
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public void UnregisterGraphicClass(
        [Borland.Delphi.TAliasType(typeof(Borland.Vcl.TGraphic.GraphicClassRef))] Borland.Vcl.TGraphic.GraphicClassRef AClass
      )
      {
        // Walking backwards keeps Delete valid: removing index _ge shifts only later items, and
        // those were already visited. Because InheritsFrom is used, entries of descendant classes
        // are removed as well.
        int _ge = (Count)-1;
        if(_ge >= 0)
        {
          do
          {
            GraphicEntry _gf = this[_ge] as GraphicEntry;
            if(Borland.Vcl.TGraphic.InheritsFrom(_gf.GraphicClass, AClass))
            {
              _gf.Free();
              Delete(_ge);
            }
            _ge--;
          }
          while(_ge != -1);
        }
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public void BuildFileFilter(
        [Borland.Delphi.TAliasType(typeof(Borland.Vcl.TGraphic.GraphicClassRef))] Borland.Vcl.TGraphic.GraphicClassRef GraphicClass,
        ref string FilterMimesTxt,
        ref string FilterExtsTxt
      )
      {
        GraphicEntry _gg;
        int _gh;
        int _gi;
        System.Text.StringBuilder _Mimes = new System.Text.StringBuilder();
        System.Text.StringBuilder _Exts = new System.Text.StringBuilder();
        // _gi counts matching entries. A separator goes before every entry except the first, so
        // three matches give two '|' and two ';'.
        _gi = 0;
        _gh = (Count) - 1;
        if(_gh >= 0)
        {
          do
          {
            _gg = this[_gh] as GraphicEntry;
            // A null GraphicClass matches every entry. Entries with an empty extension never
            // appear in the filter.
            if((GraphicClass == null || Borland.Vcl.TGraphic.InheritsFrom(_gg.GraphicClass, GraphicClass)) &&
               (Borland.Delphi.Units.System.CompareStrings(_gg.Extension, "") != 0))
            {
              if(_gi > 0)
              {
                _Mimes.Append('|');
                _Exts.Append(';');
              }

              // The description is loaded from its resource only when it is missing and a resource
              // name exists. It is then stored back into the entry, so later calls skip the load.
              if((Borland.Delphi.Units.System.CompareStrings(_gg.Description, "") == 0) && (Borland.Delphi.Units.System.CompareStrings(_gg.ResourceName, "") != 0))
                _gg.Description = Borland.Delphi.Units.System.LoadResString(_gg.ResourceName);
              _Mimes.Append(Borland.Vcl.Units.SysUtils.Format(Strings.ResourceStrings.ResolveString(13914), new object[] {_gg.Description, _gg.Extension}));
              _Exts.Append(Borland.Vcl.Units.SysUtils.Format(Strings.ResourceStrings.ResolveString(13950), new object[] {_gg.Extension}));
              _gi++;
            }
            _gh--;
          } while(_gh != -1);
        }
        
        // The combined entry listing every extension is put in front only when two or more formats
        // match; with a single match it would repeat that entry. No matches yield two empty
        // strings.
        if(_gi > 1)
          _Mimes.Insert(0, Borland.Vcl.Units.SysUtils.Format(Strings.ResourceStrings.ResolveString(13962), new object[] {Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.Consts), Strings.ResourceStrings.ResolveString(13992)), _Exts.ToString()}));

        FilterMimesTxt = _Mimes.ToString();
        FilterExtsTxt = _Exts.ToString(); 
      }

      [System.CLSCompliant(false)]
      [System.Runtime.InteropServices.ComVisible(false)]
      public class GraphicRegistryMetaclass : Borland.Vcl.TList.TListMetaclass
      {
        public static GraphicRegistry.GraphicRegistryMetaclass Instance458 = new GraphicRegistry.GraphicRegistryMetaclass();
      
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public GraphicRegistryMetaclass() 
        {
          FInstanceTypeHandle = typeof(GraphicRegistry).TypeHandle;
          FClassParent = Borland.Vcl.TList.TListMetaclass.Instance;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static GraphicRegistryMetaclass()
        {
          System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GraphicRegistry).TypeHandle);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual object CreateInstance() 
        {
          object _r = new GraphicRegistry();
          return _r;
        }
      
      }
      
    }
}
