/*
 * Provides a pixel layer that reads JPEG images through a JPEG decoder, along with the class
 * references that register and create it. A layer creates its decoder in its constructor and
 * forwards Alive and Dormant to it. setUp opens the stream or file, validates it, derives the
 * 24-bit line layout, searches for a world file and then runs the base setup. setFileScale stores
 * a power-of-two reduction in Decoder.Scale, and GetRawLine then decodes lines through it.
 * SelfRegisterLayer hands the layer's factory singleton to GisRegistredLayers twice.
 */
#region Constants

#pragma warning disable 219,162,67

using System;
using System.Runtime.CompilerServices;
using Borland.Delphi;
using LorlaRel.NDK.Units;

#endregion

namespace LorlaRel.NDK
{
	#region Unit global class

	/// <summary>
	///   Unit's global class.
	/// </summary>
	[Borland.Delphi.TUnitName("LorlaRel.NDK.GisLayerJPG")]
	public class Unit_GisLayerJPG
	{
		/// <summary>
		///   Unit class internal factory class.
		/// </summary>
		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public class UnitClassRef : Borland.Delphi.ComponentClassType
		{
			/// <summary>
			///   Unit class internal instance.
			/// </summary>
			static public Unit_GisLayerJPG.UnitClassRef
				UnitClassInstance;

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public UnitClassRef()
			{
				// Binds this class reference to Unit_GisLayerJPG, so CreateInstance and the helper
				// queries act on that type.
				this.FInstanceTypeHandle = typeof(Unit_GisLayerJPG).TypeHandle;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			static UnitClassRef()
			{
				// The singleton is assigned before the unit class constructor is forced to run.
				// Unit_GisLayerJPG's own static constructor then triggers the
				// LorlaRel.NDK.Units.GisLayerJPG class constructor.
				Unit_GisLayerJPG.UnitClassRef.UnitClassInstance = new
					Unit_GisLayerJPG.UnitClassRef();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Unit_GisLayerJPG).TypeHandle);
			}

			/// <summary>
			///   Create a new instance of Unit class.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public virtual object CreateInstance()
			{
				// Each call returns a new unit object; the singleton is not reused.
				object result = new Unit_GisLayerJPG();
				return result;
			}
		}

		
		/// <summary>
		///   Self-registration.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[Borland.Delphi.TMethodAttribute(4u)]
		public static void SelfRegisterLayer(Unit_GisLayerJPG.UnitClassRef Self)
		{
			// Both entries register the same LayerClassRef singleton as pixel, local formats. This
			// first entry allows read, write and create, and passes true as the last argument.
			GisRegistredLayers.RegisterLayer(Strings.ResourceStrings.ResolveString(392934), Strings.ResourceStrings.ResolveString(392952), DRAROVEL_LayerJPG.LayerClassRef.LayerClassInstance, Strings.ResourceStrings.ResolveString(393012), DRAROVEL_RegisteredLayerType.gisRegisteredLayerTypePixel, DRAROVEL_RegisteredFormatType.gisRegisteredFormatTypeLocal, DRAROVEL_RegisteredOperations.gisRegisteredOperationTypeRead | DRAROVEL_RegisteredOperations.gisRegisteredOperationTypeWrite | DRAROVEL_RegisteredOperations.gisRegisteredOperationTypeCreate, true);
			// The second entry, under different resource strings, allows read only and passes
			// false.
			GisRegistredLayers.RegisterLayer(Strings.ResourceStrings.ResolveString(393036), Strings.ResourceStrings.ResolveString(393052), DRAROVEL_LayerJPG.LayerClassRef.LayerClassInstance, Strings.ResourceStrings.ResolveString(393106), DRAROVEL_RegisteredLayerType.gisRegisteredLayerTypePixel, DRAROVEL_RegisteredFormatType.gisRegisteredFormatTypeLocal, DRAROVEL_RegisteredOperations.gisRegisteredOperationTypeRead, false);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void Free()
		{
			// This and the members below forward to TObjectHelper, which supplies object behaviour
			// for this unit class.
			Borland.Delphi.TObjectHelper.Free(this);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.ComponentClassType))]
		public Borland.Delphi.ComponentClassType ClassType()
		{
			return Borland.Delphi.TObjectHelper.ClassType(this);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[Borland.Delphi.TMethodAttribute(4u)]
		public static string ClassName(Unit_GisLayerJPG.UnitClassRef
			Self)
		{
			// The class-level helpers take the class reference as Self instead of an instance.
			return Borland.Delphi.TObjectHelper.ClassName(Self);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[Borland.Delphi.TMethodAttribute(4u)]
		public static bool ClassNameIs(Unit_GisLayerJPG.UnitClassRef Self, [System.Runtime.InteropServices.In]
			string Name)
		{
			return Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[Borland.Delphi.TMethodAttribute(4u)]
		[return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.ComponentClassType))]
		public static Borland.Delphi.ComponentClassType ClassParent(Unit_GisLayerJPG.UnitClassRef Self)
		{
			return Borland.Delphi.TObjectHelper.ClassParent(Self);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[Borland.Delphi.TMethodAttribute(4u)]
		public static System.Type ClassInfo(Unit_GisLayerJPG.UnitClassRef
			Self)
		{
			return Borland.Delphi.TObjectHelper.ClassInfo(Self);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[Borland.Delphi.TMethodAttribute(4u)]
		public static bool InheritsFrom(Unit_GisLayerJPG.UnitClassRef
			Self, Borland.Delphi.ComponentClassType AClass)
		{
			return Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[Borland.Delphi.TMethodAttribute(4u)]
		public static System.Reflection.MemberInfo MethodAddress(Unit_GisLayerJPG.UnitClassRef Self, [System.Runtime.InteropServices.In]
			string AName)
		{
			return Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[Borland.Delphi.TMethodAttribute(4u)]
		public static string MethodName(Unit_GisLayerJPG.UnitClassRef Self, System.Reflection.MemberInfo
			ACode)
		{
			return Borland.Delphi.TObjectHelper.MethodName(Self, ACode);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public object FieldAddress([System.Runtime.InteropServices.In]
			string AName)
		{
			return Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void Dispatch(ref object Message)
		{
			Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static Unit_GisLayerJPG()
		{
			// Forces the LorlaRel.NDK.Units.GisLayerJPG class constructor to run before any member
			// of this unit class is used.
			RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisLayerJPG).TypeHandle);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public Unit_GisLayerJPG()
		{
		}
	}

	#endregion


	#region Class DRAROVEL_LayerJPG

	/// <summary>
	///   Displays JPEG images.
	/// </summary>
	[Borland.Delphi.TUnitName("LorlaRel.NDK.GisLayerJPG")]
	public class DRAROVEL_LayerJPG : DRAROVEL_LayerPixel
	{
		#region public

		#region DRAROVEL_LayerJPG() ... Destructor

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public DRAROVEL_LayerJPG()
			: base()
		{
			// The persistent flag is ORed into whatever subtype the base constructor set, so the
			// existing flags are kept.
			FSubType|=DRAROVEL_LayerSubType.gisLayerSubTypePersistent;

			// The decoder lives as long as the layer; doDestroy is where it is released.
			Decoder = new DRAROVEL_JPEGDecoder();
	}

		#endregion DRAROVEL_LayerJPG() ... Destructor

		#region Other public methods

		/// <inheritdoc/>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void Alive()
		{
			// Only the decoder is revived here; no base call is made.
			Decoder.Alive();
		}

		/// <inheritdoc/>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void Dormant()
		{
			// The decoder goes dormant first, then the base layer does.
			Decoder.Dormant();
			base.Dormant();
		}

		#endregion Other public methods

		#endregion public

		#region protected

		#region burnInit

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override void setUp()
		{
			// code holds the decoder's Initialize status so that the outer catch can report it; if
			// a failure happens before Initialize, it is still 0.
			ushort code;

			code = 0;

			try
			{
				if(Stream!=null)
				{
					// The stream is rewound because earlier reads may have moved its position; the
					// file path is used only when no stream is set.
					Stream.Position = 0;
					Decoder.LoadFromStream(Stream);
				}
				else
					Decoder.LoadFromFile(Path);

				// The memory threshold must be set before Initialize, because Initialize is the
				// step that receives the dormant mode.
				Decoder.MemoryThreshold = FMemoryThreshold;
				code=(ushort)Decoder.Initialize(FDormantMode);
				// A nonzero status raises a bad-format error. Because it is raised inside the try,
				// the catch below turns it into a file-read error that carries the same code.
				if (code != 0)
					throw new LorlaRel.NDK.EGIS_Exception(LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_FILEBADFORMAT, Path, code);

				// JPEG is 24bit only
				realBitCount = 24;

				// set file dimensions
				FBitHeight = Decoder.Height();
				// Height and width come from the decoder after a successful Initialize and feed
				// the line-width and size calculations.
				FBitWidth = Decoder.Width();

				// compute new linewidth - 24 bit only
				realLineWidth = (3*(FBitWidth+1))/4*4;
					// Rows are padded to a multiple of four bytes. For width 10: 3*11=33, 33/4=8,
					// 8*4=32 bytes for 30 bytes of pixels; for width 4: 3*5=15, 15/4=3, 3*4=12
					// bytes exactly.
					imageSize=realLineWidth*FBitHeight;

					// Header width, height and image size stay zero; only the plane count and bit
					// depth are filled in.
					bitmapInfo.bmiHeader.biWidth = 0;
					bitmapInfo.bmiHeader.biHeight = 0;
					bitmapInfo.bmiHeader.biPlanes = 1;
					bitmapInfo.bmiHeader.biBitCount = (ushort)realBitCount;
					// Zero is the uncompressed RGB value of the Windows bitmap header.
					bitmapInfo.bmiHeader.biCompression = 0;
					bitmapInfo.bmiHeader.biSizeImage = 0;
					bitmapInfo.bmiHeader.biXPelsPerMeter = 0;
					bitmapInfo.bmiHeader.biYPelsPerMeter = 0;
					bitmapInfo.bmiHeader.biClrUsed = 0;
					bitmapInfo.bmiHeader.biClrImportant = 0;

					if(this.realBitCount==8)
				{
					// we really will store only RGB values
					this.intBitCount = 24;

					// compute new linewidth
					intLineWidth=FBitWidth*3;
						while (intLineWidth%4!=0)
							intLineWidth++;
						bitmapInfo.bmiHeader.biBitCount = (ushort)intBitCount;

					colorsNo=0;
				}
				else
				{
					// The internal layout copies the real one: 24 bits and realLineWidth bytes per
					// row.
					intBitCount = realBitCount;
					intLineWidth = realLineWidth;
				}

				// try to find worldfile
				setWorldFile(Strings.ResourceStrings.ResolveString(393118));

				// try to find *.j2w
				if(GisDefs.GisIsSameExtent(Extent, GisDefs.GisExtent(0.0,0.0,0.0,0.0)))
					setWorldFile(Strings.ResourceStrings.ResolveString(393130));

				// try to find *.wld
				if(GisDefs.GisIsSameExtent(Extent, GisDefs.GisExtent(0.0,0.0,0.0,0.0)))
					setWorldFile(Strings.ResourceStrings.ResolveString(393142));

				// try to find *.jpeg
				if(GisDefs.GisIsSameExtent(Extent, GisDefs.GisExtent(0.0,0.0,0.0,0.0)))
					setWorldFile(Strings.ResourceStrings.ResolveString(393156));

				// standard init
				base.setUp();

				// if not set - use file date
				if (GisDefs.SafeFileExists(Path))
					FAge = GisDefs.GisFileAge(Path);

				// The file description is formatted from width, height and bit count. It is built
				// only after the base setup and the file-age step have succeeded.
				FFileInfo = Borland.Vcl.Units.SysUtils.Format(Strings.ResourceStrings.ResolveString(393168), new System.Object[] {FBitWidth, FBitHeight, realBitCount});
			}
			catch (System.Exception ex)
			{
				// The original exception is stored as the current exception object before being
				// replaced by a file-read error with the path and code.
				Borland.Delphi.Units.System.ExceptionObject = ex;
				throw new LorlaRel.NDK.EGIS_Exception(LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_FILEREAD, Path, code);
			}
		}

		#endregion burnInit

		#region GetRawLine

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override int GetRawLine(ref byte[] _buffer, [System.Runtime.InteropServices.In]
			int _offset, [System.Runtime.InteropServices.In]
			int _linenr, [System.Runtime.InteropServices.In]
			int _start, [System.Runtime.InteropServices.In]
			int _bytes)
		{
			// The decoder works in pixels, so byte offsets and counts are divided by 3. The line
			// number is multiplied by Decoder.Scale: with Scale 4, _linenr 5 and _start 30,
			// decoding starts at source row 20, pixel 10. The decoder's return value is passed
			// back unchanged.
			int result;

			// decode desired line
			result = Decoder.DecodeLine(_buffer, _linenr*Decoder.Scale, _start/3, _bytes/3);

			return result;
		}

		#endregion GetRawLine

		#region setFileScale

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override double setFileScale([System.Runtime.InteropServices.In]
			double _dwidth, [System.Runtime.InteropServices.In]
			double _swidth)
		{
			double step;
			int factor;
			double ratio;

			// find suitable factor 
				factor = 1;
				// If the screen width is zero, the factor stays 1 and no reduction is applied.
				if(_swidth!=0) // avoid division by zero
			{
				ratio = _dwidth/_swidth;
				// A reduction is only chosen when the ratio is strictly between 0 and 1. For any
				// other ratio the factor stays 1.
				if((ratio>0)&&(ratio<1))
				{
					step = 0.5;
					// Each pass halves step and doubles the factor. For ratio 0.2: 0.2<0.5 gives
					// factor 2, 0.2<0.25 gives factor 4, and 0.2<0.125 fails, so the result is
					// 0.25.
					while(ratio<step)
					{
						step = step/2;
						factor = factor<<1;
					}
				}
			}

			// The factor is kept on the decoder so that later GetRawLine calls scale their row
			// numbers by it.
			Decoder.Scale = factor;
			return 1.0/Decoder.Scale;
		}

		#endregion setFileScale

		#region doDestroy

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override void doDestroy()
		{
			// FreeObject takes an object by reference, so the decoder passes through a local. The
			// local is then written back, and Decoder holds whatever FreeObject left in it.
			object decoder = Decoder;
			LorlaRel.NDK.Units.GisDefs.FreeObject(ref decoder);
			Decoder = decoder as DRAROVEL_JPEGDecoder;
			base.doDestroy();
		}

		#endregion doDestroy

		#endregion protected

		#region internal

		/// <summary>
		/// Created by the constructor and shared by setUp, GetRawLine, setFileScale, Alive, Dormant
		/// and doDestroy. Scale on it is the state that links setFileScale to GetRawLine.
		/// </summary>
		internal DRAROVEL_JPEGDecoder
			Decoder;

		#endregion internal

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static DRAROVEL_LayerJPG()
		{
			// Ensures the unit's class constructor has run before any layer type member is used.
			RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisLayerJPG).TypeHandle);
		}


		#region Internal class

		/// <summary>
		///   Class internal factory.
		/// </summary>
		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public class
		LayerClassRef : DRAROVEL_LayerPixel.PixelLayerFactory
		{
			/// <summary>
			///   Internal class instance.
			/// </summary>
			static public DRAROVEL_LayerJPG.LayerClassRef
				LayerClassInstance;

			/// <summary>
			///   Create a new instance of internal class.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override object CreateInstance()
			{
				// Each new layer builds its own decoder in its constructor.
				object result = new DRAROVEL_LayerJPG();
				return result;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public LayerClassRef()
			{
				// Records the layer type this factory creates and links to the pixel-layer factory
				// Instance382 as its parent.
				FInstanceTypeHandle = typeof(DRAROVEL_LayerJPG).TypeHandle;
				FClassParent = DRAROVEL_LayerPixel.PixelLayerFactory.Instance382;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			static LayerClassRef()
			{
				// The singleton exists before the layer class constructor is forced, so the
				// registration can hand out LayerClassInstance.
				DRAROVEL_LayerJPG.LayerClassRef.LayerClassInstance = new DRAROVEL_LayerJPG.LayerClassRef();
			RuntimeHelpers.RunClassConstructor(typeof(DRAROVEL_LayerJPG).TypeHandle);
			}
		}
		#endregion Internal class

	}

	#endregion DRAROVEL_LayerJPG

}
