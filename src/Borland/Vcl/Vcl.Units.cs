/*
 * Emulates a Win32-style input record by storing the mouse, keyboard and hardware payloads only in
 * the MouseInput field. The HardwareInput and KeyboardInput properties build their value by
 * splitting or joining 16- and 32-bit parts of MouseInput's fields. Their setters write the same
 * layout back, so a value set through one view reads back unchanged through that view.
 */
namespace Borland.Vcl
{
  using System;
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;


    [StructLayout(LayoutKind.Sequential, Pack = 8)]
    public struct tagINPUT
    {
        /// <summary>
        /// Only names which payload applies; the properties never read it, so the caller must keep
        /// it in step with the view used.
        /// </summary>
        public uint Itype;
        public tagMOUSEINPUT MouseInput;
        public unsafe tagHARDWAREINPUT HardwareInput
        {
           [MethodImpl(MethodImplOptions.NoInlining)]
      get {
            tagHARDWAREINPUT tagHardwareInputInstance= default (tagHARDWAREINPUT);
            fixed (tagMOUSEINPUT* m = &MouseInput) {
            tagHardwareInputInstance.uMsg= (uint) (*m).dx;
            ushort ushort0 = (ushort) (*m).dy;
            // The high 16 bits of dy become wParamH, e.g. dy 0x00020001 gives wParamL 1 and
            // wParamH 2.
            ushort ushort1 = (ushort) (unchecked ((uint) (*m).dy) >> 16);
            tagHardwareInputInstance.wParamL = ushort0;
            tagHardwareInputInstance.wParamH = ushort1;
            return tagHardwareInputInstance;
          }
        }

            [MethodImpl(MethodImplOptions.NoInlining)]
        [param: In ()]
      set {
            fixed (tagMOUSEINPUT* m = &MouseInput) {
            (*m).dx = (int) value.uMsg;
            ushort ushort0 = value.wParamL;
            // This is the inverse of the getter: wParamL 1 and wParamH 2 pack into dy 0x00020001.
            int tagMouseInput0 = ushort0 | (value.wParamH << 16);
            (*m).dy = tagMouseInput0;
          }
        }
      }
      public tagKEYBDINPUT KeyboardInput
      
      {
        
        [MethodImpl(MethodImplOptions.NoInlining)]
      get {
                tagKEYBDINPUT tagKeyBdInputInstance = default(tagKEYBDINPUT);
                tagKeyBdInputInstance.wVk = (ushort)MouseInput.dx;
                // dx holds wVk in its low half and wScan in its high half, e.g. dx 0x001E0041
                // gives wVk 0x41 and wScan 0x1E.
                ushort ushort1 = (ushort)((uint)MouseInput.dx >> 16);
                tagKeyBdInputInstance.wScan = ushort1;
                tagKeyBdInputInstance.dwFlags = (uint)MouseInput.dy;
                tagKeyBdInputInstance.time = MouseInput.mouseData;
                    // A 32-bit pointer fits in dwFlags alone, while a 64-bit one takes dwFlags as
                    // its low half and time as its high half.
                    if (IntPtr.Size == 4)
                        tagKeyBdInputInstance.dwExtraInfo = (IntPtr)(int)MouseInput.dwFlags;
                else
                        tagKeyBdInputInstance.dwExtraInfo
                            = (IntPtr)
                                    (MouseInput.dwFlags | (long)((ulong)MouseInput.time << 32));
                return tagKeyBdInputInstance;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
        [param: In ()]
      set {
            int tagMouseInput0 = value.wVk | (value.wScan << 16);
            MouseInput.dx = tagMouseInput0;
            MouseInput.dy = (int) value.dwFlags;
            MouseInput.mouseData = value.time;
            if (IntPtr.Size == 4)
            {
                MouseInput.dwFlags = (uint)(int)value.dwExtraInfo;
            }
                else
                {
                    MouseInput.dwFlags = (uint)(long)value.dwExtraInfo;
                    // This keeps the upper 32 bits of a 64-bit dwExtraInfo, e.g. 0x100000002 sets
                    // dwFlags 2 and time 1.
                    MouseInput.time = (uint)((long)value.dwExtraInfo >> 32);
                }
          }
        }
    }
}
