/*
 * Creates _Connection COM objects, either locally or on a named machine, and provides
 * object-helper methods for CoConnection. _Create and CreateRemote build the class ID from a
 * resource string looked up by number, create the COM object and cast the result to _Connection.
 * The other methods forward to TObjectHelper. Instance methods pass this, while class methods pass
 * the ClassRefType value Self as an explicit first argument. The nested ClassRefType keeps one
 * shared Instance that records CoConnection's type handle, and its NewInstance makes plain
 * CoConnection objects. The static constructors chain so that the ADOInt unit initializes before
 * CoConnection, and CoConnection before ClassRefType.Instance.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl.Units;

namespace Borland.Vcl
{
	/// <summary>
	///&lt;exclude/&gt; 
	/// </summary>
	[global::Borland.Delphi.TUnitName("Borland.Vcl.ADOInt")]
	public class CoConnection
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::Borland.Delphi.TMethodAttribute(Borland.Delphi.TMethodKind.mkClassProcedure)]
		public static _Connection _Create(CoConnection.ClassRefType
		 /* static invocation class for CoConnection */ Self)
		{
			// The Guid constructor throws FormatException if the resolved text is not in a valid
			// GUID format. The explicit cast throws InvalidCastException, rather than giving null,
			// when the created object is not a _Connection.
			return (_Connection)Borland.Vcl.Units.ComObj.CreateComObject(new System.Guid(Strings.ResourceStrings.ResolveString(311600)));
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::Borland.Delphi.TMethodAttribute(Borland.Delphi.TMethodKind.mkClassProcedure)]
		public static _Connection CreateRemote(CoConnection.ClassRefType
		 /* static invocation class for CoConnection */ Self, [In]string MachineName)
		{
			// Works like _Create, but passes MachineName through unchanged and reads a different
			// resource number for the class ID.
			return (_Connection)Borland.Vcl.Units.ComObj.CreateRemoteComObject(MachineName, new System.Guid(Strings.ResourceStrings.ResolveString(311680)));
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Free()
		{
			// Hands this instance to the shared helper rather than releasing anything itself.
			global::Borland.Delphi.TObjectHelper.Free(this);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		[return: TAliasType(typeof(global::Borland.Delphi.ComponentClassType))]
		public global::Borland.Delphi.ComponentClassType ClassType()
		{
			return global::Borland.Delphi.TObjectHelper.ClassType(this);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::Borland.Delphi.TMethodAttribute(Borland.Delphi.TMethodKind.mkClassProcedure)]
		public static string ClassName(CoConnection.ClassRefType
		 /* static invocation class for CoConnection */ Self)
		{
			// Self is the class reference, not an instance, which is why class methods can run
			// without a CoConnection object.
			return global::Borland.Delphi.TObjectHelper.ClassName(Self);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::Borland.Delphi.TMethodAttribute(Borland.Delphi.TMethodKind.mkClassProcedure)]
		public static bool ClassNameIs(CoConnection.ClassRefType
		 /* static invocation class for CoConnection */ Self, [In]string Name)
		{
			return global::Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::Borland.Delphi.TMethodAttribute(Borland.Delphi.TMethodKind.mkClassProcedure)]
		[return: TAliasType(typeof(global::Borland.Delphi.ComponentClassType))]
		public static global::Borland.Delphi.ComponentClassType ClassParent(CoConnection.ClassRefType
		 /* static invocation class for CoConnection */ Self)
		{
			return global::Borland.Delphi.TObjectHelper.ClassParent(Self);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::Borland.Delphi.TMethodAttribute(Borland.Delphi.TMethodKind.mkClassProcedure)]
		public static System.Type ClassInfo(CoConnection.ClassRefType
		 /* static invocation class for CoConnection */ Self)
		{
			return global::Borland.Delphi.TObjectHelper.ClassInfo(Self);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::Borland.Delphi.TMethodAttribute(Borland.Delphi.TMethodKind.mkClassProcedure)]
		public static bool InheritsFrom(CoConnection.ClassRefType
		 /* static invocation class for CoConnection */ Self, global::Borland.Delphi.ComponentClassType AClass)
		{
			// The answer comes from the helper comparing the class that Self describes with
			// AClass.
			return global::Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::Borland.Delphi.TMethodAttribute(Borland.Delphi.TMethodKind.mkClassProcedure)]
		public static global::System.Reflection.MemberInfo MethodAddress(CoConnection.ClassRefType
		 /* static invocation class for CoConnection */ Self, [In]string AName)
		{
			// Returns a reflection MemberInfo for the name rather than a raw address.
			return global::Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::Borland.Delphi.TMethodAttribute(Borland.Delphi.TMethodKind.mkClassProcedure)]
		public static string MethodName(CoConnection.ClassRefType
		 /* static invocation class for CoConnection */ Self, global::System.Reflection.MemberInfo ACode)
		{
			return global::Borland.Delphi.TObjectHelper.MethodName(Self, ACode);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public object FieldAddress([In]string AName)
		{
			// Returns a plain object for the named field, so callers must cast it.
			return global::Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Dispatch(ref object Message)
		{
			// Message is passed by reference, so the helper can replace the caller's value.
			global::Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		static CoConnection()
		{
			// Runs the ADOInt unit's type initializer the first time CoConnection is touched.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ADOInt).TypeHandle);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public CoConnection()
		{
		}
		/// <summary>
		///&lt;exclude/&gt; 
		/// </summary>
		[System.Runtime.InteropServices.ComVisible(false)]
		[CLSCompliant(false)]
		public class ClassRefType : global::Borland.Delphi.ComponentClassType
		{
			/// <summary>
			/// This single shared class reference is what callers pass as Self to the static class
			/// methods.
			/// </summary>
			public static CoConnection.ClassRefType Instance;
			[MethodImpl(MethodImplOptions.NoInlining)]
			public ClassRefType()
			{
				{
					// The stored type handle tells the helper which concrete type this class
					// reference stands for.
					FInstanceTypeHandle = typeof(Borland.Vcl.CoConnection).TypeHandle;
				}
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			static ClassRefType()
			{
				Instance = new CoConnection.ClassRefType();
				// Instance is assigned before CoConnection's initializer runs, and that in turn
				// initializes the ADOInt unit.
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.CoConnection).TypeHandle);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual object NewInstance()
			{
				// Calls the parameterless constructor directly, without creating a COM object, and
				// returns it typed as object.
				object _result = new CoConnection();
				return _result;
			}
		}
	}
}
