using Borland.Vcl;
using Xunit;

namespace LorlaRel.Tests
{
	public class MenuItemTests
	{
		private static TMenuItem Item(string caption)
		{
			TMenuItem item = new TMenuItem(null);
			item.Caption = caption;
			return item;
		}

		[Fact]
		public void ItemTreeAddsFindsMovesAndDeletes()
		{
			TMenuItem root = Item("");
			TMenuItem file = Item("&File");
			TMenuItem edit = Item("&Edit");
			TMenuItem help = Item("&Help");
			root.Add(file);
			root.Add(help);
			root.Insert(1, edit);

			Assert.Equal(3, root.Count);
			Assert.Same(edit, root[1]);
			Assert.Same(root, edit.Parent);
			// Hotkey marks and case do not matter when finding by caption.
			Assert.Same(edit, root.Find("edit"));
			Assert.Null(root.Find("View"));

			help.MenuIndex = 0;
			Assert.Same(help, root[0]);
			Assert.Same(file, root[1]);
			Assert.Equal(2, edit.MenuIndex);

			root.Delete(1);
			Assert.Equal(2, root.Count);
			Assert.Null(file.Parent);
			Assert.Equal(-1, root.IndexOf(file));

			// Every item gets its own command id.
			Assert.NotEqual(edit.Command, help.Command);
		}

		[Fact]
		public void CheckingARadioItemUnchecksTheOthersOfItsGroup()
		{
			TMenuItem root = Item("");
			TMenuItem a = Item("A");
			TMenuItem b = Item("B");
			TMenuItem other = Item("Other");
			foreach (TMenuItem item in new[] { a, b, other })
			{
				item.RadioItem = true;
				root.Add(item);
			}
			a.GroupIndex = 1;
			b.GroupIndex = 1;
			other.GroupIndex = 2;

			a.Checked = true;
			other.Checked = true;
			b.Checked = true;

			Assert.False(a.Checked);
			Assert.True(b.Checked);
			Assert.True(other.Checked);
		}

		[Fact]
		public void ClickRunsOnClickOnlyWhenEnabledAndTogglesAutoCheck()
		{
			TMenuItem item = Item("Toggle");
			int clicks = 0;
			item.OnClick = sender => clicks++;
			item.AutoCheck = true;

			item.Click();
			Assert.Equal(1, clicks);
			Assert.True(item.Checked);

			item.Enabled = false;
			item.Click();
			Assert.Equal(1, clicks);
			Assert.True(item.Checked);
		}
	}
}
