/*
 * An empty class; its static constructor starts the runtime and the System unit, then calls its
 * own empty hook.
 */
namespace Borland.Vcl.Units{using System;using System.Runtime.CompilerServices;
public sealed class DBCommonTypes{

public DBCommonTypes(){
}

[MethodImpl(MethodImplOptions.NoInlining)]static DBCommonTypes(){global::Bootstrap.RuntimeInitializer.Initialize();RuntimeHelpers.RunClassConstructor(typeof(DBCommonTypes).TypeHandle);
RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Delphi.Units.System).TypeHandle);InitializeDBCommonTypes();}
/// <summary>
/// The body is empty, but any call still runs the static constructor above once beforehand.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]public static void InitializeDBCommonTypes(){}
}
}
