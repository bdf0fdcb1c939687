namespace HintAnimationData
{
	/// <summary>
	/// The struct carries no instance data; it exists only to hold the static table.
	/// </summary>
	[global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 1, Size = 1)]
	internal struct AnimationFlagTable
	{
		internal static readonly int[] StyleFlags;
			
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static AnimationFlagTable()
		{
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Elrevia.Vcl.Units.Controls).TypeHandle);
			// The three entries are indexed by AnimationSide values 0 to 2.
			StyleFlags = new int[] {0x00000008, 0x00000004, 0x00080000};
		}
	}
}
