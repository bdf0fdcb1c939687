/*
 * Provides static text helpers and a class-reference object for a Windows Forms form.
 * ExtractColonField picks one field out of a colon-separated string, and FormatScale turns a scale
 * factor into display text from resource format strings. The nested ControlLegendFormClass holds a
 * single shared Instance that records the form's type handle and creates new forms through
 * CreateInstance.
 */
namespace LorlaRel.NDK
{
  using System;
  using Borland.Delphi;
  using System.Runtime.InteropServices;
  using System.Windows.Forms;
  using System.Xml.Serialization;
  using System.Security.Permissions;
  using System.Drawing.Drawing2D;
  using Borland.Vcl;

  public partial class DRAROVEL_ControlLegendForm : global::System.Windows.Forms.Form
  {
    /// <summary>
    /// Returns the zero-based field b of a. For "ab:cd:ef" with b=1, the first colon clears h and
    /// sets f to 1, "cd" is collected, and the second colon breaks. The last field has no closing
    /// colon, so it is returned when the loop ends. A field index past the last field, or an empty
    /// or null a, gives "".
    /// </summary>
    private static string ExtractColonField(string a, int b)
    {
      int c, e;
      int f = 0;
      string h = "";
      int i = 1;
      e = a?.Length ?? 0;
      c = i;
      if (e >= c)
      {
        e++;
        do
        {
          // The index is shifted by i because c counts from 1.
          if (a[c - i] == ':')
          {
            if (f == b)
            {
              break;
            }
            h = "";
            f += 1;
          }
          else
          {
            h += Borland.Delphi.Units.System.CharToString(a[c - i]);
          }

          c++;
        }
        while (c != e);
      }

      // This catches a b larger than the number of colons.
      if (f != b)
      {
        h = "";
      }

      return h;
    }

    private static string AppendSuffix(string a)
    {
      return a + global::Strings.ResourceStrings.ResolveString(613742);
    }

    private static string FormatScale(double _val)
    {
      string a = null;
      // Zero and values above 1E+300 give an empty string.
      if (_val == 0.0)
      {
        a = "";
      }
      else
      {
        if (_val > 1E+300)
        {
          a = "";
        }
        else
        {
          // Values below 1 are shown by their reciprocal, so 0.25 formats as 4.
          if (_val < 1.0)
          {
            a = Borland.Vcl.Units.SysUtils.Format(global::Strings.ResourceStrings.ResolveString(613748), new object[] { 1.0 / _val });
          }
          else
          {
            if (_val >= 1.0)
            {
              a = Borland.Vcl.Units.SysUtils.Format(global::Strings.ResourceStrings.ResolveString(613764), new object[] { _val / 1.0 });
            }
          }
        }
      }

      return a;
    }

    [ComVisible(false)]
    [CLSCompliant(false)]
    public class ControlLegendFormClass : global::Borland.Delphi.ComponentClassType
    {
      public static ControlLegendFormClass Instance;

      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public ControlLegendFormClass()
      {
        global::Bootstrap.RuntimeInitializer.Initialize();
        this.FInstanceTypeHandle = typeof(global::LorlaRel.NDK.DRAROVEL_ControlLegendForm).TypeHandle;
      }

      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      static ControlLegendFormClass()
      {
        global::Bootstrap.RuntimeInitializer.Initialize();
        // Instance is set before the form's class constructor is run.
        ControlLegendFormClass.Instance = new global::LorlaRel.NDK.DRAROVEL_ControlLegendForm.ControlLegendFormClass();
        global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::LorlaRel.NDK.DRAROVEL_ControlLegendForm).TypeHandle);
      }

      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public virtual object CreateInstance()
      {
        object a = new global::LorlaRel.NDK.DRAROVEL_ControlLegendForm();
        return a;
      }
    }
  }
}
