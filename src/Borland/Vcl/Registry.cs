/*
 * Exposes registry keys through the ini-file interface of TCustomIniFile, so code written against
 * ini sections and entries can read and write registry values. TRegistryIniFile owns one
 * TRegIniFile and passes every call to it. Each section is a subkey below the key opened at
 * construction, and each entry is a value in that subkey. Most typed reads and writes share one
 * sequence: open the section key, make it the current key of the shared TRegIniFile, do the value
 * operation, restore the previous current key, then close the section handle. The two nested class
 * factories create instances from a file name and an optional access mask.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using System.Security.Permissions;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using Interop;

namespace Borland.Vcl
{
/// <summary>
/// Callers must hold unrestricted registry permission at link time. Calls are forwarded to
/// backingIniFile, which is created in the constructor and freed in Dispose.
/// </summary>
[System.Security.Permissions.RegistryPermission(System.Security.Permissions.SecurityAction.LinkDemand, Unrestricted = true)]
[Borland.Delphi.TUnitName("Borland.Vcl.Registry")]
public class TRegistryIniFile : TCustomIniFile, System.IDisposable
{

  /// <summary>
  /// The single TRegIniFile that every method here works through. Its current key is switched
  /// temporarily during calls and restored before each method returns.
  /// </summary>
  internal TRegIniFile backingIniFile;

  /// <summary>
  /// Set once backingIniFile has been freed, so that a repeated Dispose call does nothing.
  /// </summary>
  protected internal bool Disposed_;

  /// <summary>
  /// Forwards to the two-argument constructor with the fixed access mask 983103u.
  /// </summary>
  [MethodImplAttribute(MethodImplOptions.NoInlining)]
  public TRegistryIniFile([In]string FileName) : this( FileName, 983103u)
  {
    return;
  } /* method TRegistryIniFile.TRegistryIniFile */


  /// <summary>
  /// The base constructor records FileName. The backing TRegIniFile uses the same name as the
  /// registry key path and opens it with the given access mask.
  /// </summary>
  [MethodImplAttribute(MethodImplOptions.NoInlining)]
  public TRegistryIniFile([In]string FileName, uint AAccess) : base ( FileName)
  {
    this.backingIniFile = new TRegIniFile( FileName, AAccess);
    return;
  } /* method TRegistryIniFile.TRegistryIniFile */


  /// <summary>
  /// Frees the backing registry object on the first call only. Later calls return without touching
  /// it.
  /// </summary>
  [MethodImplAttribute(MethodImplOptions.NoInlining)]
  public virtual void Dispose()
  {
    // Without this guard, a second Dispose would call Free on an object that has already been
    // released.
    if (!this.Disposed_)
      {
        this.backingIniFile.Free();
        this.Disposed_ = true;
      }

    return;
  } /* method TRegistryIniFile.Dispose */


  /// <summary>
  /// Returns the date stored under Name in the subkey Section, or Default when that subkey cannot
  /// be opened or has no such value. The lookup switches the shared current key, so it is restored
  /// before the handle is closed.
  /// </summary>
  [MethodImplAttribute(MethodImplOptions.NoInlining)]
  public override Borland.Delphi.TDateTime ReadDate([In]string Section, [In]string Name, Borland.Delphi.TDateTime Default)
  {
    TDateTime Result = default(TDateTime);
    TRegIniFile Registry = default(TRegIniFile);
    nint Key = (nint)0L /* Const null */ ;
    nint EnterKey = (nint)0L /* Const null */ ;
    try
      {
        Registry = this.backingIniFile;
        // GetKey gives a handle to the section subkey, or zero if it cannot be opened. Zero skips
        // the read and the later close.
        Key = Registry.GetKey( Section);
        if (Key != (nint)0L /* Const null */ )
          {
            // The current key is saved so that the finally block can put it back. Later calls then
            // still resolve sections against the original key.
            EnterKey = Registry.CurrentKey;
            Registry.SetCurrentKey( Key);
            try
              {
                // The existence check makes a missing entry return Default instead of reaching the
                // typed read.
                if (Registry.ValueExists( Name))
                    Result = Registry.ReadDate( Name);
                else
                    Result = Default;
              }
            finally
              {
                // This inner finally runs before the outer one, so the current key never still
                // points at the handle that is closed next.
                Registry.SetCurrentKey( EnterKey);
              }
          }
        else
          {
            Result = Default;
          }
      }
    finally
      {
        // Only a nonzero handle opened here is closed. The saved EnterKey stays open because it
        // belongs to the registry object.
        if (Key != (nint)0L /* Const null */ )
            NativeMethods.RegCloseKey( Key);
      }

    return Result;
  } /* method TRegistryIniFile.ReadDate */


  /// <summary>
  /// Same open, switch, read, restore and close sequence as ReadDate, using the date-time reader.
  /// Default is returned for a missing subkey or value.
  /// </summary>
  [MethodImplAttribute(MethodImplOptions.NoInlining)]
  public override Borland.Delphi.TDateTime ReadDateTime([In]string Section, [In]string Name, Borland.Delphi.TDateTime Default)
  {
    TDateTime Result = default(TDateTime);
    TRegIniFile Registry = default(TRegIniFile);
    nint Key = (nint)0L /* Const null */ ;
    nint EnterKey = (nint)0L /* Const null */ ;
    try
      {
        Registry = this.backingIniFile;
        Key = Registry.GetKey( Section);
        if (Key != (nint)0L /* Const null */ )
          {
            EnterKey = Registry.CurrentKey;
            Registry.SetCurrentKey( Key);
            try
              {
                if (Registry.ValueExists( Name))
                    Result = Registry.ReadDateTime( Name);
                else
                    Result = Default;
              }
            finally
              {
                Registry.SetCurrentKey( EnterKey);
              }
          }
        else
          {
            Result = Default;
          }
      }
    finally
      {
        if (Key != (nint)0L /* Const null */ )
            NativeMethods.RegCloseKey( Key);
      }

    return Result;
  } /* method TRegistryIniFile.ReadDateTime */


  /// <summary>
  /// Reads an integer that may be stored either as a string or as a number. A string is parsed, and
  /// a numeric value is read directly.
  /// </summary>
  [MethodImplAttribute(MethodImplOptions.NoInlining)]
  public override int ReadInteger([In]string Section, [In]string Ident, int Default)
  {
    int Result = 0;
    TRegistry Registry = default(TRegistry);
    nint Key = (nint)0L /* Const null */ ;
    nint EnterKey = (nint)0L /* Const null */ ;
    try
      {
        // The variable is typed as TRegistry, which works because TRegIniFile derives from it. The
        // calls here therefore go to the TRegistry single-argument overloads, not to the
        // section-based ones of TRegIniFile.
        Registry = this.backingIniFile;
        Key = Registry.GetKey( Section);
        if (Key != (nint)0L /* Const null */ )
          {
            EnterKey = Registry.CurrentKey;
            Registry.SetCurrentKey( Key);
            try
              {
                // Result is set to Default before the check, so a missing value leaves it
                // unchanged.
                Result = Default;
                if (Registry.ValueExists( Ident))
                  {
                    // A string value is converted with StrToIntDef. For example, "42" yields 42,
                    // while "abc" falls back to Default.
                    if (Registry.GetDataType( Ident) == TRegDataType.rdString)
                        Result = Borland.Vcl.Units.SysUtils.StrToIntDef( Registry.ReadString( Ident), Default);
                    else
                        Result = Registry.ReadInteger( Ident);
                  }
              }
            finally
              {
                Registry.SetCurrentKey( EnterKey);
              }
          }
        else
          {
            Result = Default;
          }
      }
    finally
      {
        if (Key != (nint)0L /* Const null */ )
            NativeMethods.RegCloseKey( Key);
      }

    return Result;
  } /* method TRegistryIniFile.ReadInteger */


  /// <summary>
  /// Returns the float under Name in the subkey Section, or Default when the subkey or the value is
  /// missing. It follows the same key switching as ReadDate.
  /// </summary>
  [MethodImplAttribute(MethodImplOptions.NoInlining)]
  public override double ReadFloat([In]string Section, [In]string Name, double Default)
  {
    double Result = 0;
    TRegIniFile Registry = default(TRegIniFile);
    nint Key = (nint)0L /* Const null */ ;
    nint EnterKey = (nint)0L /* Const null */ ;
    try
      {
        Registry = this.backingIniFile;
        Key = Registry.GetKey( Section);
        if (Key != (nint)0L /* Const null */ )
          {
            EnterKey = Registry.CurrentKey;
            Registry.SetCurrentKey( Key);
            try
              {
                if (Registry.ValueExists( Name))
                    Result = Registry.ReadFloat( Name);
                else
                    Result = Default;
              }
            finally
              {
                Registry.SetCurrentKey( EnterKey);
              }
          }
        else
          {
            Result = Default;
          }
      }
    finally
      {
        if (Key != (nint)0L /* Const null */ )
            NativeMethods.RegCloseKey( Key);
      }

    return Result;
  } /* method TRegistryIniFile.ReadFloat */


  /// <summary>
  /// Delegates to the section-based ReadString of TRegIniFile, which does its own key switching and
  /// defaulting.
  /// </summary>
  [MethodImplAttribute(MethodImplOptions.NoInlining)]
  public override string ReadString([In]string Section, [In]string Ident, [In]string Default)
  {
    string Result = string.Empty;
    TRegIniFile Registry = default(TRegIniFile);
    Registry = this.backingIniFile;
    Result = Registry.ReadString( Section, Ident, Default);
    return Result;
  } /* method TRegistryIniFile.ReadString */


  /// <summary>
  /// Returns the time under Name in the subkey Section, or Default when the subkey or the value is
  /// missing. It follows the same key switching as ReadDate.
  /// </summary>
  [MethodImplAttribute(MethodImplOptions.NoInlining)]
  public override Borland.Delphi.TDateTime ReadTime([In]string Section, [In]string Name, Borland.Delphi.TDateTime Default)
  {
    TDateTime Result = default(TDateTime);
    TRegIniFile Registry = default(TRegIniFile);
    nint Key = (nint)0L /* Const null */ ;
    nint EnterKey = (nint)0L /* Const null */ ;
    try
      {
        Registry = this.backingIniFile;
        Key = Registry.GetKey( Section);
        if (Key != (nint)0L /* Const null */ )
          {
            EnterKey = Registry.CurrentKey;
            Registry.SetCurrentKey( Key);
            try
              {
                if (Registry.ValueExists( Name))
                    Result = Registry.ReadTime( Name);
                else
                    Result = Default;
              }
            finally
              {
                Registry.SetCurrentKey( EnterKey);
              }
          }
        else
          {
            Result = Default;
          }
      }
    finally
      {
        if (Key != (nint)0L /* Const null */ )
            NativeMethods.RegCloseKey( Key);
      }

    return Result;
  } /* method TRegistryIniFile.ReadTime */


  /// <summary>
  /// Copies a binary value from the subkey Section into Value and returns a byte count. The result
  /// is 0 when the subkey or value is missing or its data info cannot be obtained.
  /// </summary>
  [MethodImplAttribute(MethodImplOptions.NoInlining)]
  public override int ReadBinaryStream([In]string Section, [In]string Name, TStream Value)
  {
    int Result = 0;
    TRegIniFile F = default(TRegIniFile);
    // RegIniFile returns backingIniFile, so F and backingIniFile are the same object and share one
    // current key.
    F = this.RegIniFile;
    byte[] Buffer = default(byte[]);
    TRegDataInfo Info = default(TRegDataInfo);
    nint Key = (nint)0L /* Const null */ ;
    nint EnterKey = (nint)0L /* Const null */ ;
    try
      {
        Result = 0;
        Key = this.backingIniFile.GetKey( Section);
        if (Key != (nint)0L /* Const null */ )
          {
            EnterKey = F.CurrentKey;
            this.backingIniFile.SetCurrentKey( Key);
            try
              {
                // GetDataInfo fills Info with the stored type and size. It is only consulted after
                // ValueExists succeeds, because of the short-circuit.
                if (F.ValueExists( Name) && F.GetDataInfo( Name, ref Info))
                  {
                    // The size is recorded before the type test. For a type other than binary or
                    // unknown, this size is returned and the stream is left untouched.
                    Result = (int)Info.DataSize;
                    if ((TRegDataType.rdBinary == Info.RegData) || (TRegDataType.rdUnknown == Info.RegData))
                      {
                        // A negative reported size gives an empty buffer instead of making array
                        // allocation fail.
                        Buffer = new byte[((int)Info.DataSize < 0) ? 0 : (int)Info.DataSize];
                        // For binary or unknown data, Result is replaced by the count that
                        // ReadBinaryData reports.
                        Result = F.ReadBinaryData( Name, Buffer, (int)Info.DataSize);
                        // Writes DataSize bytes to the stream at its current position. For
                        // example, a 16-byte value advances the stream by 16.
                        Value.WriteBuffer( Buffer, (int)Info.DataSize);
                      }
                  }
              }
            finally
              {
                this.backingIniFile.SetCurrentKey( EnterKey);
              }
          }
      }
    finally
      {
        if (Key != (nint)0L /* Const null */ )
            NativeMethods.RegCloseKey( Key);
      }

    return Result;
  } /* method TRegistryIniFile.ReadBinaryStream */


  /// <summary>
  /// Writes a date under Name in the subkey Section. CreateKey runs first so that the following
  /// GetKey finds the subkey even when it did not exist yet.
  /// </summary>
  [MethodImplAttribute(MethodImplOptions.NoInlining)]
  public override void WriteDate([In]string Section, [In]string Name, Borland.Delphi.TDateTime Value)
  {
    TRegIniFile Registry = default(TRegIniFile);
    nint Key = (nint)0L /* Const null */ ;
    nint EnterKey = (nint)0L /* Const null */ ;
    try
      {
        Registry = this.backingIniFile;
        Registry.CreateKey( Section);
        Key = Registry.GetKey( Section);
        // If the subkey still cannot be opened, the write is skipped without an error from this
        // method.
        if (Key != (nint)0L /* Const null */ )
          {
            EnterKey = Registry.CurrentKey;
            Registry.SetCurrentKey( Key);
            try
              {
                Registry.WriteDate( Name, Value);
              }
            finally
              {
                Registry.SetCurrentKey( EnterKey);
              }
          }
      }
    finally
      {
        if (Key != (nint)0L /* Const null */ )
            NativeMethods.RegCloseKey( Key);
      }

    return;
  } /* method TRegistryIniFile.WriteDate */


  /// <summary>
  /// Writes a date-time under Name, creating the subkey Section first. It uses the same switch,
  /// write, restore and close sequence as WriteDate.
  /// </summary>
  [MethodImplAttribute(MethodImplOptions.NoInlining)]
  public override void WriteDateTime([In]string Section, [In]string Name, Borland.Delphi.TDateTime Value)
  {
    TRegIniFile Registry = default(TRegIniFile);
    nint Key = (nint)0L /* Const null */ ;
    nint EnterKey = (nint)0L /* Const null */ ;
    try
      {
        Registry = this.backingIniFile;
        Registry.CreateKey( Section);
        Key = Registry.GetKey( Section);
        if (Key != (nint)0L /* Const null */ )
          {
            EnterKey = Registry.CurrentKey;
            Registry.SetCurrentKey( Key);
            try
              {
                Registry.WriteDateTime( Name, Value);
              }
            finally
              {
                Registry.SetCurrentKey( EnterKey);
              }
          }
      }
    finally
      {
        if (Key != (nint)0L /* Const null */ )
            NativeMethods.RegCloseKey( Key);
      }

    return;
  } /* method TRegistryIniFile.WriteDateTime */


  /// <summary>
  /// Writes a float under Name, creating the subkey Section first. It uses the same switch, write,
  /// restore and close sequence as WriteDate.
  /// </summary>
  [MethodImplAttribute(MethodImplOptions.NoInlining)]
  public override void WriteFloat([In]string Section, [In]string Name, double Value)
  {
    TRegIniFile Registry = default(TRegIniFile);
    nint Key = (nint)0L /* Const null */ ;
    nint EnterKey = (nint)0L /* Const null */ ;
    try
      {
        Registry = this.backingIniFile;
        Registry.CreateKey( Section);
        Key = Registry.GetKey( Section);
        if (Key != (nint)0L /* Const null */ )
          {
            EnterKey = Registry.CurrentKey;
            Registry.SetCurrentKey( Key);
            try
              {
                Registry.WriteFloat( Name, Value);
              }
            finally
              {
                Registry.SetCurrentKey( EnterKey);
              }
          }
      }
    finally
      {
        if (Key != (nint)0L /* Const null */ )
            NativeMethods.RegCloseKey( Key);
      }

    return;
  } /* method TRegistryIniFile.WriteFloat */


  /// <summary>
  /// Writes an integer under Ident in the subkey Section. The value keeps the storage type of an
  /// existing entry.
  /// </summary>
  [MethodImplAttribute(MethodImplOptions.NoInlining)]
  public override void WriteInteger([In]string Section, [In]string Ident, int Value)
  {
    TRegistry Registry = default(TRegistry);
    nint Key = (nint)0L /* Const null */ ;
    nint EnterKey = (nint)0L /* Const null */ ;
    try
      {
        Registry = this.backingIniFile;
        Registry.CreateKey( Section);
        Key = Registry.GetKey( Section);
        if (Key != (nint)0L /* Const null */ )
          {
            EnterKey = Registry.CurrentKey;
            Registry.SetCurrentKey( Key);
            try
              {
                // If the entry already exists as a string, the number is written as its text. For
                // example, 5 becomes "5", so ReadInteger and other string readers still parse it.
                // New or numeric entries are written as integers.
                if (Registry.ValueExists( Ident)
                      && (Registry.GetDataType( Ident) == TRegDataType.rdString))
                    Registry.WriteString( Ident, System.Convert.ToString( Value));
                else
                    Registry.WriteInteger( Ident, Value);
              }
            finally
              {
                Registry.SetCurrentKey( EnterKey);
              }
          }
      }
    finally
      {
        if (Key != (nint)0L /* Const null */ )
            NativeMethods.RegCloseKey( Key);
      }

    return;
  } /* method TRegistryIniFile.WriteInteger */


  /// <summary>
  /// Delegates to the section-based WriteString of TRegIniFile, which creates the subkey if needed.
  /// </summary>
  [MethodImplAttribute(MethodImplOptions.NoInlining)]
  public override void WriteString([In]string Section, [In]string Ident, [In]string Value)
  {
    TRegIniFile Registry = default(TRegIniFile);
    Registry = this.backingIniFile;
    Registry.WriteString( Section, Ident, Value);
    return;
  } /* method TRegistryIniFile.WriteString */


  /// <summary>
  /// Writes a time under Name, creating the subkey Section first. It uses the same switch, write,
  /// restore and close sequence as WriteDate.
  /// </summary>
  [MethodImplAttribute(MethodImplOptions.NoInlining)]
  public override void WriteTime([In]string Section, [In]string Name, Borland.Delphi.TDateTime Value)
  {
    TRegIniFile Registry = default(TRegIniFile);
    nint Key = (nint)0L /* Const null */ ;
    nint EnterKey = (nint)0L /* Const null */ ;
    try
      {
        Registry = this.backingIniFile;
        Registry.CreateKey( Section);
        Key = Registry.GetKey( Section);
        if (Key != (nint)0L /* Const null */ )
          {
            EnterKey = Registry.CurrentKey;
            Registry.SetCurrentKey( Key);
            try
              {
                Registry.WriteTime( Name, Value);
              }
            finally
              {
                Registry.SetCurrentKey( EnterKey);
              }
          }
      }
    finally
      {
        if (Key != (nint)0L /* Const null */ )
            NativeMethods.RegCloseKey( Key);
      }

    return;
  } /* method TRegistryIniFile.WriteTime */


  /// <summary>
  /// Stores the unread remainder of Value as binary data under Name in the subkey Section.
  /// </summary>
  [MethodImplAttribute(MethodImplOptions.NoInlining)]
  public override void WriteBinaryStream([In]string Section, [In]string Name, TStream Value)
  {
    TRegIniFile F = default(TRegIniFile);
    F = this.RegIniFile;
    // The subkey is created before the try block, so the later GetKey can open it.
    F.CreateKey( Section);
    byte[] Buffer = default(byte[]);
    nint Key = (nint)0L /* Const null */ ;
    nint EnterKey = (nint)0L /* Const null */ ;
    try
      {
        Key = this.backingIniFile.GetKey( Section);
        if (Key != (nint)0L /* Const null */ )
          {
            EnterKey = F.CurrentKey;
            // Only the bytes from Position to the end are taken. For example, Size 10 and Position
            // 4 give 6 bytes, and a position past the end gives an empty buffer.
            int Count = (int)(Value.Size - Value.Position);
            Buffer = new byte[(Count < 0) ? 0 : Count];
            // The stream is read before the current key is switched, so a read failure leaves the
            // current key unchanged.
            Value.ReadBuffer( Buffer, Buffer.Length);
            this.backingIniFile.SetCurrentKey( Key);
            try
              {
                F.WriteBinaryData( Name, Buffer, Buffer.Length);
              }
            finally
              {
                this.backingIniFile.SetCurrentKey( EnterKey);
              }
          }
      }
    finally
      {
        if (Key != (nint)0L /* Const null */ )
            NativeMethods.RegCloseKey( Key);
      }

    return;
  } /* method TRegistryIniFile.WriteBinaryStream */


  /// <summary>
  /// Fills Strings with the value names of the subkey Section, through TRegIniFile.ReadSection.
  /// </summary>
  [MethodImplAttribute(MethodImplOptions.NoInlining)]
  public override void ReadSection([In]string Section, TStrings Strings)
  {
    this.backingIniFile.ReadSection( Section, Strings);
    return;
  } /* method TRegistryIniFile.ReadSection */


  /// <summary>
  /// Fills Strings with the names of the subkeys directly under the key opened at construction.
  /// </summary>
  [MethodImplAttribute(MethodImplOptions.NoInlining)]
  public override void ReadSections(TStrings Strings)
  {
    this.backingIniFile.ReadSections( Strings);
    return;
  } /* method TRegistryIniFile.ReadSections */


  /// <summary>
  /// Lists the subkey names beneath the subkey Section. Strings is left untouched when that subkey
  /// cannot be opened.
  /// </summary>
  [MethodImplAttribute(MethodImplOptions.NoInlining)]
  public override void ReadSections([In]string Section, TStrings Strings)
  {
    TRegIniFile F = default(TRegIniFile);
    F = this.RegIniFile;
    nint Key = (nint)0L /* Const null */ ;
    nint EnterKey = (nint)0L /* Const null */ ;
    try
      {
        Key = F.GetKey( Section);
        if (Key != (nint)0L /* Const null */ )
          {
            EnterKey = F.CurrentKey;
            F.SetCurrentKey( Key);
            try
              {
                // The listing runs while Section is the current key, so it returns that key's
                // children and not the root's.
                F.GetKeyNames( Strings);
              }
            finally
              {
                F.SetCurrentKey( EnterKey);
              }
          }
      }
    finally
      {
        if (Key != (nint)0L /* Const null */ )
            NativeMethods.RegCloseKey( Key);
      }

    return;
  } /* method TRegistryIniFile.ReadSections */


  /// <summary>
  /// Fills Strings with name=value pairs for every value in Section, through TRegIniFile.
  /// </summary>
  [MethodImplAttribute(MethodImplOptions.NoInlining)]
  public override void ReadSectionValues([In]string Section, TStrings Strings)
  {
    this.backingIniFile.ReadSectionValues( Section, Strings);
    return;
  } /* method TRegistryIniFile.ReadSectionValues */


  /// <summary>
  /// Removes the whole subkey Section, through TRegIniFile.EraseSection.
  /// </summary>
  [MethodImplAttribute(MethodImplOptions.NoInlining)]
  public override void EraseSection([In]string Section)
  {
    this.backingIniFile.EraseSection( Section);
    return;
  } /* method TRegistryIniFile.EraseSection */


  /// <summary>
  /// Removes only the value Ident inside Section. The subkey itself is kept.
  /// </summary>
  [MethodImplAttribute(MethodImplOptions.NoInlining)]
  public override void DeleteKey([In]string Section, [In]string Ident)
  {
    this.backingIniFile.DeleteKey( Section, Ident);
    return;
  } /* method TRegistryIniFile.DeleteKey */


  /// <summary>
  /// Does nothing. Every write method above goes straight through the registry object and holds no
  /// pending data of its own.
  /// </summary>
  [MethodImplAttribute(MethodImplOptions.NoInlining)]
  public override void UpdateFile()
  {
    return;
  } /* method TRegistryIniFile.UpdateFile */


  /// <summary>
  /// Gives direct access to the backing TRegIniFile. Changing its current key from outside affects
  /// where later calls here resolve sections.
  /// </summary>
  [Browsable(false)]
  public TRegIniFile RegIniFile
  {
    [MethodImplAttribute(MethodImplOptions.NoInlining)]
    get
    {
      TRegIniFile Result = default(TRegIniFile);
      Result = this.backingIniFile;
      return Result;
    }
  } /* method TRegistryIniFile.get_RegIniFile */


  /// <summary>
  /// Runs the static initialization of the Registry unit before this type is used.
  /// </summary>
  [MethodImplAttribute(MethodImplOptions.NoInlining)]
  static TRegistryIniFile()
  {
    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor( typeof(Borland.Vcl.Units.Registry).TypeHandle);
    return;
  } /* method TRegistryIniFile static constructor */


  /// <summary>
  /// Class factory that creates TRegistryIniFile instances through CreateInstance and links to the
  /// TCustomIniFile factory as its parent.
  /// </summary>
  [System.CLSCompliant(false)]
  [System.Runtime.InteropServices.ComVisible(false)]
  public class RegistryIniFileClassFactory : TCustomIniFile.CustomIniFileClass
  {
    /// <summary>
    /// Shared factory instance, assigned in the static constructor below.
    /// </summary>
    public static TRegistryIniFile.RegistryIniFileClassFactory Instance198 = null;

    [MethodImplAttribute(MethodImplOptions.NoInlining)]
    public RegistryIniFileClassFactory() : base ()
    {
      // Records the type that this factory creates.
      this.FInstanceTypeHandle = typeof(TRegistryIniFile).TypeHandle;
      // Links this factory to the base ini-file factory as its parent.
      this.FClassParent = TCustomIniFile.CustomIniFileClass.Instance;
      return;
    } /* method TRegistryIniFile.RegistryIniFileClassFactory.RegistryIniFileClassFactory */


    [MethodImplAttribute(MethodImplOptions.NoInlining)]
    static RegistryIniFileClassFactory()
    {
      // The shared instance is created first, then the static constructor of TRegistryIniFile is
      // forced to run.
      TRegistryIniFile.RegistryIniFileClassFactory.Instance198 = new TRegistryIniFile.RegistryIniFileClassFactory();
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor( typeof(TRegistryIniFile).TypeHandle);
      return;
    } /* method TRegistryIniFile.RegistryIniFileClassFactory static constructor */


    /// <summary>
    /// Creates an instance with the default access mask of the one-argument constructor.
    /// </summary>
    [MethodImplAttribute(MethodImplOptions.NoInlining)]
    public virtual object CreateInstance([In]string FileName)
    {
      object Result = null;
      Result = new Borland.Vcl.TRegistryIniFile( FileName);
      return Result;
    } /* method TRegistryIniFile.RegistryIniFileClassFactory.CreateInstance */


    /// <summary>
    /// Creates an instance with the given access mask, passed through to the backing TRegIniFile.
    /// </summary>
    [MethodImplAttribute(MethodImplOptions.NoInlining)]
    public virtual object CreateInstance([In]string FileName, uint AAccess)
    {
      object Result = null;
      Result = new Borland.Vcl.TRegistryIniFile( FileName, AAccess);
      return Result;
    } /* method TRegistryIniFile.RegistryIniFileClassFactory.CreateInstance */

  }


}


/// <summary>
/// Registry object that adds ini-style section and entry methods on top of TRegistry. A section is
/// a subkey of the current key and an entry is a value in it. Integers and booleans are stored as
/// strings.
/// </summary>
[Borland.Delphi.TUnitName("Borland.Vcl.Registry")]
public class TRegIniFile : TRegistry
{

  /// <summary>
  /// The key path passed to the file-name constructors. It stays null when a constructor without
  /// FileName is used.
  /// </summary>
  internal string iniFilePath;

  /// <summary>
  /// Forwards to the two-argument constructor with the fixed access mask 983103u.
  /// </summary>
  [MethodImplAttribute(MethodImplOptions.NoInlining)]
  public TRegIniFile([In]string FileName) : this( FileName, 983103u)
  {
    return;
  } /* method TRegIniFile.TRegIniFile */


  /// <summary>
  /// Stores FileName and opens that key path. Later section names are resolved relative to this
  /// key.
  /// </summary>
  [MethodImplAttribute(MethodImplOptions.NoInlining)]
  public TRegIniFile([In]string FileName, uint AAccess) : base ( AAccess)
  {
    this.iniFilePath = FileName;
    // True is passed as the second argument of OpenKey, so the key can be created if it is
    // missing.
    this.OpenKey( FileName, true);
    return;
  } /* method TRegIniFile.TRegIniFile */


  /// <summary>
  /// Returns the string stored as Ident in the subkey Section, or Default when the subkey or value
  /// is missing. It uses the same switch, read, restore and close sequence as the other section
  /// methods.
  /// </summary>
  [MethodImplAttribute(MethodImplOptions.NoInlining)]
  public string ReadString([In]string Section, [In]string Ident, [In]string Default)
  {
    string Result = string.Empty;
    nint Key = (nint)0L /* Const null */ ;
    nint EnterKey = (nint)0L /* Const null */ ;
    try
      {
        Key = this.GetKey( Section);
        if (Key != (nint)0L /* Const null */ )
          {
            EnterKey = this.CurrentKey;
            this.SetCurrentKey( Key);
            try
              {
                if (this.ValueExists( Ident))
                    Result = this.ReadString( Ident);
                else
                    Result = Default;
              }
            finally
              {
                // The current key is restored before the outer finally closes Key, so it never
                // refers to a closed handle.
                this.SetCurrentKey( EnterKey);
              }
          }
        else
          {
            Result = Default;
          }
      }
    finally
      {
        if (Key != (nint)0L /* Const null */ )
            NativeMethods.RegCloseKey( Key);
      }

    return Result;
  } /* method TRegIniFile.ReadString */


  /// <summary>
  /// Reads the entry as a string and parses it as an integer. Any missing subkey, missing value or
  /// unparsable text returns Default.
  /// </summary>
  [MethodImplAttribute(MethodImplOptions.NoInlining)]
  public int ReadInteger([In]string Section, [In]string Ident, int Default)
  {
    int Result = 0;
    nint Key = (nint)0L /* Const null */ ;
    nint EnterKey = (nint)0L /* Const null */ ;
    try
      {
        Key = this.GetKey( Section);
        if (Key != (nint)0L /* Const null */ )
          {
            EnterKey = this.CurrentKey;
            this.SetCurrentKey( Key);
            try
              {
                if (this.ValueExists( Ident))
                  {
                    // The stored data is read with the inherited single-argument ReadString. For
                    // example, "12" parses to 12, and "x" gives Default.
                    string S_0 = this.ReadString( Ident);
                    Result = Borland.Vcl.Units.SysUtils.StrToIntDef( S_0, Default);
                  }
                else
                    Result = Default;
              }
            finally
              {
                this.SetCurrentKey( EnterKey);
              }
          }
        else
          {
            Result = Default;
          }
      }
    finally
      {
        if (Key != (nint)0L /* Const null */ )
            NativeMethods.RegCloseKey( Key);
      }

    return Result;
  } /* method TRegIniFile.ReadInteger */


  /// <summary>
  /// Creates the subkey Section if needed and stores Value as its decimal text. For example, -3 is
  /// stored as "-3".
  /// </summary>
  [MethodImplAttribute(MethodImplOptions.NoInlining)]
  public void WriteInteger([In]string Section, [In]string Ident, int Value)
  {
    this.CreateKey( Section);
    nint Key = (nint)0L /* Const null */ ;
    nint EnterKey = (nint)0L /* Const null */ ;
    try
      {
        Key = this.GetKey( Section);
        if (Key != (nint)0L /* Const null */ )
          {
            EnterKey = this.CurrentKey;
            this.SetCurrentKey( Key);
            try
              {
                // Storing text keeps the value readable by ReadInteger and ReadString.
                this.WriteString( Ident, System.Convert.ToString( Value));
              }
            finally
              {
                this.SetCurrentKey( EnterKey);
              }
          }
      }
    finally
      {
        if (Key != (nint)0L /* Const null */ )
            NativeMethods.RegCloseKey( Key);
      }

    return;
  } /* method TRegIniFile.WriteInteger */


  /// <summary>
  /// Creates the subkey Section if needed, then writes Value under Ident while that subkey is
  /// current.
  /// </summary>
  [MethodImplAttribute(MethodImplOptions.NoInlining)]
  public void WriteString([In]string Section, [In]string Ident, [In]string Value)
  {
    this.CreateKey( Section);
    nint Key = (nint)0L /* Const null */ ;
    nint EnterKey = (nint)0L /* Const null */ ;
    try
      {
        Key = this.GetKey( Section);
        if (Key != (nint)0L /* Const null */ )
          {
            EnterKey = this.CurrentKey;
            this.SetCurrentKey( Key);
            try
              {
                // The two-argument call resolves to the inherited TRegistry overload, which writes
                // into the current key. It therefore does not call this method again.
                this.WriteString( Ident, Value);
              }
            finally
              {
                this.SetCurrentKey( EnterKey);
              }
          }
      }
    finally
      {
        if (Key != (nint)0L /* Const null */ )
            NativeMethods.RegCloseKey( Key);
      }

    return;
  } /* method TRegIniFile.WriteString */


  /// <summary>
  /// Reads through ReadInteger, with Default mapped to 1 or 0. Any nonzero result is true. For
  /// example, "0" gives false, "7" gives true, and a missing entry with Default true gives 1, so
  /// true.
  /// </summary>
  [MethodImplAttribute(MethodImplOptions.NoInlining)]
  public bool ReadBool([In]string Section, [In]string Ident, bool Default)
  {
    bool Result = false;
    Result = this.ReadInteger( Section, Ident, Default ? 1 : 0) != 0;
    return Result;
  } /* method TRegIniFile.ReadBool */


  /// <summary>
  /// Creates the subkey Section if needed, then stores a string for the boolean under Ident.
  /// </summary>
  [MethodImplAttribute(MethodImplOptions.NoInlining)]
  public void WriteBool([In]string Section, [In]string Ident, bool Value)
  {
    this.CreateKey( Section);
    nint Key = (nint)0L /* Const null */ ;
    nint EnterKey = (nint)0L /* Const null */ ;
    try
      {
        Key = this.GetKey( Section);
        if (Key != (nint)0L /* Const null */ )
          {
            EnterKey = this.CurrentKey;
            this.SetCurrentKey( Key);
            try
              {
                // The stored string is the entry at index 1 of RegistryKeyPaths for true and index
                // 0 for false.
                this.WriteString( Ident, Borland.Vcl.Units.Registry.RegistryKeyPaths[Value ? 1 : 0]);
              }
            finally
              {
                this.SetCurrentKey( EnterKey);
              }
          }
      }
    finally
      {
        if (Key != (nint)0L /* Const null */ )
            NativeMethods.RegCloseKey( Key);
      }

    return;
  } /* method TRegIniFile.WriteBool */


  /// <summary>
  /// Fills Strings with the value names of the subkey Section. Strings is left untouched when the
  /// subkey cannot be opened.
  /// </summary>
  [MethodImplAttribute(MethodImplOptions.NoInlining)]
  public void ReadSection([In]string Section, TStrings Strings)
  {
    nint Key = (nint)0L /* Const null */ ;
    nint EnterKey = (nint)0L /* Const null */ ;
    try
      {
        Key = this.GetKey( Section);
        if (Key != (nint)0L /* Const null */ )
          {
            EnterKey = this.CurrentKey;
            this.SetCurrentKey( Key);
            try
              {
                this.GetValueNames( Strings);
              }
            finally
              {
                this.SetCurrentKey( EnterKey);
              }
          }
      }
    finally
      {
        if (Key != (nint)0L /* Const null */ )
            NativeMethods.RegCloseKey( Key);
      }

    return;
  } /* method TRegIniFile.ReadSection */


  /// <summary>
  /// Lists the subkey names of the current key. Normally this is the key opened by the constructor,
  /// since the section methods restore it.
  /// </summary>
  [MethodImplAttribute(MethodImplOptions.NoInlining)]
  public void ReadSections(TStrings Strings)
  {
    this.GetKeyNames( Strings);
    return;
  } /* method TRegIniFile.ReadSections */


  /// <summary>
  /// Builds name=value pairs for every value in Section. Names come from ReadSection, and each
  /// value comes from ReadString with an empty default.
  /// </summary>
  [MethodImplAttribute(MethodImplOptions.NoInlining)]
  public void ReadSectionValues([In]string Section, TStrings Strings)
  {
    int I = 0;
    TStringList KeyList = new TStringList();
    this.ReadSection( Section, KeyList);
    // BeginUpdate is paired with EndUpdate in the finally block, so the update count of Strings is
    // balanced even if a read fails.
    Strings.BeginUpdate();
    try
      {
        // Each name is read back through the section-based ReadString. That call reopens the
        // subkey for every entry, and a value that disappears in between yields an empty string.
        for (I = 0; I <= KeyList.Count - 1; I++)
            Strings.set_Values( KeyList.get_Strings( I), this.ReadString( Section, KeyList.get_Strings( I), ""));
      }
    finally
      {
        Strings.EndUpdate();
      }

    return;
  } /* method TRegIniFile.ReadSectionValues */


  /// <summary>
  /// Deletes the subkey named Section relative to the current key.
  /// </summary>
  [MethodImplAttribute(MethodImplOptions.NoInlining)]
  public void EraseSection([In]string Section)
  {
    // The single-argument call goes to the inherited TRegistry.DeleteKey, which removes a subkey.
    // The two-argument DeleteKey below removes one value.
    this.DeleteKey( Section);
    return;
  } /* method TRegIniFile.EraseSection */


  /// <summary>
  /// Deletes the value Ident from the subkey Section. Nothing happens if the subkey cannot be
  /// opened.
  /// </summary>
  [MethodImplAttribute(MethodImplOptions.NoInlining)]
  public void DeleteKey([In]string Section, [In]string Ident)
  {
    nint Key = (nint)0L /* Const null */ ;
    nint EnterKey = (nint)0L /* Const null */ ;
    try
      {
        Key = this.GetKey( Section);
        if (Key != (nint)0L /* Const null */ )
          {
            EnterKey = this.CurrentKey;
            this.SetCurrentKey( Key);
            try
              {
                this.DeleteValue( Ident);
              }
            finally
              {
                this.SetCurrentKey( EnterKey);
              }
          }
      }
    finally
      {
        if (Key != (nint)0L /* Const null */ )
            NativeMethods.RegCloseKey( Key);
      }

    return;
  } /* method TRegIniFile.DeleteKey */


  /// <summary>
  /// Returns the key path given at construction, or null for instances built without a file name.
  /// </summary>
  [Browsable(false)]
  public string FileName
  {
    [MethodImplAttribute(MethodImplOptions.NoInlining)]
    get
    {
      string Result = null;
      Result = this.iniFilePath;
      return Result;
    }
  } /* method TRegIniFile.get_FileName */


  /// <summary>
  /// Runs the static initialization of the Registry unit before this type is used.
  /// </summary>
  [MethodImplAttribute(MethodImplOptions.NoInlining)]
  static TRegIniFile()
  {
    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor( typeof(Borland.Vcl.Units.Registry).TypeHandle);
    return;
  } /* method TRegIniFile static constructor */


  /// <summary>
  /// Opens no key and leaves FileName null. Section names then resolve against whatever key the
  /// inherited TRegistry sets as current.
  /// </summary>
  [MethodImplAttribute(MethodImplOptions.NoInlining)]
  public TRegIniFile()
  {
    return;
  } /* method TRegIniFile.TRegIniFile */


  /// <summary>
  /// Sets only the access mask through the base constructor. No key is opened and FileName stays
  /// null.
  /// </summary>
  [MethodImplAttribute(MethodImplOptions.NoInlining)]
  public TRegIniFile(uint AAccess) : base ( AAccess)
  {
    return;
  } /* method TRegIniFile.TRegIniFile */


  /// <summary>
  /// Class factory for TRegIniFile. It offers the file-name and access-mask constructors, and links
  /// to the TRegistry factory as its parent.
  /// </summary>
  [System.Runtime.InteropServices.ComVisible(false)]
  [System.CLSCompliant(false)]
  public class IniFileClassFactory : TRegistry.RegistryClass
  {
    /// <summary>
    /// Shared factory instance, assigned in the static constructor below.
    /// </summary>
    public static TRegIniFile.IniFileClassFactory Instance = null;

    [MethodImplAttribute(MethodImplOptions.NoInlining)]
    public IniFileClassFactory() : base ()
    {
      this.FInstanceTypeHandle = typeof(TRegIniFile).TypeHandle;
      // Links this factory to the shared TRegistry factory as its parent.
      this.FClassParent = TRegistry.RegistryClass.Shared;
      return;
    } /* method TRegIniFile.IniFileClassFactory.IniFileClassFactory */


    [MethodImplAttribute(MethodImplOptions.NoInlining)]
    static IniFileClassFactory()
    {
      // The shared instance is created first, then the static constructor of TRegIniFile is forced
      // to run.
      TRegIniFile.IniFileClassFactory.Instance = new TRegIniFile.IniFileClassFactory();
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor( typeof(TRegIniFile).TypeHandle);
      return;
    } /* method TRegIniFile.IniFileClassFactory static constructor */


    /// <summary>
    /// Creates an instance that opens FileName with the default access mask.
    /// </summary>
    [MethodImplAttribute(MethodImplOptions.NoInlining)]
    public virtual object CreateInstance([In]string FileName)
    {
      object Result = null;
      Result = new Borland.Vcl.TRegIniFile( FileName);
      return Result;
    } /* method TRegIniFile.IniFileClassFactory.CreateInstance */


    /// <summary>
    /// Creates an instance that opens FileName with the given access mask.
    /// </summary>
    [MethodImplAttribute(MethodImplOptions.NoInlining)]
    public virtual object CreateInstance([In]string FileName, uint AAccess)
    {
      object Result = null;
      Result = new Borland.Vcl.TRegIniFile( FileName, AAccess);
      return Result;
    } /* method TRegIniFile.IniFileClassFactory.CreateInstance */


    /// <summary>
    /// Creates an instance without opening a key.
    /// </summary>
    [MethodImplAttribute(MethodImplOptions.NoInlining)]
    public virtual object CreateInstance()
    {
      object Result = null;
      Result = new Borland.Vcl.TRegIniFile();
      return Result;
    } /* method TRegIniFile.IniFileClassFactory.CreateInstance */


    /// <summary>
    /// Creates an instance with the given access mask and no opened key.
    /// </summary>
    [MethodImplAttribute(MethodImplOptions.NoInlining)]
    public virtual object CreateInstance(uint AAccess)
    {
      object Result = null;
      Result = new Borland.Vcl.TRegIniFile( AAccess);
      return Result;
    } /* method TRegIniFile.IniFileClassFactory.CreateInstance */

  }


}
}
