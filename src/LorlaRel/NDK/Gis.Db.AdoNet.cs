/*
 * Implements a database provider over a native library, reached through the GisDbAdoNet wrappers.
 * InitializeProvider loads the library, binds its entry points, obtains the native handle DbHandle
 * and checks the reported version before deferring to the base class. IsReady mirrors the IsLoaded
 * flag that LoadNativeLibrary sets and UnloadNativeLibrary clears, and most operations return
 * quietly or a neutral value while it is false instead of throwing. Connecting, queries, cursor
 * moves, transactions and update parameters all pass the same DbHandle, so they act on one shared
 * native state. Native calls that must return 1 raise EGIS_Exception with GetLastErrorMessage
 * text, while field readers swallow exceptions and return a fallback variant.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using LorlaRel.NDK.Units;


#region LorlaRel_NDK_CLASSES_IO
namespace LorlaRel.NDK
{
  /// <summary>
  /// Database providing all methods needed for ADO.NET connection.
  /// </summary>
  public class DRAROVEL_DbAdoNet : DRAROVEL_DbAbstract
  {
      #region private values
      /// <summary>
      /// Native handle from GisDbAdoNet.Initialize, passed as the first argument to every native
      /// call; it is zero from construction until InitializeProvider and is reset to zero by
      /// Dispose.
      /// </summary>
      internal IntPtr       DbHandle           ;
      /// <summary>
      /// Module handle of the loaded native library; nonzero only between a successful
      /// LoadNativeLibrary and UnloadNativeLibrary, and BindProcAddress reads it to resolve entry
      /// points.
      /// </summary>
      internal IntPtr       LibraryHandle      ;
      /// <summary>
      /// Readiness flag read by IsReady; it becomes true only after the library handle is known to
      /// be nonzero.
      /// </summary>
      internal bool         IsLoaded           ;
      #endregion
      #region private methods

      /// <summary>
      ///   Return Library initialization status.
      /// </summary>
      /// <returns>
      ///   True if library available to proceed
      ///   otherwise false.
      /// </returns>
      [MethodImpl( MethodImplOptions.NoInlining )]
      internal bool IsReady(
      )
      {
         // Readiness depends on this flag alone; neither DbHandle nor the bound procedure
         // addresses are checked here.
         if ( IsLoaded == false )
           return false ;
         return true ;
      }

      /// <summary>
      ///   Load Library.
      /// </summary>
      /// <param name="_path">
      ///   Physical path to a library.
      /// </param>
      [MethodImpl( MethodImplOptions.NoInlining )]
      internal void LoadNativeLibrary(
        [In] String _path
      )
      {
         // Cleared first so that a failed load, which throws below, leaves the instance reporting
         // not ready.
         IsLoaded       = false;
         LibraryHandle  = GisDefs.LoadLibraryWithinHinstance(_path);
         // A zero handle means the library could not be loaded; the exception carries the
         // requested path, and no entry points are bound.
         if( this.LibraryHandle == IntPtr.Zero ) {
            throw new EGIS_Exception( GisResource.GIS_RS_ERR_FILEREAD,
                                      _path,
                                      0
                                     ) ;
         }
         // Set before the bindings run; the BindProcAddress results below are not checked, so
         // readiness means only that the library is loaded.
         IsLoaded = true;
         // Each call looks up an entry point by a resource-resolved name in the library just
         // loaded and stores its address into the matching GisDbAdoNet.NativeHandle slot, 31 slots
         // in all; a later load overwrites every slot.
         BindProcAddress( this, ref GisDbAdoNet.NativeHandle01, Strings.ResourceStrings.ResolveString( 511498 ) ) ;
         BindProcAddress( this, ref GisDbAdoNet.NativeHandle02, Strings.ResourceStrings.ResolveString( 511524 ) ) ;
         BindProcAddress( this, ref GisDbAdoNet.NativeHandle03, Strings.ResourceStrings.ResolveString( 511546 ) ) ;
         BindProcAddress( this, ref GisDbAdoNet.NativeHandle04, Strings.ResourceStrings.ResolveString( 511572 ) ) ;
         BindProcAddress( this, ref GisDbAdoNet.NativeHandle05, Strings.ResourceStrings.ResolveString( 511608 ) ) ;
         BindProcAddress( this, ref GisDbAdoNet.NativeHandle06, Strings.ResourceStrings.ResolveString( 511634 ) ) ;
         BindProcAddress( this, ref GisDbAdoNet.NativeHandle07, Strings.ResourceStrings.ResolveString( 511662 ) ) ;
         BindProcAddress( this, ref GisDbAdoNet.NativeHandle08, Strings.ResourceStrings.ResolveString( 511688 ) ) ;
         BindProcAddress( this, ref GisDbAdoNet.NativeHandle09, Strings.ResourceStrings.ResolveString( 511720 ) ) ;
         BindProcAddress( this, ref GisDbAdoNet.NativeHandle10, Strings.ResourceStrings.ResolveString( 511770 ) ) ;
         BindProcAddress( this, ref GisDbAdoNet.NativeHandle11, Strings.ResourceStrings.ResolveString( 511822 ) ) ;
         BindProcAddress( this, ref GisDbAdoNet.NativeHandle12, Strings.ResourceStrings.ResolveString( 511876 ) ) ;
         BindProcAddress( this, ref GisDbAdoNet.NativeHandle13, Strings.ResourceStrings.ResolveString( 511932 ) ) ;
         BindProcAddress( this, ref GisDbAdoNet.NativeHandle14, Strings.ResourceStrings.ResolveString( 511962 ) ) ;
         BindProcAddress( this, ref GisDbAdoNet.NativeHandle15, Strings.ResourceStrings.ResolveString( 511994 ) ) ;
         BindProcAddress( this, ref GisDbAdoNet.NativeHandle16, Strings.ResourceStrings.ResolveString( 512034 ) ) ;
         BindProcAddress( this, ref GisDbAdoNet.NativeHandle17, Strings.ResourceStrings.ResolveString( 512072 ) ) ;
         BindProcAddress( this, ref GisDbAdoNet.NativeHandle18, Strings.ResourceStrings.ResolveString( 512100 ) ) ;
         BindProcAddress( this, ref GisDbAdoNet.NativeHandle19, Strings.ResourceStrings.ResolveString( 512138 ) ) ;
         BindProcAddress( this, ref GisDbAdoNet.NativeHandle20, Strings.ResourceStrings.ResolveString( 512180 ) ) ;
         BindProcAddress( this, ref GisDbAdoNet.NativeHandle21, Strings.ResourceStrings.ResolveString( 512226 ) ) ;
         BindProcAddress( this, ref GisDbAdoNet.NativeHandle22, Strings.ResourceStrings.ResolveString( 512276 ) ) ;
         BindProcAddress( this, ref GisDbAdoNet.NativeHandle23, Strings.ResourceStrings.ResolveString( 512326 ) ) ;
         BindProcAddress( this, ref GisDbAdoNet.NativeHandle24, Strings.ResourceStrings.ResolveString( 512376 ) ) ;
         BindProcAddress( this, ref GisDbAdoNet.NativeHandle25, Strings.ResourceStrings.ResolveString( 512422 ) ) ;
         BindProcAddress( this, ref GisDbAdoNet.NativeHandle26, Strings.ResourceStrings.ResolveString( 512442 ) ) ;
         BindProcAddress( this, ref GisDbAdoNet.NativeHandle27, Strings.ResourceStrings.ResolveString( 512478 ) ) ;
         BindProcAddress( this, ref GisDbAdoNet.NativeHandle28, Strings.ResourceStrings.ResolveString( 512524 ) ) ;
         BindProcAddress( this, ref GisDbAdoNet.NativeHandle29, Strings.ResourceStrings.ResolveString( 512576 ) ) ;
         BindProcAddress( this, ref GisDbAdoNet.NativeHandle30, Strings.ResourceStrings.ResolveString( 512626 ) ) ;
         BindProcAddress( this, ref GisDbAdoNet.NativeHandle31, Strings.ResourceStrings.ResolveString( 512672 ) ) ;
      }
      /// <summary>
      ///   Unload Library.
      /// </summary>
      [MethodImpl( MethodImplOptions.NoInlining )]
      internal void UnloadNativeLibrary(
      )
      {
         // The zero check makes unloading repeatable: a second call, or a call after a failed
         // load, does nothing.
         if( this.LibraryHandle != IntPtr.Zero ) {
             Interop.NativeMethods.FreeLibrary( LibraryHandle ) ;
             LibraryHandle = IntPtr.Zero ;
             // After this every guarded method becomes a no-op or returns its not-ready value.
             IsLoaded = false ;
         }
      }

      /// <summary>
      ///   Setup variables and parameters prior post.
      /// </summary>
      /// <param name="_idx">index</param>
      [MethodImpl( MethodImplOptions.NoInlining )]
      protected internal void sqlTableUpdateParams(
        [In] Int32 _idx
      )
      {
      }

      /// <summary>
      ///   Resolve a procedure address within the loaded library.
      /// </summary>
      /// <param name="_db">database owning the library</param>
      /// <param name="_proc">resolved procedure address</param>
      /// <param name="_name">procedure name</param>
      [MethodImpl( MethodImplOptions.NoInlining )]
      private static void BindProcAddress(
        [In] DRAROVEL_DbAdoNet _db,
        ref  IntPtr        _proc,
        [In] String        _name
      )
      {
        // The address is written straight into the caller's slot through the ref parameter, using
        // the owner's LibraryHandle, so this only makes sense after LoadNativeLibrary has set that
        // handle.
        _proc = Interop.NativeMethods.GetProcAddress( _db.LibraryHandle, _name ) ;
      }
      #endregion ;

      /// <summary>
      ///   Create an instance.
      /// </summary>
      [MethodImpl( MethodImplOptions.NoInlining )]
      public DRAROVEL_DbAdoNet(
      )
      {
        // No native handle exists yet; it is obtained in InitializeProvider.
        DbHandle = IntPtr.Zero ;
      }

      /// <inheritdoc/>
      [MethodImpl( MethodImplOptions.NoInlining )]
      public override void Dispose(
      )
      {
        // Guard so that repeated Dispose calls do no work after the first.
        if( Disposed_ )
          return ;

        // Native cleanup runs only while the library is loaded: the connection is dropped first,
        // then cursor 0 is closed.
        if( IsReady() ) {
          sqlDisconnect() ;
          cursorClose( 0 ) ;
        }
        // The handle is cleared whether or not the library was ready; the library itself stays
        // loaded, and freeing it is left to FinalizeProvider.
        DbHandle = IntPtr.Zero ;
        base.Dispose() ;
        Disposed_ = true ;
      }

      /// <inheritdoc/>
      [MethodImpl( MethodImplOptions.NoInlining )]
      public override Boolean InitializeProvider(
      )
      {
        Double ver ;

        // Throws if the library cannot be loaded, before DbHandle or the version are touched.
        LoadNativeLibrary( Strings.ResourceStrings.ResolveString( 512714 ) ) ;
        // The handle is obtained before the version check, so it is already set when either
        // exception below is thrown.
        DbHandle = GisDbAdoNet.Initialize() ;
        ver = GisDbAdoNet.GetVersion() ;
        // Two rejections with separate messages and the same code 35: exactly -1 first, then
        // anything below 1. For example, 0.5 fails the second test and 1.0 passes both.
        if( ver == -1 ) {
          throw new EGIS_Exception( GisResource.GIS_RS_ERR_FILEMAPPING,
                                    Strings.ResourceStrings.ResolveString( 512744 ),
                                    35
                                  ) ;
        }
        if( ver < 1 ) {
          throw new EGIS_Exception( GisResource.GIS_RS_ERR_FILEMAPPING,
                                    Strings.ResourceStrings.ResolveString( 512806 ),
                                    35
                                  ) ;
        }
        // The base initialization runs, and its result is returned, only once the version checks
        // pass.
        return base.InitializeProvider() ;
      }

      /// <inheritdoc/>
      [MethodImpl( MethodImplOptions.NoInlining )]
      public override void FinalizeProvider(
      )
      {
        // FinalizeApi must run before the library is freed, because it calls into that library
        // with DbHandle.
        if( IsReady() ) {
          GisDbAdoNet.FinalizeApi( DbHandle ) ;
          UnloadNativeLibrary() ;
        }
        base.FinalizeProvider() ;
      }

      /// <inheritdoc/>
      [MethodImpl( MethodImplOptions.NoInlining )]
      public override String GetLastErrorMessage(
      )
      {
        // Stays null when the library is not ready or the native call leaves the ref argument
        // unset.
        String msg = null ;

        if( IsReady() )
          GisDbAdoNet.GetLastErrorMsg( DbHandle, ref msg ) ;

        return msg ;
      }

      /// <inheritdoc/>
      [MethodImpl( MethodImplOptions.NoInlining )]
      public override void sqlConnect(
        [In] Borland.Vcl.TStrings _sqlParameters
      )
      {
        string resAdoName ;

        // With no library loaded, connecting does nothing and throws nothing.
        if( IsReady() == false )
          return ;

        // Any existing connection is dropped first, so calling connect twice replaces the
        // connection rather than stacking one.
        sqlDisconnect() ;
        // The connection value is read from the parameter list under a resource-resolved key and
        // passed on unchanged.
        resAdoName = _sqlParameters.get_Values( Strings.ResourceStrings.ResolveString( 512704 ) );
        // Only a return of exactly 1 counts as success; anything else throws with the native error
        // text.
        if( GisDbAdoNet.SqlConnect( DbHandle, resAdoName) != 1 ) {
          throw new EGIS_Exception( GisResource.GIS_RS_ERR_LAYERSQLERROR,
                                      GetLastErrorMessage(),
                                      0
                                    ) ;
        }
      }

      /// <inheritdoc/>
      [MethodImpl( MethodImplOptions.NoInlining )]
      public override void sqlDisconnect(
      )
      {
        if( IsReady() == false )
          return ;

        // The native result is not inspected here.
        GisDbAdoNet.SqlDisconnect( DbHandle ) ;
      }

      /// <inheritdoc/>
      [MethodImpl( MethodImplOptions.NoInlining )]
      public override void sqlTransactUpdateStart(
      )
      {
        if( IsReady() == false )
          return ;

        // The native transaction starts only when options.UpdateTransact is set; the matching
        // commit checks the same flag, so the pair stays balanced.
        if ( options.UpdateTransact )
          GisDbAdoNet.SqlTransactUpdateStart( DbHandle );
      }

      /// <inheritdoc/>
      [MethodImpl( MethodImplOptions.NoInlining )]
      public override void sqlTransactUpdateCommit(
      )
      {
        if( IsReady() == false )
          return ;

        // Same flag as the start call, so a commit is never sent for a transaction that was not
        // started through this class.
        if ( options.UpdateTransact )
          GisDbAdoNet.SqlTransactUpdateCommit( DbHandle );
      }

      /// <inheritdoc/>
      [MethodImpl( MethodImplOptions.NoInlining )]
      public override void sqlTransactRestructStart(
      )
      {
        if( IsReady() == false )
          return ;

        // Restructure transactions follow options.RestructTransact, independently of the update
        // transaction flag.
        if ( options.RestructTransact )
          GisDbAdoNet.SqlTransactRestructStart( DbHandle );
      }

      /// <inheritdoc/>
      [MethodImpl( MethodImplOptions.NoInlining )]
      public override void sqlTransactRestructCommit(
      )
      {
        if( IsReady() == false )
          return ;

        // Paired with sqlTransactRestructStart through the same flag.
        if ( options.RestructTransact )
          GisDbAdoNet.SqlTransactRestructCommit( DbHandle ) ;
      }

      /// <inheritdoc/>
      [MethodImpl( MethodImplOptions.NoInlining )]
      public override void sqlQueryClose(
        [In] Int32 _cursor
      )
      {
        if( IsReady() == false )
          return ;

        // Closes the given cursor's query; the native return value is ignored.
        GisDbAdoNet.SqlQueryClose( DbHandle, _cursor);
      }
      /// <inheritdoc/>
      [MethodImpl( MethodImplOptions.NoInlining )]
      public override void sqlTableClose(
        [In] Int32 _id
      )
      {

      }

      /// <inheritdoc/>
      [MethodImpl( MethodImplOptions.NoInlining )]
      public override void sqlTablePost(
        [In] Int32 _id
      )
      {

      }

      /// <inheritdoc/>
      [MethodImpl( MethodImplOptions.NoInlining )]
      public override void sqlTableOpenRead(
        [In] Int32   _id,
        [In] String  _query
      )
      {

      }

      /// <inheritdoc/>
      [MethodImpl( MethodImplOptions.NoInlining )]
      public override void sqlQueryPost(
      )
      {
        if( IsReady() == false )
          return ;

        // Posting must return 1; any other result throws with the native error text.
        if ( GisDbAdoNet.SqlUpdatePost(DbHandle) != 1 ) {
          throw new EGIS_Exception( GisResource.GIS_RS_ERR_SQLQUERY,
                                      GetLastErrorMessage(),
                                      0
                                    ) ;
        }
      }

      /// <inheritdoc/>
      [MethodImpl( MethodImplOptions.NoInlining )]
      public override void sqlTableOpenWrite(
        [In] Int32   _id,
        [In] String  _query
      )
      {

      }

      /// <inheritdoc/>
      [MethodImpl( MethodImplOptions.NoInlining )]
      public override void sqlTableAppend(
        [In] Int32  _id,
        [In] String _query
      )
      {
      }

      /// <inheritdoc/>
      [MethodImpl( MethodImplOptions.NoInlining )]
      public override void sqlQueryAppend(
        [In] String _query
      )
      {
        if( IsReady() == false )
          return ;

        // Unlike sqlQueryPost, the native result of the append is not checked.
        GisDbAdoNet.SqlUpdateAppend(DbHandle, _query) ;
      }
      /// <inheritdoc/>
      [MethodImpl( MethodImplOptions.NoInlining )]
      public override void sqlQueryOpen(
        [In] String  _query,
        [In] Int32   _cursor
      )
      {

        #region Bridge
        // Not ready returns before the FOnSQLExecute notification, so the handler sees only
        // queries that are actually sent.
        if( IsReady() == false )
          return ;

        // The handler is notified before execution, so it sees the query even when the native open
        // then fails and throws.
        if ( FOnSQLExecute != null )
          FOnSQLExecute.Invoke( _query ) ;

        // The query is opened on the numbered cursor; anything other than 1 throws.
        if ( GisDbAdoNet.SqlQueryOpen( DbHandle, _query, _cursor) != 1 ) {
          throw new EGIS_Exception( GisResource.GIS_RS_ERR_SQLQUERY,
                                    GetLastErrorMessage(),
                                    0
                                  ) ;
        }

        #endregion Bridge
      }
      /// <inheritdoc/>
      [MethodImpl( MethodImplOptions.NoInlining )]
      public override void sqlExec(
        [In] String  _command
      )
      {
        #region Bridge
        // A null or empty command returns before the readiness check and before the notification,
        // so the handler never receives empty text.
        if( String.IsNullOrEmpty( _command ) )
          return ;

        if( IsReady() == false )
          return ;

        if ( FOnSQLExecute != null )
          FOnSQLExecute.Invoke( _command ) ;

        // Same success convention as the other native calls: exactly 1, otherwise an exception
        // with the native message.
        if ( GisDbAdoNet.SqlExec(DbHandle, _command) != 1 ) {
          throw new EGIS_Exception( GisResource.GIS_RS_ERR_SQLQUERY,
                                      GetLastErrorMessage(),
                                      0
                                    ) ;
        }
        #endregion Bridge
      }

      /// <inheritdoc/>
      [MethodImpl( MethodImplOptions.NoInlining )]
      public override void sqlQueryMoveFirst(
        [In] Int32  _cursor
      )
      {
        if( IsReady() == false )
          return ;

        // Moves the numbered cursor to its first row; the result is ignored, as it is in
        // sqlQueryMoveNext.
        GisDbAdoNet.SqlQueryMoveFirst(DbHandle, _cursor) ;
      }

      /// <inheritdoc/>
      [MethodImpl( MethodImplOptions.NoInlining )]
      public override void sqlQueryMoveNext(
        [In] Int32  _cursor
      )
      {
        if( IsReady() == false )
          return ;

        GisDbAdoNet.SqlQueryMoveNext( DbHandle,  _cursor );
      }

      /// <inheritdoc/>
      [MethodImpl( MethodImplOptions.NoInlining )]
      public override Boolean sqlQueryEof(
        [In] Int32  _cursor
      )
      {
        // Not ready reports end of data, so a loop such as while not sqlQueryEof(c) then
        // sqlQueryMoveNext(c) stops at once instead of calling into an unloaded library.
        if( IsReady() == false )
          return true ;

        // Only a native value of exactly 1 means end of data; 0 or any other value means more rows
        // remain.
        if ( GisDbAdoNet.SqlQueryEof(DbHandle, _cursor) ==1 )
          return true ;
        else
          return false ;
      }

      /// <inheritdoc/>
      [MethodImpl( MethodImplOptions.NoInlining )]
      public override Boolean sqlTableEof(
        [In] Int32  _id
      )
      {
        return true ;
      }

      /// <inheritdoc/>
      [MethodImpl( MethodImplOptions.NoInlining )]
      public override Int32 sqlQueryGetFieldIndex(
        [In] String  _name,
        [In] Int32   _cursor
      )
      {
        // -1 is the not-ready value; otherwise the native field id is returned unchanged.
        if( IsReady() == false )
          return -1 ;

        return GisDbAdoNet.SqlQueryGetFieldId( DbHandle, _name, _cursor ) ;
      }

      /// <inheritdoc/>
      [MethodImpl( MethodImplOptions.NoInlining )]
      public override Object sqlQueryGetField(
        [In] String  _name,
        [In] Int32   _cursor
      )
      {
        #region Bridge
        Object res ;
        Object value = null ;

        try {
          // Unassigned is returned both when the library is not ready and when any exception is
          // caught, so callers cannot tell the two cases apart.
          if ( IsReady() == false ) {
            res = Borland.Vcl.Units.Variants.Unassigned() ;
            return res;
          }

          // The result arrives through the ref argument; if the native call leaves it untouched,
          // null is returned rather than Unassigned.
          GisDbAdoNet.SqlQueryGetField( DbHandle, _name, _cursor, ref value );
          res = value ;

        }
        catch( Exception )
        {
          res = Borland.Vcl.Units.Variants.Unassigned() ;
        }

        return res ;
        #endregion Bridge
      }

      /// <inheritdoc/>
      [MethodImpl( MethodImplOptions.NoInlining )]
      public override Object sqlQueryGetFieldById(
        [In] Int32  _id,
        [In] Int32  _cursor
      )
      {
        #region Bridge
        Object res = null ;

        try {
          // Same fallback as sqlQueryGetField: Unassigned when not ready or on any exception.
          if ( IsReady() == false ) {
            res = Borland.Vcl.Units.Variants.Unassigned() ;
            return res ;
          }

          // res starts as null, so a native call that writes nothing yields null.
          GisDbAdoNet.SqlQueryGetFieldById( DbHandle, _id, _cursor, ref res) ;
        }
        catch( Exception )
        {
          res = Borland.Vcl.Units.Variants.Unassigned() ;
        }

        return res ;
        #endregion Bridge
      }

      /// <inheritdoc/>
      [MethodImpl( MethodImplOptions.NoInlining )]
      public override Object sqlTableGetField(
        [In] Int32  _id,
        [In] String _name
      )
      {
        // Always returns a Null variant, whatever id and name are given.
        return Borland.Vcl.Units.Variants.Null() ;
      }

      /// <inheritdoc/>
      [MethodImpl( MethodImplOptions.NoInlining )]
      public override void sqlTableSetField (
        [In] Int32  _id,
        [In] String _name,
        [In] Object _val,
        [In] Int32  _defSize
      )
      {

      }

      /// <inheritdoc/>
      [MethodImpl( MethodImplOptions.NoInlining )]
      public override void sqlQuerySetField(
        [In] Int32   _id,
        [In] String  _name,
        [In] Object  _val,
        [In] Int32   _defSize
      )
      {
        // Parameter values are set only while the library is loaded.
        if( IsReady() == false )
          return ;

        // The value is classified with GisDefs.GetVariantType so that an empty value is sent as
        // Unassigned.
        switch( GisDefs.GetVariantType(_val) ) {
          case DRAROVEL_VariantType.gisVarNothing:
            GisDbAdoNet.SqlUpdateSetParamValue( DbHandle, _name, Borland.Vcl.Units.Variants.Unassigned()) ;
            break ;
          default:
            // Signed and unsigned bytes (which GetVariantType reports as integers) are widened
            // with VarAsType to variant type code 8 before being passed on; every other type goes
            // through unchanged.
            if( ( _val is SByte ) || ( _val is Byte ) )
              GisDbAdoNet.SqlUpdateSetParamValue( DbHandle, _name, Borland.Vcl.Units.Variants.VarAsType(_val, 8)) ;
            else
              GisDbAdoNet.SqlUpdateSetParamValue( DbHandle, _name, _val) ;
            break ;
        }
      }

      /// <inheritdoc/>
      [MethodImpl( MethodImplOptions.NoInlining )]
      public override Object sqlGetBindedField(
        [In] Int32   _field,
        [In] Boolean _rebindFields,
        [In] Int32   _cursor
      )
      {
        // _rebindFields is not used; the value is read by field id from the given cursor, with the
        // same fallbacks as sqlQueryGetFieldById.
        return sqlQueryGetFieldById( _field, _cursor ) ;
      }

      /// <inheritdoc/>
      [MethodImpl( MethodImplOptions.NoInlining )]
      public override void sqlQueryStructure(
        [In] String                _uidname,
        [In] DRAROVEL_OnLayerAddField  _OnAddField
      )
      {
        Int32   i ;
        Int32   lt ;
        Int32   ty = 0 ;
        Int32   wi = 0 ;
        String  nm = null ;
        String  s ;

        // With no library loaded, _OnAddField is never called.
        if( IsReady() == false )
          return ;

        // The structure is always read from cursor 0; a count of 0 or less means the loop below
        // never runs.
        lt = GisDbAdoNet.SqlQueryGetFieldsCount( DbHandle, 0 ) ;
        // Field indexes run from 0 to count minus 1, and each is described by name, type code and
        // width through ref arguments.
        for ( i = 0 ; i <= lt - 1 ; i++ ) {
         GisDbAdoNet.SqlQueryGetFieldInfo( DbHandle, 0, i, ref nm, ref ty, ref wi ) ;
         // Fields reported without a name are skipped and produce no _OnAddField call.
         if ( !String.IsNullOrEmpty( nm ) ) {
           s = nm ;
           // Type codes map as follows: 0 string and 1 number both keep the width and pass 0 next;
           // 2 number passes 8 next, so ty 2 with wi 20 gives Number, 20, 8; 3 boolean and 4 date
           // pass width 0. Any other code adds no field.
           switch( ty ) {
             case 0 : _OnAddField( _uidname, s, DRAROVEL_FieldType.gisFieldTypeString, wi, 0, true, 0 ) ; break ;
             case 1 : _OnAddField( _uidname, s, DRAROVEL_FieldType.gisFieldTypeNumber, wi, 0, true, 0 ) ; break ;
             case 2 : _OnAddField( _uidname, s, DRAROVEL_FieldType.gisFieldTypeNumber, wi, 8, true, 0 ) ; break ;
             case 3 : _OnAddField( _uidname, s, DRAROVEL_FieldType.gisFieldTypeBoolean, 0, 0, true, 0 ) ; break ;
             case 4 : _OnAddField( _uidname, s, DRAROVEL_FieldType.gisFieldTypeDate, 0, 0, true, 0 ) ; break ;
           }
         }
        }

      }

      /// <inheritdoc/>
      [MethodImpl( MethodImplOptions.NoInlining )]
      public override Int32 sqlQueryNameGEOUID(
        [In] String  _field,
        [In] String  _fieldEx,
        [In] Int32   _cursor
      )
      {
        if( IsReady() == false )
          return -1;

        // _fieldEx is ignored, and the lookup is the same as sqlQueryGetFieldIndex, including -1
        // when not ready.
        return GisDbAdoNet.SqlQueryGetFieldId( DbHandle, _field, _cursor) ;
      }

      /// <inheritdoc/>
      [MethodImpl( MethodImplOptions.NoInlining )]
      public override Object sqlQueryGetGEOUID(
        [In] String  _field,
        [In] Int32   _cursor
      )
      {
        #region Bridge
        Object res ;
        Object value = null;

        try {
          // When not ready the native call is skipped and value stays null, so null is returned;
          // only a caught exception gives the -1 variant.
          if ( IsReady() == true ) {
          GisDbAdoNet.SqlQueryGetField( DbHandle, _field, _cursor, ref value );
          }

          res = value ;

        }
        catch( Exception )
        {
          // On any exception the identifier becomes a variant holding -1 of type SByte.
          res = Borland.Vcl.VariantHelper.op_Implicit( (SByte)(-1) ) ;
        }

        return res ;
        #endregion Bridge
      }

      /// <inheritdoc/>
      [MethodImpl( MethodImplOptions.NoInlining )]
      public override Object sqlQueryGetGEOUID(
        [In] Int32 _index,
        [In] Int32 _cursor
      )
      {
        #region Bridge
        Object res = null ;

        try {
          // As in the name-based overload: null when not ready, the -1 variant on any exception.
          if ( IsReady() == true ) {
            GisDbAdoNet.SqlQueryGetFieldById( DbHandle, _index, _cursor, ref res) ;
          }

        }
        catch( Exception )
        {
          res = Borland.Vcl.VariantHelper.op_Implicit( (SByte)(-1) ) ;
        }

        return res ;
        #endregion Bridge
      }

      /// <inheritdoc/>
      [MethodImpl( MethodImplOptions.NoInlining )]
      public override Object sqlQueryGetSHAPETYPE(
        [In] String  _field,
        [In] Int32   _cursor
      )
      {
        // Always returns a Null variant; the same holds for XMIN, YMIN and the geometry variant
        // getter below.
        return Borland.Vcl.Units.Variants.Null() ;
      }

      /// <inheritdoc/>
      [MethodImpl( MethodImplOptions.NoInlining )]
      public override Object sqlQueryGetXMIN(
        [In] String  _field,
        [In] Int32   _cursor
      )
      {
        return Borland.Vcl.Units.Variants.Null() ;
      }

      /// <inheritdoc/>
      [MethodImpl( MethodImplOptions.NoInlining )]
      public override Object sqlQueryGetYMIN(
        [In] String  _field,
        [In] Int32   _cursor
      )
      {
        return Borland.Vcl.Units.Variants.Null() ;
      }

      /// <inheritdoc/>
      [MethodImpl( MethodImplOptions.NoInlining )]
      public override Object sqlQueryGetGeomVAR(
        [In] String  _field,
        [In] String  _fieldEx,
        [In] Int32   _cursor,
        [In][Optional][DefaultParameterValue(false)] Boolean _forceValue
      )
      {
        return Borland.Vcl.Units.Variants.Null() ;
      }

      /// <inheritdoc/>
      [MethodImpl( MethodImplOptions.NoInlining )]
      public override Borland.Vcl.TStream  sqlQueryGetBlob(
        [In] Int32   _cursor,
        [In] String  _name
      )
      {
        // Always returns null; no blob stream is produced.
        return null;
      }

      /// <inheritdoc/>
      [MethodImpl( MethodImplOptions.NoInlining )]
      public override Byte[] sqlQueryGetGeomPtr(
        [In] String _field,
        [In] Int32  _cursor
      )
      {
        Byte[]          buf ;
        Int32           l ;
        IntPtr          p ;

        // Length and pointer start at zero, so a not-ready instance returns an empty array.
        l = 0 ;
        p = IntPtr.Zero ;
        if ( IsReady() == true ) {
          GisDbAdoNet.SqlQueryGetGeometryWKB(
           DbHandle, _field, _cursor, ref l, ref p
         ) ;
        }
        // A negative length is clamped to zero, and bytes are copied only when both the length is
        // positive and the pointer is nonzero. For example, l = -5 gives an empty array, while l =
        // 100 with a valid pointer copies 100 bytes.
        buf = new Byte[l < 0 ? 0 : l] ;
        if ( l > 0 && p != IntPtr.Zero )
          Marshal.Copy( p, buf, 0, l ) ;

        return buf ;
      }

      /// <inheritdoc/>
      [MethodImpl( MethodImplOptions.NoInlining )]
      public override DRAROVEL_Bytes  sqlQueryGetGeomPtr(
        [In] String _field,
        [In] String _fieldEx,
        [In] Int32  _cursor
      )
      {
        // This overload always returns null.
        return null ;
      }

      /// <inheritdoc/>
      [MethodImpl( MethodImplOptions.NoInlining )]
      public override void sqlTableSetGeometry (
        [In] Int32                         _id,
        [In] String                        _name,
        [In] Object                        _data,
        [In][Optional][DefaultParameterValue(null)] Borland.Vcl.TMemoryStream _blob
      )
      {
      }

      /// <inheritdoc/>
      [MethodImpl( MethodImplOptions.NoInlining )]
      public override void sqlQuerySetGeometry(
        [In] String          _name,
        [In] DRAROVEL_ShapeType  _shapeType,
        [In] Object          _partsBuf,
        [In] Object          _pointsBuf,
        [In] Object          _pointsZBuf,
        [In] Object          _pointsMBuf,
        [In] Int32           _srid
      )
      {
       // Geometry is sent only while the library is loaded.
       if( IsReady() == false )
        return ;

        // The shape type is narrowed to SByte for the native call; the part and point buffers and
        // the srid are passed through unchanged, and the result is not checked.
        GisDbAdoNet.SqlUpdateSetGeometry( DbHandle, _name, (SByte)(_shapeType), _partsBuf,
                                  _pointsBuf, _pointsZBuf,
                                  _pointsMBuf, _srid) ;
      }

      /// <inheritdoc/>
      [MethodImpl( MethodImplOptions.NoInlining )]
      public override void sqlQuerySetGeometry(
        [In] String         _name,
        [In] Object         _data
      )
      {

      }

      /// <inheritdoc/>
      [MethodImpl( MethodImplOptions.NoInlining )]
      public override void sqlQueryUnPrepareGetGeom(
      )
      {

      }

      /// <inheritdoc/>
      [MethodImpl( MethodImplOptions.NoInlining )]
      public override Int32 sqlBindField(
        [In] String  _field,
        [In] Int32   _cursor
      )
      {
        // Binding a field is the same as looking up its index, so -1 is returned when not ready.
        return sqlQueryGetFieldIndex(_field, _cursor) ;
      }

      /// <inheritdoc/>
      [MethodImpl( MethodImplOptions.NoInlining )]
      public override void sqlUpdateStart(
        [In] String  _table,
        [In] String  _tableEx
      )
      {

      }

      /// <inheritdoc/>
      [MethodImpl( MethodImplOptions.NoInlining )]
      public override Borland.Vcl.TStringList sqlGetParams  (
        [In] Int32  _idx
      )
      {
        // Always returns null.
        return null ;
      }

      /// <inheritdoc/>
      [MethodImpl( MethodImplOptions.NoInlining )]
      public override void sqlCreateParam (
        [In] String  _name,
        [In] Int32   _type,
        [In] Int32   _size,
        [In] Int32   _prec
      )
      {
        if( IsReady() == false )
          return ;

        // Arguments are forwarded unchanged and the native result is ignored.
        GisDbAdoNet.SqlUpdateCreateParam( DbHandle, _name, _type, _size, _prec );
      }

      /// <inheritdoc/>
      [MethodImpl( MethodImplOptions.NoInlining )]
      public override void sqlBuild(
        [In] String        _path,
        [In] DRAROVEL_Extent   _extent,
        [In] DRAROVEL_ShapeType  _type,
        [In] String        _storage,
        [In] String        _layerName
      )
      {

      }

      /// <inheritdoc/>
      [MethodImpl( MethodImplOptions.NoInlining )]
      public override Boolean sqlQueryGeometryIsText(
        [In] Int32  _cursor
      )
      {
        // Geometry is always reported as not text, whatever the cursor.
        return false;
      }
      /// <inheritdoc/>
      [MethodImpl( MethodImplOptions.NoInlining )]
      public override void cursorOpen (
        [In] Int32  _cursor
      )
      {
        if( IsReady() == false )
          return ;

        // Opens the numbered cursor natively; it is a no-op when not ready.
        GisDbAdoNet.CursorOpen( DbHandle, _cursor);
      }

      /// <inheritdoc/>
      [MethodImpl( MethodImplOptions.NoInlining )]
      public override void cursorClose (
        [In] Int32  _cursor
      )
      {
        if( IsReady() == false )
          return ;

        // Also reached from Dispose with cursor 0 while the library is loaded.
        GisDbAdoNet.CursorClose( DbHandle, _cursor) ;
      }
  }
}
#endregion
