using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;

namespace Borland.Vcl
{
	public partial class TXMLNode
	{
		/// <summary>
		/// A node hosted by HostNode: another view (a collection, say) of the host's DOM node. It
		/// reads the host's child and attribute lists and is told of their changes.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public TXMLNode([In] TXMLNode HostNode, [In] TXMLNode.ConstructionFlag flag)
		{
			hostRef = HostNode;
			domNodeRef = HostNode.DOMNode;
			parentRef = HostNode.ParentNode;
			ownerDocRef = HostNode.OwnerDocument;
			isRootElement = HostNode.isRootElement;
			HostNode.AddHostedNode(this);
			AfterConstruction();
		}

		/// <summary>The node change each child list operation stands for.</summary>
		internal static class ChildChangeMap
		{
			internal static readonly TNodeChange[] Changes = new TNodeChange[] { TNodeChange.ncInsertChild, TNodeChange.ncRemoveChild, TNodeChange.ncInsertChild };
		}

		/// <summary>The node change each attribute list operation stands for.</summary>
		internal sealed class AttributeChangeMap
		{
			internal static readonly AttributeChangeMap Table = new AttributeChangeMap();
			internal readonly TNodeChange[] Changes = new TNodeChange[] { TNodeChange.ncAddAttribute, TNodeChange.ncRemoveAttribute, TNodeChange.ncAddAttribute };
		}
	}
}
