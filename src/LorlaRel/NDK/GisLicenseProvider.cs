  /*
   * Returns a license for a control type. In design mode it first disables the session's reminder
   * timer and detaches its tick handler, then tries to build a native license. At run time it
   * returns a trial license. A nested factory singleton creates provider instances.
   */
  using System;
  using System.ComponentModel;
  using System.Runtime.InteropServices;

  using Borland.Delphi;


namespace LorlaRel.NDK
{
  /// <summary>
  ///   License provider for control.
  /// </summary>
  [TUnitName("LorlaRel.NDK.GisBaseObject")]
  public class GisLicenseProvider : LicenseProvider  {
    public override License GetLicense(LicenseContext _context, Type _type, object _instance, bool _allowExceptions) {
      License license = null ;

      // The reminder timer is stopped before licensing, so it stays off even if the native license
      // fails.
      if ( _context.UsageMode == LicenseUsageMode.Designtime ){
        Units.GisBaseObject.Session.QuickTimer.Enabled = (false) ;
        Units.GisBaseObject.Session.QuickTimer.Tick    -= new EventHandler(Units.GisBaseObject.Session.ShowQuickReminder);
        try {
          license = new NativeLicensing.NativeLicense( _type );
        }
        catch ( Exception e ) {
          // An exception from the native license is recorded, then cleared, and the result is
          // null.
          Borland.Delphi.Units.System.ExceptionObject = e;
          license = null;
          Borland.Delphi.Units.System.ExceptionObject = null;
        }
      }
      else
      {
        license = new TrialLicensing.TrialLicense( _type );
      }
      return license;
    }

    static GisLicenseProvider()
    {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Units.GisBaseObject).TypeHandle);
    }

  [CLSCompliant( false )]
  [ComVisible( false )]
     public class LicenseProviderFactory : Borland.Delphi.ComponentClassType
     {
      public static GisLicenseProvider.LicenseProviderFactory Instance;
      static LicenseProviderFactory()
      {
        // The singleton is set before the provider's class constructor is forced.
        Instance = new GisLicenseProvider.LicenseProviderFactory(); 
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisLicenseProvider).TypeHandle);
      }
      public LicenseProviderFactory()
      {
        FInstanceTypeHandle = typeof(GisLicenseProvider).TypeHandle;
      }
	        #region Public methods
        public virtual object Create()
        {
           return new GisLicenseProvider();
        }
		#endregion
      }
    }
 }
//==================================== END OF FILE ====================================
