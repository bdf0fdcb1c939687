/*
 * Links TMessage into the class-object scheme and supplies its bit-level parameter access and
 * conversions. TMessageFactory stands for the TMessage class: a shared instance is built in its
 * static constructor and chained to the base factory, and its Create overloads mirror the TMessage
 * constructors. The Read/Write helpers split WParam and LParam into 16-bit halves behind the
 * WParamLo/Hi and LParamLo/Hi properties. The casting methods hide TMessageBase's and forward to
 * them, except ToType, which can build a TMessageCracker from this message.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;

#region TMessage - Meta

namespace Borland.Vcl
{
	using Borland.Vcl.Units;

	public partial class TMessage : TMessageBase, IConvertible
	{
#region TMessage.TMessageFactory - Class
		[CLSCompliant(false)]
		[ComVisible(false)]
		public class TMessageFactory : TMessageBase.TMessageBaseFactory {
			/// <summary>
			/// Single class object for TMessage, assigned once when the factory type is first
			/// touched.
			/// </summary>
			public static TMessageFactory SharedFactory;

			static TMessageFactory()
			{
				SharedFactory = new TMessageFactory();
				// Forces TMessage's static constructor, and through it the Messages unit's, to run
				// before the factory is handed out.
				RuntimeHelpers.RunClassConstructor(typeof(TMessage).TypeHandle);
			}
					
			public TMessageFactory() : base()
			{
				FInstanceTypeHandle = typeof(TMessage).TypeHandle;
				// Reading SharedBaseFactory triggers the base factory's static constructor, which
				// assigns it, before the parent link is stored.
				FClassParent = TMessageBase.TMessageBaseFactory.SharedBaseFactory;
			}
		
			public virtual object Create() { return new TMessage(); }
			
			public virtual object Create(uint Msg, [THandle] IntPtr WParam, [THandle] IntPtr LParam) { return new TMessage(Msg, WParam, LParam); }
			
			public virtual object Create(TMessageCracker Message) { return new TMessage(Message); }
			
			public virtual object Create(TMessage Message) { return new TMessage(Message); }
		}
#endregion
		
		#region CS - Members
		#region CS.ReadWParamHigh
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal ushort ReadWParamHigh()
		{
			// Takes bits 16 to 31: the shift drops the low word and the ushort cast discards
			// anything above. Example: WParam 327683 (5 * 65536 + 3) gives 5.
			return unchecked((ushort)(((long)WParam) >> 16));
		}
		#endregion
		#region CS.WriteLParamHigh
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void WriteLParamHigh([In] ushort _Value)
		{
			// Keeps the low word and puts _Value in bits 16 to 31; the uint cast stops a _Value of
			// 32768 or more, whose shifted int is negative, from sign-extending into the long. Old
			// bits above 31 are not kept.
			long result = unchecked((((long)LParam) & 65535) | (uint)(_Value << 16));
			// On a 32-bit process the result can exceed int.MaxValue (value 40000 gives 2621440000
			// plus the low word), so it is wrapped to int first, since building a 32-bit IntPtr
			// from such a long would throw.
			LParam = IntPtr.Size == 4 ? (IntPtr)unchecked((int)result) : (IntPtr)result;
		}
		#endregion
		#region CS.ReadLParamHigh
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal ushort ReadLParamHigh()
		{
			return unchecked((ushort)(((long)LParam) >> 16));
		}
		#endregion
		#region CS.WriteWParamHigh
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void WriteWParamHigh([In] ushort _Value)
		{
			// Same layout and 32-bit wrapping as WriteLParamHigh, applied to WParam.
			long result = unchecked((((long)WParam) & 65535) | (uint)(_Value << 16));
			WParam = IntPtr.Size == 4 ? (IntPtr)unchecked((int)result) : (IntPtr)result;
		}
		#endregion
		#region CS.ReadLParamLow
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal ushort ReadLParamLow()
		{
			return unchecked((ushort)(((long)LParam) & 65535));
		}
		#endregion
		#region CS.WriteLParamLow
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void WriteLParamLow([In] ushort _Value)
		{
			if (IntPtr.Size == 4)
			{
				// The mask 4294901760 keeps bits 16 to 31 and clears the low word, which _Value
				// then fills; the unchecked int cast lets a set bit 31 wrap to a negative int.
				// Example: LParam 327683 with value 9 gives 327689.
				LParam = ((IntPtr)(unchecked((int)(((long)LParam) & 4294901760L) | _Value)));
			}
			else
			{
				LParam = (IntPtr)((((long)LParam) & 4294901760L) | _Value);
			}
		}
		#endregion
		#region CS.ReadWParamLow
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal ushort ReadWParamLow()
		{
			return unchecked((ushort)(((long)WParam) & 65535));
		}
		#endregion
		#region CS.WriteWParamLow
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void WriteWParamLow([In] ushort _Value)
		{
			if (IntPtr.Size == 4)
			{
				WParam = ((IntPtr)(unchecked((int)(((long)WParam) & 4294901760L) | _Value)));
			}
			else
			{
				WParam = (IntPtr)((((long)WParam) & 4294901760L) | _Value);
			}
		}
		#endregion
#endregion
		[MethodImpl(MethodImplOptions.NoInlining)]
		static TMessage()
		{
			// Makes sure the Messages unit is initialized before any TMessage is used.
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
		}
		#region TMessage - TObject Casting Methods
			[MethodImpl(MethodImplOptions.NoInlining)]
			new protected internal System.TypeCode GetTypeCode()
			{
				// Each of these new members defers to TMessageBase, whose versions, apart from
				// GetTypeCode, throw through Invalid.
				return base.GetTypeCode();
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			new protected internal bool ToBoolean(IFormatProvider Provider)
			{
				return base.ToBoolean(Provider);
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			new protected internal char ToChar(IFormatProvider Provider)
			{
				return base.ToChar(Provider);
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			new protected internal sbyte ToSByte(IFormatProvider Provider)
			{
				return base.ToSByte(Provider);
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			new protected internal byte ToByte(IFormatProvider Provider)
			{
				return base.ToByte(Provider);
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			new protected internal short ToInt16(IFormatProvider Provider)
			{
				return base.ToInt16(Provider);
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			new protected internal ushort ToUInt16(IFormatProvider Provider)
			{
				return base.ToUInt16(Provider);
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			new protected internal int ToInt32(IFormatProvider Provider)
			{
				return base.ToInt32(Provider);
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			new protected internal uint ToUInt32(IFormatProvider Provider)
			{
				return base.ToUInt32(Provider);
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			new protected internal long ToInt64(IFormatProvider Provider)
			{
				return base.ToInt64(Provider);
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			new protected internal ulong ToUInt64(IFormatProvider Provider)
			{
				return base.ToUInt64(Provider);
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			new protected internal float ToSingle(IFormatProvider Provider)
			{
				return base.ToSingle(Provider);
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			new protected internal double ToDouble(IFormatProvider Provider)
			{
				return base.ToDouble(Provider);
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			new protected internal decimal ToDecimal(IFormatProvider Provider)
			{
				return base.ToDecimal(Provider);
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			new protected internal System.DateTime ToDateTime(IFormatProvider Provider)
			{
				return base.ToDateTime(Provider);
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			new protected internal string ToString(IFormatProvider Provider)
			{
				return base.ToString(Provider);
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			protected internal object ToType(Type ToType, IFormatProvider Provider)
			{
				
				Type[] argTypes;
				object[] args;
				
				// Only strict subclasses of TMessageCracker qualify; asking for TMessageCracker
				// itself, or any other type, falls through to Invalid.
				if (ToType.IsSubclassOf(typeof(TMessageCracker)))
				{
					// Looks up a public constructor taking one argument of this object's runtime
					// type; the new cracker is given this same instance.
					argTypes = new Type[]{GetType()};
					ConstructorInfo ctor = ToType.GetConstructor(argTypes);
					if (ctor != null)
					{
						args = new object[]{this};
						return ctor.Invoke(args);
					}
				}
				
				Invalid();
	 			// Unreachable because Invalid always throws; it is there so the method compiles.
	 			return null;
			}
			
			object IConvertible.ToType(Type ToType, IFormatProvider Provider)
			{
				return this.ToType(ToType, Provider);
			}
		#endregion
	}
}
#endregion
