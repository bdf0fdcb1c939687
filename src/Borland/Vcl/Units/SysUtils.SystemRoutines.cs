using System;
using System.Diagnostics;
using System.Globalization;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Resources;
using System.Runtime.CompilerServices;
using Borland.Delphi;

namespace Borland.Vcl.Units
{
  #region SystemUtils

  /// <summary>
  /// <para> Defines system routines.</para>
  /// </summary>
  public sealed partial class SysUtils
  {
    #region locale related routines

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void InitUiCulture()
    {
      // Runs its body once. Afterwards LocaleCulture is always non-null, because it falls back to
      // the thread's UI culture.
      if (LocaleCulture == null)
      {
        Microsoft.Win32.RegistryKey lKey;
        Object lValue;

        System.Security.Permissions.RegistryPermission lPermission =
          new System.Security.Permissions.RegistryPermission(
            System.Security.Permissions.RegistryPermissionAccess.Read,
            Strings.ResourceStrings.ResolveString(656898)
          );

        try
        {
          // The assert covers only the registry reads and is undone in the finally block, even
          // when a read throws.
          lPermission.Assert();
          try
          {
            // The current-user key takes precedence. The local-machine key is consulted only when
            // the user key is absent.
            lKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(
              Strings.ResourceStrings.ResolveString(656904), false);
            if (lKey == null)
              lKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(
                Strings.ResourceStrings.ResolveString(656956), false);

            if (lKey != null)
            {
              // Without an entry assembly, the executable path of the process keys the setting
              // instead of the assembly location.
              bool lUseProcessName = (
                System.Reflection.Assembly.GetEntryAssembly() == null);

              string lAppPath;
              if (lUseProcessName)
                lAppPath = System.Diagnostics.Process.GetCurrentProcess()
                  .MainModule.FileName;
              else
                lAppPath = System.Reflection.Assembly.GetEntryAssembly().Location;

              // A per-application value wins. The key's default value applies to every application
              // without its own entry.
              lValue = lKey.GetValue(lAppPath);
              if (lValue == null)
                lValue = lKey.GetValue(String.Empty);

              if ((lValue is string) && Borland.Delphi.Units.System.CompareStrings(lValue as string, "") != 0)
              {
                // The language-code lookup is tried only in the process-name case. Otherwise the
                // value must be a culture name.
                if (lUseProcessName)
                  LocaleCulture = FindCultureByLanguageCode(lValue as string);
                if (LocaleCulture == null)
                {
                  try
                  {
                    LocaleCulture = new System.Globalization.CultureInfo(lValue as string);
                  }
                  catch (System.Exception e)
                  {
                    // An unparsable culture name is recorded and then cleared, leaving
                    // LocaleCulture null so the thread's culture is used.
                    Exception e2 = e;
                    Borland.Delphi.Units.System.ExceptionObject = e2;
                    Borland.Delphi.Units.System.ExceptionObject = null;
                  }
                }
              }
            }
          }
          finally
          {
            System.Security.CodeAccessPermission.RevertAssert();
          }
        }
        catch (System.Security.SecurityException e)
        {
          // Lacking registry permission is not an error. Initialization falls back to the thread's
          // UI culture.
          System.Security.SecurityException e2 = e;
          Borland.Delphi.Units.System.ExceptionObject = e2;
          Borland.Delphi.Units.System.ExceptionObject = null;
        }
        catch (System.Exception e)
        {
          // Any other failure is recorded and rethrown, and LocaleCulture stays unset.
          System.Exception se = e;
          Borland.Delphi.Units.System.ExceptionObject = se;
          throw;
        }

        // The thread culture is written only when it differs from the configured one.
        if (LocaleCulture == null)
          LocaleCulture = System.Threading.Thread.CurrentThread.CurrentUICulture;
        else if (!System.Threading.Thread.CurrentThread.CurrentUICulture.Equals(LocaleCulture))
          System.Threading.Thread.CurrentThread.CurrentUICulture = LocaleCulture;
      }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static CultureInfo FindCultureByLanguageCode([In] String name)
    {
      CultureInfo lResult;

      if (Borland.Delphi.Units.System.CompareStrings(name, "") != 0)
      {
        // A three-letter code must match a specific culture's ThreeLetterWindowsLanguageName in
        // full, ignoring case.
        if (name.Length == 3)
        {
          CultureInfo[] culture = CultureInfo.GetCultures(CultureTypes.SpecificCultures);
          int upper = (culture != null ? culture.Length : 0) - 1;
          for (int i = 0; i <= upper; i++)
          {
            if (String.Compare(culture[i].
                  ThreeLetterWindowsLanguageName, name, true) == 0)
            {
              lResult = culture[i];
              return lResult;
            }
          }
        }
        else
        {
          // Any other length compares only the first two characters against neutral cultures. The
          // first match in enumeration order wins.
          CultureInfo[] culture = CultureInfo.GetCultures(CultureTypes.NeutralCultures);
          int upper = (culture != null ? culture.Length : 0) - 1;
          for (int i = 0; i <= upper; i++)
          {
            if (String.Compare(culture[i].
                  ThreeLetterWindowsLanguageName, 0, name, 0, 2, true) == 0)
            {
              lResult = culture[i];
              return lResult;
            }
          }
        }
      }

      // Null signals that no culture matched, or that the name was empty.
      lResult = null;
      return lResult;
    }

    /// <summary>
    /// <para> Defines current language configuration.</para>
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    static public TLanguages Languages()
    {
      // Created on the first call and reused afterwards.
      if (LanguageList == null)
        LanguageList = new TLanguages();

      return (LanguageList);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static LongBool QueryDiskSpace(out long totalBytes, out long freeBytes)
    {
      // The native call takes the free count before the total, the reverse of this method's out
      // parameters. Callers must bind the outputs by name, not by position.
      return Interop.NativeMethods.GetDiskFreeSpaceEx(IntPtr.Zero, out freeBytes, out totalBytes, IntPtr.Zero);
    }

    /// <summary>
    /// <para> Reports the free space of a disk drive in bytes.</para>
    /// <para> Returns -1 on error.</para>
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    static public long DiskFree(
      [In] string Drive
    )
    {
      // Only the first character is used, so "C:\" and "C" both query drive C. An empty string
      // throws IndexOutOfRangeException.
      return Borland.Vcl.Units.SysUtils.DiskFree(Drive[0]);
    }

    /// <summary>
    /// <para> Reports the free space of a disk drive in bytes.</para>
    /// <para> Returns -1 on error.</para>
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    static public long DiskFree(
      char Drive
    )
    {
      long lFreeBytes = 0, lTotalBytes = 0;
      if (Borland.Vcl.Units.SysUtils.GetDiskSpace(Drive, ref lTotalBytes, ref lFreeBytes) == false)
        lFreeBytes = -1;

      return lFreeBytes;
    }

    /// <summary>
    /// <para> Reports the free space of a disk drive in bytes.</para>
    /// <para> Returns -1 on error.</para>
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    static public long DiskFree(
      byte Drive
    )
    {
      long lResult = -1;
      // Drive numbers are 1-based letters: 1 + 64 = 65 = 'A', 3 gives 'C'. Zero selects the disk
      // reported by QueryDiskSpace without a drive argument.
      if (Drive > 0)
        lResult = Borland.Vcl.Units.SysUtils.DiskFree((char)(Drive + 64));
      else
      {
        long lTotalBytes;
        // QueryDiskSpace yields total first, so lResult here receives the free byte count.
        if (Drive == 0 && Borland.Vcl.Units.SysUtils.QueryDiskSpace(out lTotalBytes, out lResult) == false)
          lResult = -1;
      }

      return lResult;
    }

    /// <summary>
    /// <para> Reports the size of a disk drive in bytes.</para>
    /// <para> Returns -1 on error.</para>
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    static public long DiskSize(
      [In] string Drive
    )
    {
      // Only the first character is used. An empty string throws IndexOutOfRangeException.
      return Borland.Vcl.Units.SysUtils.DiskSize(Drive[0]);
    }

    /// <summary>
    /// <para> Reports the size of a disk drive in bytes. Returns -1 on error.</para>
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    static public long DiskSize(
      char Drive
    )
    {
      long lTotalBytes = 0, lFreeBytes = 0;

      if (Borland.Vcl.Units.SysUtils.GetDiskSpace(Drive, ref lTotalBytes, ref lFreeBytes) == false)
        lTotalBytes = -1;

      return lTotalBytes;
    }

    /// <summary>
    /// <para> Reports the size of a disk drive in bytes. Returns -1 on error.</para>
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    static public long DiskSize(
      byte Drive
    )
    {
      long lResult = -1;
      // Same mapping as DiskFree: 1 is 'A', 0 uses QueryDiskSpace.
      if (Drive > 0)
        lResult = Borland.Vcl.Units.SysUtils.DiskSize((char)(Drive + 64));
      else
      {
        long lFreeBytes;
        // QueryDiskSpace yields total first, so lResult receives the total size here.
        if (Drive == 0 && Borland.Vcl.Units.SysUtils.QueryDiskSpace(out lResult, out lFreeBytes) == false)
          lResult = -1;
      }

      return lResult;
    }

    #endregion

    #region interface supports

    /// <summary>
    /// <para> Checks if passed object supports specific interface.</para>
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    static public bool Supports(
      [In] Object Instance,
      [In][TAliasType(typeof(System.RuntimeTypeHandle))] System.RuntimeTypeHandle IID,
      out Object Intf
    )
    {
      Intf = null;

      bool lResult = Type.GetTypeFromHandle(IID).IsInstanceOfType(
        Instance);

      if (lResult)
      {
        Type lInterface = Type.GetTypeFromHandle(IID);

        if (!lInterface.IsInstanceOfType(Instance))
          throw (Exception)Borland.Delphi.Units.System.CreateInvalidCast(Instance,
            lInterface);

        Intf = Instance;
      }

      return lResult;
    }

    /// <summary>
    /// <para> Checks if passed object supports specific interface.</para>
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    static public bool Supports(
      [In] Object Instance,
      [In][TAliasType(typeof(System.RuntimeTypeHandle))] System.RuntimeTypeHandle IID
    )
    {
      return Type.GetTypeFromHandle(IID).IsInstanceOfType(
        Instance);
    }

    /// <summary>
    /// <para> Checks if passed class supports specific interface.</para>
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    static public bool Supports(
      [In][TAliasType(typeof(ComponentClassType))] ComponentClassType AClass,
      [In][TAliasType(typeof(System.RuntimeTypeHandle))] System.RuntimeTypeHandle IID
    )
    {
      // Tests the class's instance type, so no instance is needed.
      return Type.GetTypeFromHandle(IID).IsAssignableFrom(AClass.InstanceType());
    }
    #endregion

    #region guid related files

    /// <summary>
    /// <para> Creates new GUID.</para>
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [return: HRESULT]
    public static int CreateGUID(
      out Guid Guid
    )
    {
      // Always reports 0, the S_OK value, since NewGuid cannot fail.
      Guid = Guid.NewGuid();

      int lResult = 0; //S_OK
      return lResult;

    }

    /// <summary>
    /// <para> Converts string to guid.</para>
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    static public Guid StringToGUID(
      [In] string S
    )
    {
      // Throws FormatException for malformed text and ArgumentNullException for null.
      return new Guid(S);
    }

    /// <summary>
    /// <para> Converts guid to string.</para>
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    static public string GUIDToString(
      [In] Guid GUID
    )
    {
      // Produces the 36-character lowercase hyphenated form without braces.
      return GUID.ToString();
    }

    /// <summary>
    /// <para> Checks if guids are equal.</para>
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    static public bool IsEqualGUID(
      [In] Guid guid1, [In] Guid guid2
    )
    {
      return guid1.Equals(guid2);
    }

    #endregion

    #region base system routines

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static string ReadLocaleInfo(uint locale, uint lcType)
    {
      // The capacity of 1024 is passed as the buffer size limit.
      System.Text.StringBuilder Buffer = new System.Text.StringBuilder(1024);
      Interop.NativeMethods.GetLocaleInfo(locale, lcType, Buffer, Buffer.Capacity);
      return Buffer.ToString();
    }

    /// <summary>
    /// <para> Safely loads dynamic library.</para>
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.LinkDemand, UnmanagedCode = true)]
    [return: THandle]
    static public IntPtr SafeLoadLibrary(
      [In] string Filename,
      [DefaultParameterValue(0x00008000u)] uint ErrorMode
    )
    {
      // The previous error mode is kept, so the finally block can restore it even when LoadLibrary
      // throws.
      uint lMode = Interop.NativeMethods.SetErrorMode(ErrorMode);
      try
      {
        IntPtr lResult = Interop.NativeMethods.LoadLibrary(Filename);
        return lResult;
      }
      finally
      {
        Interop.NativeMethods.SetErrorMode(lMode);
      }
    }

    /// <summary>
    /// <para> Initializes the runtime: locale override, OS version, path delimiters and format settings.</para>
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void InitializeVcl()
    {
      Borland.Delphi.Units.System.TraditionalClassNames = true;
      // Only registers InitUiCulture as the override; the registry is not read here.
      Borland.Delphi.Units.System.VCLInitLocaleOverride = new TVCLInitLocaleOverride(InitUiCulture);
      InitOsVersion();
      InitPathDelimiters();
      GetFormatSettings();
    }
    #endregion
  }
  #endregion
}
