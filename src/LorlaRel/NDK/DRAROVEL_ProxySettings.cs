/*
 * A sequential-layout record of proxy connection settings: server, port, user, password and
 * domain. Its static constructor makes the GisDefs unit type initialize first.
 */
using System;
using System.Web;
using System.Windows.Forms;
using BorDe = Borland.Delphi;
using Math = System.Math;
using TGNdk = LorlaRel.NDK;
using System.Runtime.InteropServices;

namespace LorlaRel.NDK
{
  [StructLayout(LayoutKind.Sequential, Pack = 8)]
  public struct DRAROVEL_ProxySettings
  {

    public string Server;

    public int Port;

    public string User;

    public string Pass;

    public string Domain;

    static DRAROVEL_ProxySettings(  )
    {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisDefs).TypeHandle);
    }
  }
}
