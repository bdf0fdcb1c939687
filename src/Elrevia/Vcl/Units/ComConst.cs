using System.Runtime.CompilerServices;
using Elrevia.Delphi;

namespace Elrevia.Vcl.Units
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
		public const string SCreateRegKeyError = "Elrevia.Vcl.ComConst:SCreateRegKeyError";

		[TResourceKeyString]
		public const string SOleError = "Elrevia.Vcl.ComConst:SOleError";

		[TResourceKeyString]
		public const string SObjectFactoryMissing = "Elrevia.Vcl.ComConst:SObjectFactoryMissing";

		[TResourceKeyString]
		public const string STypeInfoMissing = "Elrevia.Vcl.ComConst:STypeInfoMissing";

		[TResourceKeyString]
		public const string SBadTypeInfo = "Elrevia.Vcl.ComConst:SBadTypeInfo";

		[TResourceKeyString]
		public const string SDispIntfMissing = "Elrevia.Vcl.ComConst:SDispIntfMissing";

		[TResourceKeyString]
		public const string SNoMethod = "Elrevia.Vcl.ComConst:SNoMethod";

		[TResourceKeyString]
		public const string SVarNotObject = "Elrevia.Vcl.ComConst:SVarNotObject";

		[TResourceKeyString]
		public const string STooManyParams = "Elrevia.Vcl.ComConst:STooManyParams";

		[TResourceKeyString]
		public const string SDCOMNotInstalled = "Elrevia.Vcl.ComConst:SDCOMNotInstalled";

		[TResourceKeyString]
		public const string SDAXError = "Elrevia.Vcl.ComConst:SDAXError";

		[TResourceKeyString]
		public const string SAutomationWarning = "Elrevia.Vcl.ComConst:SAutomationWarning";

		[TResourceKeyString]
		public const string SNoCloseActiveServer1 = "Elrevia.Vcl.ComConst:SNoCloseActiveServer1";

		[TResourceKeyString]
		public const string SNoCloseActiveServer2 = "Elrevia.Vcl.ComConst:SNoCloseActiveServer2";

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
			RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.ComConst).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
			Elrevia.Vcl.Units.ComConst.InitializeConstants();
		}
	}
}
