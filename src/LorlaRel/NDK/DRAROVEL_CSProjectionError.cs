namespace LorlaRel.NDK
{
	/// <summary>
	///   Named values of a projection's error code (DRAROVEL_CSProjAbstract.Error); 0 means no
	///   error.
	/// </summary>
	public static class DRAROVEL_CSProjectionError
	{
		/// <summary>
		///   A conversion failed: the point lies outside the range the formulas cover. The
		///   converted coordinates are 1.7e+308.
		/// </summary>
		public const int gisInternalError = 100;
	}
}
