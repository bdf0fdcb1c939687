using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl.Units;

namespace Borland.Vcl
{
	/// <summary>
	/// The child or attribute nodes of a TXMLNode. Every insertion and removal is reported to the
	/// owner through the notification procedure before and after it happens, which is where the
	/// owner changes the DOM; List holds the wrappers themselves.
	/// </summary>
	[TUnitName("Borland.Vcl.XmlDoc")]
	public class TXMLNodeList : IXMLNodeList
	{
		/// <summary>The nodes, in document order. Adding here directly changes neither the DOM nor notifies.</summary>
		internal readonly List<IXMLNode> List = new List<IXMLNode>();
		internal TXMLNode FOwner;
		internal string FDefaultNamespaceURI;
		internal TNodeListNotification FNotificationProc;
		internal int FUpdateCount;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public TXMLNodeList(TXMLNode Owner, [In] string DefaultNamespaceURI, TNodeListNotification NotificationProc)
		{
			FOwner = Owner;
			FDefaultNamespaceURI = DefaultNamespaceURI;
			FNotificationProc = NotificationProc;
		}

		/// <summary>Tells the owner; the owner may hand back another node (for nlCreateNode).</summary>
		protected internal IXMLNode DoNotify(TNodeListOperation Operation, IXMLNode Node, [OleVariant] object IndexOrName, bool BeforeOperation)
		{
			IXMLNode Result = Node;
			if (FNotificationProc != null)
				FNotificationProc(Operation, ref Result, IndexOrName, BeforeOperation);
			return Result;
		}

		public void BeginUpdate()
		{
			FUpdateCount++;
		}

		public void EndUpdate()
		{
			FUpdateCount--;
		}

		public int UpdateCount
		{
			get { return FUpdateCount; }
		}

		public int Count
		{
			get { return List.Count; }
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public IXMLNode Get(int Index)
		{
			if (Index < 0 || Index >= List.Count)
				XmlDoc.XMLDocError(Borland.Delphi.Units.System.LoadResStringForType(typeof(XmlConst), "SListIndexError"), new object[] { Index });
			return List[Index];
		}

		/// <summary>
		/// A number gives the node at that position; a name gives the node of that name, created
		/// by the owner when the document has doNodeAutoCreate set.
		/// </summary>
		public IXMLNode this[[In, OleVariant] object IndexOrName]
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				IXMLNode Result;
				if (Variants.VarIsOrdinal(IndexOrName))
					Result = Get(VariantHelper.ToInt32(IndexOrName));
				else
				{
					Result = FindNode(VariantHelper.ToString(IndexOrName));
					if (Result == null && FOwner != null && FOwner.OwnerDocument != null
						&& (FOwner.OwnerDocument.Options & TXMLDocOptions.doNodeAutoCreate) != 0)
						Result = DoNotify(TNodeListOperation.nlCreateNode, null, IndexOrName, true);
					if (Result == null)
						XmlDoc.XMLDocError(Borland.Delphi.Units.System.LoadResStringForType(typeof(XmlConst), "SNodeNotFound"), new object[] { VariantHelper.ToString(IndexOrName) });
				}
				return Result;
			}
		}

		public int IndexOf([In] IXMLNode Node)
		{
			return List.IndexOf(Node);
		}

		public int IndexOf([In] string Name)
		{
			return IndexOf(Name, FDefaultNamespaceURI);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public int IndexOf([In] string Name, [In] string NamespaceURI)
		{
			for (int I = 0; I < List.Count; I++)
				if (XmlDom.NodeMatches(List[I].DOMNode, Name, NamespaceURI))
					return I;
			return -1;
		}

		public IXMLNode FindNode(string NodeName)
		{
			return FindNode(NodeName, FDefaultNamespaceURI);
		}

		public IXMLNode FindNode(string NodeName, string NamespaceURI)
		{
			int LIndex = IndexOf(NodeName, NamespaceURI);
			return LIndex >= 0 ? List[LIndex] : null;
		}

		/// <summary>The first node that is of the given (interface) type.</summary>
		public IXMLNode FindNode(Type ChildNodeType)
		{
			for (int I = 0; I < List.Count; I++)
				if (ChildNodeType.IsInstanceOfType(List[I]))
					return List[I];
			return null;
		}

		public IXMLNode First()
		{
			return List.Count > 0 ? List[0] : null;
		}

		public IXMLNode Last()
		{
			return List.Count > 0 ? List[List.Count - 1] : null;
		}

		public IXMLNode FindSibling([In] IXMLNode Node, int Delta)
		{
			int LIndex = IndexOf(Node) + Delta;
			return LIndex >= 0 && LIndex < List.Count ? List[LIndex] : null;
		}

		/// <summary>Inserts at Index, or at the end for -1.</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal int InternalInsert(int Index, IXMLNode Node)
		{
			int Result;
			DoNotify(TNodeListOperation.nlInsert, Node, Index, true);
			if (Index != -1)
			{
				List.Insert(Index, Node);
				Result = Index;
			}
			else
			{
				List.Add(Node);
				Result = List.Count - 1;
			}
			DoNotify(TNodeListOperation.nlInsert, Node, Index, false);
			return Result;
		}

		public int Add([In] IXMLNode Node)
		{
			return InternalInsert(-1, Node);
		}

		public void Insert(int Index, [In] IXMLNode Node)
		{
			InternalInsert(Index, Node);
		}

		/// <summary>Removes Node and gives the index it had, or -1 when it is not in the list.</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public int Remove([In] IXMLNode Node)
		{
			int Result = IndexOf(Node);
			if (Result >= 0)
			{
				DoNotify(TNodeListOperation.nlRemove, Node, Result, true);
				List.RemoveAt(Result);
				DoNotify(TNodeListOperation.nlRemove, Node, Result, false);
			}
			return Result;
		}

		public int Delete([In] int Index)
		{
			return Remove(Get(Index));
		}

		public int Delete([In] string Name)
		{
			return Remove(FindNode(Name));
		}

		public int Delete([In] string Name, [In] string NamespaceURI)
		{
			return Remove(FindNode(Name, NamespaceURI));
		}

		/// <summary>Puts NewNode where OldNode was and gives OldNode back.</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public IXMLNode ReplaceNode([In] IXMLNode OldNode, [In] IXMLNode NewNode)
		{
			int LIndex = Remove(OldNode);
			Insert(LIndex, NewNode);
			return OldNode;
		}

		public void Clear()
		{
			while (List.Count > 0)
				Remove(List[0]);
		}
	}
}
