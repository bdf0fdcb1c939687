using System;
using System.Reflection;

namespace Borland.Delphi
{
	/// <summary>
	/// A class reference (metaclass): it stands for one .NET type. Each class's nested factory
	/// derives from it, sets FInstanceTypeHandle to the type it stands for and FClassParent to the
	/// factory of the parent class. Units.System.GetClassInfo makes one for any other type.
	/// </summary>
	public class ComponentClassType
	{
		protected internal RuntimeTypeHandle FInstanceTypeHandle;

		protected internal ComponentClassType FClassParent;

		/// <summary>Set by Units.System.SetClassDelegator: instances are made of this type instead.</summary>
		private Type FDelegator;

		public ComponentClassType()
		{
		}

		public ComponentClassType(RuntimeTypeHandle ATypeHandle)
		{
			FInstanceTypeHandle = ATypeHandle;
		}

		public Type InstanceType()
		{
			return Type.GetTypeFromHandle(FInstanceTypeHandle);
		}

		public void SetInstanceType(RuntimeTypeHandle ATypeHandle)
		{
			FInstanceTypeHandle = ATypeHandle;
		}

		public void SetDelegator(Type ADelegator)
		{
			FDelegator = ADelegator;
		}

		/// <summary>
		/// The factory of the parent class: the one the factory named, else the metaclass of the
		/// type's base type; null for object.
		/// </summary>
		public ComponentClassType ClassParent()
		{
			if (FClassParent != null)
				return FClassParent;
			Type baseType = InstanceType().BaseType;
			return baseType == null ? null : Units.System.GetClassInfo(baseType.TypeHandle);
		}

		/// <summary>
		/// A new instance, made through the parameterless constructor of the type (or of the delegator).
		/// </summary>
		public object NewInstance()
		{
			return Activator.CreateInstance(FDelegator ?? InstanceType(), true);
		}

	}
}
