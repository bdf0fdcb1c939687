/*
 * Supplies connection-administration helpers: a factory that hands out a TConnectionAdmin, message
 * text built from a numbered resource string, and an ini-file writer that replaces a section with
 * the entries of a string list. WriteSectionStrings takes each value through GetTextAfterMarker,
 * and the static constructor runs dependent units' initialization before InitializeAdmin.
 */
using System;
using System.Windows.Forms;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Data.Units;
using Borland.Vcl;
using Borland.Vcl.Units;

namespace Borland.Vcl.Units
{
	public sealed class DBConnAdmin{

		/// <summary>
		/// Creates a new TConnectionAdmin on every call and returns it through the interface, so
		/// separate callers never share an instance obtained here.
		/// </summary>
		public static IConnectionAdmin GetConnectionAdmin()
		{
			IConnectionAdmin result;
			result = new TConnectionAdmin();
			return result;
		}

		internal static string BuildMessage([In] System.String driverName, [In] System.String vendorLib)
		{
			string result;
			// The resource template receives driverName as its first argument and vendorLib as its
			// second, so its placeholders are filled in that order.
			result = SysUtils.Format(Strings.ResourceStrings.ResolveString(757992), new object[] {driverName, vendorLib});

			return result;
		}

		internal static System.String GetTextAfterMarker([In] System.String s)
		{
			int i;
			System.String result;
			// Pos is one-based and yields 0 when the marker is absent, so Substring(i) starts one
			// character past where the match begins: a one-character marker found at position 4 of
			// a 7-character string leaves the last 3 characters, and no match gives an empty
			// string.
			i = Borland.Delphi.Units.System.Pos(Strings.ResourceStrings.ResolveString(758006), s);
			if (i > 0)

				result = s.Substring(i + 1 - 1);
			else
				result = "";

			return result;
		}

		/// <summary>
		/// Clears the section and then rewrites every entry, so the section ends up holding only
		/// the entries in strings. An empty list leaves the section empty. The key is the list
		/// entry's text before the marker and the value is its text after the marker.
		/// </summary>
		internal static void WriteSectionStrings(TIniFile iniFile, [In] System.String section, TStrings strings)
		{
			iniFile.EraseSection(section);
			for (int i = 0; i <= strings.Count - 1; i++)
			{
				// An entry without the marker still writes its key, with an empty value, rather
				// than being skipped.
				iniFile.WriteString(section, strings.get_Names(i), DBConnAdmin.GetTextAfterMarker(strings.get_Strings(i)));
			}
		}

		public static void InitializeAdmin()
		{
		}

		private static class ConnectionAdminHolder{
			private static TStringList strings;
			private static IConnectionAdmin connAdmin;
			private static TConnectionAdmin ConnAdmin;
		}

		static DBConnAdmin()
		{
            // Runs the runtime initializer and each listed type's static constructor in this order
            // before the empty InitializeAdmin, so first use of this class triggers that whole
            // chain.
            Bootstrap.RuntimeInitializer.Initialize();
            RuntimeHelpers.RunClassConstructor(typeof(DBConnAdmin).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Interop.NativeMethods).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(SysUtils).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Variants).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Classes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(DBCommon).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(DBCommonTypes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.Units.DBXCommon).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(SqlTimSt).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IniFiles).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Contnrs).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(SqlConst).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(SqlExpr).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Db).TypeHandle);
            InitializeAdmin();
		}
	}
}
