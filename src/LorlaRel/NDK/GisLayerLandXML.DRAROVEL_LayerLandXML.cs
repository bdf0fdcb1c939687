/*
 * Provides a vector layer that reads LandXML files. A nested metaclass singleton lets code holding
 * only the class reference create layers. PreRecognize checks the file header for the format name,
 * and setUp does the actual load by handing the path and this layer to a LandXmlImport loader. The
 * layer is flagged as persistent and in-memory, and R-tree requests are ignored.
 */
namespace LorlaRel.NDK
{
	using System;
	using System.IO;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	using System.Web.UI;
	using System.Windows.Forms;
	using Borland.Delphi;
	using Borland.Vcl;

	[TUnitName("LorlaRel.NDK.GisLayerLandXML")]
	public class DRAROVEL_LayerLandXML : DRAROVEL_LayerVector
	{
		#region LayerLandXmlMetaclass

		[ComVisible(false)]
		[CLSCompliant(false)]
		public class LayerLandXmlMetaclass : DRAROVEL_LayerVector.LayerVectorClass
		{
			public new static LayerLandXmlMetaclass Instance;

			[MethodImpl(MethodImplOptions.NoInlining)]
			public LayerLandXmlMetaclass()
			{
				FInstanceTypeHandle = typeof(DRAROVEL_LayerLandXML).TypeHandle;
				FClassParent = DRAROVEL_LayerVector.LayerVectorClass.Instance;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			static LayerLandXmlMetaclass()
			{
				Instance = new LayerLandXmlMetaclass();
				// Building the singleton first and then forcing the layer's static constructor
				// makes sure the unit's own initialization has run before any instance is created
				// through this metaclass.
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DRAROVEL_LayerLandXML).TypeHandle);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override object CreateInstance()
			{
				object Result = new DRAROVEL_LayerLandXML();
				return Result;
			}
		}
		#endregion

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override void setUp()
		{
			base.setUp();

			// The busy message is only shown when a viewer is attached; its text is the read
			// resource formatted with the layer name.
			if (Viewer != null)
			{
				Viewer.BusyPrepare(this, Borland.Vcl.Units.SysUtils.Format(
					Units.GisResource.GIS_RS_BUSY_READ,
					new object[]{Name}));
			}
			try
			{
				{LandXmlImport.LandXmlLoader GisLayerLandXML;
				GisLayerLandXML = new LandXmlImport.LandXmlLoader();
				try
				{
					// The loader fills this layer directly from the file at Path.
					GisLayerLandXML.LoadFromFile(Path, this);
					}
				finally
				{object tmp2 = GisLayerLandXML;
					// FreeObject takes an object by ref, so the loader goes through a temporary
					// and is cast back; this runs even if loading throws.
					LorlaRel.NDK.Units.GisDefs.FreeObject(ref tmp2);
					GisLayerLandXML = tmp2 as LandXmlImport.LandXmlLoader; 
				}
				}
				// The file age is recorded only when the path names an existing file.
				if (LorlaRel.NDK.Units.GisDefs.SafeFileExists(Path))
				{
					FAge = LorlaRel.NDK.Units.GisDefs.GisFileAge(Path);
				}
				FFileInfo = "LandXML Format Files Version 1.0, 24 Jun 2007. \r\nFor more information please visit www.landxml.org2";
			}
			finally
			{
				if (Viewer != null)
					Viewer.BusyRelease(this);
				// Runs whether or not loading succeeded, so the layer never starts out marked as
				// modified.
				FIsModified = false;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override void setUseRTree(bool _value)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override void doDestroy()
		{
			base.doDestroy();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public DRAROVEL_LayerLandXML() 
		{
			// OR keeps any subtype bits set by base constructors and adds the persistent and
			// in-memory flags.
			FSubType = FSubType | LorlaRel.NDK.DRAROVEL_LayerSubType.gisLayerSubTypePersistent | LorlaRel.NDK.DRAROVEL_LayerSubType.gisLayerSubTypeInMemory;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool PreRecognize(string _path, ref string _newPath)
		{
			base.PreRecognize(_path, ref _newPath);
		
			DRAROVEL_BufferedFileStream fin ;
			bool found;
			int i ;
			byte[] B;
			object tmp;
		
			found = false;
		
			fin = new DRAROVEL_BufferedFileStream( _path, 
											DRAROVEL_StreamMode.gisStreamRead);
			try
			{
		
				B = new byte[512];
				// Only the first 512 bytes are examined.
				fin.Read(ref B, 512);
		
				i = 0;
		
				// Offsets 0 to 499 are tried, so the last compared byte is at 505, inside the
				// buffer. For example, a header with the name starting at offset 40 returns true;
				// one starting at offset 510 is not seen.
				do
				{
					if ((B[i] == 0x4C) && // L
						(B[i+1] == 0x61) && // a
						(B[i+2] == 0x6E) && // n
						(B[i+3] == 0x64) && // d
						(B[i+4] == 0x58) && // X
						(B[i+5] == 0x4D) && // M
						(B[i+6] == 0x4C)) // L
					{
						found = true;
		    
						break;
					}	
					++i ;
		    	
				}while (i < 500 );
			}
			finally
			{
				tmp = fin;
				LorlaRel.NDK.Units.GisDefs.FreeObject(ref tmp );
				fin = tmp as DRAROVEL_BufferedFileStream;
			}

			// The result comes only from this scan; the value returned by the base call is not
			// used.
			return found;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static DRAROVEL_LayerLandXML()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisLayerLandXML).TypeHandle);
		}
	}
}
