using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;

namespace Borland.Vcl
{
	/// <summary>
	/// Base of the typed message views (TWMxxx, TCMxxx). A cracker holds no copy of the message:
	/// it wraps one TMessage and every property reads and writes that message's fields, so the
	/// sender sees each change.
	/// </summary>
	[TUnitName("Borland.Vcl.Messages")]
	public class TMessageCracker
	{
		protected internal TMessage FMessage;

		/// <summary>
		/// Frees the record object; one that owns handles (IDisposable) releases them.
		/// </summary>
		public void Free()
		{
			Borland.Delphi.TObjectHelper.Free(this);
		}

		public TMessageCracker()
		{
			FMessage = new TMessage();
		}

		public TMessageCracker(TMessage Message)
		{
			FMessage = Message ?? new TMessage();
		}

		/// <summary>The wrapped message itself (not a copy).</summary>
		[Browsable(false)]
		public TMessage OriginalMessage
		{
			get { return FMessage; }
		}

		[Browsable(false)]
		public int Msg
		{
			get { return FMessage.Msg; }
			set { FMessage.Msg = value; }
		}

		[Browsable(false)]
		[THandle]
		public nint WParam
		{
			get { return FMessage.WParam; }
			set { FMessage.WParam = value; }
		}

		[Browsable(false)]
		[THandle]
		public nint LParam
		{
			get { return FMessage.LParam; }
			set { FMessage.LParam = value; }
		}

		[Browsable(false)]
		[THandle]
		public nint Result
		{
			get { return FMessage.Result; }
			set { FMessage.Result = value; }
		}

		public static implicit operator TMessage(TMessageCracker Message)
		{
			return Message == null ? null : Message.FMessage;
		}

		internal static ushort LoWord(IntPtr Value)
		{
			return unchecked((ushort)((long)Value & 0xFFFF));
		}

		internal static ushort HiWord(IntPtr Value)
		{
			return unchecked((ushort)(((long)Value >> 16) & 0xFFFF));
		}

		internal static IntPtr WithLoWord(IntPtr Value, ushort Lo)
		{
			return new IntPtr(unchecked(((long)Value & ~0xFFFFL) | Lo));
		}

		internal static IntPtr WithHiWord(IntPtr Value, ushort Hi)
		{
			return new IntPtr(unchecked(((long)Value & ~0xFFFF0000L) | ((long)Hi << 16)));
		}

		#region WParam
		[return: THandle]
		protected internal nint GetWParam() { return FMessage.WParam; }
		protected internal void SetWParam([THandle] nint Value) { FMessage.WParam = Value; }
		[return: THandle]
		protected internal nint GetWParamHandle() { return FMessage.WParam; }
		protected internal void SetWParamHandle([THandle] nint Value) { FMessage.WParam = Value; }
		[return: THandle]
		protected internal nint GetWParamHWND() { return FMessage.WParam; }
		protected internal void SetWParamHWND([THandle] nint Value) { FMessage.WParam = Value; }
		[return: THandle]
		protected internal nint GetWParamHDC() { return FMessage.WParam; }
		protected internal void SetWParamHDC([THandle] nint Value) { FMessage.WParam = Value; }
		[return: THandle]
		protected internal nint GetWParamHMENU() { return FMessage.WParam; }
		protected internal void SetWParamHMENU([THandle] nint Value) { FMessage.WParam = Value; }
		[return: THandle]
		protected internal nint GetWParamHFONT() { return FMessage.WParam; }
		protected internal void SetWParamHFONT([THandle] nint Value) { FMessage.WParam = Value; }
		[return: THandle]
		protected internal nint GetWParamHRGN() { return FMessage.WParam; }
		protected internal void SetWParamHRGN([THandle] nint Value) { FMessage.WParam = Value; }
		protected internal LongBool GetWParamBool() { return (long)FMessage.WParam != 0; }
		protected internal void SetWParamBool(LongBool Value) { FMessage.WParam = new IntPtr(Value ? 1 : 0); }
		protected internal ushort GetWParamLo() { return LoWord(FMessage.WParam); }
		protected internal void SetWParamLo(ushort Value) { FMessage.WParam = WithLoWord(FMessage.WParam, Value); }
		protected internal ushort GetWParamHi() { return HiWord(FMessage.WParam); }
		protected internal void SetWParamHi(ushort Value) { FMessage.WParam = WithHiWord(FMessage.WParam, Value); }
		protected internal short GetWParamLoSmall() { return unchecked((short)LoWord(FMessage.WParam)); }
		protected internal void SetWParamLoSmall(short Value) { FMessage.WParam = WithLoWord(FMessage.WParam, unchecked((ushort)Value)); }
		protected internal short GetWParamHiSmall() { return unchecked((short)HiWord(FMessage.WParam)); }
		protected internal void SetWParamHiSmall(short Value) { FMessage.WParam = WithHiWord(FMessage.WParam, unchecked((ushort)Value)); }
		protected internal WordBool GetWParamLoWordBool() { return unchecked((WordBool)(short)LoWord(FMessage.WParam)); }
		protected internal void SetWParamLoWordBool(WordBool Value) { FMessage.WParam = WithLoWord(FMessage.WParam, unchecked((ushort)(short)Value)); }
		protected internal WordBool GetWParamHiWordBool() { return unchecked((WordBool)(short)HiWord(FMessage.WParam)); }
		protected internal void SetWParamHiWordBool(WordBool Value) { FMessage.WParam = WithHiWord(FMessage.WParam, unchecked((ushort)(short)Value)); }
		#endregion

		#region LParam
		[return: THandle]
		protected internal nint GetLParam() { return FMessage.LParam; }
		protected internal void SetLParam([THandle] nint Value) { FMessage.LParam = Value; }
		[return: THandle]
		protected internal nint GetLParamHandle() { return FMessage.LParam; }
		protected internal void SetLParamHandle([THandle] nint Value) { FMessage.LParam = Value; }
		[return: THandle]
		protected internal nint GetLParamHWND() { return FMessage.LParam; }
		protected internal void SetLParamHWND([THandle] nint Value) { FMessage.LParam = Value; }
		[return: THandle]
		protected internal nint GetLParamHMENU() { return FMessage.LParam; }
		protected internal void SetLParamHMENU([THandle] nint Value) { FMessage.LParam = Value; }
		[return: THandle]
		protected internal nint GetLParamHICON() { return FMessage.LParam; }
		protected internal void SetLParamHICON([THandle] nint Value) { FMessage.LParam = Value; }
		protected internal LongBool GetLParamBool() { return (long)FMessage.LParam != 0; }
		protected internal void SetLParamBool(LongBool Value) { FMessage.LParam = new IntPtr(Value ? 1 : 0); }
		protected internal ushort GetLParamLo() { return LoWord(FMessage.LParam); }
		protected internal void SetLParamLo(ushort Value) { FMessage.LParam = WithLoWord(FMessage.LParam, Value); }
		protected internal ushort GetLParamHi() { return HiWord(FMessage.LParam); }
		protected internal void SetLParamHi(ushort Value) { FMessage.LParam = WithHiWord(FMessage.LParam, Value); }
		protected internal short GetLParamLoSmall() { return unchecked((short)LoWord(FMessage.LParam)); }
		protected internal void SetLParamLoSmall(short Value) { FMessage.LParam = WithLoWord(FMessage.LParam, unchecked((ushort)Value)); }
		protected internal short GetLParamHiSmall() { return unchecked((short)HiWord(FMessage.LParam)); }
		protected internal void SetLParamHiSmall(short Value) { FMessage.LParam = WithHiWord(FMessage.LParam, unchecked((ushort)Value)); }
		protected internal WordBool GetLParamLoWordBool() { return unchecked((WordBool)(short)LoWord(FMessage.LParam)); }
		protected internal void SetLParamLoWordBool(WordBool Value) { FMessage.LParam = WithLoWord(FMessage.LParam, unchecked((ushort)(short)Value)); }
		protected internal WordBool GetLParamHiWordBool() { return unchecked((WordBool)(short)HiWord(FMessage.LParam)); }
		protected internal void SetLParamHiWordBool(WordBool Value) { FMessage.LParam = WithHiWord(FMessage.LParam, unchecked((ushort)(short)Value)); }

		/// <summary>Reads the zero-terminated text that LParam points at (null when LParam is 0).</summary>
		protected internal string GetLParamLPSTR()
		{
			return FMessage.LParam == IntPtr.Zero ? null : Marshal.PtrToStringAuto(FMessage.LParam);
		}

		/// <summary>
		/// Writes the text, zero-terminated, into the buffer that LParam points at; the buffer must
		/// be large enough.
		/// </summary>
		protected internal void SetLParamLPSTR(string Value)
		{
			if (FMessage.LParam == IntPtr.Zero)
				return;
			char[] chars = ((Value ?? string.Empty) + "\0").ToCharArray();
			if (Marshal.SystemDefaultCharSize == 1)
			{
				byte[] bytes = System.Text.Encoding.Default.GetBytes(chars);
				Marshal.Copy(bytes, 0, FMessage.LParam, bytes.Length);
			}
			else
				Marshal.Copy(chars, 0, FMessage.LParam, chars.Length);
		}
		#endregion
	}

	/// <summary>
	/// A message view with no typed parameters of its own; the base of all TWMxxx/TCMxxx views.
	/// </summary>
	[TUnitName("Borland.Vcl.Messages")]
	public class TWMNoParams : TMessageCracker
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		static TWMNoParams()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
		}

		public TWMNoParams() : base()
		{
		}

		public TWMNoParams(TMessage Message) : base(Message)
		{
		}

		public static explicit operator TWMNoParams(TMessage Message)
		{
			return new TWMNoParams(Message);
		}

		[ComVisible(false)]
		[CLSCompliant(false)]
		public class NoParamsMessageClass : ComponentClassType
		{
			public static NoParamsMessageClass BaseClassInfo;

			static NoParamsMessageClass()
			{
				BaseClassInfo = new NoParamsMessageClass();
				RuntimeHelpers.RunClassConstructor(typeof(TWMNoParams).TypeHandle);
			}

			public NoParamsMessageClass() : base()
			{
				FInstanceTypeHandle = typeof(TWMNoParams).TypeHandle;
			}

			public virtual object CreateInstance()
			{
				return new TWMNoParams();
			}

			public virtual object CreateInstance(TMessage Message)
			{
				return new TWMNoParams(Message);
			}
		}
	}
}
