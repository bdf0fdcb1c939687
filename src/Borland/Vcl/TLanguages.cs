using System.Globalization;
using Borland.Delphi;

namespace Borland.Vcl
{
	/// <summary>The languages (specific cultures) the system knows, with their names and locale ids.</summary>
	[TUnitName("Borland.Vcl.SysUtils")]
	public class TLanguages
	{
		internal CultureInfo[] FCultures;

		public TLanguages()
		{
			FCultures = CultureInfo.GetCultures(CultureTypes.SpecificCultures);
		}

		public int Count
		{
			get { return FCultures.Length; }
		}

		/// <summary>The display name of language Index.</summary>
		public string get_Name(int Index)
		{
			return FCultures[Index].DisplayName;
		}

		/// <summary>The culture name (such as en-US) of language Index.</summary>
		public string get_ID(int Index)
		{
			return FCultures[Index].Name;
		}

		public int get_LocaleID(int Index)
		{
			return FCultures[Index].LCID;
		}

		/// <summary>The three-letter Windows abbreviation of language Index.</summary>
		public string get_Ext(int Index)
		{
			return FCultures[Index].ThreeLetterWindowsLanguageName;
		}

		/// <summary>The index of the language with the given locale id, or -1.</summary>
		public int IndexOf(int ID)
		{
			for (int I = 0; I < FCultures.Length; I++)
				if (FCultures[I].LCID == ID)
					return I;
			return -1;
		}

		public string NameFromLocaleID(int ID)
		{
			int LIndex = IndexOf(ID);
			return LIndex >= 0 ? get_Name(LIndex) : "";
		}
	}
}
