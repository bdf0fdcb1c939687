using System;
using System.Reflection;
using Borland.Delphi;

namespace Borland.Vcl.Units
{
	/// <summary>
	/// Hook that a designer or proxy layer installs in TypInfo.ProxyTypInfoSupport to answer
	/// type-info questions for classes it stands in for. Each member returns true when it
	/// handled the request; on false TypInfo falls back to its own reflection lookup.
	/// </summary>
	public interface IProxyTypInfoSupport
	{
		/// <summary>Reads the handler bound to the event APropInfo of AInstance.</summary>
		bool GetMethodProp(object AInstance, MemberInfo APropInfo, out TMethod Value);

		/// <summary>Binds Value as the handler of the event APropInfo of AInstance.</summary>
		bool SetMethodProp(object AInstance, MemberInfo APropInfo, TMethod Value);

		/// <summary>Gives the Delphi unit name that declares AType.</summary>
		bool GetUnitName(Type AType, out string UnitName);
	}
}
