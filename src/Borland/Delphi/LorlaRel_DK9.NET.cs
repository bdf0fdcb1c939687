/*
 * Defines a fixed-point money value that stores amounts as a 64-bit count of ten-thousandths, plus
 * a field attribute and a range-error exception, each with a nested factory. Currency keeps one
 * Int64 raw value; its constructors, parsers, operators and conversions scale a number into that
 * raw form by CurrencyFactor or scale it back out, and arithmetic works on raw values with checked
 * overflow. Parsing and Decimal conversions use Decimal's OLE Automation currency routines, which
 * share the same scaled Int64 form. Narrowing conversions throw the error from
 * Units.System.CreateRangeError when the whole-unit part does not fit.
 */
namespace Borland.Delphi {
using System;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Text;
using System.Drawing.Design;
using System.Windows.Forms;
using Borland.Delphi;

  // C# struct to corepond to Delphi record Currency
  [StructLayout(LayoutKind.Sequential, Pack=1)]
  public struct Currency : IFormattable, IComparable, IConvertible {

    /// <summary>
    /// Raw amount times CurrencyFactor: 1.5 is held as 15000, and the struct's whole 8-byte layout
    /// is this one field.
    /// </summary>
    private Int64 FCurrency;

    [MethodImpl(MethodImplOptions.NoInlining)] static Currency() { }

    // constructors
    [MethodImpl(MethodImplOptions.NoInlining)] public Currency([In]Double Value) {
      // Any failure while scaling or truncating is routed to the overflow error routine instead of
      // escaping as the original exception.
      try { 

        // Multiplies before truncating, so extra digits are cut rather than rounded: 1.23456 gives
        // 12345.6, truncated to 12345, which reads back as 1.2345.
        this.FCurrency = Units.System.TruncToInt64(Value * CurrencyFactor); 

      } catch (Exception SE) { 
        // The field is zeroed first because a struct constructor must assign every field before
        // the overflow error routine is called.
        this.FCurrency = 0;
        object E = SE; 
        // The caught exception is published in ExceptionObject while the overflow error is raised,
        // then cleared afterwards.
        Units.System.ExceptionObject = E;
        Units.System.OverflowError(Units.System.LoadResStringForType(typeof(Units.System), "Currency overflow"));
        Units.System.ExceptionObject = null;
      }
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)] public Currency([In]Decimal Value) {
      // Decimal.ToOACurrency yields the same ten-thousandths Int64 form, so no further scaling is
      // needed here.
      this.FCurrency = Decimal.ToOACurrency(Value); 
    }

    // overloaded routines
    [MethodImpl(MethodImplOptions.NoInlining)] public override String ToString() {
      return this.ToString(this.GeneralFormatString(), null);
    }

    [MethodImpl(MethodImplOptions.NoInlining)] public String GeneralFormatString() {
      String RES;
      // Zero is formatted with an explicit four-decimal pattern; every other value uses the
      // general "G" format of its Decimal form.
      if (this.FCurrency == 0) RES = "0.0000"; else RES = "G";
      return RES;
    }

    // parse Currency
    [MethodImpl(MethodImplOptions.NoInlining)] public static Currency Parse([In]String AValue) {
      // currency value
      Currency RES; 

      // Parses as Decimal with the current culture and default styles, then converts to the scaled
      // form; bad text or out-of-range values throw from these calls.
      RES.FCurrency = Decimal.ToOACurrency(Decimal.Parse(AValue));
      return RES;
    }

    [MethodImpl(MethodImplOptions.NoInlining)] public static Currency Parse([In]String AValue, IFormatProvider AProvider) {
      // currency value
      Currency RES;   

      RES.FCurrency = Decimal.ToOACurrency(Decimal.Parse(AValue, AProvider));
      return RES;
    }

    [MethodImpl(MethodImplOptions.NoInlining)] public static Currency Parse([In]String AValue, NumberStyles AStyle) {
      // currency value
      Currency RES; 

      RES.FCurrency = Decimal.ToOACurrency(Decimal.Parse(AValue, AStyle));
      return RES;
    }

    [MethodImpl(MethodImplOptions.NoInlining)] public static Currency Parse([In]String AValue, NumberStyles AStyle, IFormatProvider AProvider) {
      // currency value
      Currency RES;   

      RES.FCurrency = Decimal.ToOACurrency(Decimal.Parse(AValue, AStyle, AProvider));
      return RES;
    }

    [MethodImpl(MethodImplOptions.NoInlining)] public static bool TryParse([In]String AValue, NumberStyles AStyle, IFormatProvider AProvider, out Currency AResult) {
      // currency value
      bool RES;   

      try {

        // Any exception from parsing or conversion is caught below, so callers only see the false
        // result.
        AResult.FCurrency = Decimal.ToOACurrency(Decimal.Parse(AValue, AStyle, AProvider));
        RES = true;

      } catch (Exception E) {
        // On failure the out value is zero, the same value a null object produces in FromObject.
        AResult.FCurrency = 0;
        object e = E; 
        Units.System.ExceptionObject = e; 
        RES = false;
        Units.System.ExceptionObject = null;
      }  

      return RES;
    }

    [MethodImpl(MethodImplOptions.NoInlining)] public static Currency MinValue() { 
      Currency RES;

      // The raw extremes correspond to about minus or plus 922,337,203,685,477.58 in currency
      // units.
      RES.FCurrency = Int64.MinValue;

      return RES;
    }

    [MethodImpl(MethodImplOptions.NoInlining)] public static Currency MaxValue() { 
      Currency RES;

      RES.FCurrency = Int64.MaxValue;

      return RES;
    }

    /// <summary>
    /// Takes an already-scaled raw value with no multiplication, so 10000 gives 1.0; ToOACurrency
    /// is its exact inverse.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)] public static Currency FromOACurrency([In]Int64 Value) {
      Currency RES;
      RES.FCurrency = Value;
      return RES;
    }

    [MethodImpl(MethodImplOptions.NoInlining)] public Int64 ToOACurrency() {
      return this.FCurrency;
    }

    [MethodImpl(MethodImplOptions.NoInlining)] public static Currency FromBytes([In]Byte[] AValue) {
      Currency RES;
      // Reads the raw scaled Int64 from the first eight bytes in machine byte order, so the array
      // must hold at least eight bytes.
      RES.FCurrency = BitConverter.ToInt64(AValue, 0);
      return RES;
    }

    [MethodImpl(MethodImplOptions.NoInlining)] public static Byte[] ToBytes([In]Currency Value) {
      // Produces eight bytes of the raw value, so 1.0 is written as the integer 10000, not as a
      // floating number.
      return BitConverter.GetBytes(Value.FCurrency);
    }

    [MethodImpl(MethodImplOptions.NoInlining)] public static Currency FromObject(Object AObject) {
      Currency RES;

      // Checks run in order: null, Currency, Decimal and Boolean are converted directly, and
      // anything else goes through text parsing.
      if (AObject == null) RES.FCurrency = 0;
        else if (AObject is Currency) RES.FCurrency = ((Currency) AObject).FCurrency;
        else if (AObject is Decimal) RES.FCurrency = Decimal.ToOACurrency((Decimal) AObject);
        else if (AObject is Boolean) { 
          // True becomes minus one currency unit (raw -10000), not plus one; false becomes zero.
          if ((bool) AObject) RES.FCurrency = ((0 - CurrencyFactor)); else RES.FCurrency = 0;
        }
        else try { 
               // The value's string form is parsed with the current culture; if that throws, a
               // direct Convert.ToDecimal is tried, and its own failure propagates.
               RES = Parse(Convert.ToString(AObject)); 
             }
          catch (Exception E) { 
            object e = E; 
            Units.System.ExceptionObject = e; 
            RES.FCurrency = Decimal.ToOACurrency(Convert.ToDecimal(AObject));
            Units.System.ExceptionObject = null;
          }
       
      return RES;
    }

    #region op_Trunc

    [MethodImpl(MethodImplOptions.NoInlining)] public static Int64 op_Trunc([In]Currency Value) {
      Int64 RES;
      // Integer division truncates toward zero: -1.5 (raw -15000) gives -1.
      RES = Value.FCurrency / CurrencyFactor;
      return RES;
    }

    [MethodImpl(MethodImplOptions.NoInlining)] public static Int64 op_Round([In]Currency Value) {
      Int64 RES;
      // Math.Round with no mode rounds halves to the even neighbour, so 2.5 gives 2 and 3.5 gives
      // 4.
      RES = ((Int64) Math.Round(Value.FCurrency / (Double) CurrencyFactor));
      return RES;
    }

    #endregion op_Trunc

    #region Primary Operational Overloads

    [MethodImpl(MethodImplOptions.NoInlining)] public static Currency operator - ([In]Currency Value) {
      Currency RES;
      // Checked so that negating MinValue, whose positive counterpart does not fit Int64, throws
      // instead of wrapping.
      RES.FCurrency = checked(0 - Value.FCurrency);
      return RES;
    }

    [MethodImpl(MethodImplOptions.NoInlining)] public static Currency operator + ([In]Currency Value) {
      Currency RES;
      RES.FCurrency = Value.FCurrency;
      return RES;
    }

    [MethodImpl(MethodImplOptions.NoInlining)] public static Currency operator ++ ([In]Currency Value) {
      Currency RES;
      // Increment and decrement step by one whole unit, raw 10000, not by the smallest unit.
      RES.FCurrency = checked(Value.FCurrency + CurrencyFactor);
      return RES;
    }

    [MethodImpl(MethodImplOptions.NoInlining)] public static Currency operator -- ([In]Currency Value) {
      Currency RES;
      RES.FCurrency = checked(Value.FCurrency - CurrencyFactor);
      return RES;
    }

    [MethodImpl(MethodImplOptions.NoInlining)] public static Currency operator + ([In]Currency Left, [In]Currency Right) {
      Currency RES;
      RES.FCurrency = checked(Left.FCurrency + Right.FCurrency);
      return RES;
    }

    [MethodImpl(MethodImplOptions.NoInlining)] public static Currency operator - ([In]Currency Left, [In]Currency Right) {
      Currency RES;
      RES.FCurrency = checked(Left.FCurrency - Right.FCurrency);
      return RES;
    }

    [MethodImpl(MethodImplOptions.NoInlining)] public static Currency operator * ([In]Currency Left, [In]Currency Right) {
      Currency RES;
      // Only the raw product is checked, before rescaling: 2.5 * 3 is 25000 * 30000 = 750,000,000,
      // divided by 10000 to 75000 (7.5). The product can overflow even when the result would fit,
      // as with 400000 * 400000, whose raw product 1.6e19 exceeds Int64.
      RES.FCurrency = checked(Left.FCurrency * Right.FCurrency) / CurrencyFactor;
      return RES;
    }

    [MethodImpl(MethodImplOptions.NoInlining)] public static Double operator / ([In]Currency Left, [In]Currency Right) {
      Double RES;
      // The scale cancels in a raw-to-raw ratio, so the result is a plain Double; zero divisors
      // give NaN or Infinity, which the next line turns into an OverflowException.
      RES = (Left.FCurrency) / ((Double) Right.FCurrency);
      if (Double.IsNaN(RES) || Double.IsInfinity(RES)) throw new OverflowException();
      return RES;
    }

    [MethodImpl(MethodImplOptions.NoInlining)] public static Double operator % ([In]Currency Left, [In]Currency Right) {
      Double RES;
      // Remainder of raw values, then unscaled: 7.5 % 2 is 75000 % 20000 = 15000, giving 1.5; a
      // zero right operand makes the integer % throw DivideByZeroException.
      RES = (Left.FCurrency % Right.FCurrency) / (Double) CurrencyFactor;
      return RES;
    }

    [MethodImpl(MethodImplOptions.NoInlining)] public static Boolean operator == ([In]Currency Left, [In]Currency Right) {
      // Equality and ordering compare raw values exactly, so there is no tolerance as with Double.
      return Left.FCurrency == Right.FCurrency;
    }

    [MethodImpl(MethodImplOptions.NoInlining)] public static Boolean operator != ([In]Currency Left, [In]Currency Right) {
      return Left.FCurrency != Right.FCurrency;
    }

    [MethodImpl(MethodImplOptions.NoInlining)] public static Boolean operator < ([In]Currency Left, [In]Currency Right) {
      return Left.FCurrency < Right.FCurrency;
    }

    [MethodImpl(MethodImplOptions.NoInlining)] public static Boolean operator <= ([In]Currency Left, [In]Currency Right) {
      return Left.FCurrency <= Right.FCurrency;
    }

    [MethodImpl(MethodImplOptions.NoInlining)] public static Boolean operator > ([In]Currency Left, [In]Currency Right) {
      return Left.FCurrency > Right.FCurrency;
    }

    [MethodImpl(MethodImplOptions.NoInlining)] public static Boolean operator >= ([In]Currency Left, [In]Currency Right) {
      return Left.FCurrency >= Right.FCurrency;
    }

    #endregion Primary Operational Overloads

    #region Custom Conversions


    [MethodImpl(MethodImplOptions.NoInlining)] public static implicit operator Currency([In]Int32 Value) { 
      Currency RES;
      // The Int32 is widened to Int64 before multiplying, so this product always fits; the check
      // matters for the Int64 overload below, which overflows past about 922 trillion.
      RES.FCurrency = checked(Value * CurrencyFactor);
      return RES;
    }

    [MethodImpl(MethodImplOptions.NoInlining)] public static implicit operator Currency([In]Int64 Value) {
      Currency RES;
      RES.FCurrency = checked(Value * CurrencyFactor);
      return RES;
    }

    [MethodImpl(MethodImplOptions.NoInlining)] public static implicit operator Currency([In]Double Value) { 
      Currency RES = new Currency();
      try {
        // The Decimal cast throws for NaN, infinities and magnitudes beyond Decimal's range; those
        // failures are routed into the overflow error like the Double constructor, leaving RES at
        // zero.
        RES.FCurrency = Units.System.TruncToInt64((Double)((Decimal) Value * CurrencyFactor));
      } catch (Exception E) {
        object e = E;
        Units.System.ExceptionObject = e;
        Units.System.OverflowError(Units.System.LoadResStringForType(typeof(Units.System), "Currency overflow"));
        Units.System.ExceptionObject = null;
      }
      return RES;
    }

    [MethodImpl(MethodImplOptions.NoInlining)] public static implicit operator Double ([In]Currency Value) { 
      // Widening back to Double can lose the last digits for raw values beyond Double's exact
      // integer range.
      return ((Double) Value.FCurrency / CurrencyFactor);
    }

    [MethodImpl(MethodImplOptions.NoInlining)] public static implicit operator Currency([In]Decimal Value) {
      return new Currency(Value);
    }

    [MethodImpl(MethodImplOptions.NoInlining)] public static implicit operator Decimal ([In]Currency Value) {
      return Decimal.FromOACurrency(Value.FCurrency);
    }

    #endregion Custom Conversions

    #region Conversion Routines

    [MethodImpl(MethodImplOptions.NoInlining)] public String ToString(String AFormat, IFormatProvider AProvider) { 
      // Formatting goes through Decimal, so format strings and providers behave as they do for
      // Decimal values.
      return Decimal.FromOACurrency(this.FCurrency).ToString(AFormat, AProvider);
    }

    #endregion Conversion Routines

    #region IComparable

    [MethodImpl(MethodImplOptions.NoInlining)] public int CompareTo(Object AValue) {
      int RES;
      Currency C;         

      // Non-Currency arguments are converted through Decimal, so a non-numeric object throws from
      // Convert.ToDecimal rather than comparing.
      if (AValue is Currency) C = (Currency) AValue; else C = FromOACurrency(Decimal.ToOACurrency(Convert.ToDecimal(AValue)));

      if (this.FCurrency < C.FCurrency) RES = -1; else if (this.FCurrency > C.FCurrency) RES = 1; else RES = 0;

      return RES;
    }

    #endregion IComparable

    #region IConvertible

    [MethodImpl(MethodImplOptions.NoInlining)] public TypeCode GetTypeCode() {
      return TypeCode.Object;
    }

    [MethodImpl(MethodImplOptions.NoInlining)] public Int16 ToInt16(IFormatProvider AProvider) { 
      Int16 RES;
      Int64 I = this.FCurrency / CurrencyFactor;
      // Adding 0x8000 maps -32768..32767 onto 0..0xFFFF; negative sums wrap to huge unsigned
      // values, so -32769 becomes -1, read as 0xFFFFFFFFFFFFFFFF, and fails.
      if ((UInt64)(I + 0x8000) > 0xFFFF) throw (Exception) Units.System.CreateRangeError();
      RES = (Int16) I;
      return RES;
    }

    [MethodImpl(MethodImplOptions.NoInlining)] public Int32 ToInt32(IFormatProvider AProvider) {
      Int32 RES;
      Int64 I = this.FCurrency / CurrencyFactor;
      // Same shift trick for Int32; the sum cannot overflow because the whole-unit value stays
      // under about 9.3e14.
      if ((UInt64)(I + 0x80000000) > 0xFFFFFFFF) throw (Exception) Units.System.CreateRangeError();
      RES = (Int32) I;
      return RES;
    }

    [MethodImpl(MethodImplOptions.NoInlining)] public float ToSingle(IFormatProvider AProvider) { 
      float RES;
      RES = (float)((Double) this.FCurrency / CurrencyFactor);
      return RES;
    }

    [MethodImpl(MethodImplOptions.NoInlining)] public Double ToDouble(IFormatProvider AProvider) { 
      Double RES;
      RES = (Double) this.FCurrency / CurrencyFactor;
      return RES;
    }

    [MethodImpl(MethodImplOptions.NoInlining)] public DateTime ToDateTime(IFormatProvider AProvider) { 
      // The whole and fractional parts are read as an OLE Automation date, days and fraction of a
      // day.
      return DateTime.FromOADate(this.ToDouble(AProvider));
    }

    [MethodImpl(MethodImplOptions.NoInlining)] public Boolean ToBoolean(IFormatProvider AProvider) { 
      return this.FCurrency != 0;
    }

    [MethodImpl(MethodImplOptions.NoInlining)] public Decimal ToDecimal(IFormatProvider AProvider) { 
      return Decimal.FromOACurrency(this.FCurrency);
    }

    [MethodImpl(MethodImplOptions.NoInlining)] public SByte ToSByte(IFormatProvider AProvider) {
      SByte RES;
      Int64 I = this.FCurrency / CurrencyFactor;
      if ((UInt64)(I + 0x80) > 0xFF) throw (Exception) Units.System.CreateRangeError();
      RES = (SByte) I;
      return RES;
    }

    [MethodImpl(MethodImplOptions.NoInlining)] public Byte ToByte(IFormatProvider AProvider) { 
      Byte RES;
      Int64 I = this.FCurrency / CurrencyFactor;
      // A negative whole-unit value casts to a huge unsigned number and so fails this single
      // upper-bound test; the UInt16 and UInt32 checks below work the same way.
      if ((UInt64)I > 0xFF) throw (Exception) Units.System.CreateRangeError();
      RES = (Byte) I;
      return RES;
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)] public UInt16 ToUInt16(IFormatProvider AProvider) { 
      UInt16 RES;
      Int64 I = this.FCurrency / CurrencyFactor;
      if ((UInt64)I > 0xFFFF) throw (Exception) Units.System.CreateRangeError();
      RES = (UInt16) I;
      return RES;
    }

    [MethodImpl(MethodImplOptions.NoInlining)] public UInt32 ToUInt32(IFormatProvider AProvider) {
      UInt32 RES;
      Int64 I = this.FCurrency / CurrencyFactor;
      if ((UInt64)I > 0xFFFFFFFF) throw (Exception) Units.System.CreateRangeError();
      RES = (UInt32) I;
      return RES;
    }

    [MethodImpl(MethodImplOptions.NoInlining)] public Int64 ToInt64(IFormatProvider AProvider) { 
      // Truncates toward zero like op_Trunc and never needs a range check, since any raw Int64
      // divided by 10000 fits.
      return this.FCurrency / CurrencyFactor;
    }

    [MethodImpl(MethodImplOptions.NoInlining)] public UInt64 ToUInt64(IFormatProvider AProvider) {
      UInt64 RES;
      Int64 I = this.FCurrency / CurrencyFactor;
      // The limit only rejects negative values, because a non-negative Int64 never exceeds
      // 0x7FFFFFFFFFFFFFFF.
      if ((UInt64)I > 0x7FFFFFFFFFFFFFFF) throw (Exception) Units.System.CreateRangeError();
      RES = (UInt64) I;
      return RES;
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)] public string ToString(IFormatProvider AProvider) { 
      return this.ToString(this.GeneralFormatString(), AProvider);
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)] public char ToChar(IFormatProvider AProvider) { 
      // Returns the first character of the general text form, such as '-' for any negative amount.
      return this.ToString(AProvider)[1 - 1];
    }

    [MethodImpl(MethodImplOptions.NoInlining)] public Object ToType(Type AType, IFormatProvider AProvider) {
      Object RES;

      // A Currency target returns this struct boxed, without the Double round trip below.
      if (object.Equals(AType, typeof(Currency))) RES = this;
      else {

        switch (Type.GetTypeCode(AType)) {
          // Type.GetTypeCode reports Empty for a null type, which yields null here.
          case TypeCode.Empty: RES = null; break;
          // All other targets go through Double and Convert.ChangeType, whose integer conversions
          // round rather than truncate: 2.7 gives 3 here but 2 from ToInt32.
          default: RES = Convert.ChangeType((Double) this.FCurrency / CurrencyFactor, AType, AProvider); break;
        }

      }

      return RES;
    }



    #endregion IConvertible

    #region Private Vars

    /// <summary>
    /// Four implied decimal places; every scaling step in the struct multiplies or divides by this
    /// constant.
    /// </summary>
    private const Int64 CurrencyFactor = 10000;

    #endregion Private Vars

  }

  [TUnitName("Borland.Delphi.System")]
  [AttributeUsage(AttributeTargets.Field)]
  public class TResourceKeyStringAttribute : Attribute {
    [MethodImpl(MethodImplOptions.NoInlining)] static TResourceKeyStringAttribute() { }

    [MethodImpl(MethodImplOptions.NoInlining)] public TResourceKeyStringAttribute() { }
    
    #region ResourceKeyStringAttributeFactory

    [CLSCompliant(false)]
    [ComVisible(false)]
    public class ResourceKeyStringAttributeFactory : ComponentClassType {

      /// <summary>
      /// Shared factory object created once when the nested class is first used.
      /// </summary>
      public static ResourceKeyStringAttributeFactory Instance = new ResourceKeyStringAttributeFactory();

      [MethodImpl(MethodImplOptions.NoInlining)] public ResourceKeyStringAttributeFactory() {
        // Records the attribute type in the inherited handle field so the base class knows what
        // this factory builds.
        this.FInstanceTypeHandle = typeof(TResourceKeyStringAttribute).TypeHandle;
      }

      [MethodImpl(MethodImplOptions.NoInlining)] static ResourceKeyStringAttributeFactory() { }

      [MethodImpl(MethodImplOptions.NoInlining)] public virtual object Create() { 
        // Each call returns a new attribute rather than the shared Instance.
        object RES = new TResourceKeyStringAttribute();
        return RES;
      }


    };
    #endregion ResourceKeyStringAttributeFactory

  };

  [TUnitName("Borland.Delphi.System")]
  public class ERangeError : System.ArithmeticException {

    [MethodImpl(MethodImplOptions.NoInlining)] static ERangeError() { }

    [MethodImpl(MethodImplOptions.NoInlining)] public ERangeError() { }

    [MethodImpl(MethodImplOptions.NoInlining)] public ERangeError(string message) :base(message) { }

    [MethodImpl(MethodImplOptions.NoInlining)] public ERangeError(string message, Exception innerException) :base(message, innerException) { }

    #region RangeErrorFactory

    [ComVisible(false)]
    [CLSCompliant(false)]
    public class RangeErrorFactory : ComponentClassType {

      public static RangeErrorFactory Instance = new RangeErrorFactory();

      [MethodImpl(MethodImplOptions.NoInlining)] public RangeErrorFactory() {
        // Stores the exception's type handle in the inherited field, as the attribute factory does
        // for its own type.
        this.FInstanceTypeHandle = typeof(ERangeError).TypeHandle;
      }

      [MethodImpl(MethodImplOptions.NoInlining)] static RangeErrorFactory() { }

      [MethodImpl(MethodImplOptions.NoInlining)] public virtual object Create() { 
        object RES = new ERangeError();
        return RES;
      }

      /// <summary>
      /// These overloads mirror the three ERangeError constructors, returning each new exception as
      /// a plain object.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)] public virtual object Create(string message) { 
        object RES = new ERangeError(message);
        return RES;
      }

      [MethodImpl(MethodImplOptions.NoInlining)] public virtual object Create(string message, System.Exception innerException) { 
        object RES = new ERangeError(message, innerException);
        return RES;
      }
    };
    #endregion RangeErrorFactory

  };
}
