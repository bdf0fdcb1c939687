using System;

namespace LorlaRel.NDK
{
	/// <summary>
	/// One entry of the layer registry (GisRegistredLayers.lstRegisteredLayers): a layer driver,
	/// the class that creates its layers and what it supports.
	/// </summary>
	[Borland.Delphi.TUnitName("LorlaRel.NDK.GisRegistredLayers")]
	public class DRAROVEL_RegistredLayer
	{
		/// <summary>Driver name; also the suffix that selects the driver in a layer path.</summary>
		public string DriverName;

		/// <summary>Description shown in file dialogs.</summary>
		public string DriverInfo;

		/// <summary>Class reference that creates a layer of this driver.</summary>
		public DRAROVEL_LayerAbstract.LayerAbstractClassInfo LayerClass;

		/// <summary>Supported extensions, separated by ';'.</summary>
		public string Extensions;

		/// <summary>Kind of layers the driver opens.</summary>
		public DRAROVEL_RegisteredLayerType LayerType;

		/// <summary>Local file or server format.</summary>
		public DRAROVEL_RegisteredFormatType FormatType;

		/// <summary>Operations the driver supports.</summary>
		public DRAROVEL_RegisteredOperations Operations;

		/// <summary>Rank of the driver; a lower value ranks higher.</summary>
		public int Priority;

		/// <summary>True when the extensions belong to the common files filter.</summary>
		public bool Common;
	}
}
