using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Runtime.InteropServices;



namespace AnsiStringFields
{
  /// <summary>
	/// <para>Methods and properties to manage table character fields.</para>
	/// <remarks>From Borland.Data.Units.DBXCommon.TDBXAnsiStringValue component.</remarks>
	/// </summary>
	internal class AnsiStringValue : Borland.Data.TDBXAnsiStringValue
	{
	internal override  void UpdateType() 
	{
      // Capacity is Size + 1, one slot beyond the declared size. For example, a Size of 20 gives
      // 21, and it must be redone when the value type changes.
      Borland.Data.TDBXPlatform.ResizeStringBuilder(ref Builder, (int)(ValueType.Size + 1));
	}
	public override bool IsNull() 
	{
      if ((this).Row != null)
      {
        // Reread only when Generation differs from the one stored at the last read. Repeated calls
        // on the same row then reuse the cached string and do not fetch again.
        if (Ordinal != (this).Row.Generation)
        {
          (this).Row.GetAnsiString(this, ref Builder, ref NullState);
          // The builder is reused on every read, so its text is copied out before the next row
          // overwrites it.
          System.Text.StringBuilder sb = Builder;
          // The cast reaches the base member that has Generation, while this plain name assigns
          // this class's own string member, so the text read into the builder is kept as a string.
          AnsiText = sb.ToString();
          // The generation is stored only after the read returns. If the read throws, the next
          // call tries again instead of serving a stale value.
          Ordinal = (this).Row.Generation;
        }
      }      
      // A nonzero NullState means null. Reading a row can set it, and the setters clear it.
      return (uint)NullState != 0 ;
	}
	public override  System.String GetAnsiString() 
	{
      if ((this).Row != null)
      {
        if (Ordinal != (this).Row.Generation)
        {
          (this).Row.GetAnsiString(this, ref Builder, ref NullState);
          System.Text.StringBuilder sb = Builder;
          AnsiText = sb.ToString();
          Ordinal = (this).Row.Generation;
        }
      }      
      return AnsiText;
	}
	public override  void SetAnsiString( System.String Value) 
	{
      // Setting a value clears the null state and marks the value as assigned through HasPendingValue. A null
      // string still counts as a non-null assignment here.
      NullState = (Borland.Delphi.LongBool)false;
      AnsiText = Value;
      HasPendingValue = true;
	}
    public override  void Dispose() 
	{
      // The guard makes a second Dispose do nothing, so the builder is not freed twice. The
      // builder is released before base.Dispose runs.
      if (!Disposed_)
      {
        Borland.Data.TDBXPlatform.FreeAndNilStringBuilder(ref Builder);
        base.Dispose();
        Disposed_ = true;
      }
	}
    internal override  void ApplyValue() 
	{
      (this).Row.SetString(this, AnsiText);
	}
	/// <summary>
	/// Only the subclass constructor allocates the builder. The base constructor runs first and
	/// does not see it.
	/// </summary>
	protected internal AnsiStringValue ( Borland.Data.TDBXValueType AValueType) : base(AValueType)
	{
      // The builder is sized Size + 1 up front so the first read does not need to grow it.
      Builder = Borland.Data.TDBXPlatform.CreateStringBuilder((int)(AValueType.Size + 1));
	}
    [ComVisible(false)]
    [System.CLSCompliant(false)]		
    public class AnsiStringValueClass: Borland.Data.TDBXAnsiStringValue.AnsiStringValueClass
      {
       /// <summary>
       /// <para>the class instance</para>
       /// <remarks type="none"></remarks> 
       /// </summary>
        public static AnsiStringValue.AnsiStringValueClass Instance ;
        /// <summary>
        /// <para>Constructor to init the class instance.</para> 
        /// <remarks type="none"></remarks>
        /// </summary>
        public AnsiStringValueClass()
        {
          // This records the concrete type the factory builds. It must match the type CreateValue
          // constructs.
          FInstanceTypeHandle = typeof(AnsiStringValue).TypeHandle;
          // This links the factory to its parent factory class.
          FClassParent = Borland.Data.TDBXAnsiStringValue.AnsiStringValueClass.AnsiStringInstance;
        }

       /// <summary>
        /// <para>static constuctor.</para>
        /// </summary> 
        static AnsiStringValueClass()
        {
          //--- instanciate the static fields
			 Instance = new AnsiStringValue.AnsiStringValueClass() ;
        }
        
        /// <summary>
        /// Each call returns a new holder for the given column type. The factory instance itself is
        /// shared through the static Instance.
        /// </summary>
        protected internal virtual object CreateValue(Borland.Data.TDBXValueType AValueType)
          {
            System.Object Result = 
              new AnsiStringValue(AValueType);          
            return Result;
          }
       }
    
	} //--- end of AnsiStringValue
}

namespace WideStringFields
{
  /// <summary>
	/// <para>Methods and properties to manage Unicode table character fields.</para>
	/// <remarks>From Borland.Data.DBXCommon.TDBXWideStringValue component.</remarks>
	/// </summary>
	internal class WideStringValue : Borland.Data.TDBXWideStringValue
	{
	/// <summary>
	/// This is a flag bit tested against GetFlags in the constructor.
	/// </summary>
	private const int FixedLenFlag = 64;

	internal override  void UpdateType() 
	{
       // Here the capacity is only grown, never reset; EnsureCapacity leaves a larger builder as
       // it is.
       int n = (int) (ValueType.Size + 1);
       WideBuilder.EnsureCapacity(n);
	}
	public override bool IsNull()
	{
      if ((this).Row != null)
      {
        if (Ordinal != (this).Row.Generation)
        {
          (this).Row.GetWideString(this, ref WideBuilder, ref NullState);
          System.Text.StringBuilder sb = WideBuilder;
          // The cast selects the base member, and the plain name stores the text in this class's
          // own string member.
          WideText = sb.ToString();
          Ordinal = (this).Row.Generation;
        }
      }      
      // A nonzero NullState means null, the same rule as the other holders.
      return (uint)NullState != 0 ;
	}
	public override  System.String GetWideString() 
	{
      if ((this).Row != null)
      {
        if (Ordinal != (this).Row.Generation)
        {
          (this).Row.GetWideString(this, ref WideBuilder, ref NullState);
          System.Text.StringBuilder sb = WideBuilder;
          WideText = sb.ToString();
          Ordinal = (this).Row.Generation;
        }
      }      
      return WideText;
	}
	public override  void SetWideString( System.String Value) 
	{
      NullState = (Borland.Delphi.LongBool)false;
      WideText = Value;
      HasPendingValue = true;
	}
	public override  void Dispose() 
	{
      if (!Disposed_)
      {
        // The wide builder is freed once, before base disposal, under the Disposed_ guard.
        Borland.Data.TDBXPlatform.FreeAndNilWideStringBuilder(ref WideBuilder);
        base.Dispose();
        Disposed_ = true;
      }
	}
	internal override  void ApplyValue() 
	{
      (this).Row.SetWideString(this, WideText);
	}
	protected internal WideStringValue ( Borland.Data.TDBXValueType AValueType) : base(AValueType)
	{
      // The builder is created only when bit 64 of the flags is clear. When the bit is set, WideBuilder is
      // not assigned here, so reads and UpdateType depend on it being set elsewhere.
      if ((AValueType.GetFlags() & FixedLenFlag) == 0)
      {
        // The capacity rule is the same as for ANSI text. A Size of 10 gives a builder of capacity
        // 11.
        int n = (int) (AValueType.Size + 1);
        System.Text.StringBuilder sb = new System.Text.StringBuilder(n);
        WideBuilder = sb;
      }
	}
    [ComVisible(false)]
    [System.CLSCompliant(false)]		
    public class WideStringValueClass: Borland.Data.TDBXWideStringValue.WideStringValueClass
      {
       /// <summary>
       /// <para>the class instance</para>
       /// <remarks type="none"></remarks> 
       /// </summary>
        public static WideStringValue.WideStringValueClass Instance ;
        /// <summary>
        /// <para>Constructor to init the class instance.</para> 
        /// <remarks type="none"></remarks>
        /// </summary>
        public WideStringValueClass()
        {
          // The type handle must name WideStringValue, to match what CreateValue returns.
          FInstanceTypeHandle = typeof(WideStringValue).TypeHandle;
          FClassParent = Borland.Data.TDBXWideStringValue.WideStringValueClass.Instance;
        }

       /// <summary>
        /// <para>static constuctor.</para>
        /// </summary> 
        static WideStringValueClass()
        {
          //--- instanciate the static fields
	      Instance = new WideStringValue.WideStringValueClass() ;
        }
        
        protected internal virtual object CreateValue(Borland.Data.TDBXValueType AValueType)
          {
            System.Object Result = 
              new WideStringValue(AValueType);          
            return Result;
          }
       }
    
	} //--- end of WideStringValue
}


namespace Borland.Data
{
  /// <summary>
	/// <para>Methods and properties to manage table date fields.</para>
	/// <remarks>From Borland.Data.Units.DBXCommon.TDBXDateValue component.</remarks>
	/// </summary>
	[Borland.Delphi.TUnitName("Borland.Data.DBXCommon")]
	public class TDBXDateValue : TDBXWritableValue
	{
	internal int DateValue;

	public override bool IsNull() 
	{
      if (Row != null)
      {
        // The row is reread only when its generation has changed, so unchanged rows keep the
        // cached date and its null state.
        if (Ordinal != Row.Generation)
        {
          // The date is kept as a plain int in whatever encoding GetDate supplies. It is only
          // cached and written back, never interpreted here.
          Row.GetDate(this, ref DateValue, ref NullState);
          Ordinal = Row.Generation;
        }
      }      
      return (uint)NullState != 0 ;
	}
	public override  int GetDate() 
	{
      if (Row != null)
      {
        if (Ordinal != Row.Generation)
        {
          Row.GetDate(this, ref DateValue, ref NullState);
          Ordinal = Row.Generation;
        }
      }      
      return DateValue;
	}
	public override  void SetDate( int Value) 
	{
      // Assigning clears the null state before the value is stored, and HasPendingValue records that a value
      // was assigned.
      NullState = (Borland.Delphi.LongBool)false;
      DateValue = Value;
      HasPendingValue = true;
	}
	internal override  void ApplyValue() 
	{
      // ApplyValue sends the held value even when the holder is null, since this path does not
      // check NullState.
      Row.SetDate(this, DateValue);
	}
	protected internal TDBXDateValue ( Borland.Data.TDBXValueType ValueType) : base(ValueType)
	{
	}
    [ComVisible(false)]
    [System.CLSCompliant(false)]		
    public class DateValueClass: TDBXWritableValue.ValueFactoryBase
      {
       /// <summary>
       /// <para>the class instance</para>
       /// <remarks type="none"></remarks> 
       /// </summary>
        public static TDBXDateValue.DateValueClass Instance ;
        /// <summary>
        /// <para>Constructor to init the class instance.</para> 
        /// <remarks type="none"></remarks>
        /// </summary>
        public DateValueClass()
        {
          // The type handle names TDBXDateValue, the type that CreateValue builds.
          FInstanceTypeHandle = typeof(TDBXDateValue).TypeHandle;
          FClassParent = TDBXWritableValue.ValueFactoryBase.WritableValueInstance;
        }

       /// <summary>
        /// <para>static constuctor.</para>
        /// </summary> 
        static DateValueClass()
        {
          //--- instanciate the static fields
	      Instance = new TDBXDateValue.DateValueClass() ;
        }
        
        protected internal virtual object CreateValue(Borland.Data.TDBXValueType ValueType)
          {
            System.Object Result = 
              new TDBXDateValue(ValueType);          
            return Result;
          }
       }
    
	} //--- end of TDBXDateValue
}


namespace Borland.Data
{
  /// <summary>
	/// <para>Methods and properties to manage boolean table fields.</para>
	/// <remarks>From Borland.Data.Units.DBXCommon.TDBXBooleanValue component.</remarks>
	/// </summary>
	[Borland.Delphi.TUnitName("Borland.Data.DBXCommon")]
	public class TDBXBooleanValue : TDBXWritableValue
	{
	internal Borland.Delphi.LongBool BooleanValue;

	public override bool IsNull() 
	{
      if (Row != null)
      {
        if (Ordinal != Row.Generation)
        {
          Row.GetBoolean(this, ref BooleanValue, ref NullState);
          Ordinal = Row.Generation;
        }
      }      
      return (uint)NullState != 0 ;
	}
	public override  bool GetBoolean() 
	{
      if (Row != null)
      {
        if (Ordinal != Row.Generation)
        {
          Row.GetBoolean(this, ref BooleanValue, ref NullState);
          Ordinal = Row.Generation;
        }
      }      
      // Any nonzero stored value counts as true, not only -1.
      return (uint)BooleanValue != 0;
	}
	public override  void SetBoolean( bool Value) 
	{
      NullState = (Borland.Delphi.LongBool)false;
      // True is stored as -1, with all bits set, and false as 0. Both readers test only for
      // nonzero, so any nonzero value reads back as true.
      BooleanValue = (Borland.Delphi.LongBool)(- ((Value != false) ? 1 : 0));
      HasPendingValue = true;
	}
	internal override  void ApplyValue() 
	{
      // The value written back is converted to a plain bool, so only zero versus nonzero passes
      // through.
      Row.SetBoolean(this, (uint)BooleanValue != 0);
	}
	protected internal TDBXBooleanValue ( Borland.Data.TDBXValueType ValueType) : base(ValueType)
	{
	}
    [ComVisible(false)]
    [System.CLSCompliant(false)]		
    public class BooleanValueClass: TDBXWritableValue.ValueFactoryBase
      {
       /// <summary>
       /// <para>the class instance</para>
       /// <remarks type="none"></remarks> 
       /// </summary>
        public static TDBXBooleanValue.BooleanValueClass Instance ;
        /// <summary>
        /// <para>Constructor to init the class instance.</para> 
        /// <remarks type="none"></remarks>
        /// </summary>
        public BooleanValueClass()
        {
          // The type handle names TDBXBooleanValue, which matches CreateValue.
          FInstanceTypeHandle = typeof(TDBXBooleanValue).TypeHandle;
          FClassParent = TDBXWritableValue.ValueFactoryBase.WritableValueInstance;
        }

       /// <summary>
        /// <para>static constuctor.</para>
        /// </summary> 
        static BooleanValueClass()
        {
          //--- instanciate the static fields
	      Instance = new TDBXBooleanValue.BooleanValueClass() ;
        }
        
        protected internal virtual object CreateValue(Borland.Data.TDBXValueType ValueType)
          {
            System.Object Result = 
              new TDBXBooleanValue(ValueType);          
            return Result;
          }
       }
    
	} //--- end of TDBXBooleanValue
}


namespace Borland.Data
{
  /// <summary>
	/// <para>Methods and properties to manage numeric fields.</para>
	/// <remarks>From Borland.Data.DBXCommon.TDBXInt16Value component.</remarks>
	/// </summary>
	[Borland.Delphi.TUnitName("Borland.Data.DBXCommon")]
	public class TDBXInt16Value : TDBXWritableValue
	{
	internal short Int16Value;

	public override bool IsNull() 
	{
      if (Row != null)
      {
        if (Ordinal != Row.Generation)
        {
          // The 16-bit value and the null state are filled in together by one read.
          Row.GetInt16(this, ref Int16Value, ref NullState);
          Ordinal = Row.Generation;
        }
      }      
      return (uint)NullState != 0 ;
	}
	public override  short GetInt16() 
	{
      if (Row != null)
      {
        if (Ordinal != Row.Generation)
        {
          Row.GetInt16(this, ref Int16Value, ref NullState);
          Ordinal = Row.Generation;
        }
      }      
      return Int16Value;
	}
	public override  void SetInt16( short Value) 
	{
      NullState = (Borland.Delphi.LongBool)false;
      Int16Value = Value;
      HasPendingValue = true;
	}
	internal override  void ApplyValue() 
	{
      // The short is written back as held, with no range check, since it is already 16 bits.
      Row.SetInt16(this, Int16Value);
	}
	protected internal TDBXInt16Value ( Borland.Data.TDBXValueType ValueType) : base(ValueType)
	{
	}
    [ComVisible(false)]
    [System.CLSCompliant(false)]		
    public class Int16ValueClass: TDBXWritableValue.ValueFactoryBase
      {
       /// <summary>
       /// <para>the class instance</para>
       /// <remarks type="none"></remarks> 
       /// </summary>
        public static TDBXInt16Value.Int16ValueClass Instance ;
        /// <summary>
        /// <para>Constructor to init the class instance.</para> 
        /// <remarks type="none"></remarks>
        /// </summary>
        public Int16ValueClass()
        {
          // The type handle names TDBXInt16Value, which matches CreateValue.
          FInstanceTypeHandle = typeof(TDBXInt16Value).TypeHandle;
          FClassParent = TDBXWritableValue.ValueFactoryBase.WritableValueInstance;
        }

       /// <summary>
        /// <para>static constuctor.</para>
        /// </summary> 
        static Int16ValueClass()
        {
          //--- instanciate the static fields
	      Instance = new TDBXInt16Value.Int16ValueClass() ;
        }
        
        protected internal virtual object CreateValue(Borland.Data.TDBXValueType ValueType)
          {
            System.Object Result = 
              new TDBXInt16Value(ValueType);          
            return Result;
          }
       }
    
	} //--- end of TDBXInt16Value
}


namespace Borland.Data
{
  /// <summary>
	/// <para>Methods and properties to manage integer fields.</para>
	/// <remarks>From Borland.Data.DBXCommon.TDBXInt32Value component.</remarks>
	/// </summary>
	[Borland.Delphi.TUnitName("Borland.Data.DBXCommon")]
	public class TDBXInt32Value : TDBXWritableValue
	{
	internal int Int32Value;

	public override bool IsNull() 
	{
      if (Row != null)
      {
        if (Ordinal != Row.Generation)
        {
          // The row is read only when its generation differs from the cached one. The int and the
          // null state update together.
          Row.GetInt32(this, ref Int32Value, ref NullState);
          Ordinal = Row.Generation;
        }
      }      
      return (uint)NullState != 0 ;
	}
	public override  int GetInt32() 
	{
      if (Row != null)
      {
        if (Ordinal != Row.Generation)
        {
          Row.GetInt32(this, ref Int32Value, ref NullState);
          Ordinal = Row.Generation;
        }
      }      
      return Int32Value;
	}
	public override  void SetInt32( int Value) 
	{
      NullState = (Borland.Delphi.LongBool)false;
      Int32Value = Value;
      HasPendingValue = true;
	}
	internal override  void ApplyValue() 
	{
      Row.SetInt32(this, Int32Value);
	}
	protected internal TDBXInt32Value ( Borland.Data.TDBXValueType ValueType) : base(ValueType)
	{
	}
    [ComVisible(false)]
    [System.CLSCompliant(false)]		
    public class Int32ValueClass: TDBXWritableValue.ValueFactoryBase
      {
       /// <summary>
       /// <para>the class instance</para>
       /// <remarks type="none"></remarks> 
       /// </summary>
        public static TDBXInt32Value.Int32ValueClass Instance ;
        /// <summary>
        /// <para>Constructor to init the class instance.</para> 
        /// <remarks type="none"></remarks>
        /// </summary>
        public Int32ValueClass()
        {
          // The type handle names TDBXInt32Value, which matches CreateValue.
          FInstanceTypeHandle = typeof(TDBXInt32Value).TypeHandle;
          FClassParent = TDBXWritableValue.ValueFactoryBase.WritableValueInstance;
        }

       /// <summary>
        /// <para>static constuctor.</para>
        /// </summary> 
        static Int32ValueClass()
        {
          //--- instanciate the static fields
	      Instance = new TDBXInt32Value.Int32ValueClass() ;
        }
        
        protected internal virtual object CreateValue(Borland.Data.TDBXValueType ValueType)
          {
            System.Object Result = 
              new TDBXInt32Value(ValueType);          
            return Result;
          }
       }
    
	} //--- end of TDBXInt32Value
}


namespace Borland.Data
{
  /// <summary>
	/// <para>Methods and properties to manage table time fields.</para>
	/// <remarks>From Borland.Data.Units.DBXCommon.TDBXTimeValue component.</remarks>
	/// </summary>
	[Borland.Delphi.TUnitName("Borland.Data.DBXCommon")]
	public class TDBXTimeValue : TDBXWritableValue
	{
	internal int TimeValue;

	public override bool IsNull() 
	{
      if (Row != null)
      {
        if (Ordinal != Row.Generation)
        {
          Row.GetTime(this, ref TimeValue, ref NullState);
          Ordinal = Row.Generation;
        }
      }      
      return (uint)NullState != 0 ;
	}
	public override  int GetTime() 
	{
      if (Row != null)
      {
        if (Ordinal != Row.Generation)
        {
          // The time is an int passed through unchanged, just as the date is.
          Row.GetTime(this, ref TimeValue, ref NullState);
          Ordinal = Row.Generation;
        }
      }      
      return TimeValue;
	}
	public override  void SetTime( int Value) 
	{
      NullState = (Borland.Delphi.LongBool)false;
      TimeValue = Value;
      HasPendingValue = true;
	}
	internal override  void ApplyValue() 
	{
      Row.SetTime(this, TimeValue);
	}
	protected internal TDBXTimeValue ( Borland.Data.TDBXValueType ValueType) : base(ValueType)
	{
	}
    [ComVisible(false)]
    [System.CLSCompliant(false)]		
    public class TimeValueClass: TDBXWritableValue.ValueFactoryBase
      {
       /// <summary>
       /// <para>the class instance</para>
       /// <remarks type="none"></remarks> 
       /// </summary>
        public static TDBXTimeValue.TimeValueClass Instance ;
        /// <summary>
        /// <para>Constructor to init the class instance.</para> 
        /// <remarks type="none"></remarks>
        /// </summary>
        public TimeValueClass()
        {
          // The type handle names TDBXTimeValue, which matches CreateValue.
          FInstanceTypeHandle = typeof(TDBXTimeValue).TypeHandle;
          FClassParent = TDBXWritableValue.ValueFactoryBase.WritableValueInstance;
        }

       /// <summary>
        /// <para>static constuctor.</para>
        /// </summary> 
        static TimeValueClass()
        {
          //--- instanciate the static fields
	      Instance = new TDBXTimeValue.TimeValueClass() ;
        }
        
        protected internal virtual object CreateValue(Borland.Data.TDBXValueType ValueType)
          {
            System.Object Result = 
              new TDBXTimeValue(ValueType);          
            return Result;
          }
       }
    
	} //--- end of TDBXTimeValue
}
