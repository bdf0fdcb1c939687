/*
 * Groups ten strings in a fixed field order and, when its static constructor runs, also runs the
 * static initialization of GisImportProject.
 */
namespace App.Imports {
	/// <summary>
	/// Sequential layout keeps the fields in declaration order with 8-byte packing.
	/// </summary>
	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 8)]
	internal struct StringBlock {
		public string FirstText;
		public string SecondText;
		public string ThirdText;
		public string FourthText;
		public string FifthText;
		public string SixthText;
		public string SeventhText;
		public string EighthText;
		public string NinthText;
		public string TenthText;
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static StringBlock() {
			// RunClassConstructor runs GisImportProject's static constructor only if it has not
			// already run.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisImportProject).TypeHandle);
		}
	}
}
