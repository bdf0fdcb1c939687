using System;

namespace LorlaRel.NDK
{
	/// <summary>
	/// Small helpers shared by the file decoders.
	/// </summary>
	internal static class GisCommonFunctions
	{
		/// <summary>
		/// Returns _array resized to _length elements (a new array when _array is null); existing
		/// elements are kept, new ones are default, a negative length gives an empty array.
		/// </summary>
		public static T[] Fit<T>(T[] _array, int _length)
		{
			if (_length < 0)
				_length = 0;
			if (_array == null)
				return new T[_length];
			if (_array.Length != _length)
				Array.Resize(ref _array, _length);
			return _array;
		}
	}
}
