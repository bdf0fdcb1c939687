namespace LorlaRel.NDK
{
  using System ;
  using System.Windows.Forms ;

  /// <summary>
  /// List of coordinate system areas.
  /// </summary>
  public class DRAROVEL_CSAreaList : DRAROVEL_CSAbstractList
  {

    #region Constructor

      /// <summary>
      /// Public constructor.
      /// </summary>
      public DRAROVEL_CSAreaList(
      )
      : base ()
      {
      }

      static DRAROVEL_CSAreaList()
      {
        // Forces the static setup of GisCsBase to run before this list is first used, because Init
        // relies on its SubmitAreaList and RegisterAreaList.
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisCsBase).TypeHandle) ;
      }

      /// <inheritdoc/>
      public override void Dispose()
      {
        // The flag makes repeated Dispose calls run base.Dispose only once.
        if ( !Disposed_ )
        {
          base.Dispose();
          Disposed_ = true;
        }
      }

    #endregion Contructor

    #region Public

      /// <summary>
      /// Add a new CSArea into Coordinat System Framework.
      /// </summary>
      /// <param name="_epsg">
      /// EPSG number
      /// </param>
      /// <param name="_name">
      /// name of area
      /// </param>
      /// <returns>
      /// Created coordinate system area.
      /// </returns>
      public virtual DRAROVEL_CSArea Add(
                                  int _epsg,
                                  String _name
                                  )
      {
        DRAROVEL_CSArea ld ; ;

        LockThread();
        try {
         // The area is created with an empty WKT, and the name is set afterwards.
         ld = new DRAROVEL_CSArea(_epsg, "");
         ld.Name = _name;

         base.Add(ld);
        }
        finally
        {
         // Unlocking in finally keeps the lock from staying held if the constructor or base.Add
         // throws.
         UnlockThread();
        }

        return ld ;
      }

      /// <summary>
      /// Add a new CSArea into Coordinat System Framework if not existed.
      /// </summary>
      /// <param name="_epsg">
      /// EPSG number
      /// </param>
      /// <param name="_name">
      /// name of area
      /// </param>
      /// <returns>
      /// Created coordinate system area.
      /// </returns>
      public virtual DRAROVEL_CSArea Fix(
                                  int _epsg,
                                  String _name
                                  )
      {
        DRAROVEL_CSArea ld ;

        LockThread();
        try {
         ld = new DRAROVEL_CSArea(_epsg, "");
         ld.Name = _name;

         base.Fix(ld);
        }
        finally
        {
         UnlockThread();
        }

        return ld ;
      }

      /// <summary>
      /// Find Area by EPSG code.
      /// </summary>
      /// <param name="_epsg">
      /// EPSg code
      /// </param>
      /// <returns>
      /// If found then DRAROVEL_CSArea else NULL.
      /// </returns>
      public virtual DRAROVEL_CSArea ByEPSG(
                                      int _epsg
                                      )
      {
        LockThread();
        try {
         // The return happens inside try, so finally still unlocks after the lookup. The cast
         // yields null when nothing is found or the entry is not a DRAROVEL_CSArea.
         return base.ByEPSG(_epsg) as DRAROVEL_CSArea;
        }
        finally
        {
         UnlockThread();
        }
      }

      /// <summary>
      /// Find Area by WKT.
      /// </summary>
      /// <param name="_wkt">
      /// WKT name
      /// </param>
      /// <returns>
      /// If found then DRAROVEL_CSArea else NULL.
      /// </returns>
      public virtual DRAROVEL_CSArea ByWKT(
                                      String _wkt
                                      )
      {
        LockThread();
        try {
         return base.ByWKT(_wkt) as DRAROVEL_CSArea;
        }
        finally
        {
         UnlockThread();
        }
      }

      /// <summary>
      /// Clears the current list and inits it with a system definitions.
      /// </summary>
      public override void Init()
      {
        LockThread();
        try {
          // Clearing first makes Init replace the list rather than append to it. Clearing and
          // refilling happen under one lock, so other threads never see a half-filled list.
          Clear();
          LorlaRel.NDK.Units.GisCsBase.SubmitAreaList(this);
          LorlaRel.NDK.Units.GisCsBase.RegisterAreaList(this);
        }
        finally
        {
          UnlockThread();
        }
      }

    #endregion Public
    #region Internal

      #region AreaListClassInfo

        [System.CLSCompliant(false)]
        /// <exclude/>
        [System.Runtime.InteropServices.ComVisible(false)]
        public class AreaListClassInfo : DRAROVEL_CSAbstractList.AbstractListMetaclass
        {
          static public DRAROVEL_CSAreaList.AreaListClassInfo Instance266 ;

          static AreaListClassInfo(  )
          {
            // The instance is created before the DRAROVEL_CSAreaList static setup is forced to run.
            Instance266 = new DRAROVEL_CSAreaList.AreaListClassInfo();

            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DRAROVEL_CSAreaList).TypeHandle) ;
          }

          public AreaListClassInfo(  )
            : base ()
          {
            this.FInstanceTypeHandle = typeof(DRAROVEL_CSAreaList).TypeHandle;
            this.FClassParent = DRAROVEL_CSAbstractList.AbstractListMetaclass.Instance ;
          }

          virtual public object NewInstance() {
            object result;

            // Returns an empty list, and Init is not called here.
            result = new DRAROVEL_CSAreaList() ;
            return result;
          }
        }


      #endregion AreaListClassInfo

    #endregion internal
  }
}
