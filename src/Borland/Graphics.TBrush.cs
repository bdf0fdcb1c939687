/*
 * Defines a brush as shared, value-compared data (TBrushData) plus a wrapper object (TBrush) that
 * points at one data instance held in Graphics.SecondaryHandleList. TBrush setters never change
 * the current data in place. Each builds a new TBrushData, installs it through
 * SecondaryHandleList.SetResource while the brush is locked, and frees the temporary itself if the
 * list took no reference to it. The native brush handle is created only when Handle is first read,
 * under the list's lock, and is cached in the data. Nested class-info types act as factories that
 * create default instances of each class.
 */
namespace Borland
{
	namespace Vcl
	{
		[Borland.Delphi.TUnitName("Borland.Vcl.Graphics")]
		public class TBrushData : TPaletteColoredData
		{
			/// <summary>
			/// Native brush handle for this data; it stays zero until TBrush.GetHandle creates one,
			/// and ClearHandle sets it back to zero.
			/// </summary>
			public System.IntPtr BrushHandle;
			
			public TColor Color;
			
			public TBitmap Bitmap;
			
			public TBrushStyle Style;
			
			
			
			/// <summary>
			/// Reports Color to the TPaletteColoredData base through its override.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			protected internal override TColor GetColor()
			{
				TColor @result;
				@result = Color;
				return @result;
			}
			
			/// <summary>
			/// Only forgets the stored value; the next TBrush.GetHandle on this data then creates a
			/// fresh native brush.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			protected internal override void ClearHandle()
			{
				BrushHandle = System.IntPtr.Zero;
			}
			
			/// <summary>
			/// Hides the base Clone so callers get a typed result; the copy itself is made by the
			/// base class and then cast.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public new  TBrushData Clone()
			{
				TBrushData @result;
				@result = (TBrushData) ((TPaletteColoredData) this).Clone();
				return @result;
			}
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[return : THandle]
			protected internal override System.IntPtr GetHandle()
			{
				System.IntPtr @result;
				@result = BrushHandle;
				return @result;
			}
			
			/// <summary>
			/// Mixes the same three fields that Equals compares, so equal data always hashes equal;
			/// BrushHandle is left out of both.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override int GetHashCode()
			{
				int @result;
				@result = 0;
				if (!object.ReferenceEquals(Bitmap, null))
					@result = Bitmap.GetHashCode();
				// Worked example: no bitmap, Color 1 and a Style with ordinal 1 give 0 ^ (1 << 1)
				// ^ (1 << 2) = 6.
				@result = (@result ^ ((int) Color << 1) ^ ((sbyte) ((byte) Style) << 2));
				return @result;
			}
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override bool Equals(System.Object Value)
			{
				bool @result;
				TBrushData V = default(TBrushData);
				
				if ((Value is TBrushData))
				{
					V = (TBrushData) Value;
					// object.Equals treats two null bitmaps as equal, so bitmap-free data matches
					// on Color and Style alone; two instances can compare equal even when only one
					// has a native handle.
					if (!object.Equals(Bitmap, V.Bitmap) || Color != V.Color || (int) Style != (int) V.Style)
					{
						@result = false;
						return @result;
					}
					@result = true;
				}
				else
					@result = false;
				return @result;
			}
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			static TBrushData()
			{
				// Forces the Graphics unit's class constructor to run before TBrushData is first
				// used.
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
			}
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public TBrushData()
			{
				// no code
			}
			
			[System.Runtime.InteropServices.ComVisible(false)]
			[System.CLSCompliant(false)]
			public class TBrushDataClassInfo : TPaletteColoredData.PaletteColoredDataFactory
			{
				public static TBrushData.TBrushDataClassInfo ClassInfo3;
				
				
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
				public TBrushDataClassInfo()
				{
					FInstanceTypeHandle = typeof(TBrushData).TypeHandle;
					FClassParent = TPaletteColoredData.PaletteColoredDataFactory.Instance113;
				}
				
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
				static TBrushDataClassInfo()
				{
					ClassInfo3 = new TBrushData.TBrushDataClassInfo();
					System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TBrushData).TypeHandle);
				}
				
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
				public virtual object CreateInstance()
				{
					object @result;
					@result = new TBrushData();
					return @result;
				}
			}
		}
		[Borland.Delphi.TUnitName("Borland.Vcl.Graphics")]
		public class TBrush : TGraphicsObject, System.IDisposable
		{
			/// <summary>
			/// Set by Dispose; once true, Dispose does nothing further.
			/// </summary>
			protected internal bool Disposed_;
			
			
			
			/// <summary>
			/// Copies the current shared data and then clears the copy's Bitmap, so changing Color
			/// or Style through this path always produces a brush without a bitmap pattern.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal TBrushData CloneData()
			{
				TBrushData @result;
				@result = (TBrushData) ((TPaletteColoredData) ResourceData).Clone();
				@result.Bitmap = null;
				return @result;
			}
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal void ApplyBrushData(TBrushData data)
			{
				Lock();
				try
				{
					Borland.Vcl.Units.Graphics.SecondaryHandleList.SetResource(this, data);
				}
				finally
				{
					Unlock();
				}
			}
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			protected internal TBitmap GetBitmap()
			{
				TBitmap @result;
				@result = ((TBrushData) ResourceData).Bitmap;
				
				return @result;
			}
			
			/// <summary>
			/// Starts from CreateDefaultBrushData rather than a clone, so Color and Style set
			/// earlier are not carried into the new bitmap brush.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			protected internal void SetBitmap(TBitmap Value)
			{
				TBrushData data;
				
				data = Borland.Vcl.Units.Graphics.CreateDefaultBrushData();
				data.Bitmap = Value;
				ApplyBrushData(data);
				// A RefCount of zero means SetResource took no reference to data, so nothing else
				// owns it and it is freed here.
				if (data.RefCount == 0)
					data.Free();
			}
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			protected internal TColor GetColor()
			{
				TColor @result;
				@result = ((TBrushData) ResourceData).Color;
				return @result;
			}
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			protected internal void SetColor(TColor Value)
			{
				TBrushData data;
				
				// Goes ahead when the colour changes or when the current style is bsClear, because
				// giving a clear brush a colour must turn it into a solid one.
				if (Value != Color || ((Style == TBrushStyle.bsClear) && Style != 0))
				{
					data = CloneData();
					data.Color = Value;
					if (data.Style == TBrushStyle.bsClear)
						data.Style = TBrushStyle.bsSolid;
					ApplyBrushData(data);
					if (data.RefCount == 0)
						data.Free();
				}
			}
			
			/// <summary>
			/// Builds the native brush lazily with a double check: the unlocked test avoids locking
			/// on every read, and the test repeated under the list's lock stops two threads from
			/// creating two brushes for the same shared data.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[return : THandle]
			protected internal System.IntPtr GetHandle()
			{
				System.IntPtr @result;
				TBrushData data = default(TBrushData);
				tagLOGBRUSH brush = default(tagLOGBRUSH);
				TBrushStyle brushStyle = default(TBrushStyle);
				
				data = (TBrushData) ResourceData;
				if (data.Handle == System.IntPtr.Zero)
				{
					Borland.Vcl.Units.Graphics.SecondaryHandleList.Lock();
					try
					{
						if (data.Handle == System.IntPtr.Zero)
						{
							// A bitmap takes precedence over Style; it is switched to a
							// device-dependent bitmap and its handle is passed in lbHatch as the
							// pattern.
							if (!object.ReferenceEquals(data.Bitmap, null))
							{
								brush.lbStyle = 3;
								data.Bitmap.HandleType = TBitmapHandleType.bmDDB;
								brush.lbHatch = data.Bitmap.Handle;
							}
							else
							{
								brush.lbHatch = System.IntPtr.Zero;
								brushStyle = data.Style;
								switch (brushStyle)
								{
									case TBrushStyle.bsSolid:
									{
										brush.lbStyle = 0;
										break;
									}
									case TBrushStyle.bsClear:
									{
										brush.lbStyle = 1;
										break;
									}
									// Every other style becomes a hatch whose index is the style's
									// ordinal minus 2, so ordinal 2 gives 0 and ordinal 7 gives 5.
									default:
									{
										brush.lbStyle = 2;
										brush.lbHatch = (System.IntPtr) (((sbyte) ((byte) data.Style)) - 2);
										break;
									}
									
								}
							}
							// The colour is converted through ColorToRGB and stored for every kind
							// of brush, including pattern and clear ones.
							brush.lbColor = (uint) (Borland.Vcl.Units.Graphics.ColorToRGB(data.Color));
							data.BrushHandle = Interop.NativeMethods.CreateBrushIndirect(ref brush);
						}
					}
					finally
					{
						Borland.Vcl.Units.Graphics.SecondaryHandleList.Unlock();
					}
				}
				// Reads the handle through TBrushData.GetHandle, which returns BrushHandle.
				@result = data.Handle;
				return @result;
			}
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			protected internal void SetHandle([THandle] System.IntPtr Value)
			{
				if (Value != Handle)
					ApplyBrushData(Borland.Vcl.Units.Graphics.BrushDataFromHandle(Value));
			}
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			protected internal TBrushStyle GetStyle()
			{
				TBrushStyle @result;
				@result = ((TBrushData) ResourceData).Style;
				return @result;
			}
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			protected internal void SetStyle(TBrushStyle Value)
			{
				TBrushData data;
				
				// A bsClear brush always has colour clWhite; the second condition re-applies
				// bsClear when the colour has drifted from white, restoring that rule.
				if (Value != Style || (Value == TBrushStyle.bsClear && Color != TColor.clWhite))
				{
					data = CloneData();
					data.Style = Value;
					if (data.Style == TBrushStyle.bsClear)
						data.Color = TColor.clWhite;
					ApplyBrushData(data);
					if (data.RefCount == 0)
						data.Free();
				}
			}
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public TBrush()
			{
				// Each new brush starts from default data, passed through
				// SecondaryHandleList.Acquire before it is stored.
				ResourceData = Borland.Vcl.Units.Graphics.SecondaryHandleList.Acquire(Borland.Vcl.Units.Graphics.CreateDefaultBrushData());
			}
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public virtual void Dispose()
			{
				if (Disposed_ == false)
				{
					Disposed_ = true;
				}
			}
			
			/// <summary>
			/// Locks this brush and then the source, and installs the source's data object itself
			/// rather than a copy, so both brushes end up sharing one data instance; any source
			/// that is not a TBrush goes to the base Assign.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override void Assign(System.MarshalByRefObject Source)
			{
				TBrush A = default(TBrush);
				
				if (Source is TBrush)
				{
					Lock();
					try
					{
						A = (TBrush) Source;
						A.Lock();
						try
						{
							ApplyBrushData((TBrushData) A.ResourceData);
						}
						finally
						{
							A.Unlock();
						}
					}
					finally
					{
						Unlock();
					}
				}
				else
					base.Assign(Source);
			}
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			static TBrush()
			{
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
			}
			
			[System.Runtime.InteropServices.ComVisible(false)]
			[System.CLSCompliant(false)]
			public class TBrushClassInfo : TGraphicsObject.GraphicsObjectClassRef
			{
				public static TBrush.TBrushClassInfo ClassInfo2;
				
				
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
				public TBrushClassInfo()
				{
					FInstanceTypeHandle = typeof(TBrush).TypeHandle;
					FClassParent = TGraphicsObject.GraphicsObjectClassRef.SharedInstance;
				}
				
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
				static TBrushClassInfo()
				{
					ClassInfo2 = new TBrush.TBrushClassInfo();
					System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TBrush).TypeHandle);
				}
				
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
				public virtual object CreateInstance()
				{
					object @result;
					@result = new TBrush();
					return @result;
				}
			}
			
			
			/// <summary>
			/// Setting Bitmap resets the brush to default data plus the bitmap; setting Color or
			/// Style later drops the bitmap again.
			/// </summary>
			[System.ComponentModel.Browsable(false)]
			public TBitmap Bitmap
			{
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
				get
				{
					TBitmap @result;
					@result = GetBitmap();
					return @result;
				}
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
				set
				{
					SetBitmap(value);
				}
			}
			[System.ComponentModel.Browsable(true)]
			[System.ComponentModel.DefaultValue(16777215)]
			public TColor Color
			{
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
				get
				{
					TColor @result;
					@result = GetColor();
					return @result;
				}
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
				set
				{
					SetColor(value);
				}
			}
			/// <summary>
			/// Reading Handle may create the native brush; writing it replaces the brush data with
			/// data derived from the given handle.
			/// </summary>
			[System.ComponentModel.Browsable(false)]
			[THandle]
			public  System.IntPtr Handle
			{
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
				[return : THandle]
				get
				{
					System.IntPtr @result;
					@result = GetHandle();
					return @result;
				}
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
				[param : THandle]
				set
				{
					SetHandle(value);
				}
			}
			/// <summary>
			/// Writing bsClear also sets Color to clWhite, and writing Color on a clear brush makes
			/// it bsSolid.
			/// </summary>
			[System.ComponentModel.DefaultValue((short) 0)]
			[System.ComponentModel.Browsable(true)]
			public TBrushStyle Style
			{
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
				get
				{
					TBrushStyle @result;
					@result = GetStyle();
					return @result;
				}
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
				set
				{
					SetStyle(value);
				}
			}
		}
	}
}
