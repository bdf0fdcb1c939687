/*
 * @file DRAROVEL_LayerPixelSql2.pas
 * Persistent Raster Layer Base Class.
 */
using System;
using System.Runtime.InteropServices;
using System.Web.UI;

using Borland.Delphi;
using Borland.Vcl;

namespace LorlaRel.NDK
{
	/// <summary>
	///   Persistent Raster Layer Base Class.
	/// </summary>
	[TUnitName("LorlaRel.NDK.GisLayerPixelSql")]
	public abstract class DRAROVEL_LayerPixelSqlAbstract : DRAROVEL_LayerPixel
	{
		/// <summary>
		///   Class name.
		/// </summary>
		[ComVisible(false)][CLSCompliant(false)] // class name
		public class SqlAbstractClassInfo : DRAROVEL_LayerPixel.PixelLayerFactory
		{
			/// <summary>
			///   Class name.
			/// </summary>
			public static SqlAbstractClassInfo Instance391 = new SqlAbstractClassInfo();
			/// <summary>
			///   Constructor
			/// </summary>
			public SqlAbstractClassInfo()
				: base()
			{
				// Chains the SQL base factory under the pixel layer factory Instance382.
				FInstanceTypeHandle = typeof  (DRAROVEL_LayerPixelSqlAbstract).TypeHandle;
				FClassParent = DRAROVEL_LayerPixel.PixelLayerFactory.Instance382;
			}

			/// <summary>
			///   Create object instance.
			/// </summary>
			/// <returns>
			///   Object.
			/// </returns>
			public override object CreateInstance()
			{
				// This class is abstract, so its factory returns null. Only derived factories such
				// as Instance396 create layers.
				return null;
			}
		}

		/// <summary>
		///   Create class instance.
		/// </summary>
		public DRAROVEL_LayerPixelSqlAbstract()
			: base()
		{
		}

		/// <summary>
		///   Get list of available layers DRAROVEL_Strings
		/// </summary>
		/// <returns>
		///   TStrings containing virtual paths
		/// </returns>
		abstract public TStrings GetAvailableLayers() ;
	}
}
