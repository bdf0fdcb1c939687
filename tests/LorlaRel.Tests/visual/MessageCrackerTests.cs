using System;
using Borland.Vcl;
using Xunit;

namespace LorlaRel.Tests
{
	public class MessageCrackerTests
	{
		[Fact]
		public void MouseCrackerReadsAndWritesThroughToTheMessage()
		{
			// WM_LBUTTONDOWN at (-5, 300) with MK_LBUTTON | MK_SHIFT.
			TMessage message = new TMessage(0x0201, new IntPtr(0x0005), new IntPtr((300 << 16) | 0xFFFB));
			TWMMouse mouse = (TWMMouse)message;

			Assert.Equal(0x0201, mouse.Msg);
			Assert.Equal(5, mouse.Keys);
			Assert.Equal(-5, mouse.XPos);
			Assert.Equal(300, mouse.YPos);
			Assert.Equal(-5, mouse.Pos.X);
			Assert.Equal(300, mouse.Pos.Y);

			// Changing one coordinate keeps the other, and the sender's message sees it.
			mouse.XPos = 12;
			Assert.Equal(300, mouse.YPos);
			Assert.Equal((300 << 16) | 12, message.LParam.ToInt32());

			mouse.Result = new IntPtr(1);
			Assert.Equal(new IntPtr(1), message.Result);
			Assert.Same(message, Borland.Vcl.Units.Messages.UnwrapMessage(mouse));
			Assert.Same(message, Borland.Vcl.Units.Messages.UnwrapMessage(message));
		}

		[Fact]
		public void CharToItemSplitsWParamIntoKeyAndCaret()
		{
			TMessage message = new TMessage(0x002F, new IntPtr((7 << 16) | 0x41), new IntPtr(0x1234));
			TWMCharToItem charToItem = new TWMCharToItem(message);

			Assert.Equal(0x41, charToItem.Key);
			Assert.Equal(7, charToItem.CaretPos);
			Assert.Equal(new IntPtr(0x1234), (IntPtr)charToItem.ListBox);

			charToItem.CaretPos = 9;
			Assert.Equal(0x41, charToItem.Key);
			Assert.Equal((9 << 16) | 0x41, message.WParam.ToInt32());
		}
	}
}
