/*
 * Holds the style-bit tables that TCustomMemo.CreateParams reads, and a string list that reads and
 * edits a memo's text directly in its window. StyleTables fills its arrays once in its static
 * constructor. MemoStrings needs its Memo field set before any member runs, and it turns each list
 * operation into messages sent to Memo.Handle. Edits set a range with message 177 and then send
 * the new text with message 194.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using Interop;

namespace StyleTables {

	/// <summary>
	/// It has no instance fields; it only holds static tables.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size=1, Pack=1)]
	internal struct StyleTables {
		
		internal static readonly uint[,] AlignmentStyles;
		
		internal static readonly uint[] ScrollStyles;
		
		internal static readonly uint[] WordWrapStyles;
		
		#region Static constructors
		
		static StyleTables() {
			RuntimeHelpers.RunClassConstructor(typeof(StdCtrls).TypeHandle);
			
			// Rows are picked by the right-to-left flag and columns by alignment. So alignment 0
			// gives 0 or 2, alignment 1 gives 2 or 0, and alignment 2 gives 1 in both rows.
			uint[,] alignmentTable = new uint[2, 3]; alignmentTable[0, 0] = 0; alignmentTable[0, 1] = 2; alignmentTable[0, 2] = 1; alignmentTable[1, 0] = 2; alignmentTable[1, 1] = 0; alignmentTable[1, 2] = 1; AlignmentStyles = alignmentTable;
			
			// 3145728 is 1048576 plus 2097152, so index 3 combines the bits of indexes 1 and 2.
			ScrollStyles = new uint[] {0, 1048576, 2097152, 3145728};
			WordWrapStyles = new uint[] {0, 128};
		}
		
		#endregion
	}
	
}

namespace MemoSupport {

	internal class MemoStrings : TStrings {
		
		internal TCustomMemo Memo;
		
		#region Static constructors
		
		static MemoStrings() {
			RuntimeHelpers.RunClassConstructor(typeof(StdCtrls).TypeHandle);
		}
		
		#endregion
		
		#region Methods
		
		protected internal override string Get(int index){
			string result = default(string);
			// Passes 8192 as the buffer size for line index.
			Borland.Vcl.Units.Messages.SendGetTextMessage(Memo.Handle, 196, THandleHelper.op_Implicit(index), ref result, 8192, true);
			return result;
		}
		
		protected internal override int GetCount(){
			int result = 0;
			// With no handle and empty window text, the count stays 0. A last line of length 0 is
			// dropped, so 3 lines ending in an empty one give 2.
			if (Memo.HandleAllocated() || Borland.Delphi.Units.System.CompareStrings(Memo.WindowText, "") != 0) {
				result = (int)(THandleHelper.op_Implicit(NativeMethods.SendMessage(Memo.Handle, 186, IntPtr.Zero, IntPtr.Zero)));
				if (THandleHelper.op_Equality(NativeMethods.SendMessage(Memo.Handle, 193, NativeMethods.SendMessage(Memo.Handle, 187, THandleHelper.op_Implicit(result - 1), IntPtr.Zero), IntPtr.Zero), 0L)) {
					result = result - 1;
				}
			}
			return result;
		}
		
		protected internal override string GetTextStr(){
			string result = default(string);
			result = Memo.Text;
			return result;
		}
		
		protected internal override void Put(int index, [In] string value){
			int position = (int)THandleHelper.op_Implicit(NativeMethods.SendMessage(Memo.Handle, 187, THandleHelper.op_Implicit(index), IntPtr.Zero));
			// A negative start means no such line, and nothing is changed. The range stops at the
			// end of the line's own text, so the following line break is kept.
			if (position >= 0) {
				long lineEnd = THandleHelper.op_Addition(position, NativeMethods.SendMessage(Memo.Handle, 193, THandleHelper.op_Implicit(position), IntPtr.Zero));
				NativeMethods.SendMessage(Memo.Handle, 177, THandleHelper.op_Implicit(position), THandleHelper.op_Implicit(lineEnd));
				Borland.Vcl.Units.Messages.SendTextMessage(Memo.Handle, 194, IntPtr.Zero, value);
			}
		}
		
		protected internal override void SetTextStr([In] string value){
			string s = SysUtils.AdjustLineBreaks(value, TTextLineBreakStyle.tlbsCRLF);
			// The window is rewritten only when the length or text differs. A zero reply to
			// message 12 raises EInvalidOperation.
			if ((s == null ? 0 : s.Length) != (Memo).GetTextLen() || Borland.Delphi.Units.System.CompareStrings(s, Memo.Text) != 0) {
				if (THandleHelper.op_Equality(Borland.Vcl.Units.Messages.SendTextMessage(Memo.Handle, 12, IntPtr.Zero, s), 0L)) {
					throw new EInvalidOperation(Borland.Delphi.Units.System.LoadResStringForType(typeof(Consts), global::Strings.ResourceStrings.ResolveString(630530)));
				}
				Memo.Perform(45074, IntPtr.Zero, IntPtr.Zero);
			}
		}
		
		protected internal override void SetUpdateState(bool updating){
			if (Memo.HandleAllocated()) {
				// Sends 0 while updating and 1 when the update ends. Only on ending does the memo
				// also get message 45081 and a refresh.
				NativeMethods.SendMessage(Memo.Handle, 11, THandleHelper.op_Implicit((updating ? 0 : 1)), IntPtr.Zero);
				if (!updating) {
					Memo.Perform(45081, IntPtr.Zero, IntPtr.Zero);
					Memo.Refresh();
				}
			}
		}
		
		public override void Clear(){
			Memo.Clear();
		}
		
		public override void Delete(int index){
			int lineStart = (int)THandleHelper.op_Implicit(NativeMethods.SendMessage(Memo.Handle, 187, THandleHelper.op_Implicit(index), IntPtr.Zero));
			if (lineStart >= 0) {
				int lineEnd = (int)THandleHelper.op_Implicit(NativeMethods.SendMessage(Memo.Handle, 187, THandleHelper.op_Implicit(index + 1), IntPtr.Zero));
				// Ending at the next line's start removes the line break too. For the last line,
				// the end is its start plus its length.
				if (lineEnd < 0) {
					lineEnd = (int)THandleHelper.op_Addition(lineStart, NativeMethods.SendMessage(Memo.Handle, 193, THandleHelper.op_Implicit(lineStart), IntPtr.Zero));
				}
				NativeMethods.SendMessage(Memo.Handle, 177, THandleHelper.op_Implicit(lineStart), THandleHelper.op_Implicit(lineEnd));
				Borland.Vcl.Units.Messages.SendTextMessage(Memo.Handle, 194, IntPtr.Zero, "");
			}
		}
		
		public override void Insert(int index, [In] string value){
			if (index >= 0) {
				int position = (int)THandleHelper.op_Implicit(NativeMethods.SendMessage(Memo.Handle, 187, THandleHelper.op_Implicit(index), IntPtr.Zero));
				string text;
				// Inside the text, the value and a CRLF go before line index. Past the end, a CRLF
				// and the value follow the previous line. Nothing is inserted when that line is
				// missing or has length 0.
				if (position >= 0) {
					text = value + "\x000d\x000a";
				} else {
					position = (int)THandleHelper.op_Implicit(NativeMethods.SendMessage(Memo.Handle, 187, THandleHelper.op_Implicit(index - 1), IntPtr.Zero));
					if (position < 0) {
						return;
					}
					int lineLength = (int)THandleHelper.op_Implicit(NativeMethods.SendMessage(Memo.Handle, 193, THandleHelper.op_Implicit(position), IntPtr.Zero));
					if (lineLength == 0) {
						return;
					}
					position = position + lineLength;
					text = "\x000d\x000a" + value;
				}
				NativeMethods.SendMessage(Memo.Handle, 177, THandleHelper.op_Implicit(position), THandleHelper.op_Implicit(position));
				Borland.Vcl.Units.Messages.SendTextMessage(Memo.Handle, 194, IntPtr.Zero, text);
			}
		}
		#endregion
		
		#region Classes
		
		[ComVisible(false)]
		[CLSCompliant(false)]
		public class MemoStringsClassInfo : TStrings.StringsClassInfo {
			
			public static MemoStrings.MemoStringsClassInfo Instance;
			
			#region Static constructors
			
			static MemoStringsClassInfo() {
				Instance = new MemoStrings.MemoStringsClassInfo();
				RuntimeHelpers.RunClassConstructor(typeof(MemoStrings).TypeHandle);
			}
			
			#endregion
			
			#region Constructors, Destructors, and Operators
			
			public MemoStringsClassInfo() : base() {
				FInstanceTypeHandle = typeof(MemoStrings).TypeHandle;
				FClassParent = TStrings.StringsClassInfo.StringsClassInstance;
			}
			
			#endregion
			
			#region Methods
			
			public virtual object CreateInstance() {
				object result = default(object);
				result = new MemoStrings();
				return result;
			}
			
			#endregion
		}
		
		#endregion
	}
	
}
