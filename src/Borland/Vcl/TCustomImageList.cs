/*
 * Wraps a native Win32 image list handle as a component that stores images of one fixed cell size
 * and adds, inserts, replaces, moves and draws them through the comctl32 ImageList API. The width,
 * height, colours and flags live in fields until a handle exists. HandleNeeded creates the handle
 * lazily the first time Handle or Add is used, and only CreateHandle, SetHandle and DestroyHandle
 * write it. Methods that add, remove or replace images end in Change, which notifies registered
 * change links and the OnChange handler; while a BeginUpdate/EndUpdate batch is open, that notice
 * is held back and delivered once at EndUpdate. Persistence goes through DefineProperties:
 * WriteData streams the native list and ReadData restores it, accepting either the native stream
 * layout or an older pair of image and mask strips.
 */
namespace Borland.Vcl
{
	using global::System;
	using global::System.Collections;
	using global::System.ComponentModel;
	using global::System.Data;
	using global::System.Drawing;
	using global::System.IO;
	using global::System.Reflection;
	
	[global::Borland.Delphi.TUnitName("Borland.Vcl.ImgList")]
	[global::System.ComponentModel.Design.Serialization.RootDesignerSerializer("", "", false)]
	public class TCustomImageList : global::System.ComponentModel.Component, global::System.IDisposable, IVclComponent, IPersistentComponent
	{
		
		/// <summary>
		/// Cell height in pixels. It is set by the constructors, ApplyHeight and
		/// LoadSizeFromHandle, and every scratch bitmap this class builds is sized from it.
		/// </summary>
		internal int imageHeight;
		
		/// <summary>
		/// Cell width in pixels, kept in step with imageHeight by the same methods;
		/// ValidateImageSize rejects images narrower than this.
		/// </summary>
		internal int imageWidth;
		
		/// <summary>
		/// Growth amount passed to ImageList_Create as both the initial and the grow size, and to
		/// the resource loaders as their grow size. Changing it does not resize a handle that
		/// already exists.
		/// </summary>
		internal int allocChunk;
		
		/// <summary>
		/// Holder of the native list handle. It is compared with IntPtr.Zero and cast to IntPtr
		/// throughout, and zero means no native list has been created or adopted yet.
		/// </summary>
		internal TImageListHandle imageListHandle;
		
		/// <summary>
		/// Drawing style that the short Draw and GetIcon overloads use; it is turned into native
		/// flags through the DrawingStyleCodes table.
		/// </summary>
		internal TDrawingStyle drawStyle;
		
		/// <summary>
		/// When true, CreateHandle asks for a masked native list and AddMasked builds a mask from
		/// the transparent colour; it does not alter a handle that already exists.
		/// </summary>
		internal bool isMasked;
		
		/// <summary>
		/// When true, DestroyHandle only forgets the handle instead of destroying the native list,
		/// so a list adopted from elsewhere is left alive for its other users.
		/// </summary>
		internal bool shareImagesFlag;
		
		/// <summary>
		/// Image type that the short Draw and GetIcon overloads use; it is turned into native flags
		/// through the ImageTypeCodes table.
		/// </summary>
		internal TImageType imageKind;
		
		/// <summary>
		/// Background colour cached while no handle exists. Once a handle exists, GetBkColor and
		/// ApplyBkColor go to the native list instead. clNone makes CreateHandle leave the native
		/// background as it is.
		/// </summary>
		internal TColor backColor;
		
		/// <summary>
		/// Blend colour converted to ARGB and passed to ImageList_DrawEx on every enabled draw;
		/// setting it does not call Change.
		/// </summary>
		internal TColor blendingColor;
		
		/// <summary>
		/// TChangeLink objects that Change notifies in order. It is created in Initialize and set
		/// to null in Dispose, which is why RegisterChanges and UnRegisterChanges check it for
		/// null.
		/// </summary>
		internal TList changeLinks;
		
		/// <summary>
		/// Cell-sized black bitmap that is substituted whenever an image is null or a computed mask
		/// handle is zero. FillBlankBitmap rebuilds it whenever the cell size changes.
		/// </summary>
		internal TBitmap blankBitmap;
		
		/// <summary>
		/// Monochrome scratch bitmap used only for disabled drawing. DoDraw creates it on first use
		/// and FillBlankBitmap frees it so it is rebuilt at the new size.
		/// </summary>
		internal TBitmap disabledBitmap;
		
		/// <summary>
		/// Set by each Change call and cleared by EndUpdate, which then reissues Change; this is
		/// how changes made inside a batch still produce a notification.
		/// </summary>
		internal bool changePending;
		
		/// <summary>
		/// Depth of nested BeginUpdate calls; while it is above zero, Change records the change but
		/// notifies nobody.
		/// </summary>
		internal int updateCount;
		
		/// <summary>
		/// Single OnChange handler; the event's add accessor replaces it rather than chaining.
		/// </summary>
		internal TNotifyEvent changeHandler;
		
		/// <summary>
		/// Guards Dispose so that a second call does nothing instead of freeing the bitmaps and
		/// change list twice.
		/// </summary>
		protected internal bool Disposed_;
		
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void BeginUpdate()
		{
			// No upper bound: each BeginUpdate must be matched by an EndUpdate, or notifications
			// stay suppressed.
			this.updateCount++;
		}
		
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void EndUpdate()
		{
			// The check keeps an unmatched EndUpdate from driving the counter below zero.
			if (this.updateCount > 0)
			{
				this.updateCount--;
			}
			// Runs even while the count is still above zero. For example, with two nested batches
			// and one change, the first EndUpdate leaves the count at 1, clears the flag and calls
			// Change, which sets the flag again without notifying. The second EndUpdate brings the
			// count to 0 and Change then notifies.
			if (this.changePending)
			{
				this.changePending = false;
				this.Change();
			}
		}
		
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void FillBlankBitmap()
		{
			// Borrows the screen DC so the new bitmap matches the display format; the finally
			// block gives it back even if bitmap creation throws.
			global::System.IntPtr DC = global::Interop.NativeMethods.GetDC(global::System.IntPtr.Zero);
			try
			{
				// blankBitmap must already exist, which is why Initialize creates it just before
				// calling this method.
				TBitmap bitmap = this.blankBitmap;
				// The bitmap is created at the current Width and Height, so this method must run
				// after any change to the cell size.
				bitmap.Handle = global::Interop.NativeMethods.CreateCompatibleBitmap(DC, this.Width, this.Height);
				bitmap.Canvas.Brush.Color = TColor.clBlack;
				// Filled black across the whole cell, so a placeholder added through this bitmap
				// shows as a solid black cell.
				bitmap.Canvas.FillRect(global::Borland.Vcl.Units.Types.Rect(0, 0, bitmap.Width, bitmap.Height));
			}
			finally
			{
				global::Interop.NativeMethods.ReleaseDC(global::System.IntPtr.Zero, DC);
			}
			// The cached disabled bitmap has the old cell size, so it is dropped here and DoDraw
			// rebuilds it at the new size on the next disabled draw.
			if (this.disabledBitmap != null)
			{
				this.disabledBitmap.Free();
				this.disabledBitmap = null;
			}
		}
		
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void ValidateImageSize(TGraphic Image)
		{
			// A null image is allowed, because callers swap it for blankBitmap.
			if (Image != null)
			{
				// Only images smaller than the cell are rejected. Larger images pass, and the
				// native list decides how to split or clip them.
				if ((Image.Height < this.imageHeight) || (Image.Width < this.imageWidth))
				{
					throw new EInvalidOperation(global::Borland.Delphi.Units.System.LoadResStringForType(typeof(global::Borland.Vcl.Units.Consts), global::Strings.ResourceStrings.ResolveString(27350)));
				}
			}
		}
		
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void AddImagesFromHandle([THandle] global::System.IntPtr Value, int Index = -1)
		{
			// The fill rectangle uses this list's cell size, so images from a source with larger
			// cells are cropped to it.
			TRect rect = global::Borland.Vcl.Units.Types.Rect(0, 0, this.Width, this.Height);
			// Batches the per-image Add calls so that listeners get one change notice for the
			// whole copy instead of one per image.
			this.BeginUpdate();
			try
			{
				TBitmap ImageBitmap = new TBitmap();
				try
				{
					ImageBitmap.Height = this.imageHeight;
					ImageBitmap.Width = this.imageWidth;
					TBitmap MaskBitmap = new TBitmap();
					try
					{
						// The mask scratch bitmap is monochrome, so the mask draw below yields a
						// two-colour mask.
						MaskBitmap.Monochrome = true;
						MaskBitmap.Height = this.imageHeight;
						MaskBitmap.Width = this.imageWidth;
						int last = global::CommonControls.ClassInitializer.ImageList_GetImageCount(Value) - 1;
						for (int i = 0; i <= last; i++)
						{
							// When Index is -1 every pass adds an image; otherwise only the pass
							// whose i equals Index does, so at most one image is added.
							if ((Index == -1) || (i == Index))
							{
								TCanvas imageCanvas = ImageBitmap.Canvas;
								// Each cell is wiped first so nothing from the previous image
								// shows through transparent pixels.
								imageCanvas.FillRect(rect);
								global::CommonControls.ClassInitializer.ImageList_Draw(Value, i, imageCanvas.Handle, 0, 0, 0u);
								TCanvas maskCanvas = MaskBitmap.Canvas;
								maskCanvas.FillRect(rect);
								// The same source image is drawn again with style 16 instead of 0
								// into the monochrome bitmap, and that result is used as the mask
								// for the add.
								global::CommonControls.ClassInitializer.ImageList_Draw(Value, i, maskCanvas.Handle, 0, 0, 16u);
								// Add copies the bitmaps into the native list straight away, so
								// both scratch bitmaps can be reused on the next pass.
								this.Add(ImageBitmap, MaskBitmap);
							}
						}
					}
					finally
					{
						MaskBitmap.Free();
					}
				}
				finally
				{
					ImageBitmap.Free();
				}
			}
			finally
			{
				this.EndUpdate();
			}
		}
		
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void CreateHandle()
		{
			// Creates the native list at the current cell size. A fixed flag set is combined with
			// one entry of a two-entry table chosen by Masked, and AllocBy is passed as both the
			// initial and the grow count.
			this.imageListHandle.Handle = global::CommonControls.ClassInitializer.ImageList_Create(this.Width, this.Height, (uint)(254 | global::ImageListMaskFlags.ImageIndexMapA.IndexMap[this.Masked ? 1 : 0]), this.AllocBy, this.AllocBy);
			// A zero handle from ImageList_Create becomes an exception, so callers of HandleNeeded
			// can rely on a live handle afterwards.
			if (!this.HandleAllocated())
			{
				throw new EInvalidOperation(global::Borland.Delphi.Units.System.LoadResStringForType(typeof(global::Borland.Vcl.Units.Consts), global::Strings.ResourceStrings.ResolveString(27426)));
			}
			if (this.backColor != TColor.clNone)
			{
				// Goes through the BkColor setter, which now finds a handle, writes the cached
				// colour into the native list and raises Change.
				this.BkColor = this.backColor;
			}
		}
		
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal bool ContentEquals(TCustomImageList Other)
		{
			bool Result = default(bool);
			// A null other list or a different image count settles the answer without any
			// streaming.
			if ((Other == null) || (this.Count != Other.Count))
			{
				Result = false;
			}
			else if ((this.Count == 0) && (Other.Count == 0))
			{
				Result = true;
			}
			else
			{
				TMemoryStream left = new TMemoryStream();
				try
				{
					// Both lists are written with WriteData, so equality means identical
					// serialised output, which covers pixels, masks and whatever native settings
					// the stream carries.
					this.WriteData(left);
					TMemoryStream right = new TMemoryStream();
					try
					{
						Other.WriteData(right);
						// StreamsEqual compares sizes first and then every byte; the finally
						// blocks free both streams whatever the result.
						Result = StreamsEqual(left, right);
					}
					finally
					{
						right.Free();
					}
				}
				finally
				{
					left.Free();
				}
			}
			return Result;
		}
		
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void DestroyHandle()
		{
			// A shared handle is only forgotten, never destroyed, so another owner's native list
			// stays valid.
			if (this.HandleAllocated() && !this.ShareImages)
			{
				global::CommonControls.ClassInitializer.ImageList_Destroy(this.Handle);
			}
			// Zeroes the handle even when nothing was allocated, so afterwards HandleAllocated is
			// false and Count reads 0.
			this.imageListHandle.Handle = global::System.IntPtr.Zero;
			// Listeners are told even when no handle existed; Dispose and ReadData both go through
			// here.
			this.Change();
		}
		
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal int GetImageCount()
		{
			int Result = default(int);
			// Count never forces a handle into existence; a list with no native handle simply
			// reports 0 images.
			if (this.HandleAllocated())
			{
				Result = global::CommonControls.ClassInitializer.ImageList_GetImageCount(this.Handle);
			}
			else
			{
				Result = 0;
			}
			return Result;
		}
		
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[return: THandle]
		internal global::System.IntPtr ResolveBitmapHandle([THandle] global::System.IntPtr Bitmap)
		{
			global::System.IntPtr Result = default(global::System.IntPtr);
			// Zero means the caller has no mask. For example, AddMasked passes the mask handle of
			// a copied bitmap, and when that is zero the blank bitmap is used instead.
			if (Bitmap != global::System.IntPtr.Zero)
			{
				Result = Bitmap;
			}
			else
			{
				Result = this.blankBitmap.Handle;
			}
			return Result;
		}
		
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal TColor GetBkColor()
		{
			TColor Result = default(TColor);
			if (this.HandleAllocated())
			{
				// With a handle, the native list is the source of truth and the backColor cache is
				// ignored.
				Result = global::Borland.Vcl.Units.ImgList.ArgbToColor(global::CommonControls.ClassInitializer.ImageList_GetBkColor(this.Handle));
			}
			else
			{
				// Before a handle exists the cached value is returned, which is clNone unless
				// BkColor was set.
				Result = this.backColor;
			}
			return Result;
		}
		
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[return: THandle]
		internal global::System.IntPtr GetHandle()
		{
			// Reading Handle has a side effect: the native list is created if it does not exist
			// yet, which can throw if creation fails.
			this.HandleNeeded();
			return (global::System.IntPtr)this.imageListHandle;
		}
		
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[return: THandle]
		internal global::System.IntPtr GetBitmapHandle(TBitmap Image, TBitmap Mask)
		{
			// Runs before any conversion, so an image smaller than the cell throws here.
			this.ValidateImageSize(Image);
			global::System.IntPtr Result = default(global::System.IntPtr);
			if (Image != null)
			{
				// A device-dependent bitmap can be passed as is; anything else is first copied
				// into the scratch bitmap and converted there, which leaves the caller's bitmap
				// unchanged.
				if (Image.HandleType == TBitmapHandleType.bmDDB)
				{
					Result = Image.Handle;
				}
				else
				{
					Mask.Assign(Image);
					Mask.HandleType = TBitmapHandleType.bmDDB;
					Result = Mask.Handle;
				}
			}
			else
			{
				// A null image becomes the black placeholder, so adding null still takes up one
				// cell.
				Result = this.blankBitmap.Handle;
			}
			return Result;
		}
		
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void InsertInternal(int Index, TBitmap Image, TBitmap Mask, TColor MaskColor)
		{
			// The batch turns the clear and the many re-adds into one change notice for listeners.
			this.BeginUpdate();
			try
			{
				TBitmap TempImage = new TBitmap();
				try
				{
					TempImage.Height = this.imageHeight;
					TempImage.Width = this.imageWidth;
					TBitmap TempMask = new TBitmap();
					try
					{
						TempMask.Monochrome = true;
						TempMask.Height = this.imageHeight;
						TempMask.Width = this.imageWidth;
						// The temporary list is created at 5 by 5, but Assign below takes its cell
						// size from this list's handle.
						TCustomImageList TempList = new TCustomImageList(5, 5, CreateFlags.None);
						try
						{
							// Assign reads this.Handle, so a list without a handle gets one before
							// it is copied.
							TempList.Assign(this);
							this.Clear();
							// Index may equal the old count, which appends. Only larger values are
							// rejected, and negative values act like 0 because the first loop does
							// not run.
							if (Index > TempList.Count)
							{
								throw new EInvalidOperation(global::Borland.Delphi.Units.System.LoadResStringForType(typeof(global::Borland.Vcl.Units.Consts), global::Strings.ResourceStrings.ResolveString(27502)));
							}
							for (int i = 0; i < Index; i++)
							{
								// GetImages fills the scratch image and mask with white before
								// drawing each stored image, so the rebuilt cells match what the
								// temporary list draws.
								TempList.GetImages(i, TempImage, TempMask);
								this.Add(TempImage, TempMask);
							}
							// -1 is the marker for no mask colour that Insert passes, while
							// InsertMasked passes a real colour.
							if (MaskColor != (TColor)(-1))
							{
								this.AddMasked(Image, MaskColor);
							}
							else
							{
								this.Add(Image, Mask);
							}
							int last = TempList.Count - 1;
							// The tail copy starts at Index in the temporary list, which moves
							// each later image up by one place in the rebuilt list.
							for (int i = Index; i <= last; i++)
							{
								TempList.GetImages(i, TempImage, TempMask);
								this.Add(TempImage, TempMask);
							}
						}
						finally
						{
							// Freeing the temporary list destroys its native handle, unless it
							// ended up sharing images.
							TempList.Free();
						}
					}
					finally
					{
						TempMask.Free();
					}
				}
				finally
				{
					TempImage.Free();
				}
			}
			finally
			{
				this.EndUpdate();
			}
		}
		
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void ApplyBkColor(TColor Value)
		{
			// With a handle, only the native background changes and the backColor cache keeps its
			// old value; without one, only the cache changes, and CreateHandle applies it later.
			if (this.HandleAllocated())
			{
				global::CommonControls.ClassInitializer.ImageList_SetBkColor((global::System.IntPtr)this.imageListHandle, global::Borland.Vcl.Units.ImgList.ColorToArgb(Value));
			}
			else
			{
				this.backColor = Value;
			}
			// Listeners are told even when the colour is the same as before.
			this.Change();
		}
		
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void ApplyDrawingStyle(TDrawingStyle Value)
		{
			// Setting the same style again does nothing, so no redundant change notice is sent.
			if (Value != this.DrawingStyle)
			{
				this.drawStyle = Value;
				this.Change();
			}
		}
		
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void SetHandle([THandle] global::System.IntPtr Value)
		{
			// The current handle is released first. It is destroyed unless shared, and
			// DestroyHandle raises Change before the new handle is adopted.
			this.DestroyHandle();
			// A zero value leaves the list with no handle at all; the next HandleNeeded creates a
			// fresh one.
			if (Value != global::System.IntPtr.Zero)
			{
				// The cell size is taken from the incoming list before the handle is stored, so
				// Width, Height and the blank bitmap match the adopted images.
				this.LoadSizeFromHandle(Value);
				this.imageListHandle.Handle = Value;
				this.Change();
			}
		}
		
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void ApplyHeight(int Value)
		{
			// Setting the current height again does nothing. Any other value throws away every
			// stored image, because Clear runs after the native icon size is changed.
			if (Value != this.Height)
			{
				this.imageHeight = Value;
				if (this.HandleAllocated())
				{
					// Resizes the native list in place; the size is taken from the properties,
					// which already read the new field value.
					global::CommonControls.ClassInitializer.ImageList_SetIconSize((global::System.IntPtr)this.imageListHandle, this.Width, this.Height);
				}
				this.Clear();
				// The blank placeholder and the disabled-draw scratch bitmap must follow the new
				// cell size.
				this.FillBlankBitmap();
				this.Change();
			}
		}
		
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void LoadSizeFromHandle([THandle] global::System.IntPtr Value)
		{
			int width = this.Width;
			int height = this.Height;
			// The native call fills both size outputs from the given list's icon size; the preset
			// values only satisfy the local assignments.
			global::CommonControls.ClassInitializer.ImageList_GetIconSize(Value, out width, out height);
			this.imageWidth = width;
			this.imageHeight = height;
			// Rebuilds the placeholder at the adopted size. Change is not raised here, so callers
			// that need a notice raise it themselves.
			this.FillBlankBitmap();
		}
		
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void ApplyShareImages(bool Value)
		{
			// Only a real change is recorded. The flag is mirrored into the handle holder, which
			// keeps the two in step for later DestroyHandle calls.
			if (Value != this.shareImagesFlag)
			{
				this.shareImagesFlag = Value;
				this.imageListHandle.ShareImages = Value;
			}
		}
		
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void ApplyWidth(int Value)
		{
			// Same behaviour as ApplyHeight for the other dimension: a new width resizes the
			// native list and clears every image.
			if (Value != this.Width)
			{
				this.imageWidth = Value;
				if (this.HandleAllocated())
				{
					global::CommonControls.ClassInitializer.ImageList_SetIconSize((global::System.IntPtr)this.imageListHandle, this.Width, this.Height);
				}
				this.Clear();
				this.FillBlankBitmap();
				this.Change();
			}
		}
		
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void ReadLegacyBitmaps(TStream Stream)
		{
			int imageSize = default(int);
			// The size is needed because reading the strip bitmap may not leave the stream exactly
			// at the start of the mask.
			Stream.ReadBuffer(ref imageSize, 4);
			int remaining = default(int);
			Stream.ReadBuffer(ref remaining, 4);
			TBitmap imageStrip = new TBitmap();
			try
			{
				int start = (int)Stream.Position;
				imageStrip.LoadFromStream(Stream);
				// Skips to just past the image strip using the stored size, whatever position
				// LoadFromStream left behind.
				Stream.Position = start + imageSize;
				TBitmap maskStrip = new TBitmap();
				try
				{
					maskStrip.LoadFromStream(Stream);
					TBitmap Image = new TBitmap();
					// Image and Mask are freed in the inner finally together with EndUpdate, so
					// they are released along with the batch.
					Image.Width = this.Width;
					Image.Height = this.Height;
					TBitmap Mask = new TBitmap();
					Mask.Monochrome = true;
					Mask.Width = this.Width;
					Mask.Height = this.Height;
					TRect rect = global::Borland.Vcl.Units.Types.Rect(0, 0, this.Width, this.Height);
					this.BeginUpdate();
					try
					{
						// Cells are counted from the strip size. For example, a 64 by 32 strip
						// with 16-pixel cells gives rows 0 to 1 and columns 0 to 3, eight cells in
						// all.
						int lastRow = imageStrip.Height / this.Height - 1;
						for (int row = 0; row <= lastRow; row++)
						{
							// The count in the header, not the strip size, decides how many cells
							// are used, so unused tiles at the end of the strip are ignored.
							if (remaining == 0)
							{
								break;
							}
							int lastColumn = imageStrip.Width / this.Width - 1;
							for (int column = 0; column <= lastColumn; column++)
							{
								if (remaining == 0)
								{
									break;
								}
								// Bounds picks the source cell by column and row; the same
								// rectangle is cut from the mask strip on the next line so each
								// image keeps its own mask.
								Image.Canvas.CopyRect(rect, imageStrip.Canvas, global::Borland.Vcl.Units.Types.Bounds(column * this.Width, row * this.Height, this.Width, this.Height));
								Mask.Canvas.CopyRect(rect, maskStrip.Canvas, global::Borland.Vcl.Units.Types.Bounds(column * this.Width, row * this.Height, this.Width, this.Height));
								this.Add(Image, Mask);
								remaining--;
							}
						}
					}
					finally
					{
						Image.Free();
						Mask.Free();
						this.EndUpdate();
					}
				}
				finally
				{
					maskStrip.Free();
				}
			}
			finally
			{
				imageStrip.Free();
			}
		}
		
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void ReadIconStream(TStream Stream)
		{
			// The adapter only refers to the stream and does not own it, so freeing the adapter
			// leaves the caller's stream open.
			TStreamAdapter Instance = new TStreamAdapter(Stream, TStreamOwnership.soReference);
			try
			{
				// Goes through the Handle setter, so the old handle is released and the new one
				// adopted along with its cell size; a failed read stores a zero handle.
				this.Handle = global::CommonControls.ClassInitializer.ImageList_Read(Instance);
			}
			finally
			{
				Instance.Free();
			}
			byte flags = default(byte);
			byte extraFlags = default(byte);
			// If the first read produced no list, the method tries once more on a patched
			// in-memory copy and gives up with a read error if that fails too.
			if (!this.HandleAllocated())
			{
				bool patched = false;
				TMemoryStream copy = new TMemoryStream();
				try
				{
					// The copy is taken from position 0 of the stream, not from where reading
					// began, so the offsets below are counted from the start of the stream.
					Stream.Position = 0L;
					copy.LoadFromStream(Stream);
					copy.Position = 18L;
					// The patch is applied only when the byte at offset 18 can be read and equals
					// 1. The byte at offset 56 is then combined into it with OR and written back.
					if ((copy.Read(ref flags, 1) == 1) && (flags == 1))
					{
						copy.Position = 56L;
						if (copy.Read(ref extraFlags, 1) == 1)
						{
							flags = (byte)(flags | extraFlags);
							copy.Position = 18L;
							// Write returns the number of bytes written, so patched is true only
							// if the single byte really was stored.
							patched = copy.Write((int)flags, 1) == 1;
						}
					}
					if (patched)
					{
						copy.Position = 0L;
						Instance = new TStreamAdapter(copy, TStreamOwnership.soReference);
						try
						{
							// The second read replaces the handle again through the setter; if
							// this read also fails, the check below raises the error.
							this.Handle = global::CommonControls.ClassInitializer.ImageList_Read(Instance);
						}
						finally
						{
							Instance.Free();
						}
					}
				}
				finally
				{
					copy.Free();
				}
				if (!this.HandleAllocated())
				{
					// Raised only after both reads have failed to produce a handle.
					throw EStreamError.CreateRes(EReadError.ReadErrorFactory.SharedInstance, global::Borland.Delphi.Units.System.LoadResStringForType(typeof(global::Borland.Vcl.Units.Consts), global::Strings.ResourceStrings.ResolveString(27576)));
				}
			}
		}
		
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal bool LoadResourceImage([THandle] global::System.IntPtr Instance, TResType ResType, string Name, uint ResID, int Width, TLoadResources LoadFlags, TColor MaskColor)
		{
			int flags = 0;
			if ((LoadFlags & TLoadResources.lrDefaultSize) != 0)
			{
				flags |= 64;
			}
			if ((LoadFlags & TLoadResources.lrFromFile) != 0)
			{
				flags |= 16;
			}
			if ((LoadFlags & TLoadResources.lrMap3DColors) != 0)
			{
				flags |= 4096;
			}
			if ((LoadFlags & TLoadResources.lrTransparent) != 0)
			{
				flags |= 32;
			}
			if ((LoadFlags & TLoadResources.lrMonoChrome) != 0)
			{
				flags |= 1;
			}
			bool Result = default(bool);
			global::System.IntPtr handle;
			if (global::Borland.Delphi.Units.System.CompareStrings(Name, "") != 0)
			{
				// MaskColor is passed to the native loader as a raw 32-bit value, and the resource
				// type is turned into its native code through a lookup table indexed by the enum
				// ordinal.
				handle = global::CommonControls.ClassInitializer.ImageList_LoadImage(Instance, Name, Width, this.AllocBy, (uint)(int)MaskColor, (uint)global::ImageListResourceTypes.ImageIndexMapB.IndexMap[(byte)ResType], (uint)flags);
			}
			else
			{
				handle = global::CommonControls.ClassInitializer.ImageList_LoadImageById(Instance, ResID, Width, this.AllocBy, (uint)(int)MaskColor, (uint)global::ImageListResourceTypes.ImageIndexMapB.IndexMap[(byte)ResType], (uint)flags);
			}
			if (handle != global::System.IntPtr.Zero)
			{
				// The loaded images are copied cell by cell into this list, cropped or padded to
				// this list's cell size, and the temporary native list is destroyed straight
				// afterwards.
				this.AddImagesFromHandle(handle, -1);
				global::CommonControls.ClassInitializer.ImageList_Destroy(handle);
				Result = true;
			}
			else
			{
				Result = false;
			}
			return Result;
		}
		
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal virtual void AssignTo(global::System.MarshalByRefObject Dest)
		{
			if (Dest is TCustomImageList)
			{
				TCustomImageList Value = Dest as TCustomImageList;
				Value.Masked = this.Masked;
				Value.ImageType = this.ImageType;
				Value.DrawingStyle = this.DrawingStyle;
				Value.ShareImages = this.ShareImages;
				Value.BlendColor = this.BlendColor;
				Value.Clear();
				// Reading this.Handle creates the source handle if needed; the target then takes
				// its cell size from it.
				Value.LoadSizeFromHandle(this.Handle);
				if (!Value.HandleAllocated())
				{
					// A target with no handle gets one at the new size. An existing target handle
					// is resized in place instead.
					Value.HandleNeeded();
				}
				else
				{
					global::CommonControls.ClassInitializer.ImageList_SetIconSize(Value.Handle, Value.Width, Value.Height);
				}
				Value.BkColor = global::Borland.Vcl.Units.ImgList.ArgbToColor(global::CommonControls.ClassInitializer.ImageList_GetBkColor(this.Handle));
				// AddImages copies every image through AddImagesFromHandle, as one update batch on
				// the target.
				Value.AddImages(this);
			}
			else
			{
				TPersistentHelper.AssignTo(this, Dest);
			}
		}
		
		void IPersistentComponent.AssignTo(global::System.MarshalByRefObject Dest)
		{
			this.AssignTo(Dest);
		}
		
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal virtual void Change()
		{
			// The flag is set before the check so that EndUpdate can see a change that was made
			// inside a batch.
			this.changePending = true;
			if (this.updateCount <= 0)
			{
				if (this.changeLinks != null)
				{
					// Links are called in the order they were registered; the final index is
					// computed once, before the loop starts.
					int last = this.changeLinks.Count - 1;
					for (int i = 0; i <= last; i++)
					{
						(this.changeLinks[i] as TChangeLink).Change();
					}
				}
				if (this.changeHandler != null)
				{
					// The OnChange handler runs after all change links and receives this list as
					// the sender.
					this.changeHandler(this);
				}
			}
		}
		
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal virtual void DefineProperties(TFiler Filer)
		{
			global::App.Serialization.FilerHolder filerHolder = default(global::App.Serialization.FilerHolder);
			// Wraps the filer so that ShouldWriteData can reach its ancestor through a
			// by-reference holder.
			filerHolder.Stream = Filer;
			TComponentHelper.DefineProperties(this, filerHolder.Stream);
			filerHolder.Stream.DefineBinaryProperty(global::Strings.ResourceStrings.ResolveString(27646), new TStreamProc(this.ReadData), new TStreamProc(this.WriteData), ShouldWriteData(this, ref filerHolder));
		}
		
		void IPersistentComponent.DefineProperties(TFiler Filer)
		{
			this.DefineProperties(Filer);
		}
		
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal virtual void DoDraw(int Index, TCanvas Canvas, int X, int Y, uint Style, bool Enabled = true)
		{
			if (this.HandleAllocated())
			{
				if (Enabled)
				{
					global::CommonControls.ClassInitializer.ImageList_DrawEx(this.Handle, Index, Canvas.Handle, X, Y, 0, 0, global::Borland.Vcl.Units.ImgList.ColorToArgb(this.BkColor), global::Borland.Vcl.Units.ImgList.ColorToArgb(this.BlendColor), Style);
				}
				else
				{
					// The scratch bitmap is kept between calls and rebuilt only after
					// FillBlankBitmap has freed it because the cell size changed.
					if (this.disabledBitmap == null)
					{
						this.disabledBitmap = new TBitmap();
						TBitmap bitmap = this.disabledBitmap;
						bitmap.Monochrome = true;
						bitmap.Width = this.Width;
						bitmap.Height = this.Height;
					}
					// The scratch bitmap is filled white before every draw, so nothing from the
					// previous image remains.
					this.disabledBitmap.Canvas.Brush.Color = TColor.clWhite;
					this.disabledBitmap.Canvas.FillRect(global::Borland.Vcl.Units.Types.Rect(0, 0, this.Width, this.Height));
					// The image is drawn at the scratch bitmap's origin with fixed background and
					// style arguments, so the disabled look does not depend on the list's drawing
					// style.
					global::CommonControls.ClassInitializer.ImageList_DrawEx(this.Handle, Index, this.disabledBitmap.Canvas.Handle, 0, 0, 0, 0, uint.MaxValue, 0u, 0u);
					global::System.IntPtr DC;
					global::System.IntPtr SrcDC = this.disabledBitmap.Canvas.Handle;
					// The brush colour is set before DC is read, so each raster operation below
					// combines the source with that brush.
					Canvas.Brush.Color = Borland.Vcl.Units.Graphics.clBtnHighlight;
					DC = Canvas.Handle;
					global::Interop.NativeMethods.SetTextColor(DC, 16777215u);
					global::Interop.NativeMethods.SetBkColor(DC, 0u);
					// The highlight copy is offset by one pixel in each direction and drawn first,
					// so the shadow copy drawn next at X, Y lies on top of it.
					global::Interop.NativeMethods.BitBlt(DC, X + 1, Y + 1, this.Width, this.Height, SrcDC, 0, 0, 14812998u);
					Canvas.Brush.Color = Borland.Vcl.Units.Graphics.clBtnShadow;
					DC = Canvas.Handle;
					global::Interop.NativeMethods.SetTextColor(DC, 16777215u);
					global::Interop.NativeMethods.SetBkColor(DC, 0u);
					global::Interop.NativeMethods.BitBlt(DC, X, Y, this.Width, this.Height, SrcDC, 0, 0, 14812998u);
				}
			}
		}
		
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal void GetImages(int Index, TBitmap Image, TBitmap Mask)
		{
			TCanvas LCanvas;
			TRect Rct = global::Borland.Vcl.Units.Types.Rect(0, 0, this.Width, this.Height);
			LCanvas = Image.Canvas;
			LCanvas.Brush.Color = TColor.clWhite;
			LCanvas.FillRect(Rct);
			// Reads this.Handle, so calling this on a list with no handle creates an empty native
			// list before drawing.
			global::CommonControls.ClassInitializer.ImageList_Draw(this.Handle, Index, LCanvas.Handle, 0, 0, 0u);
			LCanvas = Mask.Canvas;
			LCanvas.Brush.Color = TColor.clWhite;
			LCanvas.FillRect(Rct);
			global::CommonControls.ClassInitializer.ImageList_Draw(this.Handle, Index, LCanvas.Handle, 0, 0, 16u);
		}
		
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal void HandleNeeded()
		{
			// Creates the handle only when none exists, so calling this again is harmless, and it
			// throws if native creation fails.
			if (this.imageListHandle == global::System.IntPtr.Zero)
			{
				this.CreateHandle();
			}
		}
		
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal virtual void Initialize()
		{
			this.changeLinks = new TList();
			// Height must be between 1 and 32768 and Width at least 1; Width has no upper bound
			// here.
			if ((this.Height < 1) || (this.Height > 32768) || (this.Width < 1))
			{
				throw new EInvalidOperation(global::Borland.Delphi.Units.System.LoadResStringForType(typeof(global::Borland.Vcl.Units.Consts), global::Strings.ResourceStrings.ResolveString(27662)));
			}
			this.AllocBy = 4;
			this.Masked = true;
			this.DrawingStyle = TDrawingStyle.dsNormal;
			this.ImageType = TImageType.itImage;
			// The colours are written to the fields directly, so setting them raises no Change
			// during construction.
			this.backColor = TColor.clNone;
			this.blendingColor = TColor.clNone;
			// Created here, immediately before FillBlankBitmap, which assumes it exists.
			this.blankBitmap = new TBitmap();
			this.FillBlankBitmap();
		}
		
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal virtual void ReadData(TStream Stream)
		{
			// The current handle is released first, so both readers start from a list with no
			// images.
			this.DestroyHandle();
			byte ilLo;
			byte ilHi;
			// The first two 32-bit words are read only to choose a format; the position is then
			// moved back so the chosen reader sees the data from its start.
			int ilPos0 = (int)Stream.Position;
			int ilHeader = default(int);
			Stream.Read(ref ilHeader, 4);
			int ilVersion = default(int);
			Stream.Read(ref ilVersion, 4);
			ilLo = (byte)(ilHeader & 255);
			// Keeps the second-lowest byte of the header for the format test below.
			ilHi = (byte)((ushort)ilHeader >> 8);
			Stream.Position = ilPos0;
			// The native reader is chosen only when the two words differ and the two low header
			// bytes match fixed values; every other header goes to the strip reader.
			if ((ilHeader != ilVersion) && (ilLo == 73) && (ilHi == 76))
			{
				this.ReadIconStream(Stream);
			}
			else
			{
				this.ReadLegacyBitmaps(Stream);
			}
			if (!global::Borland.Vcl.Units.Themes.ThemeServices().ThemesEnabled)
			{
				// Without themes, the image count is set again to its own value through
				// ImageList_SetImageCount; this reads Handle, which creates an empty list if
				// neither reader produced one.
				global::CommonControls.ClassInitializer.ImageList_SetImageCount(this.Handle, (uint)global::CommonControls.ClassInitializer.ImageList_GetImageCount(this.Handle));
			}
		}
		
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal virtual void WriteData(TStream Stream)
		{
			// The shared version value is 0 only until the first write, so the version lookup and
			// procedure binding run once per process.
			if (global::Borland.Vcl.Units.ImgList.ImageListMessage == 0u)
			{
				global::Borland.Vcl.Units.ImgList.ImageListMessage = global::Borland.Vcl.Units.SysUtils.GetFileVersion(global::Strings.ResourceStrings.ResolveString(27738));
				// Only module versions at or above this threshold try to bind the extended writer;
				// older versions keep using ImageList_Write.
				if (global::Borland.Vcl.Units.ImgList.ImageListMessage >= 393216u)
				{
					global::System.IntPtr comctl32 = global::Interop.NativeMethods.GetModuleHandle(global::Strings.ResourceStrings.ResolveString(27766));
					// If the module is not loaded, no procedure is bound and later writes fall
					// back to ImageList_Write.
					if (comctl32 != global::System.IntPtr.Zero)
					{
						object handler = global::Borland.Vcl.Units.ImgList.ImageListHandler;
						global::Borland.Vcl.Units.WinUtils.BindProcAddress(ref handler, typeof(global::App.Interop.ImageList.ImageListDrawCallback), comctl32, global::Strings.ResourceStrings.ResolveString(27794));
						global::Borland.Vcl.Units.ImgList.ImageListHandler = handler as global::App.Interop.ImageList.ImageListDrawCallback;
					}
				}
			}
			TStreamAdapter Instance = new TStreamAdapter(Stream, TStreamOwnership.soReference);
			try
			{
				if (global::Borland.Vcl.Units.ImgList.ImageListHandler != null)
				{
					// A non-zero result from the extended writer, called with flag 1, counts as a
					// failure.
					if (global::Borland.Vcl.Units.ImgList.ImageListHandler(this.Handle, 1u, Instance) != 0)
					{
						throw EStreamError.CreateRes(EWriteError.WriteErrorFactory.SharedInstance, global::Borland.Delphi.Units.System.LoadResStringForType(typeof(global::Borland.Vcl.Units.Consts), global::Strings.ResourceStrings.ResolveString(27832)));
					}
				}
				else if ((int)global::CommonControls.ClassInitializer.ImageList_Write(this.Handle, Instance) == 0)
				{
					throw EStreamError.CreateRes(EWriteError.WriteErrorFactory.SharedInstance, global::Borland.Delphi.Units.System.LoadResStringForType(typeof(global::Borland.Vcl.Units.Consts), global::Strings.ResourceStrings.ResolveString(27904)));
				}
			}
			finally
			{
				// The adapter refers to the caller's stream without owning it, so freeing the
				// adapter here leaves the stream open.
				Instance.Free();
			}
		}
		/// <summary>
		/// Performs initialization of the current instance.
		/// </summary>
		/// <exception cref="EInvalidOperation">Raised if the image size is invalid.</exception>
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public TCustomImageList(global::System.ComponentModel.Component AOwner)
		{
			// The runtime is set up and the component registered with its owner before any field
			// is used; the cell size is fixed at 16 by 16 before Initialize validates it.
			global::Bootstrap.RuntimeInitializer.Initialize();
			TComponentHelper.Create(this, AOwner);
			this.imageListHandle = new TImageListHandle();
			this.imageWidth = 16;
			this.imageHeight = 16;
			this.Initialize();
		}
		/// <summary>
		/// Performs initialization of the current instance.
		/// </summary>
		/// <exception cref="EInvalidOperation">Raised if the image size is invalid.</exception>
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::Borland.Delphi.TIdentifier("CreateSize")]
		public TCustomImageList(int AWidth, int AHeight, [global::System.Runtime.InteropServices.In] CreateFlags Flags = CreateFlags.None)
		{
			// Creates an unowned list with the given cell size, which Initialize validates; a
			// width or height of 0 throws there.
			global::Bootstrap.RuntimeInitializer.Initialize();
			TComponentHelper.Create(this, null);
			this.imageListHandle = new TImageListHandle();
			this.imageWidth = AWidth;
			this.imageHeight = AHeight;
			this.Initialize();
		}
		/// <summary>
		/// Performs finalization of the current instance.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void Dispose()
		{
			// The guard makes a second Dispose do nothing.
			if (!this.Disposed_)
			{
				// Unregisters links from the end of the list; each call clears that link's Sender
				// and removes it, so the loop ends when the list is empty.
				while (this.changeLinks.Count > 0)
				{
					this.UnRegisterChanges(this.changeLinks.Last() as TChangeLink);
				}
				this.blankBitmap.Free();
				// Runs after the links are gone, so the Change it raises reaches only the OnChange
				// handler. A shared handle is left alive.
				this.DestroyHandle();
				global::System.GC.SuppressFinalize(this.imageListHandle);
				this.changeLinks.Free();
				// After this, RegisterChanges and UnRegisterChanges find a null list and skip the
				// list work.
				this.changeLinks = null;
				if (this.disabledBitmap != null)
				{
					this.disabledBitmap.Free();
				}
				base.Dispose();
				this.Disposed_ = true;
			}
		}
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void Assign(global::System.MarshalByRefObject Source)
		{
			if (Source == null)
			{
				this.DestroyHandle();
			}
			else if (Source is TCustomImageList)
			{
				// The old images are removed before the cell size changes, so nothing is left at a
				// mismatched size.
				this.Clear();
				TCustomImageList SourceCl = Source as TCustomImageList;
				this.Masked = SourceCl.Masked;
				this.ImageType = SourceCl.ImageType;
				this.DrawingStyle = SourceCl.DrawingStyle;
				this.ShareImages = SourceCl.ShareImages;
				// Reading SourceCl.Handle creates the source's native list if it had none, so even
				// an empty source gives a valid cell size.
				this.LoadSizeFromHandle(SourceCl.Handle);
				if (!this.HandleAllocated())
				{
					this.HandleNeeded();
				}
				else
				{
					global::CommonControls.ClassInitializer.ImageList_SetIconSize(this.Handle, this.Width, this.Height);
				}
				// The background is read from the source's native list rather than from its
				// backColor cache, which is not updated once a handle exists.
				this.BkColor = global::Borland.Vcl.Units.ImgList.ArgbToColor(global::CommonControls.ClassInitializer.ImageList_GetBkColor(SourceCl.Handle));
				this.BlendColor = SourceCl.BlendColor;
				// The images are copied last, after the target has the right cell size, so they
				// are added at that size.
				this.AddImages(SourceCl);
			}
			else
			{
				TPersistentHelper.Assign(this, Source);
			}
		}
		
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public int Add(TBitmap Image, TBitmap Mask)
		{
			int Result = default(int);
			TBitmap TmpImage = new TBitmap();
			try
			{
				TBitmap TmpMask = new TBitmap();
				try
				{
					// Ensures the native list exists before the raw handle is passed to
					// ImageList_Add.
					this.HandleNeeded();
					// Both scratch bitmaps stay alive until ImageList_Add has returned, because
					// the handles passed in may belong to them.
					Result = global::CommonControls.ClassInitializer.ImageList_Add((global::System.IntPtr)this.imageListHandle, this.GetBitmapHandle(Image, TmpImage), this.GetBitmapHandle(Mask, TmpMask));
				}
				finally
				{
					TmpMask.Free();
				}
			}
			finally
			{
				TmpImage.Free();
			}
			// Runs after the scratch bitmaps are freed, and inside a batch it only records the
			// change.
			this.Change();
			return Result;
		}
		
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public int AddIcon(TIcon Image)
		{
			int Result = default(int);
			if (Image == null)
			{
				// A null icon is added as the black placeholder, with no size check.
				Result = this.Add(null, null);
			}
			else
			{
				// The icon must be at least one cell in each dimension, otherwise
				// ImageList_AddIcon is never called.
				this.ValidateImageSize(Image);
				Result = global::CommonControls.ClassInitializer.ImageList_AddIcon(this.Handle, Image.Handle);
			}
			this.Change();
			return Result;
		}
		
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public int AddImage(TCustomImageList Value, int Index)
		{
			int Result = default(int);
			if (Value != null)
			{
				// The count before copying is returned, which is the index of the first copied
				// image. With 5 images before the call, the result is 5 whether one image or all
				// of them were copied.
				Result = this.Count;
				this.AddImagesFromHandle(Value.Handle, Index);
			}
			else
			{
				// A null source copies nothing and returns -1.
				Result = -1;
			}
			return Result;
		}
		
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void AddImages(TCustomImageList Value)
		{
			if (Value != null)
			{
				this.AddImagesFromHandle(Value.Handle, -1);
			}
		}
		
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public int AddMasked(TBitmap Image, TColor MaskColor)
		{
			int Result = default(int);
			TBitmap TmpImage = new TBitmap();
			try
			{
				// The mask is built from MaskColor only when the list is masked and the colour is
				// not the -1 marker. Otherwise the image is added with no mask handle at all.
				if ((this.Masked) && (MaskColor != (TColor)(-1)))
				{
					TBitmap Mask = new TBitmap();
					try
					{
						// The mask is worked out on a copy, so the caller's bitmap keeps its own
						// TransparentColor.
						Mask.Assign(Image);
						Mask.TransparentColor = MaskColor;
						this.HandleNeeded();
						// A zero mask handle from the copy is replaced by the black placeholder,
						// so ImageList_Add always receives some mask bitmap on this path.
						Result = global::CommonControls.ClassInitializer.ImageList_Add((global::System.IntPtr)this.imageListHandle, this.GetBitmapHandle(Image, TmpImage), this.ResolveBitmapHandle(Mask.MaskHandle));
					}
					finally
					{
						Mask.Free();
					}
				}
				else
				{
					// Uses the Handle getter, which creates the native list if needed, and passes
					// a zero mask handle.
					Result = global::CommonControls.ClassInitializer.ImageList_Add(this.Handle, this.GetBitmapHandle(Image, TmpImage), global::System.IntPtr.Zero);
				}
			}
			finally
			{
				TmpImage.Free();
			}
			this.Change();
			return Result;
		}
		
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void Clear()
		{
			// Passes -1, which passes the range check in Delete and which ImageList_Remove treats
			// as removing every image; with no handle only Change runs.
			this.Delete(-1);
		}
		
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void Delete(int Index)
		{
			// Only indexes at or above Count are rejected here. -1 is how Clear asks for
			// everything to be removed.
			if (Index >= this.Count)
			{
				throw new EInvalidOperation(global::Borland.Delphi.Units.System.LoadResStringForType(typeof(global::Borland.Vcl.Units.Consts), global::Strings.ResourceStrings.ResolveString(27976)));
			}
			// Without a handle there are no images to remove, and only the change notice is sent.
			if (this.HandleAllocated())
			{
				global::CommonControls.ClassInitializer.ImageList_Remove(this.Handle, Index);
			}
			this.Change();
		}
		
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void Draw(TCanvas Canvas, int X, int Y, int Index, bool Enabled = true)
		{
			// Uses the list's own DrawingStyle and ImageType; the overload below allows both to be
			// chosen for each call.
			this.Draw(Canvas, X, Y, Index, this.DrawingStyle, this.ImageType, Enabled);
		}
		
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void Draw(TCanvas Canvas, int X, int Y, int Index, TDrawingStyle ADrawingStyle, TImageType AImageType, bool Enabled = true)
		{
			if (this.HandleAllocated())
			{
				// Native draw flags are built by combining table entries for the drawing style and
				// the image type, each indexed by enum ordinal. Without a handle nothing is drawn.
				this.DoDraw(Index, Canvas, X, Y, (uint)(global::Borland.Vcl.Units.ImgList.DrawingStyleCodes[(byte)ADrawingStyle] | global::Borland.Vcl.Units.ImgList.ImageTypeCodes[(byte)AImageType]), Enabled);
			}
		}
		
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void DrawOverlay(TCanvas Canvas, int X, int Y, int ImageIndex, TOverlay Overlay, bool Enabled = true)
		{
			// Uses dsNormal and itImage instead of the list's own DrawingStyle and ImageType.
			this.DrawOverlay(Canvas, X, Y, ImageIndex, Overlay, TDrawingStyle.dsNormal, TImageType.itImage, Enabled);
		}
		
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void DrawOverlay(TCanvas Canvas, int X, int Y, int ImageIndex, TOverlay Overlay, TDrawingStyle ADrawingStyle, TImageType AImageType, bool Enabled = true)
		{
			if (this.HandleAllocated())
			{
				// The overlay slot is counted from 1 on the native side, so the enum ordinal is
				// raised by one before being turned into an overlay mask.
				int OverlayMask = (int) global::CommonControls.ClassInitializer.IndexToOverlayMask((byte)Overlay + 1);
				// Only the overlay bits inside 3840 are kept before they are combined with the
				// style and type flags.
				this.DoDraw(ImageIndex, Canvas, X, Y, (uint)(global::Borland.Vcl.Units.ImgList.DrawingStyleCodes[(byte)ADrawingStyle] | global::Borland.Vcl.Units.ImgList.ImageTypeCodes[(byte)AImageType] | (3840 & OverlayMask)), Enabled);
			}
		}
		
		[global::System.Security.Permissions.FileIOPermission(global::System.Security.Permissions.SecurityAction.LinkDemand, Unrestricted = true)]
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool FileLoad(TResType ResType, [global::System.Runtime.InteropServices.In] string Name, TColor MaskColor)
		{
			bool Result = default(bool);
			Result = this.GetResource(ResType, Name, this.Width, TLoadResources.lrFromFile, MaskColor);
			return Result;
		}
		
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool GetBitmap(int Index, TBitmap Image)
		{
			bool Result = default(bool);
			// All four conditions must hold. A null bitmap, a missing handle or an index out of
			// range returns false and leaves Image untouched.
			if ((Image != null) && (this.HandleAllocated()) && (Index > -1) && (Index < this.Count))
			{
				Result = true;
			}
			if (Result)
			{
				// The bitmap is resized to exactly one cell before drawing, so any earlier content
				// outside the cell is discarded.
				Image.Height = this.imageHeight;
				Image.Width = this.imageWidth;
				// Draws with the list's current style and as enabled, through the same path as
				// Draw.
				this.Draw(Image.Canvas, 0, 0, Index, true);
			}
			return Result;
		}
		
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual TPoint GetHotSpot()
		{
			TPoint Result = default(TPoint);
			Result = global::Borland.Vcl.Units.Types.Point(0, 0);
			return Result;
		}
		
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void GetIcon(int Index, TIcon Image)
		{
			this.GetIcon(Index, Image, this.DrawingStyle, this.ImageType);
		}
		
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void GetIcon(int Index, TIcon Image, TDrawingStyle ADrawingStyle, TImageType AImageType)
		{
			// A null icon or a missing handle leaves Image unchanged. Otherwise its handle is
			// replaced by a new native icon for Index, drawn with the given style and type flags.
			if ((Image != null) && (this.HandleAllocated()))
			{
				Image.Handle = global::CommonControls.ClassInitializer.ImageList_GetIcon(this.Handle, Index, (uint)(global::Borland.Vcl.Units.ImgList.DrawingStyleCodes[(byte)ADrawingStyle] | global::Borland.Vcl.Units.ImgList.ImageTypeCodes[(byte)AImageType]));
			}
		}
		
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[return: THandle]
		public global::System.IntPtr GetImageBitmap()
		{
			global::System.IntPtr Result = default(global::System.IntPtr);
			_IMAGEINFO info;
			if ((this.Count > 0) && (global::CommonControls.ClassInitializer.ImageList_GetImageInfo(this.Handle, 0, out info) != 0))
			{
				Result = info.hbmImage;
				global::Interop.NativeMethods.DeleteObject(info.hbmMask);
			}
			else
			{
				Result = global::System.IntPtr.Zero;
			}
			return Result;
		}
		
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[return: THandle]
		public global::System.IntPtr GetMaskBitmap()
		{
			global::System.IntPtr Result = default(global::System.IntPtr);
			_IMAGEINFO info;
			if ((this.Count > 0) && (global::CommonControls.ClassInitializer.ImageList_GetImageInfo(this.Handle, 0, out info) != 0))
			{
				Result = info.hbmMask;
				global::Interop.NativeMethods.DeleteObject(info.hbmImage);
			}
			else
			{
				Result = global::System.IntPtr.Zero;
			}
			return Result;
		}
		
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool GetResource(TResType ResType, [global::System.Runtime.InteropServices.In] string Name, int Width, TLoadResources LoadFlags, TColor MaskColor)
		{
			bool Result = default(bool);
			// Loads from the main module with the caller's width and flags.
			Result = this.GetInstRes(global::Borland.Vcl.Units.WinUtils.MainInstance(), ResType, Name, Width, LoadFlags, MaskColor);
			return Result;
		}
		
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool GetInstRes([THandle] global::System.IntPtr Instance, TResType ResType, [global::System.Runtime.InteropServices.In] string Name, int Width, TLoadResources LoadFlags, TColor MaskColor)
		{
			bool Result = default(bool);
			// The by-name path: ResID 0 is ignored because a non-empty Name takes priority in
			// LoadResourceImage.
			Result = this.LoadResourceImage(Instance, ResType, Name, 0u, Width, LoadFlags, MaskColor);
			return Result;
		}
		
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool GetInstRes([THandle] global::System.IntPtr Instance, TResType ResType, uint ResID, int Width, TLoadResources LoadFlags, TColor MaskColor)
		{
			bool Result = default(bool);
			// The by-ID path: an empty name makes LoadResourceImage load by ResID.
			Result = this.LoadResourceImage(Instance, ResType, "", ResID, Width, LoadFlags, MaskColor);
			return Result;
		}
		
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool HandleAllocated()
		{
			bool Result = default(bool);
			// Only checks whether a handle exists and never creates one.
			Result = this.imageListHandle != global::System.IntPtr.Zero;
			return Result;
		}
		
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void Insert(int Index, TBitmap Image, TBitmap Mask)
		{
			// -1 tells InsertInternal to add Image and Mask as they are, with no colour-derived
			// mask.
			this.InsertInternal(Index, Image, Mask, (TColor)(-1));
		}
		
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void InsertIcon(int Index, TIcon Image)
		{
			// Inserts an icon with the same rebuild as InsertInternal, but copies every existing
			// image out and back in as an icon through GetIcon and AddIcon.
			TIcon TempImage = null;
			TCustomImageList TempList = null;
			this.BeginUpdate();
			try
			{
				// The 5 by 5 size is temporary; Assign gives the copy this list's cell size and
				// images.
				TempList = new TCustomImageList(5, 5, CreateFlags.None);
				TempList.Assign(this);
				this.Clear();
				// As in InsertInternal, Index may equal the old count to append.
				if (Index > TempList.Count)
				{
					throw new EInvalidOperation(global::Borland.Delphi.Units.System.LoadResStringForType(typeof(global::Borland.Vcl.Units.Consts), global::Strings.ResourceStrings.ResolveString(28050)));
				}
				TempImage = new TIcon();
				for (int i = 0; i < Index; i++)
				{
					// TempImage is reused for every cell, and GetIcon gives it a new handle each
					// time.
					TempList.GetIcon(i, TempImage);
					this.AddIcon(TempImage);
				}
				// The new icon is added through AddIcon, so a null icon becomes the blank
				// placeholder.
				this.AddIcon(Image);
				int last = TempList.Count - 1;
				for (int i = Index; i <= last; i++)
				{
					TempList.GetIcon(i, TempImage);
					this.AddIcon(TempImage);
				}
			}
			finally
			{
				// Ending the batch in finally makes sure listeners get the deferred notice even if
				// an add throws.
				this.EndUpdate();
				TempImage.Free();
				TempList.Free();
			}
		}
		
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void InsertMasked(int Index, TBitmap Image, TColor MaskColor)
		{
			// The mask is built from MaskColor by AddMasked during the rebuild; no mask bitmap is
			// supplied.
			this.InsertInternal(Index, Image, null, MaskColor);
		}
		
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void Move(int CurIndex, int NewIndex)
		{
			// Moving an image to its own index does nothing. Otherwise the image is copied out,
			// deleted and reinserted. NewIndex counts positions after the removal, which are also
			// the final positions: with A, B, C, D, moving 0 to 2 gives B, C, A, D.
			if (CurIndex != NewIndex)
			{
				TBitmap Image = new TBitmap();
				try
				{
					Image.Height = this.imageHeight;
					Image.Width = this.imageWidth;
					TBitmap Mask = new TBitmap();
					try
					{
						Mask.Height = this.imageHeight;
						Mask.Width = this.imageWidth;
						// The copy is taken before Delete, since after deletion CurIndex refers to
						// a different image.
						this.GetImages(CurIndex, Image, Mask);
						this.Delete(CurIndex);
						// Insert rebuilds the whole list, and no batch is opened here, so
						// listeners may be notified more than once during one move.
						this.Insert(NewIndex, Image, Mask);
					}
					finally
					{
						Mask.Free();
					}
				}
				finally
				{
					Image.Free();
				}
			}
		}
		
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool Overlay(int ImageIndex, TOverlay Overlay)
		{
			bool Result = default(bool);
			if (this.HandleAllocated())
			{
				// Makes the image at ImageIndex the overlay for the given slot. Slots are counted
				// from 1 on the native side, so the enum ordinal is raised by one, and a zero
				// native result becomes false.
				Result = (uint)(int)global::CommonControls.ClassInitializer.ImageList_SetOverlayImage(this.Handle, ImageIndex, (byte)Overlay + 1) != 0u;
			}
			else
			{
				Result = false;
			}
			return Result;
		}
		
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void RegisterChanges(TChangeLink Value)
		{
			// Sender is set even when the list has been disposed and the link is not stored.
			Value.Sender = this;
			if (this.changeLinks != null)
			{
				this.changeLinks.Add(Value);
			}
		}
		
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool ResourceLoad(TResType ResType, [global::System.Runtime.InteropServices.In] string Name, TColor MaskColor)
		{
			bool Result = false;
			// When the current module is the main module, only that module is searched. Otherwise
			// every loaded assembly's first module is tried in turn, and the search stops at the
			// first successful load.
			if ((global::System.IntPtr)global::Borland.Vcl.Units.WinUtils.HInstance() == global::Borland.Vcl.Units.WinUtils.MainInstance())
			{
				Result = this.GetInstRes(global::Borland.Vcl.Units.WinUtils.MainInstance(), ResType, Name, this.Width, default(TLoadResources), MaskColor);
			}
			else
			{
				global::System.Reflection.Assembly[] assemblies = global::System.AppDomain.CurrentDomain.GetAssemblies();
				// A null assembly array gives a last index of -1, so the loop does not run and the
				// result stays false.
				int last = ((assemblies != null) ? assemblies.Length : 0) - 1;
				for (int i = 0; i <= last; i++)
				{
					global::System.IntPtr hInst = global::System.Runtime.InteropServices.Marshal.GetHINSTANCE(assemblies[i].GetModules()[0]);
					// Each attempt appends images only when it succeeds, so images come from
					// exactly one module or from none.
					Result = this.GetInstRes(hInst, ResType, Name, this.Width, default(TLoadResources), MaskColor);
					if (Result)
					{
						break;
					}
				}
			}
			return Result;
		}
		
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool ResInstLoad([THandle] global::System.IntPtr Instance, TResType ResType, [global::System.Runtime.InteropServices.In] string Name, TColor MaskColor)
		{
			bool Result = default(bool);
			// Loads by name from the given module at the current Width with no load flags.
			Result = this.GetInstRes(Instance, ResType, Name, this.Width, default(TLoadResources), MaskColor);
			return Result;
		}
		
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void Replace(int Index, TBitmap Image, TBitmap Mask)
		{
			TBitmap TmpImage = new TBitmap();
			try
			{
				TBitmap TmpMask = new TBitmap();
				try
				{
					if (this.HandleAllocated())
					{
						// A zero result from the native replace, for example for an index out of
						// range, becomes an exception.
						if (global::CommonControls.ClassInitializer.ImageList_Replace(this.Handle, Index, this.GetBitmapHandle(Image, TmpImage), this.GetBitmapHandle(Mask, TmpMask)) == 0)
						{
							throw new EInvalidOperation(global::Borland.Delphi.Units.System.LoadResStringForType(typeof(global::Borland.Vcl.Units.Consts), global::Strings.ResourceStrings.ResolveString(28124)));
						}
					}
				}
				finally
				{
					TmpMask.Free();
				}
			}
			finally
			{
				TmpImage.Free();
			}
			this.Change();
		}
		
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void ReplaceIcon(int Index, TIcon Image)
		{
			if (this.HandleAllocated())
			{
				if (Image == null)
				{
					// A null icon replaces the cell with the black placeholder through Replace.
					this.Replace(Index, null, null);
				}
				else
				{
					this.ValidateImageSize(Image);
					// The native icon replace reports failure with -1, unlike ImageList_Replace,
					// which reports it with 0.
					if (global::CommonControls.ClassInitializer.ImageList_ReplaceIcon(this.Handle, Index, Image.Handle) == -1)
					{
						throw new EInvalidOperation(global::Borland.Delphi.Units.System.LoadResStringForType(typeof(global::Borland.Vcl.Units.Consts), global::Strings.ResourceStrings.ResolveString(28192)));
					}
				}
			}
			this.Change();
		}
		
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void ReplaceMasked(int Index, TBitmap NewImage, TColor MaskColor)
		{
			if (this.HandleAllocated())
			{
				this.ValidateImageSize(NewImage);
				TBitmap Mask;
				// The temporary entry goes at the end, so deleting it later does not shift the
				// position being replaced.
				int Temp = this.AddMasked(NewImage, MaskColor);
				if (Temp != -1)
				{
					try
					{
						TBitmap Image = new TBitmap();
						try
						{
							Image.Height = this.imageHeight;
							Image.Width = this.imageWidth;
							Mask = new TBitmap();
							try
							{
								Mask.Monochrome = true;
								Mask.Height = this.imageHeight;
								Mask.Width = this.imageWidth;
								// The temporary entry is drawn into fresh scratch bitmaps; the
								// mask bitmap is monochrome, as in AddImagesFromHandle.
								global::CommonControls.ClassInitializer.ImageList_Draw(this.Handle, Temp, Image.Canvas.Handle, 0, 0, 0u);
								global::CommonControls.ClassInitializer.ImageList_Draw(this.Handle, Temp, Mask.Canvas.Handle, 0, 0, 16u);
								if (global::CommonControls.ClassInitializer.ImageList_Replace(this.Handle, Index, Image.Handle, Mask.Handle) == 0)
								{
									throw new EInvalidOperation(global::Borland.Delphi.Units.System.LoadResStringForType(typeof(global::Borland.Vcl.Units.Consts), global::Strings.ResourceStrings.ResolveString(28260)));
								}
							}
							finally
							{
								Mask.Free();
							}
						}
						finally
						{
							Image.Free();
						}
					}
					finally
					{
						// Runs whether or not the replace succeeded, so no temporary entry is left
						// behind.
						this.Delete(Temp);
					}
				}
				else
				{
					// A failed temporary add means there is no mask to copy, and the cell at Index
					// is left as it was.
					throw new EInvalidOperation(global::Borland.Delphi.Units.System.LoadResStringForType(typeof(global::Borland.Vcl.Units.Consts), global::Strings.ResourceStrings.ResolveString(28328)));
				}
			}
			this.Change();
		}
		
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void UnRegisterChanges(TChangeLink Value)
		{
			// Removes only the first entry equal to Value and clears its Sender. A link that was
			// never registered is left untouched.
			if (this.changeLinks != null)
			{
				int last = this.changeLinks.Count - 1;
				for (int i = 0; i <= last; i++)
				{
					if (object.Equals(this.changeLinks[i], Value))
					{
						Value.Sender = null;
						this.changeLinks.Delete(i);
						break;
					}
				}
			}
		}
		
		[global::System.ComponentModel.Browsable(false)]
		public int Count
		{
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				// Reads the count through GetImageCount, which returns 0 without creating a
				// handle.
				return this.GetImageCount();
			}
		}
		
		[global::System.ComponentModel.Browsable(false)]
		[THandle]
		public global::System.IntPtr Handle
		{
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[return: THandle]
			get
			{
				// The getter creates the native list on demand; the setter releases the current
				// one and adopts the value, as described in SetHandle.
				return this.GetHandle();
			}
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[param: THandle]
			set
			{
				this.SetHandle(value);
			}
		}
		/// <summary>
		/// Property for accessing the AllocBy field.
		/// </summary>
		[global::System.ComponentModel.Browsable(false)]
		public int AllocBy
		{
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				// Only read when a native list is created or a resource is loaded; changing it
				// does not resize an existing native list.
				return this.allocChunk;
			}
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				this.allocChunk = value;
			}
		}
		/// <summary>
		/// Property for accessing the BlendColor field.
		/// </summary>
		[global::System.ComponentModel.Browsable(false)]
		public TColor BlendColor
		{
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				// A plain field read and write with no Change; the new colour is applied on the
				// next draw.
				return this.blendingColor;
			}
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				this.blendingColor = value;
			}
		}
		
		[global::System.ComponentModel.Browsable(false)]
		public TColor BkColor
		{
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				// Backed by the native list once a handle exists and by the cache before that; the
				// setter always raises Change.
				return this.GetBkColor();
			}
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				this.ApplyBkColor(value);
			}
		}
		/// <summary>
		/// Property for accessing the DrawingStyle field.
		/// </summary>
		[global::System.ComponentModel.Browsable(false)]
		public TDrawingStyle DrawingStyle
		{
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return this.drawStyle;
			}
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				// Setting it raises Change only when the value actually differs.
				this.ApplyDrawingStyle(value);
			}
		}
		/// <summary>
		/// Property for accessing the Height field.
		/// </summary>
		[global::System.ComponentModel.Browsable(false)]
		public int Height
		{
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return this.imageHeight;
			}
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				// Setting a different height clears every image; see ApplyHeight.
				this.ApplyHeight(value);
			}
		}
		/// <summary>
		/// Property for accessing the ImageType field.
		/// </summary>
		[global::System.ComponentModel.Browsable(false)]
		public TImageType ImageType
		{
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return this.imageKind;
			}
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				// A plain field write with no Change; it only affects later draws and icon
				// extraction that use the list's own type.
				this.imageKind = value;
			}
		}
		/// <summary>
		/// Property for accessing the Masked field.
		/// </summary>
		[global::System.ComponentModel.Browsable(false)]
		public bool Masked
		{
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return this.isMasked;
			}
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				// A plain field write. It decides whether CreateHandle asks for a masked list and
				// whether AddMasked builds a mask, but it does not alter an existing handle.
				this.isMasked = value;
			}
		}
		/// <summary>
		/// Property for accessing the ShareImages field.
		/// </summary>
		[global::System.ComponentModel.Browsable(false)]
		public bool ShareImages
		{
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return this.shareImagesFlag;
			}
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				// Recorded both in the flag and in the handle holder; see ApplyShareImages.
				this.ApplyShareImages(value);
			}
		}
		/// <summary>
		/// Property for accessing the Width field.
		/// </summary>
		[global::System.ComponentModel.Browsable(false)]
		public int Width
		{
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return this.imageWidth;
			}
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				// Setting a different width clears every image; see ApplyWidth.
				this.ApplyWidth(value);
			}
		}
		
		/// <summary>
		/// The accessor pair is synchronized on the instance, so reading and replacing the handler
		/// do not overlap across threads.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining | global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public TNotifyEvent get_OnChange()
		{
			return this.changeHandler;
		}
		
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining | global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnChange(TNotifyEvent Value)
		{
			this.changeHandler = Value;
		}
		
		[global::System.ComponentModel.Browsable(false)]
		public event TNotifyEvent OnChange
		{
			// Adding a handler replaces the current one instead of chaining, so only the last one
			// added is called.
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining | global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				this.set_OnChange(value);
			}
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining | global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				// Removing a handler other than the current one leaves the current one in place.
				if (this.changeHandler == value)
				{
					this.set_OnChange(null);
				}
			}
		}
		/// <summary>
		/// The name, tag and component lifecycle members from here on forward to TComponentHelper.
		/// Each explicit interface member forwards to the matching virtual method, so subclasses
		/// override the virtual method.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[return: TComponentName]
		protected internal string GetName()
		{
			return TComponentHelper.GetName(this);
		}
		
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::System.Runtime.CompilerServices.SpecialName]
		[return: TComponentName]
		public string get_Name()
		{
			return this.GetName();
		}
		
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal virtual void SetName([global::System.Runtime.InteropServices.InAttribute()] [TComponentName] string NewName)
		{
			TComponentHelper.SetName(this, NewName);
		}
		
		void IVclComponent.SetName(string NewName)
		{
			this.SetName(NewName);
		}
		
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::System.Runtime.CompilerServices.SpecialName]
		public void set_Name([global::System.Runtime.InteropServices.InAttribute()] [TComponentName] string NewName)
		{
			this.SetName(NewName);
		}
		
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool stored_Name()
		{
			return TComponentHelper.stored_Name(this);
		}
		
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[return: Variant]
		protected internal object GetTag()
		{
			return TComponentHelper.GetTag(this);
		}
		
		[global::System.ComponentModel.Browsable(true)]
		[Variant]
		public object Tag
		{
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[return: Variant]
			get
			{
				return this.GetTag();
			}
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[param: Variant]
			set
			{
				this.SetTag(value);
			}
		}
		
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal void SetTag([Variant] object Value)
		{
			TComponentHelper.SetTag(this, Value);
		}
		
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal void ChangeName([global::System.Runtime.InteropServices.InAttribute()] [TComponentName] string NewName)
		{
			TComponentHelper.ChangeName(this, NewName);
		}
		
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal virtual void GetChildren(TGetChildProc Proc, global::System.ComponentModel.Component Root)
		{
			TComponentHelper.GetChildren(this, Proc, Root);
		}
		
		void IVclComponent.GetChildren(TGetChildProc Proc, global::System.ComponentModel.Component Root)
		{
			this.GetChildren(Proc, Root);
		}
		
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal virtual global::System.ComponentModel.Component GetChildOwner()
		{
			return TComponentHelper.GetChildOwner(this);
		}
		
		global::System.ComponentModel.Component IVclComponent.GetChildOwner()
		{
			return this.GetChildOwner();
		}
		
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal virtual global::System.ComponentModel.Component GetChildParent()
		{
			return TComponentHelper.GetChildParent(this);
		}
		
		global::System.ComponentModel.Component IVclComponent.GetChildParent()
		{
			return this.GetChildParent();
		}
		
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal virtual global::System.MarshalByRefObject GetOwner()
		{
			return TComponentHelper.GetOwner(this);
		}
		
		global::System.MarshalByRefObject IPersistentComponent.GetOwner()
		{
			return this.GetOwner();
		}
		
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal TComponentSite GetSiteObject()
		{
			return TComponentHelper.GetSiteObject(this);
		}
		
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal void HandleDisposed(object Sender, global::System.EventArgs Args)
		{
			TComponentHelper.HandleDisposed(this, Sender, Args);
		}
		
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal virtual void Loaded()
		{
			TComponentHelper.Loaded(this);
		}
		
		void IVclComponent.Loaded()
		{
			this.Loaded();
		}
		
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal virtual void Notification(global::System.ComponentModel.Component AComponent, TOperation Operation)
		{
			TComponentHelper.Notification(this, AComponent, Operation);
		}
		
		void IVclComponent.Notification(global::System.ComponentModel.Component AComponent, TOperation Operation)
		{
			this.Notification(AComponent, Operation);
		}
		
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal virtual void PaletteCreated()
		{
			TComponentHelper.PaletteCreated(this);
		}
		
		void IVclComponent.PaletteCreated()
		{
			this.PaletteCreated();
		}
		
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal virtual void ReadState(TReader Reader)
		{
			TComponentHelper.ReadState(this, Reader);
		}
		
		void IVclComponent.ReadState(TReader Reader)
		{
			this.ReadState(Reader);
		}
		
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal void SetAncestor(bool Value)
		{
			TComponentHelper.SetAncestor(this, Value);
		}
		
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal void SetDesigning(bool Value, bool SetChildren = true)
		{
			TComponentHelper.SetDesigning(this, Value, SetChildren);
		}
		
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal void SetInline(bool Value)
		{
			TComponentHelper.SetInline(this, Value);
		}
		
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal void SetDesignInstance(bool Value)
		{
			TComponentHelper.SetDesignInstance(this, Value);
		}
		
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal virtual void SetChildOrder(global::System.ComponentModel.Component Child, int Order)
		{
			TComponentHelper.SetChildOrder(this, Child, Order);
		}
		
		void IVclComponent.SetChildOrder(global::System.ComponentModel.Component Child, int Order)
		{
			this.SetChildOrder(Child, Order);
		}
		
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal virtual void Updating()
		{
			TComponentHelper.Updating(this);
		}
		
		void IVclComponent.Updating()
		{
			this.Updating();
		}
		
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal virtual void Updated()
		{
			TComponentHelper.Updated(this);
		}
		
		void IVclComponent.Updated()
		{
			this.Updated();
		}
		
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal virtual void ValidateRename(global::System.ComponentModel.Component AComponent, [global::System.Runtime.InteropServices.InAttribute()] string CurName, [global::System.Runtime.InteropServices.InAttribute()] string NewName)
		{
			TComponentHelper.ValidateRename(this, AComponent, CurName, NewName);
		}
		
		void IVclComponent.ValidateRename(global::System.ComponentModel.Component AComponent, string CurName, string NewName)
		{
			this.ValidateRename(AComponent, CurName, NewName);
		}
		
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal virtual void ValidateContainer(global::System.ComponentModel.Component AComponent)
		{
			TComponentHelper.ValidateContainer(this, AComponent);
		}
		
		void IVclComponent.ValidateContainer(global::System.ComponentModel.Component AComponent)
		{
			this.ValidateContainer(AComponent);
		}
		
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal virtual void ValidateInsert(global::System.ComponentModel.Component AComponent)
		{
			TComponentHelper.ValidateInsert(this, AComponent);
		}
		
		void IVclComponent.ValidateInsert(global::System.ComponentModel.Component AComponent)
		{
			this.ValidateInsert(AComponent);
		}
		
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal virtual void WriteState(TWriter Writer)
		{
			TComponentHelper.WriteState(this, Writer);
		}
		
		void IVclComponent.WriteState(TWriter Writer)
		{
			this.WriteState(Writer);
		}
		
		/// <summary>
		/// The component management, action, interface reference and designer members below are
		/// also plain forwards to the helpers, with no image list logic of their own.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void DestroyComponents()
		{
			TComponentHelper.DestroyComponents(this);
		}
		
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void Destroying()
		{
			TComponentHelper.Destroying(this);
		}
		
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual bool ExecuteAction(TBasicAction Action)
		{
			return TComponentHelper.ExecuteAction(this, Action);
		}
		
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public global::System.ComponentModel.Component FindComponent([global::System.Runtime.InteropServices.InAttribute()] string AName)
		{
			return TComponentHelper.FindComponent(this, AName);
		}
		
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void FreeNotification(global::System.ComponentModel.Component AComponent)
		{
			TComponentHelper.FreeNotification(this, AComponent);
		}
		
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void RemoveFreeNotification(global::System.ComponentModel.Component AComponent)
		{
			TComponentHelper.RemoveFreeNotification(this, AComponent);
		}
		
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public TComponentEnumerator GetEnumerator()
		{
			return TComponentHelper.GetEnumerator(this);
		}
		
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual global::System.ComponentModel.Component GetParentComponent()
		{
			return TComponentHelper.GetParentComponent(this);
		}
		
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual string GetNamePath()
		{
			return TComponentHelper.GetNamePath(this);
		}
		
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual bool HasParent()
		{
			return TComponentHelper.HasParent(this);
		}
		
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void InsertComponent(global::System.ComponentModel.Component AComponent)
		{
			TComponentHelper.InsertComponent(this, AComponent);
		}
		
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void RemoveComponent(global::System.ComponentModel.Component AComponent)
		{
			TComponentHelper.RemoveComponent(this, AComponent);
		}
		
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void SetParentComponent(global::System.ComponentModel.Component Value)
		{
			TComponentHelper.SetParentComponent(this, Value);
		}
		
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void SetSubComponent(bool IsSubComponent)
		{
			TComponentHelper.SetSubComponent(this, IsSubComponent);
		}
		
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual bool UpdateAction(TBasicAction Action)
		{
			return TComponentHelper.UpdateAction(this, Action);
		}
		
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool IsImplementorOf([global::System.Runtime.InteropServices.InAttribute()] [global::Borland.Delphi.IInterface()] object I)
		{
			return TComponentHelper.IsImplementorOf(this, I);
		}
		
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool ReferenceInterface([global::System.Runtime.InteropServices.InAttribute()] [global::Borland.Delphi.IInterface()] object I, TOperation Operation)
		{
			return TComponentHelper.ReferenceInterface(this, I, Operation);
		}
		
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void ChangeComponentName(global::System.ComponentModel.Component Instance, [global::System.Runtime.InteropServices.InAttribute()] string NewName)
		{
			TComponentHelper.ChangeComponentName(Instance, NewName);
		}
		
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void SetComponentParent(global::System.ComponentModel.Component Instance, global::System.ComponentModel.Component Parent)
		{
			TComponentHelper.SetComponentParent(Instance, Parent);
		}
		
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual IDesignerNotify GetRootDesigner()
		{
			return TPersistentHelper.GetRootDesigner(this);
		}
		
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void Free()
		{
			global::Borland.Delphi.TObjectHelper.Free(this);
		}
		
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[return: global::Borland.Delphi.TAliasType(typeof(global::Borland.Delphi.ComponentClassType))]
		public global::Borland.Delphi.ComponentClassType ClassType()
		{
			return global::Borland.Delphi.TObjectHelper.ClassType(this);
		}
		
		/// <summary>
		/// The static class-level members take the factory object as Self and forward to the shared
		/// object helper, so they answer for whatever class that factory stands for.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::Borland.Delphi.TMethodAttribute(4u)]
		public static string ClassName(TCustomImageList.ImageListFactory Self)
		{
			return global::Borland.Delphi.TObjectHelper.ClassName(Self);
		}
		
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::Borland.Delphi.TMethodAttribute(4u)]
		public static bool ClassNameIs(TCustomImageList.ImageListFactory Self, [global::System.Runtime.InteropServices.InAttribute()] string Name)
		{
			return global::Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
		}
		
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::Borland.Delphi.TMethodAttribute(4u)]
		[return: global::Borland.Delphi.TAliasType(typeof(global::Borland.Delphi.ComponentClassType))]
		public static global::Borland.Delphi.ComponentClassType ClassParent(TCustomImageList.ImageListFactory Self)
		{
			return global::Borland.Delphi.TObjectHelper.ClassParent(Self);
		}
		
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::Borland.Delphi.TMethodAttribute(4u)]
		public static global::System.Type ClassInfo(TCustomImageList.ImageListFactory Self)
		{
			return global::Borland.Delphi.TObjectHelper.ClassInfo(Self);
		}
		
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::Borland.Delphi.TMethodAttribute(4u)]
		public static bool InheritsFrom(TCustomImageList.ImageListFactory Self, global::Borland.Delphi.ComponentClassType AClass)
		{
			return global::Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
		}
		
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::Borland.Delphi.TMethodAttribute(4u)]
		public static global::System.Reflection.MemberInfo MethodAddress(TCustomImageList.ImageListFactory Self, [global::System.Runtime.InteropServices.InAttribute()] string AName)
		{
			return global::Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
		}
		
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::Borland.Delphi.TMethodAttribute(4u)]
		public static string MethodName(TCustomImageList.ImageListFactory Self, global::System.Reflection.MemberInfo ACode)
		{
			return global::Borland.Delphi.TObjectHelper.MethodName(Self, ACode);
		}
		
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public object FieldAddress([global::System.Runtime.InteropServices.InAttribute()] string AName)
		{
			return global::Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
		}
		
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void Dispatch(ref object Message)
		{
			global::Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
		}
		
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static TCustomImageList()
		{
			global::Bootstrap.RuntimeInitializer.Initialize();
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.ImgList).TypeHandle);
		}
		
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static bool StreamsEqual(TMemoryStream Left, TMemoryStream Right)
		{
			bool Result = Left.Size == Right.Size;
			for (long i = 0; Result && (i < Left.Size); i++)
			{
				Result = Left.Memory[i] == Right.Memory[i];
			}
			return Result;
		}
		
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static bool ShouldWriteData([global::System.Runtime.InteropServices.InAttribute()] TCustomImageList ImageList, [global::System.Runtime.InteropServices.InAttribute()] ref global::App.Serialization.FilerHolder Holder)
		{
			bool Result;
			if (Holder.Stream.Ancestor != null)
			{
				// An ancestor of another type cannot match, so the data is written.
				Result = !((Holder.Stream.Ancestor is TCustomImageList) && ImageList.ContentEquals(Holder.Stream.Ancestor as TCustomImageList));
			}
			else
			{
				Result = ImageList.Count > 0;
			}
			return Result;
		}
		
		[global::System.CLSCompliant(false)]
		[global::System.Runtime.InteropServices.ComVisible(false)]
		public class ImageListFactory : global::Borland.Delphi.ComponentClassType
		{
			public static TCustomImageList.ImageListFactory SharedInstance;
			
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public ImageListFactory()
			{
				global::Bootstrap.RuntimeInitializer.Initialize();
				this.FInstanceTypeHandle = typeof(TCustomImageList).TypeHandle;
			}
			
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			static ImageListFactory()
			{
				global::Bootstrap.RuntimeInitializer.Initialize();
				// The shared instance is created before the list type's static constructor is
				// forced to run, so both are ready after the first access to this factory.
				SharedInstance = new TCustomImageList.ImageListFactory();
				global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TCustomImageList).TypeHandle);
			}
			
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public virtual object CreateInstance(global::System.ComponentModel.Component AOwner)
			{
				// Creates an owned list with the default 16 by 16 cell size.
				object Result = new TCustomImageList(AOwner);
				return Result;
			}
			
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public virtual object CreateSizedInstance(int AWidth, int AHeight, [global::System.Runtime.InteropServices.In] TCustomImageList.CreateFlags Flags = TCustomImageList.CreateFlags.None)
			{
				// Creates an unowned list with the given cell size, which the constructor
				// validates.
				object Result = new TCustomImageList(AWidth, AHeight, Flags);
				return Result;
			}
			
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			protected internal virtual void UpdateRegistry(bool Register, [global::System.Runtime.InteropServices.InAttribute()] string ClassID, [global::System.Runtime.InteropServices.InAttribute()] string ProgID)
			{
				TComponentHelper.UpdateRegistry(this, Register, ClassID, ProgID);
			}
		}
		
		/// <summary>
		/// Flag set for the sized constructor; None is its only member.
		/// </summary>
		public enum CreateFlags : byte
		{
			None = 0,
		}
	}
}
