using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Security.Permissions;
using System.Windows.Forms;
using Borland.Delphi;
using Borland.Vcl;

namespace Borland.Vcl
{
   /// <summary>Notify message class.</summary>
   [TUnitName("Borland.Vcl.CommCtrl")]
   public class TWMNotifyMC : TWMNotify
   {
      /// <summary>Class instance of the TWMNotifyMC class.</summary>
      [CLSCompliant(false)]
      [ComVisible(false)]
      public class NotifyMCFactory : TWMNotify.WMNotifyTypeInfo
      {

         /// <summary>
         /// The new modifier hides the base factory's SharedInstance. Code that refers to it
         /// through the base type gets the base field, not this one.
         /// </summary>
         public static new NotifyMCFactory SharedInstance;

         /// <summary>Constructor for the TWMNotifyMC class instance.</summary>
         [MethodImpl(MethodImplOptions.NoInlining)] public NotifyMCFactory()
         {
            // Initialize is called at the start of every constructor and class constructor in this
            // file. The runtime is then set up whichever of these entry points the program reaches
            // first.
            Bootstrap.RuntimeInitializer.Initialize();
            // The factory records which type it produces. The handle has to match the type that
            // both CreateInstance overloads construct, which here is TWMNotifyMC.
            FInstanceTypeHandle = typeof( TWMNotifyMC ).TypeHandle;
            FClassParent = TWMNotify.WMNotifyTypeInfo.Instance;
         }

         /// <summary>Static constructor for the TWMNotifyMC class instance.</summary>
         [MethodImpl(MethodImplOptions.NoInlining)] static NotifyMCFactory()
         {
            Bootstrap.RuntimeInitializer.Initialize();
            // SharedInstance is assigned before the outer class constructor is forced to run.
            // Anything that class initialization reads through NotifyMCFactory.SharedInstance
            // therefore already finds it set.
            SharedInstance = new TWMNotifyMC.NotifyMCFactory();
            // Forcing the TWMNotifyMC class constructor here means ClassInitializer has also run
            // by the time the factory is usable, even if no TWMNotifyMC has been created yet.
            RuntimeHelpers.RunClassConstructor( typeof( TWMNotifyMC ).TypeHandle );
         }

         /// <summary>Default constructor method of the TWMNotifyMC class instance.</summary>
         /// <returns>Return a new instance of the TWMNotifyMC class.</returns>
         [MethodImpl(MethodImplOptions.NoInlining)] public virtual Object CreateInstance()
         {
            // The parameterless overload produces a wrapper that has no message attached. Reading
            // its structure properties before a message is supplied would marshal from whatever
            // LParam the base class holds.
            Object Instance = new TWMNotifyMC();
            return Instance;
         }

         /// <summary>Specified constructor method of the TWMNotifyMC class instance.</summary>
         /// <param name="Message">The message sender instance.</param>
         /// <returns>Return a new instance of the TWMNotifyMC class.</returns>
         [MethodImpl(MethodImplOptions.NoInlining)] public virtual Object CreateInstance(TMessage Message)
         {
            // The message is handed to the base constructor unchanged. The structure properties
            // then read from and write to the memory its LParam points to.
            Object Instance = new TWMNotifyMC(Message);
            return Instance;
         }
      }

      /// <summary>Read NMDAYSTATE class structure.</summary>
      [MethodImpl(MethodImplOptions.NoInlining)] protected internal tagNMDAYSTATE GetNmDayState()
      {
         // Marshal.PtrToStructure returns a fresh copy, so each read of NmDayState reflects the
         // native block as it is at that moment. A changed field stays local until the value is
         // assigned back.
         return (tagNMDAYSTATE)( Marshal.PtrToStructure( this.LParam, typeof( tagNMDAYSTATE ) ) );
      }

      /// <summary>Write NMDAYSTATE class structure.</summary>
      [MethodImpl(MethodImplOptions.NoInlining)] protected internal void SetNmDayState(tagNMDAYSTATE Value)
      {
         // Writes go to OriginalMessage.LParam, while the getter reads this.LParam. Both must
         // point to the same notification block for a read, edit and write round trip to land
         // where the sending control reads it.
         Marshal.StructureToPtr( Value, this.OriginalMessage.LParam, false );
      }

      /// <summary>Read NMSELCHANGE class structure.</summary>
      [MethodImpl(MethodImplOptions.NoInlining)] protected internal tagNMSELCHANGE GetNMSelChange()
      {
         // This reads the selection-change data that LParam points to. LParam must be non-zero and
         // must point to a block laid out as tagNMSELCHANGE for the copy to be meaningful.
         return (tagNMSELCHANGE)( Marshal.PtrToStructure( this.LParam, typeof( tagNMSELCHANGE ) ) );
      }

      /// <summary>Write NMSELCHANGE class structure.</summary>
      [MethodImpl(MethodImplOptions.NoInlining)] protected internal void SetNMSelChange(tagNMSELCHANGE Value)
      {
         // fDeleteOld is false, so nothing already referenced from the block is freed. The whole
         // structure is overwritten in place, and LParam must point to memory at least as large as
         // tagNMSELCHANGE.
         Marshal.StructureToPtr( Value, this.OriginalMessage.LParam, false );
      }

      /// <summary>Get NmDayState value from class structure.</summary>
      [System.ComponentModel.Browsable(false)]
      public tagNMDAYSTATE NmDayState
      {
         [MethodImpl(MethodImplOptions.NoInlining)] get
         {
            return GetNmDayState();
         }
         [MethodImpl(MethodImplOptions.NoInlining)] set
         {
            // Assigning a value copies it into the native block at once, with no caching. Setting
            // a field on the result of the getter alone has no effect.
            SetNmDayState( value );
         }
      }

      /// <summary>Get NMSelChange value from class structure.</summary>
      [System.ComponentModel.Browsable(false)]
      public tagNMSELCHANGE NMSelChange
      {
         [MethodImpl(MethodImplOptions.NoInlining)] get
         {
            return GetNMSelChange();
         }
         [MethodImpl(MethodImplOptions.NoInlining)] set
         {
            SetNMSelChange( value );
         }
      }

      /// <summary>Static constructor for the TWMNotifyMC class instance.</summary>
      [MethodImpl(MethodImplOptions.NoInlining)] static TWMNotifyMC()
      {
         Bootstrap.RuntimeInitializer.Initialize();
         // This runs ClassInitializer's class constructor before any instance of this wrapper
         // exists. The runtime executes a class constructor at most once, so repeating the call in
         // each wrapper is harmless.
         RuntimeHelpers.RunClassConstructor( typeof( CommonControls.ClassInitializer ).TypeHandle );
      }

      /// <summary>Default constructor of the TWMNotifyMC class.</summary>
      [MethodImpl(MethodImplOptions.NoInlining)] public TWMNotifyMC()
         : base()
      {
         Bootstrap.RuntimeInitializer.Initialize();
      }

      /// <summary>Specified constructor of the TWMNotifyMC class.</summary>
      [MethodImpl(MethodImplOptions.NoInlining)] public TWMNotifyMC(TMessage Message)
         : base(Message)
      {
         Bootstrap.RuntimeInitializer.Initialize();
      }
   }

   /// <summary>Notify message class.</summary>
   [TUnitName("Borland.Vcl.CommCtrl")]
   public class TWMNotifyHC : TWMNotify
   {
      /// <summary>Class instance of the TWMNotifyHC class.</summary>
      [CLSCompliant(false)]
      [ComVisible(false)]
      public class NotifyHCFactory : TWMNotify.WMNotifyTypeInfo
      {

         public static new NotifyHCFactory SharedInstance;

         /// <summary>Constructor for the TWMNotifyHC class instance.</summary>
         [MethodImpl(MethodImplOptions.NoInlining)] public NotifyHCFactory()
         {
            Bootstrap.RuntimeInitializer.Initialize();
            FInstanceTypeHandle = typeof( TWMNotifyHC ).TypeHandle;
            FClassParent = TWMNotify.WMNotifyTypeInfo.Instance;
         }

         /// <summary>Static constructor for the TWMNotifyHC class instance.</summary>
         [MethodImpl(MethodImplOptions.NoInlining)] static NotifyHCFactory()
         {
            Bootstrap.RuntimeInitializer.Initialize();
            // The same ordering applies here as in the other factories: SharedInstance is set
            // before the TWMNotifyHC class constructor runs.
            SharedInstance = new TWMNotifyHC.NotifyHCFactory();
            RuntimeHelpers.RunClassConstructor( typeof( TWMNotifyHC ).TypeHandle );
         }

         /// <summary>Default constructor method of the TWMNotifyHC class instance.</summary>
         /// <returns>Return a new instance of the TWMNotifyHC class.</returns>
         [MethodImpl(MethodImplOptions.NoInlining)] public virtual Object CreateInstance()
         {
            Object Instance = new TWMNotifyHC();
            return Instance;
         }

         /// <summary>Specified constructor method of the TWMNotifyHC class instance.</summary>
         /// <param name="Message">The message sender instance.</param>
         /// <returns>Return a new instance of the TWMNotifyHC class.</returns>
         [MethodImpl(MethodImplOptions.NoInlining)] public virtual Object CreateInstance(TMessage Message)
         {
            Object Instance = new TWMNotifyHC(Message);
            return Instance;
         }
      }

      /// <summary>Read NMHEADER class structure.</summary>
      [MethodImpl(MethodImplOptions.NoInlining)] protected internal tagNMHEADER GetHDNotify()
      {
         // The header structure is copied out of LParam into a new managed object. Editing a field
         // of the result does not reach the control until the whole value is passed back through
         // HDNotify's setter.
         return (tagNMHEADER)( Marshal.PtrToStructure( this.LParam, typeof( tagNMHEADER ) ) );
      }

      /// <summary>Write NMHEADER class structure.</summary>
      [MethodImpl(MethodImplOptions.NoInlining)] protected internal void SetHDNotify(tagNMHEADER Value)
      {
         // This write passes true for fDeleteOld, unlike the other setters in this file, so
         // Marshal.StructureToPtr first frees any unmanaged substructures referenced by the block
         // at LParam before copying Value over it. Changing it to false would leave those
         // allocations in place; the other setters never free what was there.
         Marshal.StructureToPtr( Value, this.OriginalMessage.LParam, true );
      }

      /// <summary>Get HDNotify value from class structure.</summary>
      [System.ComponentModel.Browsable(false)]
      public tagNMHEADER HDNotify
      {
         [MethodImpl(MethodImplOptions.NoInlining)] get
         {
            return GetHDNotify();
         }
         [MethodImpl(MethodImplOptions.NoInlining)] set
         {
            SetHDNotify( value );
         }
      }

      /// <summary>Static constructor for the TWMNotifyHC class instance.</summary>
      [MethodImpl(MethodImplOptions.NoInlining)] static TWMNotifyHC()
      {
         Bootstrap.RuntimeInitializer.Initialize();
         RuntimeHelpers.RunClassConstructor( typeof( CommonControls.ClassInitializer ).TypeHandle );
      }

      /// <summary>Default constructor of the TWMNotifyHC class.</summary>
      [MethodImpl(MethodImplOptions.NoInlining)] public TWMNotifyHC()
         : base()
      {
         Bootstrap.RuntimeInitializer.Initialize();
      }

      /// <summary>Specified constructor of the TWMNotifyHC class.</summary>
      [MethodImpl(MethodImplOptions.NoInlining)] public TWMNotifyHC(TMessage Message)
         : base(Message)
      {
         Bootstrap.RuntimeInitializer.Initialize();
      }
   }

   /// <summary>Notify message class.</summary>
   [TUnitName("Borland.Vcl.CommCtrl")]
   public class TWMNotifyPS : TWMNotify
   {
      /// <summary>Class instance of the TWMNotifyPS class.</summary>
      [CLSCompliant(false)]
      [ComVisible(false)]
      public class NotifyPSFactory : TWMNotify.WMNotifyTypeInfo
      {

         public static new NotifyPSFactory SharedInstance;

         /// <summary>Constructor for the TWMNotifyPS class instance.</summary>
         [MethodImpl(MethodImplOptions.NoInlining)] public NotifyPSFactory()
         {
            Bootstrap.RuntimeInitializer.Initialize();
            FInstanceTypeHandle = typeof( TWMNotifyPS ).TypeHandle;
            FClassParent = TWMNotify.WMNotifyTypeInfo.Instance;
         }

         /// <summary>Static constructor for the TWMNotifyPS class instance.</summary>
         [MethodImpl(MethodImplOptions.NoInlining)] static NotifyPSFactory()
         {
            Bootstrap.RuntimeInitializer.Initialize();
            SharedInstance = new TWMNotifyPS.NotifyPSFactory();
            RuntimeHelpers.RunClassConstructor( typeof( TWMNotifyPS ).TypeHandle );
         }

         /// <summary>Default constructor method of the TWMNotifyPS class instance.</summary>
         /// <returns>Return a new instance of the TWMNotifyPS class.</returns>
         [MethodImpl(MethodImplOptions.NoInlining)] public virtual Object CreateInstance()
         {
            Object Instance = new TWMNotifyPS();
            return Instance;
         }

         /// <summary>Specified constructor method of the TWMNotifyPS class instance.</summary>
         /// <param name="Message">The message sender instance.</param>
         /// <returns>Return a new instance of the TWMNotifyPS class.</returns>
         [MethodImpl(MethodImplOptions.NoInlining)] public virtual Object CreateInstance(TMessage Message)
         {
            Object Instance = new TWMNotifyPS(Message);
            return Instance;
         }
      }

      /// <summary>Read NMPGCALCSIZE class structure.</summary>
      [MethodImpl(MethodImplOptions.NoInlining)] protected internal NMPGCALCSIZE GetNMPGCalcSize()
      {
         // The pager size-calculation structure is copied out of LParam on each call. A changed
         // size must be written back through NMPGCalcSize's setter before the control can see it.
         return (NMPGCALCSIZE)( Marshal.PtrToStructure( this.LParam, typeof( NMPGCALCSIZE ) ) );
      }

      /// <summary>Write NMPGCALCSIZE class structure.</summary>
      [MethodImpl(MethodImplOptions.NoInlining)] protected internal void SetNMPGCalcSize(NMPGCALCSIZE Value)
      {
         // fDeleteOld is false, so the existing block is overwritten without freeing anything it
         // references.
         Marshal.StructureToPtr( Value, this.OriginalMessage.LParam, false );
      }

      /// <summary>Read NMPGSCROLL class structure.</summary>
      [MethodImpl(MethodImplOptions.NoInlining)] protected internal NMPGSCROLL GetNMPGScroll()
      {
         // Each call copies the pager scroll structure out of LParam into a new object. Two reads
         // made at different times can differ if the control changed the block in between.
         return (NMPGSCROLL)( Marshal.PtrToStructure( this.LParam, typeof( NMPGSCROLL ) ) );
      }

      /// <summary>Write NMPGSCROLL class structure.</summary>
      [MethodImpl(MethodImplOptions.NoInlining)] protected internal void SetNMPGScroll(NMPGSCROLL Value)
      {
         // The scroll data is written back in place, so a handler's change to the scroll amount is
         // visible to the control once the handler returns.
         Marshal.StructureToPtr( Value, this.OriginalMessage.LParam, false );
      }

      /// <summary>Get NMPGCalcSize value from class structure.</summary>
      [System.ComponentModel.Browsable(false)]
      public NMPGCALCSIZE NMPGCalcSize
      {
         [MethodImpl(MethodImplOptions.NoInlining)] get
         {
            return GetNMPGCalcSize();
         }
         [MethodImpl(MethodImplOptions.NoInlining)] set
         {
            SetNMPGCalcSize( value );
         }
      }

      /// <summary>Get NMPGScroll value from class structure.</summary>
      [System.ComponentModel.Browsable(false)]
      public NMPGSCROLL NMPGScroll
      {
         [MethodImpl(MethodImplOptions.NoInlining)] get
         {
            return GetNMPGScroll();
         }
         [MethodImpl(MethodImplOptions.NoInlining)] set
         {
            SetNMPGScroll( value );
         }
      }

      /// <summary>Static constructor for the TWMNotifyPS class instance.</summary>
      [MethodImpl(MethodImplOptions.NoInlining)] static TWMNotifyPS()
      {
         Bootstrap.RuntimeInitializer.Initialize();
         RuntimeHelpers.RunClassConstructor( typeof( CommonControls.ClassInitializer ).TypeHandle );
      }

      /// <summary>Default constructor of the TWMNotifyPS class.</summary>
      [MethodImpl(MethodImplOptions.NoInlining)] public TWMNotifyPS()
         : base()
      {
         Bootstrap.RuntimeInitializer.Initialize();
      }

      /// <summary>Specified constructor of the TWMNotifyPS class.</summary>
      [MethodImpl(MethodImplOptions.NoInlining)] public TWMNotifyPS(TMessage Message)
         : base(Message)
      {
         Bootstrap.RuntimeInitializer.Initialize();
      }
   }

   /// <summary>Message class.</summary>
   [TUnitName("Borland.Vcl.CommCtrl")]
   public class TTCMAdjustRect : TWMNoParams
   {
      /// <summary>Class instance of the TTCMAdjustRect class.</summary>
      [CLSCompliant(false)]
      [ComVisible(false)]
      public class AdjustRectFactory : NoParamsMessageClass
      {

         public static new AdjustRectFactory SharedInstance;

         /// <summary>Constructor for the TTCMAdjustRect class instance.</summary>
         [MethodImpl(MethodImplOptions.NoInlining)] public AdjustRectFactory()
         {
            Bootstrap.RuntimeInitializer.Initialize();
            FInstanceTypeHandle = typeof( TTCMAdjustRect ).TypeHandle;
            // Unlike the notify wrappers, this factory derives from NoParamsMessageClass and takes
            // NoParamsMessageClass.BaseClassInfo as its parent. That follows the wrapper's base type
            // TWMNoParams.
            FClassParent = NoParamsMessageClass.BaseClassInfo;
         }

         /// <summary>Static constructor for the TTCMAdjustRect class instance.</summary>
         [MethodImpl(MethodImplOptions.NoInlining)] static AdjustRectFactory()
         {
            Bootstrap.RuntimeInitializer.Initialize();
            SharedInstance = new TTCMAdjustRect.AdjustRectFactory();
            RuntimeHelpers.RunClassConstructor( typeof( TTCMAdjustRect ).TypeHandle );
         }

         /// <summary>Default constructor method of the TTCMAdjustRect class instance.</summary>
         /// <returns>Return a new instance of the TTCMAdjustRect class.</returns>
         [MethodImpl(MethodImplOptions.NoInlining)] public virtual Object CreateInstance()
         {
            Object Instance = new TTCMAdjustRect();
            return Instance;
         }

         /// <summary>Specified constructor method of the TTCMAdjustRect class instance.</summary>
         /// <param name="Message">The message sender instance.</param>
         /// <returns>Return a new instance of the TTCMAdjustRect class.</returns>
         [MethodImpl(MethodImplOptions.NoInlining)] public virtual Object CreateInstance(TMessage Message)
         {
            Object Instance = new TTCMAdjustRect(Message);
            return Instance;
         }
      }

      /// <summary>Read TRect class structure.</summary>
      [MethodImpl(MethodImplOptions.NoInlining)] protected internal TRect GetPrc()
      {
         // LParam points to a TRect that the tab-size request reads and updates in place. The
         // rectangle is copied out, so an edit only takes effect through Prc's setter.
         return (TRect)( Marshal.PtrToStructure( this.LParam, typeof( TRect ) ) );
      }

      /// <summary>Write TRect class structure.</summary>
      [MethodImpl(MethodImplOptions.NoInlining)] protected internal void SetPrc(TRect Value)
      {
         // The rectangle is overwritten in place at OriginalMessage.LParam. That pointer must
         // address at least a full TRect.
         Marshal.StructureToPtr( Value, this.OriginalMessage.LParam, false );
      }

      /// <summary>Get Larger value from class structure.</summary>
      [System.ComponentModel.Browsable(false)]
      public LongBool Larger
      {
         [MethodImpl(MethodImplOptions.NoInlining)] get
         {
             // Larger is the WParam read as a boolean. Under the Windows TCM_ADJUSTRECT
             // convention, a non-zero value turns a display rectangle into a window rectangle, and
             // zero turns a window rectangle into a display rectangle.
             return GetWParamBool();
         }
         [MethodImpl(MethodImplOptions.NoInlining)] [param: In] set
         {
            // Only WParam changes here. The rectangle that LParam points to is left as it was.
            SetWParamBool( value );
         }
      }

      /// <summary>Get Prc value from class structure.</summary>
      [System.ComponentModel.Browsable(false)]
      public TRect Prc
      {
         [MethodImpl(MethodImplOptions.NoInlining)] get
         {
            return GetPrc();
         }
         [MethodImpl(MethodImplOptions.NoInlining)] set
         {
            SetPrc( value );
         }
      }

      /// <summary>Static constructor for the TTCMAdjustRect class instance.</summary>
      [MethodImpl(MethodImplOptions.NoInlining)] static TTCMAdjustRect()
      {
         Bootstrap.RuntimeInitializer.Initialize();
         RuntimeHelpers.RunClassConstructor( typeof( CommonControls.ClassInitializer ).TypeHandle );
      }

      /// <summary>Default constructor of the TTCMAdjustRect class.</summary>
      [MethodImpl(MethodImplOptions.NoInlining)] public TTCMAdjustRect()
         : base()
      {
         Bootstrap.RuntimeInitializer.Initialize();
      }

      /// <summary>Specified constructor of the TTCMAdjustRect class.</summary>
      [MethodImpl(MethodImplOptions.NoInlining)] public TTCMAdjustRect(TMessage Message)
         : base(Message)
      {
         Bootstrap.RuntimeInitializer.Initialize();
      }
   }

   /// <summary>Notify message class.</summary>
   [TUnitName("Borland.Vcl.CommCtrl")]
   public class TWMNotifyUD : TWMNotify
   {
      /// <summary>Class instance of the TWMNotifyUD class.</summary>
      [CLSCompliant(false)]
      [ComVisible(false)]
      public class NotifyUDFactory : TWMNotify.WMNotifyTypeInfo
      {

         public static new NotifyUDFactory SharedInstance;

         /// <summary>Constructor for the TWMNotifyUD class instance.</summary>
         [MethodImpl(MethodImplOptions.NoInlining)] public NotifyUDFactory()
         {
            Bootstrap.RuntimeInitializer.Initialize();
            FInstanceTypeHandle = typeof( TWMNotifyUD ).TypeHandle;
            FClassParent = TWMNotify.WMNotifyTypeInfo.Instance;
         }

         /// <summary>Static constructor for the TWMNotifyUD class instance.</summary>
         [MethodImpl(MethodImplOptions.NoInlining)] static NotifyUDFactory()
         {
            Bootstrap.RuntimeInitializer.Initialize();
            SharedInstance = new TWMNotifyUD.NotifyUDFactory();
            RuntimeHelpers.RunClassConstructor( typeof( TWMNotifyUD ).TypeHandle );
         }

         /// <summary>Default constructor method of the TWMNotifyUD class instance.</summary>
         /// <returns>Return a new instance of the TWMNotifyUD class.</returns>
         [MethodImpl(MethodImplOptions.NoInlining)] public virtual Object CreateInstance()
         {
            Object Instance = new TWMNotifyUD();
            return Instance;
         }

         /// <summary>Specified constructor method of the TWMNotifyUD class instance.</summary>
         /// <param name="Message">The message sender instance.</param>
         /// <returns>Return a new instance of the TWMNotifyUD class.</returns>
         [MethodImpl(MethodImplOptions.NoInlining)] public virtual Object CreateInstance(TMessage Message)
         {
            Object Instance = new TWMNotifyUD(Message);
            return Instance;
         }
      }

      /// <summary>Read NM_UPDOWN class structure.</summary>
      [MethodImpl(MethodImplOptions.NoInlining)] protected internal _NM_UPDOWN GetNMUpDown()
      {
         // The up-down notification is copied out of LParam. Changing the returned value's fields
         // alters nothing until it is assigned back through NMUpDown.
         return (_NM_UPDOWN)( Marshal.PtrToStructure( this.LParam, typeof( _NM_UPDOWN ) ) );
      }

      /// <summary>Write NM_UPDOWN class structure.</summary>
      [MethodImpl(MethodImplOptions.NoInlining)] protected internal void SetNMUpDown(_NM_UPDOWN Value)
      {
         // fDeleteOld is false, so the block is overwritten in place without freeing anything it
         // references.
         Marshal.StructureToPtr( Value, this.OriginalMessage.LParam, false );
      }

      /// <summary>Get NMUpDown value from class structure.</summary>
      [System.ComponentModel.Browsable(false)]
      public _NM_UPDOWN NMUpDown
      {
         [MethodImpl(MethodImplOptions.NoInlining)] get
         {
            return GetNMUpDown();
         }
         [MethodImpl(MethodImplOptions.NoInlining)] set
         {
            SetNMUpDown( value );
         }
      }

      /// <summary>Static constructor for the TWMNotifyUD class instance.</summary>
      [MethodImpl(MethodImplOptions.NoInlining)] static TWMNotifyUD()
      {
         Bootstrap.RuntimeInitializer.Initialize();
         RuntimeHelpers.RunClassConstructor( typeof( CommonControls.ClassInitializer ).TypeHandle );
      }

      /// <summary>Default constructor of the TWMNotifyUD class.</summary>
      [MethodImpl(MethodImplOptions.NoInlining)] public TWMNotifyUD()
         : base()
      {
         Bootstrap.RuntimeInitializer.Initialize();
      }

      /// <summary>Specified constructor of the TWMNotifyUD class.</summary>
      [MethodImpl(MethodImplOptions.NoInlining)] public TWMNotifyUD(TMessage Message)
         : base(Message)
      {
         Bootstrap.RuntimeInitializer.Initialize();
      }
   }

   /// <summary>Notify message class.</summary>
   [TUnitName("Borland.Vcl.CommCtrl")]
   public class TWMNotifyDT : TWMNotify
   {
      /// <summary>Class instance of the TWMNotifyDT class.</summary>
      [CLSCompliant(false)]
      [ComVisible(false)]
      public class NotifyDTFactory : TWMNotify.WMNotifyTypeInfo
      {

         public static new NotifyDTFactory SharedInstance;

         /// <summary>Constructor for the TWMNotifyDT class instance.</summary>
         [MethodImpl(MethodImplOptions.NoInlining)] public NotifyDTFactory()
         {
            Bootstrap.RuntimeInitializer.Initialize();
            FInstanceTypeHandle = typeof( TWMNotifyDT ).TypeHandle;
            FClassParent = TWMNotify.WMNotifyTypeInfo.Instance;
         }

         /// <summary>Static constructor for the TWMNotifyDT class instance.</summary>
         [MethodImpl(MethodImplOptions.NoInlining)] static NotifyDTFactory()
         {
            Bootstrap.RuntimeInitializer.Initialize();
            SharedInstance = new TWMNotifyDT.NotifyDTFactory();
            RuntimeHelpers.RunClassConstructor( typeof( TWMNotifyDT ).TypeHandle );
         }

         /// <summary>Default constructor method of the TWMNotifyDT class instance.</summary>
         /// <returns>Return a new instance of the TWMNotifyDT class.</returns>
         [MethodImpl(MethodImplOptions.NoInlining)] public virtual Object CreateInstance()
         {
            Object Instance = new TWMNotifyDT();
            return Instance;
         }

         /// <summary>Specified constructor method of the TWMNotifyDT class instance.</summary>
         /// <param name="Message">The message sender instance.</param>
         /// <returns>Return a new instance of the TWMNotifyDT class.</returns>
         [MethodImpl(MethodImplOptions.NoInlining)] public virtual Object CreateInstance(TMessage Message)
         {
            Object Instance = new TWMNotifyDT(Message);
            return Instance;
         }
      }

      /// <summary>Read NMDATETIMECHANGE class structure.</summary>
      [MethodImpl(MethodImplOptions.NoInlining)] protected internal tagNMDATETIMECHANGE GetNMDateTimeChange()
      {
         // The date-time change structure is copied from LParam each time this is read.
         return (tagNMDATETIMECHANGE)( Marshal.PtrToStructure( this.LParam, typeof( tagNMDATETIMECHANGE ) ) );
      }

      /// <summary>Write NMDATETIMECHANGE class structure.</summary>
      [MethodImpl(MethodImplOptions.NoInlining)] protected internal void SetNMDateTimeChange(tagNMDATETIMECHANGE Value)
      {
         // The change structure is written back in place at OriginalMessage.LParam.
         Marshal.StructureToPtr( Value, this.OriginalMessage.LParam, false );
      }

      /// <summary>Read NMDATETIMESTRING class structure.</summary>
      [MethodImpl(MethodImplOptions.NoInlining)] protected internal tagNMDATETIMESTRING GetNMDateTimeString()
      {
         // The string notification structure is copied out of LParam. Any pointer fields it holds
         // are copied as pointer values, so the memory they point to is not duplicated.
         return (tagNMDATETIMESTRING)( Marshal.PtrToStructure( this.LParam, typeof( tagNMDATETIMESTRING ) ) );
      }

      /// <summary>Write NMDATETIMESTRING class structure.</summary>
      [MethodImpl(MethodImplOptions.NoInlining)] protected internal void SetNMDateTimeString(tagNMDATETIMESTRING Value)
      {
         // fDeleteOld is false, so pointers already stored in the block are not freed when the new
         // value is written over them.
         Marshal.StructureToPtr( Value, this.OriginalMessage.LParam, false );
      }

      /// <summary>Get NMDateTimeChange value from class structure.</summary>
      [System.ComponentModel.Browsable(false)]
      public tagNMDATETIMECHANGE NMDateTimeChange
      {
         [MethodImpl(MethodImplOptions.NoInlining)] get
         {
            return GetNMDateTimeChange();
         }
         [MethodImpl(MethodImplOptions.NoInlining)] set
         {
            SetNMDateTimeChange( value );
         }
      }

      /// <summary>Get NMDateTimeString value from class structure.</summary>
      [System.ComponentModel.Browsable(false)]
      public tagNMDATETIMESTRING NMDateTimeString
      {
         [MethodImpl(MethodImplOptions.NoInlining)] get
         {
            return GetNMDateTimeString();
         }
         [MethodImpl(MethodImplOptions.NoInlining)] set
         {
            SetNMDateTimeString( value );
         }
      }

      /// <summary>Static constructor for the TWMNotifyDT class instance.</summary>
      [MethodImpl(MethodImplOptions.NoInlining)] static TWMNotifyDT()
      {
         Bootstrap.RuntimeInitializer.Initialize();
         RuntimeHelpers.RunClassConstructor( typeof( CommonControls.ClassInitializer ).TypeHandle );
      }

      /// <summary>Default constructor of the TWMNotifyDT class.</summary>
      [MethodImpl(MethodImplOptions.NoInlining)] public TWMNotifyDT()
         : base()
      {
         Bootstrap.RuntimeInitializer.Initialize();
      }

      /// <summary>Specified constructor of the TWMNotifyDT class.</summary>
      [MethodImpl(MethodImplOptions.NoInlining)] public TWMNotifyDT(TMessage Message)
         : base(Message)
      {
         Bootstrap.RuntimeInitializer.Initialize();
      }
   }
}
