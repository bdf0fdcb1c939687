/*
 * Each class here has a static constructor that forces a fixed list of other types' class
 * constructors to run, in the order listed, and then calls an empty Initialize method. Two classes
 * also carry real logic. GisControlVarious.ConvertUnits converts a length between display units by
 * passing it through twips. GisControlLegendWinForm runs a layer-properties dialog and refreshes
 * the viewer and legend once it is confirmed. GisControlLegend holds one shared ThreadObject,
 * which its static constructor creates after registering the finalize handler that frees it.
 */
namespace LorlaRel.NDK.Units {
	using System.Runtime.CompilerServices;
	using System.Windows.Forms;
	using Borland.Delphi;
	
	/// <summary>
	/// Has no instance members: its only job is to set up the listed types when its static
	/// constructor runs, and to give callers InitializeFieldFactor as a way to trigger that.
	/// </summary>
	public sealed  class GisControlFieldFactorWinForm
	{
		private static class FieldFactorHolder
		{
			private static DRAROVEL_ControlFieldFactor frm;
		}
		
		/// <summary>
		/// The runtime runs a class constructor at most once per type. If a listed type's
		/// constructor is already running on the current thread, RunClassConstructor returns at
		/// once. That type's static fields may then still be incomplete when the next line runs.
		/// </summary>
		static GisControlFieldFactorWinForm()
		{
			// While this constructor is running, asking the runtime to run it again returns
			// immediately, so this call cannot recurse.
			RuntimeHelpers.RunClassConstructor(typeof(GisControlFieldFactorWinForm).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(GisDefs).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(GisCsBase).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(GisControlVarious).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Math).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(GisResource).TypeHandle);
			// Runs only after every listed type has been initialized or has already started
			// initializing.
			InitializeFieldFactor();
		}
	
		/// <summary>
		/// Has an empty body. Calling any static method of this class runs the static constructor
		/// first, so a call here is an explicit way to force the initialization above.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
	public static void InitializeFieldFactor()
	{
	}	
	}
	
	public sealed  class GisControlVarious
	{
		private static class VariousHolder
		{
			private static DRAROVEL_SpinEditUnits units;
			private static DRAROVEL_SpinEditMode mode;
			private static DRAROVEL_UpDown upDown;
			private static DRAROVEL_TextBox textBox;
			private static DRAROVEL_SpinEdit spinEdit;
			private static DRAROVEL_StringGrid stringGrid;
			private static DRAROVEL_DataGridROnlyColumn readOnlyColumn;
			private static DRAROVEL_DataGridEditColumn editColumn;
			private static DRAROVEL_FieldButton fieldButton;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
	static GisControlVarious()
	{
			RuntimeHelpers.RunClassConstructor(typeof(GisControlVarious).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Interop.NativeMethods).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(GisDefs).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(GisCsBase).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(GisParams).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(GisControlAttributes).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(GisControlFieldFactorWinForm).TypeHandle);
			InitializeVarious();
		}
	
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double ConvertUnits(double _value, DRAROVEL_SpinEditUnits _srcUnits, DRAROVEL_SpinEditUnits _dstUnits)
	{
		double Result = 0;
		// The pixel density is fixed at 96 per inch and does not come from any device.
		int px = 96; // pixels 
		// First stage: after this switch, Result holds the length in twips.
		switch(_srcUnits)
		{
			case DRAROVEL_SpinEditUnits.spinPX:
				Result = _value*1440/px; // 96 px = 1 in
				break;
			case DRAROVEL_SpinEditUnits.spinMM:
				Result = _value*1440/2.54/10; // 2.54 = 1 in ; 10 = 1 cm
				break;
			case DRAROVEL_SpinEditUnits.spinMScales:
				// Same as the millimetre case, multiplied by a further 1000. So 1 spinMScales unit
				// equals 1000 spinMM units, or about 56692.9 twips.
				Result = _value*1440/2.54/10*1000; // 2.54 = 1 in ; 10 = 1 cm
				break;
			case DRAROVEL_SpinEditUnits.spinIN:
				Result = _value*1440; // 1440 = 1 in 
				break;
			case DRAROVEL_SpinEditUnits.spinPT:
				Result = _value*1440/72; // 72 Pt = 1 in 
				break;
			case DRAROVEL_SpinEditUnits.spinTWIPS:
			// Any value not matched above is treated as twips and passed through unchanged.
			default:
				Result = _value; // twips
				break;
		}
		
		// Second stage: each case undoes the matching source-side factor. For example, 1440 twips
		// becomes 72 pt or 96 px.
		switch(_dstUnits)
		{
			case DRAROVEL_SpinEditUnits.spinPX:
				Result = Result/1440*px; // 96 px = 1 in
				break;
			case DRAROVEL_SpinEditUnits.spinMM:
				Result = Result/1440*2.54*10; // 2.54 = 1 in ; 10 = 1 cm
				break;
			case DRAROVEL_SpinEditUnits.spinMScales:
				Result = Result/1440*2.54*10/1000; // 2.54 = 1 in ; 10 = 1 cm
				break;
			case DRAROVEL_SpinEditUnits.spinIN:
				Result = Result/1440; // 1440 = 1 in 
				break;
			case DRAROVEL_SpinEditUnits.spinPT:
				Result = Result/1440*72; // 72 Pt = 1 in 
				break;
			case DRAROVEL_SpinEditUnits.spinTWIPS:
			default:
				// Twips, and any unmatched target value, return the intermediate value unchanged.
				break;
		}
		
		return Result;
	}	
	
		[MethodImpl(MethodImplOptions.NoInlining)]
	public static void InitializeVarious()
	{
	}	
	}
	
	public sealed  class GisControlLegendFNTWinForm
	{
		private static class LegendFntHolder
		{
			private static DRAROVEL_ControlLegendFNT frm;
		}
		
		static GisControlLegendFNTWinForm()
		{
			RuntimeHelpers.RunClassConstructor(typeof(GisControlLegendFNTWinForm).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Interop.NativeMethods).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Contnrs).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(GisDefs).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(GisSymbol).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(GisResource).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(GisParams).TypeHandle);
			InitializeLegendFnt();
		}
	
		[MethodImpl(MethodImplOptions.NoInlining)]
	public static void InitializeLegendFnt()
	{
	}	
	}
	
	/// <summary>
	/// Has no instance members: its static constructor sets up the listed types, and
	/// InitializeLegendSym triggers it.
	/// </summary>
	public sealed  class GisControlLegendSYMWinForm
	{
		private static class LegendSymHolder
		{
			private static DRAROVEL_ControlLegendSYM frm;
		}
		
		static GisControlLegendSYMWinForm()
		{
			RuntimeHelpers.RunClassConstructor(typeof(GisControlLegendSYMWinForm).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(GisDefs).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(GisLayerVector).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(GisSymbol).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(GisViewerWnd).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(GisResource).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(GisControlLegendFNTWinForm).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(GisViewer).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(GisParams).TypeHandle);
			InitializeLegendSym();
		}
	
		[MethodImpl(MethodImplOptions.NoInlining)]
	public static void InitializeLegendSym()
	{
	}	
	}
	
	/// <summary>
	/// Sets up a short list of types in its static constructor; InitializeLegendBmp is the trigger.
	/// </summary>
	public sealed  class GisControlLegendBMPWinForm
	{
		private static class LegendBmpHolder
		{
			private static DRAROVEL_ControlLegendBMP frm;
		}
		
		static GisControlLegendBMPWinForm()
		{
			RuntimeHelpers.RunClassConstructor(typeof(GisControlLegendBMPWinForm).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(GisDefs).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(GisResource).TypeHandle);
			InitializeLegendBmp();
		}
	
		[MethodImpl(MethodImplOptions.NoInlining)]
	public static void InitializeLegendBmp()
	{
	}	
	}
	
	/// <summary>
	/// Its static constructor lists GisControlLegendWinForm, whose constructor in turn lists this
	/// class, so the two form an initialization cycle.
	/// </summary>
	public sealed  class GisControlLegendVectorWizWFrm
	{
		private static class LegendVectorWizHolder
		{
			private static DRAROVEL_ControlLegendVectorWiz frm;
		}
		
		static GisControlLegendVectorWizWFrm()
		{
			RuntimeHelpers.RunClassConstructor(typeof(GisControlLegendVectorWizWFrm).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(GisDefs).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(GisResource).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(GisSqlQuery).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(GisLayerVector).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(GisParams).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(GisControlVarious).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(GisControlLegendWinForm).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(GisViewer).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Db).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ADOInt).TypeHandle);
			InitializeLegendVectorWiz();
		}
	
		[MethodImpl(MethodImplOptions.NoInlining)]
	public static void InitializeLegendVectorWiz()
	{
	}	
	}
	
	/// <summary>
	/// Like the vector wizard class, it depends on GisControlLegendWinForm, which lists it back.
	/// </summary>
	public sealed  class GisControlLegendGridWizWFrm
	{
		private static class LegendGridWizHolder
		{
			private static DRAROVEL_ControlLegendGridWiz frm;
		}
			
		static GisControlLegendGridWizWFrm()
		{
			RuntimeHelpers.RunClassConstructor(typeof(GisControlLegendGridWizWFrm).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(GisDefs).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(GisResource).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(GisSqlQuery).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(GisLayerPixel).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(GisParams).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(GisControlVarious).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(GisControlLegendWinForm).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
			InitializeLegendGridWiz();
		}
				[MethodImpl(MethodImplOptions.NoInlining)]
	public static void InitializeLegendGridWiz()
	{
	}	
	}
	
	/// <summary>
	/// GisControlCsSystemSetupWinForm and GisControlCSSystemWinForm both list this class, so it is
	/// normally initialized through one of them.
	/// </summary>
	public sealed  class GisControlCsHelper
	{
		private static class CsHelperHolder
		{
			private static DRAROVEL_CSAbstractListHelper frm;
		}
			
        static GisControlCsHelper()
		{
			RuntimeHelpers.RunClassConstructor(typeof(GisControlCsHelper).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(GisDefs).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(GisCsBase).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(GisCsProjections).TypeHandle);
			InitializeCsHelper();
        }
		
		[MethodImpl(MethodImplOptions.NoInlining)]
	public static void InitializeCsHelper()
	{
	}	
	}
	
	/// <summary>
	/// Listed by GisControlCSSystemWinForm, so it is set up before that class's Initialize method
	/// runs.
	/// </summary>
	public sealed  class GisControlCsSystemSetupWinForm
	{
		
		private static class CsSystemSetupHolder
		{
			private static DRAROVEL_ControlCSSystemSetup frm;	
		}
		
        static GisControlCsSystemSetupWinForm()
		{
			RuntimeHelpers.RunClassConstructor(typeof(GisControlCsSystemSetupWinForm).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Math).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(GisDefs).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(GisControlCsHelper).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(GisCsSystems).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(GisCsProjections).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(GisResource).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(GisCsBase).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(GisCsFactory).TypeHandle);
			InitializeCsSystemSetup();
		}
	
		[MethodImpl(MethodImplOptions.NoInlining)]
	public static void InitializeCsSystemSetup()
	{
	}	

	}

	/// <summary>
	/// Depends on GisControlCsSystemSetupWinForm, which also initializes GisControlCsHelper.
	/// </summary>
	public sealed  class GisControlCSSystemWinForm
	{
		private static class CsSystemHolder
		{
			private static DRAROVEL_ControlCSSystem frm;	
		}
		static GisControlCSSystemWinForm()
		{
			RuntimeHelpers.RunClassConstructor(typeof(GisControlCSSystemWinForm).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(GisDefs).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(GisControlCsHelper).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(GisCsSystems).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(GisResource).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(GisCsFactory).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(GisControlCsSystemSetupWinForm).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(GisCsBase).TypeHandle);
			InitializeCsSystem();
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
	public static void InitializeCsSystem()
	{
			
	}	
	}
	
	/// <summary>
	/// Besides its initialization duty, provides label cleanup and the layer-properties dialog
	/// entry point.
	/// </summary>
	public sealed  class GisControlLegendWinForm
	{
		private static class LegendFormHolder
		{
			private static DRAROVEL_ControlLegendForm frm;
		}
		
		/// <summary>
		/// Has the longest dependency list in this set. It includes GisControlLegend, which lists
		/// this class back, and the legend and coordinate-system form classes, several of which
		/// list this class too.
		/// </summary>
		static GisControlLegendWinForm()
		{
			RuntimeHelpers.RunClassConstructor(typeof(GisControlLegendWinForm).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Math).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(GisDefs).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(GisViewer).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(GisViewerWnd).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(GisViewerBmp).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(GisLayerVector).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(GisLayerPixel).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(GisGDI).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(GisParams).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(GisControlVarious).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(GisSymbol).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(GisControlLegend).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(GisSqlQuery).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(GisResource).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(GisControlLegendSYMWinForm).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(GisControlLegendBMPWinForm).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(GisControlLegendVectorWizWFrm).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(GisControlLegendGridWizWFrm).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(GisControlCSSystemWinForm).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(GisCsBase).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Db).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ADOInt).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(GisLabelsArea).TypeHandle);
			InitializeLegendForm();
		}
	
	
		[MethodImpl(MethodImplOptions.NoInlining)]
	public static string PrepareLabel(      string _label)
		{
			int pos;
			string Result;

			pos = _label.IndexOf( '&') ;	// remove amperand
			if( pos != -1 )
				Result = _label.Remove( pos, 1 ) ;
			else
				Result = _label ;

			return Result ;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
	public static DialogResult GisShowLayerProperties(DRAROVEL_LayerAbstract _layer, DRAROVEL_ControlLegend _legend, DRAROVEL_HelpEvent _onhelp)
		{
			 DialogResult Result;
			DRAROVEL_ControlLegendForm frm = new DRAROVEL_ControlLegendForm();
			try {
                Result = frm.Execute(_layer, _legend, _onhelp);
				// Processes pending window messages before the refresh calls below run.
				Application.DoEvents();
				if(Result == DialogResult.OK)
				{
					// _layer is dereferenced here only on OK, but the layer is also passed to
					// Execute in every case.
					_layer.Viewer.Update(); 
					// The legend is optional: with null, only the viewer is updated.
					if(_legend != null)
						_legend.Update();
				}
            }
            finally {
                // Runs on both normal return and exception, so the form is always released. An
                // exception from Execute or from the updates still propagates to the caller.
                TObjectHelper.Free(frm);
            }


			return Result;

		}
	
		[MethodImpl(MethodImplOptions.NoInlining)]
	public static void InitializeLegendForm()
	{
	}	
	}
	
	/// <summary>
	/// Owns the shared ThreadObject, which lives from this class's static initialization until the
	/// finalize handler runs.
	/// </summary>
	public sealed  class GisControlLegend
	{
		
		/// <summary>
		/// Set by CreateThreadObject and released by Finalization. Internal, so other code in the
		/// assembly can read or replace it.
		/// </summary>
		internal static DRAROVEL_ThreadClass ThreadObject;
		
		private static class LegendHolder
		{
			private static DRAROVEL_ControlLegendOptions options;
			private static DRAROVEL_ControlLegendMode mode;
			private static DRAROVEL_ControlLegend legend;
		}
		
		/// <summary>
		/// Its dependencies include GisControlLegendWinForm, which lists this class back, so they
		/// initialize as a cycle.
		/// </summary>
		static GisControlLegend()
		{
			RuntimeHelpers.RunClassConstructor(typeof(GisControlLegend).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Interop.NativeMethods).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Math).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.WinUtils).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Types).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(GisBaseObject).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(GisDefs).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(GisViewer).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(GisViewerWMF).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(GisLayerVector).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(GisLayerPixel).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(GisGDI).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(GisParams).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(GisPrinters).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(GisControlLegendWinForm).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(GisResource).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Contnrs).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(GisHierarchy).TypeHandle);
			// Registers the handler before the object is created, so the handler is in place by
			// the time the field is first assigned.
			Borland.Delphi.Units.System.AddFinalizeHandler(new _FinalizeHandler(Finalization));
			CreateThreadObject();
		}		
		[MethodImpl(MethodImplOptions.NoInlining)]
        public static void Finalization()	
        {
			// FreeObject takes its argument by ref as object, so the field is copied to an object
			// local and written back afterwards. The "as" cast yields null if the returned value
			// is not a DRAROVEL_ThreadClass.
			object tmp___0 = ThreadObject;
			GisDefs.FreeObject(ref tmp___0);
			// Writes back what FreeObject left in the reference, so ThreadObject ends up null
			// whenever that value is null or not a DRAROVEL_ThreadClass.
			ThreadObject = tmp___0 as DRAROVEL_ThreadClass;
        }
		
		[MethodImpl(MethodImplOptions.NoInlining)]
	public static void CreateThreadObject()
		{
			ThreadObject = new DRAROVEL_ThreadClass();
		}	
	}
}
