using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;

namespace Borland.Vcl
{
	/// <summary>
	/// An image list that can show one of its images under the mouse while dragging: BeginDrag
	/// starts at a window position, DragMove follows the mouse, EndDrag removes the image.
	/// </summary>
	[TUnitName("Borland.Vcl.Controls")]
	public class TDragImageList : TCustomImageList
	{
		internal TCursor dragCursorValue;
		internal bool draggingFlag;
		internal nint dragWindow;
		internal int dragIndex;
		internal TPoint dragHotspot;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public TDragImageList(Component AOwner) : base(AOwner)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public TDragImageList(int AWidth, int AHeight, [In] TCustomImageList.CreateFlags Flags = TCustomImageList.CreateFlags.None) : base(AWidth, AHeight, Flags)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static TDragImageList()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
		}

		/// <summary>The cursor shown while an image is dragged.</summary>
		public TCursor DragCursor
		{
			get { return dragCursorValue; }
			set { dragCursorValue = value; }
		}

		public bool Dragging
		{
			get { return draggingFlag; }
		}

		/// <summary>Which image is dragged and where the mouse holds it.</summary>
		public bool SetDragImage(int Index, int HotSpotX, int HotSpotY)
		{
			dragIndex = Index;
			dragHotspot.X = HotSpotX;
			dragHotspot.Y = HotSpotY;
			return true;
		}

		/// <summary>Starts showing the drag image in Window at (X, Y); false without a handle.</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool BeginDrag([THandle] nint Window, int X, int Y)
		{
			bool Result = false;
			if (HandleAllocated())
			{
				if (draggingFlag)
					EndDrag();
				Result = CommonControls.ClassInitializer.ImageList_BeginDrag(Handle, dragIndex, dragHotspot.X, dragHotspot.Y);
				if (Result)
				{
					dragWindow = Window;
					CommonControls.ClassInitializer.ImageList_DragEnter(Window, X, Y);
					draggingFlag = true;
				}
			}
			return Result;
		}

		/// <summary>Moves the drag image to (X, Y); false when no drag is in progress.</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool DragMove(int X, int Y)
		{
			if (!draggingFlag)
				return false;
			return CommonControls.ClassInitializer.ImageList_DragMove(X, Y);
		}

		/// <summary>Removes the drag image; false when no drag was in progress.</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool EndDrag()
		{
			if (!draggingFlag)
				return false;
			CommonControls.ClassInitializer.ImageList_DragLeave(dragWindow);
			CommonControls.ClassInitializer.ImageList_EndDrag();
			draggingFlag = false;
			dragWindow = 0;
			return true;
		}

		/// <summary>Hides the drag image while a drag is in progress, keeping the drag itself.</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void HideDragImage()
		{
			if (draggingFlag)
				CommonControls.ClassInitializer.ImageList_DragShowNolock(false);
		}

		/// <summary>Shows the drag image again after HideDragImage.</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ShowDragImage()
		{
			if (draggingFlag)
				CommonControls.ClassInitializer.ImageList_DragShowNolock(true);
		}

		[ComVisible(false)]
		[CLSCompliant(false)]
		public class DragImageListFactoryBase : TCustomImageList.ImageListFactory
		{
			public static TDragImageList.DragImageListFactoryBase Instance;

			[MethodImpl(MethodImplOptions.NoInlining)]
			public DragImageListFactoryBase() : base()
			{
				FInstanceTypeHandle = typeof(TDragImageList).TypeHandle;
				FClassParent = TCustomImageList.ImageListFactory.SharedInstance;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			static DragImageListFactoryBase()
			{
				Instance = new TDragImageList.DragImageListFactoryBase();
				RuntimeHelpers.RunClassConstructor(typeof(TDragImageList).TypeHandle);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override object CreateInstance(Component AOwner)
			{
				return new TDragImageList(AOwner);
			}
		}
	}
}
