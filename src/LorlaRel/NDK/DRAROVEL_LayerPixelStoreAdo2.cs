using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Web.UI;

using Borland.Delphi;
using LorlaRel.NDK;

namespace LorlaRel.NDK
{
	/// <summary>
	///   LorlaRel Editor Persitent Raster Layer ADO.NET - 2 Version.
	/// </summary>
	[TUnitName("LorlaRel.NDK.GisLayerPixelStoreAdo2")]
	public class DRAROVEL_LayerPixelStoreAdo2 : DRAROVEL_LayerPixelStoreAbstract2
	{
		/// <summary>
		///   Class name.
		/// </summary>
		[ComVisible(false)][CLSCompliant(false)] // class name
		public class StoreAdo2ClassInfo : DRAROVEL_LayerPixelStoreAbstract2.StoreAbstract2ClassInfo
		{
			// object instance
			/// <summary>
			///   Class name.
			/// </summary>
			public static StoreAdo2ClassInfo Instance397 = new StoreAdo2ClassInfo();

			/// <summary>
			///   Constructor
			/// </summary>
			public StoreAdo2ClassInfo()
				: base()
			{
				// Registers this factory for DRAROVEL_LayerPixelStoreAdo2 and chains it under the
				// abstract store factory Instance396, so parent lookups continue from there.
				FInstanceTypeHandle = typeof(DRAROVEL_LayerPixelStoreAdo2).TypeHandle;
				FClassParent = DRAROVEL_LayerPixelStoreAbstract2.StoreAbstract2ClassInfo.Instance396;
			}

			/// <summary>
			///   Create object instance.
			/// </summary>
			/// <returns>
			///   Object.
			/// </returns>
			public override object CreateInstance()
			{
				return new DRAROVEL_LayerPixelStoreAdo2();
			}
		}

		/// <summary>
		///   Create class instance.
		/// </summary>
		public DRAROVEL_LayerPixelStoreAdo2()
			: base()
		{
			// The ADO.NET store is created here so that FStore exists before setUp, Store
			// or PreRecognize use it.
			FStore = new DRAROVEL_FilePixelStoreAdo2();
		}

		/// <summary>
		///   Check if file is supported (is file headers are accepted).
		/// </summary>
		/// <param name="_path">
		///   path to the file
		/// </param>
		/// <param name="_newPath">
		///   modified path in respect to class requirements; same to _path is path was not modified
		/// </param>
		/// <returns>
		///   True if file is supported
		/// </returns>
		override public Boolean PreRecognize(String                 _path,
											 ref String             _newPath
											 )
		{

			// The store alone decides recognition, and _newPath is passed back as received.
			return Store.Prerecognize( _path );
		}
	}
}
