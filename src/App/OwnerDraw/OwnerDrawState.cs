/*
 * Gathers owner-draw state in one value type: a canvas, three rectangles, an image list, a parent
 * menu, an alignment, a color, an icon bitmap, an index and many boolean state flags.
 */
using System;
using System.Runtime.InteropServices;
using Borland.Vcl;

namespace App.OwnerDraw {
[StructLayout(LayoutKind.Auto)]
internal struct OwnerDrawState {
public bool Selected;
public TOwnerDrawState DrawState;
public TCanvas Canvas;
public TRect Bounds;
public TRect ClipRect;
public TCustomImageList Images;
public TMenu ParentMenu;
public TPopupAlignment Alignment;
public bool Checked;
public bool Enabled;
public int Index;
public TRect TextRect;
public bool IsHot;
public bool IsDefault;
public bool HasFocus;
public TColor Color;
public TBitmap Icon;
public bool IsGrayed;
public bool IsHotLight;
public bool IsSelectedInMenu;
}
}
