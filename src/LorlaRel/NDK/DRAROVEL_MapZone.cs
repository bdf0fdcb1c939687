using System;
using System.Runtime.InteropServices;

namespace LorlaRel.NDK
{
	/// <summary>
	/// A closed range of integer values, Start..Stop.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct DRAROVEL_Zone
	{
		public int Start;
		public int Stop;
	}

	/// <summary>
	/// One colour map zone of a pixel layer: input channel values X.Start..X.Stop are mapped onto
	/// the output ramp Y.Start..Y.Stop.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct DRAROVEL_MapZone
	{
		public DRAROVEL_Zone X;
		public DRAROVEL_Zone Y;
	}

	/// <summary>
	/// One altitude zone of a grid layer, parsed from an AltitudeMapZones entry
	/// "min,max,color[,legend]": grid values MinVal..MaxVal are drawn in Color.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct DRAROVEL_AltitudeZone
	{
		public double MinVal;
		public double MaxVal;
		public Borland.Vcl.TColor Color;
		public string Legend;
	}
}
