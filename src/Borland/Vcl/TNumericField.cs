using System;
using Borland.Vcl;
using Borland.Vcl.Units;

namespace Borland.Vcl
{
	#region TNumericField
	
	/// <summary>
	/// Handles numeric data fields in a Borland.Vcl.TDataSet.
	/// </summary>
	/// <exclude />
	public class TNumericField : TField
	{
		internal string DisplayFormatText;
		internal string EditFormatText;

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal void RangeError( double Value , double Min , double Max )
		{
			// The message is formatted with the value, the field's DisplayName, and the min and
			// max, in that order.
			Borland.Vcl.Units.Db.DatabaseErrorFmt(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.DBConsts), "SRangeError"), new object[] {Value, DisplayName, Min, Max}, null);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal void SetDisplayFormat( string Value )
		{
			// Notifies only on a real change, so assigning the same format again triggers no
			// refresh.
			if (Borland.Delphi.Units.System.CompareStrings(DisplayFormatText, Value) != 0)
			{
				DisplayFormatText = Value;
				PropertyChanged(false);
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal void SetEditFormat( string Value )
		{
			// Notifies only on a real change, so assigning the same format again triggers no
			// refresh.
			if (Borland.Delphi.Units.System.CompareStrings(EditFormatText, Value) != 0)
			{
				EditFormatText = Value;
				PropertyChanged(false);
			}
		}

		/// <exclude/>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public TNumericField( System.ComponentModel.Component AOwner )
			: base( AOwner )
		{
			// Numeric fields start right-justified. This matches the DefaultValue on Alignment, so
			// the default is not persisted.
			this.Alignment = TAlignment.taRightJustify;

		}

		/// <summary>
		/// Specifies how data is aligned within a field.
		/// </summary>
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.DefaultValue((short)1)]
		public new TAlignment Alignment
		{
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return base.Alignment;
			}
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				base.Alignment = value;
			}
		}
		
		/// <summary>
		/// Specifies the format for displaying numeric data.
		/// </summary>
		[System.ComponentModel.Browsable(true)]
		public string DisplayFormat
		{
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return DisplayFormatText;
			}
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				SetDisplayFormat(value);
			}
		}
		
		/// <summary>
		/// Specifies the format for editing numeric data.
		/// </summary>
		[System.ComponentModel.Browsable(true)]
		public string EditFormat
		{
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return EditFormatText;
			}
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				SetEditFormat(value);
			}
		}

		/// <exclude/>
		[System.Runtime.InteropServices.ComVisible(false)]
		[System.CLSCompliant(false)]
		public class NumericFieldMetaclass : TField.FieldClassType
		{
			/// <summary>
			/// Shared metaclass instance. Derived metaclasses point their FClassParent at it.
			/// </summary>
			public static TNumericField.NumericFieldMetaclass Instance = new TNumericField.NumericFieldMetaclass();

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public NumericFieldMetaclass()
			{
				FInstanceTypeHandle = typeof(TNumericField).TypeHandle;
				// Links this metaclass to the TField metaclass so class-parent queries walk the
				// field hierarchy.
				FClassParent = TField.FieldClassType.SharedInstance;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override object CreateInstance( System.ComponentModel.Component AOwner )
			{
				return new TNumericField(AOwner);
			}
		}
	}
	#endregion
}
namespace Borland.Vcl
{
	#region TFMTBCDField
	
	/// <summary>
	/// <para>
	/// Represents numeric fields for FMTBCDDataSet.
	/// </para>
	/// </summary>
	/// <remarks>
	/// <para>
	/// FMTBCDField can be used for holding a scaled real numbers.
	/// </para>
	/// </remarks>
	/// <exclude />
	public partial class TFMTBCDField : TNumericField
	{
		internal bool UseCurrency;
		internal bool HasBounds;
		internal string MinText;
		internal string MaxText;
		internal int PrecisionValue;

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void ReportRangeError( object Value , string Min , string Max )
		{
			// Format arguments are passed in the order value, FieldName, min, max.
			var s = Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.DBConsts), global::Strings.ResourceStrings.ResolveString(21996));
			Borland.Vcl.Units.Db.DatabaseErrorFmt(s,
						 new object[]{Value, FieldName, Min, Max}, null);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void ReportBcdRangeError( TBcd Value , string Min , string Max )
		{
			Value.cmu();
			var s = Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.DBConsts), "SRangeError");
			Borland.Vcl.Units.Db.DatabaseErrorFmt(s,
						 new object[]{Value.ToString(), FieldName, Min, Max}, null);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void SetCurrency( bool Value )
		{
			// Notifies only when the flag actually changes.
			if (UseCurrency != Value)
			{
				UseCurrency = Value;
				PropertyChanged(false);
			}
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void SetMaxValue( string Value )
		{
			// Changing a bound recomputes HasBounds but raises no property-change notification.
			MaxText = Value;
			UpdateHasBounds();
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void SetMinValue( string Value )
		{
			MinText = Value;
			UpdateHasBounds();
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void SetPrecision( int Value )
		{
			// Precision may only change while the owning dataset is closed. A field without a
			// dataset skips this check.
			if (DataSet != null) DataSet.CheckInactive();
			// Precision is clamped to 0..64, so 100 is stored as 64 and -3 as 0. The change test
			// comes after clamping, so setting 100 when 64 is already stored raises no change
			// notification.
			if (Value < 0) Value = 0;
			if (Value > 64) Value = 64;
			if (PrecisionValue != Value)
			{
				PrecisionValue = Value;
				PropertyChanged(false);
			}
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void UpdateHasBounds()
		{
			// HasBounds is true when at least one of MinText and MaxText is non-empty. It turns
			// false only when both are empty.
			HasBounds = !((Borland.Delphi.Units.System.CompareStrings(MinText, "") == 0) && (Borland.Delphi.Units.System.CompareStrings(MaxText, "") == 0));
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override void CopyData( nint Source , nint Dest )
		{
			// Copies exactly 34 bytes, one at a time, from Source to Dest. This count must stay
			// equal to GetDataSize and to the buffer SetAsBCD allocates. Otherwise a record copy
			// would either leave part of the value behind or read past it.
			for (var LI = 0; LI <= 34 - 1; LI ++)
			{
				System.Runtime.InteropServices.Marshal.WriteByte(Dest, LI, System.Runtime.InteropServices.Marshal.ReadByte(Source, LI));
			}
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override Borland.Delphi.Currency GetAsCurrency()
		{
			// The currency value passes through a double, so it carries only the precision a
			// double holds, not the full BCD digits.
			return (Borland.Delphi.Currency) GetAsFloat();
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override TBcd GetAsBCD()
		{
			var LBuffer = new TBcd();
			if (!GetValue(ref LBuffer))
			{
				// A null field yields an empty BCD rather than failing.
				LBuffer = TBcd.Empty();
				LBuffer.cmu();
			}
			return LBuffer;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override double GetAsFloat()
		{
			var LBuffer = new TBcd();
			// A null field reads as 0.0, so it cannot be told apart from a stored zero through
			// this getter.
			if (!GetValue(ref LBuffer)) return 0.0;
			return (double) LBuffer;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override int GetAsInteger()
		{
			// Math.Round uses banker's rounding here, so 2.5 gives 2 and 3.5 gives 4. The checked
			// conversion to long raises OverflowException for NaN or for values beyond the long
			// range.
			return (int) checked((long) System.Math.Round(GetAsFloat()));
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override string GetAsString()
		{
			var LBuffer = new TBcd();
			// A null field reads as an empty string.
			if (GetValue(ref LBuffer)) return LBuffer.ToString();
			else return "";
		}
		
		/// <summary>
		/// Converts the contents of the field to a data type that represents the data.
		/// </summary>
		/// <returns>
		/// Returns the value data in the field as a Variant.
		/// </returns>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override object GetAsVariant()
		{
			object Result;
			var LBuffer = new TBcd();
			if (GetValue(ref LBuffer))
			{
				// A non-null value is wrapped as an FMTBcd variant; a null field gives a Null
				// variant.
				Result = Borland.Vcl.Units.FMTBcd.VarFMTBcdCreate(LBuffer);
			}
			else Result = Variants.Null();
			return Result;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override int GetDataSize()
		{
			// Every record buffer for this field is 34 bytes, whatever Precision or Size say.
			// CopyData and the unmanaged path of SetAsBCD both assume this width.
			return 34;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override int GetDefaultWidth()
		{
			// With a set precision the default width is one character more than the precision, so
			// precision 10 gives width 11. Precision 0 falls back to the inherited width.
			int Result;
			if (PrecisionValue > 0)
				Result = PrecisionValue + 1;
			else Result = base.GetDefaultWidth();
			return Result;
		}
		
		/// <summary>
		/// Returns the field's data as display or edit text.
		/// </summary>
		/// <param name="Text">
		/// Receives the text of the field.
		/// </param>
		/// <param name="DisplayText">
		/// true for the display text, false for the edit text.
		/// </param>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override void GetText( ref string Text , bool DisplayText )
		{
			var LBuffer = new TBcd();
			try 
			{
				if (GetValue(ref LBuffer))
				{
					string LEditFormat;TFloatFormat FloatFormat;int Decimals;
					// The edit format is used only for edit text, and only when EditFormat is
					// non-empty. In every other case DisplayFormat applies.
					if ((DisplayText) || (Borland.Delphi.Units.System.CompareStrings(EditFormat, "") == 0))
						LEditFormat = DisplayFormat;
					else
						LEditFormat = EditFormat;
					// With no format string, currency fields use ffCurrency for display and
					// ffFixed for editing, both with the system currency decimals. Other fields
					// use ffGeneral with zero decimals, limited by PrecisionValue.
					if (Borland.Delphi.Units.System.CompareStrings(LEditFormat, "") == 0)
					{
						if (UseCurrency)
						{
							if (DisplayText)
							{
								FloatFormat = TFloatFormat.ffCurrency;
							}
							else
							{
								FloatFormat = TFloatFormat.ffFixed;
							}
							Decimals = SysUtils.CurrencyDecimals;
						}
						else
						{
							FloatFormat = TFloatFormat.ffGeneral;
							Decimals = 0;
						}
						Text = LBuffer.ToString(FloatFormat, PrecisionValue, Decimals);
					}
					else Text = LBuffer.Format(LEditFormat);
				}
				else Text = "";
			}
			catch (Exception)
			{
				// Any exception while formatting is turned into the SInvalidFormat text, so
				// GetText never throws for a bad format string.
				Text = Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.DBConsts), "SInvalidFormat");
			}
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override void SetAsCurrency( Borland.Delphi.Currency Value )
		{
			var LBuffer = new TBcd();
			// Currency values become a BCD with precision 18 and scale 4. Float and integer
			// setters also land here, so every numeric write keeps at most four decimal places.
			LBuffer = new TBcd(Value, 18, 4);
			LBuffer.cmu();
			SetAsBCD(LBuffer);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override void SetAsBCD( TBcd Value )
		{
			// The range check runs before any data is written, so an out-of-range value is
			// reported before it can reach the record. Each non-empty bound is parsed again on every
			// call and compared as BCD values, not as text.
			if (HasBounds)
			{
				if (((Borland.Delphi.Units.System.CompareStrings(MaxText, "") != 0) && (TBcd.Compare(Value, TBcd.Parse(MaxText)) > 0)) || ((Borland.Delphi.Units.System.CompareStrings(MinText, "") != 0) && (TBcd.Compare(Value, TBcd.Parse(MinText)) < 0)))
					ReportBcdRangeError(Value, MinText, MaxText);
			}
			if (DataSet.IsManaged)
			{
				SetData(Value, true);
			}
			else
			{
				// For an unmanaged dataset the BCD bytes are staged in a temporary 34-byte block.
				// The finally frees it even when SetData throws, so the pointer is valid only
				// while SetData runs.
				var LBuffer = System.Runtime.InteropServices.Marshal.AllocHGlobal(34);
				try 
				{
					var LBytes = TBcd.ToBytes(Value);
					System.Runtime.InteropServices.Marshal.Copy(LBytes, 0, LBuffer, LBytes != null ? LBytes.Length : 0);
					SetData(LBuffer, true);
				}
				finally
				{
					System.Runtime.InteropServices.Marshal.FreeHGlobal(LBuffer);
				}
			}
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override void SetAsFloat( double Value )
		{
			// Going through Currency limits the stored value to four decimal places.
			SetAsCurrency((Borland.Delphi.Currency) Value);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override void SetAsInteger( int Value )
		{
			SetAsCurrency((Borland.Delphi.Currency) Value);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override void SetAsString( string Value )
		{
			// An empty string clears the field to null instead of being parsed.
			if (Borland.Delphi.Units.System.CompareStrings(Value, "") == 0) Clear();
			else SetAsBCD(TBcd.Parse(Value));
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override void SetVarValue( object Value )
		{
			SetAsBCD(TBcd.op_Implicit(Value));
		}

		/// <summary>
		/// Specifies whether a given character is valid for a data field.
		/// </summary>
		/// <param name="InputChar">
		/// The character being tested for validity.
		/// </param>
		/// <returns>
		/// true if the character is valid.
		/// </returns>
		/// <remarks>
		/// Override IsValidChar to restrict the characters that a user can enter into a data field.
		/// IsValidChar is overridden in derived classes to validate input strings against a list of
		/// valid characters.
		/// </remarks>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override bool IsValidChar( char InputChar )
		{
			bool Result = base.IsValidChar(InputChar);
			// Adds the current locale decimal separator to the characters the base class accepts.
			Result = Result || Borland.Delphi.Units.System.CompareStrings(Borland.Delphi.Units.System.CharToString(InputChar), SysUtils.DecimalSeparator) == 0;
			return Result;
		}
		
		/// <summary>
		/// Property contains the field's value as a Bcd data type.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public TBcd Value
		{
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				TBcd Result;
				Result = new TBcd();
				Result = GetAsBCD();
				Result.cmu();
				return Result;
			}
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				SetAsBCD(value);
			}
		}
		
		/// <summary>
		/// Specifies whether the field's value is formatted as currency.
		/// </summary>
		[System.ComponentModel.DefaultValue((short)0)]
		[System.ComponentModel.Browsable(true)]
		public bool currency
		{
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return UseCurrency;
			}
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				SetCurrency(value);
			}
		}
		
		/// <summary>
		/// This is the maximum numeric value allowed for the field.
		/// </summary>
		[System.ComponentModel.Browsable(true)]
		public string MaxValue
		{
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return MaxText;
			}
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				SetMaxValue(value);
			}
		}
		
		/// <summary>
		/// This is the minimum numeric value allowed for the field.
		/// </summary>
		[System.ComponentModel.Browsable(true)]
		public string MinValue
		{
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return MinText;
			}
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				SetMinValue(value);
			}
		}
		
		/// <summary>
		/// Specifies the field's Precision when displayed or edited.
		/// </summary>
		[System.ComponentModel.DefaultValue(0)]
		[System.ComponentModel.Browsable(true)]
		public int Precision
		{
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return PrecisionValue;
			}
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				SetPrecision(value);
			}
		}
		
		/// <summary>
		/// Specifies the field's size in places to the right of the decimal point.
		/// </summary>
		[System.ComponentModel.DefaultValue(8)]
		[System.ComponentModel.Browsable(true)]
		public new int Size
		{
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return base.Size;
			}
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				base.Size = value;
			}
		}

		/// <exclude/>
		[System.Runtime.InteropServices.ComVisible(false)]
		[System.CLSCompliant(false)]
		public class FMTBCDFieldMetaclass : TNumericField.NumericFieldMetaclass
		{
			public static TFMTBCDField.FMTBCDFieldMetaclass Instance160 = new TFMTBCDField.FMTBCDFieldMetaclass();

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public FMTBCDFieldMetaclass()
			{
				FInstanceTypeHandle = typeof(TFMTBCDField).TypeHandle;
				// Chains to the TNumericField metaclass, mirroring the class inheritance.
				FClassParent = TNumericField.NumericFieldMetaclass.Instance;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			protected internal override void CheckTypeSize( int Value )
			{
				// Sizes above 64 are rejected, the same upper limit SetPrecision clamps to.
				if (Value > 64)
					Borland.Vcl.Units.Db.DatabaseError(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.DBConsts), global::Strings.ResourceStrings.ResolveString(647742)), null);
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override object CreateInstance( System.ComponentModel.Component AOwner )
			{
				return new TFMTBCDField(AOwner);
			}
		}
	}
	#endregion
	
	#region TDBBufferList
	
	/// <summary>
	/// TDBBufferList
	/// </summary>
	/// <exclude />
	public class TDBBufferList : System.IDisposable
	{
		/// <summary>
		/// Every pointer handed out by this list is tracked here and released together by FreeList.
		/// </summary>
		internal TList Buffers;
		protected internal bool Disposed_;

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected void FreeList()
		{
			if (Buffers != null)
			{
				// Each tracked block is freed before the list itself is released.
				for (var LI = 0; LI <= Buffers.Count - 1; LI ++)
					System.Runtime.InteropServices.Marshal.FreeHGlobal((nint) Buffers[LI]);
				
				// FreeAndNil takes an object reference, so the list passes through a local.
				// Afterward Buffers is null, which makes a second FreeList do nothing.
				object LList = Buffers;
				Vcl.Units.SysUtils.FreeAndNil(ref LList); Buffers = LList as TList;
			}
		}
		
		/// <exclude/>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public TDBBufferList()
		{
			Buffers = new TList();
		}

		/// <exclude/>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void Dispose()
		{
			// Disposed_ makes Dispose idempotent; the buffers are freed only the first time.
			if (!Disposed_)
			{
				FreeList();
				System.GC.SuppressFinalize(this);
				Disposed_ = true;
			}
		}
		
		/// <exclude/>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public nint AllocHGlobal( int Size )
		{
			// Allocation adds to Buffers, which FreeList sets to null, so allocate only before
			// Dispose.
			nint Result = System.Runtime.InteropServices.Marshal.AllocHGlobal(Size);
			Buffers.Add(Result);
			return Result;
		}
		
		/// <exclude/>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void FreeHGlobal( nint Ptr )
		{
			// The block is freed first and then dropped from tracking, so FreeList will not free
			// it a second time.
			System.Runtime.InteropServices.Marshal.FreeHGlobal(Ptr);
			Buffers.Remove(Ptr);
		}
		
		/// <exclude/>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public nint StringToHGlobalAnsi( string S )
		{
			// String copies are tracked like raw allocations and are freed with the list.
			nint Result = System.Runtime.InteropServices.Marshal.StringToHGlobalAnsi(S);
			Buffers.Add(Result);
			return Result;
		}
		
		/// <exclude/>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public nint StringToHGlobalAuto( string S )
		{
			nint Result = System.Runtime.InteropServices.Marshal.StringToHGlobalAuto(S);
			Buffers.Add(Result);
			return Result;
		}
		
		/// <exclude/>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public nint StringToHGlobalUni( string S )
		{
			nint Result = System.Runtime.InteropServices.Marshal.StringToHGlobalUni(S);
			Buffers.Add(Result);
			return Result;
		}
		
		/// <exclude/>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void Free()
		{
			Borland.Delphi.TObjectHelper.Free(this);
		}
		
		/// <exclude/>
		[return:Borland.Delphi.TAliasType(typeof(Borland.Delphi.ComponentClassType))]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public Borland.Delphi.ComponentClassType ClassType()
		{
			return Borland.Delphi.TObjectHelper.ClassType(this);
		}
		
		/// <exclude/>
		[Borland.Delphi.TMethodAttribute(4)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static string ClassName(Borland.Vcl.TDBBufferList.DBBufferListMetaclass Self)
		{
			return Borland.Delphi.TObjectHelper.ClassName(Self);
		}
		
		/// <exclude/>
		[Borland.Delphi.TMethodAttribute(4)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static bool ClassNameIs(Borland.Vcl.TDBBufferList.DBBufferListMetaclass Self, string Name)
		{
			return Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
		}
		
		/// <exclude/>
		[Borland.Delphi.TMethodAttribute(4)]
		[return:Borland.Delphi.TAliasType(typeof(Borland.Delphi.ComponentClassType))]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static Borland.Delphi.ComponentClassType ClassParent(Borland.Vcl.TDBBufferList.DBBufferListMetaclass Self)
		{
			return Borland.Delphi.TObjectHelper.ClassParent(Self);
		}
		
		/// <exclude/>
		[Borland.Delphi.TMethodAttribute(4)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static System.Type ClassInfo(Borland.Vcl.TDBBufferList.DBBufferListMetaclass Self)
		{
			return Borland.Delphi.TObjectHelper.ClassInfo(Self);
		}
		
		/// <exclude/>
		[Borland.Delphi.TMethodAttribute(4)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static bool InheritsFrom(Borland.Vcl.TDBBufferList.DBBufferListMetaclass Self, Borland.Delphi.ComponentClassType AClass)
		{
			return Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
		}
		
		/// <exclude/>
		[Borland.Delphi.TMethodAttribute(4)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static System.Reflection.MemberInfo MethodAddress(Borland.Vcl.TDBBufferList.DBBufferListMetaclass Self, string AName)
		{
			return Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
		}
		
		/// <exclude/>
		[Borland.Delphi.TMethodAttribute(4)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static string MethodName(Borland.Vcl.TDBBufferList.DBBufferListMetaclass Self, System.Reflection.MemberInfo ACode)
		{
			return Borland.Delphi.TObjectHelper.MethodName(Self, ACode);
		}
		
		/// <exclude/>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public object FieldAddress(string AName)
		{
			return Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
		}
		
		/// <exclude/>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void Dispatch(ref object Message)
		{
			Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
		}

		/// <exclude/>
		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public class DBBufferListMetaclass : Borland.Delphi.ComponentClassType
		{
			public static TDBBufferList.DBBufferListMetaclass Instance = new TDBBufferList.DBBufferListMetaclass();

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public DBBufferListMetaclass()
			{
				FInstanceTypeHandle = typeof(TDBBufferList).TypeHandle;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public virtual object NewInstance()
			{
				return new TDBBufferList();
			}
		}
	}
	#endregion
}

namespace Borland.Vcl
{
	#region TDetailDataLink
	
	/// <exclude />
	public class TDetailDataLink : TDataLink
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal virtual TDataSet GetDetailDataSet()
		{
			// The base link has no detail dataset and always returns null; a derived link supplies
			// one by overriding this method.
			return null;
		}

		/// <summary>
		/// Dataset on detail side of link.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public TDataSet DetailDataSet
		{
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return GetDetailDataSet();
			}
		}
		
		/// <exclude/>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public TDetailDataLink()
		{

		}

		/// <exclude/>
		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public class DetailDataLinkMetaclass : TDataLink.DataLinkFactory
		{
			public static TDetailDataLink.DetailDataLinkMetaclass Instance158 = new TDetailDataLink.DetailDataLinkMetaclass();

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public DetailDataLinkMetaclass()
			{
				FInstanceTypeHandle = typeof(TDetailDataLink).TypeHandle;
				// Chains to the TDataLink factory, mirroring the class inheritance.
				FClassParent = TDataLink.DataLinkFactory.Instance;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public new virtual object Create()
			{
				return new TDetailDataLink();
			}
		}
	}
	#endregion
}
