/*
 * Holds one coordinate entry: a label and a longitude/latitude pair, kept beside the code and WKT
 * text that the base abstract class stores. It also has a nested factory that builds these
 * entries. The factory's static constructor creates its single shared instance and then forces the
 * entry class's static constructor. That one in turn forces GisLayerECW's, so touching the factory
 * sets up the whole chain.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using LorlaRel.NDK;

namespace Gis.CoordinateEntries
{
	using LorlaRel.NDK.Units;

	internal class CoordinateEntry : global::LorlaRel.NDK.DRAROVEL_CSAbstract
	{
		public string Label;
		public double Longitude;
		public double Latitude;
		/// <summary>
		/// The first two arguments go straight to the base constructor. Label and coordinates are
		/// stored here as given, with no range check, so any double, NaN included, is accepted.
		/// </summary>
		public CoordinateEntry([System.Runtime.InteropServices.In] int _epsg, [System.Runtime.InteropServices.In] string _wkt, [System.Runtime.InteropServices.In] string _label, [System.Runtime.InteropServices.In] double _longitude, [System.Runtime.InteropServices.In] double _latitude)
		  : base(_epsg, _wkt)
		{
			Label = _label;
			Longitude = _longitude;
			Latitude = _latitude;
		}

		static CoordinateEntry()
		{
			RuntimeHelpers.RunClassConstructor(typeof(GisLayerECW).TypeHandle);
		}

		[ComVisible(false)]
		[CLSCompliant(false)]
		public class CoordinateEntryFactory : global::LorlaRel.NDK.DRAROVEL_CSAbstract.AbstractFactory
		{

			/// <summary>
			/// The shared factory instance, assigned once by the static constructor below.
			/// </summary>
			public static global::Gis.CoordinateEntries.CoordinateEntry.CoordinateEntryFactory Instance257;
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public CoordinateEntryFactory()
				: base()
			{
				FInstanceTypeHandle = typeof(global::Gis.CoordinateEntries.CoordinateEntry).TypeHandle;
				// Makes the base abstract factory's shared instance the parent of this factory in
				// the factory chain.
				FClassParent = global::LorlaRel.NDK.DRAROVEL_CSAbstract.AbstractFactory.Instance;
			}

			static CoordinateEntryFactory()
			{
				Instance257 = new Gis.CoordinateEntries.CoordinateEntry.CoordinateEntryFactory();

				RuntimeHelpers.RunClassConstructor(typeof(global::Gis.CoordinateEntries.CoordinateEntry).TypeHandle);
			}

			/// <summary>
			/// Returns the new entry typed as object, so a caller needs a cast to reach Label,
			/// Longitude or Latitude.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public virtual object CreateInstance([System.Runtime.InteropServices.In] int _epsg, [System.Runtime.InteropServices.In] string _wkt, [System.Runtime.InteropServices.In] string _label, [System.Runtime.InteropServices.In] double _longitude, [System.Runtime.InteropServices.In] double _latitude)
			{
				object result = new Gis.CoordinateEntries.CoordinateEntry(_epsg, _wkt, _label, _longitude, _latitude);
				return result;
			}
		} // end of class CoordinateEntryFactory
	}
}
