using System.ComponentModel;
using Borland.Vcl;
using Xunit;

namespace LorlaRel.Tests
{
	public class ComponentHelperTests
	{
		[Fact]
		public void OwnerKeepsFindsAndFreesItsComponents()
		{
			Component owner = new Component();
			TComponentHelper.Create(owner, null);
			Component first = new Component();
			TComponentHelper.Create(first, owner);
			TComponentHelper.SetName(first, "Button1");
			Component second = new Component();
			TComponentHelper.Create(second, owner);

			Assert.Same(owner, TComponentHelper.get_Owner(first));
			Assert.Equal(2, TComponentHelper.get_ComponentCount(owner));
			Assert.Same(first, TComponentHelper.FindComponent(owner, "BUTTON1"));
			Assert.Equal(1, TComponentHelper.get_ComponentIndex(second));

			owner.Dispose();
			Assert.Equal(0, TComponentHelper.get_ComponentCount(owner));
			Assert.Null(TComponentHelper.get_Owner(first));
		}

		[Fact]
		public void TwoComponentsOfOneOwnerCannotShareAName()
		{
			Component owner = new Component();
			TComponentHelper.Create(owner, null);
			Component first = new Component();
			TComponentHelper.Create(first, owner);
			TComponentHelper.SetName(first, "Edit1");
			Component second = new Component();
			TComponentHelper.Create(second, owner);

			Assert.ThrowsAny<EComponentError>(() => TComponentHelper.SetName(second, "edit1"));
			Assert.Equal("", TComponentHelper.get_Name(second) ?? "");
		}
	}
}
