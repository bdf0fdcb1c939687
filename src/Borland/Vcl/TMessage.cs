using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Borland.Delphi;

namespace Borland.Vcl
{
	/**
	 * <summary>
	 * An object that can be sent as a Windows' message.
	 * </summary>
	 */
	[TUnitName("Borland.Vcl.Messages")]
	public partial class TMessage
	{
#region TMessage - Properties

        /// <summary>
        /// Hidden from the designer. Reading gives bits 0-15 of WParam. Setting replaces only those
        /// bits and keeps bits 16-31.
        /// </summary>
        [Browsable(false)]
        public ushort WParamLo
        {
			get
			{
				return ReadWParamLow();
			}
			[param: In]
			set
			{
				WriteWParamLow(value);
			}
		}
        /// <summary>
        /// Hidden from the designer. Gives bits 16-31 of WParam. Setting keeps bits 0-15.
        /// </summary>
        [Browsable(false)]
        public ushort WParamHi
        {
			get
			{
				return ReadWParamHigh();
			}
			[param: In]
			set
			{
				WriteWParamHigh(value);
			}
		}
        [Browsable(false)]
        public ushort LParamLo
        {
			get
			{
				return ReadLParamLow();
			}
			[param: In]
			set
			{
				WriteLParamLow(value);
			}
		}
        [Browsable(false)]
        public ushort LParamHi
        {
			get
			{
				return ReadLParamHigh();
			}
			[param: In]
			set
			{
				WriteLParamHigh(value);
			}
		}
#endregion

#region TMessage - Methods
		/// <summary>
		/// Constructs empty TMessage
		/// </summary>
		public TMessage()
		{
			
		}

		/// <summary>
		/// Constructs TMessage object, initializing all properties
		/// </summary>
        /// <param name="Msg">Message ID</param>
        /// <param name="WParam">WParam value</param>
        /// <param name="LParam">LParam value</param>
		public TMessage(uint Msg, [THandle] IntPtr WParam, [THandle] IntPtr LParam) : this()
		{
			// Unchecked, so an id above int.MaxValue wraps instead of throwing: 0x80000000 becomes
			// int.MinValue. Result stays IntPtr.Zero.
			this.Msg = unchecked((int)(Msg));
			this.WParam = WParam;
			this.LParam = LParam;
		}

		/// <summary>
		/// Constructs TMessage object, with the parameters of <see cref="TMessageCracker.OriginalMessage"/>
		/// </summary>
		/// <param name="Message">An instance of <see cref="TMessageCracker"/>.
		/// It will be unwrapped on itself, and all message informaction
		/// will be cloned not as reference, but as copy</param>
		public TMessage(TMessageCracker Message) : this()
		{
			// All four fields are value types, so later writes to this object never reach the
			// cracker's original message.
			this.Msg = Message.OriginalMessage.Msg;
			this.WParam = Message.OriginalMessage.WParam;
			this.LParam = Message.OriginalMessage.LParam;
			this.Result = Message.OriginalMessage.Result;
		}
		
		/// <summary>
		/// Copy constructor
		/// </summary>
		/// <param name="Message">The TMessage instance to be cloned</param>
		public TMessage(TMessage Message) : this()
		{
			// A null Message throws NullReferenceException. The copy shares nothing with the
			// source.
			this.Msg = Message.Msg;
			this.WParam = Message.WParam;
			this.LParam = Message.LParam;
			this.Result = Message.Result;
		}
#endregion
	}
}
