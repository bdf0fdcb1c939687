using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace LorlaRel.NDK
{
	/// <summary>
	/// Dialog that lets the user pick or define a coordinate system: the setup dialog, with the
	/// chosen system read back as CoordinateSystem after Execute.
	/// </summary>
	[Borland.Delphi.TUnitName("LorlaRel.NDK.GisControlCSSystem")]
	public class DRAROVEL_ControlCSSystem : DRAROVEL_ControlCSSystemSetup
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public DRAROVEL_ControlCSSystem() : base()
		{
		}

		/// <summary>Coordinate system chosen in the dialog.</summary>
		[Browsable(false)]
		public DRAROVEL_CSCoordinateSystem CoordinateSystem
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return CS; }
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Free()
		{
			Borland.Delphi.TObjectHelper.Free(this);
		}
	}
}
