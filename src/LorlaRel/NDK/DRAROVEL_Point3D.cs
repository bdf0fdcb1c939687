using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using LorlaRel.NDK;

namespace LorlaRel.NDK
{
	/// <summary>
	/// Coordinate in 3D
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 8)]
	public struct DRAROVEL_Point3D
	{
	/// <summary>
	/// Static constructor forces GisDefs' type initializer to run before this struct is first
	/// touched, so whatever it sets up is in place before any point is built.
	/// </summary>
	static DRAROVEL_Point3D(  )
	{
		RuntimeHelpers.RunClassConstructor( typeof( LorlaRel.NDK.Units.GisDefs ).TypeHandle );
	}

	/// <param name="_x">
	///   coordinate </param>
	/// <param name="_y">
	///   coordinate </param>
	public DRAROVEL_Point3D( [In] int _x, [In] int _y )
	{
		// Whole numbers widen to double exactly, since every int fits in a double without loss.
		X = _x;
		Y = _y;
		// C# requires every field of a struct to be assigned before the constructor returns, so Z
		// and M are set to zero explicitly.
		Z = 0d;
		M = 0d;
	}

		/// <param name="_x">
		///   coordinate </param>
		/// <param name="_y">
		///   coordinate </param>
		/// <param name="_z">
		///   coordinate </param>
	public DRAROVEL_Point3D( [In] int _x, [In] int _y, [In] int _z )
	{
		X = _x;
		Y = _y;
		Z = _z;
		M = 0d;
	}

		/// <param name="_x">
		///   coordinate </param>
		/// <param name="_y">
		///   coordinate </param>
		/// <param name="_z">
		///   coordinate </param>
		/// <param name="_m">
		///   Extra value </param>
	public DRAROVEL_Point3D( [In] int _x, [In] int _y, [In] int _z, [In] int _m )
	{
		X = _x;
		Y = _y;
		Z = _z;
		M = _m;
	}

		/// <param name="_x">
		///   coordinate </param>
		/// <param name="_y">
		///   coordinate </param>
	public DRAROVEL_Point3D( [In] double _x, [In] double _y )
	{
		X = _x;
		Y = _y;
		Z = 0d;
		M = 0d;
	}

		/// <param name="_x">
		///   coordinate </param>
		/// <param name="_y">
		///   coordinate </param>
		/// <param name="_z">
		///   coordinate </param>
	public DRAROVEL_Point3D( [In] double _x, [In] double _y, [In] double _z )
	{
		X = _x;
		Y = _y;
		Z = _z;
		M = 0d;
	}

		/// <param name="_x">
		///   coordinate </param>
		/// <param name="_y">
		///   coordinate </param>
		/// <param name="_z">
		///   coordinate </param>
		/// <param name="_m">
		///   Extra value </param>
	public DRAROVEL_Point3D( [In] double _x, [In] double _y, [In] double _z, [In] double _m )
	{
		// Fields stay in declaration order X, Y, Z, M with 8-byte packing; reordering them changes
		// the sequential layout.
		X = _x;
		Y = _y;
		Z = _z;
		M = _m;
	}

		/// <summary>
		///   x-axis coordinate
		/// </summary>
		public double X;
		/// <summary>
		///   y-axis coordinate
		/// </summary>
		public double Y;
		/// <summary>
		///   z-axis coordinate
		/// </summary>
		public double Z;
		/// <summary>
		///   additional coordinate
		/// </summary>
		public double M;
	}
}
