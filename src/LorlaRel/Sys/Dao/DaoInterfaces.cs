using System;
using System.Runtime.InteropServices;

namespace LorlaRel.Sys.Dao
{
    // Microsoft DAO objects that _TableDef, _User, CoDBEngine and the SQL layers name. They are
    // bound late, through IDispatch by member name, so each interface lists only the members that
    // callers use and the order of the members does not matter. The IIDs are DAO's own.

    /// <summary>
    /// DAO database engine (CoDBEngine creates it).
    /// </summary>
    [Guid("00000021-0000-0010-8000-00AA006D2EA4")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [ComImport]
    public interface _DBEngine
    {
        Workspace CreateWorkspace(
            [In] string Name,
            [In] string UserName,
            [In] string Password,
            [Borland.Vcl.OleVariant()] object UseType);
    }

    /// <summary>
    /// DAO session in which databases are opened.
    /// </summary>
    [Guid("0000003B-0000-0010-8000-00AA006D2EA4")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [ComImport]
    public interface Workspace
    {
        Database OpenDatabase(
            [In] string Name,
            [Borland.Vcl.OleVariant()] object Options,
            [Borland.Vcl.OleVariant()] object ReadOnly,
            [Borland.Vcl.OleVariant()] object Connect);

        void Close();
    }

    /// <summary>
    /// DAO open database.
    /// </summary>
    [Guid("00000071-0000-0010-8000-00AA006D2EA4")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [ComImport]
    public interface Database
    {
        TableDefs TableDefs
        {
            get;
        }

        void Close();
    }

    /// <summary>
    /// Table definitions of a database, by name or position.
    /// </summary>
    [Guid("0000004D-0000-0010-8000-00AA006D2EA4")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [ComImport]
    public interface TableDefs
    {
        [DispId(0)]
        _TableDef this[[Borland.Vcl.OleVariant()] object Item]
        {
            get;
        }
    }

    /// <summary>
    /// Fields of a table definition, by name or position.
    /// </summary>
    [Guid("00000053-0000-0010-8000-00AA006D2EA4")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [ComImport]
    public interface Fields
    {
        [DispId(0)]
        _Field this[[Borland.Vcl.OleVariant()] object Item]
        {
            get;
        }
    }

    /// <summary>
    /// DAO field; its user-defined properties are made with CreateProperty and added to
    /// Properties with Append.
    /// </summary>
    [Guid("00000051-0000-0010-8000-00AA006D2EA4")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [ComImport]
    public interface _Field
    {
        Properties Properties
        {
            get;
        }

        Property_ CreateProperty(
            [Borland.Vcl.OleVariant()] object Name,
            [Borland.Vcl.OleVariant()] object Type_,
            [Borland.Vcl.OleVariant()] object Value,
            [Borland.Vcl.OleVariant()] object DDL);
    }

    /// <summary>
    /// Properties of a DAO object.
    /// </summary>
    [Guid("00000029-0000-0010-8000-00AA006D2EA4")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [ComImport]
    public interface Properties
    {
        void Append([In, MarshalAs(UnmanagedType.IDispatch)] object Object);
    }

    /// <summary>
    /// One property of a DAO object.
    /// </summary>
    [Guid("00000027-0000-0010-8000-00AA006D2EA4")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [ComImport]
    public interface Property_
    {
    }

    /// <summary>
    /// Indexes of a table definition.
    /// </summary>
    [Guid("0000005B-0000-0010-8000-00AA006D2EA4")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [ComImport]
    public interface Indexes
    {
    }

    /// <summary>
    /// DAO index.
    /// </summary>
    [Guid("00000059-0000-0010-8000-00AA006D2EA4")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [ComImport]
    public interface _Index
    {
    }

    /// <summary>
    /// DAO record set.
    /// </summary>
    [Guid("00000031-0000-0010-8000-00AA006D2EA4")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [ComImport]
    public interface Recordset
    {
    }

    /// <summary>
    /// Groups of a user.
    /// </summary>
    [Guid("00000063-0000-0010-8000-00AA006D2EA4")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [ComImport]
    public interface Groups
    {
    }

    /// <summary>
    /// DAO group.
    /// </summary>
    [Guid("00000061-0000-0010-8000-00AA006D2EA4")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [ComImport]
    public interface _Group
    {
    }
}
