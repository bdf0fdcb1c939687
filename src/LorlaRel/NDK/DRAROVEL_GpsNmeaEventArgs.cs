/*
 * Carries one NMEA sentence's name, its data items and a flag for whether the standard parser
 * produced them, as event data for an NMEA-data event. The constructor stores the three values in
 * internal fields, and read-only properties expose them. A nested factory, kept as a static
 * singleton, builds these objects on request. Touching either class first runs the class
 * constructor of another type: the event class triggers the GisGps unit, and the factory triggers
 * the event class.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.InteropServices;
using LorlaRel.NDK.Units;
#region -- USINGS Delphi ---------------------------------------------------

using Borland.Delphi;

#endregion -- USINGS ---------------------------------------------------------

namespace LorlaRel.NDK {
	/// <summary>
	///   Event for OnNmeaData event.
	/// </summary>
	[Borland.Delphi.TUnitName("LorlaRel.NDK.GisGps")]
	public class DRAROVEL_GpsNmeaEventArgs : EventArgs {
		#region Properties


        #region property Name
		/// <returns>
		///   		Nmea sentence name.
		///   </returns>
		/// <summary>
		///   Nmea sentence.
		///   </summary>
		[Browsable(false)]
		public string Name{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {return SentenceName;}
		}
		#endregion

        #region property Items
		/// <returns>
		///   		  List of nmea sentence data items.
		///   </returns>
		/// <summary>
		///   Nmea sentence.
		///   </summary>
		[Browsable(false)]
		public System.Collections.ArrayList Items{
			// Returns the same ArrayList reference given to the constructor, not a copy, so later
			// changes to that list show up here.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {return ParsedItems;}
		}
		#endregion

        #region property Parsed
		/// <returns>
		///   		If true, standard parser was used.
		///   </returns>
		/// <summary>
		///   Data parsed flag.
		///   </summary>
		[Browsable(false)]
		public bool Parsed{
			// True only when the creator passed true; nothing in this class checks the items
			// against it.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {return IsParsed;}
		}
		#endregion
		#endregion

		#region Constructors
		/// <summary>
		/// Creates a new instance of the DRAROVEL_GpsNmeaEventArgs.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]

		public DRAROVEL_GpsNmeaEventArgs(
			[System.Runtime.InteropServices.In]string _name,
			[System.Runtime.InteropServices.In]System.Collections.ArrayList _items,
			[System.Runtime.InteropServices.In]bool _parsed
		) { 
			// The values are stored as given with no checks, so a null name or null item list is
			// kept and later returned by the properties.
			SentenceName = _name; 
			ParsedItems = _items; 
			IsParsed = _parsed; 
		} 

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static DRAROVEL_GpsNmeaEventArgs() {
			// Makes sure the GisGps unit's static initialisation has run before this class is
			// used; RunClassConstructor does nothing if it already ran.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisGps).TypeHandle);
		}

		#endregion Constructors

		#region Fields
		/// <summary>
		/// These fields are internal, so code in the same assembly can change them after
		/// construction, while the public properties only read them.
		/// </summary>
		internal string SentenceName;
		internal System.Collections.ArrayList ParsedItems;
		internal bool IsParsed;
		#endregion Fields

		#region protected

		[System.CLSCompliant(false),
		System.Runtime.InteropServices.ComVisible(false)]
		public class GpsNmeaEventArgsFactory : Borland.Delphi.ComponentClassType {
			#region Singleton
			/// <summary>
			/// Assigned in the static constructor below.
			/// </summary>
			public static GpsNmeaEventArgsFactory Instance;
			#endregion

			#region ctor
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public GpsNmeaEventArgsFactory() {
				// Records which type this factory describes, in the FInstanceTypeHandle member
				// inherited from ComponentClassType.
				this.FInstanceTypeHandle = typeof(DRAROVEL_GpsNmeaEventArgs).TypeHandle;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			static GpsNmeaEventArgsFactory() {
				Instance = new GpsNmeaEventArgsFactory();
				// Instance is set first, and then the event class's static constructor runs, which
				// in turn initialises GisGps.
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DRAROVEL_GpsNmeaEventArgs).TypeHandle);
			}
			#endregion

			#region methods injection
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]

			public virtual object CreateEventArgs(
				[System.Runtime.InteropServices.In]string _name,
				[System.Runtime.InteropServices.In]System.Collections.ArrayList _items,
				[System.Runtime.InteropServices.In]bool _parsed
			) {
				// Each call builds a new object from the arguments as given; being virtual, a
				// subclass may return something else.
				return new DRAROVEL_GpsNmeaEventArgs(_name, _items, _parsed);
			}
			#endregion
		} // class GpsNmeaEventArgsFactory

		#endregion

	}

}
