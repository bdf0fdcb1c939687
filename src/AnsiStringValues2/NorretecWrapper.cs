using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Runtime.InteropServices;



namespace AnsiStringValues2
{
  /// <summary>
	/// <para>Methods and properties to manage table character fields.</para>
	/// <remarks>From Elrevia.Data.Units.DBXCommon.TDBXAnsiStringValue component.</remarks>
	/// </summary>
	internal class AnsiStringValue : Elrevia.Data.TDBXAnsiStringValue
	{
	internal override  void UpdateType() 
	{
      // Capacity is Size + 1, one slot beyond the declared size. For example, a Size of 20 gives
      // 21, and it must be redone when the value type changes.
      Elrevia.Data.TDBXPlatform.ResizeStringBuilder(ref elm, (int)(ValueType.Size + 1));
	}
	public override bool IsNull() 
	{
      if (((Elrevia.Data.TDBXValue)this).Y9i0me4CQ != null)
      {
        // Reread only when Generation differs from the one stored at the last read. Repeated calls
        // on the same row then reuse the cached string and do not fetch again.
        if (hU7r8Ik0s != ((Elrevia.Data.TDBXValue)this).Y9i0me4CQ.Generation)
        {
          ((Elrevia.Data.TDBXValue)this).Y9i0me4CQ.GetAnsiString(this, ref elm, ref els);
          // The builder is reused on every read, so its text is copied out before the next row
          // overwrites it.
          System.Text.StringBuilder sb = elm;
          // The cast reaches the base member that has Generation, while this plain name assigns
          // this class's own string member, so the text read into the builder is kept as a string.
          Y9i0me4CQ = sb.ToString();
          // The generation is stored only after the read returns. If the read throws, the next
          // call tries again instead of serving a stale value.
          hU7r8Ik0s = ((Elrevia.Data.TDBXValue)this).Y9i0me4CQ.Generation;
        }
      }      
      // A nonzero els means null. Reading a row can set it, and the setters clear it.
      return (uint)els != 0 ;
	}
	public override  System.String GetAnsiString() 
	{
      if (((Elrevia.Data.TDBXValue)this).Y9i0me4CQ != null)
      {
        if (hU7r8Ik0s != ((Elrevia.Data.TDBXValue)this).Y9i0me4CQ.Generation)
        {
          ((Elrevia.Data.TDBXValue)this).Y9i0me4CQ.GetAnsiString(this, ref elm, ref els);
          System.Text.StringBuilder sb = elm;
          Y9i0me4CQ = sb.ToString();
          hU7r8Ik0s = ((Elrevia.Data.TDBXValue)this).Y9i0me4CQ.Generation;
        }
      }      
      return Y9i0me4CQ;
	}
	public override  void SetAnsiString( System.String Value) 
	{
      // Setting a value clears the null state and marks the value as assigned through elo. A null
      // string still counts as a non-null assignment here.
      els = (Elrevia.Delphi.LongBool)false;
      Y9i0me4CQ = Value;
      elo = true;
	}
    public override  void Dispose() 
	{
      // The guard makes a second Dispose do nothing, so the builder is not freed twice. The
      // builder is released before base.Dispose runs.
      if (!Disposed_)
      {
        Elrevia.Data.TDBXPlatform.FreeAndNilStringBuilder(ref elm);
        base.Dispose();
        Disposed_ = true;
      }
	}
    internal override  void PushValue() 
	{
      ((Elrevia.Data.TDBXValue)this).Y9i0me4CQ.SetString(this, Y9i0me4CQ);
	}
	/// <summary>
	/// Only the subclass constructor allocates the builder. The base constructor runs first and
	/// does not see it.
	/// </summary>
	protected internal AnsiStringValue ( Elrevia.Data.TDBXValueType AValueType) : base(AValueType)
	{
      // The builder is sized Size + 1 up front so the first read does not need to grow it.
      elm = Elrevia.Data.TDBXPlatform.CreateStringBuilder((int)(AValueType.Size + 1));
	}
    [ComVisible(false)]
    [System.CLSCompliant(false)]		
    public class AnsiStringValueClass: Elrevia.Data.TDBXAnsiStringValue.aij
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
          FClassParent = Elrevia.Data.TDBXAnsiStringValue.aij.eln;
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
        protected internal virtual object CreateValue(Elrevia.Data.TDBXValueType AValueType)
          {
            System.Object Result = 
              new AnsiStringValue(AValueType);          
            return Result;
          }
       }
    
	} //--- end of AnsiStringValue
}

namespace WideStringValues2
{
  /// <summary>
	/// <para>Methods and properties to manage Unicode table character fields.</para>
	/// <remarks>From Elrevia.Data.DBXCommon.TDBXWideStringValue component.</remarks>
	/// </summary>
	internal class WideStringValue : Elrevia.Data.TDBXWideStringValue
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
       eme.EnsureCapacity(n);
	}
	public override bool IsNull()
	{
      if (((Elrevia.Data.TDBXValue)this).Y9i0me4CQ != null)
      {
        if (hU7r8Ik0s != ((Elrevia.Data.TDBXValue)this).Y9i0me4CQ.Generation)
        {
          ((Elrevia.Data.TDBXValue)this).Y9i0me4CQ.GetWideString(this, ref eme, ref els);
          System.Text.StringBuilder sb = eme;
          // The cast selects the base member, and the plain name stores the text in this class's
          // own string member.
          Y9i0me4CQ = sb.ToString();
          hU7r8Ik0s = ((Elrevia.Data.TDBXValue)this).Y9i0me4CQ.Generation;
        }
      }      
      // A nonzero els means null, the same rule as the other holders.
      return (uint)els != 0 ;
	}
	public override  System.String GetWideString() 
	{
      if (((Elrevia.Data.TDBXValue)this).Y9i0me4CQ != null)
      {
        if (hU7r8Ik0s != ((Elrevia.Data.TDBXValue)this).Y9i0me4CQ.Generation)
        {
          ((Elrevia.Data.TDBXValue)this).Y9i0me4CQ.GetWideString(this, ref eme, ref els);
          System.Text.StringBuilder sb = eme;
          Y9i0me4CQ = sb.ToString();
          hU7r8Ik0s = ((Elrevia.Data.TDBXValue)this).Y9i0me4CQ.Generation;
        }
      }      
      return Y9i0me4CQ;
	}
	public override  void SetWideString( System.String Value) 
	{
      els = (Elrevia.Delphi.LongBool)false;
      Y9i0me4CQ = Value;
      elo = true;
	}
	public override  void Dispose() 
	{
      if (!Disposed_)
      {
        // The wide builder is freed once, before base disposal, under the Disposed_ guard.
        Elrevia.Data.TDBXPlatform.FreeAndNilWideStringBuilder(ref eme);
        base.Dispose();
        Disposed_ = true;
      }
	}
	internal override  void PushValue() 
	{
      ((Elrevia.Data.TDBXValue)this).Y9i0me4CQ.SetWideString(this, Y9i0me4CQ);
	}
	protected internal WideStringValue ( Elrevia.Data.TDBXValueType AValueType) : base(AValueType)
	{
      // The builder is created only when bit 64 of the flags is clear. When the bit is set, eme is
      // not assigned here, so reads and UpdateType depend on it being set elsewhere.
      if ((AValueType.GetFlags() & FixedLenFlag) == 0)
      {
        // The capacity rule is the same as for ANSI text. A Size of 10 gives a builder of capacity
        // 11.
        int n = (int) (AValueType.Size + 1);
        System.Text.StringBuilder sb = new System.Text.StringBuilder(n);
        eme = sb;
      }
	}
    [ComVisible(false)]
    [System.CLSCompliant(false)]		
    public class WideStringValueClass: Elrevia.Data.TDBXWideStringValue.aiq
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
          FClassParent = Elrevia.Data.TDBXWideStringValue.aiq.emf;
        }

       /// <summary>
        /// <para>static constuctor.</para>
        /// </summary> 
        static WideStringValueClass()
        {
          //--- instanciate the static fields
	      Instance = new WideStringValue.WideStringValueClass() ;
        }
        
        protected internal virtual object CreateValue(Elrevia.Data.TDBXValueType AValueType)
          {
            System.Object Result = 
              new WideStringValue(AValueType);          
            return Result;
          }
       }
    
	} //--- end of WideStringValue
}


namespace Elrevia.Data
{
  /// <summary>
	/// <para>Methods and properties to manage table date fields.</para>
	/// <remarks>From Elrevia.Data.Units.DBXCommon.TDBXDateValue component.</remarks>
	/// </summary>
	[Elrevia.Delphi.TUnitName("Elrevia.Data.DBXCommon")]
	public class TDBXDateValue : TDBXWritableValue
	{
	internal int DateValue;

	public override bool IsNull() 
	{
      if (Y9i0me4CQ != null)
      {
        // The row is reread only when its generation has changed, so unchanged rows keep the
        // cached date and its null state.
        if (hU7r8Ik0s != Y9i0me4CQ.Generation)
        {
          // The date is kept as a plain int in whatever encoding GetDate supplies. It is only
          // cached and written back, never interpreted here.
          Y9i0me4CQ.GetDate(this, ref DateValue, ref els);
          hU7r8Ik0s = Y9i0me4CQ.Generation;
        }
      }      
      return (uint)els != 0 ;
	}
	public override  int GetDate() 
	{
      if (Y9i0me4CQ != null)
      {
        if (hU7r8Ik0s != Y9i0me4CQ.Generation)
        {
          Y9i0me4CQ.GetDate(this, ref DateValue, ref els);
          hU7r8Ik0s = Y9i0me4CQ.Generation;
        }
      }      
      return DateValue;
	}
	public override  void SetDate( int Value) 
	{
      // Assigning clears the null state before the value is stored, and elo records that a value
      // was assigned.
      els = (Elrevia.Delphi.LongBool)false;
      DateValue = Value;
      elo = true;
	}
	internal override  void PushValue() 
	{
      // PushValue sends the held value even when the holder is null, since this path does not
      // check els.
      Y9i0me4CQ.SetDate(this, DateValue);
	}
	protected internal TDBXDateValue ( Elrevia.Data.TDBXValueType ValueType) : base(ValueType)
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
          FClassParent = TDBXWritableValue.ValueFactoryBase.elq;
        }

       /// <summary>
        /// <para>static constuctor.</para>
        /// </summary> 
        static DateValueClass()
        {
          //--- instanciate the static fields
	      Instance = new TDBXDateValue.DateValueClass() ;
        }
        
        protected internal virtual object CreateValue(Elrevia.Data.TDBXValueType ValueType)
          {
            System.Object Result = 
              new TDBXDateValue(ValueType);          
            return Result;
          }
       }
    
	} //--- end of TDBXDateValue
}


namespace Elrevia.Data
{
  /// <summary>
	/// <para>Methods and properties to manage boolean table fields.</para>
	/// <remarks>From Elrevia.Data.Units.DBXCommon.TDBXBooleanValue component.</remarks>
	/// </summary>
	[Elrevia.Delphi.TUnitName("Elrevia.Data.DBXCommon")]
	public class TDBXBooleanValue : TDBXWritableValue
	{
	internal Elrevia.Delphi.LongBool BooleanValue;

	public override bool IsNull() 
	{
      if (Y9i0me4CQ != null)
      {
        if (hU7r8Ik0s != Y9i0me4CQ.Generation)
        {
          Y9i0me4CQ.GetBoolean(this, ref BooleanValue, ref els);
          hU7r8Ik0s = Y9i0me4CQ.Generation;
        }
      }      
      return (uint)els != 0 ;
	}
	public override  bool GetBoolean() 
	{
      if (Y9i0me4CQ != null)
      {
        if (hU7r8Ik0s != Y9i0me4CQ.Generation)
        {
          Y9i0me4CQ.GetBoolean(this, ref BooleanValue, ref els);
          hU7r8Ik0s = Y9i0me4CQ.Generation;
        }
      }      
      // Any nonzero stored value counts as true, not only -1.
      return (uint)BooleanValue != 0;
	}
	public override  void SetBoolean( bool Value) 
	{
      els = (Elrevia.Delphi.LongBool)false;
      // True is stored as -1, with all bits set, and false as 0. Both readers test only for
      // nonzero, so any nonzero value reads back as true.
      BooleanValue = (Elrevia.Delphi.LongBool)(- ((Value != false) ? 1 : 0));
      elo = true;
	}
	internal override  void PushValue() 
	{
      // The value written back is converted to a plain bool, so only zero versus nonzero passes
      // through.
      Y9i0me4CQ.SetBoolean(this, (uint)BooleanValue != 0);
	}
	protected internal TDBXBooleanValue ( Elrevia.Data.TDBXValueType ValueType) : base(ValueType)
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
          FClassParent = TDBXWritableValue.ValueFactoryBase.elq;
        }

       /// <summary>
        /// <para>static constuctor.</para>
        /// </summary> 
        static BooleanValueClass()
        {
          //--- instanciate the static fields
	      Instance = new TDBXBooleanValue.BooleanValueClass() ;
        }
        
        protected internal virtual object CreateValue(Elrevia.Data.TDBXValueType ValueType)
          {
            System.Object Result = 
              new TDBXBooleanValue(ValueType);          
            return Result;
          }
       }
    
	} //--- end of TDBXBooleanValue
}


namespace Elrevia.Data
{
  /// <summary>
	/// <para>Methods and properties to manage numeric fields.</para>
	/// <remarks>From Elrevia.Data.DBXCommon.TDBXInt16Value component.</remarks>
	/// </summary>
	[Elrevia.Delphi.TUnitName("Elrevia.Data.DBXCommon")]
	public class TDBXInt16Value : TDBXWritableValue
	{
	internal short Int16Value;

	public override bool IsNull() 
	{
      if (Y9i0me4CQ != null)
      {
        if (hU7r8Ik0s != Y9i0me4CQ.Generation)
        {
          // The 16-bit value and the null state are filled in together by one read.
          Y9i0me4CQ.GetInt16(this, ref Int16Value, ref els);
          hU7r8Ik0s = Y9i0me4CQ.Generation;
        }
      }      
      return (uint)els != 0 ;
	}
	public override  short GetInt16() 
	{
      if (Y9i0me4CQ != null)
      {
        if (hU7r8Ik0s != Y9i0me4CQ.Generation)
        {
          Y9i0me4CQ.GetInt16(this, ref Int16Value, ref els);
          hU7r8Ik0s = Y9i0me4CQ.Generation;
        }
      }      
      return Int16Value;
	}
	public override  void SetInt16( short Value) 
	{
      els = (Elrevia.Delphi.LongBool)false;
      Int16Value = Value;
      elo = true;
	}
	internal override  void PushValue() 
	{
      // The short is written back as held, with no range check, since it is already 16 bits.
      Y9i0me4CQ.SetInt16(this, Int16Value);
	}
	protected internal TDBXInt16Value ( Elrevia.Data.TDBXValueType ValueType) : base(ValueType)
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
          FClassParent = TDBXWritableValue.ValueFactoryBase.elq;
        }

       /// <summary>
        /// <para>static constuctor.</para>
        /// </summary> 
        static Int16ValueClass()
        {
          //--- instanciate the static fields
	      Instance = new TDBXInt16Value.Int16ValueClass() ;
        }
        
        protected internal virtual object CreateValue(Elrevia.Data.TDBXValueType ValueType)
          {
            System.Object Result = 
              new TDBXInt16Value(ValueType);          
            return Result;
          }
       }
    
	} //--- end of TDBXInt16Value
}


namespace Elrevia.Data
{
  /// <summary>
	/// <para>Methods and properties to manage integer fields.</para>
	/// <remarks>From Elrevia.Data.DBXCommon.TDBXInt32Value component.</remarks>
	/// </summary>
	[Elrevia.Delphi.TUnitName("Elrevia.Data.DBXCommon")]
	public class TDBXInt32Value : TDBXWritableValue
	{
	internal int Int32Value;

	public override bool IsNull() 
	{
      if (Y9i0me4CQ != null)
      {
        if (hU7r8Ik0s != Y9i0me4CQ.Generation)
        {
          // The row is read only when its generation differs from the cached one. The int and the
          // null state update together.
          Y9i0me4CQ.GetInt32(this, ref Int32Value, ref els);
          hU7r8Ik0s = Y9i0me4CQ.Generation;
        }
      }      
      return (uint)els != 0 ;
	}
	public override  int GetInt32() 
	{
      if (Y9i0me4CQ != null)
      {
        if (hU7r8Ik0s != Y9i0me4CQ.Generation)
        {
          Y9i0me4CQ.GetInt32(this, ref Int32Value, ref els);
          hU7r8Ik0s = Y9i0me4CQ.Generation;
        }
      }      
      return Int32Value;
	}
	public override  void SetInt32( int Value) 
	{
      els = (Elrevia.Delphi.LongBool)false;
      Int32Value = Value;
      elo = true;
	}
	internal override  void PushValue() 
	{
      Y9i0me4CQ.SetInt32(this, Int32Value);
	}
	protected internal TDBXInt32Value ( Elrevia.Data.TDBXValueType ValueType) : base(ValueType)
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
          FClassParent = TDBXWritableValue.ValueFactoryBase.elq;
        }

       /// <summary>
        /// <para>static constuctor.</para>
        /// </summary> 
        static Int32ValueClass()
        {
          //--- instanciate the static fields
	      Instance = new TDBXInt32Value.Int32ValueClass() ;
        }
        
        protected internal virtual object CreateValue(Elrevia.Data.TDBXValueType ValueType)
          {
            System.Object Result = 
              new TDBXInt32Value(ValueType);          
            return Result;
          }
       }
    
	} //--- end of TDBXInt32Value
}


namespace Elrevia.Data
{
  /// <summary>
	/// <para>Methods and properties to manage table time fields.</para>
	/// <remarks>From Elrevia.Data.Units.DBXCommon.TDBXTimeValue component.</remarks>
	/// </summary>
	[Elrevia.Delphi.TUnitName("Elrevia.Data.DBXCommon")]
	public class TDBXTimeValue : TDBXWritableValue
	{
	internal int TimeValue;

	public override bool IsNull() 
	{
      if (Y9i0me4CQ != null)
      {
        if (hU7r8Ik0s != Y9i0me4CQ.Generation)
        {
          Y9i0me4CQ.GetTime(this, ref TimeValue, ref els);
          hU7r8Ik0s = Y9i0me4CQ.Generation;
        }
      }      
      return (uint)els != 0 ;
	}
	public override  int GetTime() 
	{
      if (Y9i0me4CQ != null)
      {
        if (hU7r8Ik0s != Y9i0me4CQ.Generation)
        {
          // The time is an int passed through unchanged, just as the date is.
          Y9i0me4CQ.GetTime(this, ref TimeValue, ref els);
          hU7r8Ik0s = Y9i0me4CQ.Generation;
        }
      }      
      return TimeValue;
	}
	public override  void SetTime( int Value) 
	{
      els = (Elrevia.Delphi.LongBool)false;
      TimeValue = Value;
      elo = true;
	}
	internal override  void PushValue() 
	{
      Y9i0me4CQ.SetTime(this, TimeValue);
	}
	protected internal TDBXTimeValue ( Elrevia.Data.TDBXValueType ValueType) : base(ValueType)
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
          FClassParent = TDBXWritableValue.ValueFactoryBase.elq;
        }

       /// <summary>
        /// <para>static constuctor.</para>
        /// </summary> 
        static TimeValueClass()
        {
          //--- instanciate the static fields
	      Instance = new TDBXTimeValue.TimeValueClass() ;
        }
        
        protected internal virtual object CreateValue(Elrevia.Data.TDBXValueType ValueType)
          {
            System.Object Result = 
              new TDBXTimeValue(ValueType);          
            return Result;
          }
       }
    
	} //--- end of TDBXTimeValue
}
