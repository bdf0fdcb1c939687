using System.Collections.Generic;
using Borland.Vcl;
using Xunit;

namespace LorlaRel.Tests
{
	public class StringListTests
	{
		[Fact]
		public void SortedListKeepsOrderFindsAndIgnoresDuplicates()
		{
			TStringList list = new TStringList();
			list.Add("pear");
			list.Add("Apple");
			list.Add("fig");
			list.Sorted = true;
			list.Duplicates = TDuplicates.dupIgnore;
			int existing = list.Add("APPLE");
			list.Add("banana");

			Assert.Equal(new[] { "Apple", "banana", "fig", "pear" }, Items(list));
			Assert.Equal(0, existing);
			int index = -1;
			Assert.True(list.Find("FIG", ref index));
			Assert.Equal(2, index);
			Assert.False(list.Find("grape", ref index));
			Assert.Equal(3, index);
			Assert.Equal(-1, list.IndexOf("grape"));
		}

		[Fact]
		public void CaseSensitiveSortedListTellsCaseApart()
		{
			TStringList list = new TStringList();
			list.Sorted = true;
			list.CaseSensitive = true;
			list.Duplicates = TDuplicates.dupIgnore;
			list.Add("a");
			list.Add("A");
			Assert.Equal(2, list.Count);
			Assert.Equal(-1, list.IndexOf("b"));
		}

		[Fact]
		public void NameValuePairsAreReadWrittenAndDeleted()
		{
			TStringList list = new TStringList();
			list.Text = "Host=example\r\nPort=80\nUser=";
			Assert.Equal(3, list.Count);
			Assert.Equal("example", list.get_Values("host"));
			Assert.Equal("80", list.get_ValueFromIndex(1));
			Assert.Equal("Port", list.get_Names(1));
			Assert.Equal(2, list.IndexOfName("USER"));
			Assert.Equal("", list.get_Values("missing"));

			list.set_Values("Port", "8080");
			list.set_Values("Timeout", "5");
			list.set_Values("Host", "");
			Assert.Equal(new[] { "Port=8080", "User=", "Timeout=5" }, Items(list));
			Assert.Equal("Port=8080\r\nUser=\r\nTimeout=5\r\n", list.Text);
		}

		[Fact]
		public void CommaAndDelimitedTextQuoteWhatNeedsIt()
		{
			TStringList list = new TStringList();
			list.Add("plain");
			list.Add("two words");
			list.Add("say \"hi\"");
			list.Add("");
			Assert.Equal("plain,\"two words\",\"say \"\"hi\"\"\",", list.CommaText);

			TStringList back = new TStringList();
			back.CommaText = list.CommaText;
			Assert.Equal(Items(list), Items(back));

			TStringList strict = new TStringList();
			strict.Delimiter = ';';
			strict.StrictDelimiter = true;
			strict.DelimitedText = "a b;c;;d";
			Assert.Equal(new[] { "a b", "c", "", "d" }, Items(strict));

			TStringList loose = new TStringList();
			loose.DelimitedText = "a b,c";
			Assert.Equal(new[] { "a", "b", "c" }, Items(loose));
		}

		[Fact]
		public void EditingKeepsObjectsAndReportsChanges()
		{
			TStringList list = new TStringList();
			int changes = 0;
			list.set_OnChange(sender => changes++);
			object first = new object();
			list.AddObject("one", first);
			list.Add("two");
			list.Insert(1, "between");
			Assert.Equal(3, changes);

			list.Move(0, 2);
			Assert.Equal(new[] { "between", "two", "one" }, Items(list));
			Assert.Same(first, list.get_Objects(2));
			Assert.Equal(2, list.IndexOfObject(first));

			list.BeginUpdate();
			list.Exchange(0, 1);
			list.Delete(2);
			list.EndUpdate();
			Assert.Equal(new[] { "two", "between" }, Items(list));
			Assert.Equal(5, changes);
		}

		[Fact]
		public void SortedListRefusesDuplicatesWhenAskedTo()
		{
			TStringList list = new TStringList();
			list.Sorted = true;
			list.Duplicates = TDuplicates.dupError;
			list.Add("x");
			Assert.Throws<EStringListError>(() => list.Add("x"));
			Assert.Throws<EStringListError>(() => list.Insert(0, "y"));
			Assert.Equal(1, list.Count);
		}

		[Fact]
		public void IndexOutOfRangeRaisesStringListError()
		{
			TStringList list = new TStringList();
			list.Add("only");
			Assert.Throws<EStringListError>(() => list.get_Strings(1));
			Assert.Throws<EStringListError>(() => list.Delete(-1));
		}

		internal static string[] Items(TStrings list)
		{
			List<string> result = new List<string>();
			for (int i = 0; i < list.Count; i++)
				result.Add(list[i]);
			return result.ToArray();
		}
	}
}
