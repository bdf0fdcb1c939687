namespace Borland.Data
{
	using System;
	using System.Runtime.InteropServices;

	using Borland.Delphi;
	using Borland.Vcl;
	
	/// <summary>
	/// List of TDBXStateItem items
	/// </summary>
	[Borland.Delphi.TUnitName("Borland.Data.DBXCommon")]
	public class TDBXStateItemList : System.IDisposable
	{
		/// <summary>
		/// Set once by Dispose and never cleared, so later Dispose calls do nothing.
		/// </summary>
		protected internal System.Boolean Disposed_;
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void Dispose()
		{
			if(!Disposed_)
			{
				Disposed_ = true;
			}
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public TDBXStateItem GetStateItem(String Name)
		{
			return default(Borland.Data.TDBXStateItem);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void AddStateItem(String Name, TDBXStateItem Item)
		{
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void RemoveAndFreeStateItem(String Name)
		{
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void Free()
		{
			TObjectHelper.Free(this);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[return: TAliasType(typeof(ComponentClassType))]
		public ComponentClassType ClassType()
		{
			return ((TObjectHelper.ClassType(this)));
		}
		
		/// <summary>
		/// Class methods take the metaclass as Self in place of an instance, and each forwards to
		/// TObjectHelper.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[TMethodAttribute(4u)]
		public static String ClassName(StateItemListMetaclass Self)
		{
			return TObjectHelper.ClassName(Self);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[TMethodAttribute(4u)]
		public static System.Boolean ClassNameIs(StateItemListMetaclass Self, [In]String Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[TMethodAttribute(4u)]
		[return: TAliasType(typeof(ComponentClassType))]
		public static ComponentClassType ClassParent(StateItemListMetaclass Self)
		{
			return ((TObjectHelper.ClassParent(Self)));
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[TMethodAttribute(4u)]
		public static System.Type ClassInfo(StateItemListMetaclass Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[TMethodAttribute(4u)]
		public static System.Boolean InheritsFrom(StateItemListMetaclass Self, ComponentClassType AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[TMethodAttribute(4u)]
		public static System.Reflection.MemberInfo MethodAddress(StateItemListMetaclass Self, [In]String AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[TMethodAttribute(4u)]
		public static System.String MethodName(StateItemListMetaclass Self, System.Reflection.MemberInfo ACode)
		{
			return TObjectHelper.MethodName(Self, ACode);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public System.Object FieldAddress([In]String AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void Dispatch(ref System.Object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}
		
		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public class StateItemListMetaclass : Borland.Delphi.ComponentClassType
		{
			public static StateItemListMetaclass Instance;
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			static StateItemListMetaclass()
			{
				Instance = new StateItemListMetaclass();
				// Instance is assigned before the described class's static constructor is forced
				// to run, so it is already set if that constructor reaches back to it.
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(
				typeof(TDBXStateItemList).TypeHandle);
			}
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public StateItemListMetaclass()
			{
				this.FInstanceTypeHandle = typeof(TDBXStateItemList).TypeHandle;
			}
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public virtual System.Object CreateInstance()
			{
				System.Object CreateInstanceRet = default(System.Object);
				CreateInstanceRet = ((new TDBXStateItemList()));
				return CreateInstanceRet;
			}
		}
	}
	
	/// <summary>
	/// TDBXWideCharsValue is used for fixed length Array of Char (widechars)
	/// </summary>
	[Borland.Delphi.TUnitName("Borland.Data.DBXCommon")]
	public class TDBXWideCharsValue : Borland.Data.TDBXWideStringValue
	{
		internal System.Int32 CharCount;
		internal System.Char[] CharBuffer;
		internal System.Boolean UsesExtendedBuffer;
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal override void UpdateType()
		{
			// The value keeps its own character buffer when bit 64 is set in the type flags or the
			// row reports extended types. Otherwise the base class sets up storage and the flag is
			// cleared.
			if ((ValueType.GetFlags() & 64) != 0 || 
			Row != null && (Row as TDBXRowEx).UseExtendedTypes())
			{
				// The buffer gets one slot more than the declared size, so a Size of 10 gives an
				// 11-char buffer. A result below zero gives an empty buffer, so the allocation
				// does not throw.
				System.Int32 BufferLength = ((System.Int32)(ValueType.Size + 1));
				System.Char[] NewBuffer = new System.Char[BufferLength < 0 ? 0 : BufferLength];
				// Characters already loaded survive a type change, cut to the new length. A
				// 21-char buffer copied into an 11-char one keeps its first 11.
				if (BufferLength > 0 && this.CharBuffer != null)
				{
					System.Array.Copy(this.CharBuffer, NewBuffer, System.Math.Min(this.CharBuffer.Length, BufferLength));
				}
				this.CharBuffer = NewBuffer;
				this.UsesExtendedBuffer = true;
			}
			else
			{
				base.UpdateType();
				this.UsesExtendedBuffer = false;
			}
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal override void ApplyValue()
		{
			(Row as TDBXRowEx).SetWideChars((this), WideText);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public TDBXWideCharsValue(Borland.Data.TDBXValueType ValueType) : 
		base(ValueType)
		{
			// On the extended path this allocates CharBuffer before the first read. On the base
			// path CharBuffer is left as it was.
			UpdateType();
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void Dispose()
		{
			// The Disposed_ guard means a second Dispose neither touches the buffer nor repeats
			// the base cleanup. The buffer is swapped for an empty array, not null.
			if(!Disposed_)
			{
				this.CharBuffer = new System.Char[0];
				base.Dispose();
				Disposed_ = true;
			}
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override System.Boolean IsNull()
		{
			System.Boolean IsNullRet = default(System.Boolean);
			// Ordinal works as a cache stamp. The row is read again only when its Generation
			// differs, so repeated calls on the same row reuse WideText and NullState. With no
			// Row, the last set or loaded value stands.
			if(Row != null && this.Ordinal != Row.Generation)
			{
				(Row as TDBXRowEx).GetWideChars((this), ref this.CharBuffer, ref this.CharCount, ref this.NullState);
				this.Ordinal = Row.Generation;
				// Only the first CharCount characters are text. The rest of the buffer, sized from
				// Size + 1, is ignored.
				WideText = new System.String(this.CharBuffer, 0, CharCount);
			}
			// Any nonzero NullState means null.
			IsNullRet = this.NullState != (Borland.Delphi.LongBool)0;
			return IsNullRet;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void SetWideString([In]String Value)
		{
			// Setting a string clears the null state and only marks the value pending. ApplyValue
			// writes WideText to the row.
			this.NullState = (Borland.Delphi.LongBool)0;
			WideText = Value;
			this.HasPendingValue = true;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override String GetWideString()
		{
			String GetWideStringRet = default(String);
			// This uses the same generation check as IsNull, so whichever of the two is called
			// first loads the row once per generation.
			if(Row != null && this.Ordinal != Row.Generation)
			{
				(Row as TDBXRowEx).GetWideChars((this), ref this.CharBuffer, ref this.CharCount, ref this.NullState);
				this.Ordinal = Row.Generation;
				WideText = new System.String(this.CharBuffer, 0, CharCount);
			}
			GetWideStringRet = WideText;
			return GetWideStringRet;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual Borland.Vcl.TStream GetStream()
		{
			Borland.Vcl.TStream GetStreamRet = default(Borland.Vcl.TStream);
			(Row as TDBXRowEx).GetStream((this), ref GetStreamRet, ref this.NullState);
			return GetStreamRet;
		}
		
		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public class WideCharsValueMetaclass : Borland.Data.TDBXWideStringValue.WideStringValueClass
		{
			/// <summary>
			/// Shared metaclass, created once by the static constructor.
			/// </summary>
			public static WideCharsValueMetaclass Instance86;
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			static WideCharsValueMetaclass()
			{
				Instance86 = new WideCharsValueMetaclass();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(
				typeof(TDBXWideCharsValue).TypeHandle);
			}
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public WideCharsValueMetaclass()
			{
				this.FInstanceTypeHandle = typeof(TDBXWideCharsValue).TypeHandle;
				// This links to the parent metaclass so the metaclass chain mirrors the
				// inheritance from TDBXWideStringValue.
				this.FClassParent = TDBXWideStringValue.WideStringValueClass.Instance;
			}
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public virtual System.Object CreateInstance(Borland.Data.TDBXValueType ValueType)
			{
				System.Object CreateInstanceRet = default(System.Object);
				CreateInstanceRet = ((new TDBXWideCharsValue(ValueType)));
				return CreateInstanceRet;
			}
		}
	}
	
	/// <summary>
	/// TDBXWideCharsValue that exposes its character buffer
	/// </summary>
	[Borland.Delphi.TUnitName("Borland.Data.DBXCommon")]
	public class TDBXWideCharsValueEx : TDBXWideCharsValue
	{
		/// <summary>
		/// Count of valid characters in WideChars. The array itself can be longer.
		/// </summary>
		protected internal System.Int32 WideCharsCount
		{
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return CharCount;
			}
		}
		
		/// <summary>
		/// This returns the live buffer, not a copy. UpdateType replaces it on the extended path,
		/// so a reference held across a type change points at the old array.
		/// </summary>
		protected internal System.Char[] WideChars
		{
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return CharBuffer;
			}
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public TDBXWideCharsValueEx(Borland.Data.TDBXValueType ValueType) : 
		base(ValueType)
		{
		}
		
		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public class WideCharsValueExMetaclass : Borland.Data.TDBXWideCharsValue.WideCharsValueMetaclass
		{
			public static WideCharsValueExMetaclass Instance87;
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			static WideCharsValueExMetaclass()
			{
				Instance87 = new WideCharsValueExMetaclass();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(
				typeof(TDBXWideCharsValueEx).TypeHandle);
			}
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public WideCharsValueExMetaclass()
			{
				this.FInstanceTypeHandle = typeof(TDBXWideCharsValueEx).TypeHandle;
				// The chain continues from the TDBXWideCharsValue metaclass, matching the C# base
				// class.
				this.FClassParent = TDBXWideCharsValue.WideCharsValueMetaclass.Instance86;
			}
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public virtual System.Object CreateInstance(Borland.Data.TDBXValueType ValueType)
			{
				System.Object CreateInstanceRet = default(System.Object);
				CreateInstanceRet = ((new TDBXWideCharsValueEx(ValueType)));
				return CreateInstanceRet;
			}
		}
	}
	
	[Borland.Delphi.TUnitName("Borland.Data.DBXCommon")]
	public abstract class TDBXByteReaderEx : TDBXByteReader
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void GetBoolean(System.Int32 Ordinal, [In]System.Byte[] Value, System.Int32 Offset, ref Borland.Delphi.LongBool IsNull)
		{
			// Booleans are read with the 16-bit integer reader at the same offset. Value must
			// therefore have room for a 16-bit value at Offset.
			GetInt16(Ordinal, Value, Offset, ref IsNull);
		}
		
		protected internal TDBXByteReaderEx(Borland.Data.TDBXContext DBXContext) : 
		base(DBXContext)
		{
		}
		
		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public class ByteReaderExMetaclass : Borland.Data.TDBXByteReader.DbxByteReaderMeta
		{
			public static ByteReaderExMetaclass Instance;
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			static ByteReaderExMetaclass()
			{
				Instance = new ByteReaderExMetaclass();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(
				typeof(TDBXByteReaderEx).TypeHandle);
			}
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public ByteReaderExMetaclass()
			{
				this.FInstanceTypeHandle = typeof(TDBXByteReaderEx).TypeHandle;
				this.FClassParent = TDBXByteReader.DbxByteReaderMeta.Prototype;
			}
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			protected internal virtual System.Object CreateInstance(Borland.Data.TDBXContext DBXContext)
			{
				System.Object CreateInstanceRet = default(System.Object);
				// The class is abstract, so its metaclass cannot build an instance and returns
				// null.
				CreateInstanceRet = null;
				return CreateInstanceRet;
			}
		}
	}
}
