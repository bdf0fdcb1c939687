/*
 * Turns a service address in Path into a vector layer whose sublayers are the service's layers,
 * and paints each active sublayer by fetching its data for the visible area. setUp must run before
 * Draw: it creates and loads wfsFile, builds SubLayers, and sets the coordinate system and extent
 * that Draw and setCS read. useLayerList, foundLayerList and wfsFile belong to the layer and are
 * freed in doDestroy. ClassInfo2 holds a single shared Instance whose CreateInstance makes new
 * layers of this type.
 */
using System;
using System.Windows.Forms;
using Borland.Vcl;
using Borland.Delphi;
using LorlaRel.NDK.Units;
namespace LorlaRel.NDK
{
	[Borland.Delphi.TUnitName("LorlaRel.NDK.GisLayerWFS")]
	public class DRAROVEL_LayerWFS : DRAROVEL_LayerVector
	{
		/// <summary>
		/// Optional name filter for sublayers; setUp replaces its contents with the service's
		/// predefined layers when there are any.
		/// </summary>
		internal Borland.Vcl.TStringList useLayerList;
		/// <summary>
		/// Copy of every layer name the service reported at the last setUp.
		/// </summary>
		internal Borland.Vcl.TStringList foundLayerList;
		/// <summary>
		/// Created by the first setUp and reused after that; setCS ignores changes until it exists,
		/// and Draw needs it.
		/// </summary>
		internal DRAROVEL_FileWFS wfsFile;
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override void setUp()
		{
			if(wfsFile==null)
			{
				wfsFile=new DRAROVEL_FileWFS(Viewer,this);
			}
			// The handler is passed on every setUp, so a handler changed between loads is used by
			// the next one.
			wfsFile.set_OnPassword(FOnPassword);
			// Any load failure becomes a wrong-URL error naming Path, with the original exception
			// kept in ExceptionObject.
			try
			{
				wfsFile.Load(Path);
			}
			catch(System.Exception excpt)
			{
				Borland.Delphi.Units.System.ExceptionObject=excpt;
				throw new EGIS_Exception(LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_SERVER_WRONGURL,Path,0);
			}
			// An empty predefined list leaves the caller's UseLayers as it was.
			if(wfsFile.PredefinedLayers.Count>0)
			{
				UseLayers.Assign(wfsFile.PredefinedLayers);
			}
			// The service can report an error as text without Load throwing, so non-empty text is
			// raised as a server error.
			if(Borland.Delphi.Units.System.CompareStrings(wfsFile.Error,"")!=0)
			{
				throw new EGIS_Exception(LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_SERVER_ERROR,wfsFile.Error,0);
			}
			try
			{
				base.setUp();
			}
			catch(System.Exception excpt)
			{
				Borland.Delphi.Units.System.ExceptionObject=excpt;
				throw new EGIS_Exception(LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_SERVER_ERROR,excpt.Message,0);
			}
			IncrementalPaint=false;
			if(SubLayers==null)
			{
				SubLayers=new Borland.Vcl.TObjectList();
			}
			// Sublayers follow the service's order, not the filter's: with service layers a,b,c
			// and filter c,a, sublayers a then c are added, and filter names the service lacks are
			// skipped.
			if(useLayerList.Count>0)
			{
				for(int i=0,last=wfsFile.AllLayers.Count-1;last>=i;++i)
				{
					if(useLayerList.IndexOf(wfsFile.AllLayers.get_Strings(i))>-1)
					{
						DRAROVEL_SubLayer oh=new DRAROVEL_SubLayer();
						oh.Name=wfsFile.AllLayers.get_Strings(i);
						oh.Caption=wfsFile.AllLayersTitles.get_Strings(i);
						oh.Viewer=Viewer;
						oh.ParentLayer=this;
						SubLayers.Add(oh);
					}
				}
			}
			else
			{
				// Without a filter every service layer is added and only index 0 is active; titles
				// are read at the same index as names.
				for(int i=0,last=wfsFile.AllLayers.Count-1;last>=i;++i)
				{
					DRAROVEL_SubLayer oh=new DRAROVEL_SubLayer();
					oh.Name=wfsFile.AllLayers.get_Strings(i);
					oh.Caption=wfsFile.AllLayersTitles.get_Strings(i);
					oh.Viewer=Viewer;
					oh.ParentLayer=this;
					oh.Active=i==0;
					SubLayers.Add(oh);
				}
			}
			foundLayerList.Assign(wfsFile.AllLayers);
			// The extent is the overlap of the service's extent for the chosen EPSG code and
			// PredefinedBox.
			SetCSByEPSG(wfsFile.GetCommonEPSG());
			FExtent=LorlaRel.NDK.Units.GisDefs.GisCommonExtent(wfsFile.GetCommonExtent(CS.EPSG),wfsFile.PredefinedBox);
			FFileInfo=Strings.ResourceStrings.ResolveString(585140);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override void setCS([System.Runtime.InteropServices.In]DRAROVEL_CSCoordinateSystem _value)
		{
			// A null system, one set before the service is read, or one whose EPSG code the
			// service does not verify, is ignored and the current system and extent stay unchanged.
			if(_value!=null)
			{
				int ehj=_value.EPSG;
				string gsh=System.Convert.ToString(ehj);
				// The EPSG code is checked as its decimal text, for example 4326 becomes "4326".
				if(wfsFile!=null&&wfsFile.VerifySRS(gsh))
				{
					base.setCS(_value);
					Extent=LorlaRel.NDK.Units.GisDefs.GisCommonExtent(wfsFile.GetCommonExtent(_value.EPSG),wfsFile.PredefinedBox);
				}
			}
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override void doDestroy()
		{
			// Each field is freed through a local passed by ref, then the local is stored back
			// into the field.
			object tmp_2=useLayerList;
			LorlaRel.NDK.Units.GisDefs.FreeObject(ref tmp_2);object tmp_3=foundLayerList;
			LorlaRel.NDK.Units.GisDefs.FreeObject(ref tmp_3);object tmp_4=wfsFile;
			LorlaRel.NDK.Units.GisDefs.FreeObject(ref tmp_4);wfsFile=tmp_4 as DRAROVEL_FileWFS;useLayerList=tmp_2 as Borland.Vcl.TStringList;foundLayerList=tmp_3 as Borland.Vcl.TStringList;base.doDestroy();
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public DRAROVEL_LayerWFS():base()
		{
			Bootstrap.RuntimeInitializer.Initialize();
			// The lists exist from construction, so UseLayers can be filled before setUp.
			FSubType|=DRAROVEL_LayerSubType.gisLayerSubTypePersistent;useLayerList=new Borland.Vcl.TStringList();foundLayerList=new Borland.Vcl.TStringList();
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override bool Draw()
		{
			bool result=false;
			for(int i=0,last=SubLayers.Count-1;last>=i;++i)
			{
				// Only active sublayers trigger a fetch.
				DRAROVEL_LayerAbstract kc=SubLayers[i] as DRAROVEL_LayerAbstract;
				if(kc.Active)
				{
					// The request covers only the visible area, unprojected and clipped to the
					// layer's Extent.
					DRAROVEL_Extent kfi=unprojectExtent(Viewer.VisibleExtent);
					DRAROVEL_Extent lfi=LorlaRel.NDK.Units.GisDefs.GisCommonExtent(kfi,Extent);
					DRAROVEL_LayerGML req=new DRAROVEL_LayerGML();
					try
					{
						// A temporary layer opens the fetched stream, then takes the viewer,
						// coordinate system and parameters before painting.
						req.Stream=wfsFile.GetLayerData(kc.Name,lfi,CS.EPSG);req.Open();req.Viewer=Viewer;req.CS=CS;req.ParamsList.Assign(ParamsList);req.Paint();
					}
					finally
					{
						// Freed even when fetching or painting throws; the exception then leaves
						// Draw.
						object tmp_20=req;LorlaRel.NDK.Units.GisDefs.FreeObject(ref tmp_20);req=tmp_20 as DRAROVEL_LayerGML;
					}
					// When this returns true the remaining sublayers are skipped, but Draw still
					// returns true.
					if(hourglassShake())
					{break;}
				}
			}
			result=true;
			return result;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override bool PreRecognize([System.Runtime.InteropServices.In]System.String _path,ref System.String _newPath)
		{
			bool result=false;
			// The base check must pass first; a missing parameter is compared as an empty string,
			// and the match ignores case because the value is uppercased.
			if(base.PreRecognize(_path,ref _newPath))
			{
				System.String gsh=LorlaRel.NDK.Units.GisDefs.URLGetParameterValue(_path,Strings.ResourceStrings.ResolveString(585210));
				System.String kfi;
				if(Borland.Delphi.Units.System.CompareStrings(gsh,null)!=0)
				{
					kfi = gsh.ToUpper();
				}
				else{
					kfi=@"";
				}
				result=Borland.Delphi.Units.System.CompareStrings(kfi,Strings.ResourceStrings.ResolveString(585228))==0;
			}
			else{
				result=false;
			}
			return result;
		}
		
		[System.ComponentModel.Browsable(false)]
		public Borland.Vcl.TStringList UseLayers{
		// Returns the live list, so changes made through it reach the next setUp.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get{
			return useLayerList;
		}
		}
		
		[System.ComponentModel.Browsable(false)]
		public Borland.Vcl.TStringList FoundLayers{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get{
			return foundLayerList;
		}
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static DRAROVEL_LayerWFS()
		{
			Bootstrap.RuntimeInitializer.Initialize();
			// Runs the unit's class constructor before the type is used.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisLayerWFS).TypeHandle);
		}
		
		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public class ClassInfo2 : DRAROVEL_LayerVector.LayerVectorClass
		{
			/// <summary>
			/// Set once by the static constructor below.
			/// </summary>
			public static DRAROVEL_LayerWFS.ClassInfo2 Instance;
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public ClassInfo2()
			{
				Bootstrap.RuntimeInitializer.Initialize();
				FInstanceTypeHandle=typeof(DRAROVEL_LayerWFS).TypeHandle;
				FClassParent=DRAROVEL_LayerVector.LayerVectorClass.Instance;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			static ClassInfo2()
			{
				Bootstrap.RuntimeInitializer.Initialize();
				Instance = new DRAROVEL_LayerWFS.ClassInfo2();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DRAROVEL_LayerWFS).TypeHandle);
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override object CreateInstance()
			{
				// Used through the class-info object to create layers without naming the type
				// directly.
				object a = new DRAROVEL_LayerWFS();
				return a;
			}
		}
	}
}
