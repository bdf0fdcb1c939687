/*
 * Binds a WinForms ComboBox to a list of coordinate-system entries so the user can filter, search
 * and pick one. Each time the list drops down, RefreshItems rebuilds the rows from
 * coordinateSystems. It keeps only entries that IsExcluded lets through under the six Show flags
 * and whose display name contains searchText, which UserInput keeps in step with typing.
 * OnSelectedIndexChanged and SelectByEpsg both write selectedItem and the box's text, and
 * SelectedObject reports selectedItem. The constructor wires the three combo events and makes a
 * first selection, so the combo and the list must be ready before it runs.
 */
namespace LorlaRel.NDK
{
  using System;
  using System.Windows.Forms;
  using System.ComponentModel;
  using System.Reflection;
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;
  using Borland.Delphi;
  using Borland.Vcl;
  using LorlaRel.NDK.Units;

  [TUnitName("LorlaRel.NDK.GisControlCsHelper")]
  public partial class DRAROVEL_CSAbstractListHelper 
	{
		/// <summary>
		/// Filter flags read by IsExcluded through the Show properties; the constructor turns on
		/// only the two unit flags, so the four projection flags start false.
		/// </summary>
		internal bool showLinearUnits;
		internal bool showAngularUnits;
		internal bool showRevertibleProjections;
		internal bool showUnrevertibleProjections;
		internal bool showStandardProjections;
		internal bool showGridProjections;
		/// <summary>
		/// Full source list: RefreshItems copies the entries that pass the filters into the combo,
		/// while OnSelectedIndexChanged and SelectByEpsg read entries from it directly.
		/// </summary>
		internal DRAROVEL_CSAbstractList coordinateSystems;
		internal ComboBox comboBox;
		/// <summary>
		/// Upper-cased text matched against display names; an empty value lets every non-excluded
		/// entry through.
		/// </summary>
		internal string searchText;
		internal DRAROVEL_CSAbstract selectedItem;

		/// <summary>
		/// Decides whether an entry is hidden by the Show flags. Units are hidden by their linear
		/// or angular type, projections by revertibility and by grid versus standard, and any other
		/// kind of entry is never hidden. The checks are ORed, so one failing flag is enough. With
		/// the constructor's defaults all four projection flags are false, so every projection is
		/// hidden (it is either revertible or not) until a caller turns one on.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal bool IsExcluded([In] DRAROVEL_CSAbstract a)
		{
			// Used only as the constant true in the projection comparisons below; the returned
			// value is Result.
			bool result = true;
			bool Result = false;
			if ((a is DRAROVEL_CSUnits))
			{
				DRAROVEL_CSUnits u = ((DRAROVEL_CSUnits)(a));
				if (!ShowUnitsLinear && (u.UnitsType == DRAROVEL_CSUnitsType.gisCSUnitsTypeLinear))
				{
					Result = true;
				}
				if (!ShowUnitsAngular && (u.UnitsType == DRAROVEL_CSUnitsType.gisCSUnitsTypeAngular))
				{
					Result = true;
				}
			}
			else
				if ((a is DRAROVEL_CSProjAbstract))
				{
					DRAROVEL_CSProjAbstract p = ((DRAROVEL_CSProjAbstract)(a));
					if (!ShowProjRevertible && (p.IsRevertible == result))
					{
						Result = true;
					}
					if (!ShowProjUnrevertible && !p.IsRevertible)
					{
						Result = true;
					}
					// A projection that is not a grid counts as standard here.
					if (!ShowProjStandard && !p.IsGrid)
					{
						Result = true;
					}
					if (!ShowProjGrid && (p.IsGrid == result))
					{
						Result = true;
					}
				}
			return Result;
		}

		/// <summary>
		/// Handles DropDown, so the rows are rebuilt each time the list opens and changes to the
		/// flags, the search text or the list show up on the next opening.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void RefreshItems(object sender, EventArgs e)
		{
			// BeginUpdate is taken before the try and EndUpdate runs in finally, so the box is
			// released from update mode even if building a row throws.
			comboBox.BeginUpdate();
			comboBox.Items.Clear();
			try
			{
				for (int i = 0; i <= coordinateSystems.Count() - 1; i++)
				{
					if (!IsExcluded(coordinateSystems[i]))
					{
						string ST = GetDisplayName(coordinateSystems[i]);
						bool AddIt;
						// With no search text, every entry that passed the filters is kept.
						if (Borland.Delphi.Units.System.CompareStrings(searchText, "") == 0)
						{
							AddIt = true;
						}
						else
						{
							// Matching is a substring test on the upper-cased name, and searchText
							// is already upper-case from UserInput, so case does not matter. For
							// example, searchText "UTM" and name "WGS 84 / UTM zone 33N" give Pos
							// 10, so the entry is added; Pos gives 0 when the text is absent.
							string o1;
							// A name comparing equal to null is matched as an empty string, in
							// which no non-empty search text is found.
							if (Borland.Delphi.Units.System.CompareStrings(ST, null) != 0)
							{
								o1 = ST.ToUpper();
							}
							else
							{
								o1 = "";
							}
							AddIt = Borland.Delphi.Units.System.Pos(searchText, o1) != 0;
						}
						if (AddIt)
						{
							// The display name is stored on the entry before it is added; the
							// combo is Sorted, so rows do not keep the list's order.
							coordinateSystems[i].DescriptionEx = ST;
							comboBox.Items.Add(coordinateSystems[i]);
						}
					}
				}
			}
			finally
			{
				comboBox.EndUpdate();
			}
		}

		/// <summary>
		/// Keeps the search text in step with what is typed: the text of the box with the key
		/// applied (a backspace drops the last character, other control keys add nothing),
		/// upper-cased because RefreshItems matches against upper-cased names.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void UserInput(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			string text = comboBox.Text ?? "";
			if (e.KeyChar == '\b')
			{
				if (text.Length > 0)
				{
					text = text.Substring(0, text.Length - 1);
				}
			}
			else if (!char.IsControl(e.KeyChar))
			{
				text = text + e.KeyChar;
			}
			// Example: the box holds "ut" and the key is 'm', so searchText becomes "UTM"; a
			// backspace on an empty box leaves "".
			searchText = text.ToUpper();
		}

		/// <summary>
		/// Handles SelectedIndexChanged and is also called by the constructor. With a row picked,
		/// it takes that row's entry. With none, it falls back to the first entry of
		/// coordinateSystems, not of the combo, so that entry is chosen whether or not the filters
		/// would show it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void OnSelectedIndexChanged(object sender, EventArgs e)
		{
			if (comboBox.SelectedIndex >= 0)
			{
				selectedItem = comboBox.Items[comboBox.SelectedIndex] as DRAROVEL_CSAbstract;
				comboBox.Text = "";
				comboBox.Text = GetDisplayName(SelectedObject);
			}
			else
			{
				selectedItem = coordinateSystems[0];
				comboBox.Text = GetDisplayName(SelectedObject);
			}
		}

		/// <summary>
		/// The friendly name is the one source for row text, search matching and the text shown
		/// after a selection.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal string GetDisplayName([In] DRAROVEL_CSAbstract a)
		{
			string result = string.Empty;
			result = a.FriendlyName;
			return result;
		}

		/// <summary>
		/// Selects the first entry that passes the filters and has the given EPSG code, without
		/// going through the combo's rows; if none matches, the selection and text stay as they
		/// were.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SelectByEpsg([In] int _epsg)
		{
			// Detached so that setting the text below is not handled by OnSelectedIndexChanged,
			// which would overwrite selectedItem; the finally block attaches it again on every
			// path, including the early return.
			comboBox.SelectedIndexChanged -= new System.EventHandler(OnSelectedIndexChanged);
			try
			{
				for (int i = 0; i <= coordinateSystems.Count() - 1; i++)
				{
					if (!IsExcluded(coordinateSystems[i]) && (_epsg == coordinateSystems[i].EPSG))
					{
						selectedItem = coordinateSystems[i];
						comboBox.Text = GetDisplayName(SelectedObject);
						// Clearing the search text lets the next drop-down show every non-excluded
						// entry again, not only those matching the chosen name.
						searchText = "";
						// Puts the caret at the start with no text highlighted.
						comboBox.SelectionStart = 0;
						comboBox.SelectionLength = 0;
                        Borland.Delphi.Units.System.ExceptionObject = null;
						return;
					}
				}
			}
			finally
			{
				comboBox.SelectedIndexChanged += new System.EventHandler(OnSelectedIndexChanged);
			}
		}

		/// <summary>
		/// Set first by the constructor, then by OnSelectedIndexChanged and SelectByEpsg.
		/// </summary>
		[Browsable(false)]
		public DRAROVEL_CSAbstract SelectedObject
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return selectedItem;
			}
		}

		[Browsable(false)]
		public bool ShowUnitsLinear
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return showLinearUnits;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				showLinearUnits = value;
			}
		}

		[Browsable(false)]
		public bool ShowUnitsAngular
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return showAngularUnits;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				showAngularUnits = value;
			}
		}

		[Browsable(false)]
		public bool ShowProjRevertible
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return showRevertibleProjections;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				showRevertibleProjections = value;
			}
		}

		[Browsable(false)]
		public bool ShowProjUnrevertible
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return showUnrevertibleProjections;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				showUnrevertibleProjections = value;
			}
		}

		[Browsable(false)]
		public bool ShowProjStandard
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return showStandardProjections;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				showStandardProjections = value;
			}
		}

		[Browsable(false)]
		public bool ShowProjGrid
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return showGridProjections;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				showGridProjections = value;
			}
		}

		/// <summary>
		/// The combo and list are held by reference; the list must have a first entry, since the
		/// initial selection below reads it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public DRAROVEL_CSAbstractListHelper([In] ComboBox _combobox, [In] DRAROVEL_CSAbstractList _wktlist)
		{
			ShowUnitsLinear = true;
			ShowUnitsAngular = true;
			comboBox = _combobox;
			coordinateSystems = _wktlist;
			// Sorting is turned on before any rows exist, and the three handlers are attached
			// before the first selection below.
			comboBox.Sorted = true;
			comboBox.DropDown += new System.EventHandler(RefreshItems);
			comboBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(UserInput);
			comboBox.SelectedIndexChanged += new System.EventHandler(OnSelectedIndexChanged);
			comboBox.Text = "";
			// Setting the text selects no row, so the first list entry is selected until a system
			// or the user picks one (a system that selects nothing, such as an unknown one, keeps it).
			OnSelectedIndexChanged(comboBox, EventArgs.Empty);
			// '\0' is a control key, so UserInput adds nothing and searchText becomes the current
			// text upper-cased, which after the call above is the first entry's display name; the
			// first drop-down is thus filtered to names containing it.
			char key = '\0';
			UserInput(this, new System.Windows.Forms.KeyPressEventArgs(key));
		}

		/// <summary>
		/// Forces the static setup of the GisControlCsHelper unit type before this class is first
		/// used.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		static DRAROVEL_CSAbstractListHelper()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisControlCsHelper).TypeHandle);
		}

		/// <summary>
		/// Class reference for the helper, passed as Self to the static TObjectHelper wrappers
		/// below; CreateInstance builds a helper over the given combo and list.
		/// </summary>
		[ComVisible(false)]
		[CLSCompliant(false)]
		public class CoordinateSystemComboHelperFactory : Borland.Delphi.ComponentClassType
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			public CoordinateSystemComboHelperFactory()
			{
				FInstanceTypeHandle = typeof(DRAROVEL_CSAbstractListHelper).TypeHandle;
			}

            [MethodImpl(MethodImplOptions.NoInlining)]
            static CoordinateSystemComboHelperFactory()
            {
                // Runs the outer class's static constructor, and with it the unit's, before the
                // factory is used.
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DRAROVEL_CSAbstractListHelper).TypeHandle);
            }

			/// <summary>
			/// Single shared factory, created once with the type.
			/// </summary>
			public static CoordinateSystemComboHelperFactory SharedInstance = new CoordinateSystemComboHelperFactory();

            [MethodImpl(MethodImplOptions.NoInlining)]
            public virtual object CreateInstance([In] ComboBox _combobox, [In] DRAROVEL_CSAbstractList _wktlist)
            {
                object result = new DRAROVEL_CSAbstractListHelper(_combobox, _wktlist);
                return result;
            }
		}

		/// <summary>
		/// The remaining members give the helper TObject-style methods by forwarding to
		/// TObjectHelper; the static ones take the factory as the class reference.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Free()
		{
			TObjectHelper.Free(this);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[return: TAliasType(typeof(ComponentClassType))]
		public ComponentClassType ClassType()
		{
			return TObjectHelper.ClassType(this);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethodAttribute(4u)]
		public static string ClassName(CoordinateSystemComboHelperFactory Self)
		{
			return TObjectHelper.ClassName(Self);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethodAttribute(4u)]
		public static bool ClassNameIs(CoordinateSystemComboHelperFactory Self, [In] string Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethodAttribute(4u)]
		[return: TAliasType(typeof(ComponentClassType))]
		public static ComponentClassType ClassParent(CoordinateSystemComboHelperFactory Self)
		{
			return TObjectHelper.ClassParent(Self);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethodAttribute(4u)]
		public static System.Type ClassInfo(CoordinateSystemComboHelperFactory Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethodAttribute(4u)]
		public static bool InheritsFrom(CoordinateSystemComboHelperFactory Self, ComponentClassType AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethodAttribute(4u)]
		public static MemberInfo MethodAddress(CoordinateSystemComboHelperFactory Self, [In] string AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethodAttribute(4u)]
		public static string MethodName(CoordinateSystemComboHelperFactory Self, MemberInfo ACode)
		{
			return TObjectHelper.MethodName(Self, ACode);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public object FieldAddress([In] string AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}
	}
}
