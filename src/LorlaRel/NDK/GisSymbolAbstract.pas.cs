/*
 * Abstract base for map symbols that turns a requested size, colors, angle and label position into
 * cached pixel dimensions and rotation values that drawing code reads later. The constructor takes
 * the symbol's center point from an ini file next to the named source. Prepare binds a viewer and
 * canvas, converts size and gap from twips to pixels, and derives PixelScale from SizeInPixels and
 * ScaleBase. It then caches width, height and size from the abstract getRealWidth/getRealHeight,
 * and finally calls prepareRotate to compute sine, cosine and the rotated label offset. Width,
 * Height, Size and the rotation fields are only meaningful after Prepare; Unprepare drops the
 * viewer and canvas references again.
 */
using System;
using System.ComponentModel;
using System.Reflection;

using Borland.Delphi;
using Borland.Vcl;
using LorlaRel.NDK;
 
namespace LorlaRel.NDK
{
	/// <summary>
	///   All symbols must inherit from this class.
	/// </summary>
	[Borland.Delphi.TUnitName("LorlaRel.NDK.GisSymbol")]
	public abstract class DRAROVEL_SymbolAbstract
	{
		/// <summary>
		///   Symbol name.
		/// </summary>
		internal string SourceName;
		/// <summary>
		///   True if symbol is taken from a file.
		/// </summary>
		internal bool FileBased;
		/// <summary>
		///   Symbol average size.
		/// </summary>
		internal int CachedSize;
		/// <summary>
		///   Symbol width.
		/// </summary>
		internal int CachedWidth;
		/// <summary>
		///   Symbol height.
		/// </summary>
		internal int CachedHeight;
		/// <summary>
		///   Symbol center.
		/// </summary>
		internal DRAROVEL_Point CenterPoint;
		/// <summary>
		///   True if symbol is automatically centered.
		/// </summary>
		internal bool AutoCenterFlag;
		/// <summary>
		///   Symbol map angle.
		/// </summary>
		internal double ViewerRotation;
		/// <summary>
		///   Symbol screen angle.
		/// </summary>
		internal double RadianAngle;
		/// <summary>
		///   Symbol rotation angle - sinus.
		/// </summary>
		internal double SinAngle;
		/// <summary>
		///   Symbol rotation angle - cosinus.
		/// </summary>
		internal double CosAngle;
		/// <summary>
		///   Parent viewer.
		/// </summary>
		internal object Viewer;
		/// <summary>
		///   Canvas associated with symbol set.
		/// </summary>
		internal DRAROVEL_GDI Canvas;
		/// <summary>
		///   Screen Pixels /Inch resolution .
		/// </summary>
		internal int PixelsPerInch;
		internal double PreviousScale;
		/// <summary>
		///   Base symbol size.
		/// </summary>
		internal double ScaleBase;
		/// <summary>
		///   Current symbol size in pixels.
		/// </summary>
		internal double SizeInPixels;
		/// <summary>
		///   Calculated scale factor. ScaleFactor * Width or Height should give
		///   visible symbol size (in pixels).
		/// </summary>
		internal double PixelScale;
		/// <summary>
		///   Symbol colors
		/// </summary>
		internal Borland.Vcl.TColor Color1;
		/// <summary>
		///   Symbol colors
		/// </summary>
		internal Borland.Vcl.TColor Color2;
		/// <summary>
		///   Symbol angle of rotation.
		/// </summary>
		internal double Angle = 0f;
		/// <summary>
		///   Symbol gap in pixels.
		/// </summary>
		internal int GapInPixels = 0;
		/// <summary>
		/// Position last passed to Prepare; prepareRotate feeds it to setPosition on every call.
		/// </summary>
		internal DRAROVEL_LabelPositions LabelPosition;
		/// <summary>
		/// Label anchor in pixels relative to the drawing point, rebuilt by setPosition and then
		/// rotated in prepareRotate.
		/// </summary>
		internal Borland.Vcl.TPoint LabelOffset;

		/// <summary>
		///   Prepare internal dimensions.
		///  
		///   Internal symbol size should be equal to
		///   (ScaleFactor * Symbol.Width x ScaleFactor * Symbol.Height).
		/// 
		/// </summary>
		protected internal abstract int getRealWidth();

		/// <summary>
		///   Prepare internal dimensions.
		/// 
		///   Internal symbol size should be equal to
		///   (ScaleFactor * Symbol.Width x ScaleFactor * Symbol.Height).
		/// 
		/// </summary>
		protected internal abstract int getRealHeight();

		/// <summary>
		/// Larger of the cached width and height, e.g. 20 x 30 gives 30; it reads Width and Height,
		/// so they must be cached before this runs.
		/// </summary>
		protected internal virtual int getSize()
		{
			int result;
			int w;
			int h;
			w = Width;
			h = Height;
			result = Math.Max(w, h);
			return result;
		}

		/// <summary>
		/// Defaults to the abstract real width; Prepare stores the result in CachedWidth, so the
		/// property never calls back into the subclass.
		/// </summary>
		protected internal virtual int getWidth()
		{
			int result;
			result = getRealWidth();
			return result;
		}

		protected internal virtual int getHeight()
		{
			int result;
			result = getRealHeight();
			return result;
		}

		/// <summary>
		///   Return value in pixels according to symbol ratio.
		/// </summary>
		/// <param name="_value">value in pixels</param>
		protected internal int toPixel(double _value)
		{
			int result;
			// Scales and rounds with Math.Round's default to-even rule: with PixelScale 0.5, a
			// value of 7 gives 3.5 and then 4, while 5 gives 2.5 and then 2.
			result = (int)(long)Math.Round((double)(_value * PixelScale));
			return result;
		}

		/// <summary>
		///   Return value in original symbol size according to symbol ratio.
		/// </summary>
		/// <param name="_value">value in pixels</param>
		protected internal int fromPixel(double _value)
		{
			int result;
			// A zero scale, which Prepare sets when the size is 0, returns 0 instead of dividing;
			// with scale 2, a value of 7 gives 3.5 and then 4.
			if (PixelScale == 0)
				 result = 0;
			else
				 result = (int)(long)Math.Round((double)(_value / PixelScale));
			return result;
		}

		protected internal Borland.Vcl.TPoint scaleAndRotate(Borland.Vcl.TPoint _pt)
		{
			Borland.Vcl.TPoint result;
			// Rotates by the cached angle, then scales, so prepareRotate must have run; at 90
			// degrees (sin 1, cos 0) with scale 1, point (10,0) becomes (0,10).
			result.X = toPixel((double)(((double)(_pt.X * CosAngle) - (double)(_pt.Y * SinAngle))));
			result.Y = toPixel((double)(((double)(_pt.X * SinAngle) + (double)(_pt.Y * CosAngle))));
			return result;
		}

		protected internal virtual void setPosition(DRAROVEL_LabelPositions _position)
		{
			// Offsets are half the cached width or height from the center, with screen Y growing
			// downward; integer division truncates, so a width of 5 gives offsets of -2 or 2. A
			// position outside these nine leaves LabelOffset unchanged.
			switch (_position)
			{
				case DRAROVEL_LabelPositions.gisLabelPositionUpLeft:
				case DRAROVEL_LabelPositions.gisLabelPositionUpCenter:
				case DRAROVEL_LabelPositions.gisLabelPositionUpRight:
				case DRAROVEL_LabelPositions.gisLabelPositionMiddleLeft:
				case DRAROVEL_LabelPositions.gisLabelPositionMiddleCenter:
				case DRAROVEL_LabelPositions.gisLabelPositionMiddleRight:
					{
						switch (_position)
						{
							case DRAROVEL_LabelPositions.gisLabelPositionUpLeft:
								{
									LabelOffset = LorlaRel.NDK.Units.GisDefs.ConvertPointEx((-Width / 2), (-Height / 2));
									break;
								}

							case DRAROVEL_LabelPositions.gisLabelPositionUpCenter:
								{
									LabelOffset = LorlaRel.NDK.Units.GisDefs.ConvertPointEx(0, (-Height / 2));
									break;
								}

							case DRAROVEL_LabelPositions.gisLabelPositionUpRight:
								{
									LabelOffset = LorlaRel.NDK.Units.GisDefs.ConvertPointEx((Width / 2), (-Height / 2));
									break;
								}

							case DRAROVEL_LabelPositions.gisLabelPositionMiddleLeft:
								{
									LabelOffset = LorlaRel.NDK.Units.GisDefs.ConvertPointEx((-Width / 2), 0);
									break;
								}

							case DRAROVEL_LabelPositions.gisLabelPositionMiddleCenter:
								{
									LabelOffset = LorlaRel.NDK.Units.GisDefs.ConvertPointEx(0, 0);
									break;
								}

							case DRAROVEL_LabelPositions.gisLabelPositionMiddleRight:
								{
									LabelOffset = LorlaRel.NDK.Units.GisDefs.ConvertPointEx((Width / 2), 0);
									break;
								}
						}
						break;
					}

				case DRAROVEL_LabelPositions.gisLabelPositionDownLeft:
				case DRAROVEL_LabelPositions.gisLabelPositionDownCenter:
				case DRAROVEL_LabelPositions.gisLabelPositionDownRight:
					{
						switch (_position)
						{
							case DRAROVEL_LabelPositions.gisLabelPositionDownLeft:
								{
									LabelOffset = LorlaRel.NDK.Units.GisDefs.ConvertPointEx((-Width / 2), (Height / 2));
									break;
								}

							case DRAROVEL_LabelPositions.gisLabelPositionDownCenter:
								{
									LabelOffset = LorlaRel.NDK.Units.GisDefs.ConvertPointEx(0, (Height / 2));
									break;
								}

							case DRAROVEL_LabelPositions.gisLabelPositionDownRight:
								{
									LabelOffset = LorlaRel.NDK.Units.GisDefs.ConvertPointEx((Width / 2), (Height / 2));
									break;
								}
						}
						break;
					}
			}
			// The center point is a percentage of Size: CenterPoint.X 10 with Size 40 shifts X by
			// 4. Each axis is adjusted only when that dimension is nonzero.
			if (Width != 0)
				 LabelOffset = LorlaRel.NDK.Units.GisDefs.ConvertPointEx((LabelOffset.X + (int)Math.Round((double)(((double)(1 * CenterPoint.X) * Size) / 100.0))), LabelOffset.Y);
			if (Height != 0)
				 LabelOffset = LorlaRel.NDK.Units.GisDefs.ConvertPointEx(LabelOffset.X, (LabelOffset.Y + (int)Math.Round((double)(((double)(1 * CenterPoint.Y) * Size) / 100.0))));
		}

		protected internal void setAutoCenter(bool _value)
		{
			AutoCenterFlag = _value;
		}

		protected internal Borland.Vcl.TColor realizeColor1(Borland.Vcl.TColor _color)
		{
			Borland.Vcl.TColor result;
			// Color1 wins unless it equals this fixed value, in which case the caller's color is
			// used; realizeColor2 applies the same rule to Color2.
			if (Color1 != (Borland.Vcl.TColor)(16382457))
				 result = Color1;
			else
				 result = _color;
			return result;
		}

		protected internal Borland.Vcl.TColor realizeColor2(Borland.Vcl.TColor _color)
		{
			Borland.Vcl.TColor result;
			if (Color2 != (Borland.Vcl.TColor)(16382457))
				 result = Color2;
			else
				 result = _color;
			return result;
		}

		protected internal virtual void prepareRotate(double _angle, bool _marker)
		{
			// Viewer must be a DRAROVEL_Viewer, since the cast throws otherwise. A marker angle is
			// used as given; any other angle is offset by the viewer's rotation.
			ViewerRotation = ((DRAROVEL_Viewer)Viewer).RotationAngle;
			if (_marker)
				 RadianAngle = _angle;
			else
				 RadianAngle = _angle + ViewerRotation;
			// Angles are in radians, and the cached sine and cosine are shared with
			// scaleAndRotate.
			SinAngle = Borland.Delphi.Units.System.Sin(RadianAngle);
			CosAngle = Borland.Delphi.Units.System.Cos(RadianAngle);
			// The offset is rebuilt unrotated from the current dimensions, then rotated by the
			// same angle but not rescaled, because Width and Height are already in pixels; at 90
			// degrees, (-10,0) becomes (0,-10).
			setPosition(LabelPosition);
			LabelOffset = LorlaRel.NDK.Units.GisDefs.ConvertPointEx((int)(long)Math.Round((double)(((double)(LabelOffset.X * CosAngle) - (double)(LabelOffset.Y * SinAngle)))), (int)(long)Math.Round((double)(((double)(LabelOffset.X * SinAngle) + (double)(LabelOffset.Y * CosAngle)))));
		}

		/// <summary>
		///   Create symbol.
		/// </summary>
		/// <param name="_name">file name to be loaded</param>
		public DRAROVEL_SymbolAbstract(string _name)
		{
			// PixelScale and ScaleBase start at 1, so toPixel and fromPixel return the input
			// unchanged until Prepare runs.
			SourceName = _name;
			FileBased = false;
			AutoCenterFlag = false;
			PixelScale = 1f;
			ScaleBase = 1f;
			{
				TMemIniFile ini;
				// The ini path is the source name plus a resource suffix; each center coordinate
				// is read as a dot-decimal string with a resource default and parsed by
				// DotStrToFloat.
				ini = new TMemIniFile((_name + Strings.ResourceStrings.ResolveString(36634)));
				try
				{
					CenterPoint.X = LorlaRel.NDK.Units.GisDefs.DotStrToFloat(ini.ReadString(Strings.ResourceStrings.ResolveString(36646), Strings.ResourceStrings.ResolveString(36680), Strings.ResourceStrings.ResolveString(36700)));
					CenterPoint.Y = LorlaRel.NDK.Units.GisDefs.DotStrToFloat(ini.ReadString(Strings.ResourceStrings.ResolveString(36706), Strings.ResourceStrings.ResolveString(36740), Strings.ResourceStrings.ResolveString(36760)));
				}
				finally
				{
					// The ini object is released in finally, so a parse failure still frees it
					// before the exception leaves the constructor.
					object obj = ini;
					LorlaRel.NDK.Units.GisDefs.FreeObject(ref obj);
				}
			}
		}

		public virtual void Prepare(object _viewer, int _size, System.Drawing.Color _color1, System.Drawing.Color _color2, double _angle, int _gap, DRAROVEL_LabelPositions _position, bool _marker)
		{
			// Passing a null canvas makes the full overload use the viewer's own canvas.
			Prepare(_viewer, _size, _color1, _color2, _angle, _gap, _position, _marker, null);
		}

		public virtual void Prepare(object _viewer, int _size, System.Drawing.Color _color1, System.Drawing.Color _color2, double _angle, int _gap, DRAROVEL_LabelPositions _position, bool _marker, DRAROVEL_GDI _canvas2)
		{
			Viewer = _viewer;
			// _viewer is cast to DRAROVEL_Viewer for the twips conversions even when a canvas is
			// given, so it must be that type or the cast throws.
			if (_canvas2 != null)
				 Canvas = _canvas2;
			else
				 Canvas = ((DRAROVEL_Viewer)_viewer).Canvas;
			PixelsPerInch = Canvas.Font.PixelsPerInch;
			SizeInPixels = ((DRAROVEL_Viewer)_viewer).TwipsToPixels(_size);
			Color1 = LorlaRel.NDK.Units.GisDefs.GisSafeColor(_color1);
			Color2 = LorlaRel.NDK.Units.GisDefs.GisSafeColor(_color2);
			Angle = _angle;
			GapInPixels = ((DRAROVEL_Viewer)_viewer).TwipsToPixels(_gap);
			LabelPosition = _position;
			// Nonzero size and base give the ratio, e.g. 280 twips becoming 20 pixels with
			// ScaleBase 1 gives scale 20. Size 0 zeroes both values, so every toPixel result is 0.
			// A nonzero size with a zero base falls back to 280 pixels and scale 1.
			if (_size != 0 && ScaleBase != 0)
				 PixelScale = SizeInPixels / ScaleBase;
			else if (_size == 0)  {
				SizeInPixels = 0f;
				PixelScale = 0f;
			}
 else  {
				SizeInPixels = 280.0;
				PixelScale = 1f;
			}
			// Width and height are cached before size because getSize reads them through the
			// properties.
			CachedWidth = getWidth();
			CachedHeight = getHeight();
			CachedSize = getSize();
			// Rotation comes last because setPosition reads the freshly cached Width, Height and
			// Size.
			prepareRotate(Angle, _marker);
		}

		public virtual void Unprepare()
		{
			// After this, prepareRotate fails: casting the null Viewer yields null and reading
			// RotationAngle throws, so Prepare must be called again first.
			Viewer = null;
			Canvas = null;
		}

		/// <summary>
		/// Does nothing in this class; Draw below is likewise empty here.
		/// </summary>
		public virtual void ClearCache()
		{
		}

		/// <summary>
		///   Paint symbol at given screen position.
		/// </summary>
		/// <param name="_x">x position</param>
		/// <param name="_y">y position</param>
		public virtual void Draw(int _x, int _y)
		{
		}

		[Browsable(false)]
		public string Name
		{
			get
			{
				string result;
				result = SourceName;
				return result;
			}
		}

		[Browsable(false)]
		public bool IsFileBased
		{
			get
			{
				bool result;
				result = FileBased;
				return result;
			}
		}

		/// <summary>
		/// Zero until Prepare caches a value, like Width and Height below.
		/// </summary>
		[Browsable(false)]
		public int Size
		{
			get
			{
				int result;
				result = CachedSize;
				return result;
			}
		}

		/// <summary>
		///   Symbol width.
		/// </summary>
		[Browsable(false)]
		public int Width
		{
			get
			{
				int result;
				result = CachedWidth;
				return result;
			}
		}

		/// <summary>
		///   Symbol height.
		/// </summary>
		[Browsable(false)]
		public int Height
		{
			get
			{
				int result;
				result = CachedHeight;
				return result;
			}
		}

		/// <summary>
		///   Symbol center.
		/// </summary>
		[Browsable(false)]
		public DRAROVEL_Point Center
		{
			// Not cached: a new center affects LabelOffset only on the next prepareRotate.
			get
			{
				return CenterPoint;
			}

			set
			{
				CenterPoint = value;
			}
		}

		/// <summary>
		///   True if symbol is automatically centered.
		/// </summary>
		[Browsable(false)]
		public bool AutoCenter
		{
			get
			{
				bool result;
				result = AutoCenterFlag;
				return result;
			}

			// Only stores the flag; nothing in this class reads it for layout.
			set
			{
				setAutoCenter(value);
			}
		}

		/// <summary>
		/// This and the following members hand Delphi TObject-style operations to
		/// Borland.Delphi.TObjectHelper without adding behavior.
		/// </summary>
		public void Free()
		{
			Borland.Delphi.TObjectHelper.Free(this);
		}

		public Borland.Delphi.ComponentClassType ClassType()
		{
			return Borland.Delphi.TObjectHelper.ClassType(this);
		}

		public static String ClassName(ClassReference Self)
		{
			string result = default(string);
			result = Borland.Delphi.TObjectHelper.ClassName(Self);
			return result;
		}

		public static bool ClassNameIs(ClassReference Self, string Name)
		{
			bool result = default(bool);
			result = Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
			return result;
		}

		public static Borland.Delphi.ComponentClassType ClassParent(ClassReference Self)
		{
			Borland.Delphi.ComponentClassType result = default(Borland.Delphi.ComponentClassType);
			result = Borland.Delphi.TObjectHelper.ClassParent(Self);
			return result;
		}

		public static Type ClassInfo(ClassReference Self)
		{
			Type result = default(Type);
			result = Borland.Delphi.TObjectHelper.ClassInfo(Self);
			return result;
		}

		public static bool InheritsFrom(ClassReference Self, Borland.Delphi.ComponentClassType AClass)
		{
			bool result = default(bool);
			result = Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
			return result;
		}

		public static MemberInfo MethodAddress(ClassReference Self, string AName)
		{
			MemberInfo result = default(MemberInfo);
			result = Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
			return result;
		}

		public static string MethodName(ClassReference Self, MemberInfo ACode)
		{
			String result = default(String);
			result = Borland.Delphi.TObjectHelper.MethodName(Self, ACode);
			return result;
		}

		public object FieldAddress(string AName)
		{
			object result = default(object);
			result = Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
			return result;
		}

		public void Dispatch(ref object Message)
		{
			Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
		}

		static DRAROVEL_SymbolAbstract()
		{
			// Forces the GisSymbol unit's class constructor to run before this type is first used.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisSymbol).TypeHandle);
		}

		/// <summary>
		/// Delphi-style class reference holding this type's handle; in this class CreateByName
		/// returns null.
		/// </summary>
		[CLSCompliant(false), System.Runtime.InteropServices.ComVisible(false)]
		public class ClassReference : Borland.Delphi.ComponentClassType
		{
			public static ClassReference Instance;
			public ClassReference()
			{
				FInstanceTypeHandle = typeof(DRAROVEL_SymbolAbstract).TypeHandle;
			}

			public virtual object CreateByName(string _name)
			{
				return default(object);
			}

			static ClassReference()
			{
				// Creates the shared Instance, then makes sure the outer class's static
				// constructor has also run.
				Instance = new ClassReference();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DRAROVEL_SymbolAbstract).TypeHandle);
			}
		}
	}
 
}
