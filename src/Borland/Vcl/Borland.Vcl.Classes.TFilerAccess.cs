using System.Resources;
using System.ComponentModel;
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
namespace Borland.Vcl
{
	/// <summary>
	/// Adapter that holds one persistent object and forwards the streaming calls a filer makes to
	/// that object's helper interfaces. These calls cover property definition, child enumeration
	/// and ordering, ancestor marking, and update notifications.
	/// </summary>
	[Borland.Delphi.TUnitName("Borland.Vcl.Classes")]
	public class TFilerAccess
	{
		[System.Runtime.InteropServices.ComVisible(false)]
		[System.CLSCompliant(false)]
		public class FilerAccessMetaclass : Borland.Delphi.ComponentClassType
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
				System.Object result = new Borland.Vcl.TFilerAccess(APersistent);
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
		public void DefineProperties(Borland.Vcl.TFiler AFiler)
		{
			(Borland.Delphi.Units.System.ObjectAsHelper(this.persistent,typeof(TPersistentHelper)) as Borland.Vcl.IPersistentComponent).DefineProperties(AFiler);
		}
		/// <summary>
		/// Children are reported one by one through Proc; Root is passed on unchanged.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void GetChildren(Borland.Vcl.TGetChildProc Proc,System.ComponentModel.Component Root)
		{
			(Borland.Delphi.Units.System.ObjectAsHelper((object)this.persistent as System.ComponentModel.Component,typeof(TComponentHelper)) as Borland.Vcl.IVclComponent).GetChildren(Proc,Root);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public System.ComponentModel.Component GetChildOwner()
		{
			return (Borland.Delphi.Units.System.ObjectAsHelper((object)this.persistent as System.ComponentModel.Component,typeof(TComponentHelper)) as Borland.Vcl.IVclComponent).GetChildOwner();
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public System.ComponentModel.Component GetChildParent()
		{
			return (Borland.Delphi.Units.System.ObjectAsHelper((object)this.persistent as System.ComponentModel.Component,typeof(TComponentHelper)) as Borland.Vcl.IVclComponent).GetChildParent();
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
			(Borland.Delphi.Units.System.ObjectAsHelper((object)this.persistent as System.ComponentModel.Component,typeof(TComponentHelper)) as Borland.Vcl.IVclComponent).SetChildOrder(Child,Order);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void Updated()
		{
			(Borland.Delphi.Units.System.ObjectAsHelper((object)this.persistent as System.ComponentModel.Component,typeof(TComponentHelper)) as Borland.Vcl.IVclComponent).Updated();
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void Updating()
		{
			(Borland.Delphi.Units.System.ObjectAsHelper((object)this.persistent as System.ComponentModel.Component,typeof(TComponentHelper)) as Borland.Vcl.IVclComponent).Updating();
		}
		/// <summary>
		/// Release is routed through the shared object helper; this class has no Dispose of its
		/// own.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void Free()
		{
			Borland.Delphi.TObjectHelper.Free(this);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.ComponentClassType))]
		public Borland.Delphi.ComponentClassType ClassType()
		{
			return Borland.Delphi.TObjectHelper.ClassType(this);
		}
		/// <summary>
		/// Class-level methods take the metaclass as an explicit Self and hand it to the shared
		/// object helper unchanged.
		/// </summary>
		[Borland.Delphi.TMethod(4u)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static System.String ClassName(Borland.Vcl.TFilerAccess.FilerAccessMetaclass Self)
		{
			return Borland.Delphi.TObjectHelper.ClassName(Self);
		}
		[Borland.Delphi.TMethod(4u)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static bool ClassNameIs(Borland.Vcl.TFilerAccess.FilerAccessMetaclass Self,[System.Runtime.InteropServices.In] System.String Name)
		{
			return Borland.Delphi.TObjectHelper.ClassNameIs(Self,Name);
		}
		[Borland.Delphi.TMethod(4u)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.ComponentClassType))]
		public static Borland.Delphi.ComponentClassType ClassParent(Borland.Vcl.TFilerAccess.FilerAccessMetaclass Self)
		{
			return Borland.Delphi.TObjectHelper.ClassParent(Self);
		}
		[Borland.Delphi.TMethod(4u)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static System.Type ClassInfo(Borland.Vcl.TFilerAccess.FilerAccessMetaclass Self)
		{
			return Borland.Delphi.TObjectHelper.ClassInfo(Self);
		}
		[Borland.Delphi.TMethod(4u)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static bool InheritsFrom(Borland.Vcl.TFilerAccess.FilerAccessMetaclass Self,Borland.Delphi.ComponentClassType AClass)
		{
			return Borland.Delphi.TObjectHelper.InheritsFrom(Self,AClass);
		}
		[Borland.Delphi.TMethod(4u)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static System.Reflection.MemberInfo MethodAddress(Borland.Vcl.TFilerAccess.FilerAccessMetaclass Self,[System.Runtime.InteropServices.In] System.String AName)
		{
			return Borland.Delphi.TObjectHelper.MethodAddress(Self,AName);
		}
		[Borland.Delphi.TMethod(4u)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static System.String MethodName(Borland.Vcl.TFilerAccess.FilerAccessMetaclass Self,System.Reflection.MemberInfo ACode)
		{
			return Borland.Delphi.TObjectHelper.MethodName(Self,ACode);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public System.Object FieldAddress([System.Runtime.InteropServices.In] System.String AName)
		{
			return Borland.Delphi.TObjectHelper.FieldAddress(this,AName);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void Dispatch(ref System.Object Message)
		{
			Borland.Delphi.TObjectHelper.Dispatch(this,ref Message);
		}
		/// <summary>
		/// Ensures the Classes unit is initialized before any instance or metaclass of this type is
		/// used.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static TFilerAccess()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
		}
	}
}
