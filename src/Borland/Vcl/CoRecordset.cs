#pragma warning disable 1591

namespace Borland.Vcl
{
	using System;
	using System.Runtime.InteropServices;
	using System.Reflection;
	using System.Runtime.CompilerServices;

	/// <summary>
	/// Creator for ADO recordset COM objects. It holds no state and is used through its metaclass,
	/// whose Instance is passed as Self.
	/// </summary>
	[Borland.Delphi.TUnitName("Borland.Vcl.ADOInt")]
	public class CoRecordset
	{
		#region CoRecordset class intraface

		[CLSCompliant(false), ComVisible(false)]
		public class CoRecordsetClass : Borland.Delphi.ComponentClassType
		{
			public static CoRecordsetClass Instance;

			[MethodImpl(MethodImplOptions.NoInlining)]
			public CoRecordsetClass() : base()
			{
				Bootstrap.RuntimeInitializer.Initialize();
				FInstanceTypeHandle = typeof(CoRecordset).TypeHandle;
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			static CoRecordsetClass() 
			{
				Bootstrap.RuntimeInitializer.Initialize();
				Instance = new CoRecordsetClass();
				RuntimeHelpers.RunClassConstructor(typeof(CoRecordset).TypeHandle);
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual object /* CoRecordset */ CreateInstance()
			{
            	// This yields a plain CoRecordset and not a recordset. Recordsets come only from
            	// _Create or CreateRemote.
            	var result = new CoRecordset(); 
            	return result; 
			}
		}

		#endregion
		
		#region CoRecordset class implementation

		#region Static routines

		
		/// <summary>
		/// The class identifier is read from the resource string table and parsed by System.Guid.
		/// Text that is not in a GUID format throws FormatException before any COM call is made.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining), Borland.Delphi.TMethodAttribute(4u)]
		public static _Recordset /*class*/ _Create(CoRecordset.CoRecordsetClass Self) 
		{
			
			// The cast throws InvalidCastException if the created object does not expose
			// _Recordset.
			return (_Recordset)Borland.Vcl.Units.ComObj.CreateComObject(new System.Guid(Strings.ResourceStrings.ResolveString(64802)));
		}

		
		[MethodImpl(MethodImplOptions.NoInlining), Borland.Delphi.TMethodAttribute(4u)]
		public static _Recordset /*class*/ CreateRemote(CoRecordset.CoRecordsetClass Self, [In] string MachineName) 
		{
			
			// The same parsing and cast rules as _Create apply here. MachineName goes to
			// CreateRemoteComObject unchanged.
			return (_Recordset)Borland.Vcl.Units.ComObj.CreateRemoteComObject(MachineName, new System.Guid(Strings.ResourceStrings.ResolveString(64882)));
		}

		#endregion

		#region Standard object routines
		
		[MethodImpl(MethodImplOptions.NoInlining)] 
		public void Free() 
		{
			Borland.Delphi.TObjectHelper.Free(this);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)][return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.ComponentClassType))]
		public Borland.Delphi.ComponentClassType ClassType() 
		{
			return Borland.Delphi.TObjectHelper.ClassType(this);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining), Borland.Delphi.TMethodAttribute(4u)]
		public static string /*class*/ ClassName(CoRecordset.CoRecordsetClass Self) 
		{
			return Borland.Delphi.TObjectHelper.ClassName(Self);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining), Borland.Delphi.TMethodAttribute(4u)]
		public static bool /*class*/ ClassNameIs(CoRecordset.CoRecordsetClass Self, [In] string Name) 
		{
			return Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining), Borland.Delphi.TMethodAttribute(4u)][return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.ComponentClassType))]
		public static Borland.Delphi.ComponentClassType /*class*/ ClassParent(CoRecordset.CoRecordsetClass Self) 
		{
			return Borland.Delphi.TObjectHelper.ClassParent(Self);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining), Borland.Delphi.TMethodAttribute(4u)]
		public static System.Type /*class*/ ClassInfo(CoRecordset.CoRecordsetClass Self) 
		{
			return Borland.Delphi.TObjectHelper.ClassInfo(Self);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining), Borland.Delphi.TMethodAttribute(4u)]
		public static bool /*class*/ InheritsFrom(CoRecordset.CoRecordsetClass Self, Borland.Delphi.ComponentClassType AClass) 
		{
			return Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining), Borland.Delphi.TMethodAttribute(4u)]
		public static System.Reflection.MemberInfo /*class*/ MethodAddress(CoRecordset.CoRecordsetClass Self, [In] string AName) 
		{
			return Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining), Borland.Delphi.TMethodAttribute(4u)]
		public static string /*class*/ MethodName(CoRecordset.CoRecordsetClass Self, System.Reflection.MemberInfo ACode) 
		{
			return Borland.Delphi.TObjectHelper.MethodName(Self, ACode);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public object FieldAddress([In] string AName) 
		{
			return Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Dispatch(ref object Message) 
		{
			Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
		}

		#endregion

		#region Constructors

		[MethodImpl(MethodImplOptions.NoInlining)]
		static CoRecordset() 
		{
			Bootstrap.RuntimeInitializer.Initialize();
			// Forces the ADOInt unit's static constructor before this type is first used, so unit
			// setup happens before any COM object is created.
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ADOInt).TypeHandle);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public CoRecordset()
		{
			Bootstrap.RuntimeInitializer.Initialize();
		}

		#endregion

		#endregion
	}
}

#pragma warning restore 1591
