using System.Collections;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Borland.Delphi;

namespace Borland.Vcl
{
	/// <summary>The content of a simple type: its restriction, list or union node.</summary>
	[TUnitName("Borland.Vcl.XmlSchema")]
	public interface IXMLSimpleContent : IXMLSchemaNode, IXMLNode
	{
	}

	/// <summary>An xs:include of another schema document.</summary>
	[TUnitName("Borland.Vcl.XmlSchema")]
	public interface IXMLSchemaInclude : IXMLSchemaDocRef
	{
	}

	/// <summary>An xs:import of another schema document.</summary>
	[TUnitName("Borland.Vcl.XmlSchema")]
	public interface IXMLSchemaImport : IXMLSchemaDocRef
	{
	}

	/// <summary>The attribute definitions that apply to a complex type, gathered from its content.</summary>
	[TUnitName("Borland.Vcl.XmlSchema")]
	public interface IXMLAttributeDefList
	{
		int Add(IXMLAttributeDef Item);

		[Browsable(false)]
		int Count { get; }

		[IndexerName("Items")]
		IXMLAttributeDef this[int Index] { get; }
	}

	/// <summary>The child element definitions of a complex type, gathered from its content.</summary>
	[TUnitName("Borland.Vcl.XmlSchema")]
	public interface IXMLElementDefList
	{
		int Add(IXMLElementDef Item);

		[Browsable(false)]
		int Count { get; }

		[IndexerName("Items")]
		IXMLElementDef this[int Index] { get; }
	}

	/// <summary>A list of attribute definitions in the order they were added.</summary>
	[TUnitName("Borland.Vcl.XmlSchema")]
	public class TXMLAttributeDefList : IXMLAttributeDefList
	{
		internal ArrayList FList = new ArrayList();

		[MethodImpl(MethodImplOptions.NoInlining)]
		public int Add(IXMLAttributeDef Item)
		{
			return FList.Add(Item);
		}

		public int Count
		{
			get { return FList.Count; }
		}

		public IXMLAttributeDef this[int Index]
		{
			get { return (IXMLAttributeDef)FList[Index]; }
		}
	}

	/// <summary>A list of element definitions in the order they were added.</summary>
	[TUnitName("Borland.Vcl.XmlSchema")]
	public class TXMLElementDefList : IXMLElementDefList
	{
		internal ArrayList FList = new ArrayList();

		[MethodImpl(MethodImplOptions.NoInlining)]
		public int Add(IXMLElementDef Item)
		{
			return FList.Add(Item);
		}

		public int Count
		{
			get { return FList.Count; }
		}

		public IXMLElementDef this[int Index]
		{
			get { return (IXMLElementDef)FList[Index]; }
		}
	}
}
