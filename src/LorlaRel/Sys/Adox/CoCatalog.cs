using System;
using System.Runtime.CompilerServices;

namespace LorlaRel.Sys.Adox {
	/// <summary>
	/// Creator of the ADOX Catalog COM object (class AdoxConstants.CLASS_Catalog). The COM server
	/// is needed at run time; where it is not installed, creating the object raises.
	/// </summary>
	[global::Borland.Delphi.TUnitName("LorlaRel.Sys.Adox.ADOX")]
	public class CoCatalog
	{
		/// <summary>
		/// Creates a Catalog object.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::Borland.Delphi.TMethodAttribute(global::Borland.Delphi.TMethodKind.mkClassProcedure)]
		public static _Catalog _Create(CoCatalog.ClassRefType
		 /* static invocation class for CoCatalog */ Self)
		{
			return (_Catalog)global::Borland.Vcl.Units.ComObj.CreateComObject(
				new System.Guid(LorlaRel.Sys.Adox.Units.AdoxConstants.CLASS_Catalog));
		}

		/// <summary>
		/// Creates a Catalog object on the host MachineName.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::Borland.Delphi.TMethodAttribute(global::Borland.Delphi.TMethodKind.mkClassProcedure)]
		public static _Catalog CreateRemote(CoCatalog.ClassRefType
		 /* static invocation class for CoCatalog */ Self, string MachineName)
		{
			return (_Catalog)global::Borland.Vcl.Units.ComObj.CreateRemoteComObject(MachineName,
				new System.Guid(LorlaRel.Sys.Adox.Units.AdoxConstants.CLASS_Catalog));
		}

		[System.Runtime.InteropServices.ComVisible(false)]
		[CLSCompliant(false)]
		public class ClassRefType : global::Borland.Delphi.ComponentClassType
		{
			public static CoCatalog.ClassRefType Instance;

			[MethodImpl(MethodImplOptions.NoInlining)]
			public ClassRefType()
			{
				FInstanceTypeHandle = typeof(LorlaRel.Sys.Adox.CoCatalog).TypeHandle;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			static ClassRefType()
			{
				Instance = new CoCatalog.ClassRefType();
				RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.Sys.Adox.CoCatalog).TypeHandle);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual object NewInstance()
			{
				object _result = new CoCatalog();
				return _result;
			}
		}
	}
}
