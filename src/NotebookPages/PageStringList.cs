using System.Runtime.CompilerServices;
using Borland.Vcl;

namespace NotebookPages
{
	/// <summary>
	/// The Pages of a TNotebook: one string per page, its caption, with the page as the string's
	/// object. Adding a string adds a page to the notebook and shows it; deleting one frees its
	/// page.
	/// </summary>
	internal class PageStringList : TStrings
	{
		private readonly TList pageList;
		private readonly TNotebook notebook;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public PageStringList(TList APageList, TNotebook ANotebook)
		{
			this.pageList = APageList;
			this.notebook = ANotebook;
		}

		protected internal override int GetCount()
		{
			return this.pageList.Count;
		}

		protected internal override string Get(int Index)
		{
			return (this.pageList[Index] as TPage).Caption;
		}

		protected internal override void Put(int Index, string S)
		{
			(this.pageList[Index] as TPage).Caption = S;
		}

		protected internal override object GetObject(int Index)
		{
			return this.pageList[Index];
		}

		/// <summary>Frees every page.</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void Clear()
		{
			for (int i = 0; i < this.pageList.Count; i++)
				(this.pageList[i] as TPage).Free();
			this.pageList.Clear();
		}

		/// <summary>Frees the page at Index; the notebook then shows its first page.</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void Delete(int Index)
		{
			TPage page = this.pageList[Index] as TPage;
			this.pageList.Delete(Index);
			page.Free();
			if (this.pageList.Count > 0)
				this.notebook.SetActivePage(0);
		}

		/// <summary>
		/// Adds a page with caption S to the notebook at Index and shows it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void Insert(int Index, string S)
		{
			TPage page = new TPage(this.notebook);
			page.Parent = this.notebook;
			page.Caption = S;
			this.pageList.Insert(Index, page);
			this.notebook.SetActivePage(Index);
		}

		/// <summary>Moves a page within the notebook's page order.</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void Move(int CurIndex, int NewIndex)
		{
			this.pageList.Move(CurIndex, NewIndex);
		}
	}
}
