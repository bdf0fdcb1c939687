/*
 * An empty class whose static constructor starts the runtime, then forces the System and SysUtils
 * type initializers in that order before calling an empty hook.
 */
namespace DBByteBuffer.Units{using System;using System.Runtime.CompilerServices;
public sealed class DBByteBuffer{

[MethodImpl(MethodImplOptions.NoInlining)]static DBByteBuffer(){global::Bootstrap.RuntimeInitializer.Initialize();System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DBByteBuffer).TypeHandle);
System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Delphi.Units.System).TypeHandle);
System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.SysUtils).TypeHandle);InitializeDBByteBuffer();}
/// <summary>
/// The body is empty, but a call still runs the static constructor above once beforehand.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]public static void InitializeDBByteBuffer(){}
}
}
