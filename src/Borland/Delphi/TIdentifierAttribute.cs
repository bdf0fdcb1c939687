/*
 * Defines an attribute for constructors and methods that keeps one name string, set once in the
 * constructor and read back through Name. A nested class-reference type holds a shared instance
 * and can build the attribute from a name through CreateInstance.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;

namespace Borland.Delphi
{
	[AttributeUsage(AttributeTargets.Constructor | AttributeTargets.Method)]
	[TUnitName("Borland.Delphi.System")]
	public class TIdentifierAttribute : Attribute
	{
		private string FName;

		static TIdentifierAttribute()
		{
			// Forces the System unit's class constructor to run before this attribute is first
			// used, so that unit's initialisation comes first.
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
		}

		public TIdentifierAttribute([In] string Name)
		{
			this.FName = Name;
		}

		[Browsable(false)]
		public string Name
		{
			get
			{
				return this.FName;
			}
		}

		[ComVisible(false)]
		[CLSCompliant(false)]
		public class IdentifierAttributeClassRef : ComponentClassType
		{
			public IdentifierAttributeClassRef()
			{
				FInstanceTypeHandle = typeof(TIdentifierAttribute).TypeHandle;
			}

			static IdentifierAttributeClassRef()
			{
				// The shared instance is assigned first, and then the attribute's static
				// constructor is forced, which in turn forces the System unit.
				TIdentifierAttribute.IdentifierAttributeClassRef.SharedInstance = new TIdentifierAttribute.IdentifierAttributeClassRef();
				RuntimeHelpers.RunClassConstructor(typeof(TIdentifierAttribute).TypeHandle);
			}

			public virtual object CreateInstance([In] string Name)
			{
				object result = new TIdentifierAttribute(Name);
				return result;
			}

			public static TIdentifierAttribute.IdentifierAttributeClassRef SharedInstance;
		}
	}
}
