namespace Borland.Vcl
{
	using System;
	using System.ComponentModel;
	using Borland.Delphi;

	/// <summary>
	/// What a component tells the form designer that owns it: that it changed, and that a
	/// component was inserted or removed. Null at run time, when no designer is attached.
	/// </summary>
	[TUnitName("Borland.Vcl.Classes")]
	public interface IDesignerNotify
	{
		void Modified();
		void Notification(object AnObject, TOperation Operation);
	}

	/// <summary>The designer attached to a form at design time.</summary>
	[TUnitName("Borland.Vcl.Forms")]
	public interface IDesignerHook : IDesignerNotify
	{
		void PaintGrid();
		void PaintMenu();
		void ValidateRename(Component AComponent, string CurName, string NewName);
		object GetService(Type AType);
	}

	/// <summary>What a collection editor asks a collection: its columns and each item's cells.</summary>
	[TUnitName("Borland.Vcl.Classes")]
	public interface IDesignCollection
	{
		int GetAttrCount();
		string GetAttr(int Index);
		string GetItemAttr(int Index, int ItemIndex);
	}

	/// <summary>What a collection editor asks a collection item: the object that owns it.</summary>
	[TUnitName("Borland.Vcl.Classes")]
	public interface IDesignCollectionItem
	{
		MarshalByRefObject GetOwner();
	}
}
