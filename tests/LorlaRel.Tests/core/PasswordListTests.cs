using LorlaRel.NDK;
using Xunit;

namespace LorlaRel.Tests
{
	public class PasswordListTests
	{
		[Fact]
		public void StoresPerNameAndTokenIgnoringCaseAndMerges()
		{
			DRAROVEL_PasswordList list = new DRAROVEL_PasswordList();
			list.Add("Layer1", "password", "secret");
			list.Add("Layer1", "user", "scott");

			Assert.Equal("secret", list.Get("LAYER1", "Password"));
			Assert.Equal("", list.Get("Layer2", "password"));

			list.Add("layer1", "PASSWORD", "other");
			Assert.Equal("other", list.Get("Layer1", "password"));

			DRAROVEL_PasswordList second = new DRAROVEL_PasswordList();
			second.Add("Layer2", "password", "two");
			list.Merge(second);
			Assert.Equal("two", list.Get("layer2", "password"));
			Assert.Equal("scott", list.Get("Layer1", "user"));

			list.Clear();
			Assert.Equal("", list.Get("Layer1", "user"));
		}
	}
}
