/*
 * Records a name, a loaded assembly and a path for one plugin.
 */
using System.Reflection;
using System.Runtime.InteropServices;

namespace App.Plugins {
[StructLayout(LayoutKind.Auto)]
internal struct PluginInfo {
public string Name;
public Assembly Assembly;
public string Path;
}
}
