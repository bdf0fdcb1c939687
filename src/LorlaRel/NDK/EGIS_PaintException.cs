using System;
using Borland.Delphi;

namespace LorlaRel.NDK
{
	/// <summary>
	/// An error raised while a layer was painted; LayerName names the layer and
	/// InnerException holds the error itself.
	/// </summary>
	[TUnitName("LorlaRel.NDK.GisDefs")]
	public class EGIS_PaintException : Exception
	{
		public EGIS_PaintException(string _layerName, Exception _exception)
			: base(_exception != null ? _exception.Message : "", _exception)
		{
			LayerName = _layerName;
		}

		/// <summary>
		/// Name of the layer being painted.
		/// </summary>
		public string LayerName { get; }
	}

	/// <summary>
	/// Arguments of the viewer's PaintException event.
	/// </summary>
	[TUnitName("LorlaRel.NDK.GisViewer")]
	public class DRAROVEL_PaintExceptionArgs : EventArgs
	{
		public DRAROVEL_PaintExceptionArgs(EGIS_PaintException _exception)
		{
			Exception = _exception;
		}

		/// <summary>
		/// The error, with the name of the layer it came from.
		/// </summary>
		public EGIS_PaintException Exception { get; }
	}
}
