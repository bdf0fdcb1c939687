/*
 * Declares the native entry points of ttkSDO9A.dll and registers a vector layer type with the
 * layer registry. Every import uses the cdecl convention and an underscore-prefixed export name.
 * All imports except GetVersion and InitializeLibrary take an IntPtr as their first argument, and
 * InitializeLibrary is the only import that returns an IntPtr. The static constructor sets up the
 * runtime, forces the class constructors of the units it depends on, and then calls
 * RegisterSqlSdoLayer.
 */
using System;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

namespace LorlaRel.NDK.Units
{
	public sealed class GisLayerSqlSdoOci
	{
    internal static IntPtr LibraryHandle01;
    internal static IntPtr LibraryHandle02;
    internal static IntPtr LibraryHandle03;
    internal static IntPtr LibraryHandle04;
    internal static IntPtr LibraryHandle05;
    internal static IntPtr LibraryHandle06;
    internal static IntPtr LibraryHandle07;
    internal static IntPtr LibraryHandle08;
    internal static IntPtr LibraryHandle09;
    internal static IntPtr LibraryHandle10;
    internal static IntPtr LibraryHandle11;
    internal static IntPtr LibraryHandle12;
    internal static IntPtr LibraryHandle13;
    internal static IntPtr LibraryHandle14;
    internal static IntPtr LibraryHandle15;
    internal static IntPtr LibraryHandle16;
    internal static IntPtr LibraryHandle17;
    internal static IntPtr LibraryHandle18;
    internal static IntPtr LibraryHandle19;
    internal static IntPtr LibraryHandle20;
    internal static IntPtr LibraryHandle21;
    internal static IntPtr LibraryHandle22;
    internal static IntPtr LibraryHandle23;
    internal static IntPtr LibraryHandle24;
    internal static IntPtr LibraryHandle25;
    internal static IntPtr LibraryHandle26;
    internal static IntPtr LibraryHandle27;
    internal static IntPtr LibraryHandle28;
    internal static IntPtr LibraryHandle29;
    internal static IntPtr LibraryHandle30;
    internal static IntPtr LibraryHandle31;
    internal static IntPtr LibraryHandle32;
    internal static IntPtr LibraryHandle33;
    internal static IntPtr LibraryHandle34;
    internal static IntPtr LibraryHandle35;
    internal static IntPtr LibraryHandle36;
    internal static IntPtr LibraryHandle37;
    internal static IntPtr LibraryHandle38;
    internal static IntPtr LibraryHandle39;
    internal static IntPtr LibraryHandle40;
    internal static IntPtr LibraryHandle41;
    internal static IntPtr LibraryHandle42;
    internal static IntPtr LibraryHandle43;
    internal static IntPtr LibraryHandle44;
    internal static IntPtr LibraryHandle45;
    internal static IntPtr LibraryHandle46;
    internal static IntPtr LibraryHandle47;
    internal static IntPtr LibraryHandle48;
    internal static IntPtr LibraryHandle49;
	#region Import

		/// <summary>
		/// With cdecl the caller removes the arguments after the call, so it must match the
		/// export's real convention or the stack is left unbalanced. SuppressUnmanagedCodeSecurity,
		/// on every import here, skips the permission stack walk each call would otherwise make.
		/// This import takes nothing and returns a double.
		/// </summary>
		[DllImport("ttkSDO9A.dll", EntryPoint = "_getVersion", CallingConvention = CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity]
		internal extern static double  GetVersion();

		/// <summary>
		/// Like every string parameter here, p0 is marshalled with the default ANSI character set
		/// as a pointer to a null-terminated copy that is freed after the call, so the native side
		/// cannot keep that pointer.
		/// </summary>
		[DllImport("ttkSDO9A.dll", EntryPoint = "_Initialize", CallingConvention = CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity]
		internal extern static System.IntPtr  InitializeLibrary(string  p0);

		/// <summary>
		/// Returns void, so nothing in this signature reports whether the native call succeeded.
		/// </summary>
		[DllImport("ttkSDO9A.dll", EntryPoint = "_Finalize", CallingConvention = CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity]
		internal extern static void  FinalizeLibrary(System.IntPtr  p0);

		/// <summary>
		/// Because p1 is passed by reference, the native side receives the address of a string
		/// pointer and may replace it; after the call the marshaller converts whatever it points to
		/// back into the managed string.
		/// </summary>
		[DllImport("ttkSDO9A.dll", EntryPoint = "_getLastErrorMsg", CallingConvention = CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity]
		internal extern static void  GetLastErrorMessage(System.IntPtr  p0, ref string  p1);

		/// <summary>
		/// Returns an Int32, while SqlDisconnect below has the identical parameter list but returns
		/// void.
		/// </summary>
		[DllImport("ttkSDO9A.dll", EntryPoint = "_sqlConnect", CallingConvention = CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity]
		internal extern static System.Int32  SqlConnect(System.IntPtr  p0, string  p1, string  p2);

		[DllImport("ttkSDO9A.dll", EntryPoint = "_sqlDisconnect", CallingConvention = CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity]
		internal extern static void  SqlDisconnect(System.IntPtr  p0, string  p1, string  p2);

		/// <summary>
		/// The two Int32 values are always 32 bits wide whatever the process bitness; only the
		/// IntPtr changes size.
		/// </summary>
		[DllImport("ttkSDO9A.dll", EntryPoint = "_sqlExec", CallingConvention = CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity]
		internal extern static void  SqlExec(System.IntPtr  p0, string  p1, System.Int32  p2, System.Int32  p3);

		/// <summary>
		/// MoveFirst takes one Int32 after the pointer, while MoveNext and Eof each take two, so
		/// callers must supply the extra integer for those two.
		/// </summary>
		[DllImport("ttkSDO9A.dll", EntryPoint = "_sqlDynasetMoveFirst", CallingConvention = CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity]
		internal extern static void  SqlDynasetMoveFirst(System.IntPtr  p0, System.Int32  p1);

		[DllImport("ttkSDO9A.dll", EntryPoint = "_sqlDynasetMoveNext", CallingConvention = CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity]
		internal extern static void  SqlDynasetMoveNext(System.IntPtr  p0, System.Int32  p1, System.Int32  p2);

		/// <summary>
		/// Of the three dynaset calls only this one returns a value, an Int32 that the caller has
		/// to test itself, since no bool marshalling is declared.
		/// </summary>
		[DllImport("ttkSDO9A.dll", EntryPoint = "_sqlDynasetEof", CallingConvention = CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity]
		internal extern static System.Int32  SqlDynasetEof(System.IntPtr  p0, System.Int32  p1, System.Int32  p2);

		/// <summary>
		/// An object parameter defaults to VARIANT marshalling, so the native side fills a VARIANT
		/// that comes back through _val as a boxed managed value.
		/// </summary>
		[DllImport("ttkSDO9A.dll", EntryPoint = "_sqlGetDynasetFieldVal", CallingConvention = CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity]
		internal extern static void  SqlGetDynasetFieldValue(System.IntPtr  p0, string  p1, [Borland.Vcl.OleVariant()] ref object  _val, System.Int32  p3);

		/// <summary>
		/// TFieldType is an enum, so it crosses as its underlying integer and its member values
		/// must match the numbering the native side uses.
		/// </summary>
		[DllImport("ttkSDO9A.dll", EntryPoint = "_sqlCreateParam", CallingConvention = CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity]
		internal extern static void  SqlCreateParam(System.IntPtr  p0, string  p1, Borland.Vcl.TFieldType  p2);

		[DllImport("ttkSDO9A.dll", EntryPoint = "_sqlCloseDynaset", CallingConvention = CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity]
		internal extern static void  SqlCloseDynaset(System.IntPtr  p0, System.Int32  p1);

		/// <summary>
		/// Prepare receives the text as an ANSI copy; Unprepare takes only the pointer, so that
		/// pointer is the only link between the two calls.
		/// </summary>
		[DllImport("ttkSDO9A.dll", EntryPoint = "_sqlPrepare", CallingConvention = CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity]
		internal extern static void  SqlPrepare(System.IntPtr  p0, string  p1);

		[DllImport("ttkSDO9A.dll", EntryPoint = "_sqlUnprepare", CallingConvention = CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity]
		internal extern static void  SqlUnprepare(System.IntPtr  p0);

		/// <summary>
		/// Returns an Int32 computed from the pointer and one integer argument.
		/// </summary>
		[DllImport("ttkSDO9A.dll", EntryPoint = "_sqlGetFieldList", CallingConvention = CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity]
		internal extern static System.Int32  SqlGetFieldList(System.IntPtr  p0, System.Int32  p1);

		/// <summary>
		/// p2 is by reference like the error message string, so the name is returned by replacing
		/// the string pointer, and p3 is an extra Int32 input.
		/// </summary>
		[DllImport("ttkSDO9A.dll", EntryPoint = "_sqlGetFieldName", CallingConvention = CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity]
		internal extern static void  SqlGetFieldName(System.IntPtr  p0, System.Int32  p1, ref string  p2, System.Int32  p3);

		/// <summary>
		/// p2 is an Int32 the native side can write through its address, separate from the Int32
		/// the call returns.
		/// </summary>
		[DllImport("ttkSDO9A.dll", EntryPoint = "_sqlGetFieldType", CallingConvention = CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity]
		internal extern static System.Int32  SqlGetFieldType(System.IntPtr  p0, System.Int32  p1, ref System.Int32  p2, System.Int32  p3);

		[DllImport("ttkSDO9A.dll", EntryPoint = "_sqlRecNo", CallingConvention = CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity]
		internal extern static System.Int32  SqlRecNo(System.IntPtr  p0, System.Int32  p1);

		/// <summary>
		/// Seven separate ANSI strings and one Int32 are passed, so only their order ties each one
		/// to its native parameter; swapping two strings still compiles.
		/// </summary>
		[DllImport("ttkSDO9A.dll", EntryPoint = "_macroGetSDOGeometry", CallingConvention = CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity]
		internal extern static System.Int32  MacroGetSdoGeometry(System.IntPtr  p0, string  p1, string  p2, string  p3, string  p4, string  p5, string  p6, string  p7, System.Int32  p8);

		/// <summary>
		/// Twelve string parameters followed by one Int32, all positional, so the same ordering
		/// care applies as for MacroGetSdoGeometry.
		/// </summary>
		[DllImport("ttkSDO9A.dll", EntryPoint = "_macroGetSDOGeomMetadata", CallingConvention = CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity]
		internal extern static void  MacroGetSdoGeomMetadata(System.IntPtr  p0, string  p1, string  p2, string  p3, string  p4, string  p5, string  p6, string  p7, string  p8, string  p9, string  p10, string  p11, string  p12, System.Int32  p13);

		/// <summary>
		/// Returns a Double selected by the Int32 argument.
		/// </summary>
		[DllImport("ttkSDO9A.dll", EntryPoint = "_macroGetSDOExtent", CallingConvention = CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity]
		internal extern static System.Double  MacroGetSdoExtent(System.IntPtr  p0, System.Int32  p1);

		/// <summary>
		/// This call and the next three take only the pointer and return an Int32, so their result
		/// depends solely on native state reached through that pointer.
		/// </summary>
		[DllImport("ttkSDO9A.dll", EntryPoint = "_macroGetSDOSRID", CallingConvention = CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity]
		internal extern static System.Int32  MacroGetSdoSrid(System.IntPtr  p0);

		[DllImport("ttkSDO9A.dll", EntryPoint = "_macroGetSDOGTYPE", CallingConvention = CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity]
		internal extern static System.Int32  MacroGetSdoGtype(System.IntPtr  p0);

		[DllImport("ttkSDO9A.dll", EntryPoint = "_macroGetSDODIM", CallingConvention = CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity]
		internal extern static System.Int32  MacroGetSdoDim(System.IntPtr  p0);

		[DllImport("ttkSDO9A.dll", EntryPoint = "_macroIsSDOPOINT", CallingConvention = CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity]
		internal extern static System.Int32  MacroIsSdoPoint(System.IntPtr  p0);

		/// <summary>
		/// The string argument selects which coordinate comes back as a Double.
		/// </summary>
		[DllImport("ttkSDO9A.dll", EntryPoint = "_macroGetPOINTCoordinate", CallingConvention = CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity]
		internal extern static System.Double  MacroGetPointCoordinate(System.IntPtr  p0, string  p1);

		/// <summary>
		/// Size and item calls come in pairs: ELEMINFO items come back as Int32, ORDINATES items as
		/// Double, and nothing in these signatures limits the index passed to the item calls.
		/// </summary>
		[DllImport("ttkSDO9A.dll", EntryPoint = "_macroGetSDOELEMINFOSize", CallingConvention = CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity]
		internal extern static System.Int32  MacroGetSdoElemInfoSize(System.IntPtr  p0);

		[DllImport("ttkSDO9A.dll", EntryPoint = "_macroGetSDOORDINATESSize", CallingConvention = CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity]
		internal extern static System.Int32  MacroGetSdoOrdinatesSize(System.IntPtr  p0);

		[DllImport("ttkSDO9A.dll", EntryPoint = "_macroGetSDOELEMINFOItem", CallingConvention = CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity]
		internal extern static System.Int32  MacroGetSdoElemInfoItem(System.IntPtr  p0, System.Int32  p1);

		[DllImport("ttkSDO9A.dll", EntryPoint = "_macroGetSDOORDINATESItem", CallingConvention = CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity]
		internal extern static System.Double  MacroGetSdoOrdinatesItem(System.IntPtr  p0, System.Int32  p1);

		/// <summary>
		/// Sets a value from a single Int32 and returns nothing.
		/// </summary>
		[DllImport("ttkSDO9A.dll", EntryPoint = "_macroSetParamUid", CallingConvention = CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity]
		internal extern static void  MacroSetParamUid(System.IntPtr  p0, System.Int32  p1);

		/// <summary>
		/// Insert parameters are addressed by Int32 index: the count comes from
		/// SqlGetInsertParamCount, and the name is returned through a by-reference string as in
		/// SqlGetFieldName.
		/// </summary>
		[DllImport("ttkSDO9A.dll", EntryPoint = "_sqlGetInsertParamName", CallingConvention = CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity]
		internal extern static void  SqlGetInsertParamName(System.IntPtr  p0, System.Int32  p1, ref string  p2);

		[DllImport("ttkSDO9A.dll", EntryPoint = "_sqlGetInsertParamCount", CallingConvention = CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity]
		internal extern static System.Int32  SqlGetInsertParamCount(System.IntPtr  p0);

		/// <summary>
		/// Unlike the getters, _val is passed by value, so the VARIANT is only read by the native
		/// side and nothing is copied back.
		/// </summary>
		[DllImport("ttkSDO9A.dll", EntryPoint = "_sqlSetInsertParamValue", CallingConvention = CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity]
		internal extern static void  SqlSetInsertParamValue(System.IntPtr  p0, System.Int32  p1, [Borland.Vcl.OleVariant()] object  _val);

		/// <summary>
		/// Int32 and string arguments alternate after the pointer, so each string must sit right
		/// after its integer.
		/// </summary>
		[DllImport("ttkSDO9A.dll", EntryPoint = "_macroAllocGeomObject", CallingConvention = CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity]
		internal extern static void  MacroAllocGeomObject(System.IntPtr  p0, System.Int32  p1, string  p2, System.Int32  p3, string  p4, System.Int32  p5, string  p6);

		/// <summary>
		/// Three strings, then three string-and-double pairs; the doubles are passed by value as
		/// 64-bit floats.
		/// </summary>
		[DllImport("ttkSDO9A.dll", EntryPoint = "_macroAllocPointObject", CallingConvention = CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity]
		internal extern static void  MacroAllocPointObject(System.IntPtr  p0, string  p1, string  p2, string  p3, System.Double  p4, string  p5, System.Double  p6, string  p7, System.Double  p8);

		/// <summary>
		/// Takes four positional ANSI strings after the pointer.
		/// </summary>
		[DllImport("ttkSDO9A.dll", EntryPoint = "_macroAllocCoordInfoObject", CallingConvention = CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity]
		internal extern static void  MacroAllocCoordInfoObject(System.IntPtr  p0, string  p1, string  p2, string  p3, string  p4);

		/// <summary>
		/// Append takes three Int32 values and Set takes six, all by value, and neither returns
		/// anything.
		/// </summary>
		[DllImport("ttkSDO9A.dll", EntryPoint = "_macroAppendInfoItem", CallingConvention = CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity]
		internal extern static void  MacroAppendInfoItem(System.IntPtr  p0, System.Int32  p1, System.Int32  p2, System.Int32  p3);

		[DllImport("ttkSDO9A.dll", EntryPoint = "_macroSetInfoItem", CallingConvention = CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity]
		internal extern static void  MacroSetInfoItem(System.IntPtr  p0, System.Int32  p1, System.Int32  p2, System.Int32  p3, System.Int32  p4, System.Int32  p5, System.Int32  p6);

		/// <summary>
		/// Unlike the other setters this one returns an Int32, computed from the two doubles passed
		/// in.
		/// </summary>
		[DllImport("ttkSDO9A.dll", EntryPoint = "_macroSetCoordValues", CallingConvention = CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity]
		internal extern static System.Int32  MacroSetCoordValues(System.IntPtr  p0, System.Double  p1, System.Double  p2);

		/// <summary>
		/// Takes only the pointer, so any values used must already have been set through earlier
		/// calls on it.
		/// </summary>
		[DllImport("ttkSDO9A.dll", EntryPoint = "_sqlInsertExecute", CallingConvention = CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity]
		internal extern static void  SqlInsertExecute(System.IntPtr  p0);

		/// <summary>
		/// The return value is read as the enum's underlying integer and cast to TFieldType, so any
		/// integer the native side returns becomes an enum value even if no member matches.
		/// </summary>
		[DllImport("ttkSDO9A.dll", EntryPoint = "_sqlGetOraObjectType", CallingConvention = CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity]
		internal extern static Borland.Vcl.TFieldType  SqlGetOraObjectType(System.IntPtr  p0);

		/// <summary>
		/// Returns an Int32 for the bound field name.
		/// </summary>
		[DllImport("ttkSDO9A.dll", EntryPoint = "_sqlBindField", CallingConvention = CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity]
		internal extern static System.Int32  SqlBindField(System.IntPtr  p0, string  p1, System.Int32  p2);

		/// <summary>
		/// Two Int32 inputs come before the VARIANT out value and one after it, so argument order
		/// must be kept exactly.
		/// </summary>
		[DllImport("ttkSDO9A.dll", EntryPoint = "_sqlGetBindedField", CallingConvention = CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity]
		internal extern static void  SqlGetBindedField(System.IntPtr  p0, System.Int32  p1, System.Int32  p2, [Borland.Vcl.OleVariant()] ref object  _value, System.Int32  p4);

		/// <summary>
		/// Sets values from two Int32 arguments and returns nothing.
		/// </summary>
		[DllImport("ttkSDO9A.dll", EntryPoint = "_macroSetCodePage", CallingConvention = CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity]
		internal extern static void  MacroSetCodePage(System.IntPtr  p0, System.Int32  p1, System.Int32  p2);

		/// <summary>
		/// Open and close share the same signature, so they differ only in the export they call.
		/// </summary>
		[DllImport("ttkSDO9A.dll", EntryPoint = "_macroCursorOpen", CallingConvention = CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity]
		internal extern static void  MacroCursorOpen(System.IntPtr  p0, System.Int32  p1);

		[DllImport("ttkSDO9A.dll", EntryPoint = "_macroCursorClose", CallingConvention = CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity]
		internal extern static void  MacroCursorClose(System.IntPtr  p0, System.Int32  p1);

	#endregion

		[MethodImpl(MethodImplOptions.NoInlining)]
		static GisLayerSqlSdoOci()
		{
			// Runs before the dependency list so the runtime exists when those class constructors
			// execute.
			Bootstrap.RuntimeInitializer.Initialize();
			// RunClassConstructor runs each listed type's static constructor at most once;
			// GisLayerSqlSdo, GisTopology and GisLayerVectorSql appear here but not in the other
			// layer classes.
			RuntimeHelpers.RunClassConstructor(typeof(GisLayerSqlSdoOci).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Interop.NativeMethods).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(GisLayerSqlSdo).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(GisDefs).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(GisLayerVector).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Db).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Math).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(GisViewer).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(GisResource).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(GisTopology).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(GisRegistredLayers).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(GisBaseObject).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(GisLayerVectorSql).TypeHandle);
			// Comes last, after the registry type GisRegistredLayers has been initialised above.
			RegisterSqlSdoLayer();
		}

		/// <summary>
		/// Public and also called from the static constructor. Unlike the other layer classes, it
		/// calls GisRegistredLayers.RegisterLayer directly instead of a unit's SelfRegisterLayer,
		/// and it ORs the four operation flags into a single value.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void  RegisterSqlSdoLayer()
		{
			// The names and description come from resource strings looked up by number, and the
			// class reference builds a new layer object each time the registry asks for one; the
			// layer is marked as a vector database format allowing all operations.
			GisRegistredLayers.RegisterLayer(Strings.ResourceStrings.ResolveString(801488), Strings.ResourceStrings.ResolveString(801508), DRAROVEL_LayerSqlSdoOci.SdoOciLayerClass.Instance415, Strings.ResourceStrings.ResolveString(801548), DRAROVEL_RegisteredLayerType.gisRegisteredLayerTypeVector, DRAROVEL_RegisteredFormatType.gisRegisteredFormatTypeServer, DRAROVEL_RegisteredOperations.gisRegisteredOperationTypeRead | DRAROVEL_RegisteredOperations.gisRegisteredOperationTypeWrite | DRAROVEL_RegisteredOperations.gisRegisteredOperationTypeCreate | DRAROVEL_RegisteredOperations.gisRegisteredOperationTypeMerge, true);
		}
	}
}
