namespace Borland.Vcl
{
  /// <summary>
  /// A growable set of flags packed into an int array, where flag i lives in word i / 32 at bit i %
  /// 32. bitCount is the logical size, and the array length follows the formula in SetSize.
  /// </summary>
  [global::Borland.Delphi.TUnitName("Borland.Vcl.Classes")]
  public class TBits
  {
    /// <summary>
    /// The number of flags in the set. It starts at 0 and is never negative, because SetSize raises
    /// before storing a negative size.
    /// </summary>
    internal int bitCount;

    /// <summary>
    /// This stays null until the first resize that changes the word count, and it is never null
    /// after that. Shrinking to zero stores an empty array.
    /// </summary>
    internal int[] bits;

    /// <summary>
    /// This method always throws and never returns, and SetSize relies on that to stop before the
    /// length arithmetic. The message comes from a resource string looked up by id.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal void RaiseIndexError()
    {
      throw new global::Borland.Vcl.EBitsError(global::Borland.Delphi.Units.System.LoadResStringForType(typeof(global::Borland.Vcl.Units.RTLConsts), global::Strings.ResourceStrings.ResolveString(28396)));
    }

    /// <summary>
    /// Resizes the set to newSize flags, keeping existing flags that still fit. It raises
    /// EBitsError for a negative size.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal void SetSize(int newSize)
    {
      // An unchanged size returns without touching the array or raising.
      if (newSize != this.bitCount)
      {
        if (newSize < 0)
        {
          // RaiseIndexError always throws, so a negative size never reaches the length arithmetic
          // below.
          this.RaiseIndexError();
        }
        // The new length is the word count shifted left by two, where one word holds 32 flags. For
        // example, 33 flags round up to 2 words and give a length of 8, 32 flags give 1 word and a
        // length of 4, and 0 flags give 0.
        int newLength = (newSize + 32 - 1) / 32 << 2;
        // This reads the old bitCount, so it must be computed before bitCount is overwritten
        // below. It rounds the same way as newLength, so the two lengths are equal whenever both
        // sizes need the same number of 32-flag words.
        int oldLength = (this.bitCount + 32 - 1) / 32 << 2;
        // A size that keeps the same word count leaves the existing array in place. Only bitCount
        // changes, and the stored words stay as they were.
        if (newLength != oldLength)
        {
          int[] oldBits = this.bits;
          int allocLength = newLength;
          // newLength can be negative only when newSize + 31 overflows int, because negative sizes
          // have already raised. Clamping to zero keeps the array allocation from throwing on a
          // negative length.
          if (newLength < 0)
          {
            allocLength = 0;
          }
          int[] newBits = new int[allocLength];
          // A length of 0 skips the copy but still installs an empty array, so shrinking to no
          // words leaves bits non-null.
          if (newLength > 0)
          {
            // bits is null until the first resize that changes the word count, so the first growth
            // has nothing to copy.
            if (oldBits != null)
            {
              int copyLength;
              // This copies the smaller of the old and new lengths. Growing keeps every old word
              // and the extra words start at zero, while shrinking drops the highest words.
              if ((copyLength = oldBits.Length) > newLength)
              {
                copyLength = newLength;
              }
              if (copyLength > 0)
              {
                global::System.Array.Copy(oldBits, newBits, copyLength);
              }
            }
          }
          // The array is swapped in only after the copy, so bits points at the old array until the
          // new one is filled.
          this.bits = newBits;
        }
        // bitCount is updated even when the array is kept, so it always equals the last accepted
        // size.
        this.bitCount = newSize;
      }
    }

    /// <summary>
    /// A write at or past the end first grows the set to index + 1 flags, so writing beyond the
    /// current size does not raise. Reads never grow the set.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal void SetBit(int index, bool value)
    {
      if (index >= this.bitCount)
      {
        // Growth must happen before the word lookup, since bits may be null or too short for
        // wordIndex. If index is int.MaxValue, index + 1 overflows to a negative size and SetSize
        // raises EBitsError.
        this.SetSize(index + 1);
      }
      int wordIndex = index / 32;
      if (value)
      {
        // % binds tighter than <<, so the mask is 1 << (index % 32). For example, index 37 is bit
        // 5 of word 1, a mask of 0x20.
        this.bits[wordIndex] |= 1 << index % 32;
      }
      else
      {
        // Clearing ANDs with the inverted one-bit mask, so every other flag in the word keeps its
        // value.
        this.bits[wordIndex] &= ~(1 << index % 32);
      }
    }

    /// <summary>
    /// A read at or past bitCount returns false without growing the set or raising.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal bool GetBit(int index)
    {
      bool result;
      if (index >= this.bitCount)
      {
        result = false;
      }
      else
      {
        // This uses the same layout as SetBit: word index / 32, bit index % 32.
        result = (this.bits[index / 32] & 1 << index % 32) != 0;
      }
      return result;
    }

    /// <summary>
    /// Returns the index of the lowest clear flag below bitCount, or bitCount when none is clear.
    /// With bitCount 0 the loop never runs, so a null bits array is never read.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public int OpenBit()
    {
      // Rounding up makes sure a partly used last word is still scanned. For example, 40 flags
      // give 2 words.
      int wordCount = (this.bitCount + 32 - 1) / 32;
      for (int wordIndex = 0; wordIndex < wordCount; wordIndex++)
      {
        int word = this.bits[wordIndex];
        // -1 has all 32 bits set, so a full word is skipped without testing each bit.
        if (word != -1)
        {
          for (int bitIndex = 0; bitIndex < 32; bitIndex++)
          {
            if ((word & 1 << bitIndex) == 0)
            {
              // wordIndex << 5 is wordIndex * 32, which turns the word and bit back into a flag
              // index. For example, word 1 bit 8 gives 40.
              int result = (wordIndex << 5) + bitIndex;
              // The last word can hold clear bits above bitCount, and those are not real flags, so
              // a hit at or past bitCount is reported as bitCount. Example: with bitCount 35 and
              // flags 0 to 34 set, the scan stops at word 1 bit 3, which is index 35, and 35 is
              // returned.
              if (result >= this.bitCount)
              {
                result = this.bitCount;
              }
              return result;
            }
          }
        }
      }
      // This is reached when every scanned word is full or the set is empty, so the first free
      // position is the one just past the end.
      return this.bitCount;
    }

    /// <summary>
    /// IndexerName exposes the indexer as Bits to other .NET languages, and Browsable(false) keeps
    /// it out of the designer property grid. Setting a value goes through SetBit, so writes past
    /// the end grow the set.
    /// </summary>
    [global::System.Runtime.CompilerServices.IndexerName("Bits")]
    [global::System.ComponentModel.Browsable(false)]
    public bool this[int Index]
    {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get
      {
        return this.GetBit(Index);
      }
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      set
      {
        this.SetBit(Index, value);
      }
    }

    /// <summary>
    /// The setter goes through SetSize, so it can grow or shrink the set. A negative value raises
    /// EBitsError, and the same value does nothing.
    /// </summary>
    [global::System.ComponentModel.Browsable(false)]
    public int Size
    {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get
      {
        return this.bitCount;
      }
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      set
      {
        this.SetSize(value);
      }
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public void Free()
    {
      global::Borland.Delphi.TObjectHelper.Free(this);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [return: global::Borland.Delphi.TAliasType(typeof(global::Borland.Delphi.ComponentClassType))]
    public global::Borland.Delphi.ComponentClassType ClassType()
    {
      return global::Borland.Delphi.TObjectHelper.ClassType(this);
    }

    /// <summary>
    /// Class-level methods receive the metaclass as Self in place of an instance, and each one
    /// forwards to TObjectHelper.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [global::Borland.Delphi.TMethodAttribute(4u)]
    public static string ClassName(global::Borland.Vcl.TBits.BitsMetaclass Self)
    {
      return global::Borland.Delphi.TObjectHelper.ClassName(Self);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [global::Borland.Delphi.TMethodAttribute(4u)]
    public static bool ClassNameIs(global::Borland.Vcl.TBits.BitsMetaclass Self, [global::System.Runtime.InteropServices.In] string Name)
    {
      return global::Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [global::Borland.Delphi.TMethodAttribute(4u)]
    [return: global::Borland.Delphi.TAliasType(typeof(global::Borland.Delphi.ComponentClassType))]
    public static global::Borland.Delphi.ComponentClassType ClassParent(global::Borland.Vcl.TBits.BitsMetaclass Self)
    {
      return global::Borland.Delphi.TObjectHelper.ClassParent(Self);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [global::Borland.Delphi.TMethodAttribute(4u)]
    public static global::System.Type ClassInfo(global::Borland.Vcl.TBits.BitsMetaclass Self)
    {
      return global::Borland.Delphi.TObjectHelper.ClassInfo(Self);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [global::Borland.Delphi.TMethodAttribute(4u)]
    public static bool InheritsFrom(global::Borland.Vcl.TBits.BitsMetaclass Self, global::Borland.Delphi.ComponentClassType AClass)
    {
      return global::Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [global::Borland.Delphi.TMethodAttribute(4u)]
    public static global::System.Reflection.MemberInfo MethodAddress(global::Borland.Vcl.TBits.BitsMetaclass Self, [global::System.Runtime.InteropServices.In] string AName)
    {
      return global::Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [global::Borland.Delphi.TMethodAttribute(4u)]
    public static string MethodName(global::Borland.Vcl.TBits.BitsMetaclass Self, global::System.Reflection.MemberInfo ACode)
    {
      return global::Borland.Delphi.TObjectHelper.MethodName(Self, ACode);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public object FieldAddress([global::System.Runtime.InteropServices.In] string AName)
    {
      return global::Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public void Dispatch(ref object Message)
    {
      global::Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    static TBits()
    {
      // This forces the Classes unit's class constructor to run before TBits is first used.
      global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Classes).TypeHandle);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public TBits()
    {
    }

    [global::System.Runtime.InteropServices.ComVisible(false)]
    [global::System.CLSCompliant(false)]
    public class BitsMetaclass : global::Borland.Delphi.ComponentClassType
    {
      public static global::Borland.Vcl.TBits.BitsMetaclass Instance;

      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public BitsMetaclass()
      {
        // This ties the metaclass to TBits. The class-level methods above take this metaclass type
        // as Self.
        this.FInstanceTypeHandle = typeof(global::Borland.Vcl.TBits).TypeHandle;
      }

      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      static BitsMetaclass()
      {
        // Instance is assigned before the TBits class constructor is forced to run, so Instance is
        // already set during that initialization.
        global::Borland.Vcl.TBits.BitsMetaclass.Instance = new global::Borland.Vcl.TBits.BitsMetaclass();
        global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.TBits).TypeHandle);
      }

      /// <summary>
      /// Returns a new set with bitCount 0 and a null array.
      /// </summary>
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public virtual object CreateInstance()
      {
        object result = new global::Borland.Vcl.TBits();
        return result;
      }
    }
  }

  /// <summary>
  /// The exception TBits raises for a negative size, whether it comes from Size or from SetBit
  /// overflowing index + 1. Like TBits, its class constructor runs the Classes unit constructor.
  /// </summary>
  [global::Borland.Delphi.TUnitName("Borland.Vcl.Classes")]
  public class EBitsError : global::System.Exception
  {
    /// <summary>
    /// These factories return the exception without throwing it, so the caller must throw the
    /// result.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [global::Borland.Delphi.TMethodAttribute(4u)]
    public static global::System.Exception CreateFmt(global::Borland.Vcl.EBitsError.EBitsErrorMetaclass Self, [global::System.Runtime.InteropServices.In] string Msg, [global::System.Runtime.InteropServices.In] params object[] Args)
    {
      return global::Borland.Vcl.ExceptionHelper.CreateFmt(Self, Msg, Args);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [global::Borland.Delphi.TMethodAttribute(4u)]
    public static global::System.Exception CreateHelp(global::Borland.Vcl.EBitsError.EBitsErrorMetaclass Self, [global::System.Runtime.InteropServices.In] string Msg, int AHelpContext)
    {
      return global::Borland.Vcl.ExceptionHelper.CreateHelp(Self, Msg, AHelpContext);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [global::Borland.Delphi.TMethodAttribute(4u)]
    public static global::System.Exception CreateFmtHelp(global::Borland.Vcl.EBitsError.EBitsErrorMetaclass Self, [global::System.Runtime.InteropServices.In] string Msg, [global::System.Runtime.InteropServices.In] object[] Args, int AHelpContext)
    {
      return global::Borland.Vcl.ExceptionHelper.CreateFmtHelp(Self, Msg, Args, AHelpContext);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [global::Borland.Delphi.TMethodAttribute(4u)]
    public static global::System.Exception CreateRes(global::Borland.Vcl.EBitsError.EBitsErrorMetaclass Self, [global::System.Runtime.InteropServices.In] string Msg)
    {
      return global::Borland.Vcl.ExceptionHelper.CreateRes(Self, Msg);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [global::Borland.Delphi.TMethodAttribute(4u)]
    public static global::System.Exception CreateResFmt(global::Borland.Vcl.EBitsError.EBitsErrorMetaclass Self, [global::System.Runtime.InteropServices.In] string Msg, [global::System.Runtime.InteropServices.In] params object[] Args)
    {
      return global::Borland.Vcl.ExceptionHelper.CreateResFmt(Self, Msg, Args);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public void Free()
    {
      global::Borland.Delphi.TObjectHelper.Free(this);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [return: global::Borland.Delphi.TAliasType(typeof(global::Borland.Delphi.ComponentClassType))]
    public global::Borland.Delphi.ComponentClassType ClassType()
    {
      return global::Borland.Delphi.TObjectHelper.ClassType(this);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [global::Borland.Delphi.TMethodAttribute(4u)]
    public static string ClassName(global::Borland.Vcl.EBitsError.EBitsErrorMetaclass Self)
    {
      return global::Borland.Delphi.TObjectHelper.ClassName(Self);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [global::Borland.Delphi.TMethodAttribute(4u)]
    public static bool ClassNameIs(global::Borland.Vcl.EBitsError.EBitsErrorMetaclass Self, [global::System.Runtime.InteropServices.In] string Name)
    {
      return global::Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [global::Borland.Delphi.TMethodAttribute(4u)]
    [return: global::Borland.Delphi.TAliasType(typeof(global::Borland.Delphi.ComponentClassType))]
    public static global::Borland.Delphi.ComponentClassType ClassParent(global::Borland.Vcl.EBitsError.EBitsErrorMetaclass Self)
    {
      return global::Borland.Delphi.TObjectHelper.ClassParent(Self);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [global::Borland.Delphi.TMethodAttribute(4u)]
    public static global::System.Type ClassInfo(global::Borland.Vcl.EBitsError.EBitsErrorMetaclass Self)
    {
      return global::Borland.Delphi.TObjectHelper.ClassInfo(Self);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [global::Borland.Delphi.TMethodAttribute(4u)]
    public static bool InheritsFrom(global::Borland.Vcl.EBitsError.EBitsErrorMetaclass Self, global::Borland.Delphi.ComponentClassType AClass)
    {
      return global::Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [global::Borland.Delphi.TMethodAttribute(4u)]
    public static global::System.Reflection.MemberInfo MethodAddress(global::Borland.Vcl.EBitsError.EBitsErrorMetaclass Self, [global::System.Runtime.InteropServices.In] string AName)
    {
      return global::Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [global::Borland.Delphi.TMethodAttribute(4u)]
    public static string MethodName(global::Borland.Vcl.EBitsError.EBitsErrorMetaclass Self, global::System.Reflection.MemberInfo ACode)
    {
      return global::Borland.Delphi.TObjectHelper.MethodName(Self, ACode);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public object FieldAddress([global::System.Runtime.InteropServices.In] string AName)
    {
      return global::Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public void Dispatch(ref object Message)
    {
      global::Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    static EBitsError()
    {
      global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Classes).TypeHandle);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public EBitsError()
    {
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public EBitsError(string message) : base(message)
    {
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public EBitsError(string message, System.Exception innerException) : base(message, innerException)
    {
    }

    [global::System.Runtime.InteropServices.ComVisible(false)]
    [global::System.CLSCompliant(false)]
    public class EBitsErrorMetaclass : global::Borland.Delphi.ComponentClassType
    {
      public static global::Borland.Vcl.EBitsError.EBitsErrorMetaclass Instance;

      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public EBitsErrorMetaclass()
      {
        this.FInstanceTypeHandle = typeof(global::Borland.Vcl.EBitsError).TypeHandle;
      }

      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      static EBitsErrorMetaclass()
      {
        global::Borland.Vcl.EBitsError.EBitsErrorMetaclass.Instance = new global::Borland.Vcl.EBitsError.EBitsErrorMetaclass();
        // Instance is set before the EBitsError class constructor runs, in the same order as
        // BitsMetaclass.
        global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.EBitsError).TypeHandle);
      }

      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public virtual object CreateInstance()
      {
        object result = new global::Borland.Vcl.EBitsError();
        return result;
      }

      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public virtual object CreateInstance(string message)
      {
        object result = new global::Borland.Vcl.EBitsError(message);
        return result;
      }

      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public virtual object CreateInstance(string message, System.Exception innerException)
      {
        object result = new global::Borland.Vcl.EBitsError(message, innerException);
        return result;
      }
    }
  }

  /// <summary>
  /// This has the same shape as EBitsError, but its class constructor runs the Menus unit
  /// constructor rather than Classes.
  /// </summary>
  [global::Borland.Delphi.TUnitName("Borland.Vcl.Menus")]
  public class EMenuError : global::System.Exception
  {
    /// <summary>
    /// These factories return the exception without throwing it, just like the EBitsError ones.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [global::Borland.Delphi.TMethodAttribute(4u)]
    public static global::System.Exception CreateFmt(global::Borland.Vcl.EMenuError.EMenuErrorMetaclass Self, [global::System.Runtime.InteropServices.In] string Msg, [global::System.Runtime.InteropServices.In] params object[] Args)
    {
      return global::Borland.Vcl.ExceptionHelper.CreateFmt(Self, Msg, Args);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [global::Borland.Delphi.TMethodAttribute(4u)]
    public static global::System.Exception CreateHelp(global::Borland.Vcl.EMenuError.EMenuErrorMetaclass Self, [global::System.Runtime.InteropServices.In] string Msg, int AHelpContext)
    {
      return global::Borland.Vcl.ExceptionHelper.CreateHelp(Self, Msg, AHelpContext);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [global::Borland.Delphi.TMethodAttribute(4u)]
    public static global::System.Exception CreateFmtHelp(global::Borland.Vcl.EMenuError.EMenuErrorMetaclass Self, [global::System.Runtime.InteropServices.In] string Msg, [global::System.Runtime.InteropServices.In] object[] Args, int AHelpContext)
    {
      return global::Borland.Vcl.ExceptionHelper.CreateFmtHelp(Self, Msg, Args, AHelpContext);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [global::Borland.Delphi.TMethodAttribute(4u)]
    public static global::System.Exception CreateRes(global::Borland.Vcl.EMenuError.EMenuErrorMetaclass Self, [global::System.Runtime.InteropServices.In] string Msg)
    {
      return global::Borland.Vcl.ExceptionHelper.CreateRes(Self, Msg);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [global::Borland.Delphi.TMethodAttribute(4u)]
    public static global::System.Exception CreateResFmt(global::Borland.Vcl.EMenuError.EMenuErrorMetaclass Self, [global::System.Runtime.InteropServices.In] string Msg, [global::System.Runtime.InteropServices.In] params object[] Args)
    {
      return global::Borland.Vcl.ExceptionHelper.CreateResFmt(Self, Msg, Args);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public void Free()
    {
      global::Borland.Delphi.TObjectHelper.Free(this);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [return: global::Borland.Delphi.TAliasType(typeof(global::Borland.Delphi.ComponentClassType))]
    public global::Borland.Delphi.ComponentClassType ClassType()
    {
      return global::Borland.Delphi.TObjectHelper.ClassType(this);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [global::Borland.Delphi.TMethodAttribute(4u)]
    public static string ClassName(global::Borland.Vcl.EMenuError.EMenuErrorMetaclass Self)
    {
      return global::Borland.Delphi.TObjectHelper.ClassName(Self);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [global::Borland.Delphi.TMethodAttribute(4u)]
    public static bool ClassNameIs(global::Borland.Vcl.EMenuError.EMenuErrorMetaclass Self, [global::System.Runtime.InteropServices.In] string Name)
    {
      return global::Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [global::Borland.Delphi.TMethodAttribute(4u)]
    [return: global::Borland.Delphi.TAliasType(typeof(global::Borland.Delphi.ComponentClassType))]
    public static global::Borland.Delphi.ComponentClassType ClassParent(global::Borland.Vcl.EMenuError.EMenuErrorMetaclass Self)
    {
      return global::Borland.Delphi.TObjectHelper.ClassParent(Self);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [global::Borland.Delphi.TMethodAttribute(4u)]
    public static global::System.Type ClassInfo(global::Borland.Vcl.EMenuError.EMenuErrorMetaclass Self)
    {
      return global::Borland.Delphi.TObjectHelper.ClassInfo(Self);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [global::Borland.Delphi.TMethodAttribute(4u)]
    public static bool InheritsFrom(global::Borland.Vcl.EMenuError.EMenuErrorMetaclass Self, global::Borland.Delphi.ComponentClassType AClass)
    {
      return global::Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [global::Borland.Delphi.TMethodAttribute(4u)]
    public static global::System.Reflection.MemberInfo MethodAddress(global::Borland.Vcl.EMenuError.EMenuErrorMetaclass Self, [global::System.Runtime.InteropServices.In] string AName)
    {
      return global::Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [global::Borland.Delphi.TMethodAttribute(4u)]
    public static string MethodName(global::Borland.Vcl.EMenuError.EMenuErrorMetaclass Self, global::System.Reflection.MemberInfo ACode)
    {
      return global::Borland.Delphi.TObjectHelper.MethodName(Self, ACode);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public object FieldAddress([global::System.Runtime.InteropServices.In] string AName)
    {
      return global::Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public void Dispatch(ref object Message)
    {
      global::Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    static EMenuError()
    {
      global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Menus).TypeHandle);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public EMenuError()
    {
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public EMenuError(string message) : base(message)
    {
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public EMenuError(string message, System.Exception innerException) : base(message, innerException)
    {
    }

    [global::System.Runtime.InteropServices.ComVisible(false)]
    [global::System.CLSCompliant(false)]
    public class EMenuErrorMetaclass : global::Borland.Delphi.ComponentClassType
    {
      public static global::Borland.Vcl.EMenuError.EMenuErrorMetaclass Instance;

      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public EMenuErrorMetaclass()
      {
        this.FInstanceTypeHandle = typeof(global::Borland.Vcl.EMenuError).TypeHandle;
      }

      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      static EMenuErrorMetaclass()
      {
        // Instance is set before the EMenuError class constructor runs, in the same order as the
        // other metaclasses.
        global::Borland.Vcl.EMenuError.EMenuErrorMetaclass.Instance = new global::Borland.Vcl.EMenuError.EMenuErrorMetaclass();
        global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.EMenuError).TypeHandle);
      }

      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public virtual object CreateInstance()
      {
        object result = new global::Borland.Vcl.EMenuError();
        return result;
      }

      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public virtual object CreateInstance(string message)
      {
        object result = new global::Borland.Vcl.EMenuError(message);
        return result;
      }

      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public virtual object CreateInstance(string message, System.Exception innerException)
      {
        object result = new global::Borland.Vcl.EMenuError(message, innerException);
        return result;
      }
    }
  }
}
