using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Web;
using System.Security.Permissions;

namespace Borland.Vcl
{
		/// <summary>
		/// A pen holds a shared TPenData record; changing a setting swaps in a different record and
		/// never edits the current one in place. Mode is kept on the pen itself, not in the record.
		/// </summary>
		[Borland.Delphi.TUnitName("Borland.Vcl.Graphics")]
		public class TPen : TGraphicsObject, IDisposable
		{
				internal TPenMode penMode;
				protected internal bool Disposed_;
				[MethodImpl(MethodImplOptions.NoInlining)]
				internal TPenData CloneData()
				{
						TPenData Result;
						// Works on a copy because the current record may be shared with other
						// pens.
						Result = (TPenData)(object)((TPenData)(object)this.ResourceData).Clone();
						return Result;
				}

				[MethodImpl(MethodImplOptions.NoInlining)]
				internal void ApplyData(TPenData a)
				{
						// Unlock sits in finally so the pen is released even if SetResource throws.
						this.Lock();
						try
						{
								Borland.Vcl.Units.Graphics.PrimaryHandleList.SetResource(this, a);
						}
						finally
						{
								this.Unlock();
						}
				}

				[MethodImpl(MethodImplOptions.NoInlining)]
				protected internal TColor GetColor()
				{
						TColor Result;
						Result = ((TPenData)(object)this.ResourceData).Color;
						return Result;
				}

				[MethodImpl(MethodImplOptions.NoInlining)]
				protected internal void SetColor(TColor Value)
				{
						TPenData data;
						// Setting the same colour does nothing, so no record is cloned.
						if (Value != this.Color)
						{
								data = this.CloneData();
								data.Color = Value;
								this.ApplyData(data);
								// If the clone ended up with no references after ApplyData, it is
								// freed here; otherwise its reference count now owns it.
								if (data.RefCount == 0)
								{
										data.Free();
								}
						}
				}

				[MethodImpl(MethodImplOptions.NoInlining)]
				[return: THandle]
				protected internal IntPtr GetHandle()
				{
						IntPtr Result;
						global::Borland.Vcl.TPenData data;
						tagLOGPEN logPen = default(tagLOGPEN);
						data = (TPenData)(object)this.ResourceData;
						// The native pen is created on the first request for a handle, not when a
						// setting changes.
						if (data.PenHandle == (IntPtr)0)
						{
								Borland.Vcl.Units.Graphics.PrimaryHandleList.Lock();
								try
								{
										// Checked again after Lock so a handle filled in
										// between the two checks is kept, not replaced.
										if (data.PenHandle == (IntPtr)0)
										{
												// Style is used as an index into a nine-entry table,
												// so a style value above 8 throws here.
												logPen.lopnStyle = PenStyleTables.PenStyleMap.PenStyleIndices[(byte)data.Style];
												logPen.lopnWidth.X = data.Width;
												logPen.lopnColor = (uint)Borland.Vcl.Units.Graphics.ColorToRGB((global::Borland.Vcl.TColor)(int)data.Color);
												data.PenHandle = Interop.NativeMethods.CreatePenIndirect(ref logPen);
										}
								}
								finally
								{
										// Runs in finally so Unlock always follows Lock, even if
										// CreatePenIndirect throws.
										Borland.Vcl.Units.Graphics.PrimaryHandleList.Unlock();
								}
						}
						Result = data.Handle;
						return Result;
				}

				[MethodImpl(MethodImplOptions.NoInlining)]
				protected internal void SetHandle([THandle] IntPtr Value)
				{
						// Reading this.Handle goes through GetHandle, so this comparison can
						// itself create the native pen.
						if (Value != this.Handle)
						{
								this.ApplyData(Borland.Vcl.Units.Graphics.PenDataFromHandle(Value));
						}
				}

				[MethodImpl(MethodImplOptions.NoInlining)]
				protected internal void SetMode(TPenMode Value)
				{
						// Mode lives outside the shared record, so changing it only raises Changed
						// and leaves ResourceData as it is.
						if (this.penMode != Value)
						{
								this.penMode = Value;
								this.Changed();
						}
				}

				[MethodImpl(MethodImplOptions.NoInlining)]
				protected internal TPenStyle GetStyle()
				{
						TPenStyle Result;
						Result = ((TPenData)(object)this.ResourceData).Style;
						return Result;
				}

				[MethodImpl(MethodImplOptions.NoInlining)]
				protected internal void SetStyle(TPenStyle Value)
				{
						TPenData data;
						if (Value != this.Style)
						{
								data = this.CloneData();
								data.Style = Value;
								this.ApplyData(data);
								if (data.RefCount == 0)
								{
										data.Free();
								}
						}
				}

				[MethodImpl(MethodImplOptions.NoInlining)]
				protected internal int GetWidth()
				{
						int Result;
						Result = ((TPenData)(object)this.ResourceData).Width;
						return Result;
				}

				[MethodImpl(MethodImplOptions.NoInlining)]
				protected internal void SetWidth(int Value)
				{
						TPenData data;
						// Negative widths are ignored without an error, and an unchanged width
						// does nothing.
						if (Value >= 0 && Value != this.Width)
						{
								data = this.CloneData();
								data.Width = Value;
								this.ApplyData(data);
								if (data.RefCount == 0)
								{
										data.Free();
								}
						}
				}

				[MethodImpl(MethodImplOptions.NoInlining)]
				public TPen()
				{
						Bootstrap.RuntimeInitializer.Initialize();
						// Every new pen starts from the default pen data in pmCopy mode.
						this.ResourceData = Borland.Vcl.Units.Graphics.PrimaryHandleList.Acquire(Borland.Vcl.Units.Graphics.CreateDefaultPenData());
						this.penMode = TPenMode.pmCopy;
				}

				[MethodImpl(MethodImplOptions.NoInlining)]
				public virtual void Dispose()
				{
						if (!this.Disposed_)
						{
								this.Disposed_ = true;
						}
				}

				[MethodImpl(MethodImplOptions.NoInlining)]
				public override void Assign(MarshalByRefObject Source)
				{
						TPen pen;
						if (Source is TPen)
						{
								pen = (TPen)Source;
								this.Lock();
								try
								{
										// The source is locked too, so its record and its mode are
										// read as one pair. The nested finally blocks unlock the
										// source first, then this pen.
										pen.Lock();
										try
										{
												this.ApplyData((TPenData)(object)pen.ResourceData);
												this.SetMode(pen.penMode);
										}
										finally
										{
												pen.Unlock();
										}
								}
								finally
								{
										this.Unlock();
								}
						}
						else
						{
								base.Assign(Source);
						}
				}

				[Browsable(false)]
				[THandle]
				public IntPtr Handle
				{
						[MethodImpl(MethodImplOptions.NoInlining)]
						[return: THandle]
						get
						{
								IntPtr Result;
								Result = this.GetHandle();
								return Result;
						}

						[MethodImpl(MethodImplOptions.NoInlining)]
						[param: THandle]
						set
						{
								this.SetHandle(value);
						}

				}

				[Browsable(true)]
				[DefaultValue(0)]
				public TColor Color
				{
						[MethodImpl(MethodImplOptions.NoInlining)]
						get
						{
								TColor Result;
								Result = this.GetColor();
								return Result;
						}

						[MethodImpl(MethodImplOptions.NoInlining)]
						set
						{
								this.SetColor(value);
						}

				}

				[Browsable(true)]
				[DefaultValue((short)4)]
				public TPenMode Mode
				{
						[MethodImpl(MethodImplOptions.NoInlining)]
						get
						{
								TPenMode Result;
								Result = this.penMode;
								return Result;
						}

						[MethodImpl(MethodImplOptions.NoInlining)]
						set
						{
								this.SetMode(value);
						}

				}

				[Browsable(true)]
				[DefaultValue((short)0)]
				public TPenStyle Style
				{
						[MethodImpl(MethodImplOptions.NoInlining)]
						get
						{
								TPenStyle Result;
								Result = this.GetStyle();
								return Result;
						}

						[MethodImpl(MethodImplOptions.NoInlining)]
						set
						{
								this.SetStyle(value);
						}

				}

				[Browsable(true)]
				[DefaultValue(1)]
				public int Width
				{
						[MethodImpl(MethodImplOptions.NoInlining)]
						get
						{
								int Result;
								Result = this.GetWidth();
								return Result;
						}

						[MethodImpl(MethodImplOptions.NoInlining)]
						set
						{
								this.SetWidth(value);
						}

				}

				[MethodImpl(MethodImplOptions.NoInlining)]
				static TPen()
				{
						Bootstrap.RuntimeInitializer.Initialize();
						System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
				}

				[ComVisible(false)]
				[CLSCompliant(false)]
				public class PenFactory : TGraphicsObject.GraphicsObjectClassRef
				{
						/// <summary>
						/// Set once by the static constructor below.
						/// </summary>
						public static Borland.Vcl.TPen.PenFactory Instance;
						[MethodImpl(MethodImplOptions.NoInlining)]
						public PenFactory() : base()
						{
								Bootstrap.RuntimeInitializer.Initialize();
								this.FInstanceTypeHandle = typeof(Borland.Vcl.TPen).TypeHandle;
								this.FClassParent = Borland.Vcl.TGraphicsObject.GraphicsObjectClassRef.SharedInstance;
						}

						[MethodImpl(MethodImplOptions.NoInlining)]
						static PenFactory()
						{
								Bootstrap.RuntimeInitializer.Initialize();
								Borland.Vcl.TPen.PenFactory.Instance = new Borland.Vcl.TPen.PenFactory();
								System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.TPen).TypeHandle);
						}

						[MethodImpl(MethodImplOptions.NoInlining)]
						public virtual object CreateInstance()
						{
								object Result;
								object instance;
								instance = new Borland.Vcl.TPen();
								Result = instance;
								return Result;
						}

				}

		}

}
