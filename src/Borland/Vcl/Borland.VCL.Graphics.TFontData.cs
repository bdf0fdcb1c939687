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
		/// Font settings kept as a comparable record so equal settings can be told apart from
		/// different ones; FontHandle is left out of both GetHashCode and Equals.
		/// </summary>
		[Borland.Delphi.TUnitName("Borland.Vcl.Graphics")]
		public class TFontData : TResData
		{
				public IntPtr FontHandle;
				public int Height;
				public int Orientation;
				public TFontPitch Pitch;
				public TFontStyles Style;
				public TFontCharset Charset;
				public string Name;
				[MethodImpl(MethodImplOptions.NoInlining)]
				protected internal override void ClearHandle()
				{
						// Only forgets the handle value; nothing in this method releases a native
						// font.
						this.FontHandle = IntPtr.Zero;
				}

				[MethodImpl(MethodImplOptions.NoInlining)]
				[return: THandle]
				protected internal override IntPtr GetHandle()
				{
						IntPtr Result;
						Result = this.FontHandle;
						return Result;
				}

				[MethodImpl(MethodImplOptions.NoInlining)]
				public TFontData Clone()
				{
						TFontData Result;
						Result = (TFontData)(object)base.Clone();
						return Result;
				}

				[MethodImpl(MethodImplOptions.NoInlining)]
				public override int GetHashCode()
				{
						int Result;
						// Shifts bind tighter than XOR, so each field is shifted before mixing.
						// Example: Height 12, Pitch, Style, Charset and Orientation all 0 gives 12
						// ^ Name.GetHashCode(). A null Name throws here.
						Result = this.Height ^ (sbyte)(byte)this.Pitch << 1 ^ (byte)this.Style << 2 ^ (byte)this.Charset << 3 ^ this.Orientation << 4 ^ this.Name.GetHashCode();
						return Result;
				}

				[MethodImpl(MethodImplOptions.NoInlining)]
				public override bool Equals(object Value)
				{
						TFontData other;
						bool Result;
						if (Value is TFontData)
						{
								other = Value as TFontData;
								// A null or non-font Value gives false.
								Result = this.Height == other.Height && this.Style == other.Style && this.Charset == other.Charset && Borland.Delphi.Units.System.CompareStrings(this.Name, other.Name) == 0 && this.Orientation == other.Orientation ? true : false;
						}
						else
						{
								Result = false;
						}
						return Result;
				}

				[MethodImpl(MethodImplOptions.NoInlining)]
				static TFontData()
				{
						Bootstrap.RuntimeInitializer.Initialize();
						// Runs the Graphics unit's static setup before this type is first used.
						System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
				}

				[MethodImpl(MethodImplOptions.NoInlining)]
				public TFontData() : base()
				{
						Bootstrap.RuntimeInitializer.Initialize();
				}

				[ComVisible(false)]
				[CLSCompliant(false)]
				public class FontDataFactory : TResData.TResDataMetaclass
				{
						public static Borland.Vcl.TFontData.FontDataFactory Instance168;
						[MethodImpl(MethodImplOptions.NoInlining)]
						public FontDataFactory() : base()
						{
								Bootstrap.RuntimeInitializer.Initialize();
								this.FInstanceTypeHandle = typeof(Borland.Vcl.TFontData).TypeHandle;
								this.FClassParent = Borland.Vcl.TResData.TResDataMetaclass.Instance;
						}

						[MethodImpl(MethodImplOptions.NoInlining)]
						static FontDataFactory()
						{
								Bootstrap.RuntimeInitializer.Initialize();
								// The single factory is created first, then the data type's own
								// static setup is forced.
								Borland.Vcl.TFontData.FontDataFactory.Instance168 = new Borland.Vcl.TFontData.FontDataFactory();
								System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.TFontData).TypeHandle);
						}

						[MethodImpl(MethodImplOptions.NoInlining)]
						public virtual object CreateInstance()
						{
								object Result;
								object instance;
								instance = new Borland.Vcl.TFontData();
								Result = instance;
								return Result;
						}

				}

		}

}
