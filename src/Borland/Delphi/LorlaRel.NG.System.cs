/*
 * Defines an attribute for structs and enums that stores a System.Type given at construction and
 * exposes it read-only through ElementType. A nested factory, reachable through its static
 * Instance, builds the attribute from a Type via a virtual Create. Static initialization is
 * chained: the factory's class constructor sets Instance and then forces the attribute's class
 * constructor, which forces the Borland.Delphi.Units.System class constructor.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
namespace Borland.Delphi
{
	[AttributeUsage(AttributeTargets.Struct | AttributeTargets.Enum)]
	[TUnitName("Borland.Delphi.System")]
	public class TSetElementTypeAttribute : Attribute
	{
		private System.Type elementType;

		/// <summary>
		/// The element type is stored exactly as given, with no null check, so ElementType can
		/// return null.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public TSetElementTypeAttribute(System.Type AElementType)
		{
			elementType = AElementType;
		}

		[Browsable(false)]
		public System.Type ElementType
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return elementType;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static TSetElementTypeAttribute()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
		}

		[CLSCompliant(false)]
		[ComVisible(false)]
		public class TSetElementTypeAttributeFactory : ComponentClassType
		{
			public static TSetElementTypeAttribute.TSetElementTypeAttributeFactory Instance;

			[MethodImpl(MethodImplOptions.NoInlining)]
			public TSetElementTypeAttributeFactory()
			{
				// Records the handle of the produced type in the inherited FInstanceTypeHandle
				// field.
				FInstanceTypeHandle = typeof(TSetElementTypeAttribute).TypeHandle;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			static TSetElementTypeAttributeFactory()
			{
				// Instance is assigned first, then the outer attribute's class constructor is run,
				// which in turn runs the unit's.
				TSetElementTypeAttribute.TSetElementTypeAttributeFactory.Instance = new TSetElementTypeAttribute.TSetElementTypeAttributeFactory();
				RuntimeHelpers.RunClassConstructor(typeof(TSetElementTypeAttribute).TypeHandle);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual object Create(System.Type AElementType)
			{
				object result = new TSetElementTypeAttribute(AElementType);
				return result;
			}
		}
	}
}
