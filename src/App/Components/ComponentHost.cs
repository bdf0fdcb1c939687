/*
 * Pairs an owner class value with a component; under auto layout the runtime orders the fields.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;
using Borland.Delphi;

namespace App.Components {
[StructLayout(LayoutKind.Auto)]
internal struct ComponentHost {
public Borland.Delphi.ComponentClassType Owner;
public System.ComponentModel.Component Component;
}
}
