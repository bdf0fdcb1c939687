using System.Resources;
using System.ComponentModel;
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
namespace Elrevia.Vcl
{
	/// <summary>
	/// Adapter that holds one persistent object and forwards the streaming calls a filer makes to
	/// that object's helper interfaces. These calls cover property definition, child enumeration
	/// and ordering, ancestor marking, and update notifications.
	/// </summary>
	[Elrevia.Delphi.TUnitName("Elrevia.Vcl.Classes")]
	public class TFilerAccess
	{
		[System.Runtime.InteropServices.ComVisible(false)]
		[System.CLSCompliant(false)]
		public class FilerAccessMetaclass : Elrevia.Delphi.ComponentClassType
		{
			/// <summary>
			/// Singleton assigned by the static constructor below. It stays null until that
			/// constructor has run.
			/// </summary>
			public static TFilerAccess.FilerAccessMetaclass Instance = null;
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public FilerAccessMetaclass() : base()
			{
				base.FInstanceTypeHandle = typeof(TFilerAccess).TypeHandle;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			static FilerAccessMetaclass()
			{
				// Instance is assigned before TFilerAccess's static constructor is forced. Code
				// reached through that chain therefore already sees a non-null Instance.
				TFilerAccess.FilerAccessMetaclass.Instance = new TFilerAccess.FilerAccessMetaclass();
				// Forces TFilerAccess's static constructor, which in turn forces the Classes
				// unit's. The unit is therefore initialized whenever this metaclass is first
				// touched.
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TFilerAccess).TypeHandle);
			}
			/// <summary>
			/// Virtual factory, so a descendant metaclass can supply a different accessor type.
			/// This one wraps APersistent in a plain TFilerAccess.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public virtual System.Object CreateAccess(System.MarshalByRefObject APersistent)
			{
				System.Object result = new Elrevia.Vcl.TFilerAccess(APersistent);
				return result;
			}
		}
		/// <summary>
		/// Every forwarding method reaches its target through this object, so it must be set before
		/// any of them is called.
		/// </summary>
		internal System.MarshalByRefObject persistent = null;
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public TFilerAccess(System.MarshalByRefObject APersistent)
		{
			this.persistent = APersistent;
		}
		/// <summary>
		/// Property definitions go through the persistent helper. Every other call first casts the
		/// object to Component and goes through the component helper.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void DefineProperties(Elrevia.Vcl.TFiler AFiler)
		{
			(Elrevia.Delphi.Units.System.ObjectAsHelper(this.persistent,typeof(TPersistentHelper)) as Elrevia.Vcl.IPersistentComponent).DefineProperties(AFiler);
		}
		/// <summary>
		/// Children are reported one by one through Proc; Root is passed on unchanged.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void GetChildren(Elrevia.Vcl.TGetChildProc Proc,System.ComponentModel.Component Root)
		{
			(Elrevia.Delphi.Units.System.ObjectAsHelper((object)this.persistent as System.ComponentModel.Component,typeof(TComponentHelper)) as Elrevia.Vcl.IVclComponent).GetChildren(Proc,Root);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public System.ComponentModel.Component GetChildOwner()
		{
			System.ComponentModel.Component result = (Elrevia.Delphi.Units.System.ObjectAsHelper((object)this.persistent as System.ComponentModel.Component,typeof(TComponentHelper)) as Elrevia.Vcl.IVclComponent).GetChildOwner();
			return result;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public System.ComponentModel.Component GetChildParent()
		{
			System.ComponentModel.Component result = (Elrevia.Delphi.Units.System.ObjectAsHelper((object)this.persistent as System.ComponentModel.Component,typeof(TComponentHelper)) as Elrevia.Vcl.IVclComponent).GetChildParent();
			return result;
		}
		/// <summary>
		/// Unlike its neighbours, this goes to a static helper method rather than through the
		/// helper interface.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void SetAncestor(bool Value)
		{
			TComponentHelper.SetAncestor((object)this.persistent as System.ComponentModel.Component,Value);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void SetChildOrder(System.ComponentModel.Component Child,int Order)
		{
			(Elrevia.Delphi.Units.System.ObjectAsHelper((object)this.persistent as System.ComponentModel.Component,typeof(TComponentHelper)) as Elrevia.Vcl.IVclComponent).SetChildOrder(Child,Order);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void Updated()
		{
			(Elrevia.Delphi.Units.System.ObjectAsHelper((object)this.persistent as System.ComponentModel.Component,typeof(TComponentHelper)) as Elrevia.Vcl.IVclComponent).Updated();
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void Updating()
		{
			(Elrevia.Delphi.Units.System.ObjectAsHelper((object)this.persistent as System.ComponentModel.Component,typeof(TComponentHelper)) as Elrevia.Vcl.IVclComponent).Updating();
		}
		/// <summary>
		/// Release is routed through the shared object helper; this class has no Dispose of its
		/// own.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void Free()
		{
			Elrevia.Delphi.TObjectHelper.Free(this);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[return: Elrevia.Delphi.TAliasType(typeof(Elrevia.Delphi.ComponentClassType))]
		public Elrevia.Delphi.ComponentClassType ClassType()
		{
			return Elrevia.Delphi.TObjectHelper.ClassType(this);
		}
		/// <summary>
		/// Class-level methods take the metaclass as an explicit Self and hand it to the shared
		/// object helper unchanged.
		/// </summary>
		[Elrevia.Delphi.TMethod(4u)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static System.String ClassName(Elrevia.Vcl.TFilerAccess.FilerAccessMetaclass Self)
		{
			return Elrevia.Delphi.TObjectHelper.ClassName(Self);
		}
		[Elrevia.Delphi.TMethod(4u)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static bool ClassNameIs(Elrevia.Vcl.TFilerAccess.FilerAccessMetaclass Self,[System.Runtime.InteropServices.In] System.String Name)
		{
			return Elrevia.Delphi.TObjectHelper.ClassNameIs(Self,Name);
		}
		[Elrevia.Delphi.TMethod(4u)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[return: Elrevia.Delphi.TAliasType(typeof(Elrevia.Delphi.ComponentClassType))]
		public static Elrevia.Delphi.ComponentClassType ClassParent(Elrevia.Vcl.TFilerAccess.FilerAccessMetaclass Self)
		{
			return Elrevia.Delphi.TObjectHelper.ClassParent(Self);
		}
		[Elrevia.Delphi.TMethod(4u)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static System.Type ClassInfo(Elrevia.Vcl.TFilerAccess.FilerAccessMetaclass Self)
		{
			return Elrevia.Delphi.TObjectHelper.ClassInfo(Self);
		}
		[Elrevia.Delphi.TMethod(4u)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static bool InheritsFrom(Elrevia.Vcl.TFilerAccess.FilerAccessMetaclass Self,Elrevia.Delphi.ComponentClassType AClass)
		{
			return Elrevia.Delphi.TObjectHelper.InheritsFrom(Self,AClass);
		}
		[Elrevia.Delphi.TMethod(4u)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static System.Reflection.MemberInfo MethodAddress(Elrevia.Vcl.TFilerAccess.FilerAccessMetaclass Self,[System.Runtime.InteropServices.In] System.String AName)
		{
			return Elrevia.Delphi.TObjectHelper.MethodAddress(Self,AName);
		}
		[Elrevia.Delphi.TMethod(4u)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static System.String MethodName(Elrevia.Vcl.TFilerAccess.FilerAccessMetaclass Self,System.Reflection.MemberInfo ACode)
		{
			return Elrevia.Delphi.TObjectHelper.MethodName(Self,ACode);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public System.Object FieldAddress([System.Runtime.InteropServices.In] System.String AName)
		{
			return Elrevia.Delphi.TObjectHelper.FieldAddress(this,AName);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void Dispatch(ref System.Object Message)
		{
			Elrevia.Delphi.TObjectHelper.Dispatch(this,ref Message);
		}
		/// <summary>
		/// Ensures the Classes unit is initialized before any instance or metaclass of this type is
		/// used.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static TFilerAccess()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.Classes).TypeHandle);
		}
	}
}
