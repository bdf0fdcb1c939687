/*
 * Holds ADOX-style constants for column attributes, sort order, permission object kinds, access
 * rights, inheritance, data types, index null handling, referential actions and key kinds, as
 * enum-like numbers that callers pass around as plain values. Since they are const, their values
 * are compiled into each caller, so reading one never runs the static constructor. That
 * constructor runs when a static method such as Initialize is first called, and it sets up the
 * runtime bootstrap and the listed Delphi and VCL unit classes before anything else.
 */
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;

namespace LorlaRel.Sys.Adox.Units
{
	public sealed class AdoxConstants
	{
		/// <summary>
		/// Read together with ADOXMinorVersion as version 2.8.
		/// </summary>
		public const byte ADOXMajorVersion = 2;
		
		public const byte ADOXMinorVersion = 8;

		/// <summary>
		/// COM class identifier in braced GUID string form.
		/// </summary>
		public const string CLASS_Catalog = "{00000602-0000-0010-8000-00AA006D2EA4}";

		public const byte adColFixed = 1;
		
		public const byte adColNullable = 2;
		
		public const byte adSortAscending = 1;
		
		public const byte adSortDescending = 2;

		/// <summary>
		/// 4294967295 is uint.MaxValue, with all 32 bits set, so it reads as -1 when reinterpreted
		/// as a signed 32-bit value.
		/// </summary>
		public const uint adPermObjProviderSpecific = 4294967295u;
		
		public const byte adPermObjTable = 1;
		
		public const byte adPermObjColumn = 2;
		
		public const byte adPermObjDatabase = 3;
		
		public const byte adPermObjProcedure = 4;
		
		public const byte adPermObjView = 5;

		/// <summary>
		/// Each right below is one distinct bit, from bit 8 (256) up to bit 31 (2147483648), so
		/// rights combine with bitwise OR; for example adRightRead | adRightUpdate gives
		/// 3221225472. Values above 255 are ushort and values above 65535 are uint, so each fits
		/// its declared type.
		/// </summary>
		public const byte adRightNone = 0;
		
		public const ushort adRightDrop = 256;
		
		public const ushort adRightExclusive = 512;
		
		public const ushort adRightReadDesign = 1024;
		
		public const ushort adRightWriteDesign = 2048;
		
		public const ushort adRightWithGrant = 4096;
		
		public const ushort adRightReference = 8192;
		
		public const ushort adRightCreate = 16384;
		
		public const ushort adRightInsert = 32768;
		
		public const uint adRightDelete = 65536u;
		
		public const uint adRightReadPermissions = 131072u;
		
		public const uint adRightWritePermissions = 262144u;
		
		public const uint adRightWriteOwner = 524288u;
		
		public const uint adRightMaximumAllowed = 33554432u;
		
		public const uint adRightFull = 268435456u;
		
		public const uint adRightExecute = 536870912u;
		
		public const uint adRightUpdate = 1073741824u;
		
		public const uint adRightRead = 2147483648u;

		/// <summary>
		/// Access actions are plain numbers 1 to 4, not bit flags, so they are not combined.
		/// </summary>
		public const byte adAccessGrant = 1;
		
		public const byte adAccessSet = 2;
		
		public const byte adAccessDeny = 3;
		
		public const byte adAccessRevoke = 4;

		public const byte adInheritNone = 0;
		
		public const byte adInheritObjects = 1;
		
		public const byte adInheritContainers = 2;
		
		/// <summary>
		/// Equals adInheritObjects | adInheritContainers, that is 1 | 2.
		/// </summary>
		public const byte adInheritBoth = 3;
		
		public const byte adInheritNoPropogate = 4;

		/// <summary>
		/// Data type codes are neither flags nor in numeric order, and each fits in a byte, the
		/// largest being 205.
		/// </summary>
		public const byte adEmpty = 0;
		
		public const byte adTinyInt = 16;
		
		public const byte adSmallInt = 2;
		
		public const byte adInteger = 3;
		
		public const byte adBigInt = 20;
		
		public const byte adUnsignedTinyInt = 17;
		
		public const byte adUnsignedSmallInt = 18;
		
		public const byte adUnsignedInt = 19;
		
		public const byte adUnsignedBigInt = 21;
		
		public const byte adSingle = 4;
		
		public const byte adDouble = 5;
		
		public const byte adCurrency = 6;
		
		public const byte adDecimal = 14;
		
		public const byte adNumeric = 131;
		
		public const byte adBoolean = 11;
		
		public const byte adError = 10;
		
		public const byte adUserDefined = 132;
		
		public const byte adVariant = 12;
		
		public const byte adIDispatch = 9;
		
		public const byte adIUnknown = 13;
		
		public const byte adGUID = 72;
		
		public const byte adDate = 7;
		
		public const byte adDBDate = 133;
		
		public const byte adDBTime = 134;
		
		public const byte adDBTimeStamp = 135;
		
		public const byte adBSTR = 8;
		
		public const byte adChar = 129;
		
		public const byte adVarChar = 200;
		
		public const byte adLongVarChar = 201;
		
		public const byte adWChar = 130;
		
		public const byte adVarWChar = 202;
		
		public const byte adLongVarWChar = 203;
		
		public const byte adBinary = 128;
		
		public const byte adVarBinary = 204;
		
		public const byte adLongVarBinary = 205;
		
		public const byte adChapter = 136;
		
		public const byte adFileTime = 64;
		
		public const byte adPropVariant = 138;
		
		public const byte adVarNumeric = 139;

		public const byte adIndexNullsAllow = 0;
		
		public const byte adIndexNullsDisallow = 1;
		
		public const byte adIndexNullsIgnore = 2;
		
		public const byte adIndexNullsIgnoreAny = 4;
		
		public const byte adRINone = 0;
		
		public const byte adRICascade = 1;
		
		public const byte adRISetNull = 2;
		
		public const byte adRISetDefault = 3;
		
		public const byte adKeyPrimary = 1;
		
		public const byte adKeyForeign = 2;
		
		public const byte adKeyUnique = 3;

		[MethodImpl(MethodImplOptions.NoInlining)]
		static AdoxConstants()
		{
			// The runtime bootstrap runs before any unit class constructor, so the units below
			// start with it in place.
			Bootstrap.RuntimeInitializer.Initialize();
			RuntimeHelpers.RunClassConstructor(typeof(AdoxConstants).TypeHandle);
			// Forces the static constructors of these unit classes in this order; each runs at
			// most once per application domain, so a repeated request does nothing.
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Interop.NativeMethods).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(ComInterop.OleNativeMethods).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ComObj).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
			// Runs last, after every dependency above has been initialized.
			Initialize();
		}

		/// <summary>
		/// Has no body; calling it still triggers the static constructor on first use, which
		/// reading the consts never does, and NoInlining keeps the call as a real call.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void Initialize()
		{
		}
	}
}
