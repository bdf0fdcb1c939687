using System;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Web;
using System.Security.Permissions;

namespace Borland.Vcl
{
		/// <summary>
		/// Pen settings as a shared record. Equality and hashing use only Color, Width and Style,
		/// so PenHandle never affects which records compare equal.
		/// </summary>
		[Borland.Delphi.TUnitName("Borland.Vcl.Graphics")]
		public class TPenData : TPaletteColoredData
		{
				public IntPtr PenHandle;
				/// <summary>
				/// This field hides the base Color property. Through a TPaletteColoredData
				/// reference, the same value is read via GetColor.
				/// </summary>
				public TColor Color;
				public int Width;
				public TPenStyle Style;
				[MethodImpl(MethodImplOptions.NoInlining)]
				protected internal override TColor GetColor()
				{
						TColor Result;
						Result = this.Color;
						return Result;
				}

				[MethodImpl(MethodImplOptions.NoInlining)]
				protected internal override void ClearHandle()
				{
						this.PenHandle = IntPtr.Zero;
				}

				[MethodImpl(MethodImplOptions.NoInlining)]
				public TPenData Clone()
				{
						TPenData Result;
						Result = (TPenData)(object)base.Clone();
						return Result;
				}

				[MethodImpl(MethodImplOptions.NoInlining)]
				[return: THandle]
				protected internal override IntPtr GetHandle()
				{
						IntPtr Result;
						Result = this.PenHandle;
						return Result;
				}

				[MethodImpl(MethodImplOptions.NoInlining)]
				public override int GetHashCode()
				{
						int Result;
						// Uses the same three fields as Equals, so equal records hash alike.
						// Example: Color 0, Width 1, Style 0 gives 0 ^ 2 ^ 0 = 2.
						Result = (int)this.Color ^ this.Width << 1 ^ (sbyte)(byte)this.Style << 2;
						return Result;
				}

				[MethodImpl(MethodImplOptions.NoInlining)]
				public override bool Equals(object Value)
				{
						TPenData other;
						bool Result;
						if (Value is TPenData)
						{
								other = Value as TPenData;
								// A null or non-pen Value gives false.
								Result = this.Color == other.Color && this.Width == other.Width && this.Style == other.Style ? true : false;
						}
						else
						{
								Result = false;
						}
						return Result;
				}

				[MethodImpl(MethodImplOptions.NoInlining)]
				static TPenData()
				{
						Bootstrap.RuntimeInitializer.Initialize();
						System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
				}

				[MethodImpl(MethodImplOptions.NoInlining)]
				public TPenData() : base()
				{
						Bootstrap.RuntimeInitializer.Initialize();
				}

				[ComVisible(false)]
				[CLSCompliant(false)]
				public class PenDataFactory : TPaletteColoredData.PaletteColoredDataFactory
				{
						public static Borland.Vcl.TPenData.PenDataFactory Instance193;
						[MethodImpl(MethodImplOptions.NoInlining)]
						public PenDataFactory() : base()
						{
								Bootstrap.RuntimeInitializer.Initialize();
								this.FInstanceTypeHandle = typeof(Borland.Vcl.TPenData).TypeHandle;
								this.FClassParent = Borland.Vcl.TPaletteColoredData.PaletteColoredDataFactory.Instance113;
						}

						[MethodImpl(MethodImplOptions.NoInlining)]
						static PenDataFactory()
						{
								Bootstrap.RuntimeInitializer.Initialize();
								Borland.Vcl.TPenData.PenDataFactory.Instance193 = new Borland.Vcl.TPenData.PenDataFactory();
								System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.TPenData).TypeHandle);
						}

						[MethodImpl(MethodImplOptions.NoInlining)]
						public virtual object CreateInstance()
						{
								object Result;
								object instance;
								instance = new Borland.Vcl.TPenData();
								Result = instance;
								return Result;
						}

				}

		}

}
