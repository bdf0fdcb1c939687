namespace Borland.Vcl.Units
{
	/// <summary>
	/// A polynomial evaluated with its positive and negative terms summed apart, and the same for
	/// its derivative (times X), so the caller can judge the cancellation between them.
	/// </summary>
	internal struct PolyEvaluation
	{
		public double PositiveSum;
		public double NegativeSum;
		public double PositiveDerivative;
		public double NegativeDerivative;
	}
}
