/*
 * Defines the root message class, its class object and the conversion stubs that TMessage hides
 * and IConvertible reaches. TMessageBaseFactory keeps one shared instance, built in its static
 * constructor, whose Create makes a plain TMessageBase and which TMessageFactory names as its
 * parent. Every conversion calls Invalid, which throws, so none returns a value; only GetTypeCode
 * returns normally, reporting Object.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl.Units;

namespace Borland.Vcl
{
	[TUnitName("Borland.Vcl.Messages")]
	public partial class TMessageBase
	{
		#region TMessageBase.TMessageBaseFactory - Class
			[CLSCompliant(false)]
			[ComVisible(false)]
			public class TMessageBaseFactory : ComponentClassType {
				/// <summary>
				/// Shared class object for TMessageBase, set by the static constructor below.
				/// </summary>
				public static TMessageBaseFactory SharedBaseFactory;

				static TMessageBaseFactory()
				{
					SharedBaseFactory = new TMessageBaseFactory();
					// Forces TMessageBase's static constructor, and so the Messages unit's, to run
					// before the factory is used.
					RuntimeHelpers.RunClassConstructor(typeof(TMessageBase).TypeHandle);
				}

				public TMessageBaseFactory()
				{
					FInstanceTypeHandle = typeof(TMessageBase).TypeHandle;
				}

				public virtual object Create() { return new TMessageBase(); }
			}
		#endregion
		#region TMessageBase - TObject Casting Methods
			protected internal void Invalid() {
				// Throws System.Exception with a fixed message; every casting method below relies
				// on this to abort.
				throw new Exception("Invalid variant cast.");
			}

			protected internal TypeCode GetTypeCode()
			{
				return TypeCode.Object;
			}
			
			protected internal bool ToBoolean(IFormatProvider Provider)
			{
				Invalid();
				// The return after Invalid is never reached; it only satisfies the compiler, and
				// the same holds for each method below.
				return false;
			}
			
			protected internal byte ToByte(IFormatProvider Provider)
			{
				Invalid();
				return 0;
			}
			
			protected internal char ToChar(IFormatProvider Provider)
			{
				Invalid();
				return '\0';
			}
			
			protected internal DateTime ToDateTime(IFormatProvider Provider)
			{
				Invalid();
				return new DateTime();
			}
			
			protected internal decimal ToDecimal(IFormatProvider Provider)
			{
				Invalid();
				return new decimal();
			}
			
			protected internal double ToDouble(IFormatProvider Provider)
			{
				Invalid();
				return 0;
			}
			
			protected internal short ToInt16(IFormatProvider Provider)
			{
				Invalid();
				return 0;
			}
			
			protected internal int ToInt32(IFormatProvider Provider)
			{
				Invalid();
				return 0;
			}
			
			protected internal long ToInt64(IFormatProvider Provider)
			{
				Invalid();
				return 0;
			}
			
			protected internal sbyte ToSByte(IFormatProvider Provider)
			{
				Invalid();
				return 0;
			}
			
			protected internal float ToSingle(IFormatProvider Provider)
			{
				Invalid();
				return 0;
			}
			
			protected internal string ToString(IFormatProvider Provider)
			{
				Invalid();
				return "";
			}
			
			protected internal object ToType(Type ToType, IFormatProvider Provider)
			{
				Invalid();
				return null;
			}
			
			protected internal ushort ToUInt16(IFormatProvider Provider)
			{
				Invalid();
				return 0;
			}
			
			protected internal uint ToUInt32(IFormatProvider Provider)
			{
				Invalid();
				return 0;
			}
			
			protected internal ulong ToUInt64(IFormatProvider Provider)
			{
				Invalid();
				return 0;
			}
		#endregion
	}
}
