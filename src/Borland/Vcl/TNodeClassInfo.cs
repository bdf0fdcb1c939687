using Borland.Vcl.Units;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Borland.Vcl
{
	/// <summary>
	/// Pairs an element name and namespace with the node class built for matching elements.
	/// </summary>
	[StructLayout(LayoutKind.Auto)]
	public struct TNodeClassInfo
	{
		public string NodeName;

		public string NamespaceURI;

		public TXMLNode.XmlNodeClass NodeClass;

		[MethodImpl(MethodImplOptions.NoInlining)]
		static TNodeClassInfo()
		{
			// Runs the XmlDoc static constructor first, so that unit is set up before any
			// TNodeClassInfo is used.
			RuntimeHelpers.RunClassConstructor(typeof(XmlDoc).TypeHandle);
		}
	}
}
