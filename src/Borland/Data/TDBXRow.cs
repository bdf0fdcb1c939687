/*
 * Provides the base row object a TDBXReader holds, through which typed values are read and written
 * for one column at a time. Every getter and setter here only reports a not-implemented error
 * (code 27) through the context, so a concrete row must override each operation it supports.
 * Getters return their data and a null flag through ref parameters instead of a return value.
 * FGeneration starts at -1 and is advanced by TDBXReader.Next for each row fetched; Generation
 * exposes it. RowMetaclass.CreateRow builds a plain TDBXRow for a given context.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;
using Borland.Delphi;
using Borland.Vcl;
namespace Borland.Data
{
	/// <summary>
	/// Default row whose operations all fail until a subclass overrides them.
	/// </summary>
	[TUnitName("Borland.Data.DBXCommon")]
	public class TDBXRow
	{
		[ComVisible(false)]
		[CLSCompliant(false)]
		public class RowMetaclass : ComponentClassType
		{
			/// <summary>
			/// Single metaclass object created by the static constructor below.
			/// </summary>
			public static TDBXRow.RowMetaclass Instance;

			[MethodImpl(MethodImplOptions.NoInlining)]
			public RowMetaclass()
			{
				FInstanceTypeHandle = typeof(TDBXRow).TypeHandle;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			protected internal virtual object CreateRow(TDBXContext DBXContext)
			{
				// Unlike the reader metaclass, this one does build an instance: a base row bound
				// to the context.
				object result = new TDBXRow(DBXContext);
				return result;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			static RowMetaclass()
			{
				TDBXRow.RowMetaclass.Instance = new TDBXRow.RowMetaclass();
				// Instance is set first, then TDBXRow's own static constructor is forced to run.
				RuntimeHelpers.RunClassConstructor(typeof(TDBXRow).TypeHandle);
			}
		}

		protected TDBXContext FDBXContext;

		/// <summary>
		/// Row counter advanced by TDBXReader.Next on each successful fetch; -1 until the first
		/// row.
		/// </summary>
		protected internal int FGeneration;

		// Methods

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected void NotImplemented()
		{
			// Error code 27; every virtual getter and setter in this class ends here unless
			// overridden.
			this.FDBXContext.Error(27, Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXCommon), Strings.ResourceStrings.ResolveString(71072)));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void GetAnsiString(TDBXAnsiStringValue DbxValue, ref StringBuilder AnsiStringBuilder, ref LongBool IsNull)
		{
			this.NotImplemented();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void GetWideString(TDBXWideStringValue DbxValue, ref StringBuilder WideStringBuilder, ref LongBool IsNull)
		{
			this.NotImplemented();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void GetBoolean(TDBXBooleanValue DbxValue, ref LongBool Value, ref LongBool IsNull)
		{
			this.NotImplemented();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void GetInt16(TDBXInt16Value DbxValue, ref short Value, ref LongBool IsNull)
		{
			this.NotImplemented();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void GetInt32(TDBXInt32Value DbxValue, ref int Value, ref LongBool IsNull)
		{
			this.NotImplemented();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void GetInt64(TDBXInt64Value DbxValue, ref long Value, ref LongBool IsNull)
		{
			this.NotImplemented();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void GetDouble(TDBXDoubleValue DbxValue, ref double Value, ref LongBool IsNull)
		{
			this.NotImplemented();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void GetBcd(TDBXBcdValue DbxValue, ref TBcd Value, ref LongBool IsNull)
		{
			this.NotImplemented();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void GetDate(TDBXDateValue DbxValue, ref int Value, ref LongBool IsNull)
		{
			this.NotImplemented();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void GetTime(TDBXTimeValue DbxValue, ref int Value, ref LongBool IsNull)
		{
			this.NotImplemented();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void GetTimeStamp(TDBXTimeStampValue DbxValue, ref TSQLTimeStamp Value, ref LongBool IsNull)
		{
			this.NotImplemented();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void GetBytes(TDBXByteArrayValue DbxValue, long Offset, [In] byte[] Buffer, long BufferOffset, long Length, ref long ReturnLength, ref LongBool IsNull)
		{
			this.NotImplemented();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void GetByteLength(TDBXByteArrayValue DbxValue, ref long ByteLength, ref LongBool IsNull)
		{
			this.NotImplemented();
		}

		/// <summary>
		/// row setting (parameter support)
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void SetNull(TDBXValue DbxValue)
		{
			this.NotImplemented();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void SetString(TDBXAnsiStringValue DbxValue, [In] string Value)
		{
			this.NotImplemented();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void SetWideString(TDBXWideStringValue DbxValue, [In] string Value)
		{
			this.NotImplemented();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void SetBoolean(TDBXBooleanValue DbxValue, bool Value)
		{
			this.NotImplemented();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void SetInt16(TDBXInt16Value DbxValue, short Value)
		{
			this.NotImplemented();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void SetInt32(TDBXInt32Value DbxValue, int Value)
		{
			this.NotImplemented();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void SetInt64(TDBXInt64Value DbxValue, long Value)
		{
			this.NotImplemented();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void SetDouble(TDBXDoubleValue DbxValue, double Value)
		{
			this.NotImplemented();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void SetBCD(TDBXBcdValue DbxValue, ref TBcd Value)
		{
			this.NotImplemented();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void SetDate(TDBXDateValue DbxValue, int Value)
		{
			this.NotImplemented();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void SetTime(TDBXTimeValue DbxValue, int Value)
		{
			this.NotImplemented();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void SetTimestamp(TDBXTimeStampValue DbxValue, ref TSQLTimeStamp Value)
		{
			this.NotImplemented();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void SetDynamicBytes(TDBXValue DbxValue, long Offset, [In] byte[] Buffer, long BufferOffset, long Length)
		{
			this.NotImplemented();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual string GetObjectTypeName(int Ordinal)
		{
			this.NotImplemented();
			// Reached only if the context's Error returns, in which case callers receive null.
			return default(string);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void SetValueType(TDBXValueType ValueType)
		{
			this.NotImplemented();
		}

		protected internal int Generation
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// Read-only view of FGeneration for code outside the class.
				return this.FGeneration;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal TDBXRow(TDBXContext DBXContext)
		{
			this.FDBXContext = DBXContext;
			// -1 so that the first increment in TDBXReader.Next yields generation 0.
			this.FGeneration = -1;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Free()
		{
			// The members below delegate to TObjectHelper to give the row the same class and
			// message helpers as a native object.
			TObjectHelper.Free(this);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[return: TAliasType(typeof(ComponentClassType))]
		public ComponentClassType ClassType()
		{
			return TObjectHelper.ClassType(this);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethod(4u)]
		public static string ClassName(TDBXRow.RowMetaclass Self)
		{
			return TObjectHelper.ClassName(Self);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethod(4u)]
		public static bool ClassNameIs(TDBXRow.RowMetaclass Self, [In] string Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethod(4u)]
		[return: TAliasType(typeof(ComponentClassType))]
		public static ComponentClassType ClassParent(TDBXRow.RowMetaclass Self)
		{
			return TObjectHelper.ClassParent(Self);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethod(4u)]
		public static Type ClassInfo(TDBXRow.RowMetaclass Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethod(4u)]
		public static bool InheritsFrom(TDBXRow.RowMetaclass Self, ComponentClassType AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethod(4u)]
		public static MemberInfo MethodAddress(TDBXRow.RowMetaclass Self, [In] string AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethod(4u)]
		public static string MethodName(TDBXRow.RowMetaclass Self, MemberInfo ACode)
		{
			return TObjectHelper.MethodName(Self, ACode);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public object FieldAddress([In] string AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static TDBXRow()
		{
			// Forces the DBXCommon unit's static initialization before any row is used.
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.Units.DBXCommon).TypeHandle);
		}
	}
}
