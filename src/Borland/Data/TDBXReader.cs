/*
 * Provides the abstract row-by-row reader: subclasses supply DerivedNext and DerivedClose, while
 * the base class keeps the column value array, the row object and the byte reader passed to the
 * constructor. Values can be read only after Next has been called, because valueCount moves from
 * -1 (not started) to the column count on the first Next and to -2 once CloseInternal runs, and
 * GetValue checks ordinals against it. Name lookups go through GetOrdinal, which starts each
 * search at the last match. Each successful Next advances the row's FGeneration, and both end of
 * data and Dispose ask the owning command to close its active reader.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
namespace Borland.Data
{
	/// <summary>
	/// Holds the shared reader state and lifecycle; concrete readers override DerivedNext,
	/// DerivedClose and may replace the virtual accessors.
	/// </summary>
	[TUnitName("Borland.Data.DBXCommon")]
	public abstract class TDBXReader : System.IDisposable
	{
		[ComVisible(false)]
		[CLSCompliant(false)]
		public class ReaderMetaclass : ComponentClassType
		{
			/// <summary>
			/// Single metaclass object created by the static constructor below.
			/// </summary>
			public static TDBXReader.ReaderMetaclass Instance;

			[MethodImpl(MethodImplOptions.NoInlining)]
			public ReaderMetaclass()
			{
				FInstanceTypeHandle = typeof(TDBXReader).TypeHandle;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			protected internal virtual object CreateReader(TDBXContext DBXContext, TDBXRow DbxRow, TDBXByteReader ByteReader)
			{
				// The base metaclass builds no reader and returns null.
				return null;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			static ReaderMetaclass()
			{
				// Instance is assigned before TDBXReader's own static constructor is forced to
				// run.
				TDBXReader.ReaderMetaclass.Instance = new TDBXReader.ReaderMetaclass();
				RuntimeHelpers.RunClassConstructor(typeof(TDBXReader).TypeHandle);
			}
		}

		protected TDBXRow FDbxRow;

		protected TDBXContext FDBXContext;

		/// <summary>
		/// One value object per column, supplied by SetValues; its length is the column count.
		/// </summary>
		internal TDBXValue[] columnValues;

		/// <summary>
		/// Valid ordinal limit for GetValue: -1 before the first Next, the column count after it,
		/// and -2 after CloseInternal.
		/// </summary>
		internal int valueCount;

		internal TDBXByteReader currentByteReader;

		internal bool isClosed;

		/// <summary>
		/// Start point for the next GetOrdinal search, so repeated lookups of the same or following
		/// columns hit early.
		/// </summary>
		internal int lastFoundOrdinal;

		internal TDBXCommand ownerCommand;

		protected internal bool Disposed_;

		/// <summary>
		/// Advances the subclass to its next row and returns false at end of data.
		/// </summary>
		protected internal abstract bool DerivedNext();

		/// <summary>
		/// Called on every CloseInternal call, including repeated ones, so overrides must tolerate
		/// being called again.
		/// </summary>
		protected internal abstract void DerivedClose();

		// Methods

		/// <summary>
		/// linear search to find index for name
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal virtual int FindOrdinal([In] string Name, [In] int StartOrdinal, [In] int EndOrdinal)
		{
			// Checks ordinals StartOrdinal through EndOrdinal - 1 using a case-insensitive
			// compare. Step runs from StartOrdinal - (EndOrdinal - 1) up to 0, e.g. Start 2 and
			// End 5 gives Step -2, -1, 0 and checks I = 2, 3, 4; if Start >= End the loop body
			// never runs and -1 is returned.
			int I = StartOrdinal;
			for (int UpperLimit = EndOrdinal - 1, Step = I - UpperLimit; Step <= 0; ++Step)
			{
				if (SysUtils.WideCompareText(this.columnValues[I].ValueType.Name, Name) == 0)
				{
					// Remembering the hit lets GetOrdinal begin its next search here.
					this.lastFoundOrdinal = I;
					return I;
				}
				++I;
			}
			return -1;
		}

		/// <summary>
		/// index out of bounds exception
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void ThrowInvalidOrdinal([In] int Ordinal)
		{
			// Ordinals -1 and -2 get their own messages through the context's Error; if Error
			// returns, control falls through to the general throw below.
			if (Ordinal == -2)
			{
				FDBXContext.Error(100, Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXCommon), Strings.ResourceStrings.ResolveString(70690)));
			}
			if (Ordinal == -1)
			{
				FDBXContext.Error(100, Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXCommon), Strings.ResourceStrings.ResolveString(70766)));
			}
			// Error code 8 with the bad ordinal formatted into the message.
			throw new TDBXError(8, SysUtils.WideFormat(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXCommon), Strings.ResourceStrings.ResolveString(70836)), new object[]
			{
				Ordinal
			}));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void ThrowColumnNotFound([In] string Name, [In] int Ordinal)
		{
			// The message is formatted with the ordinal passed in, which from GetOrdinal is
			// negative.
			throw new TDBXError(8, SysUtils.WideFormat(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXCommon), Strings.ResourceStrings.ResolveString(70916)), new object[]
			{
				Ordinal
			}));
		}

		/// <summary>
		/// close, then free resources
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void CloseInternal()
		{
			// DerivedClose runs before the isClosed check, so the subclass is told to close even
			// on a repeated call.
			this.DerivedClose();
			if (!this.isClosed)
			{
				// The context's shared ClosedByteReader must not be freed, since other readers may
				// hold it too.
				if (!object.Equals(this.currentByteReader, this.FDBXContext.ClosedByteReader))
				{
					object obj = this.currentByteReader;
					SysUtils.FreeAndNil(ref obj);
					this.currentByteReader = (obj as TDBXByteReader);
				}
				// Afterwards ByteReader returns the context's closed byte reader rather than null.
				this.currentByteReader = this.FDBXContext.ClosedByteReader;
				if (((this.columnValues != null) ? this.columnValues.Length : 0) > 0)
				{
					int i = 0;
					int UpperLimit;
					for (UpperLimit = ((this.columnValues != null) ? this.columnValues.Length : 0) - 1; i <= UpperLimit; ++i)
					{
						this.columnValues[i].Free();
						this.columnValues[i] = null;
					}
				}
				// -2 makes Next return false without calling DerivedNext and makes GetValue reject
				// every ordinal.
				this.valueCount = -2;
			}
			this.isClosed = true;
		}

		/// <summary>
		/// Raise an error if the reader is closed
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected void FailIfClosed()
		{
			if (this.isClosed)
			{
				// Error code 100; GetValueType calls this first, so column types cannot be read
				// once closed.
				this.FDBXContext.Error(100, Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXCommon), Strings.ResourceStrings.ResolveString(70996)));
			}
		}

		/// <summary>
		/// get the error event
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected TDBXErrorEvent GetErrorEvent()
		{
			return this.FDBXContext.get_OnError();
		}

		/// <summary>
		/// Construct a DBXReader object for the given context, row and byte reader
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal TDBXReader(TDBXContext DBXContext, TDBXRow DbxRow, TDBXByteReader ByteReader)
		{
			this.FDBXContext = DBXContext;
			this.FDbxRow = DbxRow;
			this.currentByteReader = ByteReader;
			// -1 marks "Next not yet called", so GetValue rejects all ordinals until the first
			// Next.
			this.valueCount = -1;
		}

		/// <summary>
		/// set the Values array
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void SetValues(TDBXValue[] Values)
		{
			this.columnValues = Values;
		}

		/// <summary>
		/// retrieve a value by ordinal (index in Values)
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual TDBXValue GetValue([In] int Ordinal)
		{
			// Checked against valueCount, not the array length, so this fails before the first
			// Next and after close.
			if (Ordinal < 0 || Ordinal >= this.valueCount)
			{
				this.ThrowInvalidOrdinal(Ordinal);
			}
			return this.columnValues[Ordinal];
		}

		/// <summary>
		/// retrieve a value by column name
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual TDBXValue GetValueByName([In] string Name)
		{
			// No range check is needed here because GetOrdinal raises an error instead of
			// returning a negative index.
			return this.columnValues[this.GetOrdinal(Name)];
		}

		/// <summary>
		/// retrieve the type of a value by ordinal
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual TDBXValueType GetValueType([In] int Ordinal)
		{
			this.FailIfClosed();
			// Checked against the array length, so column types can be read before the first Next,
			// unlike values.
			if (Ordinal < 0 || Ordinal >= ((this.columnValues != null) ? this.columnValues.Length : 0))
			{
				this.ThrowInvalidOrdinal(Ordinal);
			}
			return this.columnValues[Ordinal].Descriptor;
		}

		/// <summary>
		/// retrieve the ByteReader for the current row
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual TDBXByteReader GetByteReader()
		{
			return this.currentByteReader;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual int GetColumnCount()
		{
			return (this.columnValues != null) ? this.columnValues.Length : 0;
		}

		/// <summary>
		/// frees any resources held before collection
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void Dispose()
		{
			// Disposed_ makes repeated calls do nothing.
			if (!(this.Disposed_))
			{
				if (this.ownerCommand != null)
				{
					// The owner command reference is dropped after closing so a second path cannot
					// close it again.
					this.ownerCommand.CloseActiveReader();
					this.ownerCommand = null;
				}
				object obj = this.FDbxRow;
				SysUtils.FreeAndNil(ref obj);
				this.FDbxRow = (obj as TDBXRow);
				// The column array reference is cleared without freeing each value; CloseInternal
				// is the path that frees the values.
				this.columnValues = null;
				this.Disposed_ = true;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool Next()
		{
			bool result;
			// Example with 3 columns: the first call changes valueCount from -1 to 3; after
			// CloseInternal set it to -2, the call returns false here.
			if (this.valueCount < 0)
			{
				if (this.valueCount == -1)
				{
					this.valueCount = ((this.columnValues != null) ? this.columnValues.Length : 0);
				}
				else
				{
					result = false;
					return result;
				}
			}
			if (this.DerivedNext())
			{
				// FGeneration starts at -1 in TDBXRow, so the first fetched row gets generation 0
				// and later rows count up from there.
				this.FDbxRow.FGeneration++;
				result = true;
			}
			else
			{
				// At end of data the owning command is told to close its active reader;
				// ownerCommand is dereferenced here without a null check.
				this.ownerCommand.CloseActiveReader();
				result = false;
			}
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string GetObjectTypeName(int Ordinal)
		{
			return this.FDbxRow.GetObjectTypeName(Ordinal);
		}

		/// <summary>
		/// Get the index of the value with the given name.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual int GetOrdinal([In] string Name)
		{
			// First pass runs from lastFoundOrdinal to the end; with 5 columns, lastFoundOrdinal 3
			// and the name at 1, it checks 3 and 4 and fails.
			int ordinal = this.FindOrdinal(Name, this.lastFoundOrdinal, ((this.columnValues != null) ? this.columnValues.Length : 0));
			if (ordinal < 0)
			{
				if (this.lastFoundOrdinal > 0)
				{
					// The second pass wraps around to cover 0 up to lastFoundOrdinal - 1, finding
					// 1 in the example above and moving lastFoundOrdinal to 1.
					ordinal = this.FindOrdinal(Name, 0, this.lastFoundOrdinal);
				}
				if (ordinal < 0)
				{
					this.ThrowColumnNotFound(Name, ordinal);
				}
			}
			return ordinal;
		}

		/// <summary>
		/// Is close called
		/// </summary>
		[Browsable(false)]
		public bool Closed
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.isClosed;
			}
		}

		/// <summary>
		/// The ByteReader used by this reader.
		/// </summary>
		[Browsable(false)]
		public TDBXByteReader ByteReader
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.GetByteReader();
			}
		}

		[Browsable(false)]
		public int ColumnCount
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.GetColumnCount();
			}
		}

		[Browsable(false)]
		public TDBXErrorEvent OnErrorEvent
		{
			// The getter is synchronized, so concurrent reads of the event lock on this reader.
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			get
			{
				return this.GetErrorEvent();
			}
		}

		/// <summary>
		/// Return the datatype of the value at the specified index
		/// </summary>
		[Browsable(false)]
		[IndexerName("ValueType")]
		public TDBXValueType this[[In] int Ordinal]
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.GetValueType(Ordinal);
			}
		}

		/// <summary>
		/// Get value based on ordinal
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public TDBXValue get_Value([In] int Ordinal)
		{
			return this.GetValue(Ordinal);
		}

		/// <summary>
		/// Get value based on name
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public TDBXValue get_Value([In] string Name)
		{
			return this.GetValueByName(Name);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Free()
		{
			// The members below delegate to TObjectHelper so the reader exposes the same class and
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
		public static string ClassName(TDBXReader.ReaderMetaclass Self)
		{
			return TObjectHelper.ClassName(Self);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethod(4u)]
		public static bool ClassNameIs(TDBXReader.ReaderMetaclass Self, [In] string Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethod(4u)]
		[return: TAliasType(typeof(ComponentClassType))]
		public static ComponentClassType ClassParent(TDBXReader.ReaderMetaclass Self)
		{
			return TObjectHelper.ClassParent(Self);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethod(4u)]
		public static Type ClassInfo(TDBXReader.ReaderMetaclass Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethod(4u)]
		public static bool InheritsFrom(TDBXReader.ReaderMetaclass Self, ComponentClassType AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethod(4u)]
		public static MemberInfo MethodAddress(TDBXReader.ReaderMetaclass Self, [In] string AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethod(4u)]
		public static string MethodName(TDBXReader.ReaderMetaclass Self, MemberInfo ACode)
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
		static TDBXReader()
		{
			// Forces the DBXCommon unit's static initialization before any reader is used.
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.Units.DBXCommon).TypeHandle);
		}
	}
}
