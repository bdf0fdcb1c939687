/*
 * Groups byte, double and uint arrays with a label, channel, bounds, scale, origin, eight
 * Greek-named doubles and a units string in one value type.
 */
using System.Runtime.InteropServices;
using Borland.Delphi;

namespace App.SignalSamples {
	[StructLayout(LayoutKind.Auto)]
	internal struct SignalSamples2 {
		public byte[] RawBytes;
		public double[] Samples;
		public uint[] Indices;
		/// <summary>
		/// SampleCount is a separate field, so nothing here ties it to the length of Samples or
		/// Indices.
		/// </summary>
		public int SampleCount;
		public string Label;
		public int Channel;
		public double MinX;
		public double MinY;
		public double MaxX;
		public double MaxY;
		public double Scale;
		public double OriginX;
		public double OriginY;
		public double Alpha;
		public double Beta;
		public double Gamma;
		public double Delta;
		public double Epsilon;
		public double Zeta;
		public double Eta;
		public double Theta;
		public string Units;
	}
}
