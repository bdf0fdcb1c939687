namespace LorlaRel.NDK
{
	using System;

	using LorlaRel.NDK.Units;

	#region DRAROVEL_CSUnitsList

	
	[Borland.Delphi.TUnitName("LorlaRel.NDK.GisCsBase")]
	public class DRAROVEL_CSUnitsList : DRAROVEL_CSAbstractList
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static DRAROVEL_CSUnitsList() {
			// The runtime and the GisCsBase class constructor must run before any list exists,
			// because Init relies on GisCsBase to fill the list.
			Bootstrap.RuntimeInitializer.Initialize();
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisCsBase).TypeHandle);
		}

		/// <summary>
		/// Create an empty list.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public DRAROVEL_CSUnitsList(
		) {
			Bootstrap.RuntimeInitializer.Initialize();
		}

		/// <param name="_idx">index</param>
		/// <exception cref="System.ArgumentOutOfRangeException"><i>_idx</i> is out of range.</exception>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal DRAROVEL_CSUnits getUnits(int _idx
		) {
			// The indexer reads through here under the list lock; a wrong index throws, and the
			// lock is still released by finally.
			LockThread();
			try
			{
				return base[_idx] as DRAROVEL_CSUnits;
			}
			finally
			{
				UnlockThread();
			}
		}


		/// <summary>
		/// Add a new extended unit into a list. If a unit with the same EPSG
		/// code already exists it will be rewritten.
		/// </summary>
		/// <param name="_epsg">valid EPSG or -1 for internal EPSG (will generate
		///   auxiliary EPSG code)</param>
		/// <param name="_wkt">unit WKT string</param>
		/// <param name="_symbol">symbol that descibe a unit (could be null)</param>
		/// <param name="_type">units type</param>
		/// <param name="_factor">factor compared to base units</param>
		/// <returns>Newly created unit.</returns>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual DRAROVEL_CSUnits Add(
			int _epsg,
			string _wkt,
			string _symbol,
			DRAROVEL_CSUnitsType _type,
			double _factor
		) {
			DRAROVEL_CSUnits result;
			LockThread();
			try
			{
				// The WKT is made unique for the code before the unit is built, so two units never
				// share a description.
				result = new DRAROVEL_CSUnits(_epsg, uniqueWkt(_epsg, _wkt), _symbol, _type, _factor);
				base.Add(result);
				return result;
			}
			finally
			{
				UnlockThread();
			}
		}

		/// <summary>
		/// Attach a new extended unit into a list. If a unit with the same EPSG
		/// code already exists it will be rewritten.
		/// </summary>
		/// <param name="_epsg">valid EPSG or -1 for internal EPSG (will generate
		///   auxiliary EPSG code)</param>
		/// <param name="_wkt">unit WKT string</param>
		/// <param name="_symbol">symbol that descibe a unit (could be null)</param>
		/// <param name="_type">units type</param>
		/// <param name="_factor">factor compared to base units</param>
		/// <returns>Newly created unit.</returns>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual DRAROVEL_CSUnits Fix(
			int _epsg,
			string _wkt,
			string _symbol,
			DRAROVEL_CSUnitsType _type,
			double _factor
		) {
			DRAROVEL_CSUnits result;
			LockThread();
			try
			{
				result = new DRAROVEL_CSUnits(_epsg, uniqueWkt(_epsg, _wkt), _symbol, _type, _factor);
				// Fix replaces an entry with the same code through the base list, where Add
				// appends.
				base.Fix(result);
				return result;
			}
			finally
			{
				UnlockThread();
			}
		}

		/// <summary>
		/// Prepare a new extended decription for a new unit based on unit parameters.
		/// </summary>
		/// <param name="_epsg">valid EPSG or -1</param>
		/// <param name="_wkt">unit WKT string</param>
		/// <param name="_symbol">symbol that descibe a unit (could be null)</param>
		/// <param name="_type">units type</param>
		/// <param name="_factor">factor compared to base units</param>
		/// <returns> Prepared unit information. </returns>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual DRAROVEL_CSUnits Prepare (
			int _epsg,
			string _wkt,
			string _symbol,
			DRAROVEL_CSUnitsType _type,
			double _factor
		) {
			UnitsModels.UnitsState __currents;
			__currents.Factor = _factor;
			__currents.UnitsType = _type;
			__currents.Code = _symbol;
			LockThread();
			try
			{
				System.Boolean __ok;
				Int32 __iter, __c0;
				DRAROVEL_CSUnits __tmp;

				__currents.IsDefault = false;
				__ok = true;

				__currents.Name =LorlaRel.NDK.Units.GisCsBase.fnWKT(_wkt);
				__tmp = null;
				// EPSG lookup runs only for positive codes, so -1 and 0 go straight to the name
				// lookup on the parsed WKT.
				if (_epsg > 0) {
					__tmp = ByEPSG(_epsg);
				}
				if (__tmp == null) {
					__tmp = ByWKT(__currents.Name);
				}
				// IsDefault marks that a unit with this code or name already exists. If it also
				// has the same type and factor it is reused as is, and the list is not searched.
				if (__tmp != null) {
					__currents.IsDefault = true;
					if(isSameUnit(ref __currents, __tmp)) {
						__ok = false;
					}
				}

				if (__ok) {
					#region browsing list

					// The scan starts at index 1, so the item at index 0 is never matched here.
					// Units with a MasterEPSG are skipped and yield null from nonMasterUnit.
					__c0 = Count() - 1;
				    for(__iter = 1; __iter <= __c0; __iter += 1) {
						__tmp = nonMasterUnit(this, __iter );
						if (__tmp != null) {
							if(isSameUnit(ref __currents, __tmp)) {
								// On a match __tmp keeps the found unit; otherwise it is reset so
								// a miss leaves null after the loop.
								break;
							}
							else
								__tmp = null;
						}
				    }

					if (__tmp == null) {
						// Unlike the first lookup this one runs for any code, including -1.
						__tmp = ByEPSG(_epsg);
						if (__tmp == null)
							__tmp = addUnit(this, ref __currents);
					}
					#endregion
				}

				// A unit that points to a master is swapped for the master, so callers always get
				// the master form; this is null if the master code is not in the list.
				if (__tmp != null) {
					#region by master code

					if (__tmp.MasterEPSG != 0) {
						__tmp = ByEPSG(__tmp.MasterEPSG);
					}
					#endregion
				}

				return __tmp;
			}
			finally
			{
				UnlockThread();
			}
		}

		/// <summary>
		/// Add a new unit built of subunits. When a value is formatted, the
		/// best fitting subunit is selected automatically.
		/// </summary>
		/// <param name="_epsg">valid EPSG or -1</param>
		/// <param name="_wkt">unit WKT string</param>
		/// <param name="_subunits">list of subunits EPSG codes</param>
		/// <returns>Newly created unit.</returns>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual DRAROVEL_CSUnits AddAuto (
			int _epsg,
			string _wkt,
			params System.Int32[] _subunits
		) {
			DRAROVEL_CSUnits result;
			LockThread();
			try
			{
				// The subunit codes are kept as given and resolved only when a value is formatted,
				// so codes not yet in the list are accepted here; their order decides the pick in
				// AutoSelect.
				result = new DRAROVEL_CSUnits(_epsg, uniqueWkt(_epsg, _wkt), _subunits);
				base.Add(result);
				return result;
			}
			finally
			{
				UnlockThread();
			}
		}

		/// <summary>
		/// Find a unit by EPSG code.
		/// </summary>
		/// <param name="_epsg">EPSG code</param>
		/// <returns>Found unit or null if not found.</returns>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual DRAROVEL_CSUnits ByEPSG (
			int _epsg
		) {
			LockThread();
			try
			{
				return base.ByEPSG(_epsg) as DRAROVEL_CSUnits;
			}
			finally
			{
				UnlockThread();
			}
		}

		/// <summary>
		/// Find a unit by WKT description.
		/// </summary>
		/// <param name="_wkt">WKT description</param>
		/// <returns>Found unit otherwise null.</returns>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual DRAROVEL_CSUnits ByWKT (
			string _wkt
		) {
			LockThread();
			try
			{
				return base.ByWKT(_wkt) as DRAROVEL_CSUnits;
			}
			finally
			{
				UnlockThread();
			}
		}

		/// <inheritdoc />
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void Init(

		) {
			LockThread();
			try
			{
				// The list is cleared first, so Init drops any units added earlier. Base units go
				// in before custom ones.
				Clear();
				LorlaRel.NDK.Units.GisCsBase.RegisterLinearUnits(this);
				LorlaRel.NDK.Units.GisCsBase.InitializeUnits(this);
			}
			finally
			{
				UnlockThread();
			}
		}

		/// <summary>
		/// List item by index.
		/// </summary>
		/// <param name="_idx">index</param>
		/// <exception cref="System.ArgumentOutOfRangeException"><i>_idx</i> is out of range.</exception>
		[System.Runtime.CompilerServices.IndexerName("Units")]
		[System.ComponentModel.Browsable(false)]
		public new DRAROVEL_CSUnits this[

			int _idx
		]
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				DRAROVEL_CSUnits result;
				result = getUnits(_idx );
				return result;
			}
		}

		/// <summary>
		/// Internal function.
		/// </summary>
		/// <param name="_a">param a</param>
		/// <param name="_b">param b</param>
		/// <returns>True if type and factor of both units match.</returns>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static System.Boolean isSameUnit(

			[System.Runtime.InteropServices.InAttribute()]
			ref UnitsModels.UnitsState _a,

			[System.Runtime.InteropServices.InAttribute()]
			DRAROVEL_CSUnits _b
		)
		{
			System.Boolean result;
			// Units match on type and an absolute factor difference below 1e-10, regardless of
			// code, name or symbol.
			result =
				(_b.UnitsType ==
				_a.UnitsType) && (
				 System.Math.Abs(_b.Factor - _a.Factor) < 0.0000000001
				);
			
			return result;
		}

		/// <summary>
		/// Internal function.
		/// </summary>
		/// <param name="_a">param a</param>
		/// <param name="_b">param b</param>
		/// <returns>Unit at the index or null if it refers to a master unit.</returns>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static DRAROVEL_CSUnits nonMasterUnit(

			[System.Runtime.InteropServices.InAttribute()]
			DRAROVEL_CSUnitsList _a,

			[System.Runtime.InteropServices.InAttribute()]
			int _b
		)
		{
			DRAROVEL_CSUnits result;
			// Index _b must be in range; the cast to the base list reads the raw item without the
			// thread lock.
			if (((DRAROVEL_CSAbstractList)_a)[_b].MasterEPSG > 0) {
				result = null;
			}
			else {
				result = ((DRAROVEL_CSAbstractList)_a)[_b] as DRAROVEL_CSUnits;
			}
			
			return result;
		}

		/// <summary>
		/// Internal function.
		/// </summary>
		/// <param name="_a">param a</param>
		/// <param name="_b">param b</param>
		/// <returns>Newly added unit.</returns>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static DRAROVEL_CSUnits addUnit(
			[System.Runtime.InteropServices.InAttribute()]
			DRAROVEL_CSUnitsList _a,

			[System.Runtime.InteropServices.InAttribute()]
			ref UnitsModels.UnitsState _b
		)
		{
			DRAROVEL_CSUnits result;
			// When a unit with this code or name already exists, or the name is empty, the new
			// unit gets a name from the resource table instead, so it does not take the existing
			// unit's name.
			if (_b.IsDefault || LorlaRel.NDK.Units.GisDefs.IsStringEmpty(_b.Name) ) {
				_b.Name = Strings.ResourceStrings.ResolveString(48624);
			}
			// -1 is passed so the list assigns its own code rather than reusing the caller's EPSG.
			result = _a.Add (-1,_b.Name, _b.Code, _b.UnitsType, _b.Factor);
			return result;
		}

		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		#pragma warning disable 1591
		public class UnitsListFactory : DRAROVEL_CSAbstractList.AbstractListMetaclass
		{
			public static UnitsListFactory Instance59;
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public UnitsListFactory() {
				Bootstrap.RuntimeInitializer.Initialize();
				// The factory creates DRAROVEL_CSUnitsList through NewInstance; its static constructor
				// also forces the list's class constructor to run.
				FInstanceTypeHandle = typeof(
					DRAROVEL_CSUnitsList
				).TypeHandle;
				FClassParent = DRAROVEL_CSAbstractList.AbstractListMetaclass.Instance;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			static UnitsListFactory() {
				Bootstrap.RuntimeInitializer.Initialize();
				Instance59 = new UnitsListFactory();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DRAROVEL_CSUnitsList).TypeHandle);
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public virtual System.Object NewInstance(
			) {
				System.Object result;
				result = new DRAROVEL_CSUnitsList(		
				);
				return result;
			}
		}

		#pragma warning restore 1591
	}

	#endregion

	#region DRAROVEL_CSUnits

	
	[Borland.Delphi.TUnitName("LorlaRel.NDK.GisCsBase")]
	public class DRAROVEL_CSUnits : DRAROVEL_CSAbstract
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static DRAROVEL_CSUnits() {
			Bootstrap.RuntimeInitializer.Initialize();
			// GisCsBase is set up before any unit is built, because formatting and AutoSelect use
			// its shared list.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisCsBase).TypeHandle);
		}

		/// <summary>
		/// Extended unit symbol.
		/// </summary>
		internal System.String SymbolText;

		/// <summary>
		/// Extended unit type.
		/// </summary>
		internal DRAROVEL_CSUnitsType UnitsKind;

		/// <summary>
		/// Extended unit factor to base unit.
		/// </summary>
		internal System.Double FactorValue;

		/// <summary>
		/// Agregated units EPSG codes.
		/// </summary>
		internal System.Int32[] Subunits;

		/// <summary>
		/// Format a value together with a unit symbol.
		/// </summary>
		/// <param name="u">u</param>
		/// <param name="_val">param _val</param>
		/// <param name="_prec">param _prec</param>
		/// <param name="_format">param _format</param>
		/// <returns>Formatted value with symbol.</returns>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal System.String formatValue(

			[System.Runtime.InteropServices.InAttribute()]
			DRAROVEL_CSUnits u,

			[System.Runtime.InteropServices.InAttribute()]
			System.Double _val,

			[System.Runtime.InteropServices.InAttribute()]
			System.Boolean _prec,

			[System.Runtime.InteropServices.InAttribute()]
			System.String _format
		)
		{
			System.String dtv;

			System.String __symbol, __format;

			// An empty format or an areal unit uses the bare symbol; otherwise the symbol is put
			// into _format, for example a superscript-2 wrapper for areas.
			if (Borland.Delphi.Units.System.CompareStrings(_format, "" ) == 0  || u.UnitsType == DRAROVEL_CSUnitsType.gisCSUnitsTypeAreal) {
				__symbol = u.Symbol;
			}
			else {
				__symbol = Borland.Vcl.Units.SysUtils.Format(_format, new System.Object[] { u.Symbol});
			}

			// The format is chosen by size, with thresholds at 1000, 100, 1, 0.01 and 0.0001. Zero
			// and negative values fall below all of them and take the last format.
			if (_prec) {
				if (_val >= 1000.0) {
					__format = Strings.ResourceStrings.ResolveString(48650);
					dtv = Borland.Vcl.Units.SysUtils.Format(__format, new System.Object[] { _val, __symbol});

				}
				else if (_val >= 100.0) {
					__format = Strings.ResourceStrings.ResolveString(48668);
					dtv = Borland.Vcl.Units.SysUtils.Format(__format, new System.Object[] { _val, __symbol});
				}
				else if (_val >= 1.0) {
					__format = Strings.ResourceStrings.ResolveString(48686);
					dtv = Borland.Vcl.Units.SysUtils.Format(__format, new System.Object[] { _val, __symbol});
				}
				else if (_val >= 0.01) {
					__format = Strings.ResourceStrings.ResolveString(48704);
					dtv = Borland.Vcl.Units.SysUtils.Format(__format, new System.Object[] { _val, __symbol});
				}
				else if (_val >= 0.0001) {
					__format = Strings.ResourceStrings.ResolveString(48722);
					dtv = Borland.Vcl.Units.SysUtils.Format(__format, new System.Object[] { _val, __symbol});
				}
				else {
					__format = Strings.ResourceStrings.ResolveString(48740);
					dtv = Borland.Vcl.Units.SysUtils.Format(__format, new System.Object[] { _val, __symbol});
				}
			}
			else {
				__format = Strings.ResourceStrings.ResolveString(48758);
				dtv = Borland.Vcl.Units.SysUtils.Format(__format, new System.Object[] { _val, __symbol});
			}
			
			return dtv;
		}

		/// <summary>
		/// Create an instance without initialization.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public DRAROVEL_CSUnits(
		) {
			Bootstrap.RuntimeInitializer.Initialize();
			// The plain constructor gives a linear unit with factor 1.0 and no symbol.
			UnitsKind = DRAROVEL_CSUnitsType.gisCSUnitsTypeLinear;
			FactorValue = 1.0;
		}

		/// <summary>
		/// Create a new extedned unit description.
		/// </summary>
		/// <param name="_epsg">valid EPSG or -1</param>
		/// <param name="_wkt">unit WKT string</param>
		/// <param name="_symbol">symbol that descibe a unit (could be null)</param>
		/// <param name="_type">units type</param>
		/// <param name="_factor">factor compared to base units</param>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public DRAROVEL_CSUnits(
			[System.Runtime.InteropServices.InAttribute()]
			System.Int32 _epsg,

			[System.Runtime.InteropServices.InAttribute()]
			System.String _wkt,

			[System.Runtime.InteropServices.InAttribute()]
			System.String _symbol,

			[System.Runtime.InteropServices.InAttribute()]
			DRAROVEL_CSUnitsType _type,

			[System.Runtime.InteropServices.InAttribute()]
			System.Double _factor
		)
			: base( _epsg,  _wkt)
		{
			Bootstrap.RuntimeInitializer.Initialize();
			// Without a symbol, the symbol is made from the WKT with every occurrence of one
			// resource string replaced by another.
			if (LorlaRel.NDK.Units.GisDefs.IsStringEmpty(_symbol)) {
				SymbolText = Borland.Vcl.Units.SysUtils.StringReplace(
					_wkt, Strings.ResourceStrings.ResolveString(48772), Strings.ResourceStrings.ResolveString(48778), Borland.Vcl.TReplaceFlags.rfReplaceAll);
			}
			else {
				SymbolText = _symbol;
			}
			UnitsKind = _type;
			FactorValue = _factor;
		}

		/// <summary>
		/// Create a new extedned unit description.
		/// </summary>
		/// <param name="_epsg">valid EPSG or -1</param>
		/// <param name="_wkt">unit WKT string</param>
		/// <param name="_subunits">list of subunits EPSG codes</param>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public DRAROVEL_CSUnits(
			[System.Runtime.InteropServices.InAttribute()]
			System.Int32 _epsg,

			[System.Runtime.InteropServices.InAttribute()]
			System.String _wkt,

			params
			System.Int32[] _subunits
		)
			: base( _epsg,  _wkt)
		{
			Bootstrap.RuntimeInitializer.Initialize();
			SymbolText = "";
			// The subunit codes are copied into a new array, so later changes to the caller's
			// array do not reach this unit. A null argument gives an empty array.
			Subunits = new System.Int32[ _subunits!=null ? _subunits.Length : 0];
			if( _subunits!=null ) {
				System.Int32 indx;
				for (indx = 0; indx < _subunits.Length; indx+=1) {
					Subunits[indx] = _subunits[indx];
				}
			}
			// Auto units have a factor of 1.0, so ToBase and FromBase leave values as they are;
			// the scaling comes from the chosen subunit.
			UnitsKind = DRAROVEL_CSUnitsType.gisCSUnitsTypeAuto;
			FactorValue = 1.0;
		}

		/// <summary>
		/// Create a unit description with default symbol, type and factor.
		/// </summary>
		/// <param name="_epsg">valid EPSG or -1</param>
		/// <param name="_wkt">unit WKT string</param>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public DRAROVEL_CSUnits(
			[System.Runtime.InteropServices.InAttribute()]
			System.Int32 _epsg,

			[System.Runtime.InteropServices.InAttribute()]
			System.String _wkt
		)
			: base( _epsg,  _wkt)
		{
			Bootstrap.RuntimeInitializer.Initialize();
		}

		/// <summary>
		/// Convert value into base units.
		/// </summary>
		/// <param name="_value">value</param>
		/// <returns>Converted value.</returns>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public System.Double ToBase(
			[System.Runtime.InteropServices.InAttribute()]
			System.Double _value
		)
		{
			System.Double result;
			// A factor is the size of one unit in base units. For example, 3 with factor 0.3048
			// gives 0.9144.
			result = _value * FactorValue;
			return result;
		}

		/// <summary>
		/// Convert value from base units to unit.
		/// </summary>
		/// <param name="_value">value</param>
		/// <returns>Converted value.</returns>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public System.Double FromBase(
			[System.Runtime.InteropServices.InAttribute()]
			System.Double _value
		)
		{
			System.Double result;
			// A zero factor gives infinity or NaN here, not an exception.
			result = _value / FactorValue;
			return result;
		}

		/// <summary>
		/// Convert value from unit to unit.
		/// </summary>
		/// <param name="_units">units</param>
		/// <param name="_value">value</param>
		/// <returns>Converted value.</returns>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public System.Double ToUnits(
			[System.Runtime.InteropServices.InAttribute()]
			DRAROVEL_CSUnits _units,

			[System.Runtime.InteropServices.InAttribute()]
			System.Double _value
		)
		{
			System.Double result;

			System.Double __tmp;

			// Conversion always passes through base units. For example, 2 in a factor 1000 unit
			// goes to 2000 base, then to 2000 in a factor 1 unit.
			__tmp = ToBase(_value);
			result = _units.FromBase(__tmp);

			return result;
		}

		/// <summary>
		/// Convert value from unit to unit.
		/// </summary>
		/// <param name="_units">units</param>
		/// <param name="_value">value</param>
		/// <returns>Converted value.</returns>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public System.Double FromUnits(
			[System.Runtime.InteropServices.InAttribute()]
			DRAROVEL_CSUnits _units,

			[System.Runtime.InteropServices.InAttribute()]
			System.Double _value
		)
		{
			System.Double result;

			System.Double __tmp;

			// This is the reverse of ToUnits: _value is in _units and the result is in this unit.
			__tmp = _units.ToBase(_value);
			result = FromBase(__tmp);

			return result;
		}

		/// <summary>
		/// Returns linear value in metric units.
		/// </summary>
		/// <param name="_value">source value</param>
		/// <param name="_prec">if true precissed value</param>
		/// <returns>Value in metric units with symbol.</returns>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public System.String AsLinear(
			[System.Runtime.InteropServices.InAttribute()]
			System.Double _value,

			[System.Runtime.InteropServices.InAttribute()]
			System.Boolean _prec
		)
		{
			System.String result;

			DRAROVEL_CSUnits u;
			System.Double v;

			v = _value;
			u = AutoSelect(false,
						   ref v);
			// An empty format means the bare symbol is used.
			result = formatValue(u, v, _prec, "");

			return result;
		}

		/// <summary>
		/// Returns area value in metric units.
		/// </summary>
		/// <param name="_value">source value</param>
		/// <param name="_prec">if true precissed value</param>
		/// <param name="_format">output format (sample: "%s<sup>2</sup>", ansi
		/// tags are supported)</param>
		/// <returns>Value in metric units with symbol.</returns>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public System.String AsAreal(
			[System.Runtime.InteropServices.InAttribute()]
			System.Double _value,

			[System.Runtime.InteropServices.InAttribute()]
			System.Boolean _prec,

			[System.Runtime.InteropServices.InAttribute()]
			System.String _format
		)
		{
			System.String result;

			DRAROVEL_CSUnits u;
			System.Double v;

			v = _value;
			u = AutoSelect(true,
						   ref v);
			result = formatValue(u, v, _prec, _format);

			return result;
		}

		/// <summary>
		/// Returns angular value in metric units.
		/// </summary>
		/// <param name="_value">source value</param>
		/// <param name="_prec">if true precissed value</param>
		/// <returns>Value in metric units with symbol.</returns>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public System.String AsAngular(
			[System.Runtime.InteropServices.InAttribute()]
			System.Double _value,

			[System.Runtime.InteropServices.InAttribute()]
			System.Boolean _prec
		)
		{
			System.String result;

			// Angles pick no subunit; the value is shown in this unit with its own symbol.
			if (_prec )
            {
				result = Borland.Vcl.Units.SysUtils.Format(Strings.ResourceStrings.ResolveString(48784), new System.Object[] { _value, Symbol});
			}
			else
            {
				result = Borland.Vcl.Units.SysUtils.Format(Strings.ResourceStrings.ResolveString(48802), new System.Object[] { _value, Symbol});
			}

			return result;
		}

		/// <summary>
		/// Returns best fit unit and converted value.
		/// </summary>
		/// <param name="_areal">if true Test compared with a square area</param>
		/// <param name="_value">Value to test</param>
		/// <returns>Returns selected unit.</returns>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public DRAROVEL_CSUnits AutoSelect(
			[System.Runtime.InteropServices.InAttribute()]
			System.Boolean _areal,

			ref System.Double _value
		)
		{
			DRAROVEL_CSUnits result;
			System.Double __val = default( System.Double);
			DRAROVEL_CSUnits __obj;
			System.Double __tmp;

			Int32 __iter, __c0;
			DRAROVEL_CSUnits __u;

			result = this;
			// Only auto units pick a subunit; any other unit returns itself and leaves _value
			// unchanged.
			if (UnitsType == DRAROVEL_CSUnitsType.gisCSUnitsTypeAuto)
			 {
				__u = null;
				// A null or empty Subunits array skips the loop, so __u stays null and the unit
				// with code 9001 is returned with _value unchanged.
				__c0 = ( Subunits!=null ? Subunits.Length : 0) - 1;
			    for(__iter = 0; __iter <= __c0; __iter += 1) {
                    // Subunits are looked up in the shared list returned by CSUnitsList, not in
                    // the list that holds this unit.
                    __obj = LorlaRel.NDK.Units.GisCsBase.CSUnitsList().ByEPSG(Subunits[__iter] );
					// For areas a linear subunit's factor is squared. For example, 2,000,000 base
					// units with a linear factor of 1000 gives 2,000,000 / (1000 * 1000) = 2.
					if (_areal) {
						switch (__obj.UnitsType) {
							case DRAROVEL_CSUnitsType.gisCSUnitsTypeLinear:
								__tmp = _value / (__obj.Factor * __obj.Factor);
								break;
							case DRAROVEL_CSUnitsType.gisCSUnitsTypeAreal:
								__tmp = _value / __obj.Factor;
								break;
							// Subunits of another type are skipped for areas, and for lengths only
							// linear subunits count, so a mixed list can hold both kinds.
							default:
								continue;
						}
					}
					else {
						switch (__obj.UnitsType) {
							case DRAROVEL_CSUnitsType.gisCSUnitsTypeLinear:
								__tmp = _value / __obj.Factor;
								break;
							default:
								continue;
						}
					}
					
					// The first subunit is kept even when its value is below 0.5, which gives
					// small values a unit. This only fires when index 0 itself passes the type
					// switch; if it was skipped, a first match below 0.5 breaks with __u still
					// null.
					if (__iter  == 0) {
						__val = __tmp;
						__u = __obj;
					}

					// Subunits must run from the smallest factor to the largest. The loop keeps
					// the last one whose value is still at least 0.5. For example, 1500 with
					// factors 0.001, 1, 1000 gives 1500000, 1500, 1.5, so the pick is the factor
					// 1000 unit with 1.5. Had the last value been 0.3, the factor 1 unit with 1500
					// would win.
					if (__tmp < 0.5) {
						break;
					}

					__val = __tmp;
					__u = __obj;
			    }

				// _value is written only when a subunit was picked; with the 9001 fallback the
				// caller gets its value back unconverted.
				if (__u != null) {
					_value = __val;
					result = __u;
				}
				else {
					result = LorlaRel.NDK.Units.GisCsBase.CSUnitsList().ByEPSG(9001);
				}
			}
			
			return result;
		}

		/// <summary>
		/// Unit symbol.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public System.String Symbol
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				System.String result;
				result = SymbolText;
				return result;
			}
		}

		/// <summary>
		/// Unit type.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public DRAROVEL_CSUnitsType UnitsType
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				DRAROVEL_CSUnitsType result;
				result = UnitsKind;
				return result;
			}
		}

		/// <summary>
		/// Unit factor to base units.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public System.Double Factor
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				System.Double result;
				result = FactorValue;
				return result;
			}
		}

		
		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		#pragma warning disable 1591
		public class UnitsFactory : DRAROVEL_CSAbstract.AbstractFactory
		{
			public static UnitsFactory Instance;
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public UnitsFactory() {
				Bootstrap.RuntimeInitializer.Initialize();
				// Each CreateUnit overload forwards to the constructor with the same parameters.
				FInstanceTypeHandle = typeof(
					DRAROVEL_CSUnits
				).TypeHandle;
				FClassParent = DRAROVEL_CSAbstract.AbstractFactory.Instance;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			static UnitsFactory() {
				Bootstrap.RuntimeInitializer.Initialize();
				Instance = new UnitsFactory();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DRAROVEL_CSUnits).TypeHandle);
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public virtual System.Object CreateUnit(
			) {
				System.Object result;
				result = new DRAROVEL_CSUnits(		
				);
				return result;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public virtual System.Object CreateUnit(
				[System.Runtime.InteropServices.InAttribute()]
				System.Int32 _epsg,
				[System.Runtime.InteropServices.InAttribute()]
				System.String _wkt,
				[System.Runtime.InteropServices.InAttribute()]
				System.String _symbol,
				[System.Runtime.InteropServices.InAttribute()]
				DRAROVEL_CSUnitsType _type,
				[System.Runtime.InteropServices.InAttribute()]
				System.Double _factor
			) {
				System.Object result;
				result = new DRAROVEL_CSUnits(
					_epsg,
					_wkt,
					_symbol,
					_type,
					_factor
				);
				return result;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public virtual System.Object CreateUnit(
				[System.Runtime.InteropServices.InAttribute()]
				System.Int32 _epsg,
				[System.Runtime.InteropServices.InAttribute()]
				System.String _wkt,
				params System.Int32[] _subunits
			) {
				System.Object result;
				result = new DRAROVEL_CSUnits(
					_epsg,
					_wkt,
					_subunits
				);
				return result;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public virtual System.Object CreateUnit(
				[System.Runtime.InteropServices.InAttribute()]
				System.Int32 _epsg,
				[System.Runtime.InteropServices.InAttribute()]
				System.String _wkt
			) {
				System.Object result;
				result = new DRAROVEL_CSUnits(
					_epsg,
					_wkt
				);
				return result;
			}
		}

		#pragma warning restore 1591
	}

	#endregion
}
