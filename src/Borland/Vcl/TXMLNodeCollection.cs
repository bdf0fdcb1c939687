using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl.Units;

namespace Borland.Vcl
{
	/// <summary>
	/// A node seen as a collection of its child elements named ItemTag (in ItemNS): usually a
	/// node hosted by the node whose children they are (see TXMLNode.CreateCollection). The item
	/// list is built from the child nodes on first use and dropped on every change of them.
	/// </summary>
	[TUnitName("Borland.Vcl.XmlDoc")]
	public class TXMLNodeCollection : TXMLNode, IXMLNodeCollection
	{
		/// <summary>The interface the items are given as.</summary>
		internal Type ItemInterface;
		internal string ItemTag = "";
		internal string ItemNS = "";
		internal TXMLNodeList FItemList;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public TXMLNodeCollection([In] IDOMNode ADOMNode, [In] TXMLNode AParentNode, [In] TXMLDocument OwnerDoc)
			: base(ADOMNode, AParentNode, OwnerDoc)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public TXMLNodeCollection([In] TXMLNode HostNode, [In] TXMLNode.ConstructionFlag flag)
			: base(HostNode, flag)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void AfterConstruction()
		{
			base.AfterConstruction();
			if (HostNode != null)
				set_OnHostChildNotify(new TNodeListNotification(HostChildNotify));
		}

		/// <summary>The items: the child elements that match ItemTag and ItemNS.</summary>
		protected internal IXMLNodeList List
		{
			get
			{
				if (FItemList == null)
					UpdateCollectionList();
				return FItemList;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal void UpdateCollectionList()
		{
			TXMLNodeList LList = new TXMLNodeList(this, ItemNS, null);
			IXMLNodeList LChildren = ChildNodes;
			for (int I = 0; I < LChildren.Count; I++)
			{
				IXMLNode LNode = LChildren.Get(I);
				if (IsCollectionItem(LNode))
					LList.List.Add(LNode);
			}
			FItemList = LList;
		}

		protected internal virtual bool IsCollectionItem(IXMLNode Node)
		{
			return Node.NodeType == TNodeType.ntElement && XmlDom.NodeMatches(Node.DOMNode, ItemTag, ItemNS);
		}

		private void HostChildNotify(TNodeListOperation Operation, ref IXMLNode Node, [OleVariant] object IndexOrName, bool BeforeOperation)
		{
			if (!BeforeOperation)
				FItemList = null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override void ChildListNotify(TNodeListOperation Operation, ref IXMLNode Node, [In][OleVariant] object IndexOrName, bool BeforeOperation)
		{
			base.ChildListNotify(Operation, ref Node, IndexOrName, BeforeOperation);
			if (!BeforeOperation)
				FItemList = null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override void SetChildNodes([In] IXMLNodeList Value)
		{
			base.SetChildNodes(Value);
			FItemList = null;
		}

		public int Count
		{
			get { return List.Count; }
		}

		protected internal IXMLNode GetNode(int Index)
		{
			return List.Get(Index);
		}

		IXMLNode IXMLNodeCollection.this[int Index]
		{
			get { return GetNode(Index); }
		}

		/// <summary>
		/// Adds a new item before the item at Index, or after the last item when Index is -1 or
		/// past the end (at the end of the children when there is no item yet).
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal IXMLNode AddItem(int Index)
		{
			int LChildIndex;
			IXMLNodeList LItems = List;
			if (Index >= 0 && Index < LItems.Count)
				LChildIndex = ChildNodes.IndexOf(LItems.Get(Index));
			else if (LItems.Count > 0)
			{
				LChildIndex = ChildNodes.IndexOf(LItems.Last()) + 1;
				if (LChildIndex >= ChildNodes.Count)
					LChildIndex = -1;
			}
			else
				LChildIndex = -1;
			IXMLNode Result = InternalAddChild(null, ItemTag, ItemNS, LChildIndex);
			FItemList = null;
			return Result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Clear()
		{
			while (List.Count > 0)
				Delete(0);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Delete(int Index)
		{
			ChildNodes.Remove(List.Get(Index));
			FItemList = null;
		}

		/// <summary>Removes Node and gives the index it had among the items, or -1.</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public int Remove([In] IXMLNode Node)
		{
			int Result = List.IndexOf(Node);
			if (Result >= 0)
			{
				ChildNodes.Remove(Node);
				FItemList = null;
			}
			return Result;
		}

		/// <summary>Class reference of TXMLNodeCollection.</summary>
		[CLSCompliant(false)]
		[ComVisible(false)]
		public class XmlNodeCollectionClass : TXMLNode.XmlNodeClass
		{
			public static XmlNodeCollectionClass Instance;

			[MethodImpl(MethodImplOptions.NoInlining)]
			static XmlNodeCollectionClass()
			{
				Instance = new XmlNodeCollectionClass();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public XmlNodeCollectionClass()
			{
				FInstanceTypeHandle = typeof(TXMLNodeCollection).TypeHandle;
				FClassParent = TXMLNode.XmlNodeClass.SharedInstance;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override object CreateInstance(IDOMNode ADOMNode, TXMLNode AParentNode, TXMLDocument OwnerDoc)
			{
				return new TXMLNodeCollection(ADOMNode, AParentNode, OwnerDoc);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override object CreateHostedInstance(TXMLNode HostNode, TXMLNode.ConstructionFlag flag)
			{
				return new TXMLNodeCollection(HostNode, flag);
			}
		}
	}
}
