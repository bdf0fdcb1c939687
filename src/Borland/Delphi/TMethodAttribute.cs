using System;

namespace Borland.Delphi
{
	/// <summary>
	/// Flags of a method that the compiler emitted differently from its Delphi declaration: a class
	/// method is a static method that takes the class reference as Self (4), a helper method takes
	/// the instance as Self (32).
	/// </summary>
	[AttributeUsage(AttributeTargets.Method | AttributeTargets.Constructor | AttributeTargets.Property, AllowMultiple = false, Inherited = false)]
	public class TMethodAttribute : Attribute
	{
		private readonly uint FFlags;

		public TMethodAttribute(uint AFlags)
		{
			FFlags = AFlags;
		}

		public TMethodAttribute(TMethodKind AKind) : this((uint)AKind)
		{
		}

		public TMethodAttribute(MethodKind AKind) : this((uint)AKind)
		{
		}

		public TMethodAttribute(VmtMethodKind AKind) : this((uint)AKind)
		{
		}

		public TMethodAttribute(TMethodSetKind AKind) : this((uint)AKind)
		{
		}

		public uint Flags
		{
			get { return FFlags; }
		}
	}

	/// <summary>The flags of TMethodAttribute, by the names that the emitted code gives them.</summary>
	public enum TMethodKind : uint
	{
		Procedure = 0,
		mkProcedure = 0,
		mkFunction = 0,
		CodeInlined = 2,
		Class = 4,
		ClassMethod = 4,
		TClassMethod = 4,
		mkClassProcedure = 4,
		mkClassFunction = 4
	}

	public enum MethodKind : uint
	{
		mkFunction = 0,
		mkClassFunction = 4,
		TClassMethod = 4
	}

	public enum VmtMethodKind : uint
	{
		vmtClassMethod = 4
	}

	public enum TMethodSetKind : uint
	{
		msClassMethod = 4
	}
}
