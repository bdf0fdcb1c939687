/*
 * Turns stored geometry descriptions into shape objects. GisCreateShapeFromGDO reads a numeric
 * type code from a byte blob, builds a point, arc or polygon for that code and lets a per-type
 * reader fill it. GisCreateShapeFromWKT passes text to a temporary point's CreateFromWKT. The
 * private helpers below walk text held in a ShapeRecord, passed by ref, using a cursor: FirstIndex
 * is a 1-based position into Title and SecondIndex is the bound it must stay below. Each helper
 * leaves the cursor past trailing whitespace, so the next helper starts on a significant
 * character.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Threading;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Drawing.Text;

using Borland.Vcl;
using Borland.Delphi;
using LorlaRel.NDK;

namespace LorlaRel.NDK.Units
{
	/// <summary>
	///   Utility routines for operations on shape object.
	/// </summary>
	public sealed partial class GisGeometryFactory
	{
		#region members

		// general functions.

		/// <summary>
		///   Create a new shape with complex data based on GDO object.<br />
		///   This syntax allows to extract variant parameters from array.
		/// </summary>
		/// <param name="_gdo">
		///   Variant GDO object
		/// </param>
		/// <param name="_source">
		///   Source shape
		/// </param>
		/// <param name="_ptr">
		///   GDO base object
		/// </param>
		/// <param name="_mapped">
		///   True if should be registered in layer structure
		/// </param>
		/// <param name="_uid">
		///   Unique ID
		/// </param>
		/// <param name="_layer">
		///   Layer to which shape will belong
		/// </param>
		/// <returns>New shape or null if the shape is empty</returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static DRAROVEL_Shape GisCreateShapeFromGDO( [In] [Borland.Vcl.OleVariant] object _gdo, [In] DRAROVEL_Shape _source, [In] DRAROVEL_Bytes _ptr, [In] bool _mapped, [In] int _uid, [In] DRAROVEL_LayerVector _layer )
		{
			// The record carries all inputs and the parse position. The per-type readers get it by
			// ref, so changes they make to Index or Shape are seen here afterwards.
			App.ShapeRecords.ShapeFileRecord gdoRecord = default;
			gdoRecord.Layer = _layer;
			gdoRecord.Offset = _uid;
			gdoRecord.IsCached = _mapped;
			gdoRecord.Bytes = _ptr;
			gdoRecord.ClippedShape = _source;
			gdoRecord.Shape = null;
			// If _gdo is not a byte array, Data is null.
			gdoRecord.Data = _gdo as byte[];
			gdoRecord.Index = 0;
			// The start position is saved so that it can be restored after the type code has been
			// read.
			int _position_ = gdoRecord.Index;
			try
			{
				gdoRecord.IsDeleted = true;
				gdoRecord.HasLayer = false;
				gdoRecord.IsVisible = false;
				gdoRecord.Flags = 0;
				// ReadRecordType reads the type code and may move Index, so Index is reset on the
				// next line. Each per-type reader then starts from the beginning of the data.
				gdoRecord.Flags = ReadRecordType( ref gdoRecord );
				gdoRecord.Index = _position_;
				// Each code maps to one shape class and one reader. Every new shape gets Z
				// dimension and is locked while the reader fills it, then unlocked.
				switch( gdoRecord.Flags )
				{
					case 65472:
						gdoRecord.Shape = new DRAROVEL_ShapePoint( gdoRecord.ClippedShape, gdoRecord.Bytes, gdoRecord.IsCached, gdoRecord.Offset, gdoRecord.Layer, DRAROVEL_DimensionType.gisDimensionTypeZ ) ;
						( gdoRecord.Shape ).Lock( DRAROVEL_Lock.gisLockInternal ) ;
						ReadPointRecord( ref gdoRecord ) ;
						( gdoRecord.Shape ).Unlock() ;
						break ;
					case 65480:
						gdoRecord.Shape = new DRAROVEL_ShapePoint( gdoRecord.ClippedShape, gdoRecord.Bytes, gdoRecord.IsCached, gdoRecord.Offset, gdoRecord.Layer, DRAROVEL_DimensionType.gisDimensionTypeZ ) ;
						( gdoRecord.Shape ).Lock( DRAROVEL_Lock.gisLockInternal ) ;
						ReadPointRecord( ref gdoRecord ) ;
						( gdoRecord.Shape ).Unlock() ;
						break ;
					case 65481:
						gdoRecord.Shape = new DRAROVEL_ShapePoint( gdoRecord.ClippedShape, gdoRecord.Bytes, gdoRecord.IsCached, gdoRecord.Offset, gdoRecord.Layer, DRAROVEL_DimensionType.gisDimensionTypeZ ) ;
						( gdoRecord.Shape ).Lock( DRAROVEL_Lock.gisLockInternal ) ;
						ReadPointRecord( ref gdoRecord ) ;
						( gdoRecord.Shape ).Unlock() ;
						break ;
					case 65473:
						gdoRecord.Shape = new DRAROVEL_ShapeArc( gdoRecord.ClippedShape, gdoRecord.Bytes, gdoRecord.IsCached, gdoRecord.Offset, gdoRecord.Layer, DRAROVEL_DimensionType.gisDimensionTypeZ ) ;
						( gdoRecord.Shape ).Lock( DRAROVEL_Lock.gisLockInternal ) ;
						ReadLineRecord( ref gdoRecord ) ;
						( gdoRecord.Shape ).Unlock() ;
						break ;
					case 65474:
						gdoRecord.Shape = new DRAROVEL_ShapeArc( gdoRecord.ClippedShape, gdoRecord.Bytes, gdoRecord.IsCached, gdoRecord.Offset, gdoRecord.Layer, DRAROVEL_DimensionType.gisDimensionTypeZ ) ;
						( gdoRecord.Shape ).Lock( DRAROVEL_Lock.gisLockInternal ) ;
						ReadPointsRecord( ref gdoRecord ) ;
						( gdoRecord.Shape ).Unlock() ;
						break ;
					case 65475:
						gdoRecord.Shape = new DRAROVEL_ShapePolygon( gdoRecord.ClippedShape, gdoRecord.Bytes, gdoRecord.IsCached, gdoRecord.Offset, gdoRecord.Layer, DRAROVEL_DimensionType.gisDimensionTypeZ ) ;
						( gdoRecord.Shape ).Lock( DRAROVEL_Lock.gisLockInternal ) ;
						ReadAddedPointsRecord( ref gdoRecord ) ;
						( gdoRecord.Shape ).Unlock() ;
						break ;
					case 65477:
						gdoRecord.Shape = new DRAROVEL_ShapePolygon( gdoRecord.ClippedShape, gdoRecord.Bytes, gdoRecord.IsCached, gdoRecord.Offset, gdoRecord.Layer, DRAROVEL_DimensionType.gisDimensionTypeZ ) ;
						( gdoRecord.Shape ).Lock( DRAROVEL_Lock.gisLockInternal ) ;
						ReadPairRecord( ref gdoRecord ) ;
						( gdoRecord.Shape ).Unlock() ;
						break ;
					// This code creates no shape here. ReadFlaggedPartsRecord is left to set
					// Shape, so Shape may still be null and is unlocked only if it was set.
					case 65478: {
						gdoRecord.IsVisible = true ;
						ReadFlaggedPartsRecord( ref gdoRecord ) ;
						if( gdoRecord.Shape != null )
							( gdoRecord.Shape ).Unlock() ;
						} ;
						break ;
					case 65479:
						gdoRecord.Shape = new DRAROVEL_ShapePolygon( gdoRecord.ClippedShape, gdoRecord.Bytes, gdoRecord.IsCached, gdoRecord.Offset, gdoRecord.Layer, DRAROVEL_DimensionType.gisDimensionTypeZ ) ;
						( gdoRecord.Shape ).Lock( DRAROVEL_Lock.gisLockInternal ) ;
						ReadRectangleRecord( ref gdoRecord ) ;
						( gdoRecord.Shape ).Unlock() ;
						break ;
					case 65482:
						gdoRecord.Shape = new DRAROVEL_ShapeArc( gdoRecord.ClippedShape, gdoRecord.Bytes, gdoRecord.IsCached, gdoRecord.Offset, gdoRecord.Layer, DRAROVEL_DimensionType.gisDimensionTypeZ ) ;
						( gdoRecord.Shape ).Lock( DRAROVEL_Lock.gisLockExtent ) ;
						ReadArcRecord( ref gdoRecord ) ;
						( gdoRecord.Shape ).Unlock() ;
						break ;
					case 65483:
						gdoRecord.Shape = new DRAROVEL_ShapeArc( gdoRecord.ClippedShape, gdoRecord.Bytes, gdoRecord.IsCached, gdoRecord.Offset, gdoRecord.Layer, DRAROVEL_DimensionType.gisDimensionTypeZ ) ;
						( gdoRecord.Shape ).Lock( DRAROVEL_Lock.gisLockInternal ) ;
						ReadPartsRecord( ref gdoRecord ) ;
						( gdoRecord.Shape ).Unlock() ;
						break ;
					case 65484:
						gdoRecord.Shape = new DRAROVEL_ShapePolygon( gdoRecord.ClippedShape, gdoRecord.Bytes, gdoRecord.IsCached, gdoRecord.Offset, gdoRecord.Layer, DRAROVEL_DimensionType.gisDimensionTypeZ ) ;
						( gdoRecord.Shape ).Lock( DRAROVEL_Lock.gisLockInternal ) ;
						ReadAddedPartsRecord( ref gdoRecord ) ;
						( gdoRecord.Shape ).Unlock() ;
						break ;
					default:
						// Any code not listed raises an unsupported-GDO error that carries the
						// code. No shape is returned in that case.
						throw new EGIS_Exception( GisResource.GIS_RS_ERR_UNSUPPORTEDGDO, "", gdoRecord.Flags );
				}
				// A shape that the reader left empty is released rather than returned.
				if( ( gdoRecord.Shape != null ) && ( gdoRecord.Shape ).IsEmpty )
				{
					// remove the shape
					object tmpObject = ( gdoRecord.Shape );
					// FreeObject takes the reference by ref. Whatever it leaves in the variable is
					// cast back into the record and returned.
					GisDefs.FreeObject( ref tmpObject ) ;
					gdoRecord.Shape = tmpObject as DRAROVEL_Shape;
				}
			}
			finally
			{
			}
			return gdoRecord.Shape;
		}

		/// <summary>
		///   Create a new shape with base on a simplified description of shape
		///   geometry (WKT type).
		/// </summary>
		/// <param name="_wkt">
		///   Well Known Text geometry description
		/// </param>
		/// <returns>New shape or null in case of an error</returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static DRAROVEL_Shape GisCreateShapeFromWKT( [In] string _wkt )
		{
			DRAROVEL_Shape result;
			// This point is only a vehicle for calling CreateFromWKT. It belongs to no layer and
			// has no data, and the finally block frees it whether parsing succeeds or fails.
			DRAROVEL_ShapePoint tmpObj = new DRAROVEL_ShapePoint( null, null, false, 0, null ) ;
			try
			{
				result = tmpObj.CreateFromWKT( _wkt ) ;
			}
			catch( Exception exception )
			{
				// Any exception is published as the Delphi runtime's current exception object,
				// then cleared. The method returns null instead of throwing.
				object TObj_ = exception;
				Borland.Delphi.Units.System.ExceptionObject = TObj_;
				result = default;
				Borland.Delphi.Units.System.ExceptionObject = null;
			}
			finally
			{
				object tmpObject = ( tmpObj ) ;
				GisDefs.FreeObject( ref tmpObject ) ;
				tmpObj = tmpObject as DRAROVEL_ShapePoint;
			}
			return result;
		}
		#endregion members

		#region privates

		/// <summary>
		/// Advances FirstIndex past tab, LF, CR and space characters. It stops on the first other
		/// character or when FirstIndex reaches SecondIndex, so the character at SecondIndex itself
		/// is never read.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SkipWhitespace( [In] ref ShapeRecords.ShapeRecord a )
		{
			if (a.FirstIndex < a.SecondIndex)
			{
				do
				{
					// Title is indexed as 1-based, so position 1 is Title[0].
					char c = a.Title[a.FirstIndex - 1];
					if (c != '\t' && c != '\n' && c != '\r' && c != ' ')
					{
						break;
					}
					a.FirstIndex = a.FirstIndex + 1;
				}
				while (a.FirstIndex < a.SecondIndex);
			}
		}

		/// <summary>
		/// Collects upper-cased characters into Description until whitespace or '('. For example,
		/// "point (1 2)" read from position 1 gives "POINT", and the cursor ends on '(' at position
		/// 7 once the space is skipped.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ReadKeyword( [In] ref ShapeRecords.ShapeRecord a )
		{
			SkipWhitespace( ref a ) ;
			a.Description = "";
			if (a.FirstIndex < a.SecondIndex)
			{
				do
				{
					char current = a.Title[a.FirstIndex - 1];
					char c = current;
					if (c != '\t' && c != '\n' && c != '\r' && c != ' ' && c != '(')
					{
						string upper;
						// A non-empty one-character string is upper-cased. Otherwise nothing is
						// appended.
						if (Borland.Delphi.Units.System.CompareStrings(Borland.Delphi.Units.System.CharToString(current), null) != 0)
						{
							upper = Borland.Delphi.Units.System.CharToString(current).ToUpper();
						}
						else
						{
							upper = "";
						}
						a.Description = a.Description + upper;
						a.FirstIndex = a.FirstIndex + 1;
					}
					else
					{
						break;
					}
				}
				while (a.FirstIndex < a.SecondIndex);
			}
			SkipWhitespace(ref a ) ;
		}

		/// <summary>
		/// The cursor must be on '(' when this is called. If it is not, Abort raises the VCL
		/// silent-abort exception and ends the whole parse.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ExpectOpenParen( [In] ref ShapeRecords.ShapeRecord a )
		{
			if (a.Title[a.FirstIndex - 1] != '(')
			{
				Borland.Vcl.Units.SysUtils.Abort();
			}
			a.FirstIndex = a.FirstIndex + 1;
			SkipWhitespace(ref a ) ;
		}

		/// <summary>
		/// A number token runs until whitespace, ')' or ','. The separator itself is not consumed.
		/// For example, "1.5 2)" yields 1.5 and leaves the cursor on '2'.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double ReadNumber( [In] ref ShapeRecords.ShapeRecord a )
		{
			string token = "";
			if (a.FirstIndex < a.SecondIndex)
			{
				do
				{
					char current = a.Title[a.FirstIndex - 1];
					char c = current;
					if (c != '\t' && c != '\n' && c != '\r' && c != ' ' && c != ')' && c != ',')
					{
						token += Borland.Delphi.Units.System.CharToString(current);
						a.FirstIndex = a.FirstIndex + 1;
					}
					else
					{
						break;
					}
				}
				while (a.FirstIndex < a.SecondIndex);
			}
			// DotStrToFloat converts the collected token. An empty token is passed to it
			// unchanged.
			var result = GisDefs.DotStrToFloat(token);
			SkipWhitespace(ref a ) ;
			return result;
		}

		/// <summary>
		/// Reads x and y, then the extra ordinates the shape's dimension calls for, in the order z
		/// and then m. The text must hold exactly that many numbers per point, or later numbers
		/// shift into the wrong ordinate.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ReadPoint( [In] ref ShapeRecords.ShapeRecord a, [In] DRAROVEL_Shape b )
		{
			double x = ReadNumber( ref a ) ;
			double y = ReadNumber( ref a ) ;
			DRAROVEL_DimensionType dimension = b.Dimension;
			switch (dimension)
			{
				case DRAROVEL_DimensionType.gisDimensionTypeZ:
				{
					var z = ReadNumber( ref a ) ;
					b.AddPointUnconditional3D(GisDefs.GisPoint3D(x, y, z));
					break;
				}
				// An M-only point gets z = 0 so that it can be stored as a 3D point.
				case DRAROVEL_DimensionType.gisDimensionTypeM:
				{
					var m = ReadNumber( ref a ) ;
					b.AddPointUnconditional3D(GisDefs.GisPoint3D(x, y, 0, m));
					break;
				}
				case DRAROVEL_DimensionType.gisDimensionTypeZM:
				{
					var z = ReadNumber( ref a ) ;
					var m = ReadNumber( ref a ) ;
					b.AddPointUnconditional3D(GisDefs.GisPoint3D(x, y, z, m));
					break;
				}
				// Dimensions below Z add a plain 2D point. Any other unlisted dimension consumes x
				// and y but adds no point.
				default:
					if (dimension < DRAROVEL_DimensionType.gisDimensionTypeZ)
					{
						b.AddPointUnconditional(GisDefs.GisPoint(x, y));
					}
					break;
			}
		}

		/// <summary>
		/// Parses "(p1, p2, ...)" into one new part of the shape. For example, "(1 2, 3 4)" on a 2D
		/// shape adds one part with points (1,2) and (3,4).
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ReadPart( [In] ref ShapeRecords.ShapeRecord a, [In] DRAROVEL_Shape b )
		{
			bool flag = true;
			ExpectOpenParen( ref a ) ;
			if (a.FirstIndex < a.SecondIndex)
			{
				do
				{
					// The part is created before the first point only. If the text ends right
					// after '(', no part is added.
					if (flag)
					{
						b.AddPart();
						flag = false;
					}
					ReadPoint( ref a, b ) ;
					// After each point, ')' closes the part and is consumed.
					if (a.Title[a.FirstIndex - 1] == ')')
					{
						a.FirstIndex = a.FirstIndex + 1;
						SkipWhitespace( ref a ) ;
						break;
					}
					// Any other character, normally ',', is consumed as a separator without being
					// checked.
					a.FirstIndex = a.FirstIndex + 1;
					SkipWhitespace( ref a ) ;
				}
				while (a.FirstIndex < a.SecondIndex);
			}
		}

		/// <summary>
		/// Parses "(part, part, ...)", calling ReadPart for each part. After each part, ')' ends
		/// the list and any other character is skipped as a separator.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ReadParts( [In] ref ShapeRecords.ShapeRecord a, [In] DRAROVEL_Shape b )
		{
			ExpectOpenParen( ref a ) ;
			if (a.FirstIndex < a.SecondIndex)
			{
				do
				{
					ReadPart(ref a, b);
					if (a.Title[a.FirstIndex - 1] == ')')
					{
						a.FirstIndex = a.FirstIndex + 1;
						SkipWhitespace( ref a ) ;
						break;
					}
					a.FirstIndex = a.FirstIndex + 1;
					SkipWhitespace( ref a ) ;
				}
				while (a.FirstIndex < a.SecondIndex);
			}
		}

		/// <summary>
		/// Adds one more level of nesting: "((part, ...), (part, ...))". For example, "(((0 0, 1
		/// 1)), ((2 2, 3 3)))" adds two parts to the same shape, one from each inner group.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ReadGeometryBody( [In] ref ShapeRecords.ShapeRecord a, [In] DRAROVEL_Shape b )
		{
			ExpectOpenParen( ref a ) ;
			if (a.FirstIndex < a.SecondIndex)
			{
				do
				{
					ReadParts(ref a, b);
					if (a.Title[a.FirstIndex - 1] == ')')
					{
						a.FirstIndex = a.FirstIndex + 1;
						SkipWhitespace( ref a ) ;
						break;
					}
					a.FirstIndex = a.FirstIndex + 1;
					SkipWhitespace( ref a ) ;
				}
				while (a.FirstIndex < a.SecondIndex);
			}
		}
		#endregion privates
	}
}
