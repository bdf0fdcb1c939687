using System;
using Borland.Vcl;

namespace OleAccelerators
{
    partial class MenuAcceleratorTable
    {
        /// <summary>
        /// Takes the accelerator of a menu item, or of the items under it when the item has no
        /// shortcut of its own. While CollectPhase is -1 the accelerators are only counted in
        /// AcceleratorCount; from 0 on, CollectPhase is the index of the next entry of
        /// Accelerators to fill.
        /// </summary>
        public void AddAccelerator(TMenuItem a)
        {
            ushort shortCut = (ushort)a.ShortCut;
            if (shortCut != 0)
            {
                if (CollectPhase < 0)
                {
                    AcceleratorCount++;
                }
                else if (CollectPhase < AcceleratorCount)
                {
                    // FVIRTKEY | FNOINVERT, plus FSHIFT, FCONTROL and FALT for the shortcut's
                    // modifier bits 0x2000, 0x4000 and 0x8000; the key is the low byte.
                    byte virt = 1 | 2;
                    if ((shortCut & 0x2000) != 0)
                        virt |= 4;
                    if ((shortCut & 0x4000) != 0)
                        virt |= 8;
                    if ((shortCut & 0x8000) != 0)
                        virt |= 16;
                    Accelerators[CollectPhase].fVirt = virt;
                    Accelerators[CollectPhase].key = (ushort)(shortCut & 0xFF);
                    Accelerators[CollectPhase].cmd = (ushort)a.Command;
                    CollectPhase++;
                }
            }
            else
            {
                for (int i = 0; i < a.Count; i++)
                    AddAccelerator(a[i]);
            }
        }
    }
}
