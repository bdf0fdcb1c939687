using System;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;
namespace Borland.Delphi
{
	/// <summary>
	/// As a boolean, 0 is false and -1 (all bits set) is true. Interop code should treat any
	/// nonzero value as true rather than compare against MaxValue.
	/// </summary>
	[TInt32Subrange(-2147483648, 2147483647, typeof(ByteBool))]
	[TSubrange]
	public enum ByteBool : sbyte
	{
		MinValue = 0,
		MaxValue = -1
	}

	public interface IFreeNotify
	{
		void BeforeFree();
	}

	public interface IProxySystemSupport
	{
		bool GetMethodAddress([TAliasType(typeof(ComponentClassType))] ComponentClassType AClass, [In] string AName, out MemberInfo ACode);
	}

	public interface ITextDeviceFactory
	{
		int Open(Text t, ushort Mode);

		int Close(Text t);
	}

	/// <summary>
	/// These are element ordinals. TPackageFlags below holds the matching set as bits, where each
	/// bit is 1 shifted left by the ordinal, for example pf_RunOnly 2 becomes 4.
	/// </summary>
	public enum TPackageFlag : byte
	{
		pf_NeverBuild,
		pf_DesignOnly,
		pf_RunOnly,
		pfDuplicateEnable
	}

	/// <summary>
	/// Each value must equal 1 shifted left by the TPackageFlag ordinal of the same name. Adding an
	/// element to one enum means adding it to the other at the matching position.
	/// </summary>
	[Serializable]
	[TSetElementType(typeof(TPackageFlag))]
	[Flags]
	public enum TPackageFlags : byte
	{
		pf_NeverBuild = 1,
		pf_DesignOnly = 2,
		pf_RunOnly = 4,
		pfDuplicateEnable = 8
	}

	public enum TTextLineBreakStyle : byte
	{
		tlbsLF,
		tlbsCRLF
	}

	public delegate void TVCLFreeNotify(object AInstance);

	public delegate string TVCLGetClassName(Type AType, string ASuggestedName);

	public delegate void TVCLInitLocaleOverride();

	/// <summary>
	/// This is a 16-bit boolean where 0 is false and -1 (0xFFFF) is true. It matches the width COM
	/// uses for its boolean type, which is why Command15.Prepared is declared with it.
	/// </summary>
	[TSubrange]
	[TInt32Subrange(-2147483648, 2147483647, typeof(WordBool))]
	public enum WordBool : short
	{
		MinValue = 0,
		MaxValue = -1
	}

	public delegate void _FinalizeHandler();
}
