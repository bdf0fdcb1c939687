/*
 * Holds the vector symbology section of a parameter set: an optional SQL query plus six child
 * groups (render, line, area, marker, labels, chart). Each group is created on first access and
 * given this section as its Parent. Copying goes through AssignSource, which copies the groups and
 * then the base values. Loading and saving handle the base values first and then read every group
 * property in one fixed order, so both create all six groups. Dispose frees the query and every
 * group once, guarded by Disposed_. A nested metaclass registers the type and builds default
 * instances.
 */
#region Using directives
using System;
using System.Drawing.Drawing2D;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.ComponentModel;
using Borland.Delphi.Units;
using Borland.Delphi;
using LorlaRel.NDK.Units;
#endregion

namespace LorlaRel.NDK
{
	using GisParams = LorlaRel.NDK.Units.GisParams;
	/// <summary>
	/// <para>Parameters section with vector symbology definition.</para>
	/// </summary>
	[TUnitName("LorlaRel.NDK.GisParams")]
	public class DRAROVEL_ParamsSectionVector : DRAROVEL_ParamsSection, System.IDisposable {
		#region creator
		
		/// <summary>
		/// Backing field for Query; it stays null until a non-empty query is set, and getQuery
		/// reports an empty string while it is null.
		/// </summary>
		internal DRAROVEL_SqlQuery sqlQuery;
		/// <summary>
		/// Each group field below stays null until its getter first runs; the getter then creates
		/// the group with Parent set to this section and reuses it afterwards.
		/// </summary>
		internal DRAROVEL_ParamsRender renderParams;
		internal DRAROVEL_ParamsLine lineParams;
		internal DRAROVEL_ParamsArea areaParams;
		internal DRAROVEL_ParamsMarker markerParams;
		internal DRAROVEL_ParamsLabel labelParams;
		internal DRAROVEL_ParamsChart chartParams;
		/// <summary>
		/// Set once Dispose has released the owned objects, so later Dispose calls skip the
		/// release.
		/// </summary>
		protected internal bool Disposed_;
		#region properties set/get methods

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal string getQuery() {
			
			string result;
			// A missing query object reads as an empty string instead of null.
			if (sqlQuery != null) {
				result = sqlQuery.Query;
			}
			else {
				result = "";
			}
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal void setQuery(
			[In] string _value
		)
		{
			// The query is rebuilt only when none exists or CompareStrings reports a difference;
			// setting "a" over an existing "a" compares as 0 and leaves the prepared query as it
			// is, without calling Touch.
			if ((sqlQuery == null) || Borland.Delphi.Units.System.CompareStrings(sqlQuery.Query, _value) != 0) {
				
				object obj = sqlQuery;
				// The old query object is released first, and the field is then reassigned from
				// whatever FreeObject leaves in the reference.
				LorlaRel.NDK.Units.GisDefs.FreeObject(ref obj);
				sqlQuery = obj as LorlaRel.NDK.DRAROVEL_SqlQuery;
				// An empty value stops here, so clearing the query releases the old object without
				// creating a new one and without calling Touch.
				if (!LorlaRel.NDK.Units.GisDefs.IsStringEmpty(_value))  {
					
					sqlQuery = new DRAROVEL_SqlQuery();
					sqlQuery.Prepare(_value);
					
					// Touch runs only after Prepare has been called on the new query object.
					Touch();
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal DRAROVEL_ParamsRender getRender() {
			
			// Render and the other group getters below always hand back a group object, creating
			// it on first use, so callers need no null check.
			if (renderParams == null) {
				renderParams = new DRAROVEL_ParamsRender();
				renderParams.Parent = this;
			}
			return renderParams;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal DRAROVEL_ParamsLine getLine() {
			
			if (lineParams == null) {
				lineParams = new DRAROVEL_ParamsLine();
				lineParams.Parent = this;
			}
			return lineParams;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal DRAROVEL_ParamsArea getArea() {
			
			if (areaParams == null) {
				areaParams = new DRAROVEL_ParamsArea();
				areaParams.Parent = this;
			}
			return areaParams;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal DRAROVEL_ParamsMarker getMarker() {
			
			if (markerParams == null) {
				markerParams = new DRAROVEL_ParamsMarker();
				markerParams.Parent = this;
			}
			return markerParams;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal DRAROVEL_ParamsLabel getLabels() {
			
			if (labelParams == null) {
				labelParams = new DRAROVEL_ParamsLabel();
				labelParams.Parent = this;
			}
			return labelParams;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal DRAROVEL_ParamsChart getChart() {
			
			if (chartParams == null) {
				chartParams = new DRAROVEL_ParamsChart();
				chartParams.Parent = this;
			}
			return chartParams;
		}
		#endregion properties set/get methods
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void AssignSource(
			System.MarshalByRefObject _source
		)
		 {
			
			System.MarshalByRefObject tmpSrc;
			// A null source is replaced by a freshly built default section, so assigning null
			// copies default values into this one.
			if (_source == null) {
				tmpSrc = new DRAROVEL_ParamsSectionVector();
			} else {
				tmpSrc = _source;
			}
			try {
				
				if (tmpSrc is DRAROVEL_ParamsSectionVector)  {
				
					// Query and Render are copied only when the inherited shape reference is null;
					// Line, Area, Marker, Labels and Chart are copied in every case.
					if (shape == null)  {
						Query = (tmpSrc as DRAROVEL_ParamsSectionVector).Query;
						Render.assignInternal((tmpSrc as DRAROVEL_ParamsSectionVector).Render);
					}
					Line.assignInternal((tmpSrc as DRAROVEL_ParamsSectionVector).Line);
					Area.assignInternal((tmpSrc as DRAROVEL_ParamsSectionVector).Area);
					Marker.assignInternal((tmpSrc as DRAROVEL_ParamsSectionVector).Marker);
					Labels.assignInternal((tmpSrc as DRAROVEL_ParamsSectionVector).Labels);
					Chart.assignInternal((tmpSrc as DRAROVEL_ParamsSectionVector).Chart);
				}

				// Base values are copied last and for any source type, including sources that are
				// not vector sections.
				base.Assign(tmpSrc);
			} finally {
				// Only the temporary default built above is released; a source supplied by the
				// caller is left to the caller.
				if (!object.Equals(tmpSrc, _source)) {
					
					object obj = tmpSrc;
					LorlaRel.NDK.Units.GisDefs.FreeObject(ref obj);
					tmpSrc = obj as System.MarshalByRefObject;
				}
			}

		}
		#region methods
		
		/// <summary>
		/// <para>
		/// Create an instance.
		/// </para>
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public DRAROVEL_ParamsSectionVector (
		)
		{
			// All groups start null and are built by their getters on first access.
			sqlQuery = null;
			renderParams = null;
			lineParams = null;
			areaParams = null;
			markerParams = null;
			labelParams = null;
			chartParams = null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static DRAROVEL_ParamsSectionVector() {
			// Forces the GisParams unit's static initialization to run before this type is first
			// used.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisParams).TypeHandle);
		}

		/// <summary>
		/// <para>
		/// Dispose resources.
		/// </para>
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void Dispose (
		)
		{
			
			// The query and all six groups are released on the first call only; the flag makes
			// repeated calls do nothing.
			if (!Disposed_) {
				
				object queryObj = sqlQuery;
				LorlaRel.NDK.Units.GisDefs.FreeObject(ref queryObj);
				sqlQuery = queryObj as LorlaRel.NDK.DRAROVEL_SqlQuery;
				
				object renderObj = renderParams;
				LorlaRel.NDK.Units.GisDefs.FreeObject(ref renderObj);
				renderParams = renderObj as LorlaRel.NDK.DRAROVEL_ParamsRender;
				
				object lineObj = lineParams;
				LorlaRel.NDK.Units.GisDefs.FreeObject(ref lineObj);
				lineParams = lineObj as LorlaRel.NDK.DRAROVEL_ParamsLine;
				
				object areaObj = areaParams;
				LorlaRel.NDK.Units.GisDefs.FreeObject(ref areaObj);
				areaParams = areaObj as LorlaRel.NDK.DRAROVEL_ParamsArea;
				
				object markerObj = markerParams;
				LorlaRel.NDK.Units.GisDefs.FreeObject(ref markerObj);
				markerParams = markerObj as LorlaRel.NDK.DRAROVEL_ParamsMarker;
				
				object labelObj = labelParams;
				LorlaRel.NDK.Units.GisDefs.FreeObject(ref labelObj);
				labelParams = labelObj as LorlaRel.NDK.DRAROVEL_ParamsLabel;
				
				object chartObj = chartParams;
				LorlaRel.NDK.Units.GisDefs.FreeObject(ref chartObj);
				chartParams = chartObj as LorlaRel.NDK.DRAROVEL_ParamsChart;

				Disposed_ = true;
			}
				
		}
	
	
		/// <summary>
		/// <para>
		/// Copy the source into current object.
		/// </para>
		/// </summary>
		/// <param name="_source">
		/// <para>
		/// source object
		/// </para>
		/// </param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void Assign(
			System.MarshalByRefObject _source
		)
		 {
			
			// Reading Line here creates the line group if needed. When its ResolveCodePage returns
			// a section, the copy goes into that section instead of this one; otherwise this
			// section receives it.
			DRAROVEL_ParamsSectionVector tmpObj = Line.ResolveCodePage();
			if (tmpObj != null)  {
				tmpObj.AssignSource(_source);
			} else {
				AssignSource(_source);
			}
		}
		
		/// <summary>
		/// <para>
		/// Load section from INI file.
		/// </para>
		/// </summary>
		/// <param name="_ini">
		/// <para>
		/// DRAROVEL_Ini object where to read from
		/// </para>
		/// </param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void LoadFromIni(
			[In] DRAROVEL_Ini _ini
		)
		 {
			// Base values load first; the stored query is read with the current Query as the
			// default, so a missing key keeps the existing query.
			base.LoadFromIni(_ini);
			Query = _ini.ReadString(Strings.ResourceStrings.ResolveString(34870), Query);

			// Groups load in the same order SaveToIni writes them, and each getter creates its
			// group before the group loads.
			Render.LoadFromIni (_ini);
			Line.LoadFromIni   (_ini);
			Area.LoadFromIni   (_ini);
			Marker.LoadFromIni (_ini);
			Labels.LoadFromIni (_ini);
			Chart.LoadFromIni  (_ini);
		}
		
		/// <summary>
		/// <para>
		/// Save section to INI file.
		/// </para>
		/// </summary>
		/// <param name="_ini">
		/// <para>
		/// DRAROVEL_Ini object where to write to
		/// </para>
		/// </param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void SaveToIni(
			[In] DRAROVEL_Ini _ini
		)
		 {
			// Base values are written before the query and the groups.
			base.SaveToIni(_ini);
			_ini.WriteString(Strings.ResourceStrings.ResolveString(34884), Query, Strings.ResourceStrings.ResolveString(31));

			Render.SaveToIni (_ini);
			Line.SaveToIni   (_ini);
			Area.SaveToIni   (_ini);
			Marker.SaveToIni (_ini);
			Labels.SaveToIni (_ini);
			Chart.SaveToIni  (_ini);
				
		}
		#endregion
		#endregion

		#region properties set/get methods
		
		#region Query
		/// <summary>
		/// <para>
		/// SQL query statement.
		/// </para>
		/// </summary>
		[Browsable(false)]
		public string Query { [MethodImpl(MethodImplOptions.NoInlining)] get { return getQuery(); } [MethodImpl(MethodImplOptions.NoInlining)] set {  setQuery( value ) ; } }
		#endregion Query

		#region QueryObj
		/// <summary>
		/// <para>
		/// Returns DRAROVEL_SqlQuery instance.
		/// </para>
		/// </summary>
		[Browsable(false)]
		public DRAROVEL_SqlQuery QueryObj { [MethodImpl(MethodImplOptions.NoInlining)] get { return sqlQuery; } }
		#endregion QueryObj

		#region Render
		/// <summary>
		/// <para>
		/// Render section.
		/// </para>
		/// </summary>
		[Browsable(false)]
		public DRAROVEL_ParamsRender Render { [MethodImpl(MethodImplOptions.NoInlining)] get { return getRender(); } }
		#endregion Render

		#region Line
		/// <summary>
		/// <para>
		/// Line section.
		/// </para>
		/// </summary>
		[Browsable(false)]
		public DRAROVEL_ParamsLine Line { [MethodImpl(MethodImplOptions.NoInlining)] get { return getLine(); } }
		#endregion Line

		#region Area
		/// <summary>
		/// <para>
		/// Area section.
		/// </para>
		/// </summary>
		[Browsable(false)]
		public DRAROVEL_ParamsArea Area { [MethodImpl(MethodImplOptions.NoInlining)] get { return getArea(); } }
		#endregion Area

		#region Marker
		/// <summary>
		/// <para>
		/// Marker section.
		/// </para>
		/// </summary>
		[Browsable(false)]
		public DRAROVEL_ParamsMarker Marker { [MethodImpl(MethodImplOptions.NoInlining)] get { return getMarker(); } }
		#endregion Marker

		#region Labels
		/// <summary>
		/// <para>
		/// Labels section.
		/// </para>
		/// </summary>
		[Browsable(false)]
		public DRAROVEL_ParamsLabel Labels { [MethodImpl(MethodImplOptions.NoInlining)] get { return getLabels(); } }
		#endregion Labels

		#region Chart
		/// <summary>
		/// <para>Chart section.</para>
		/// </summary>
		[Browsable(false)]
		public DRAROVEL_ParamsChart Chart { [MethodImpl(MethodImplOptions.NoInlining)] get { return getChart(); } }
		#endregion Chart

		#endregion properties set/get methods

		#region Nested Classes
		/// <summary>
		/// Metaclass for the vector section: ClassInstance is its shared instance, FClassParent
		/// points to the base section's metaclass instance2, and CreateInstance returns a default
		/// section with no query and no groups created yet.
		/// </summary>
		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public class ParamsSectionVectorClass : DRAROVEL_ParamsSection.ParamsSectionMeta {
			public static ParamsSectionVectorClass ClassInstance = new ParamsSectionVectorClass()
			;
			[MethodImpl(MethodImplOptions.NoInlining)]
			public ParamsSectionVectorClass() : base() {
				FInstanceTypeHandle = typeof( DRAROVEL_ParamsSectionVector ).TypeHandle;
				FClassParent = DRAROVEL_ParamsSection.ParamsSectionMeta.instance2
				;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			static ParamsSectionVectorClass() {
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof( DRAROVEL_ParamsSectionVector ).TypeHandle);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			public override object CreateInstance(
			) {
				object result = new DRAROVEL_ParamsSectionVector() ;
				return result ;
			}
		}
		#endregion Nested Classes
	}
}
