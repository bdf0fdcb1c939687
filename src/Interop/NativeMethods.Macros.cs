namespace Interop
{
/// <summary>
/// Windows header macros and inline helpers that have no export of their own, written out over the
/// imports of this class.
/// </summary>
internal sealed partial class NativeMethods
{
   /// <summary>
   /// The RGB macro: a COLORREF with red in the low byte, then green, then blue.
   /// </summary>
   static internal uint RGB(byte r, byte g, byte b)
   {
      return (uint)(r | (g << 8) | (b << 16));
   }

   /// <summary>
   /// The HwndMSWheel helper of zmouse.h: finds the window of the Magellan wheel module and
   /// registers the wheel messages. Without a 3D-support message the flag is false, and without a
   /// scroll-lines message 3 lines are assumed.
   /// </summary>
   static internal nint HwndMSWheel(ref uint puiMsh_MsgMouseWheel, ref uint puiMsh_Msg3DSupport, ref uint puiMsh_MsgScrollLines, ref Borland.Delphi.LongBool pf3DSupport, ref int piScrollLines)
   {
      nint hw = FindWindow("MouseZ", "Magellan MSWHEEL");
      puiMsh_MsgMouseWheel = RegisterWindowMessage("MSWHEEL_ROLLMSG");
      puiMsh_Msg3DSupport = RegisterWindowMessage("MSH_WHEELSUPPORT_MSG");
      puiMsh_MsgScrollLines = RegisterWindowMessage("MSH_SCROLL_LINES_MSG");
      pf3DSupport = puiMsh_Msg3DSupport != 0 ? (Borland.Delphi.LongBool)(int)SendMessage(hw, puiMsh_Msg3DSupport, 0, 0) : false;
      piScrollLines = puiMsh_MsgScrollLines != 0 ? (int)SendMessage(hw, puiMsh_MsgScrollLines, 0, 0) : 3;
      return hw;
   }
}
}
