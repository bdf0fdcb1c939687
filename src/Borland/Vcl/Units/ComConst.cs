using System.Runtime.CompilerServices;
using Borland.Delphi;

namespace Borland.Vcl.Units
{
	/// <summary>
	/// Holds only resource key names for COM messages, not the message text. ComObj passes this
	/// type to LoadResStringForType when it builds error messages.
	/// </summary>
	public sealed class ComConst
	{
		/// <summary>
		/// Each value is the unit name, a colon and the constant's own name. Because these are
		/// const, the string is copied into every referencing assembly at compile time, so a
		/// changed value only takes effect after those are rebuilt.
		/// </summary>
		[TResourceKeyString]
		public const string SCreateRegKeyError = "Borland.Vcl.ComConst:SCreateRegKeyError";

		[TResourceKeyString]
		public const string SOleError = "Borland.Vcl.ComConst:SOleError";

		[TResourceKeyString]
		public const string SObjectFactoryMissing = "Borland.Vcl.ComConst:SObjectFactoryMissing";

		[TResourceKeyString]
		public const string STypeInfoMissing = "Borland.Vcl.ComConst:STypeInfoMissing";

		[TResourceKeyString]
		public const string SBadTypeInfo = "Borland.Vcl.ComConst:SBadTypeInfo";

		[TResourceKeyString]
		public const string SDispIntfMissing = "Borland.Vcl.ComConst:SDispIntfMissing";

		[TResourceKeyString]
		public const string SNoMethod = "Borland.Vcl.ComConst:SNoMethod";

		[TResourceKeyString]
		public const string SVarNotObject = "Borland.Vcl.ComConst:SVarNotObject";

		[TResourceKeyString]
		public const string STooManyParams = "Borland.Vcl.ComConst:STooManyParams";

		[TResourceKeyString]
		public const string SDCOMNotInstalled = "Borland.Vcl.ComConst:SDCOMNotInstalled";

		[TResourceKeyString]
		public const string SDAXError = "Borland.Vcl.ComConst:SDAXError";

		[TResourceKeyString]
		public const string SAutomationWarning = "Borland.Vcl.ComConst:SAutomationWarning";

		[TResourceKeyString]
		public const string SNoCloseActiveServer1 = "Borland.Vcl.ComConst:SNoCloseActiveServer1";

		[TResourceKeyString]
		public const string SNoCloseActiveServer2 = "Borland.Vcl.ComConst:SNoCloseActiveServer2";

		/// <summary>
		/// Empty on purpose. Calling it from outside forces the static constructor to have run
		/// first.
		/// </summary>
		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		public static void InitializeConstants()
		{
		}

		/// <summary>
		/// The runtime bootstrap runs before any dependent class constructor. Running this type's
		/// own constructor from inside itself returns at once rather than re-entering.
		/// </summary>
		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		static ComConst()
		{
			Bootstrap.RuntimeInitializer.Initialize();
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ComConst).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			Borland.Vcl.Units.ComConst.InitializeConstants();
		}
	}
}
