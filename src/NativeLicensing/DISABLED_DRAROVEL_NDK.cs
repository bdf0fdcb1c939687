/*
 * Implements component licensing for a Windows Forms panel control. The control's constructor
 * seeds two integrity fields from the tick count, copies them into shared static state on
 * GisBaseObject, and asks LicenseManager to validate it through the provider named in its
 * attribute. NativeLicense reads that shared state: it resolves native entry points from two
 * handles, passes a stamp through each entry it finds, and aborts unless the final stamp equals a
 * fixed constant. TrialLicense only switches on a session timer. Each class has a nested type-info
 * factory whose static constructor builds a singleton Instance and then forces the owning class's
 * static constructor, which in turn forces GisBaseObject's.
 */
namespace NativeLicensing {
  using System;
  using System.ComponentModel;
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;

  using LorlaRel.NDK;
  using LorlaRel.NDK.Units;
  using LicenseCore;

  using Borland.Vcl;
  using Borland.Delphi;

  /// <summary>
  /// A license whose construction succeeds only when a chain of native calls ends on an expected
  /// stamp; its key comes from the resource string table.
  /// </summary>
  internal class  NativeLicense
       : LicenseBase {
       

        /// <summary>
        /// Forces GisBaseObject's static constructor to run first, so the shared handles and state
        /// read by the instance constructor are set up before any NativeLicense is built.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        static NativeLicense(  )
        {
          System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor( typeof(GisBaseObject).TypeHandle );
        }
        
    /// <summary>
    /// Type-info object for NativeLicense; its Create builds a license for a given type, and its
    /// singleton Instance is set once by the static constructor below.
    /// </summary>
    [CLSCompliant(false)]
    [ComVisible(false)]
         public class NativeLicenseFactory : LicenseCore.LicenseBase.LicenseTypeInfo
    {
      /// <summary>
      /// Hides the base Instance, so code reaching Instance through this nested type gets the
      /// NativeLicense factory rather than the LicenseBase one.
      /// </summary>
      public static new NativeLicense.NativeLicenseFactory Instance              ;
      
      
      [MethodImpl( MethodImplOptions.NoInlining )]
      public NativeLicenseFactory(  )
      {
        base.FInstanceTypeHandle = typeof(NativeLicensing.NativeLicense).TypeHandle;
        // Reading the base Instance runs the LicenseTypeInfo static constructor if it has not run
        // yet, so the parent link is filled in from that singleton.
        base.FClassParent = LicenseCore.LicenseBase.LicenseTypeInfo.Instance;
      }


              
      
      [MethodImpl( MethodImplOptions.NoInlining )]
      static NativeLicenseFactory(  )
      {
        // The singleton is built first, then the outer class's static constructor is forced, so
        // first use of this factory also initialises NativeLicense and, through it, GisBaseObject.
        NativeLicensing.NativeLicense.NativeLicenseFactory.Instance = new NativeLicensing.NativeLicense.NativeLicenseFactory();
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor( typeof(NativeLicensing.NativeLicense)
                                                                                 .TypeHandle );
      }

            
      [MethodImpl( MethodImplOptions.NoInlining )]
      public virtual object Create(System.Type type)
      {
        // Each call builds a new license, which runs the full native check in its constructor and
        // can end with an abort exception instead of a result.
        NativeLicense license = new NativeLicense(type);
        return (object)license;
      }

    } ;
        
              
        /// <summary>
        /// Returns license key.
        /// </summary>
        public override string LicenseKey
        {
          [MethodImpl( MethodImplOptions.NoInlining )]
          get
          {
            string Result;
            // The key text is looked up in the resource string table by id on every read; nothing
            // is cached here.
            Result = Strings.ResourceStrings.ResolveString( 33146 );
            return Result;
          }
        }

        
        [MethodImpl( MethodImplOptions.NoInlining )]
        public NativeLicense( Type type )
        {
          LicensedType = type;
          // This block runs only when the secondary handle compares greater than 32; otherwise no
          // lookup happens and CheckForUpdate is not called.
          if ( THandleHelper.op_GreaterThan( GisBaseObject.GetSecondaryHandle( ), 32L ) )
          {
            // The resolved address is kept in a shared static field on GisBaseObject, and
            // CheckForUpdate runs only when the lookup returned a non-zero address.
            GisBaseObject.CachedHandleK = Interop.NativeMethods.GetProcAddress( GisBaseObject.GetSecondaryHandle( ), Strings.ResourceStrings.ResolveString( 32890 ) );
            if ( GisBaseObject.CachedHandleK != IntPtr.Zero )
            {
              GisBaseObject.CheckForUpdate( Strings.ResourceStrings.ResolveString( 32922 ), false );
            }
          }

          // The main handle feeds ten lookups, A through J. Each entry found is called with
          // LoadStateA, LoadStateB, the fixed 360000 value and the current LoadStamp, and its
          // result replaces LoadStamp. The order matters because each call receives the stamp left
          // by the one before; an entry that is not found leaves the stamp unchanged and passes it
          // on.
          if ( THandleHelper.op_GreaterThan( GisBaseObject.GetMainHandle(), 32L ) )
          {
            GisBaseObject.CachedHandleA = Interop.NativeMethods.GetProcAddress( GisBaseObject.GetMainHandle(), Strings.ResourceStrings.ResolveString( 32946 ) );
            if ( GisBaseObject.CachedHandleA != IntPtr.Zero )
            {
              // LoadStateA and LoadStateB are written by the control's parameterless constructor
              // before it calls LicenseManager.Validate; casting them back to uint restores the
              // original tick-count bits.
              GisBaseObject.LoadStamp = GisBaseObject.InvokeHandleA((System.UInt32) GisBaseObject.LoadStateA,
                                                                    (System.UInt32) GisBaseObject.LoadStateB,
                                                                    360000u, GisBaseObject.LoadStamp);
            }

            GisBaseObject.CachedHandleB = Interop.NativeMethods.GetProcAddress( GisBaseObject.GetMainHandle(), Strings.ResourceStrings.ResolveString( 32966 ) );
            if ( GisBaseObject.CachedHandleB != IntPtr.Zero )
            {
              GisBaseObject.LoadStamp = GisBaseObject.InvokeHandleB((System.UInt32) GisBaseObject.LoadStateA,
                                                                    (System.UInt32) GisBaseObject.LoadStateB,
                                                                    360000u, GisBaseObject.LoadStamp);
            }

            GisBaseObject.CachedHandleC = Interop.NativeMethods.GetProcAddress( GisBaseObject.GetMainHandle(), Strings.ResourceStrings.ResolveString( 32986 ) );
            if ( GisBaseObject.CachedHandleC != IntPtr.Zero )
            {
              GisBaseObject.LoadStamp = GisBaseObject.InvokeHandleC((System.UInt32) GisBaseObject.LoadStateA,
                                                                    (System.UInt32) GisBaseObject.LoadStateB,
                                                                    360000u, GisBaseObject.LoadStamp);
            }

            GisBaseObject.CachedHandleD = Interop.NativeMethods.GetProcAddress( GisBaseObject.GetMainHandle(), Strings.ResourceStrings.ResolveString( 33006 ) );
            if ( GisBaseObject.CachedHandleD != IntPtr.Zero )
            {
              GisBaseObject.LoadStamp = GisBaseObject.InvokeHandleD((System.UInt32) GisBaseObject.LoadStateA,
                                                                    (System.UInt32) GisBaseObject.LoadStateB,
                                                                    360000u, GisBaseObject.LoadStamp);
            }

            GisBaseObject.CachedHandleE = Interop.NativeMethods.GetProcAddress( GisBaseObject.GetMainHandle(), Strings.ResourceStrings.ResolveString( 33026 ) );
            if ( GisBaseObject.CachedHandleE != IntPtr.Zero )
            {
              GisBaseObject.LoadStamp = GisBaseObject.InvokeHandleE((System.UInt32) GisBaseObject.LoadStateA,
                                                                    (System.UInt32) GisBaseObject.LoadStateB,
                                                                    360000u, GisBaseObject.LoadStamp);
            }

            GisBaseObject.CachedHandleF = Interop.NativeMethods.GetProcAddress( GisBaseObject.GetMainHandle(), Strings.ResourceStrings.ResolveString( 33046 ) );
            if ( GisBaseObject.CachedHandleF != IntPtr.Zero )
            {
              GisBaseObject.LoadStamp = GisBaseObject.InvokeHandleF((System.UInt32) GisBaseObject.LoadStateA,
                                                                    (System.UInt32) GisBaseObject.LoadStateB,
                                                                    360000u, GisBaseObject.LoadStamp);
            }

            GisBaseObject.CachedHandleG = Interop.NativeMethods.GetProcAddress( GisBaseObject.GetMainHandle(), Strings.ResourceStrings.ResolveString( 33066 ) );
            if ( GisBaseObject.CachedHandleG != IntPtr.Zero )
            {
              GisBaseObject.LoadStamp = GisBaseObject.InvokeHandleG((System.UInt32) GisBaseObject.LoadStateA,
                                                                    (System.UInt32) GisBaseObject.LoadStateB,
                                                                    360000u, GisBaseObject.LoadStamp);
            }

            GisBaseObject.CachedHandleH = Interop.NativeMethods.GetProcAddress( GisBaseObject.GetMainHandle(), Strings.ResourceStrings.ResolveString( 33086 ) );
            if ( GisBaseObject.CachedHandleH != IntPtr.Zero )
            {
              GisBaseObject.LoadStamp = GisBaseObject.InvokeHandleH((System.UInt32) GisBaseObject.LoadStateA,
                                                                    (System.UInt32) GisBaseObject.LoadStateB,
                                                                    360000u, GisBaseObject.LoadStamp);
            }

            GisBaseObject.CachedHandleI = Interop.NativeMethods.GetProcAddress( GisBaseObject.GetMainHandle(), Strings.ResourceStrings.ResolveString( 33106 ) );
            if ( GisBaseObject.CachedHandleI != IntPtr.Zero )
            {
              GisBaseObject.LoadStamp = GisBaseObject.InvokeHandleI((System.UInt32) GisBaseObject.LoadStateA,
                                                                    (System.UInt32) GisBaseObject.LoadStateB,
                                                                    360000u, GisBaseObject.LoadStamp);
            }

            GisBaseObject.CachedHandleJ = Interop.NativeMethods.GetProcAddress( GisBaseObject.GetMainHandle(), Strings.ResourceStrings.ResolveString( 33126 ) );
            if ( GisBaseObject.CachedHandleJ != IntPtr.Zero )
            {
              GisBaseObject.LoadStamp = GisBaseObject.InvokeHandleJ((System.UInt32) GisBaseObject.LoadStateA,
                                                                    (System.UInt32) GisBaseObject.LoadStateB,
                                                                    360000u, GisBaseObject.LoadStamp);
            }
          }

          // Both handles are released only after every lookup and call above, since those use
          // them, and release happens whether or not any entry was found.
          GisBaseObject.ReleaseSecondaryHandle();
          GisBaseObject.ReleaseMainHandle();
          // Unless the chained stamp ends exactly on this constant, Abort raises an exception, the
          // constructor does not complete and no license reaches the caller.
          if ( GisBaseObject.LoadStamp != 67280421310721L )
          {
            Borland.Vcl.Units.SysUtils.Abort();
          }
        }
           
        /// <summary>
        /// Free class instance resources.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        public override void Dispose()
        {
        }
        
  } ;
}

namespace LicenseCore {
  using System;
  using System.ComponentModel;
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;

  using LorlaRel.NDK;
  using LorlaRel.NDK.Units;

  using Borland.Vcl;
  using Borland.Delphi;
  
  /// <summary>
  /// Common base for the license types; it holds the licensed type and gives each subclass a nested
  /// type info to derive its factory from.
  /// </summary>
  internal abstract class  LicenseBase
          : License
  {
    /// <summary>
    /// Set by each subclass constructor to the type passed in; the base constructor leaves it null.
    /// </summary>
    protected internal Type LicensedType;

    
    [MethodImpl( MethodImplOptions.NoInlining )]
    static LicenseBase(  )
    {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor( typeof(GisBaseObject).TypeHandle );
    }
    
    /// <summary>
    /// Create license instance.
    /// </summary>
    [MethodImpl( MethodImplOptions.NoInlining )]
    public LicenseBase(  )
    {
    } // Create

    
    /// <summary>
    /// Root type-info object of the license hierarchy; the subclass factories take its Instance as
    /// their parent.
    /// </summary>
    [ComVisible(false)]
    [CLSCompliant(false)]
     public class LicenseTypeInfo:Borland.Delphi.ComponentClassType
    {
      public static new LicenseBase.LicenseTypeInfo Instance;
      

      [MethodImpl( MethodImplOptions.NoInlining )]
      public LicenseTypeInfo(  )
      {
        // Only the instance type is set here; unlike the subclass factories, no parent link is
        // assigned.
        base.FInstanceTypeHandle = typeof(LicenseCore.LicenseBase).TypeHandle;
      }

      
      [MethodImpl( MethodImplOptions.NoInlining )]
      static LicenseTypeInfo(  )
      {
        // Creating the singleton before forcing LicenseBase's static constructor lets subclass
        // factories read a built Instance when they set their parent.
        LicenseCore.LicenseBase.LicenseTypeInfo.Instance = new LicenseBase.LicenseTypeInfo();
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor( typeof(LicenseCore.LicenseBase).TypeHandle );
      }
      
      
      [MethodImpl( MethodImplOptions.NoInlining )]
      public virtual object Create()
      {
        // Always returns null: no instance is built for the abstract base.
        object a;
        a = null;

        return a;
      }

    } ;
  } ;
}

namespace TrialLicensing {
  using System;
  using System.ComponentModel;
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;

  using LorlaRel.NDK;
  using LorlaRel.NDK.Units;
  using LicenseCore;

  using Borland.Vcl;
  using Borland.Delphi;
  
  /// <summary>
  /// A license whose only effect on creation is to record the licensed type and switch on the
  /// shared session timer.
  /// </summary>
  internal class  TrialLicense
       : LicenseBase {
     
        [MethodImpl( MethodImplOptions.NoInlining )]
        static TrialLicense(  )
        {
          System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor( typeof(GisBaseObject).TypeHandle );
        }
        
        /// <summary>
        /// Follows the NativeLicense factory pattern, building TrialLicense instances and linking
        /// to the LicenseBase type info as parent.
        /// </summary>
        [CLSCompliant(false)]
        [ComVisible(false)]
        public class TrialLicenseFactory : LicenseCore.LicenseBase.LicenseTypeInfo
        {
          public static new TrialLicense.TrialLicenseFactory Instance;
          
          
          [MethodImpl( MethodImplOptions.NoInlining )]
          public TrialLicenseFactory(  )
          {
            base.FInstanceTypeHandle = typeof(TrialLicensing.TrialLicense).TypeHandle;
            base.FClassParent = LicenseCore.LicenseBase.LicenseTypeInfo.Instance;
          }


          
          [MethodImpl( MethodImplOptions.NoInlining )]
          static TrialLicenseFactory(  )
          {
            // Singleton first, then the outer static constructor, so first use of this factory
            // also initialises TrialLicense and GisBaseObject.
            TrialLicensing.TrialLicense.TrialLicenseFactory.Instance = new TrialLicensing.TrialLicense.TrialLicenseFactory();
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor( typeof(TrialLicensing.TrialLicense)
                                                                                     .TypeHandle );
          }

          
          [MethodImpl( MethodImplOptions.NoInlining )]
          public virtual object Create(Type type)
          {
            // Unlike the NativeLicense factory, the license built here runs no native lookups and
            // no stamp comparison.
            TrialLicense license = new TrialLicense(type);

            return (object) license;
          }
        } ;

        /// <summary>
        /// Returns license key.
        /// </summary>
        public override string LicenseKey
        {
          [MethodImpl( MethodImplOptions.NoInlining )]
          get
          {
            string Result;
            // Read from the resource string table by its own id on every access.
            Result = Strings.ResourceStrings.ResolveString( 33222 );
            return Result;
          }
        }
        
        /// <summary>
        /// Create license instance.
        /// </summary>
        /// <param name="type">Licensed type.</param>
        [MethodImpl( MethodImplOptions.NoInlining )]
        public TrialLicense( Type type )
        {
          base.LicensedType = type;
          // Turns on the QuickTimer held by the shared GisBaseObject session; every trial license
          // created sets it again, and Dispose below does not turn it off.
          GisBaseObject.Session.QuickTimer.Enabled = true;
        } // Create

        /// <summary>
        /// Free class instance resources.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        public override void Dispose()
        {
        } // Destroy
  } ;
}

namespace LorlaRel.NDK {
  using System;
  using System.ComponentModel;
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;
  using System.Windows.Forms;

  using LorlaRel.NDK;
  using LorlaRel.NDK.Units;

  using Borland.Vcl;
  using Borland.Delphi;
   
  /// <summary>
  /// Panel that must pass LicenseManager validation in each constructor, using the provider named
  /// in the LicenseProvider attribute. It also keeps a pair of tick-count fields whose fixed
  /// difference is checked before disposal and in VerifyObject.
  /// </summary>
  [ToolboxItem(false)]
  [TUnitName("LorlaRel.NDK.GisBaseObject")]
  [LicenseProviderAttribute(typeof(GisLicenseProvider))]
  public class /*unit*/
               DRAROVEL_BaseControl
               :  Panel

  {
    private IContainer components;
    /// <summary>
    /// The rule kept between these two fields is that integrityCheck minus 274177 equals
    /// integrityBase; the checks throw once that stops holding.
    /// </summary>
    internal uint     integrityBase;
    internal uint     integrityCheck;
    /// <summary>
    /// License returned by Validate, owned by this control and disposed with it.
    /// </summary>
    internal License license;

      #region Designer
    [MethodImpl( MethodImplOptions.NoInlining )]
    private void InitializeComponent(  )
                     {
                       this.components = new Container();
                     }

    
    /// <summary>Performs application-defined tasks associated
    /// with freeing, releasing, or resetting unmanaged resources.</summary>
     /// <param name = "Disposing">
     /// <para>
     /// <see cref = "DRAROVEL_BaseControl.Dispose"/> called 
     ///   <see cref = "M:Dispose"/>  of class instance.
     /// </para>
     /// </param>
     
      [MethodImpl( MethodImplOptions.NoInlining )]
      protected override void Dispose(bool Disposing)
      {
        // Worked example: a tick count of 1000 gives integrityCheck 275177, and 275177 minus
        // 274177 is 1000, so disposal goes on. If either field has been altered, the method throws
        // before releasing the license, the components or the base panel.
        if ( this.integrityBase != this.integrityCheck - 274177u )
        {
          throw new Exception(String.Empty);
        }
        if ( Disposing )
        {
          // The license is set to null after disposal, so a repeated Dispose call does not dispose
          // it twice.
          if(license != null) {
            license.Dispose();
            license = null;
          }
          if(components != null) {
            components.Dispose();
          }
        }
		    
        // The base panel is disposed last, after the owned resources, for both values of
        // Disposing.
        base.Dispose(Disposing);
      }
        #endregion
      
      
        /// <summary>
        /// Constructor of internal components.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        public DRAROVEL_BaseControl(  )
        {
          InitializeComponent();
          // Near the top of the uint range the addition wraps under default unchecked arithmetic:
          // 4294967000 plus 274177 gives 273881, and subtracting 274177 in the checks wraps back
          // to 4294967000, so the rule still holds.
          this.integrityBase = Interop.NativeMethods.GetTickCount();
          this.integrityCheck = this.integrityBase + 274177u;
          // These copies must be written before Validate, because the NativeLicense constructor
          // reads LoadStateA and LoadStateB as arguments for its native calls.
          GisBaseObject.LoadStateA = (System.Int32) this.integrityBase;
          GisBaseObject.LoadStateB = (System.Int32) this.integrityCheck;
          try
          {
            this.license = LicenseManager.Validate( typeof(LorlaRel.NDK.DRAROVEL_BaseControl), this );
          }
          catch(Exception ex)
          {
            // The original exception is stored in the Delphi runtime's ExceptionObject rather than
            // passed as an inner exception; callers only see a LicenseException with a fixed
            // message.
            Borland.Delphi.Units.System.ExceptionObject = ex;
            throw new LicenseException( typeof(LorlaRel.NDK.DRAROVEL_BaseControl), this, "License not found." );
          }
        } // Create

      [MethodImpl( MethodImplOptions.NoInlining )]
      public DRAROVEL_BaseControl( IContainer Container )
      {
        // Container must not be null. The control is added to it before license validation, so it
        // is already registered if validation then throws.
        Container.Add( this as IComponent );
        
        InitializeComponent();
        // This constructor seeds the integrity fields but does not copy them into LoadStateA and
        // LoadStateB, so a license built from here sees whatever values those shared fields
        // already hold.
        this.integrityBase = Interop.NativeMethods.GetTickCount();
        this.integrityCheck = this.integrityBase + 274177u;
        try
        {
          this.license =
            LicenseManager.Validate( typeof(LorlaRel.NDK.DRAROVEL_BaseControl), this );
        }
        catch(Exception ex)
          {
            Borland.Delphi.Units.System.ExceptionObject = ex;
          throw new LicenseException( typeof(LorlaRel.NDK.DRAROVEL_BaseControl), this, "License not found." );
        }
      } // Create

    [MethodImpl( MethodImplOptions.NoInlining )]
    public bool VerifyObject(  )
                {
                    // Either returns true or throws; it never returns false, so callers learn of a
                    // broken integrity pair only through the exception.
                    if ( this.integrityBase != this.integrityCheck - 274177u )
                    {
                      throw new Exception(String.Empty);
                    }
                    bool Result;
                    Result = true;
                    return Result;
                } // VerifyObject

    [MethodImpl( MethodImplOptions.NoInlining )]
    static DRAROVEL_BaseControl(  )
    {
      // Forces GisBaseObject's static setup before the control's first use, as the license classes
      // do.
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor( typeof(GisBaseObject).TypeHandle );
    }

    /// <summary>
    /// Type-info object for the control with no parent link; its two Create overloads match the two
    /// constructors.
    /// </summary>
    [CLSCompliant(false)] 
    [ComVisible(false)] 
    public class /*unit*/
                 ControlFactory
                 : Borland.Delphi.ComponentClassType
      {
        public static new DRAROVEL_BaseControl.ControlFactory Instance                     ;
        [MethodImpl( MethodImplOptions.NoInlining )]
        public ControlFactory(  )
        {
          base.FInstanceTypeHandle = typeof(LorlaRel.NDK.DRAROVEL_BaseControl).TypeHandle;
        }
        
        
        [MethodImpl( MethodImplOptions.NoInlining )]
        static ControlFactory(  )
        {
          // The singleton is built before the control's static constructor is forced, so first use
          // of the factory also initialises the control class and GisBaseObject.
          LorlaRel.NDK.DRAROVEL_BaseControl.ControlFactory.Instance                     = new LorlaRel.NDK.DRAROVEL_BaseControl.ControlFactory();
          System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor( typeof(LorlaRel.NDK.DRAROVEL_BaseControl)
                                                                                   .TypeHandle );
        }
        
        
        [MethodImpl( MethodImplOptions.NoInlining )]
        public virtual object Create(  )
        {
          object a;
          // Runs the parameterless constructor, including license validation, so this call can
          // throw LicenseException.
          a = new LorlaRel.NDK.DRAROVEL_BaseControl();

          return a;
        }

        
        [MethodImpl( MethodImplOptions.NoInlining )]
        public virtual object Create(IContainer Container)
        {
          object a;
          // Goes through the container constructor, which adds the new control to Container before
          // validating.
          a = new LorlaRel.NDK.DRAROVEL_BaseControl(Container);

          return a;
        }
      } ;
  } ;
}
