/*
 * Keeps a list of PooledConnection entries so that callers asking for the same database connection
 * get one shared, reference-counted instance. OpenADO and OpenDBX each build an upper-cased key
 * from their arguments and search the list while holding the lock from GisSharedConnections. On a
 * match they increment that entry's count and return its connection; otherwise they create, open
 * and append a new entry. CloseADO and CloseDBX find the entry by the connection object, decrement
 * its count, and free and remove it at zero. Each Open should be paired with one Close on the
 * returned object, and Dispose frees every remaining entry whatever its count.
 */
namespace LorlaRel.NDK
{
  using Borland.Data;
  using Borland.Delphi;
  using Borland.Vcl;
  using ConnectionPooling;
  using System;
  using System.Runtime.InteropServices;
  using LorlaRel.NDK;
  using LorlaRel.NDK.Units;
  
  /// <summary>
  ///   Helper class for managing ADO connections between layers.
  /// </summary>
  [TUnitName("LorlaRel.NDK.GisSharedConnections")]
  public class DRAROVEL_SharedConnections : Borland.Vcl.TList
  {
    /// <summary>
    /// Class reference for the pool, chained to TList's metaclass as parent so inheritance checks
    /// pass through TList.
    /// </summary>
    [CLSCompliant(false)]
    [ComVisible(false)]
    public class SharedConnectionsMetaclass : Borland.Vcl.TList.TListMetaclass
    {
      /// <summary>
      /// The metaclass instance exists before DRAROVEL_SharedConnections' class constructor runs.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      static SharedConnectionsMetaclass() { Bootstrap.RuntimeInitializer.Initialize();Instance = new SharedConnectionsMetaclass();System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DRAROVEL_SharedConnections).TypeHandle); }

      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public SharedConnectionsMetaclass() { Bootstrap.RuntimeInitializer.Initialize();FInstanceTypeHandle = typeof(DRAROVEL_SharedConnections).TypeHandle;FClassParent = Borland.Vcl.TList.TListMetaclass.Instance;}
      
      public static LorlaRel.NDK.DRAROVEL_SharedConnections.SharedConnectionsMetaclass Instance;

      /// <summary>
      /// Returns a new, empty pool.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public virtual object CreateInstance() { object result = new LorlaRel.NDK.DRAROVEL_SharedConnections();return result; }
    };
    
    /// <summary>Destroy this instance.</summary>
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public override void Dispose()
    {
      // Disposed_ is set only after base.Dispose returns, so a second call skips the loop and
      // cannot free entries twice.
      if (!Disposed_)
      {
        // Entries are freed in place without Delete, so the indexes stay stable during the loop;
        // base.Dispose runs afterwards.
        for (System.Int32 index = 0; index < this.Count; index++)
        {
          PooledConnection shared = this[index] as PooledConnection;
          object sharedObject = shared;
          LorlaRel.NDK.Units.GisDefs.FreeObject(ref sharedObject);
        }
        base.Dispose();
        Disposed_ = true;
      }
    }

    /// <summary>
    ///   Open ADO based connection to the database. If connection already
    ///   exists all subsequent layers using Open with the same connection string
    ///   will use the same connection instance, reducing total number of links
    ///   to the  database server.
    /// </summary>
    /// <param name="_connect_string">_connect_string for the database server</param>
    /// <param name="_user_name">_user_name for the database server</param>
    /// <param name="_password">_password for the database server</param>
    /// <param name="_options">_options for the database server</param>
    /// <returns>
    ///   Connection adoConnection.
    ///   </returns>
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public Borland.Vcl._Connection OpenADO([In] string @_connect_string, [In] string @_user_name, [In] string @_password, [In] System.Int32 @_options)
    {
      PooledConnection shared;
      System.String key;
      System.Boolean found;
      Borland.Vcl._Connection result;
      System.String connect_string;
      // Pos is 1-based and returns 0 when the text is absent, so the data source path is expanded
      // only when the resource string occurs after the first character; a match at position 1 or
      // no match keeps the string as it is apart from trimming.
      if (Borland.Delphi.Units.System.Pos(Strings.ResourceStrings.ResolveString(304318), _connect_string) > 1)
        connect_string = ExpandDataSourcePath(Borland.Vcl.Units.SysUtils.Trim(_connect_string));
      else
        connect_string = Borland.Vcl.Units.SysUtils.Trim(_connect_string);
      // The lock is taken after the string is prepared, so path expansion runs outside it; every
      // read and change of the list happens inside it.
      LorlaRel.NDK.Units.GisSharedConnections.GetConnectionLock().Enter();
      try
      {
        result = null;
        // The key is the trimmed string upper-cased, so "  Provider=X " and "provider=x" both
        // become "PROVIDER=X" and share one connection; an empty string gets the key "".
        string trimmed = Borland.Vcl.Units.SysUtils.Trim(connect_string);
        if (Borland.Delphi.Units.System.CompareStrings(trimmed, null) != 0)
          key = trimmed.ToUpper();
        else
          key = "";
        found = false;
        // Linear search in which the first entry with an equal key wins. Its existing connection
        // is returned without reopening. User name and password are not part of the key, so a
        // later caller with other credentials gets the connection opened with the first caller's.
        for (System.Int32 index = 0; index < this.Count; index++)
        {
          shared = this[index] as PooledConnection;
          if (Borland.Delphi.Units.System.CompareStrings(shared.ConnectionKey, key) == 0)
          {
            shared.ReferenceCount++;
            found = true;
            result = shared.AdoConnection;
            break;
          }
        }
        if (!found)
        {
          // The new entry is added to the list only after Open succeeds, so this method never
          // stores an unopened ADO entry.
          shared = new PooledConnection();
          shared.ConnectionKey = key;
          shared.ReferenceCount = 1;
          shared.AdoConnection = Borland.Vcl.CoConnection._Create(Borland.Vcl.CoConnection.ClassRefType.Instance);
          try
          {
            // Opens with the prepared string and the caller's credentials.
            shared.AdoConnection.Open(connect_string, _user_name, _password, 0);
            result = shared.AdoConnection;
            this.Add(shared);
          }
          catch (System.Exception ex)
          {
            // On failure the exception is recorded in ExceptionObject, the half-built entry and
            // its connection object are freed, and the exception is rethrown to the caller.
            Borland.Delphi.Units.System.ExceptionObject = ex;
            result = null;
            object sharedObject = shared;
            LorlaRel.NDK.Units.GisDefs.FreeObject(ref sharedObject);
            throw;
          }
        }
      }
      finally
      {
        // Releases the lock on every path, including a rethrown open failure.
        LorlaRel.NDK.Units.GisSharedConnections.GetConnectionLock().Leave();
      }
      return result;
    }

    /// <summary>Close previously opened ADO connection.</summary>
    /// <param name="_conn">Connection adoConnection</param>
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public void CloseADO([In] Borland.Vcl._Connection @_conn)
    {
      // With no ConnectionLock the call does nothing at all.
      if (LorlaRel.NDK.Units.GisSharedConnections.ConnectionLock != null)
      {
        LorlaRel.NDK.Units.GisSharedConnections.GetConnectionLock().Enter();
        try
        {
          // A null connection returns without changing the list, after clearing ExceptionObject;
          // the finally still releases the lock.
          if (_conn == null)
          {
            Borland.Delphi.Units.System.ExceptionObject = null;
            return;
          }
          // Matching is by connection reference, not by key, and only the first match is adjusted.
          // For example, two OpenADO calls with one key give a count of 2. The first CloseADO
          // lowers it to 1 and the connection stays open; the second lowers it to 0 and frees the
          // entry. A connection not in the list is ignored.
          for (System.Int32 index = 0; index < this.Count; index++)
          {
            PooledConnection shared = this[index] as PooledConnection;
            if (shared.AdoConnection == _conn)
            {
              shared.ReferenceCount--;
              if (shared.ReferenceCount <= 0)
              {
                object sharedObject = shared;
                LorlaRel.NDK.Units.GisDefs.FreeObject(ref sharedObject);
                // Delete follows the free directly, and the break that follows stops the loop
                // before the shifted indexes are visited.
                Delete(index);
              }
              break;
            }
          }
        }
        finally
        {
          LorlaRel.NDK.Units.GisSharedConnections.GetConnectionLock().Leave();
        }
      }
    }

    /// <summary>
    ///   Open DBX based connection to the database. If connection already
    ///   exists all subsequent layers using Open with the same connection string
    ///   will use the same connection instance, reducing total number of links
    ///   to the database server.
    /// </summary>
    /// <param name="_driver_name">_driver_name for the database server</param>
    /// <param name="_get_driver_func">_get_driver_func for the dbExpress driver</param>
    /// <param name="_vendor_lib">_vendor_lib for the driver</param>
    /// <param name="_library_name">_library_name for the driver</param>
    /// <param name="_login_prompt">_login_prompt for the driver</param>
    /// <param name="_params">_params for the driver</param>
    /// <returns>
    ///   Connection dbxConnection.
    ///   </returns>
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public Borland.Vcl.TSQLConnection OpenDBX([In] string @_driver_name, [In] string @_get_driver_func, [In] string @_vendor_lib, [In] string @_library_name, [In] System.Boolean @_login_prompt, [In] Borland.Vcl.TStrings @_params)
    {
      LorlaRel.NDK.Units.GisSharedConnections.GetConnectionLock().Enter();
      Borland.Vcl.TSQLConnection result;
      try
      {
        PooledConnection shared;
        System.String key;
        System.Boolean found;
        result = null;
        // The DBX key joins the trimmed driver name, driver function, vendor library, library
        // name, login-prompt flag text and full params text with resource separators, then
        // upper-cases it. A change in any part, including the order of the params lines, gives a
        // separate connection.
        string keySource = Borland.Vcl.Units.SysUtils.Trim(_driver_name)
                         + Strings.ResourceStrings.ResolveString(304360)
                         + Borland.Vcl.Units.SysUtils.Trim(_get_driver_func)
                         + Strings.ResourceStrings.ResolveString(304366)
                         + Borland.Vcl.Units.SysUtils.Trim(_vendor_lib)
                         + Strings.ResourceStrings.ResolveString(304372)
                         + Borland.Vcl.Units.SysUtils.Trim(_library_name)
                         + Strings.ResourceStrings.ResolveString(304378)
                         + Borland.Vcl.Units.SysUtils.BoolToStr(_login_prompt, false)
                         + Strings.ResourceStrings.ResolveString(304384)
                         + Borland.Vcl.Units.SysUtils.Trim(_params.Text);
        if (Borland.Delphi.Units.System.CompareStrings(keySource, null) != 0)
          key = keySource.ToUpper();
        else
          key = "";
        found = false;
        // Same search as in OpenADO, returning the shared DbxConnection of the matching entry.
        for (System.Int32 index = 0; index < this.Count; index++)
        {
          shared = this[index] as PooledConnection;
          if (Borland.Delphi.Units.System.CompareStrings(shared.ConnectionKey, key) == 0)
          {
            shared.ReferenceCount++;
            found = true;
            result = shared.DbxConnection;
            break;
          }
        }
        if (!found)
        {
          shared = new PooledConnection();
          shared.ConnectionKey = key;
          shared.ReferenceCount = 1;
          // Created with a null owner, so only the entry's Dispose closes and frees it.
          shared.DbxConnection = new Borland.Vcl.TSQLConnection(null);
          shared.DbxConnection.DriverName = _driver_name;
          shared.DbxConnection.GetDriverFunc = _get_driver_func;
          shared.DbxConnection.VendorLib = _vendor_lib;
          shared.DbxConnection.LibraryName = _library_name;
          shared.DbxConnection.LoginPrompt = _login_prompt;
          // Copies each name=value pair into the connection's Params by name. A name listed twice
          // ends with the value of its first occurrence, because get_Values returns the first
          // match.
          for (System.Int32 index = 0; index < _params.Count; index++)
          {
            string paramName = _params.get_Names(index);
            shared.DbxConnection.Params.set_Values(paramName, _params.get_Values(paramName));
          }
          try
          {
            // As in OpenADO, the entry joins the list only after a successful Open; on failure it
            // is freed and the exception is rethrown.
            shared.DbxConnection.Open();
            result = shared.DbxConnection;
            this.Add(shared);
          }
          catch (System.Exception ex)
          {
            Borland.Delphi.Units.System.ExceptionObject = ex;
            result = null;
            object sharedObject = shared;
            LorlaRel.NDK.Units.GisDefs.FreeObject(ref sharedObject);
            throw;
          }
        }
      }
      finally
      {
        LorlaRel.NDK.Units.GisSharedConnections.GetConnectionLock().Leave();
      }
      return result;
    }

    /// <summary>Close previously opened DBX connection.</summary>
    /// <param name="_conn">Connection dbxConnection</param>
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public void CloseDBX([In] Borland.Vcl.TSQLConnection @_conn)
    {
      // Same lock check and null handling as CloseADO.
      if (LorlaRel.NDK.Units.GisSharedConnections.ConnectionLock != null)
      {
        LorlaRel.NDK.Units.GisSharedConnections.GetConnectionLock().Enter();
        try
        {
          if (_conn == null)
          {
            Borland.Delphi.Units.System.ExceptionObject = null;
            return;
          }
          for (System.Int32 index = 0; index < this.Count; index++)
          {
            PooledConnection shared = this[index] as PooledConnection;
            // The static object.Equals returns false when one side is null, so ADO entries, whose
            // DbxConnection is null, never match a non-null argument.
            if (object.Equals(shared.DbxConnection, _conn))
            {
              shared.ReferenceCount--;
              if (shared.ReferenceCount <= 0)
              {
                object sharedObject = shared;
                LorlaRel.NDK.Units.GisDefs.FreeObject(ref sharedObject);
                Delete(index);
              }
              break;
            }
          }
        }
        finally
        {
          LorlaRel.NDK.Units.GisSharedConnections.GetConnectionLock().Leave();
        }
      }
    }

    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private static string ExpandDataSourcePath(string connectString)
    {
      // Splits the connection string on ';' into name=value lines, sets the entry under one
      // resource-named key to the absolute form of the path stored under another, resolved against
      // an empty base, and joins the lines again.
      Borland.Vcl.TStringList list = new Borland.Vcl.TStringList();
      string result = null;
      DRAROVEL_Tokenizer tokenizer;
      try
      {
        tokenizer = new DRAROVEL_Tokenizer();
        try
        {
          // The tokenizer is freed in its own finally as soon as its results are copied into the
          // list.
          tokenizer.Execute(connectString, new char[] { ';' });
          for (int index = 0; index < tokenizer.Result.Count; index++)
          {
            list.Add(tokenizer.Result.get_Strings(index));
          }
        }
        finally
        {
          object tokenizerObject = tokenizer;
          LorlaRel.NDK.Units.GisDefs.FreeObject(ref tokenizerObject);
        }
        list.set_Values(Strings.ResourceStrings.ResolveString(304390), LorlaRel.NDK.Units.GisDefs.GetPathAbsolute("", list.get_Values(Strings.ResourceStrings.ResolveString(304416))));
        // The first line is taken as is and each later line is prefixed with the separator, so the
        // lines A, B and C become A, sep, B, sep, C.
        for (int index = 0; index < list.Count; index++)
        {
          if (index == 0)
            result = list.get_Strings(index);
          else
            result = result + Strings.ResourceStrings.ResolveString(304442) + list.get_Strings(index);
        }
      }
      finally
      {
        object listObject = list;
        LorlaRel.NDK.Units.GisDefs.FreeObject(ref listObject);
      }
      return result;
    }

    /// <summary>
    /// Forces GisSharedConnections' class constructor so its static state, which holds the
    /// connection lock, is initialized before the pool is used.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    static @DRAROVEL_SharedConnections() { Bootstrap.RuntimeInitializer.Initialize();System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisSharedConnections).TypeHandle); }

    /// <summary> Create DRAROVEL_SharedConnections class instance.</summary>
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public @DRAROVEL_SharedConnections() { Bootstrap.RuntimeInitializer.Initialize(); }
  };
}
