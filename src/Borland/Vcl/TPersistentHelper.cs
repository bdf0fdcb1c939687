using System;
using Borland.Delphi;
using Borland.Delphi.Units;

namespace Borland.Vcl
{
	/// <summary><para>TPersistentHelper gives objects the TPersistent behaviour:
	/// assignment between instances, ownership and name paths.</para></summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	[Borland.Delphi.TClassHelper(typeof(MarshalByRefObject), typeof(Borland.Vcl.IPersistentComponent))]
	[System.CLSCompliant(false)]
	[Borland.Delphi.TUnitName("Borland.Vcl.Classes")]
	public class TPersistentHelper : Borland.Delphi.TObjectHelper, Borland.Vcl.IPersistentComponent
	{
		/// <summary>
		/// Always throws EConvertError naming the Source class and the Self class. A null Source is
		/// named by a resource string instead of a class name.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[Borland.Delphi.TMethodAttribute(32u)]
		public static void AssignError(MarshalByRefObject Self, MarshalByRefObject Source)
		{
			string LTypeName;
			if (Source != null)
				LTypeName = Borland.Delphi.TObjectHelper.ClassName(Borland.Delphi.Units.System.GetObjectClassInfo(Source));
			else
				LTypeName = Strings.ResourceStrings.ResolveString(6926);
			throw ExceptionHelper.CreateFmt(Borland.Delphi.EConvertError.EConvertErrorClass.ConvertErrorInstance, Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.RTLConsts), Strings.ResourceStrings.ResolveString(6936)), new object[]{LTypeName, Borland.Delphi.TObjectHelper.ClassName(Borland.Delphi.Units.System.GetObjectClassInfo(Self))});
		}
		
		/// <summary>
		/// Base behaviour is that nothing can be copied out. Dest is passed as Self and this object
		/// as Source, so the message reports copying this object into Dest.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[Borland.Delphi.TMethodAttribute(33u)]
		public static void AssignTo(MarshalByRefObject Self, MarshalByRefObject Dest)
		{
			AssignError(Dest, Self);
		}
		
		/// <summary>
		/// Empty by default, so no extra properties are written or read through the filer.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[Borland.Delphi.TMethodAttribute(33u)]
		public static void DefineProperties(MarshalByRefObject Self, Borland.Vcl.TFiler Filer)
		{
		}
		
		/// <summary>Owner property access. </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[Borland.Delphi.TMethodAttribute(33u)]
		public static System.MarshalByRefObject GetOwner(MarshalByRefObject Self)
		{
			// No owner by default, so GetNamePath gives the bare class name and GetRootDesigner
			// returns null.
			return null;
		}
		
		[Borland.Delphi.TMethodAttribute(40u)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static System.MarshalByRefObject Create(MarshalByRefObject Self)
		{
			// Returns Self unchanged; no state is set up here.
			return Self;
		}
		
		/// <summary>Assign the properties of Source to Self if possible.
		/// Asks Source to assign itself to this object.</summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[Borland.Delphi.TMethodAttribute(33u)]
		public static void Assign(MarshalByRefObject Self, MarshalByRefObject Source)
		{
			// Double dispatch: Source decides whether it can copy into Self. If Source keeps the
			// base AssignTo, the error is raised from there.
			if (Source != null)
				(Borland.Delphi.Units.System.ObjectAsHelper(Source, typeof(TPersistentHelper)) as Borland.Vcl.IPersistentComponent).AssignTo(Self);
			else
				AssignError(Self, null);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[Borland.Delphi.TMethodAttribute(33u)]
		public static string GetNamePath(MarshalByRefObject Self)
		{
			string Result = Borland.Delphi.TObjectHelper.ClassName(Borland.Delphi.Units.System.GetObjectClassInfo(Self));
			// The owner's path is prefixed only when it is non-empty. An owner with an empty path
			// leaves just the class name.
			if ((Borland.Delphi.Units.System.ObjectAsHelper(Self, typeof(TPersistentHelper)) as Borland.Vcl.IPersistentComponent).GetOwner() != null)
			{
				string LS = (Borland.Delphi.Units.System.ObjectAsHelper((Borland.Delphi.Units.System.ObjectAsHelper(Self, typeof(TPersistentHelper)) as Borland.Vcl.IPersistentComponent).GetOwner(), typeof(TPersistentHelper)) as Borland.Vcl.IPersistentComponent).GetNamePath();
				if (Borland.Delphi.Units.System.CompareStrings(LS, "") != 0)
					Result = LS + Strings.ResourceStrings.ResolveString(7008) + Result;
			}
			return Result;
		}
		
		/// <summary>Return the root designer (or nil) associated with this object.</summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[Borland.Delphi.TMethodAttribute(33u)]
		public static Borland.Vcl.IDesignerNotify GetRootDesigner(MarshalByRefObject Self)
		{
			IDesignerNotify Result;
			System.MarshalByRefObject LOwner = (Borland.Delphi.Units.System.ObjectAsHelper(Self, typeof(TPersistentHelper)) as Borland.Vcl.IPersistentComponent).GetOwner();
			bool LIsComp = LOwner is System.ComponentModel.Component;
			// Only walks up to the owner when it is a component in design state, or when it is a
			// non-null object that is not a component. A component owner outside the designer, or
			// no owner, gives null.
			if ((LIsComp && (TComponentHelper.get_ComponentState(LOwner as System.ComponentModel.Component) & TComponentState.csDesigning) != 0) || (!LIsComp && (LOwner != null)))
				Result = (Borland.Delphi.Units.System.ObjectAsHelper(LOwner, typeof(TPersistentHelper)) as Borland.Vcl.IPersistentComponent).GetRootDesigner();
			else
				Result = null;
			return Result;
		}
		
		public TPersistentHelper()
		{
		}
		
		/// <summary>
		/// These interface members forward to the static methods, with the wrapped instance as
		/// Self.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[Borland.Delphi.TMethodAttribute(130u)]
		IDesignerNotify IPersistentComponent.GetRootDesigner()
		{
			IDesignerNotify Result;
			Result = GetRootDesigner(this.FInstance as System.MarshalByRefObject);
			return Result;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[Borland.Delphi.TMethodAttribute(130u)]
		string IPersistentComponent.GetNamePath()
		{
			string Result;
			Result = GetNamePath(this.FInstance as System.MarshalByRefObject);
			return Result;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[Borland.Delphi.TMethodAttribute(130u)]
		void IPersistentComponent.Assign(System.MarshalByRefObject Source)
		{
			Assign(this.FInstance as System.MarshalByRefObject, Source);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[Borland.Delphi.TMethodAttribute(130u)]
		System.MarshalByRefObject IPersistentComponent.GetOwner()
		{
			System.MarshalByRefObject Result;
			Result = GetOwner(this.FInstance as System.MarshalByRefObject);
			return Result;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[Borland.Delphi.TMethodAttribute(130u)]
		void IPersistentComponent.DefineProperties(Borland.Vcl.TFiler Filer)
		{
			DefineProperties(this.FInstance as System.MarshalByRefObject, Filer);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[Borland.Delphi.TMethodAttribute(130u)]
		void IPersistentComponent.AssignTo(System.MarshalByRefObject Dest)
		{
			AssignTo(this.FInstance as System.MarshalByRefObject, Dest);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[Borland.Delphi.TMethodAttribute(129u)]
		public void RaiseAssignError(MarshalByRefObject Source)
		{
			AssignError(this.FInstance as System.MarshalByRefObject, Source);
		}
	}

}
