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
		/// Base for resource records that carry a colour; each subclass supplies the colour through
		/// GetColor.
		/// </summary>
		[Borland.Delphi.TUnitName("Borland.Vcl.Graphics")]
		public abstract class TPaletteColoredData : TResData
		{
				protected internal abstract TColor GetColor();
				/// <summary>
				/// Read-only here; a subclass decides where the value is stored.
				/// </summary>
				[Browsable(false)]
				public TColor Color
				{
						[MethodImpl(MethodImplOptions.NoInlining)]
						get
						{
								TColor Result;
								Result = this.GetColor();
								return Result;
						}

				}

				[MethodImpl(MethodImplOptions.NoInlining)]
				static TPaletteColoredData()
				{
						Bootstrap.RuntimeInitializer.Initialize();
						System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
				}

				[MethodImpl(MethodImplOptions.NoInlining)]
				public TPaletteColoredData() : base()
				{
						Bootstrap.RuntimeInitializer.Initialize();
				}

				[ComVisible(false)]
				[CLSCompliant(false)]
				public class PaletteColoredDataFactory : TResData.TResDataMetaclass
				{
						public static Borland.Vcl.TPaletteColoredData.PaletteColoredDataFactory Instance113;
						[MethodImpl(MethodImplOptions.NoInlining)]
						public PaletteColoredDataFactory() : base()
						{
								Bootstrap.RuntimeInitializer.Initialize();
								this.FInstanceTypeHandle = typeof(Borland.Vcl.TPaletteColoredData).TypeHandle;
								this.FClassParent = Borland.Vcl.TResData.TResDataMetaclass.Instance;
						}

						[MethodImpl(MethodImplOptions.NoInlining)]
						static PaletteColoredDataFactory()
						{
								Bootstrap.RuntimeInitializer.Initialize();
								Borland.Vcl.TPaletteColoredData.PaletteColoredDataFactory.Instance113 = new Borland.Vcl.TPaletteColoredData.PaletteColoredDataFactory();
								System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.TPaletteColoredData).TypeHandle);
						}

						[MethodImpl(MethodImplOptions.NoInlining)]
						public virtual object CreateInstance()
						{
								object Result;
								object instance;
								// The class is abstract, so this factory makes no instance and
								// returns null.
								instance = null;
								Result = instance;
								return Result;
						}

				}

		}

}
