using System;
using System.Runtime.InteropServices;
using System.Security;
using Borland.Delphi;
using Borland.Vcl;

namespace CommonControls
{
	/// <summary>
	/// The image list functions of the common controls library (comctl32.dll), as the image list
	/// classes call them. Only Windows has the library.
	/// </summary>
	internal static class ClassInitializer
	{
		[DllImport("comctl32.dll", EntryPoint = "ImageList_Create", SetLastError = true), SuppressUnmanagedCodeSecurity]
		internal static extern nint ImageList_Create(int cx, int cy, uint flags, int cInitial, int cGrow);

		[DllImport("comctl32.dll", EntryPoint = "ImageList_Destroy", SetLastError = true), SuppressUnmanagedCodeSecurity]
		internal static extern LongBool ImageList_Destroy([THandle] nint himl);

		[DllImport("comctl32.dll", EntryPoint = "ImageList_GetImageCount", SetLastError = true), SuppressUnmanagedCodeSecurity]
		internal static extern int ImageList_GetImageCount([THandle] nint himl);

		[DllImport("comctl32.dll", EntryPoint = "ImageList_SetImageCount", SetLastError = true), SuppressUnmanagedCodeSecurity]
		internal static extern LongBool ImageList_SetImageCount([THandle] nint himl, uint uNewCount);

		[DllImport("comctl32.dll", EntryPoint = "ImageList_Add", SetLastError = true), SuppressUnmanagedCodeSecurity]
		internal static extern int ImageList_Add([THandle] nint himl, [THandle] nint hbmImage, [THandle] nint hbmMask);

		[DllImport("comctl32.dll", EntryPoint = "ImageList_ReplaceIcon", SetLastError = true), SuppressUnmanagedCodeSecurity]
		internal static extern int ImageList_ReplaceIcon([THandle] nint himl, int i, [THandle] nint hicon);

		/// <summary>Adds an icon as a new image (ImageList_ReplaceIcon with index -1).</summary>
		internal static int ImageList_AddIcon([THandle] nint himl, [THandle] nint hicon)
		{
			return ImageList_ReplaceIcon(himl, -1, hicon);
		}

		[DllImport("comctl32.dll", EntryPoint = "ImageList_Replace", SetLastError = true), SuppressUnmanagedCodeSecurity]
		internal static extern int ImageList_Replace([THandle] nint himl, int i, [THandle] nint hbmImage, [THandle] nint hbmMask);

		[DllImport("comctl32.dll", EntryPoint = "ImageList_Remove", SetLastError = true), SuppressUnmanagedCodeSecurity]
		internal static extern LongBool ImageList_Remove([THandle] nint himl, int i);

		[DllImport("comctl32.dll", EntryPoint = "ImageList_SetBkColor", SetLastError = true), SuppressUnmanagedCodeSecurity]
		internal static extern uint ImageList_SetBkColor([THandle] nint himl, uint clrBk);

		[DllImport("comctl32.dll", EntryPoint = "ImageList_GetBkColor", SetLastError = true), SuppressUnmanagedCodeSecurity]
		internal static extern uint ImageList_GetBkColor([THandle] nint himl);

		[DllImport("comctl32.dll", EntryPoint = "ImageList_SetOverlayImage", SetLastError = true), SuppressUnmanagedCodeSecurity]
		internal static extern uint ImageList_SetOverlayImage([THandle] nint himl, int iImage, int iOverlay);

		/// <summary>The drawing-style bits that select overlay image i (INDEXTOOVERLAYMASK).</summary>
		internal static uint IndexToOverlayMask(int i)
		{
			return (uint)i << 8;
		}

		[DllImport("comctl32.dll", EntryPoint = "ImageList_Draw", SetLastError = true), SuppressUnmanagedCodeSecurity]
		internal static extern LongBool ImageList_Draw([THandle] nint himl, int i, [THandle] nint hdcDst, int x, int y, uint fStyle);

		[DllImport("comctl32.dll", EntryPoint = "ImageList_DrawEx", SetLastError = true), SuppressUnmanagedCodeSecurity]
		internal static extern LongBool ImageList_DrawEx([THandle] nint himl, int i, [THandle] nint hdcDst, int x, int y, int dx, int dy, uint rgbBk, uint rgbFg, uint fStyle);

		[DllImport("comctl32.dll", EntryPoint = "ImageList_GetIcon", SetLastError = true), SuppressUnmanagedCodeSecurity]
		internal static extern nint ImageList_GetIcon([THandle] nint himl, int i, uint flags);

		[DllImport("comctl32.dll", EntryPoint = "ImageList_GetIconSize", SetLastError = true), SuppressUnmanagedCodeSecurity]
		internal static extern LongBool ImageList_GetIconSize([THandle] nint himl, out int cx, out int cy);

		[DllImport("comctl32.dll", EntryPoint = "ImageList_SetIconSize", SetLastError = true), SuppressUnmanagedCodeSecurity]
		internal static extern LongBool ImageList_SetIconSize([THandle] nint himl, int cx, int cy);

		[DllImport("comctl32.dll", EntryPoint = "ImageList_GetImageInfo", SetLastError = true), SuppressUnmanagedCodeSecurity]
		internal static extern int ImageList_GetImageInfo([THandle] nint himl, int i, out _IMAGEINFO pImageInfo);

		[DllImport("comctl32.dll", CharSet = CharSet.Auto, EntryPoint = "ImageList_LoadImage", SetLastError = true), SuppressUnmanagedCodeSecurity]
		internal static extern nint ImageList_LoadImage([THandle] nint hi, string lpbmp, int cx, int cGrow, uint crMask, uint uType, uint uFlags);

		[DllImport("comctl32.dll", CharSet = CharSet.Auto, EntryPoint = "ImageList_LoadImage", SetLastError = true), SuppressUnmanagedCodeSecurity]
		private static extern nint ImageList_LoadImageByPointer([THandle] nint hi, nint lpbmp, int cx, int cGrow, uint crMask, uint uType, uint uFlags);

		/// <summary>ImageList_LoadImage with a numeric resource id (MAKEINTRESOURCE) instead of a name.</summary>
		internal static nint ImageList_LoadImageById([THandle] nint hi, uint ResID, int cx, int cGrow, uint crMask, uint uType, uint uFlags)
		{
			return ImageList_LoadImageByPointer(hi, (nint)ResID, cx, cGrow, crMask, uType, uFlags);
		}

		[DllImport("comctl32.dll", EntryPoint = "ImageList_Read", SetLastError = true), SuppressUnmanagedCodeSecurity]
		internal static extern nint ImageList_Read([MarshalAs(UnmanagedType.Interface)] IStream pstm);

		[DllImport("comctl32.dll", EntryPoint = "ImageList_Write", SetLastError = true), SuppressUnmanagedCodeSecurity]
		internal static extern LongBool ImageList_Write([THandle] nint himl, [MarshalAs(UnmanagedType.Interface)] IStream pstm);

		[DllImport("comctl32.dll", EntryPoint = "ImageList_BeginDrag", SetLastError = true), SuppressUnmanagedCodeSecurity]
		internal static extern LongBool ImageList_BeginDrag([THandle] nint himlTrack, int iTrack, int dxHotspot, int dyHotspot);

		[DllImport("comctl32.dll", EntryPoint = "ImageList_DragEnter", SetLastError = true), SuppressUnmanagedCodeSecurity]
		internal static extern LongBool ImageList_DragEnter([THandle] nint hwndLock, int x, int y);

		[DllImport("comctl32.dll", EntryPoint = "ImageList_DragMove", SetLastError = true), SuppressUnmanagedCodeSecurity]
		internal static extern LongBool ImageList_DragMove(int x, int y);

		[DllImport("comctl32.dll", EntryPoint = "TaskDialogIndirect", SetLastError = true), SuppressUnmanagedCodeSecurity]
		internal static extern int TaskDialogIndirect([In] ref TASKDIALOGCONFIG pTaskConfig, out int pnButton, out int pnRadioButton, out LongBool pfVerificationFlagChecked);

		[DllImport("comctl32.dll", EntryPoint = "ImageList_DragShowNolock", SetLastError = true), SuppressUnmanagedCodeSecurity]
		internal static extern LongBool ImageList_DragShowNolock(LongBool fShow);

		[DllImport("comctl32.dll", EntryPoint = "ImageList_DragLeave", SetLastError = true), SuppressUnmanagedCodeSecurity]
		internal static extern LongBool ImageList_DragLeave([THandle] nint hwndLock);

		[DllImport("comctl32.dll", EntryPoint = "ImageList_EndDrag", SetLastError = true), SuppressUnmanagedCodeSecurity]
		internal static extern void ImageList_EndDrag();
	}
}
