/*
 * Implements a vector layer over SDO geometry tables, with all SQL work done through a native
 * client library loaded at runtime. initializeSDO must run first: it loads the library and binds
 * its entry points through LoadOciLibrary, rejects library versions below 1.4 and creates
 * connectionHandle, which nearly every later call hands to the static wrappers in
 * GisLayerSqlSdoOci. Reading starts in sqlPrepareDynaset, which builds a query per cursor from
 * resource-string templates with optional extent and shape filters. parseSDOGeometry then walks
 * the current row's element triplets and ordinates into a shape owned by the cursor, turning arc
 * and circle elements into stroked arcs through a circle fitted to three points. Writing goes
 * through macroBuildTable, macroInsertShape and macroTableAlter, which build column definitions
 * and parameter lists and retry with shortened, numbered names when defining a column throws;
 * Dispose disconnects and finalizes the handle before it unloads the library.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace LorlaRel.NDK
{

	/// <summary>
	///   Layers for Oracle SDO
	/// </summary>
	[global::Borland.Delphi.TUnitName("LorlaRel.NDK.GisLayerSqlSdoOci")]
	public class DRAROVEL_LayerSqlSdoOci : LorlaRel.NDK.DRAROVEL_LayerSqlSdoAbstract
	{
		/// <summary>
		/// Module handle of the loaded native library. IntPtr.Zero means nothing is loaded; the
		/// constructor sets that value and UnloadOciLibrary checks it before freeing.
		/// </summary>
		internal IntPtr libraryHandle;
		/// <summary>
		/// Connection handle created by initializeSDO and passed as the first argument to nearly
		/// every native wrapper. It is IntPtr.Zero before initialization and after Dispose, and
		/// Dispose only disconnects and finalizes when it is non-zero.
		/// </summary>
		internal IntPtr connectionHandle;
		protected internal LorlaRel.NDK.DRAROVEL_Shape currShape;

		/// <summary>
		/// Loads the native library and resolves 49 entry points into static fields of
		/// GisLayerSqlSdoOci, so the bindings are shared by every instance and each successful load
		/// overwrites them. Returns false without binding anything when the library handle comes
		/// back zero. A missing entry point makes BindProcAddress abort, which skips the remaining
		/// bindings and surfaces as an EGIS_Exception from the catch below.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal bool LoadOciLibrary()
		{
			bool result = default;
			try
			{
				this.libraryHandle =
					LorlaRel.NDK.Units.GisDefs.LoadLibraryWithinHinstance(
						global::Strings.ResourceStrings.ResolveString(563490));
				// A zero handle means the load failed; the method then returns false, and
				// initializeSDO turns that into an abort.
				result = this.libraryHandle != IntPtr.Zero;
				if (result)
				{
					// The bindings run in this order and each one must succeed, so the first
					// unresolved name leaves every later field unbound.
					BindProcAddress( this,
						ref LorlaRel.NDK.Units.GisLayerSqlSdoOci.LibraryHandle01,
						global::Strings.ResourceStrings.ResolveString(563518));
					BindProcAddress( this,
						ref LorlaRel.NDK.Units.GisLayerSqlSdoOci.LibraryHandle02,
						global::Strings.ResourceStrings.ResolveString(563544));
					BindProcAddress( this,
						ref LorlaRel.NDK.Units.GisLayerSqlSdoOci.LibraryHandle03,
						global::Strings.ResourceStrings.ResolveString(563570));
					BindProcAddress( this,
						ref LorlaRel.NDK.Units.GisLayerSqlSdoOci.LibraryHandle04,
						global::Strings.ResourceStrings.ResolveString(563592));
					BindProcAddress( this,
						ref LorlaRel.NDK.Units.GisLayerSqlSdoOci.LibraryHandle05,
						global::Strings.ResourceStrings.ResolveString(563628));
					BindProcAddress( this,
						ref LorlaRel.NDK.Units.GisLayerSqlSdoOci.LibraryHandle06,
						global::Strings.ResourceStrings.ResolveString(563654));
					BindProcAddress( this,
						ref LorlaRel.NDK.Units.GisLayerSqlSdoOci.LibraryHandle07,
						global::Strings.ResourceStrings.ResolveString(563686));
					BindProcAddress( this,
						ref LorlaRel.NDK.Units.GisLayerSqlSdoOci.LibraryHandle08,
						global::Strings.ResourceStrings.ResolveString(563706));
					BindProcAddress( this,
						ref LorlaRel.NDK.Units.GisLayerSqlSdoOci.LibraryHandle09,
						global::Strings.ResourceStrings.ResolveString(563750));
					BindProcAddress( this,
						ref LorlaRel.NDK.Units.GisLayerSqlSdoOci.LibraryHandle10,
						global::Strings.ResourceStrings.ResolveString(563792));
					BindProcAddress( this,
						ref LorlaRel.NDK.Units.GisLayerSqlSdoOci.LibraryHandle11,
						global::Strings.ResourceStrings.ResolveString(563824));
					BindProcAddress( this,
						ref LorlaRel.NDK.Units.GisLayerSqlSdoOci.LibraryHandle12,
						global::Strings.ResourceStrings.ResolveString(563872));
					BindProcAddress( this,
						ref LorlaRel.NDK.Units.GisLayerSqlSdoOci.LibraryHandle13,
						global::Strings.ResourceStrings.ResolveString(563906));
					BindProcAddress( this,
						ref LorlaRel.NDK.Units.GisLayerSqlSdoOci.LibraryHandle14,
						global::Strings.ResourceStrings.ResolveString(563942));
					BindProcAddress( this,
						ref LorlaRel.NDK.Units.GisLayerSqlSdoOci.LibraryHandle15,
						global::Strings.ResourceStrings.ResolveString(563968));
					BindProcAddress( this,
						ref LorlaRel.NDK.Units.GisLayerSqlSdoOci.LibraryHandle16,
						global::Strings.ResourceStrings.ResolveString(563998));
					BindProcAddress( this,
						ref LorlaRel.NDK.Units.GisLayerSqlSdoOci.LibraryHandle17,
						global::Strings.ResourceStrings.ResolveString(564034));
					BindProcAddress( this,
						ref LorlaRel.NDK.Units.GisLayerSqlSdoOci.LibraryHandle18,
						global::Strings.ResourceStrings.ResolveString(564070));
					BindProcAddress( this,
						ref LorlaRel.NDK.Units.GisLayerSqlSdoOci.LibraryHandle19,
						global::Strings.ResourceStrings.ResolveString(564106));
					BindProcAddress( this,
						ref LorlaRel.NDK.Units.GisLayerSqlSdoOci.LibraryHandle20,
						global::Strings.ResourceStrings.ResolveString(564146));
					BindProcAddress( this,
						ref LorlaRel.NDK.Units.GisLayerSqlSdoOci.LibraryHandle21,
						global::Strings.ResourceStrings.ResolveString(564168));
					BindProcAddress( this,
						ref LorlaRel.NDK.Units.GisLayerSqlSdoOci.LibraryHandle22,
						global::Strings.ResourceStrings.ResolveString(564212));
					BindProcAddress( this,
						ref LorlaRel.NDK.Units.GisLayerSqlSdoOci.LibraryHandle23,
						global::Strings.ResourceStrings.ResolveString(564264));
					BindProcAddress( this,
						ref LorlaRel.NDK.Units.GisLayerSqlSdoOci.LibraryHandle24,
						global::Strings.ResourceStrings.ResolveString(564304));
					BindProcAddress( this,
						ref LorlaRel.NDK.Units.GisLayerSqlSdoOci.LibraryHandle25,
						global::Strings.ResourceStrings.ResolveString(564340));
					BindProcAddress( this,
						ref LorlaRel.NDK.Units.GisLayerSqlSdoOci.LibraryHandle26,
						global::Strings.ResourceStrings.ResolveString(564378));
					BindProcAddress( this,
						ref LorlaRel.NDK.Units.GisLayerSqlSdoOci.LibraryHandle27,
						global::Strings.ResourceStrings.ResolveString(564412));
					BindProcAddress( this,
						ref LorlaRel.NDK.Units.GisLayerSqlSdoOci.LibraryHandle28,
						global::Strings.ResourceStrings.ResolveString(564448));
					BindProcAddress( this,
						ref LorlaRel.NDK.Units.GisLayerSqlSdoOci.LibraryHandle29,
						global::Strings.ResourceStrings.ResolveString(564500));
					BindProcAddress( this,
						ref LorlaRel.NDK.Units.GisLayerSqlSdoOci.LibraryHandle30,
						global::Strings.ResourceStrings.ResolveString(564552));
					BindProcAddress( this,
						ref LorlaRel.NDK.Units.GisLayerSqlSdoOci.LibraryHandle31,
						global::Strings.ResourceStrings.ResolveString(564606));
					BindProcAddress( this,
						ref LorlaRel.NDK.Units.GisLayerSqlSdoOci.LibraryHandle32,
						global::Strings.ResourceStrings.ResolveString(564658));
					BindProcAddress( this,
						ref LorlaRel.NDK.Units.GisLayerSqlSdoOci.LibraryHandle33,
						global::Strings.ResourceStrings.ResolveString(564712));
					BindProcAddress( this,
						ref LorlaRel.NDK.Units.GisLayerSqlSdoOci.LibraryHandle34,
						global::Strings.ResourceStrings.ResolveString(564750));
					BindProcAddress( this,
						ref LorlaRel.NDK.Units.GisLayerSqlSdoOci.LibraryHandle35,
						global::Strings.ResourceStrings.ResolveString(564798));
					BindProcAddress( this,
						ref LorlaRel.NDK.Units.GisLayerSqlSdoOci.LibraryHandle36,
						global::Strings.ResourceStrings.ResolveString(564848));
					BindProcAddress( this,
						ref LorlaRel.NDK.Units.GisLayerSqlSdoOci.LibraryHandle37,
						global::Strings.ResourceStrings.ResolveString(564898));
					BindProcAddress( this,
						ref LorlaRel.NDK.Units.GisLayerSqlSdoOci.LibraryHandle38,
						global::Strings.ResourceStrings.ResolveString(564944));
					BindProcAddress( this,
						ref LorlaRel.NDK.Units.GisLayerSqlSdoOci.LibraryHandle39,
						global::Strings.ResourceStrings.ResolveString(564992));
					BindProcAddress( this,
						ref LorlaRel.NDK.Units.GisLayerSqlSdoOci.LibraryHandle40,
						global::Strings.ResourceStrings.ResolveString(565048));
					BindProcAddress( this,
						ref LorlaRel.NDK.Units.GisLayerSqlSdoOci.LibraryHandle41,
						global::Strings.ResourceStrings.ResolveString(565092));
					BindProcAddress( this,
						ref LorlaRel.NDK.Units.GisLayerSqlSdoOci.LibraryHandle42,
						global::Strings.ResourceStrings.ResolveString(565130));
					BindProcAddress( this,
						ref LorlaRel.NDK.Units.GisLayerSqlSdoOci.LibraryHandle43,
						global::Strings.ResourceStrings.ResolveString(565174));
					BindProcAddress( this,
						ref LorlaRel.NDK.Units.GisLayerSqlSdoOci.LibraryHandle44,
						global::Strings.ResourceStrings.ResolveString(565212));
					BindProcAddress( this,
						ref LorlaRel.NDK.Units.GisLayerSqlSdoOci.LibraryHandle45,
						global::Strings.ResourceStrings.ResolveString(565256));
					BindProcAddress( this,
						ref LorlaRel.NDK.Units.GisLayerSqlSdoOci.LibraryHandle46,
						global::Strings.ResourceStrings.ResolveString(565286));
					BindProcAddress( this,
						ref LorlaRel.NDK.Units.GisLayerSqlSdoOci.LibraryHandle47,
						global::Strings.ResourceStrings.ResolveString(565326));
					BindProcAddress( this,
						ref LorlaRel.NDK.Units.GisLayerSqlSdoOci.LibraryHandle48,
						global::Strings.ResourceStrings.ResolveString(565364));
					BindProcAddress( this,
						ref LorlaRel.NDK.Units.GisLayerSqlSdoOci.LibraryHandle49,
						global::Strings.ResourceStrings.ResolveString(565400));
				}
			}
			catch (Exception obj)
			{
				// Any failure, including the abort from BindProcAddress, is rethrown as a
				// file-read EGIS_Exception. libraryHandle may already be set at that point and is
				// only released by UnloadOciLibrary.
				object obj2 = obj;
				global::Borland.Delphi.Units.System.ExceptionObject = obj2;
				throw new LorlaRel.NDK.EGIS_Exception(LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_FILEREAD,
					global::Strings.ResourceStrings.ResolveString(565438), 0);
			}
			return result;
		}

		/// <summary>
		/// Frees the module once and zeroes the handle, so repeated calls do nothing. The static
		/// entry-point fields keep their values.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void UnloadOciLibrary()
		{
			if (this.libraryHandle != IntPtr.Zero)
			{
				global::Interop.NativeMethods.FreeLibrary( this.libraryHandle );
				this.libraryHandle = IntPtr.Zero;
			}
		}

		/// <summary>
		/// Returns the shape uid for the cursor's current row. With FReadAttributes set, the value
		/// comes from the native SqlRecNo for that cursor; otherwise it is the IndexColumn value of
		/// the current row, converted to long and then narrowed to int.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal int ReadShapeUid( [In] int a )
		{
			int result;
			if (this.FReadAttributes)
			{
				result = this.ReadIntFromHandle( a );
			}
			else
			{
				long num = global::Borland.Vcl.OleVariantHelper.op_Implicit(
					this.sqlGetDynasetFieldVal( this.IndexColumn, a ) );
				// The narrowing keeps only the low 32 bits, so a column value of 4294967297
				// becomes 1.
				result = (int)num;
			}
			return result;
		}

		/// <summary>
		/// Reads the native SqlRecNo for the given cursor on this connection.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal int ReadIntFromHandle( [In] int a )
		{
			return LorlaRel.NDK.Units.GisLayerSqlSdoOci.SqlRecNo(
					this.connectionHandle, a );
		}

		/// <summary>
		/// Moves the given cursor to its first row. sqlPrepareDynaset and sqlFetchRecord call this
		/// right after executing, so a row is current before any field is read.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void FetchCursorRow( [In] int a )
		{
			LorlaRel.NDK.Units.GisLayerSqlSdoOci.SqlDynasetMoveFirst(
				this.connectionHandle, a );
		}

		/// <summary>
		/// Converts the current row's element list into parts and vertices of the given shape. The
		/// element info is walked three items per step. For each triplet, the start ordinate is the
		/// previous step's end, and the type and interpretation are read at num5+1 and num5+2. The
		/// end is index num5+3 minus one while another triplet follows, or the ordinate count for
		/// the last one. Each run and the per-vertex stride then go to ProcessElementInfo.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void ReadSdoElements( [In] LorlaRel.NDK.DRAROVEL_Shape a )
		{
			int num =
				LorlaRel.NDK.Units.GisLayerSqlSdoOci.MacroGetSdoElemInfoSize(
					this.connectionHandle );
			int num2 =
				LorlaRel.NDK.Units.GisLayerSqlSdoOci.MacroGetSdoOrdinatesSize(
					this.connectionHandle );
			int num3 =
				LorlaRel.NDK.Units.GisLayerSqlSdoOci.MacroGetSdoGtype(
					this.connectionHandle );
			// Ordinates per vertex, taken from the thousands digit of the type value and never
			// below 2. For example, 2003 gives 2, 3002 gives 3 and 3 gives max(2, 0) = 2.
			int num4 = Math.Max( 2, num3 / 1000 );
			// Set when the last three digits of the type value are 4 or more; for example, 2007
			// gives 7 and sets it. While set, every later element opens a new part once the shape
			// has points.
			bool flag = num3 % 1000 >= 4;
			bool flag2 = false;
			int num5 = 0;
			int num6 = 0;
			if (num5 < num)
			{
				do
				{
					// Start ordinate of this element, which is where the previous element ended;
					// it is 0 for the first.
					int num7 = num6;
					int num8 =
						LorlaRel.NDK.Units.GisLayerSqlSdoOci.MacroGetSdoElemInfoItem(
							this.connectionHandle, num5 + 1 );
					// Once an element with type value 4 is seen, the flag stays set for every
					// later element of this geometry.
					if (num8 == 4)
					{
						flag2 = true;
					}
					int etype =
						LorlaRel.NDK.Units.GisLayerSqlSdoOci.MacroGetSdoElemInfoItem(
							this.connectionHandle, num5 + 2 );
					// Example: with 9 items and 20 ordinates, the triplet at 0 ends at item 3
					// minus one, the triplet at 3 ends at item 6 minus one, and the triplet at 6
					// runs to 20.
					if (num5 < num - 3)
					{
						num6 =
							LorlaRel.NDK.Units.GisLayerSqlSdoOci.MacroGetSdoElemInfoItem(
								this.connectionHandle, num5 + 3 ) - 1;
					}
					else
					{
						num6 = num2;
					}
					if (num8 != 0)
					{
						// Type values ending in 3 or 5, or any element when the wide-type flag is
						// set, open a new part. This never happens for the first triplet or while
						// the shape is still empty, so the first element always fills the part
						// that parseSDOGeometry already added.
						if (num8 % 1000 == 3 || num8 % 1000 == 5 || flag)
						{
							if (num5 > 0 && !a.IsEmpty)
							{
								a.AddPart();
							}
						}
						// Ordinate count of this element. After a type-4 element has been seen,
						// any element not starting at 0 is extended by one vertex when start plus
						// count stays below the total. For example, start 6, count 6 and stride 2
						// becomes 8 ordinates if 12 is below the total.
						int num9 = num6 - num7;
						if (num7 > 0 & flag2 && num9 + num7 < num2)
						{
							num9 += num4;
						}
						this.ProcessElementInfo(
							a, num4, num8, etype, num7, num9 );
					}
					else
					{
						// A zero type value is read as a plain line run, that is type 2 with
						// interpretation 1, over the same ordinates.
						if (num8 % 1000 == 3 || num8 % 1000 == 5 || flag)
						{
							if (num5 > 0 && !a.IsEmpty)
							{
								a.AddPart();
							}
						}
						int num10 = num6 - num7;
						this.ProcessElementInfo(
							a, num4, 2, 1, num7, num10 );
					}
					num5 += 3;
				}
				while (num5 < num );
			}
		}

		/// <summary>
		/// Packs an element's run into a ShapeCountRecord and dispatches on type and
		/// interpretation. Index holds the ordinate count h, Total the start ordinate f and Count
		/// the ordinates per vertex b. Type 1 adds points. Type 2 takes interpretation 1 as a line
		/// and 2 as an arc string. Any type whose last three digits are 3 also accepts 3 as a
		/// rectangle and 4 as a circle. Any other combination adds nothing.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void ProcessElementInfo( [In] LorlaRel.NDK.DRAROVEL_Shape a, [In] int b,
			[In] int c, [In] int e, [In] int f, [In] int h )
		{
			global::ShapeCounts.ShapeCountRecord record = default;
			record.Index = h;
			record.Total = f;
			record.Count = b;
			record.Shape = a;
			if (c == 1)
			{
				AddPointElements( this, ref record );
			}
			else if (c == 2)
			{
				switch (e)
				{
				case 1:
					AddLineElements( this, ref record );
					break;
				case 2:
					AddArcString( this, ref record );
					break;
				}
			}
			else if (c % 1000 == 3)
			{
				switch (e)
				{
				case 1:
					AddLineElements( this, ref record );
					break;
				case 2:
					AddArcString( this, ref record );
					break;
				case 3:
					AddRectangle( this, ref record );
					break;
				case 4:
					AddCircle( this, ref record );
					break;
				}
			}
		}

		/// <summary>
		/// Adds one vertex starting at ordinate b. With c equal to 2 it reads b and b+1 as a 2D
		/// point; any other c reads b, b+1 and b+2 as a 3D point, so a stride of 4 still takes only
		/// three ordinates.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void AddOrdinatePoints( [In] LorlaRel.NDK.DRAROVEL_Shape a,
			[In] int b, [In] int c )
		{
			if (c == 2)
			{
				a.AddPoint( LorlaRel.NDK.Units.GisDefs.GisPoint(
								LorlaRel.NDK.Units.GisLayerSqlSdoOci.MacroGetSdoOrdinatesItem(
									this.connectionHandle, b ),
								LorlaRel.NDK.Units.GisLayerSqlSdoOci.MacroGetSdoOrdinatesItem(
									this.connectionHandle, b + 1 ) ) );
			}
			else
			{
				a.AddPoint3D( LorlaRel.NDK.Units.GisDefs.GisPoint3D(
								 LorlaRel.NDK.Units.GisLayerSqlSdoOci.MacroGetSdoOrdinatesItem(
									 this.connectionHandle, b ),
								 LorlaRel.NDK.Units.GisLayerSqlSdoOci.MacroGetSdoOrdinatesItem(
									 this.connectionHandle, b + 1 ),
								 LorlaRel.NDK.Units.GisLayerSqlSdoOci.MacroGetSdoOrdinatesItem(
									 this.connectionHandle, b + 2 ) ) );
			}
		}

		/// <summary>
		/// Translates a relation name through 14 fixed pairs of resource strings, comparing with
		/// CompareStrings, and returns the input unchanged when no pair matches. sqlPrepareDynaset
		/// only builds its shape-relation query when the returned text is non-empty.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal string MapIndexParam( [In] string a )
		{
			string result;
			if (global::Borland.Delphi.Units.System.CompareStrings( a,
				global::Strings.ResourceStrings.ResolveString(565466) ) == 0)
			{
				result = global::Strings.ResourceStrings.ResolveString(565486);
			}
			else if (global::Borland.Delphi.Units.System.CompareStrings( a,
				global::Strings.ResourceStrings.ResolveString(565500) ) == 0)
			{
				result = global::Strings.ResourceStrings.ResolveString(565514);
			}
			else if (global::Borland.Delphi.Units.System.CompareStrings( a,
				global::Strings.ResourceStrings.ResolveString(565534) ) == 0)
			{
				result = global::Strings.ResourceStrings.ResolveString(565540);
			}
			else if (global::Borland.Delphi.Units.System.CompareStrings( a,
				global::Strings.ResourceStrings.ResolveString(565566) ) == 0)
			{
				result = global::Strings.ResourceStrings.ResolveString(565574);
			}
			else if (global::Borland.Delphi.Units.System.CompareStrings( a,
				global::Strings.ResourceStrings.ResolveString(565616) ) == 0)
			{
				result = global::Strings.ResourceStrings.ResolveString(565628);
			}
			else if (global::Borland.Delphi.Units.System.CompareStrings( a,
				global::Strings.ResourceStrings.ResolveString(565670) ) == 0)
			{
				result = global::Strings.ResourceStrings.ResolveString(565684);
			}
			else if (global::Borland.Delphi.Units.System.CompareStrings( a,
				global::Strings.ResourceStrings.ResolveString(565726) ) == 0)
			{
				result = global::Strings.ResourceStrings.ResolveString(565742);
			}
			else if (global::Borland.Delphi.Units.System.CompareStrings( a,
				global::Strings.ResourceStrings.ResolveString(565758) ) == 0)
			{
				result = global::Strings.ResourceStrings.ResolveString(565778);
			}
			else if (global::Borland.Delphi.Units.System.CompareStrings( a,
				global::Strings.ResourceStrings.ResolveString(565798) ) == 0)
			{
				result = global::Strings.ResourceStrings.ResolveString(565816);
			}
			else if (global::Borland.Delphi.Units.System.CompareStrings( a,
				global::Strings.ResourceStrings.ResolveString(565856) ) == 0)
			{
				result = global::Strings.ResourceStrings.ResolveString(565868);
			}
			else if (global::Borland.Delphi.Units.System.CompareStrings( a,
				global::Strings.ResourceStrings.ResolveString(565908) ) == 0)
			{
				result = global::Strings.ResourceStrings.ResolveString(565922);
			}
			else if (global::Borland.Delphi.Units.System.CompareStrings( a,
				global::Strings.ResourceStrings.ResolveString(565936) ) == 0)
			{
				result = global::Strings.ResourceStrings.ResolveString(565946);
			}
			else if (global::Borland.Delphi.Units.System.CompareStrings( a,
				global::Strings.ResourceStrings.ResolveString(565972) ) == 0)
			{
				result = global::Strings.ResourceStrings.ResolveString(565978);
			}
			else if (global::Borland.Delphi.Units.System.CompareStrings( a,
				global::Strings.ResourceStrings.ResolveString(566004) ) == 0)
			{
				result = global::Strings.ResourceStrings.ResolveString(566026);
			}
			else
			{
				result = a;
			}
			return result;
		}

		/// <summary>
		/// Declares a bound parameter of the given field type on the connection. macroBuildTable
		/// calls this once per column, in the same order in which it appends the column names.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void CreateParam( [In] string a,
			[In] global::Borland.Vcl.TFieldType b )
		{
			LorlaRel.NDK.Units.GisLayerSqlSdoOci.SqlCreateParam(
				this.connectionHandle, global::Borland.Delphi.Units.System.BytesToString(
					global::Borland.Delphi.Units.System.StringToBytes( a ) ), b );
		}

		/// <summary>
		/// Maps a geometry type code, already reduced by parseSDOGeometry, to a shape type. Several
		/// codes share one result: 2, 4 and 6 give arcs, 3, 7, 8 and 9 give polygons, and 0 or
		/// anything outside 0 to 9 gives unknown. An unknown result makes parseSDOGeometry return
		/// null.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal LorlaRel.NDK.DRAROVEL_ShapeType ToShapeType( [In] int a )
		{
			LorlaRel.NDK.DRAROVEL_ShapeType result;
			switch (a)
			{
			case 0:
				result = LorlaRel.NDK.DRAROVEL_ShapeType.gisShapeTypeUnknown;
				break;
			case 1:
				result = LorlaRel.NDK.DRAROVEL_ShapeType.gisShapeTypePoint;
				break;
			case 2:
				result = LorlaRel.NDK.DRAROVEL_ShapeType.gisShapeTypeArc;
				break;
			case 3:
				result = LorlaRel.NDK.DRAROVEL_ShapeType.gisShapeTypePolygon;
				break;
			case 4:
				result = LorlaRel.NDK.DRAROVEL_ShapeType.gisShapeTypeArc;
				break;
			case 5:
				result = LorlaRel.NDK.DRAROVEL_ShapeType.gisShapeTypeMultiPoint;
				break;
			case 6:
				result = LorlaRel.NDK.DRAROVEL_ShapeType.gisShapeTypeArc;
				break;
			case 7:
				result = LorlaRel.NDK.DRAROVEL_ShapeType.gisShapeTypePolygon;
				break;
			case 8:
				result = LorlaRel.NDK.DRAROVEL_ShapeType.gisShapeTypePolygon;
				break;
			case 9:
				result = LorlaRel.NDK.DRAROVEL_ShapeType.gisShapeTypePolygon;
				break;
			default:
				result = LorlaRel.NDK.DRAROVEL_ShapeType.gisShapeTypeUnknown;
				break;
			}
			return result;
		}

		/// <summary>
		/// Inverse of ToShapeType, used for writing: point gives 1, arc 2, polygon 3, multipoint 5,
		/// and unknown or any other shape type 0, plus Dimension times 1000. A polygon on a layer
		/// with Dimension 2 gives 2003; an unknown type with Dimension 3 gives 3000.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal int ToSdoType( [In] LorlaRel.NDK.DRAROVEL_ShapeType a )
		{
			int result = 0;
			if (a != LorlaRel.NDK.DRAROVEL_ShapeType.gisShapeTypeUnknown)
			{
				if (a != LorlaRel.NDK.DRAROVEL_ShapeType.gisShapeTypePoint)
				{
					if (a != LorlaRel.NDK.DRAROVEL_ShapeType.gisShapeTypeArc)
					{
						if (a != LorlaRel.NDK.DRAROVEL_ShapeType.gisShapeTypePolygon)
						{
							if (a == LorlaRel.NDK.DRAROVEL_ShapeType.gisShapeTypeMultiPoint)
							{
								result = 5;
							}
						}
						else
						{
							result = 3;
						}
					}
					else
					{
						result = 2;
					}
				}
				else
				{
					result = 1;
				}
			}
			result += this.Dimension * 1000;
			return result;
		}

		/// <summary>
		/// Runs the statement on cursor b with the first RunRawSql flag set to 0. It always returns
		/// true, so failures reach the caller only as exceptions from RunRawSql.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal bool TryExecuteSql( [In] string a, [In] int b )
		{
			this.RunRawSql( a, 0, b );
			return true;
		}

		/// <summary>
		/// Passes the statement text, the flag b and the cursor c straight to the native SqlExec.
		/// ExecuteSQL and macroUpdateUSDOM pass b = 1 and other callers pass 0. macroUpdateUSDOM
		/// gives the second argument of sqlDynasetEof the same value when it checks such a result.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void RunRawSql( [In] string a, [In] int b, [In] int c )
		{
			LorlaRel.NDK.Units.GisLayerSqlSdoOci.SqlExec(
				this.connectionHandle, global::Borland.Delphi.Units.System.BytesToString(
									global::Borland.Delphi.Units.System.StringToBytes( a ) ), b,
				c );
		}

		/// <summary>
		/// Returns the SRID as decimal text for splicing into SQL, for example "1234" for SRID
		/// 1234. When SRID is 0 it returns a fixed resource string instead.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal string GetSridText()
		{
			string result;
			if (this.SRID == 0)
			{
				result = global::Strings.ResourceStrings.ResolveString(566052);
			}
			else
			{
				try
				{
					int num = this.SRID;
					string text = Convert.ToString( num );
					result = text;
				}
				catch (Exception obj)
				{
					object obj2 = obj;
					global::Borland.Delphi.Units.System.ExceptionObject = obj2;
					result = global::Strings.ResourceStrings.ResolveString(566064);
					global::Borland.Delphi.Units.System.ExceptionObject = null;
				}
			}
			return result;
		}

		/// <summary>
		/// Sends the field name and cursor to the native SqlBindField and returns its result
		/// unchanged.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override int bindFieldInternal(
			[In] string _field, [In] int _cursor )
		{
			return LorlaRel.NDK.Units.GisLayerSqlSdoOci.SqlBindField(
					this.connectionHandle, global::Borland.Delphi.Units.System.BytesToString(
										global::Borland.Delphi.Units.System.StringToBytes( _field ) ), _cursor );
		}

		/// <summary>
		/// Returns the bound field value for a shape, or Unassigned when _shape is not a
		/// DRAROVEL_Shape. If the cursor's current shape already has the same uid, the value is
		/// read with item 0. Otherwise the cursor's current shape is first replaced through
		/// GetShape, and the value is read with item 1.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[return: global::Borland.Vcl.Variant]
		protected internal override object getBindedFieldInternal(
			[In] object _shape, [In] int _field,
			[In] int _cursor )
		{
			LorlaRel.NDK.DRAROVEL_Shape drarovel_Shape = _shape as LorlaRel.NDK.DRAROVEL_Shape;
			object obj = global::Borland.Vcl.Units.Variants.Unassigned();
			object value = default(object);
			if (drarovel_Shape != null)
			{
				int item;
				// For an editable shape whose record can be fetched, a read with field -1 and item
				// 1 runs first; the read below overwrites its result in value.
				if (drarovel_Shape.IsEditable && this.macroFetchRecord( drarovel_Shape.Uid, _cursor ))
				{
					LorlaRel.NDK.Units.GisLayerSqlSdoOci.SqlGetBindedField(
						this.connectionHandle, -1, 1, ref value, _cursor );
				}
				// Uids are compared rather than references, so a different object for the same
				// record still counts as current.
				LorlaRel.NDK.DRAROVEL_Shape drarovel_Shape2 = this.cursorShape( _cursor );
				if (drarovel_Shape2 != null && drarovel_Shape2.Uid == drarovel_Shape.Uid)
				{
					item = 0;
				}
				else
				{
					item = 1;
				}
				if (item == 1)
				{
					// Loads the requested record into the cursor so that the following native read
					// sees it.
					this.cursorSql[_cursor].currentShape =
						this.GetShape( drarovel_Shape.Uid, _cursor );
				}
				LorlaRel.NDK.Units.GisLayerSqlSdoOci.SqlGetBindedField(
					this.connectionHandle, _field, item, ref value, _cursor );
				obj = value;
			}
			return obj;
		}

		/// <summary>
		/// Returns the native library version. initializeSDO rejects anything below 1.4, and the
		/// call needs the entry points that LoadOciLibrary binds.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override double getVersion()
		{
			return LorlaRel.NDK.Units.GisLayerSqlSdoOci.GetVersion();
		}

		/// <summary>
		/// Asks the native layer to load the geometry column of the cursor's current row, passing
		/// the column name and six fixed attribute names. Returns true only when the call returns
		/// exactly 1.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override bool macroGetSDOGeometry( [In] int _cursor )
		{
			return LorlaRel.NDK.Units.GisLayerSqlSdoOci.MacroGetSdoGeometry(
					this.connectionHandle, global::Borland.Delphi.Units.System.BytesToString(
										global::Borland.Delphi.Units.System.StringToBytes(
											this.GeometryColumn ) ),
					global::Strings.ResourceStrings.ResolveString(566076),
					global::Strings.ResourceStrings.ResolveString(566098),
					global::Strings.ResourceStrings.ResolveString(566118),
					global::Strings.ResourceStrings.ResolveString(566140),
					global::Strings.ResourceStrings.ResolveString(566146),
					global::Strings.ResourceStrings.ResolveString(566176), _cursor )==1;
		}

		/// <summary>
		/// Reads the geometry metadata row for TableName, GeometryColumn and FOwner on cursor 0. If
		/// no row is found, it looks up the geometry column again and, if that lookup's query has a
		/// row, reads the metadata from that row instead. If both come back empty, the extent is
		/// ignored. Cursor 0 is closed at the end unless a query throws.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override void macroGetSDOGeomMetadata()
		{
			// An empty GeometryColumn is filled in first so that the metadata query has a column
			// to name.
			if (global::Borland.Delphi.Units.System.CompareStrings( this.GeometryColumn, "" ) == 0)
			{
				FindGeometryColumn( this );
			}
			LorlaRel.NDK.DRAROVEL_LayerSqlSdoOci drarovel_LayerSqlSdoOci = this;
			string text = global::Strings.ResourceStrings.ResolveString(566206);
			object[] array = new object[3];
			array[0] = this.TableName;
			array[1] = this.GeometryColumn;
			array[2] = this.FOwner;
			drarovel_LayerSqlSdoOci.TryExecuteSql(
				global::Borland.Vcl.Units.SysUtils.Format( text, array ), 0 );
			if (!this.sqlDynasetEof( 0, 0 ))
			{
				ReadGeomMetadata( this );
			}
			else
			{
				// The fallback runs FindGeometryColumn's own query on cursor 0, so the eof test
				// and ReadGeomMetadata below work on that result rather than on the metadata
				// query.
				FindGeometryColumn( this );
				if (!this.sqlDynasetEof( 0, 0 ))
				{
					ReadGeomMetadata( this );
				}
				else
				{
					// With no metadata at all, the layer skips reading an extent.
					this.IgnoreExtent = true;
				}
			}
			this.sqlCloseDynaset( 0 );
		}

		/// <summary>
		/// Builds the layer extent from native extent slots 0, 1, 3 and 4, passed to GisExtent in
		/// that order; slot 2 is not read.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override LorlaRel.NDK.DRAROVEL_Extent macroGetSDOExtent()
		{
			return LorlaRel.NDK.Units.GisDefs.GisExtent(
					LorlaRel.NDK.Units.GisLayerSqlSdoOci.MacroGetSdoExtent(
						this.connectionHandle, 0 ),
					LorlaRel.NDK.Units.GisLayerSqlSdoOci.MacroGetSdoExtent(
						this.connectionHandle, 1 ),
					LorlaRel.NDK.Units.GisLayerSqlSdoOci.MacroGetSdoExtent(
						this.connectionHandle, 3 ),
					LorlaRel.NDK.Units.GisLayerSqlSdoOci.MacroGetSdoExtent(
						this.connectionHandle, 4 ) );
		}

		/// <summary>
		/// Returns the SRID reported by the native layer. As a side effect, it tries to set the
		/// layer's coordinate system from a text field fetched by a query keyed on that SRID. Any
		/// failure in the query or the conversion is swallowed, so the SRID is returned even when
		/// no coordinate system is set.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override int macroGetSDOSRID()
		{
			int num =
				LorlaRel.NDK.Units.GisLayerSqlSdoOci.MacroGetSdoSrid(
					this.connectionHandle );
			try
			{
				LorlaRel.NDK.DRAROVEL_LayerSqlSdoOci drarovel_LayerSqlSdoOci = this;
				string text = global::Strings.ResourceStrings.ResolveString(566520);
				object[] array = new object[1];
				array[0] = num;
				drarovel_LayerSqlSdoOci.TryExecuteSql(
					global::Borland.Vcl.Units.SysUtils.Format( text, array ), 0 );
				object obj =
					this.sqlGetDynasetFieldVal( global::Strings.ResourceStrings.ResolveString(566604), 0 );
				// A null or empty field value leaves the current coordinate system unchanged.
				if (!global::Borland.Vcl.Units.Variants.VarIsNull( obj ) && !global::Borland.Vcl.Units.Variants.VarIsEmpty( obj ))
				{
					this.SetCSByWKT( global::Borland.Vcl.VariantHelper.op_Implicit( obj ) );
				}
			}
			catch (Exception obj2)
			{
				object obj3 = obj2;
				global::Borland.Delphi.Units.System.ExceptionObject = obj3;
				global::Borland.Delphi.Units.System.ExceptionObject = null;
			}
			return num;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override int macroGetSDODIM()
		{
			return LorlaRel.NDK.Units.GisLayerSqlSdoOci.MacroGetSdoDim(
					this.connectionHandle );
		}

		/// <summary>
		/// Looks up the geometry column name for TableName on cursor 0. Returns that name, or an
		/// empty string when the query returns no row or throws; errors are swallowed here.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override string macroGetGeometryColumn()
		{
			string text = "";
			try
			{
				LorlaRel.NDK.DRAROVEL_LayerSqlSdoOci drarovel_LayerSqlSdoOci = this;
				string text2 = global::Strings.ResourceStrings.ResolveString(566620);
				object[] array = new object[1];
				array[0] = this.TableName;
				drarovel_LayerSqlSdoOci.TryExecuteSql(
					global::Borland.Vcl.Units.SysUtils.Format( text2, array ), 0 );
				if (!this.sqlDynasetEof( 0, 0 ))
				{
					text =
						global::Borland.Vcl.OleVariantHelper.op_Implicit(
							this.sqlGetDynasetFieldVal(
								global::Strings.ResourceStrings.ResolveString(566738), 0 ) );
				}
			}
			catch (Exception obj)
			{
				object obj2 = obj;
				global::Borland.Delphi.Units.System.ExceptionObject = obj2;
				global::Borland.Delphi.Units.System.ExceptionObject = null;
			}
			return text;
		}

		/// <summary>
		/// Returns the highest uid in the table through a query on cursor 0. It uses a fixed column
		/// expression when the index column counts as empty, and IndexColumn otherwise. A null
		/// result or any exception while reading the value gives 0, and cursor 0 is always closed
		/// afterwards. The query itself runs outside the try, so its failure propagates.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override int lastUid()
		{
			int result;
			if (this.isEmptyIndexColumn())
			{
				LorlaRel.NDK.DRAROVEL_LayerSqlSdoOci drarovel_LayerSqlSdoOci = this;
				string text = global::Strings.ResourceStrings.ResolveString(566764);
				object[] array = new object[2];
				array[0] = global::Strings.ResourceStrings.ResolveString(566828);
				array[1] = this.TableName;
				drarovel_LayerSqlSdoOci.TryExecuteSql(
					global::Borland.Vcl.Units.SysUtils.Format( text, array ), 0 );
			}
			else
			{
				LorlaRel.NDK.DRAROVEL_LayerSqlSdoOci drarovel_LayerSqlSdoOci2 = this;
				string text = global::Strings.ResourceStrings.ResolveString(566844);
				object[] array = new object[2];
				array[0] = this.IndexColumn;
				array[1] = this.TableName;
				drarovel_LayerSqlSdoOci2.TryExecuteSql(
					global::Borland.Vcl.Units.SysUtils.Format( text, array ), 0 );
			}
			try
			{
				object obj =
					this.sqlGetDynasetFieldVal(
							global::Strings.ResourceStrings.ResolveString(566908), 0 );
				if (global::Borland.Vcl.Units.Variants.VarIsNull( obj ))
				{
					result = 0;
				}
				else
				{
					result = global::Borland.Vcl.VariantHelper.op_Implicit( obj );
				}
			}
			catch (Exception obj2)
			{
				object obj3 = obj2;
				global::Borland.Delphi.Units.System.ExceptionObject = obj3;
				result = 0;
				global::Borland.Delphi.Units.System.ExceptionObject = null;
			}
			finally
			{
				this.sqlCloseDynaset( 0 );
			}
			return result;
		}

		/// <summary>
		/// Next uid after the largest one. A table whose largest uid is 41 gives 42; a null
		/// maximum, as from an empty table, gives 0 + 1 = 1.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override int newUid() =>
			this.lastUid() + 1;

		/// <summary>
		/// Rebuilds the layer's field list from the columns of a query on cursor 0. The query
		/// covers the table alone or, when ViewFeatures is set, a form that also takes the view and
		/// IndexColumn twice. Native field type codes 0 to 4 map to string, number, number with 8
		/// as the last argument, boolean and date; any other code adds no field.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override void addStructure()
		{
			string text = default(string);
			int attrbyte = default(int);
			if (global::Borland.Delphi.Units.System.CompareStrings( this.ViewFeatures, "" ) == 0)
			{
				LorlaRel.NDK.DRAROVEL_LayerSqlSdoOci drarovel_LayerSqlSdoOci = this;
				string text2 = global::Strings.ResourceStrings.ResolveString(566926);
				object[] array = new object[1];
				array[0] = this.TableName;
				drarovel_LayerSqlSdoOci.TryExecuteSql(
					global::Borland.Vcl.Units.SysUtils.Format( text2, array ), 0 );
			}
			else
			{
				LorlaRel.NDK.DRAROVEL_LayerSqlSdoOci drarovel_LayerSqlSdoOci2 = this;
				string text2 = global::Strings.ResourceStrings.ResolveString(567014);
				object[] array = new object[4];
				array[0] = this.TableName;
				array[1] = this.ViewFeatures;
				array[2] = this.IndexColumn;
				array[3] = this.IndexColumn;
				drarovel_LayerSqlSdoOci2.TryExecuteSql(
					global::Borland.Vcl.Units.SysUtils.Format( text2, array ), 0 );
			}
			// Column count of cursor 0's result; zero columns leave the field list untouched.
			int tables =
				LorlaRel.NDK.Units.GisLayerSqlSdoOci.SqlGetFieldList(
					this.connectionHandle, 0 );
			int num = 0;
			int num2 = tables - 1;
			int num3 = num;
			if (num2 >= num3)
			{
				num2 += 1;
				do
				{
					LorlaRel.NDK.Units.GisLayerSqlSdoOci.SqlGetFieldName(
						this.connectionHandle, num3, ref text, 0 );
					// Skips columns whose names contain GeometryColumn plus a fixed suffix, or
					// that match either of two fixed names ignoring case. getShapeAttributes uses
					// the same test, so both keep these columns out of the attributes.
					if (global::Borland.Delphi.Units.System.Pos( this.GeometryColumn + global::Strings.ResourceStrings.ResolveString(567114), text ) <=
						0 && global::Borland.Vcl.Units.SysUtils.CompareText( text, global::Strings.ResourceStrings.ResolveString(567120) ) != 0 &&
						global::Borland.Vcl.Units.SysUtils.CompareText( text, global::Strings.ResourceStrings.ResolveString(567130) ) != 0)
					{
						// attrbyte is filled by the native call and passed on as the third
						// argument for string and number columns.
						switch (LorlaRel.NDK.Units.GisLayerSqlSdoOci.SqlGetFieldType(
							this.connectionHandle, num3, ref attrbyte, 0 ))
						{
						case 0:
							this.AddFieldInternal( text,
								LorlaRel.NDK.DRAROVEL_FieldType.gisFieldTypeString, attrbyte, 0 );
							break;
						case 1:
							this.AddFieldInternal( text,
								LorlaRel.NDK.DRAROVEL_FieldType.gisFieldTypeNumber, attrbyte, 0 );
							break;
						case 2:
							this.AddFieldInternal( text,
								LorlaRel.NDK.DRAROVEL_FieldType.gisFieldTypeNumber, attrbyte, 8 );
							break;
						case 3:
							this.AddFieldInternal( text,
								LorlaRel.NDK.DRAROVEL_FieldType.gisFieldTypeBoolean, 0, 0 );
							break;
						case 4:
							this.AddFieldInternal( text,
								LorlaRel.NDK.DRAROVEL_FieldType.gisFieldTypeDate, 0, 0 );
							break;
						}
					}
					num3++;
				}
				while (num3 != num2 );
			}
			this.sqlCloseDynaset( 0 );
		}

		/// <summary>
		/// Closes the result set of the given cursor. Several macros reuse cursor 0 and close it
		/// themselves when done.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override void sqlCloseDynaset( [In] int _cursor ) =>
			LorlaRel.NDK.Units.GisLayerSqlSdoOci.SqlCloseDynaset(
				this.connectionHandle, _cursor );

		/// <summary>
		/// Builds a shape from the current row of the cursor. The native type value is reduced to
		/// its last three digits and, if that is above 7, to its last two, then mapped by
		/// ToShapeType. The result selects one of four shape objects owned by the cursor, which is
		/// recreated with the row's uid. Each call for the same cursor and type therefore
		/// overwrites the shape returned before. Unknown types give null.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override LorlaRel.NDK.DRAROVEL_Shape parseSDOGeometry(
			[In] int _cursor )
		{
			LorlaRel.NDK.DRAROVEL_Shape drarovel_Shape;
			// Example: 2003 gives 3, a polygon; 4302 gives 302, which is above 7 and becomes 2, an
			// arc; 2008 gives 8, which stays 8.
			int num =
				LorlaRel.NDK.Units.GisLayerSqlSdoOci.MacroGetSdoGtype(
					this.connectionHandle ) % 1000;
			if (num > 7)
			{
				num %= 100;
			}
			LorlaRel.NDK.DRAROVEL_ShapeType drarovel_ShapeType = this.ToShapeType( num );
			switch (drarovel_ShapeType)
			{
			case LorlaRel.NDK.DRAROVEL_ShapeType.gisShapeTypePoint:
				this.cursorSql[_cursor].pointShape.Recreate(
					null, null, false, this.ReadShapeUid( _cursor ), this );
				drarovel_Shape = this.cursorSql[_cursor].pointShape;
				break;
			case LorlaRel.NDK.DRAROVEL_ShapeType.gisShapeTypeMultiPoint:
				this.cursorSql[_cursor].multiPointShape.Recreate(
					null, null, false, this.ReadShapeUid( _cursor ), this );
				drarovel_Shape = this.cursorSql[_cursor].multiPointShape;
				break;
			case LorlaRel.NDK.DRAROVEL_ShapeType.gisShapeTypeArc:
				this.cursorSql[_cursor].arcShape.Recreate(
					null, null, false, this.ReadShapeUid( _cursor ), this );
				drarovel_Shape = this.cursorSql[_cursor].arcShape;
				break;
			case LorlaRel.NDK.DRAROVEL_ShapeType.gisShapeTypePolygon:
				this.cursorSql[_cursor].polygonShape.Recreate(
					null, null, false, this.ReadShapeUid( _cursor ), this );
				drarovel_Shape = this.cursorSql[_cursor].polygonShape;
				break;
			default:
				drarovel_Shape = null;
				break;
			}
			if (drarovel_Shape != null)
			{
				try
				{
					// The shape stays locked while parts and points are added, and the finally
					// block unlocks it even when parsing fails.
					drarovel_Shape.Lock( LorlaRel.NDK.DRAROVEL_Lock.gisLockInternal );
					// An initial part is always added, so ReadSdoElements never opens the first
					// part itself.
					drarovel_Shape.AddPart();
					try
					{
						// A geometry flagged as a single point reads its two coordinates by name;
						// everything else goes through the element triplets.
						if (LorlaRel.NDK.Units.GisLayerSqlSdoOci.MacroIsSdoPoint(
							this.connectionHandle) == 1)
						{
							drarovel_Shape.AddPoint( LorlaRel.NDK.Units.GisDefs.GisPoint(
												LorlaRel.NDK.Units.GisLayerSqlSdoOci.MacroGetPointCoordinate(
													this.connectionHandle, global::Strings.ResourceStrings.ResolveString( 567146 )),
												LorlaRel.NDK.Units.GisLayerSqlSdoOci.MacroGetPointCoordinate(
													this.connectionHandle, global::Strings.ResourceStrings.ResolveString( 567152 ))));
						}
						else
						{
							this.ReadSdoElements( drarovel_Shape );
						}
					}
					catch (Exception obj)
					{
						// Parse errors are swallowed, so a partly filled shape is returned rather
						// than an exception.
						object obj2 = obj;
						global::Borland.Delphi.Units.System.ExceptionObject = obj2;
						global::Borland.Delphi.Units.System.ExceptionObject = null;
					}
				}
				finally
				{
					drarovel_Shape.Unlock();
				}
			}
			return drarovel_Shape;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override void sqlUnprepare() =>
			LorlaRel.NDK.Units.GisLayerSqlSdoOci.SqlUnprepare(
				this.connectionHandle );

		/// <summary>
		/// Checks whether a spatial index is usable by running a query built from TableName,
		/// GeometryColumn, Dimension, the SRID text and a list of bound items. Returns true when
		/// the statement runs without an exception and false otherwise; cursor 0 is closed only on
		/// success.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override bool macroFindSpatialIndex()
		{
			string bounds = "";
			// Two bounds per dimension: Dimension 2 gives four copies of the bound item with three
			// separators between them, and Dimension 3 gives six copies with five separators.
			int count = this.Dimension << 1;
			for (int i = 0; i < count; i++)
			{
				bounds += global::Strings.ResourceStrings.ResolveString(567158);
				if (i < count - 1)
				{
					bounds += global::Strings.ResourceStrings.ResolveString(567164);
				}
			}
			string text =
				global::Strings.ResourceStrings.ResolveString(567170);
			object[] array = new object[5];
			array[0] = this.TableName;
			array[1] = this.GeometryColumn;
			array[2] = this.Dimension;
			array[3] = this.GetSridText();
			array[4] = bounds;
			string sql = global::Borland.Vcl.Units.SysUtils.Format( text, array );
			bool result = false;
			try
			{
				this.TryExecuteSql( sql, 0 );
				result = true;
				this.sqlCloseDynaset( 0 );
			}
			catch (Exception obj)
			{
				object obj2 = obj;
				global::Borland.Delphi.Units.System.ExceptionObject = obj2;
				global::Borland.Delphi.Units.System.ExceptionObject = null;
			}
			return result;
		}

		/// <summary>
		/// With _create true, creates the spatial index and lets any error propagate. With false,
		/// it first runs a statement naming only the table; if that throws, it falls back to the
		/// create path, and a failure there propagates.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override void macroCreateSpatialIndex( [In] bool _create )
		{
			if (_create)
			{
				LorlaRel.NDK.DRAROVEL_LayerSqlSdoOci drarovel_LayerSqlSdoOci = this;
				string format = global::Strings.ResourceStrings.ResolveString(567540);
				object[] array = new object[3];
				array[0] = this.TableName;
				array[1] = this.TableName;
				array[2] = this.GeometryColumn;
				drarovel_LayerSqlSdoOci.RunRawSql(
					global::Borland.Vcl.Units.SysUtils.Format( format, array ), 0, 0 );
			}
			else
			{
				try
				{
					LorlaRel.NDK.DRAROVEL_LayerSqlSdoOci drarovel_LayerSqlSdoOci2 = this;
					string text =
						global::Strings.ResourceStrings.ResolveString(567670);
					object[] array = new object[1];
					array[0] = this.TableName;
					drarovel_LayerSqlSdoOci2.RunRawSql(
						global::Borland.Vcl.Units.SysUtils.Format( text, array ), 0, 0 );
				}
				catch (Exception obj)
				{
					object obj2 = obj;
					global::Borland.Delphi.Units.System.ExceptionObject = obj2;
					this.macroCreateSpatialIndex( true );
					global::Borland.Delphi.Units.System.ExceptionObject = null;
				}
			}
		}

		/// <summary>
		/// Fetches the native error text for the connection and trims surrounding whitespace, so a
		/// message of only spaces becomes empty. macroAppendRecord relies on this when it checks
		/// for an empty message.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override string getLastErrorMsg()
		{
			string text = default(string);
			LorlaRel.NDK.Units.GisLayerSqlSdoOci.GetLastErrorMessage(
				this.connectionHandle, ref text );
			return global::Borland.Vcl.Units.SysUtils.Trim( text );
		}

		/// <summary>
		/// Treats the index column as unusable when it is empty, equals either of two fixed names
		/// ignoring case, or the layer is read-only. Because of the read-only case, a read-only
		/// layer with a real IndexColumn still takes the no-index branches in lastUid,
		/// sqlPrepareDynaset, getShapeAttributes, macrosqlTableOpenRead and macroBuildTable.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override bool isEmptyIndexColumn()
		{
			int num;
			if (global::Borland.Delphi.Units.System.CompareStrings( this.IndexColumn, "" ) != 0 &&
				global::Borland.Vcl.Units.SysUtils.CompareText( this.IndexColumn, global::Strings.ResourceStrings.ResolveString( 567728 ) ) != 0 &&
				global::Borland.Vcl.Units.SysUtils.CompareText( this.IndexColumn, global::Strings.ResourceStrings.ResolveString( 567738 ) ) != 0 &&
				!this.IsReadOnly)
			{
				num = 0;
			}
			else
			{
				num = 1;
			}
			return num!=0;
		}

		/// <summary>
		/// Prepares the native side in a fixed order. First it loads and binds the library, then it
		/// checks that the version is at least 1.4, then it creates connectionHandle from a value
		/// looked up in GisKeyList. A load failure, a version below 1.4 or a failure creating the
		/// handle each throws an EGIS_Exception, and the later steps are skipped.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override void initializeSDO()
		{
			try
			{
				if (!this.LoadOciLibrary())
				{
					// Abort raises an exception, which the catch below replaces with a file-read
					// EGIS_Exception; any exception from LoadOciLibrary itself is replaced the
					// same way.
					global::Borland.Vcl.Units.SysUtils.Abort();
				}
			}
			catch (Exception obj)
			{
				object obj2 = obj;
				global::Borland.Delphi.Units.System.ExceptionObject = obj2;
				throw new LorlaRel.NDK.EGIS_Exception(
					LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_FILEREAD,
					global::Strings.ResourceStrings.ResolveString( 567754 ), 0 );
			}
			// The version check needs the bound entry points, so it runs only after a successful
			// load.
			if (this.getVersion() < 1.4)
			{
				throw new LorlaRel.NDK.EGIS_Exception(
					LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_FILEMAPPING,
					global::Strings.ResourceStrings.ResolveString( 567782 ), 35 );
			}
			try
			{
				this.connectionHandle = LorlaRel.NDK.Units.GisLayerSqlSdoOci.InitializeLibrary(
					global::Borland.Delphi.Units.System.BytesToString( global::Borland.Delphi.Units.System.StringToBytes(
														   LorlaRel.NDK.Units.GisDefs.GisKeyList()
																	 .Get(
																		 global::Strings.ResourceStrings.ResolveString( 567810 ),
																		 global::Strings.ResourceStrings.ResolveString( 567820 )))));
			}
			catch (Exception obj)
			{
				// The native error message is kept as the text of the layer SQL error.
				global::Borland.Delphi.Units.System.ExceptionObject = obj;
				Exception ex = obj;
				throw new LorlaRel.NDK.EGIS_Exception(
					LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_LAYERSQLERROR,
					ex.Message, 0 );
			}
		}

		/// <summary>
		/// Reads a column of the cursor's current row by name into an OLE variant filled by
		/// reference by the native call.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[return: global::Borland.Vcl.OleVariant]
		protected internal override object sqlGetDynasetFieldVal(
			[In] string _name, [In] int _cursor )
		{
			object obj = default(object);
			LorlaRel.NDK.Units.GisLayerSqlSdoOci.SqlGetDynasetFieldValue(
				this.connectionHandle, global::Borland.Delphi.Units.System.BytesToString(
									global::Borland.Delphi.Units.System.StringToBytes( _name ) ), ref obj,
				_cursor );
			return obj;
		}

		/// <summary>
		/// Disconnects using the given connect string and SchemaName. Dispose and
		/// GetAvailableLayers pass ConnectString.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override void sqlDisconnect( [In] string _connectStr ) =>
			LorlaRel.NDK.Units.GisLayerSqlSdoOci.SqlDisconnect(
				this.connectionHandle, global::Borland.Delphi.Units.System.BytesToString(
									global::Borland.Delphi.Units.System.StringToBytes( _connectStr ) ),
				global::Borland.Delphi.Units.System.BytesToString( global::Borland.Delphi.Units.System.StringToBytes(
													   this.SchemaName)));

		/// <summary>
		/// Connects with the given connect string and SchemaName. Returns true only when the native
		/// call returns exactly 1.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override bool sqlConnect( [In] string _connectStr )
		{
			return LorlaRel.NDK.Units.GisLayerSqlSdoOci.SqlConnect(
					this.connectionHandle, global::Borland.Delphi.Units.System.BytesToString(
										global::Borland.Delphi.Units.System.StringToBytes( _connectStr ) ),
					global::Borland.Delphi.Units.System.BytesToString( global::Borland.Delphi.Units.System.StringToBytes(
														   this.SchemaName)))==1;
		}

		/// <summary>
		/// The native call takes the insert flag before the cursor, the reverse of this method's
		/// parameters. Returns true only when the call returns exactly 1.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override bool sqlDynasetEof( [In] int _cursor, [In] int _insert )
		{
			return LorlaRel.NDK.Units.GisLayerSqlSdoOci.SqlDynasetEof(
					this.connectionHandle, _insert, _cursor ) == 1;
		}

		/// <summary>
		/// Builds and runs the row query for a cursor, then moves to its first row. The cursor's
		/// stored query is macro-expanded without and then with FSQLDialectList, and an index token
		/// is replaced by IndexColumn. With a whole-world raw extent or no spatial index, the query
		/// carries no extent term; otherwise it carries one built from the scope. In both cases,
		/// the form depends on whether the filter is empty or forced, whether the index column
		/// counts as empty, and whether ViewFeatures is set.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override void sqlPrepareDynaset( [In] string _query,
			[In] LorlaRel.NDK.DRAROVEL_Extent _scope, [In] LorlaRel.NDK.DRAROVEL_Extent _rawExtent,
			[In] int _cursor,
			[In] LorlaRel.NDK.DRAROVEL_Shape _shape = null,
			[In] string _de9i = "" )
		{
			global::ShapeExtentPair context = default;
			context.Shape = _shape;
			// Code pages are set from CodePage and OutCodePage on every prepare.
			LorlaRel.NDK.Units.GisLayerSqlSdoOci.MacroSetCodePage(
				this.connectionHandle, this.CodePage, this.OutCodePage );
			string sql;
			string text =
				LorlaRel.NDK.Units.GisDefs.ExpandSQLMacros(
					this.cursorState[_cursor].Query, null );
			text =
				LorlaRel.NDK.Units.GisDefs.ExpandSQLMacros(
					text, this.FSQLDialectList );
			text = LorlaRel.NDK.Units.GisDefs.ReplaceSQLToken(
				text, global::Strings.ResourceStrings.ResolveString(567832),
				this.IndexColumn );
			// A forced cursor ignores the filter text in the branches below and always gets the
			// trailing order term.
			this.cursorSql[_cursor].isForced =
				LorlaRel.NDK.Units.GisDefs.TestSQLTokens(
					text, global::Strings.ResourceStrings.ResolveString(567850));
			string text2 = this.MapIndexParam( _de9i );
			// All three conditions must hold; otherwise the expanded cursor query stays the
			// filter.
			if (context.Shape != null && global::Borland.Delphi.Units.System.CompareStrings(
				text2, "" ) != 0 && this.IsSpatialIndex)
			{
				string text3 = global::Strings.ResourceStrings.ResolveString(567940);
				object[] array = new object[7];
				array[0] = this.GeometryColumn;
				array[1] = this.ToSdoType( context.Shape.ShapeType );
				array[2] = this.GetSridText();
				array[3] = BuildSdoPointClause( ref context );
				array[4] = BuildElemInfoClause( ref context );
				array[5] = BuildOrdinatesClause( ref context );
				array[6] = text2;
				sql = global::Borland.Vcl.Units.SysUtils.Format( text3, array );
				// An empty _query makes the relation clause the whole filter; otherwise the clause
				// is joined to _query with a fixed connector.
				if (global::Borland.Delphi.Units.System.CompareStrings( _query, "" ) == 0)
				{
					text = sql;
				}
				else
				{
					text = string.Concat( _query,
						global::Strings.ResourceStrings.ResolveString( 568122 ), sql );
				}
			}
			// No extent term is added when the raw extent is the whole world or the layer has no
			// spatial index.
			if (LorlaRel.NDK.Units.GisDefs.GisIsWholeWorld( _rawExtent ) ||
				!this.IsSpatialIndex)
			{
				// An empty filter or a forced cursor reads the full table, or uses the view form
				// that takes IndexColumn twice when ViewFeatures is set.
				if (global::Borland.Delphi.Units.System.CompareStrings( text, "" ) == 0 ||
					this.cursorSql[_cursor].isForced)
				{
					if (global::Borland.Delphi.Units.System.CompareStrings( this.ViewFeatures, "" ) == 0)
					{
						string sql2 =
							global::Strings.ResourceStrings.ResolveString(568136);
						object[] array2 = new object[1];
						array2[0] = this.TableName;
						sql =
							global::Borland.Vcl.Units.SysUtils.Format( sql2, array2 );
					}
					else
					{
						string sql3 =
							global::Strings.ResourceStrings.ResolveString(568204);
						object[] array3 = new object[4];
						array3[0] = this.TableName;
						array3[1] = this.ViewFeatures;
						array3[2] = this.IndexColumn;
						array3[3] = this.IndexColumn;
						sql =
							global::Borland.Vcl.Units.SysUtils.Format( sql3, array3 );
					}
				}
				else if (this.isEmptyIndexColumn())
				{
					// With the index column treated as empty, the filter is applied to the table
					// alone, even if ViewFeatures is set.
					string sql4 =
						global::Strings.ResourceStrings.ResolveString(568326);
					object[] array4 = new object[2];
					array4[0] = this.TableName;
					array4[1] = text;
					sql = global::Borland.Vcl.Units.SysUtils.Format( sql4, array4 );
				}
				else if (global::Borland.Delphi.Units.System.CompareStrings( this.ViewFeatures, "" ) == 0)
				{
					string sql5 =
						global::Strings.ResourceStrings.ResolveString(568452);
					object[] array5 = new object[2];
					array5[0] = this.TableName;
					array5[1] = text;
					sql = global::Borland.Vcl.Units.SysUtils.Format( sql5, array5 );
				}
				else
				{
					string sql6 =
						global::Strings.ResourceStrings.ResolveString(568538);
					object[] array6 = new object[5];
					array6[0] = this.TableName;
					array6[1] = this.ViewFeatures;
					array6[2] = text;
					array6[3] = this.IndexColumn;
					array6[4] = this.IndexColumn;
					sql = global::Borland.Vcl.Units.SysUtils.Format( sql6, array6 );
				}
			}
			else
			{
				// Before the scope is written into the extent clause, GisCommonExtent combines it
				// with a box of ±1E+37 on each axis.
				context.Extent =
					LorlaRel.NDK.Units.GisDefs.GisCommonExtent(
						_scope, LorlaRel.NDK.Units.GisDefs.GisExtent(
							-1E+37, -1E+37, 1E+37, 1E+37 ) );
				if (global::Borland.Delphi.Units.System.CompareStrings( text, "" ) == 0 ||
					this.cursorSql[_cursor].isForced )
				{
					if (global::Borland.Delphi.Units.System.CompareStrings( this.ViewFeatures, "" ) == 0)
					{
						string sql7 =
							global::Strings.ResourceStrings.ResolveString(568674);
						object[] array7 = new object[5];
						array7[0] = this.TableName;
						array7[1] = this.GeometryColumn;
						array7[2] = this.Dimension;
						array7[3] = this.GetSridText();
						array7[4] =
							BuildExtentClause(
								ref context, this,
								context.Extent );
						sql = global::Borland.Vcl.Units.SysUtils.Format( sql7, array7 );
					}
					else
					{
						string sql8 =
							global::Strings.ResourceStrings.ResolveString(569044);
						object[] array8 = new object[8];
						array8[0] = this.TableName;
						array8[1] = this.ViewFeatures;
						array8[2] = this.GeometryColumn;
						array8[3] = this.Dimension;
						array8[4] = this.GetSridText();
						array8[5] =
							BuildExtentClause(
								ref context, this,
								context.Extent );
						array8[6] = this.IndexColumn;
						array8[7] = this.IndexColumn;
						sql = global::Borland.Vcl.Units.SysUtils.Format( sql8, array8 );
					}
				}
				else if (this.isEmptyIndexColumn())
				{
					string sql9 =
						global::Strings.ResourceStrings.ResolveString(569464);
					object[] array9 = new object[6];
					array9[0] = this.TableName;
					array9[1] = this.GeometryColumn;
					array9[2] = this.Dimension;
					array9[3] = this.GetSridText();
					array9[4] =
						BuildExtentClause(
							ref context, this,
							context.Extent );
					array9[5] = text;
					sql = global::Borland.Vcl.Units.SysUtils.Format( sql9, array9 );
				}
				else if (global::Borland.Delphi.Units.System.CompareStrings( this.ViewFeatures, "" ) == 0)
				{
					string sql10 =
						global::Strings.ResourceStrings.ResolveString(569894);
					object[] array10 = new object[6];
					array10[0] = this.TableName;
					array10[1] = text;
					array10[2] = this.GeometryColumn;
					array10[3] = this.Dimension;
					array10[4] = this.GetSridText();
					array10[5] =
						BuildExtentClause(
							ref context, this,
							context.Extent );
					sql = global::Borland.Vcl.Units.SysUtils.Format( sql10, array10 );
				}
				else
				{
					string sql11 =
						global::Strings.ResourceStrings.ResolveString(570276);
					object[] array11 = new object[9];
					array11[0] = this.TableName;
					array11[1] = this.ViewFeatures;
					array11[2] = text;
					array11[3] = this.GeometryColumn;
					array11[4] = this.Dimension;
					array11[5] = this.GetSridText();
					array11[6] =
						BuildExtentClause(
							ref context, this,
							context.Extent );
					array11[7] = this.IndexColumn;
					array11[8] = this.IndexColumn;
					sql = global::Borland.Vcl.Units.SysUtils.Format( sql11, array11 );
				}
			}
			// Locating and forced cursors get a trailing term naming IndexColumn.
			if (this.cursorSql[_cursor].isLocating ||
				this.cursorSql[_cursor].isForced)
			{
				sql = string.Concat( sql,
							global::Strings.ResourceStrings.ResolveString(570708 ),
							this.IndexColumn );
			}
			// Runs the query on the given cursor and places it on the first row, so callers can
			// read right away.
			this.TryExecuteSql( sql, _cursor );
			this.FetchCursorRow( _cursor );
		}

		/// <summary>
		/// Writes the extent into the geometry metadata. It first checks for an existing row for
		/// TableName and GeometryColumn, then runs one of two statements with the X and Y bounds,
		/// each followed by 0.005, and the SRID text. The two templates take these values in
		/// different orders: the row-found form puts table and column last, and the other form puts
		/// them first.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override void macroUpdateUSDOM(
			[In] LorlaRel.NDK.DRAROVEL_Extent _extent )
		{
			LorlaRel.NDK.DRAROVEL_LayerSqlSdoOci drarovel_LayerSqlSdoOci = this;
			string text =
				global::Strings.ResourceStrings.ResolveString(570736);
			object[] array = new object[2];
			array[0] = this.TableName;
			array[1] = this.GeometryColumn;
			drarovel_LayerSqlSdoOci.RunRawSql(
				global::Borland.Vcl.Units.SysUtils.Format( text, array ), 1, 0 );
			// The eof check uses the same flag value 1 as the preceding RunRawSql.
			if (!this.sqlDynasetEof( 0, 1 ))
			{
				LorlaRel.NDK.DRAROVEL_LayerSqlSdoOci drarovel_LayerSqlSdoOci2 = this;
				text = global::Strings.ResourceStrings.ResolveString(570980);
				object[] array2 = new object[9];
				array2[0] =
					LorlaRel.NDK.Units.GisDefs.DotFloatToStr( _extent.XMin );
				array2[1] =
					LorlaRel.NDK.Units.GisDefs.DotFloatToStr( _extent.XMax );
				array2[2] =
					LorlaRel.NDK.Units.GisDefs.DotFloatToStr( 0.005 );
				array2[3] =
					LorlaRel.NDK.Units.GisDefs.DotFloatToStr( _extent.YMin );
				array2[4] =
					LorlaRel.NDK.Units.GisDefs.DotFloatToStr( _extent.YMax );
				array2[5] =
					LorlaRel.NDK.Units.GisDefs.DotFloatToStr( 0.005 );
				array2[6] = this.GetSridText();
				array2[7] = this.TableName;
				array2[8] = this.GeometryColumn;
				drarovel_LayerSqlSdoOci2.RunRawSql(
					global::Borland.Vcl.Units.SysUtils.Format( text, array2 ), 1, 0 );
			}
			else
			{
				LorlaRel.NDK.DRAROVEL_LayerSqlSdoOci drarovel_LayerSqlSdoOci3 = this;
				text = global::Strings.ResourceStrings.ResolveString(571444);
				object[] array3 = new object[9];
				array3[0] = this.TableName;
				array3[1] = this.GeometryColumn;
				array3[2] =
					LorlaRel.NDK.Units.GisDefs.DotFloatToStr( _extent.XMin );
				array3[3] =
					LorlaRel.NDK.Units.GisDefs.DotFloatToStr( _extent.XMax );
				array3[4] =
					LorlaRel.NDK.Units.GisDefs.DotFloatToStr( 0.005 );
				array3[5] =
					LorlaRel.NDK.Units.GisDefs.DotFloatToStr( _extent.YMin );
				array3[6] =
					LorlaRel.NDK.Units.GisDefs.DotFloatToStr( _extent.YMax );
				array3[7] =
					LorlaRel.NDK.Units.GisDefs.DotFloatToStr( 0.005 );
				array3[8] = this.GetSridText();
				drarovel_LayerSqlSdoOci3.RunRawSql(
					global::Borland.Vcl.Units.SysUtils.Format( text, array3 ), 1, 0 );
			}
		}

		/// <summary>
		/// Sends the statement text to the native prepare call without executing it.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override void sqlPrepare( [In] string _sql ) =>
			LorlaRel.NDK.Units.GisLayerSqlSdoOci.SqlPrepare(
				this.connectionHandle, global::Borland.Delphi.Units.System.BytesToString(
									global::Borland.Delphi.Units.System.StringToBytes( _sql ) ) );

		/// <summary>
		/// Builds the column definitions and the insert or update text for copying _layer into
		/// _table_name, declaring one bound parameter per column. PostalCode collects definitions,
		/// Region column names, Street value parameters, and City name and parameter entries. Each
		/// is trimmed of its last character at the end. The definitions become a table statement
		/// that runs only when _build is true. Returns the insert text when _insert is true,
		/// otherwise the update text with _filter.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override string macroBuildTable(
			[In] string _table_name, [In] LorlaRel.NDK.DRAROVEL_LayerVector _layer,
			[In] bool _build = true, [In] bool _insert = true,
			[In] string _filter = "" )
		{
			global::App.SqlStatementParts.AddressParts parts = default;
			// Export names are prepared with a limit of 30 characters before any column is
			// defined.
			_layer.PrepareExportFieldNames( 30, true );
			// Missing index or geometry column names are replaced by fixed defaults and also
			// stored as layer parameters, so later calls see the same names.
			if (this.isEmptyIndexColumn())
			{
				this.IndexColumn = global::Strings.ResourceStrings.ResolveString(571822);
				this[global::Strings.ResourceStrings.ResolveString(571832)] = this.IndexColumn;
			}
			if (global::Borland.Delphi.Units.System.CompareStrings( this.GeometryColumn, "" ) == 0)
			{
				this.GeometryColumn = global::Strings.ResourceStrings.ResolveString(571858);
				this[global::Strings.ResourceStrings.ResolveString(571878)] =
					this.GeometryColumn;
			}
			// The index column is defined first, with width 10 and the extra flag set.
			AppendColumnDefinition( ref parts, this.IndexColumn,
				global::Strings.ResourceStrings.ResolveString(571910), 10, true );
			int num = 0;
			int num2 = _layer.Fields.Count - 1;
			int num3 = num;
			if (num2 >= num3)
			{
				num2 += 1;
				do
				{
					// If any exported field already has the index column's name, the definition
					// text so far is cleared. That text holds only the index column at this point,
					// so the index column then gets no parameter, name or value entry below.
					DRAROVEL_FieldInfo drarovel_FieldInfo = _layer.FieldInfo( num3 );
					string text = drarovel_FieldInfo.ExportName;
					if (global::Borland.Vcl.Units.SysUtils.CompareText( text, this.IndexColumn ) == 0)
					{
						parts.PostalCode = "";
					}
					num3++;
				}
				while (num3 != num2 );
			}
			if (global::Borland.Delphi.Units.System.CompareStrings( parts.PostalCode, "" ) != 0 )
			{
				this.CreateParam( this.IndexColumn,
					global::Borland.Vcl.TFieldType.ftInteger );
				AppendColumnName( ref parts, this.IndexColumn );
				AppendValueParam( ref parts, this.IndexColumn );
			}
			// Attribute columns are added only when ViewFeatures is empty; otherwise the table
			// gets just the index and geometry columns.
			if (global::Borland.Delphi.Units.System.CompareStrings( this.ViewFeatures, "" ) == 0)
			{
				int num4 = 0;
				int num5 = _layer.Fields.Count - 1;
				int num6 = num4;
				if (num5 >= num6)
				{
					num5 += 1;
					do
					{
						DRAROVEL_FieldInfo drarovel_FieldInfo2 =
							_layer.FieldInfo( num6 );
						string text2 = drarovel_FieldInfo2.ExportName;
						// Length limit for retry names. A 40-character name gives min(42, 30) =
						// 30, so retries keep its first 28 characters; a 10-character name gives
						// 12 and keeps all 10.
						int num7 = (text2?.Length ?? 0) + 2;
						int num8 = Math.Min( num7, 30 );
						int num9 = num8;
						AppendColumnName( ref parts, text2 );
						AppendValueParam( ref parts, text2 );
						// Tries up to 256 times to define the column. Any exception inside the try
						// renames the field from its truncated name and the attempt number, and
						// the failure with counter 255 is rethrown.
						int num10 = 0;
						do
						{
							try
							{
								switch (drarovel_FieldInfo2.FieldType)
								{
								case LorlaRel.NDK.DRAROVEL_FieldType.gisFieldTypeString:
									// String widths above 4000 are lowered to 4000 on the field
									// info itself, so the stored width changes too.
									if (drarovel_FieldInfo2.NewWidth > 4000)
									{
										drarovel_FieldInfo2.NewWidth = 4000;
									}
									AppendColumnDefinition( ref parts, text2,
										global::Strings.ResourceStrings.ResolveString(571926 ),
										drarovel_FieldInfo2.NewWidth, false );
									this.CreateParam( text2,
										global::Borland.Vcl.TFieldType.ftString );
									break;
								case LorlaRel.NDK.DRAROVEL_FieldType.gisFieldTypeDate:
									AppendColumnDefinition( ref parts, text2,
										global::Strings.ResourceStrings.ResolveString(571946),
										-1, false );
									this.CreateParam( text2,
										global::Borland.Vcl.TFieldType.ftDate );
									break;
								case LorlaRel.NDK.DRAROVEL_FieldType.gisFieldTypeBoolean:
									AppendColumnDefinition( ref parts, text2,
										global::Strings.ResourceStrings.ResolveString(571958),
										1, false );
									this.CreateParam( text2,
										global::Borland.Vcl.TFieldType.ftBoolean );
									break;
								case LorlaRel.NDK.DRAROVEL_FieldType.gisFieldTypeNumber:
									// Numbers without decimals use the width and an integer
									// parameter; numbers with decimals use an unsized definition
									// and a float parameter.
									if (drarovel_FieldInfo2.NewDecimal == 0)
									{
										AppendColumnDefinition( ref parts, text2,
											global::Strings.ResourceStrings.ResolveString(571978),
											drarovel_FieldInfo2.NewWidth, false );
										this.CreateParam( text2,
											global::Borland.Vcl.TFieldType.ftInteger );
									}
									else
									{
										AppendColumnDefinition( ref parts, text2,
											global::Strings.ResourceStrings.ResolveString(571994),
											-1, false );
										this.CreateParam( text2,
											global::Borland.Vcl.TFieldType.ftFloat );
									}
									break;
								case LorlaRel.NDK.DRAROVEL_FieldType.gisFieldTypeFloat:
									AppendColumnDefinition( ref parts, text2,
										global::Strings.ResourceStrings.ResolveString(572008),
										-1, false );
									this.CreateParam( text2,
										global::Borland.Vcl.TFieldType.ftFloat );
									break;
								default:
									// An unsupported field type throws on every attempt, so it
									// uses up all 256 renames and is then rethrown.
									throw new LorlaRel.NDK.EGIS_Exception(
										LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_WRONGFIELD, "", 0 );
								}
								global::Borland.Delphi.Units.System.ExceptionObject = null;
								break;
							}
							catch (Exception obj)
							{
								object obj2 = obj;
								global::Borland.Delphi.Units.System.ExceptionObject = obj2;
								string format =
									global::Strings.ResourceStrings.ResolveString(572022);
								object[] array = new object[2];
								array[0] =
									global::Borland.Delphi.Units.System.CopyStringPart( text2, 1,
										num9 - 2 );
								array[1] = num10;
								text2 =
									global::Borland.Vcl.Units.SysUtils.Format( format, array );
								if (num10 == 255)
								{
									throw;
								}
								global::Borland.Delphi.Units.System.ExceptionObject = null;
							}
							num10++;
						}
						while (num10 != 256 );
						// Records the final name and the new width and decimals as the field's
						// saved state.
						drarovel_FieldInfo2.Saved = true;
						drarovel_FieldInfo2.ExportName = text2;
						drarovel_FieldInfo2.NewName = text2;
						drarovel_FieldInfo2.Name = drarovel_FieldInfo2.ExportName;
						drarovel_FieldInfo2.Width = drarovel_FieldInfo2.NewWidth;
						drarovel_FieldInfo2.Decimal = drarovel_FieldInfo2.NewDecimal;
						num6++;
					}
					while (num6 != num5 );
				}
			}
			// The geometry column comes last, with a parameter of the native object type, so it is
			// always the final entry in every list.
			this.CreateParam( this.GeometryColumn,
				LorlaRel.NDK.Units.GisLayerSqlSdoOci.SqlGetOraObjectType( this.connectionHandle ) );
			AppendColumnDefinition( ref parts, this.GeometryColumn,
				global::Strings.ResourceStrings.ResolveString(572038 ), -1, false );
			AppendColumnName( ref parts, this.GeometryColumn );
			AppendValueParam( ref parts, this.GeometryColumn );
			// Each list keeps all but its last character, which drops the trailing text left by
			// the last append.
			string text3 = parts.Street;
			int num11 = 1;
			string text4 = parts.Street;
			parts.Street = global::Borland.Delphi.Units.System.CopyStringPart( text3, num11,
				(text4?.Length ?? 0) - 1 );
			string text5 = parts.Region;
			int num12 = 1;
			string text6 = parts.Region;
			parts.Region = global::Borland.Delphi.Units.System.CopyStringPart( text5, num12,
				(text6?.Length ?? 0) - 1 );
			string text7 = parts.PostalCode;
			int num13 = 1;
			string text8 = parts.PostalCode;
			parts.PostalCode = global::Borland.Delphi.Units.System.CopyStringPart( text7, num13,
				(text8?.Length ?? 0) - 1 );
			string text9 = parts.City;
			int num14 = 1;
			string text10 = parts.City;
			parts.City = global::Borland.Delphi.Units.System.CopyStringPart( text9, num14,
				(text10?.Length ?? 0) - 1 );
			string text11;
			if (_insert)
			{
				string text2 = global::Strings.ResourceStrings.ResolveString(572078);
				object[] array = new object[3];
				array[0] = _table_name;
				array[1] = parts.Region;
				array[2] = parts.Street;
				text11 =
					global::Borland.Vcl.Units.SysUtils.Format( text2, array );
			}
			else
			{
				string text2 = global::Strings.ResourceStrings.ResolveString(572152);
				object[] array2 = new object[3];
				array2[0] = _table_name;
				array2[1] = parts.City;
				array2[2] = _filter;
				text11 =
					global::Borland.Vcl.Units.SysUtils.Format( text2, array2 );
			}
			// The final column definitions are wrapped with the table name into the table
			// statement, which replaces PostalCode.
			string text12 =
				global::Strings.ResourceStrings.ResolveString(572206);
			object[] array3 = new object[2];
			array3[0] = _table_name;
			array3[1] = parts.PostalCode;
			parts.PostalCode =
				global::Borland.Vcl.Units.SysUtils.Format( text12, array3 );
			// With _build false, only the text is produced and no table is created.
			if (_build)
			{
				this.RunRawSql( parts.PostalCode, 0, 0 );
			}
			return text11;
		}

		/// <summary>
		/// Inserts one shape through the prepared insert statement. Polygons first pass through a
		/// DRAROVEL_Topology fix that produces a new shape, freed in the outer finally; other
		/// shapes are used as they are. The uid and attribute parameters are set, and the geometry
		/// object is allocated at the last parameter index. It is then filled as a point or as info
		/// items with coordinates, and the statement is executed.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override void macroInsertShape(
			[In] LorlaRel.NDK.DRAROVEL_Shape _shp )
		{
			LorlaRel.NDK.DRAROVEL_Shape drarovel_Shape = null;
			LorlaRel.NDK.DRAROVEL_Topology drarovel_Topology = null;
			bool flag = false;
			string paramName = default(string);
			try
			{
				if (_shp.ShapeType == LorlaRel.NDK.DRAROVEL_ShapeType.gisShapeTypePolygon)
				{
					try
					{
						flag = true;
						drarovel_Topology = new LorlaRel.NDK.DRAROVEL_Topology();
						// FixShape returns a separate shape, which this method then owns; flag
						// records that it must be freed.
						drarovel_Shape = drarovel_Topology.FixShape( _shp, true );
					}
					finally
					{
						// The topology object is freed as soon as the fixed shape exists.
						object obj = drarovel_Topology;
						LorlaRel.NDK.Units.GisDefs.FreeObject( ref obj );
						drarovel_Topology = obj as LorlaRel.NDK.DRAROVEL_Topology;
					}
				}
				else
				{
					drarovel_Shape = _shp;
				}
				LorlaRel.NDK.Units.GisLayerSqlSdoOci.MacroSetParamUid(
					this.connectionHandle, _shp.Uid );
				int num = 1;
				int num2;
				// Attribute parameters run from index 1 to two below the parameter count, each
				// filled with the shape field of the same name. The index one below the count is
				// left for the geometry.
				for (int ftype =
						LorlaRel.NDK.Units.GisLayerSqlSdoOci.SqlGetInsertParamCount(
							this.connectionHandle) - 2; num <= ftype; num++)
				{
					LorlaRel.NDK.Units.GisLayerSqlSdoOci.SqlGetInsertParamName(
						this.connectionHandle, num, ref paramName );
					object value =
						_shp.GetFieldEx( paramName );
					LorlaRel.NDK.Units.GisLayerSqlSdoOci.SqlSetInsertParamValue(
						this.connectionHandle, num, value );
				}
				num = LorlaRel.NDK.Units.GisLayerSqlSdoOci.SqlGetInsertParamCount(
						  this.connectionHandle) - 1;
				LorlaRel.NDK.Units.GisLayerSqlSdoOci.MacroAllocGeomObject(
					this.connectionHandle, num,
					global::Strings.ResourceStrings.ResolveString( 572254 ),
					this.ToSdoType( _shp.ShapeType ),
					global::Strings.ResourceStrings.ResolveString( 572294 ), this.SRID,
					global::Strings.ResourceStrings.ResolveString( 572316 ) );
				// A point shape takes its first vertex from _shp as a single point object, with
				// 0.0 as the last value. Other types write coordinates from the fixed shape.
				if (_shp.ShapeType == LorlaRel.NDK.DRAROVEL_ShapeType.gisShapeTypePoint)
				{
					IntPtr nint0 = this.connectionHandle;
					string text =
						global::Strings.ResourceStrings.ResolveString(572336);
					string text2 =
						global::Strings.ResourceStrings.ResolveString(572358);
					string text3 =
						global::Strings.ResourceStrings.ResolveString(572402);
					LorlaRel.NDK.DRAROVEL_Point point1 =
						_shp.GetPoint( 0, 0 );
					double xmin = point1.X;
					string text4 =
						global::Strings.ResourceStrings.ResolveString(572408);
					LorlaRel.NDK.DRAROVEL_Point point2 =
						_shp.GetPoint( 0, 0 );
					double ymin = point2.Y;
					string text5 =
						global::Strings.ResourceStrings.ResolveString(572414);
					LorlaRel.NDK.Units.GisLayerSqlSdoOci.MacroAllocPointObject(
						nint0, text, text2, text3, xmin, text4, ymin, text5, 0.0 );
				}
				else
				{
					LorlaRel.NDK.Units.GisLayerSqlSdoOci.MacroAllocCoordInfoObject(
						this.connectionHandle,
						global::Strings.ResourceStrings.ResolveString(572420),
						global::Strings.ResourceStrings.ResolveString(572450),
						global::Strings.ResourceStrings.ResolveString(572504),
						global::Strings.ResourceStrings.ResolveString(572534));
					// num2 carries the value returned by the last MacroSetCoordValues call into
					// the next part's info item, offset by 1 and 2.
					num2 = 0;
					int num3 = 0;
					int num4 = drarovel_Shape.GetNumParts() - 1;
					num = num3;
					if (num4 >= num)
					{
						num4 += 1;
						do
						{
							LorlaRel.NDK.Units.GisLayerSqlSdoOci.MacroAppendInfoItem(
								this.connectionHandle, num, num2 + 1, num2 + 2 );
							int etype;
							// Arc parts pass 0 as the first info value and all other parts pass 1.
							if (drarovel_Shape.ShapeType ==
								LorlaRel.NDK.DRAROVEL_ShapeType.gisShapeTypeArc)
							{
								etype = 0;
							}
							else
							{
								etype = 1;
							}
							LorlaRel.NDK.Units.GisLayerSqlSdoOci.MacroSetInfoItem(
								this.connectionHandle, etype, num, 2, 1003, 2003, 1 );
							// Vertices of each part are written from last to first, so the stored
							// order is the reverse of the shape's order.
							int num5 =
								drarovel_Shape.GetPartSize(num) - 1;
							if (num5 >= 0)
							{
								do
								{
									IntPtr nint2 = this.connectionHandle;
									LorlaRel.NDK.DRAROVEL_Point point3 =
										drarovel_Shape.GetPoint( num, num5 );
									double xmin = point3.X;
									LorlaRel.NDK.DRAROVEL_Point point4 =
										drarovel_Shape.GetPoint( num, num5 );
									num2 =
										LorlaRel.NDK.Units.GisLayerSqlSdoOci.MacroSetCoordValues(
											nint2, xmin, point4.Y );
									num5--;
								}
								while (num5 != -1 );
							}
							num++;
						}
						while (num != num4 );
					}
				}
				LorlaRel.NDK.Units.GisLayerSqlSdoOci.SqlInsertExecute(
					this.connectionHandle );
			}
			finally
			{
				// Only the shape produced by FixShape is freed; a caller's shape that was used
				// unchanged is never released here.
				if (flag)
				{
					object obj = drarovel_Shape;
					LorlaRel.NDK.Units.GisDefs.FreeObject( ref obj );
					drarovel_Shape = obj as LorlaRel.NDK.DRAROVEL_Shape;
				}
			}
		}

		/// <summary>
		/// Copies every column of the cursor's current row into the shape's fields, using the same
		/// exclusion test as addStructure. This happens only when the index column is treated as
		/// empty; otherwise the method does nothing.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override void getShapeAttributes( [In] LorlaRel.NDK.DRAROVEL_Shape _currShp,
			[In] int _cursor )
		{
			string text = default(string);
			if (this.isEmptyIndexColumn())
			{
				int num =
					LorlaRel.NDK.Units.GisLayerSqlSdoOci.SqlGetFieldList(
						this.connectionHandle, _cursor );
				int num2 = 0;
				int num3 = num - 1;
				int num4 = num2;
				if (num3 >= num4)
				{
					num3 += 1;
					do
					{
						LorlaRel.NDK.Units.GisLayerSqlSdoOci.SqlGetFieldName(
							this.connectionHandle, num4, ref text, _cursor );
						if (global::Borland.Delphi.Units.System.Pos(
							string.Concat( this.GeometryColumn, global::Strings.ResourceStrings.ResolveString( 572586 ) ),
							text ) <= 0 &&
							global::Borland.Vcl.Units.SysUtils.CompareText(
							text, global::Strings.ResourceStrings.ResolveString( 572592 ) ) != 0 &&
							global::Borland.Vcl.Units.SysUtils.CompareText(
							text, global::Strings.ResourceStrings.ResolveString( 572602 ) ) != 0)
						{
							_currShp.SetField( text,
								this.sqlGetDynasetFieldVal( text,
										_cursor ) );
						}
						num4++;
					}
					while (num4 != num3 );
				}
			}
		}

		/// <summary>
		/// The native call takes the step before the cursor, the reverse of this method's
		/// parameters.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override void sqlDynasetMoveNext( [In] int _cursor,
			[In] int _step = 1 ) =>
			LorlaRel.NDK.Units.GisLayerSqlSdoOci.SqlDynasetMoveNext(
				this.connectionHandle, _step, _cursor );

		/// <summary>
		/// Drops the table in two statements: the first names the table and geometry column, the
		/// second the table. Neither is guarded, so a failure in the first skips the second.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override void macroDropTable()
		{
			LorlaRel.NDK.DRAROVEL_LayerSqlSdoOci drarovel_LayerSqlSdoOci = this;
			string text =
				global::Strings.ResourceStrings.ResolveString(572618);
			object[] obj = new object[2];
			obj[0] = this.TableName;
			obj[1] = this.GeometryColumn;
			drarovel_LayerSqlSdoOci.RunRawSql(
				global::Borland.Vcl.Units.SysUtils.Format( text, obj ), 0, 0 );
			LorlaRel.NDK.DRAROVEL_LayerSqlSdoOci drarovel_LayerSqlSdoOci2 = this;
			text = global::Strings.ResourceStrings.ResolveString(572860);
			object[] obj2 = new object[1];
			obj2[0] = this.TableName;
			drarovel_LayerSqlSdoOci2.RunRawSql(
				global::Borland.Vcl.Units.SysUtils.Format( text, obj2 ), 0, 0 );
		}

		/// <summary>
		/// Deletes the row whose IndexColumn equals _uid. It checks only that IndexColumn is
		/// non-empty, not isEmptyIndexColumn, and swallows any error.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override void macroShapeDelete( [In] int _uid )
		{
			try
			{
				if (global::Borland.Delphi.Units.System.CompareStrings( this.IndexColumn, "" ) != 0)
				{
					LorlaRel.NDK.DRAROVEL_LayerSqlSdoOci drarovel_LayerSqlSdoOci = this;
					string text =
						global::Strings.ResourceStrings.ResolveString(572890);
					object[] array = new object[3];
					array[0] = this.TableName;
					array[1] = this.IndexColumn;
					array[2] = _uid;
					drarovel_LayerSqlSdoOci.RunRawSql(
						global::Borland.Vcl.Units.SysUtils.Format( text, array ), 0, 0 );
				}
			}
			catch (Exception obj)
			{
				object obj2 = obj;
				global::Borland.Delphi.Units.System.ExceptionObject = obj2;
				global::Borland.Delphi.Units.System.ExceptionObject = null;
			}
		}

		/// <summary>
		/// Applies _layer's field changes to the table unless the layer is read-only. Deleted
		/// fields are dropped, with errors ignored. New fields, or every field when _layer is
		/// another object, are added with the same 256-attempt renaming as macroBuildTable. Saved
		/// fields of this layer get pending renames reverted and string width changes applied,
		/// keeping the old width if that fails.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override void macroTableAlter( [In] LorlaRel.NDK.DRAROVEL_LayerVector _layer )
		{
			if (!this.IsReadOnly)
			{
				// Cursor 0 is closed before any table change.
				this.sqlCloseDynaset( 0 );
				int num = 30;
				// Export names are limited to 30 characters; the second argument is true only when
				// _layer is a different object from this layer.
				_layer.PrepareExportFieldNames( num, !object.Equals( this, _layer ) );
				int num2 = 0;
				int num3 = _layer.Fields.Count - 1;
				int num4 = num2;
				if (num3 >= num4)
				{
					num3 += 1;
					do
					{
						DRAROVEL_FieldInfo drarovel_FieldInfo =
							_layer.FieldInfo( num4 );
						string text = drarovel_FieldInfo.ExportName;
						int num5 = (text?.Length ?? 0) + 2;
						int num6 = Math.Min( num5, num );
						int num7 = num6;
						if (drarovel_FieldInfo.Deleted)
						{
							try
							{
								LorlaRel.NDK.DRAROVEL_LayerSqlSdoOci drarovel_LayerSqlSdoOci = this;
								string text2 =
									global::Strings.ResourceStrings.ResolveString(572946);
								object[] array = new object[2];
								array[0] = this.TableName;
								array[1] = text;
								drarovel_LayerSqlSdoOci.RunRawSql(
									global::Borland.Vcl.Units.SysUtils.Format( text2, array ), 0, 0 );
							}
							catch (Exception obj)
							{
								object obj2 = obj;
								global::Borland.Delphi.Units.System.ExceptionObject = obj2;
								global::Borland.Delphi.Units.System.ExceptionObject = null;
							}
						}
						else if (!drarovel_FieldInfo.Saved ||
							!object.Equals( _layer, this ))
						{
							// Retry counter for this field; the loop below mirrors the one in
							// macroBuildTable.
							int num8 = 0;
							LorlaRel.NDK.DRAROVEL_FieldType fieldType;
							LorlaRel.NDK.DRAROVEL_LayerSqlSdoOci drarovel_LayerSqlSdoOci3;
							string format;
							object[] array;
							LorlaRel.NDK.DRAROVEL_LayerSqlSdoOci drarovel_LayerSqlSdoOci2;
							string text2;
							object[] array2;
							do
							{
								try
								{
									fieldType = drarovel_FieldInfo.FieldType;
									switch (fieldType)
									{
									case LorlaRel.NDK.DRAROVEL_FieldType.gisFieldTypeString:
										drarovel_LayerSqlSdoOci3 = this;
										format =
											global::Strings.ResourceStrings.ResolveString(573074);
										array = new object[4];
										array[0] = this.TableName;
										array[1] = text;
										array[2] =
											global::Strings.ResourceStrings.ResolveString( 573138 );
										array[3] = drarovel_FieldInfo.NewWidth;
										drarovel_LayerSqlSdoOci3.RunRawSql(
											global::Borland.Vcl.Units.SysUtils.Format( format, array ), 0,
											0 );
										break;
									case LorlaRel.NDK.DRAROVEL_FieldType.gisFieldTypeDate:
										drarovel_LayerSqlSdoOci2 = this;
										text2 =
											global::Strings.ResourceStrings.ResolveString(573158);
										array2 = new object[3];
										array2[0] = this.TableName;
										array2[1] = text;
										array2[2] =
											global::Strings.ResourceStrings.ResolveString( 573214 );
										drarovel_LayerSqlSdoOci2.RunRawSql(
											global::Borland.Vcl.Units.SysUtils.Format( text2, array2 ),
											0, 0 );
										break;
									case LorlaRel.NDK.DRAROVEL_FieldType.gisFieldTypeBoolean:
										drarovel_LayerSqlSdoOci2 = this;
										text2 =
											global::Strings.ResourceStrings.ResolveString(573226);
										array2 = new object[4];
										array2[0] = this.TableName;
										array2[1] = text;
										array2[2] =
											global::Strings.ResourceStrings.ResolveString( 573290 );
										array2[3] = 1;
										drarovel_LayerSqlSdoOci2.RunRawSql(
											global::Borland.Vcl.Units.SysUtils.Format( text2, array2 ),
											0, 0 );
										break;
									case LorlaRel.NDK.DRAROVEL_FieldType.gisFieldTypeNumber:
										if (drarovel_FieldInfo.NewDecimal == 0)
										{
											// Integer number columns are widened to at least 38 on
											// the field info before the statement is built. For
											// example, a width of 10 becomes 38, while 40 stays
											// 40.
											if (drarovel_FieldInfo.NewWidth < 38)
											{
												drarovel_FieldInfo.NewWidth = 38;
											}
											drarovel_LayerSqlSdoOci2 = this;
											text2 =
												global::Strings.ResourceStrings.ResolveString( 573306 );
											array2 = new object[4];
											array2[0] = this.TableName;
											array2[1] = text;
											array2[2] =
												global::Strings.ResourceStrings.ResolveString(573370);
											array2[3] = drarovel_FieldInfo.NewWidth;
											drarovel_LayerSqlSdoOci2.RunRawSql(
												global::Borland.Vcl.Units.SysUtils.Format( text2, array2 ),
												0, 0 );
										}
										else
										{
											drarovel_LayerSqlSdoOci2 = this;
											text2 =
												global::Strings.ResourceStrings.ResolveString( 573386 );
											array2 = new object[3];
											array2[0] = this.TableName;
											array2[1] = text;
											array2[2] =
												global::Strings.ResourceStrings.ResolveString(573442);
											drarovel_LayerSqlSdoOci2.RunRawSql(
												global::Borland.Vcl.Units.SysUtils.Format( text2, array2 ),
												0, 0 );
										}
										break;
									case LorlaRel.NDK.DRAROVEL_FieldType.gisFieldTypeFloat:
										drarovel_LayerSqlSdoOci2 = this;
										text2 =
											global::Strings.ResourceStrings.ResolveString( 573456 );
										array2 = new object[3];
										array2[0] = this.TableName;
										array2[1] = text;
										array2[2] =
											global::Strings.ResourceStrings.ResolveString( 573512 );
										drarovel_LayerSqlSdoOci2.RunRawSql(
											global::Borland.Vcl.Units.SysUtils.Format( text2, array2 ),
											0, 0 );
										break;
									default:
										throw new LorlaRel.NDK.EGIS_Exception(
											LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_WRONGFIELD, "", 0 );
									}
									global::Borland.Delphi.Units.System.ExceptionObject = null;
									break;
								}
								catch (Exception obj3)
								{
									// Renames as in macroBuildTable: a 40-character name keeps 28
									// characters plus the attempt number, and the failure with
									// counter 255 is rethrown.
									object obj4 = obj3;
									global::Borland.Delphi.Units.System.ExceptionObject = obj4;
									format =
										global::Strings.ResourceStrings.ResolveString(573526);
									array = new object[2];
									array[0] =
										global::Borland.Delphi.Units.System.CopyStringPart( text, 1, num7 - 2 );
									array[1] = num8;
									text =
										global::Borland.Vcl.Units.SysUtils.Format( format, array );
									if (num8 == 255)
									{
										throw;
									}
									global::Borland.Delphi.Units.System.ExceptionObject = null;
								}
								num8++;
							}
							while (num8 != 256 );
							// A successful add marks the field saved and commits its new name,
							// width and decimals.
							drarovel_FieldInfo.Saved = true;
							drarovel_FieldInfo.ExportName = text;
							drarovel_FieldInfo.NewName = drarovel_FieldInfo.ExportName;
							drarovel_FieldInfo.Width = drarovel_FieldInfo.NewWidth;
							drarovel_FieldInfo.Decimal = drarovel_FieldInfo.NewDecimal;
						}
						else
						{
							// Renames of already saved columns are not applied to the table; the
							// pending name is reset to the current one.
							if (global::Borland.Delphi.Units.System.CompareStrings(
								drarovel_FieldInfo.NewName, drarovel_FieldInfo.Name ) != 0)
							{
								drarovel_FieldInfo.NewName = drarovel_FieldInfo.Name;
								drarovel_FieldInfo.ExportName = drarovel_FieldInfo.Name;
							}
							if (drarovel_FieldInfo.FieldType ==
								LorlaRel.NDK.DRAROVEL_FieldType.gisFieldTypeString &&
								drarovel_FieldInfo.NewWidth != drarovel_FieldInfo.Width)
							{
								try
								{
									LorlaRel.NDK.DRAROVEL_LayerSqlSdoOci drarovel_LayerSqlSdoOci = this;
									string text2 =
										global::Strings.ResourceStrings.ResolveString(573542);
									object[] array = new object[4];
									array[0] = this.TableName;
									array[1] = text;
									array[2] =
										global::Strings.ResourceStrings.ResolveString( 573616 );
									array[3] = drarovel_FieldInfo.NewWidth;
									drarovel_LayerSqlSdoOci.RunRawSql(
										global::Borland.Vcl.Units.SysUtils.Format( text2, array ), 0,
										0 );
								}
								catch (Exception obj3)
								{
									object obj4 = obj3;
									global::Borland.Delphi.Units.System.ExceptionObject = obj4;
									// A failed width change restores NewWidth to the stored width,
									// so the field info matches the table.
									drarovel_FieldInfo.NewWidth = drarovel_FieldInfo.Width;
									global::Borland.Delphi.Units.System.ExceptionObject = null;
								}
							}
						}
						num4++;
					}
					while (num4 != num3 );
				}
			}
		}

		/// <summary>
		/// Runs a query on cursor 0 for the row with the given uid. When the index column counts as
		/// empty, it uses a fixed text followed by the uid in decimal; otherwise it uses
		/// IndexColumn with the uid. The result set is left open on cursor 0.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override void macrosqlTableOpenRead( [In] int _uid )
		{
			if (this.isEmptyIndexColumn())
			{
				LorlaRel.NDK.DRAROVEL_LayerSqlSdoOci drarovel_LayerSqlSdoOci = this;
				string text =
					global::Strings.ResourceStrings.ResolveString(573696);
				object[] array = new object[2];
				array[0] = this.TableName;
				array[1] = global::Strings.ResourceStrings.ResolveString( 573782 ) +
					Convert.ToString( _uid );
				drarovel_LayerSqlSdoOci.TryExecuteSql(
					global::Borland.Vcl.Units.SysUtils.Format( text, array ), 0 );
			}
			else
			{
				LorlaRel.NDK.DRAROVEL_LayerSqlSdoOci drarovel_LayerSqlSdoOci2 = this;
				string text =
					global::Strings.ResourceStrings.ResolveString(573636);
				object[] array2 = new object[3];
				array2[0] = this.TableName;
				array2[1] = this.IndexColumn;
				array2[2] = _uid;
				drarovel_LayerSqlSdoOci2.TryExecuteSql(
					global::Borland.Vcl.Units.SysUtils.Format( text, array2 ), 0 );
			}
		}

		/// <summary>
		/// Sets the uid parameter and executes the prepared insert, then checks the trimmed native
		/// error text.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override void macroAppendRecord( [In] int _uid )
		{
			LorlaRel.NDK.Units.GisLayerSqlSdoOci.MacroSetParamUid(
				this.connectionHandle, _uid );
			LorlaRel.NDK.Units.GisLayerSqlSdoOci.SqlInsertExecute(
				this.connectionHandle );
			string lastErrorMsg =
				this.getLastErrorMsg();
			// Any non-empty message is thrown as a layer SQL error naming TableName.
			if (!LorlaRel.NDK.Units.GisDefs.IsStringEmpty( lastErrorMsg ))
			{
				string gis_RS_ERR_LAYERSQLERROR =
					LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_LAYERSQLERROR;
				string format =
					global::Strings.ResourceStrings.ResolveString(573794);
				object[] array = new object[2];
				array[0] = this.TableName;
				array[1] = lastErrorMsg;
				throw new LorlaRel.NDK.EGIS_Exception(
					gis_RS_ERR_LAYERSQLERROR,
					global::Borland.Vcl.Units.SysUtils.Format( format , array ), 0 );
			}
		}

		/// <summary>
		/// Prepares the append statement from TableName, IndexColumn and a fixed prefix followed by
		/// IndexColumn, without executing it.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override void macroAppendTable()
		{
			string text =
				global::Strings.ResourceStrings.ResolveString(573810);
			object[] array = new object[3];
			array[0] = this.TableName;
			array[1] = this.IndexColumn;
			array[2] = global::Strings.ResourceStrings.ResolveString(573884) + this.IndexColumn;
			string sql = global::Borland.Vcl.Units.SysUtils.Format( text, array );
			this.sqlPrepare( sql );
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override void macroCursorOpen( [In] int _cursor ) =>
			LorlaRel.NDK.Units.GisLayerSqlSdoOci.MacroCursorOpen(
				this.connectionHandle, _cursor );

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override void macroCursorClose( [In] int _cursor ) =>
			LorlaRel.NDK.Units.GisLayerSqlSdoOci.MacroCursorClose(
				this.connectionHandle, _cursor );

		/// <summary>
		/// Fetches the record with the given uid on a cursor. A condition on IndexColumn and _uid
		/// is formatted first and wrapped into a query on TableName. The query runs on the cursor,
		/// which is then moved to its first row.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override void sqlFetchRecord( [In] int _uid,
			[In] int _cursor )
		{
			string format = global::Strings.ResourceStrings.ResolveString(573890 );
			object[] obj = new object[2];
			obj[0] = this.IndexColumn;
			obj[1] = _uid;
			string text = global::Borland.Vcl.Units.SysUtils.Format( format, obj );
			LorlaRel.NDK.DRAROVEL_LayerSqlSdoOci drarovel_LayerSqlSdoOci = this;
			string text2 =
				global::Strings.ResourceStrings.ResolveString(573904);
			object[] obj2 = new object[2];
			obj2[0] = this.TableName;
			obj2[1] = text;
			drarovel_LayerSqlSdoOci.TryExecuteSql(
				global::Borland.Vcl.Units.SysUtils.Format( text2, obj2 ), _cursor );
			this.FetchCursorRow( _cursor );
		}

		/// <summary>
		/// Both handles start at IntPtr.Zero; nothing native happens until initializeSDO runs.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public DRAROVEL_LayerSqlSdoOci()
		{
			this.connectionHandle = IntPtr.Zero;
			this.libraryHandle = IntPtr.Zero;
		}

		/// <summary>
		/// Releases native resources once, guarded by Disposed_. The connection is disconnected and
		/// finalized before the library is unloaded, because both calls go through entry points
		/// bound from that library.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void Dispose()
		{
			if (!this.Disposed_)
			{
				if (this.connectionHandle != IntPtr.Zero)
				{
					// Disconnect uses the current ConnectString and SchemaName. Both steps are
					// skipped when initializeSDO never produced a handle.
					this.sqlDisconnect( this.ConnectString );
					LorlaRel.NDK.Units.GisLayerSqlSdoOci.FinalizeLibrary(
						this.connectionHandle );
					this.connectionHandle = IntPtr.Zero;
				}
				// Unloading runs even without a connection handle, so a library loaded during a
				// failed initializeSDO is still freed.
				this.UnloadOciLibrary();
				base.Dispose();
				this.Disposed_ = true;
			}
		}

		/// <summary>
		/// Runs arbitrary SQL with RunRawSql flag 1 on cursor 0 and returns true. Any failure is
		/// wrapped in an SQL-query EGIS_Exception that keeps the original message.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override bool ExecuteSQL( [In] string _sql )
		{
			try
			{
				this.RunRawSql( _sql, 1, 0 );
			}
			catch (Exception obj)
			{
				global::Borland.Delphi.Units.System.ExceptionObject = obj;
				Exception ex = obj;
				throw new LorlaRel.NDK.EGIS_Exception(
					LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_SQLQUERY, ex.Message, 0);
			}
			return true;
		}

		/// <summary>
		/// Starts from the base class list, connects with ConnectString, and adds one entry with
		/// object 0 for each row of a catalog query. Query errors are swallowed, and cursor 0 is
		/// closed and the connection dropped in every case. If the base call throws, that error is
		/// swallowed too and null is returned.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override global::Borland.Vcl.TStrings GetAvailableLayers()
		{
			global::Borland.Vcl.TStrings tstrings = null;
			try
			{
				tstrings = base.GetAvailableLayers();
				this.sqlConnect( this.ConnectString );
				try
				{
					this.TryExecuteSql(
						global::Strings.ResourceStrings.ResolveString(573990),
						0 );
					int obj = 0;
					while (!this.sqlDynasetEof( 0, 0 ))
					{
						string text2 =
							global::Borland.Vcl.OleVariantHelper.op_Implicit(
								this.sqlGetDynasetFieldVal(
									global::Strings.ResourceStrings.ResolveString( 574064 ),
									0 ) );
						obj = 0;
						tstrings.AddObject( text2, obj );
						this.sqlDynasetMoveNext( 0, 1 );
					}
				}
				catch (Exception obj2)
				{
					object obj3 = obj2;
					global::Borland.Delphi.Units.System.ExceptionObject = obj3;
					global::Borland.Delphi.Units.System.ExceptionObject = null;
				}
				finally
				{
					this.sqlCloseDynaset( 0 );
					this.sqlDisconnect( this.ConnectString );
				}
			}
			catch (Exception obj4)
			{
				object obj5 = obj4;
				global::Borland.Delphi.Units.System.ExceptionObject = obj5;
				global::Borland.Delphi.Units.System.ExceptionObject = null;
			}
			return tstrings;
		}

		/// <summary>
		/// Reads one named parameter from the path and reports a match when it equals a fixed
		/// resource value, ignoring case. _newPath is left unchanged.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override bool PreRecognize( [In] string _path, ref string _newPath )
		{
			string text = default(string);
			LorlaRel.NDK.Units.GisDefs.GetSQLParamFromPath(
				_path, global::Strings.ResourceStrings.ResolveString( 574088 ),
				ref text );
			return global::Borland.Vcl.Units.SysUtils.CompareText(
							  text, global::Strings.ResourceStrings.ResolveString( 574106 ))==0;
		}

		/// <summary>
		/// Forces the static constructor of GisLayerSqlSdoOci to run before this type is used, so
		/// its static fields are initialized before LoadOciLibrary writes them.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static DRAROVEL_LayerSqlSdoOci()
		{
			RuntimeHelpers.RunClassConstructor( typeof(LorlaRel.NDK.Units.GisLayerSqlSdoOci).TypeHandle );
		}

		/// <summary>
		/// Resolves one exported name from the instance's library into the given field. If the name
		/// is missing it aborts, which ends LoadOciLibrary's binding sequence.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static void BindProcAddress( [In] LorlaRel.NDK.DRAROVEL_LayerSqlSdoOci a,
			ref IntPtr b, [In] string c )
		{
			b = global::Interop.NativeMethods.GetProcAddress( a.libraryHandle, c );
			if (b == IntPtr.Zero)
			{
				global::Borland.Vcl.Units.SysUtils.Abort();
			}
		}

		/// <summary>
		/// Queries the geometry column for TableName and FOwner on cursor 0 and sets GeometryColumn
		/// from the first row; with no row, GeometryColumn keeps its value. The result set stays
		/// open on cursor 0 for the caller to read or close.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static void FindGeometryColumn( [In] LorlaRel.NDK.DRAROVEL_LayerSqlSdoOci a )
		{
			LorlaRel.NDK.DRAROVEL_LayerSqlSdoOci drarovel_LayerSqlSdoOci = a;
			string format =
				global::Strings.ResourceStrings.ResolveString(574136);
			object[] array = new object[2];
			array[0] = a.TableName;
			array[1] = a.FOwner;
			drarovel_LayerSqlSdoOci.TryExecuteSql(
				global::Borland.Vcl.Units.SysUtils.Format( format, array ),0 );
			if (!a.sqlDynasetEof( 0, 0 ))
			{
				a.GeometryColumn =
					global::Borland.Vcl.OleVariantHelper.op_Implicit(
						a.sqlGetDynasetFieldVal(
							global::Strings.ResourceStrings.ResolveString( 574366 ), 0 ) );
			}
		}

		/// <summary>
		/// Hands the current row of cursor 0 to the native metadata reader together with twelve
		/// fixed column names. It must follow a query whose current row holds the metadata.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static void ReadGeomMetadata( [In] LorlaRel.NDK.DRAROVEL_LayerSqlSdoOci a )
		{
			LorlaRel.NDK.Units.GisLayerSqlSdoOci.MacroGetSdoGeomMetadata(
				a.connectionHandle,
				global::Strings.ResourceStrings.ResolveString(574392),
				global::Strings.ResourceStrings.ResolveString(574418),
				global::Strings.ResourceStrings.ResolveString(574424),
				global::Strings.ResourceStrings.ResolveString(574446),
				global::Strings.ResourceStrings.ResolveString(574452),
				global::Strings.ResourceStrings.ResolveString(574472),
				global::Strings.ResourceStrings.ResolveString(574478),
				global::Strings.ResourceStrings.ResolveString(574494),
				global::Strings.ResourceStrings.ResolveString(574510),
				global::Strings.ResourceStrings.ResolveString(574526),
				global::Strings.ResourceStrings.ResolveString(574556),
				global::Strings.ResourceStrings.ResolveString(574574), 0 );
		}

		/// <summary>
		/// Reads three consecutive vertices starting at ordinate c. With a stride of 2 it takes
		/// ordinates c to c+5. With any other Count it steps by three and keeps only the first two
		/// ordinates of each vertex: c, c+1, c+3, c+4, c+6 and c+7. Arcs are therefore always built
		/// in 2D.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static void ReadArcPoints( [In] LorlaRel.NDK.DRAROVEL_LayerSqlSdoOci a,
			[In] ref global::ShapeCounts.ShapeCountRecord b, [In] int c,
			out LorlaRel.NDK.DRAROVEL_Point d, out LorlaRel.NDK.DRAROVEL_Point e,
			out LorlaRel.NDK.DRAROVEL_Point f )
		{
			if (b.Count == 2)
			{
				d = LorlaRel.NDK.Units.GisDefs.GisPoint(
					LorlaRel.NDK.Units.GisLayerSqlSdoOci.MacroGetSdoOrdinatesItem(
						a.connectionHandle, c ),
					LorlaRel.NDK.Units.GisLayerSqlSdoOci.MacroGetSdoOrdinatesItem(
						a.connectionHandle, c + 1 ) );
				e = LorlaRel.NDK.Units.GisDefs.GisPoint(
									LorlaRel.NDK.Units.GisLayerSqlSdoOci.MacroGetSdoOrdinatesItem(
										a.connectionHandle, c + 2 ),
					LorlaRel.NDK.Units.GisLayerSqlSdoOci.MacroGetSdoOrdinatesItem(
						a.connectionHandle, c + 3 ) );
				f = LorlaRel.NDK.Units.GisDefs.GisPoint(
									LorlaRel.NDK.Units.GisLayerSqlSdoOci.MacroGetSdoOrdinatesItem(
										a.connectionHandle, c + 4 ),
					LorlaRel.NDK.Units.GisLayerSqlSdoOci.MacroGetSdoOrdinatesItem(
						a.connectionHandle, c + 5 ) );
			}
			else
			{
				d = LorlaRel.NDK.Units.GisDefs.GisPoint(
									LorlaRel.NDK.Units.GisLayerSqlSdoOci.MacroGetSdoOrdinatesItem(
										a.connectionHandle, c ),
					LorlaRel.NDK.Units.GisLayerSqlSdoOci.MacroGetSdoOrdinatesItem(
						a.connectionHandle, c + 1 ) );
				e = LorlaRel.NDK.Units.GisDefs.GisPoint(
									LorlaRel.NDK.Units.GisLayerSqlSdoOci.MacroGetSdoOrdinatesItem(
										a.connectionHandle, c + 3 ),
					LorlaRel.NDK.Units.GisLayerSqlSdoOci.MacroGetSdoOrdinatesItem(
						a.connectionHandle, c + 4 ) );
				f = LorlaRel.NDK.Units.GisDefs.GisPoint(
									LorlaRel.NDK.Units.GisLayerSqlSdoOci.MacroGetSdoOrdinatesItem(
										a.connectionHandle, c + 6 ),
					LorlaRel.NDK.Units.GisLayerSqlSdoOci.MacroGetSdoOrdinatesItem(
						a.connectionHandle, c + 7 ) );
			}
		}

		/// <summary>
		/// Computes the centre e and radius f of the circle through three points from the slopes of
		/// chords a-b and b-c and their perpendicular bisectors. Returns false, leaving e and f
		/// untouched, when a chord stays vertical after the swaps or the slopes are equal within
		/// 1E-05, as for collinear points. Example: (0,0), (1,1), (2,0) give slopes 1 and -1,
		/// centre x = (0 - 1 - 3) / (2 * -2) = 1, y = -(1 - 0.5) / 1 + 0.5 = 0, and radius 1.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static bool CircleFromPoints( LorlaRel.NDK.DRAROVEL_Point a, LorlaRel.NDK.DRAROVEL_Point b,
			LorlaRel.NDK.DRAROVEL_Point c, ref LorlaRel.NDK.DRAROVEL_Point e, ref double f )
		{
			double num = 0.0;
			double num2 = 0.0;
			bool result = true;
			// A vertical or horizontal first chord is avoided by swapping b and c; a vertical
			// second chord is then avoided by swapping a and b. The points are local copies, so
			// the caller's values are not reordered.
			if (a.X == b.X || a.Y == b.Y)
			{
				SwapPoints( ref b, ref c );
			}
			if (b.X == c.X)
			{
				SwapPoints( ref a, ref b );
			}
			if (a.X != b.X)
			{
				num = (b.Y - a.Y) / (b.X - a.X);
			}
			else
			{
				result = false;
			}
			if (b.X != c.X)
			{
				num2 = (c.Y - b.Y) / (c.X - b.X);
			}
			else
			{
				result = false;
			}
			// If both chords are horizontal, or their slopes are nearly the same, the bisectors
			// give no usable intersection.
			if (num == 0f && num2 == 0f || Math.Abs( num2 - num ) < 1E-05)
			{
				result = false;
			}
			if (result)
			{
				e.X = (num * num2 * (a.Y - c.Y) + num2 * (a.X + b.X) - num * (b.X + c.X)) /
					(2.0 * (num2 - num));
				// y comes from the bisector of a-b unless that chord's slope is zero, in which
				// case the bisector of b-c is used.
				if (num != 0f)
				{
					e.Y = -(e.X - (a.X + b.X) / 2.0) / num + (a.Y + b.Y) / 2.0;
				}
				else
				{
					e.Y = -(e.X - (b.X + c.X) / 2.0) / num2 + (b.Y + c.Y) / 2.0;
				}
				f = CircumRadius( a, b, c );
			}
			return result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static void SwapPoints( ref LorlaRel.NDK.DRAROVEL_Point a, ref LorlaRel.NDK.DRAROVEL_Point b )
		{
			LorlaRel.NDK.DRAROVEL_Point point = a;
			a = b;
			b = point;
		}

		/// <summary>
		/// Circumradius by R = abc / (4 * area), with the area from Heron's formula on the three
		/// side lengths. Example: sides sqrt(2), sqrt(2) and 2 give s = 1 + sqrt(2), area 1 and R =
		/// 4 / 4 = 1. CircleFromPoints calls it only after its slope checks pass.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static double CircumRadius( LorlaRel.NDK.DRAROVEL_Point a, LorlaRel.NDK.DRAROVEL_Point b, LorlaRel.NDK.DRAROVEL_Point c )
		{
			double num = a.X - b.X;
			double num2 = num * num;
			double num3 = a.Y - b.Y;
			double num4 = global::Borland.Delphi.Units.System.Sqrt(
				num2 + num3 * num3);
			double num5 = b.X - c.X;
			double num6 = num5 * num5;
			double num7 = b.Y - c.Y;
			double num8 = global::Borland.Delphi.Units.System.Sqrt(
				num6 + num7 * num7);
			double num9 = c.X - a.X;
			double num10 = num9 * num9;
			double num11 = c.Y - a.Y;
			double num12 = global::Borland.Delphi.Units.System.Sqrt(
				num10 + num11 * num11);
			double num13 = (num4 + num8 + num12) / 2.0;
			return num4 * num8 * num12 / (4.0 *
				global::Borland.Delphi.Units.System.Sqrt( num13 * (num13 - num4) * (num13 - num8) *
					(num13 - num12) ));
		}

		/// <summary>
		/// Strokes an arc string as a chain of three-vertex arcs that share their end vertices. num
		/// is the ordinate count less two vertices, and each step advances two vertices. With 2D
		/// and 10 ordinates, num = 10 - 4 = 6, giving arcs from ordinate starts 0 and 4, that is
		/// vertices 0-1-2 and 2-3-4. Triples for which no circle can be found are skipped.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static void AddArcString( [In] LorlaRel.NDK.DRAROVEL_LayerSqlSdoOci a,
			[In] ref global::ShapeCounts.ShapeCountRecord b )
		{
			LorlaRel.NDK.DRAROVEL_Point center = default;
			double radius = 0.0;
			int num = b.Index - 2 * b.Count;
			int num2 = 0;
			if (num2 < num)
			{
				do
				{
					LorlaRel.NDK.DRAROVEL_Point point;
					LorlaRel.NDK.DRAROVEL_Point point2;
					LorlaRel.NDK.DRAROVEL_Point point3;
					ReadArcPoints(
						a, ref b,
						b.Total + num2, out point, out point2, out point3);
					if (CircleFromPoints(
						point, point2, point3, ref center,
						ref radius))
					{
						// Angles are measured from the centre and negated, then adjusted by whole
						// turns so that start <= middle <= end. Example: centre (1,0) with (0,0),
						// (1,1), (2,0) gives start -pi, middle -pi/2 and end 0, which already
						// increase, so the arc spans pi.
						double start = -1.0 * Math.Atan2( point.Y - center.Y, point.X - center.X );
						double middle = -1.0 * Math.Atan2( point2.Y - center.Y, point2.X - center.X );
						double end = -1.0 * Math.Atan2( point3.Y - center.Y, point3.X - center.X );
						while (middle < start)
						{
							middle += 6.2831853071795862;
						}
						while (end < middle)
						{
							end += 6.2831853071795862;
						}
						// When the span exceeds a full turn, middle and end are instead reduced by
						// whole turns until they no longer exceed start and middle, giving a sweep
						// in the other direction.
						if (end - start > 6.2831853071795862)
						{
							while (middle > start)
							{
								middle -= 6.2831853071795862;
							}
							while (end > middle)
							{
								end -= 6.2831853071795862;
							}
						}
						b.Shape.StrokeArc(
							LorlaRel.NDK.Units.GisDefs.GisPoint3DFrom2D( center ),
							radius, radius, start, end, 0.0 );
					}
					num2 += 2 * b.Count;
				}
				while (num2 < num );
			}
		}

		/// <summary>
		/// Adds one vertex per stride from the element's run. Index divided by the stride gives the
		/// vertex count, and vertex i starts at Total + i * Count. Example: start 6, 8 ordinates
		/// and stride 2 add vertices at ordinates 6, 8, 10 and 12; leftover ordinates are ignored.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static void AddPointElements( [In] LorlaRel.NDK.DRAROVEL_LayerSqlSdoOci a,
			[In] ref global::ShapeCounts.ShapeCountRecord b )
		{
			int num = b.Index / b.Count;
			int num2 = 0;
			if (num2 < num)
			{
				do
				{
					a.AddOrdinatePoints( b.Shape,
						num2 * b.Count + b.Total, b.Count );
					num2++;
				}
				while (num2 < num );
			}
		}

		/// <summary>
		/// Same walk as AddPointElements; the vertices of a line element are added to the current
		/// part in order.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static void AddLineElements( [In] LorlaRel.NDK.DRAROVEL_LayerSqlSdoOci a,
			[In] ref global::ShapeCounts.ShapeCountRecord b )
		{
			int num = b.Index / b.Count;
			int num2 = 0;
			if (num2 < num)
			{
				do
				{
					a.AddOrdinatePoints( b.Shape,
						num2 * b.Count + b.Total, b.Count );
					num2++;
				}
				while (num2 < num );
			}
		}

		/// <summary>
		/// Adds the four corners of an axis-aligned rectangle from the two opposite corners in its
		/// run, in the order (x1,y1), (x2,y1), (x2,y2), (x1,y2). A stride of 2 reads ordinates 0 to
		/// 3 from the start; any other stride reads 0, 1, 3 and 4, skipping the third ordinate of
		/// each corner.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static void AddRectangle( [In] LorlaRel.NDK.DRAROVEL_LayerSqlSdoOci a,
			[In] ref global::ShapeCounts.ShapeCountRecord b )
		{
			double x;
			double y;
			double num3;
			double y2;
			if (b.Count == 2)
			{
				x = LorlaRel.NDK.Units.GisLayerSqlSdoOci.MacroGetSdoOrdinatesItem(
					a.connectionHandle, b.Total );
				y = LorlaRel.NDK.Units.GisLayerSqlSdoOci.MacroGetSdoOrdinatesItem(
					a.connectionHandle, b.Total + 1 );
				num3 = LorlaRel.NDK.Units.GisLayerSqlSdoOci.MacroGetSdoOrdinatesItem(
					a.connectionHandle, b.Total + 2 );
				y2 = LorlaRel.NDK.Units.GisLayerSqlSdoOci.MacroGetSdoOrdinatesItem(
					a.connectionHandle, b.Total + 3 );
			}
			else
			{
				x = LorlaRel.NDK.Units.GisLayerSqlSdoOci.MacroGetSdoOrdinatesItem(
					a.connectionHandle, b.Total );
				y = LorlaRel.NDK.Units.GisLayerSqlSdoOci.MacroGetSdoOrdinatesItem(
					a.connectionHandle, b.Total + 1 );
				num3 = LorlaRel.NDK.Units.GisLayerSqlSdoOci.MacroGetSdoOrdinatesItem(
					a.connectionHandle, b.Total + 3 );
				y2 = LorlaRel.NDK.Units.GisLayerSqlSdoOci.MacroGetSdoOrdinatesItem(
					a.connectionHandle, b.Total + 4 );
			}
			b.Shape.AddPoint( LorlaRel.NDK.Units.GisDefs.GisPoint( x, y ) );
			b.Shape.AddPoint( LorlaRel.NDK.Units.GisDefs.GisPoint( num3, y ) );
			b.Shape.AddPoint( LorlaRel.NDK.Units.GisDefs.GisPoint( num3, y2 ) );
			b.Shape.AddPoint( LorlaRel.NDK.Units.GisDefs.GisPoint( x, y2 ) );
		}

		/// <summary>
		/// Strokes a full circle through three points, but only when the run holds exactly three
		/// vertices, for example 6 ordinates with stride 2. Other counts, or points with no circle,
		/// add nothing.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static void AddCircle( [In] LorlaRel.NDK.DRAROVEL_LayerSqlSdoOci a,
			[In] ref global::ShapeCounts.ShapeCountRecord b )
		{
			LorlaRel.NDK.DRAROVEL_Point point;
			LorlaRel.NDK.DRAROVEL_Point point2;
			LorlaRel.NDK.DRAROVEL_Point point3;
			LorlaRel.NDK.DRAROVEL_Point center = default;
			double radius = 0.0;
			if (b.Index / b.Count ==3)
			{
				ReadArcPoints(
					a, ref b,
					b.Total, out point, out point2, out point3);
				if (CircleFromPoints(
					point, point2, point3, ref center, ref radius))
				{
					b.Shape.StrokeArc(
						LorlaRel.NDK.Units.GisDefs.GisPoint3DFrom2D( center ), radius,
						radius,
						0.0, 6.2831853071795862, 0.0 );
				}
			}
		}

		/// <summary>
		/// For a point shape, returns the point clause built from the first vertex's X and Y and
		/// fixed pieces of text. Every other shape type gets a fixed alternative text.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static string BuildSdoPointClause( [In] ref global::ShapeExtentPair a )
		{
			string result;
			if (a.Shape.ShapeType == LorlaRel.NDK.DRAROVEL_ShapeType.gisShapeTypePoint)
			{
				result = string.Concat( new string[]
				{
					global::Strings.ResourceStrings.ResolveString( 574586 ),
					LorlaRel.NDK.Units.GisDefs.DotFloatToStr( a.Shape.GetPoint( 0, 0 ).X ),
					global::Strings.ResourceStrings.ResolveString( 574632 ),
					LorlaRel.NDK.Units.GisDefs.DotFloatToStr( a.Shape.GetPoint( 0, 0 ).Y ),
					global::Strings.ResourceStrings.ResolveString( 574638 ),
					global::Strings.ResourceStrings.ResolveString( 574644 )
				} );
			}
			else
			{
				result = global::Strings.ResourceStrings.ResolveString( 574658 );
			}
			return result;
		}

		/// <summary>
		/// Builds the element-info text from the parts of the context shape. Each part starts with
		/// its offset: the first uses a fixed text, later parts use 2 * points so far + 1. Arc
		/// shapes add one fixed suffix per part; other shapes add one suffix for the first part and
		/// another for the rest. Parts are separated by a fixed text and the list is closed by
		/// another. Example: parts of 5 and 4 points give the second part offset 2 * 5 + 1 = 11.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static string BuildElemInfoClause( [In] ref global::ShapeExtentPair a )
		{
			int num = 0;
			int num2 = 0;
			string text =
			global::Strings.ResourceStrings.ResolveString(574670);
			num = 0;
			int num3 = 0;
			int num4 = a.Shape.GetNumParts() - 1;
			num2 = num3;
			if (num4 >= num2)
			{
				num4 += 1;
				do
				{
					if (num2 == 0)
					{
						text = text + global::Strings.ResourceStrings.ResolveString( 574726 );
					}
					else
					{
						text = string.Concat( text,
							Convert.ToString( 2 * num + 1 ),
							global::Strings.ResourceStrings.ResolveString(574734));
					}
					if (a.Shape.ShapeType == LorlaRel.NDK.DRAROVEL_ShapeType.gisShapeTypeArc)
					{
						text = text + global::Strings.ResourceStrings.ResolveString( 574740 );
					}
					else if (num2 == 0)
					{
						text = text + global::Strings.ResourceStrings.ResolveString( 574750 );
					}
					else
					{
						text = text + global::Strings.ResourceStrings.ResolveString( 574766 );
					}
					num = num + a.Shape.GetPartSize( num2 );
					if (num2 != a.Shape.GetNumParts() - 1)
					{
						text = text + global::Strings.ResourceStrings.ResolveString( 574782 );
					}
					num2++;
				}
				while (num2 != num4 );
			}
			text = text + global::Strings.ResourceStrings.ResolveString( 574788 );
			return text;
		}

		/// <summary>
		/// Lists the X and Y of every vertex of every part, in order, through a format that takes
		/// the text so far as its first argument. It then drops the last character and wraps the
		/// list in a fixed outer format. Only two ordinates are written per vertex, whatever the
		/// layer's dimension.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static string BuildOrdinatesClause( [In] ref global::ShapeExtentPair a )
		{
			string text = "";
			int num = 0;
			int num2 = 0;
			int num3 = a.Shape.GetNumParts() - 1;
			num = num2;
			if (num3 >= num)
			{
				num3 += 1;
				do
				{
					int num5 = 0;
					int num4 = a.Shape.GetPartSize(num) - 1;
					num2 = num5;
					if (num4 >= num2)
					{
						num4 += 1;
						do
						{
							text = global::Borland.Vcl.Units.SysUtils.Format(
								global::Strings.ResourceStrings.ResolveString(574794),
								new object[3]
								{
									text,
									LorlaRel.NDK.Units.GisDefs.DotFloatToStr(
										a.Shape.GetPoint( num, num2 ).X),
									LorlaRel.NDK.Units.GisDefs.DotFloatToStr(
										a.Shape.GetPoint( num, num2 ).Y)
								});
							num2++;
						}
						while (num2 != num4 );
					}
					num++;
				}
				while (num != num3 );
			}
			// Keeps all but the final character of the accumulated text before wrapping.
			num2 = (text?.Length ?? 0) - 1;
			if (text == null)
			{
				text = string.Empty;
			}
			if (num2 > text.Length)
			{
				text = text.PadRight(num2);
			}
			else
			{
				text = text.Substring(0, num2);
			}
			text =
				global::Borland.Vcl.Units.SysUtils.Format(
					global::Strings.ResourceStrings.ResolveString( 574814 ),
					new object[1] {text});
			return text;
		}

		/// <summary>
		/// Returns the extent clause for the extent stored in the context by sqlPrepareDynaset. A
		/// 2D layer gets four corner values; any other dimension gets six, with a '0' character as
		/// the third value of each corner.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static string BuildExtentClause( [In] ref global::ShapeExtentPair a,
			[In] LorlaRel.NDK.DRAROVEL_LayerSqlSdoOci b, [In] LorlaRel.NDK.DRAROVEL_Extent c )
		{
			string result;
			if (b.Dimension == 2)
			{
				result =
					global::Borland.Vcl.Units.SysUtils.Format(
						global::Strings.ResourceStrings.ResolveString( 574874 ),
						new object[4]
						{
							LorlaRel.NDK.Units.GisDefs.DotFloatToStr(
								a.Extent.XMin),
							LorlaRel.NDK.Units.GisDefs.DotFloatToStr(
								a.Extent.YMin),
							LorlaRel.NDK.Units.GisDefs.DotFloatToStr(
								a.Extent.XMax),
							LorlaRel.NDK.Units.GisDefs.DotFloatToStr(
								a.Extent.YMax)
						});
			}
			else
			{
				result =
					global::Borland.Vcl.Units.SysUtils.Format(
						global::Strings.ResourceStrings.ResolveString( 574900 ),
						new object[6]
						{
							LorlaRel.NDK.Units.GisDefs.DotFloatToStr(
								a.Extent.XMin),
							LorlaRel.NDK.Units.GisDefs.DotFloatToStr(
								a.Extent.YMin),
							'0',
							LorlaRel.NDK.Units.GisDefs.DotFloatToStr(
								a.Extent.XMax),
							LorlaRel.NDK.Units.GisDefs.DotFloatToStr(
								a.Extent.YMax),
							'0'
						});
			}
			return result;
		}

		/// <summary>
		/// Appends the parameter reference for column b, wrapped in fixed text, both to the value
		/// list in Street and to the name-and-parameter list in City.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static void AppendValueParam( [In] ref global::App.SqlStatementParts.AddressParts a,
			[In] string b )
		{
			a.Street = a.Street + global::Strings.ResourceStrings.ResolveString(574938) +
				b + global::Strings.ResourceStrings.ResolveString(574944);
			a.City = a.City + global::Strings.ResourceStrings.ResolveString(574950) +
				b + global::Strings.ResourceStrings.ResolveString(574956);
		}

		/// <summary>
		/// Appends column b, followed by fixed text, to the name list in Region and to City.
		/// macroBuildTable calls this before AppendValueParam for each column, so City alternates
		/// name and parameter entries.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static void AppendColumnName( [In] ref global::App.SqlStatementParts.AddressParts a,
			[In] string b )
		{
			a.Region = a.Region + b + global::Strings.ResourceStrings.ResolveString(574962);
			a.City = a.City + b + global::Strings.ResourceStrings.ResolveString(574968);
		}

		/// <summary>
		/// Appends one column definition for b with type text c to PostalCode. A positive size e
		/// uses the sized template; zero or negative, including the default -1, uses the template
		/// without a size. f adds a fixed extra text, which macroBuildTable sets only for the index
		/// column.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static void AppendColumnDefinition( [In] ref global::App.SqlStatementParts.AddressParts a,
			[In] string b, [In] string c, [In] int e = -1, [In] bool f = false )
		{
			string text;
			if (f)
			{
				text =
					global::Strings.ResourceStrings.ResolveString( 574974 );
			}
			else
			{
				text = "";
			}
			if (e > 0)
			{
				ref global::App.SqlStatementParts.AddressParts ptr = ref a;
				string format =
					global::Strings.ResourceStrings.ResolveString( 575000 );
				object[] array = new object[5];
				array[0] = a.PostalCode;
				array[1] = b;
				array[2] = c;
				array[3] = e;
				array[4] = text;
				ptr.PostalCode =
					global::Borland.Vcl.Units.SysUtils.Format( format, array );
			}
			else
			{
				ref global::App.SqlStatementParts.AddressParts ptr2 = ref a;
				string format =
					global::Strings.ResourceStrings.ResolveString( 575034 );
				object[] array = new object[4];
				array[0] = a.PostalCode;
				array[1] = b;
				array[2] = c;
				array[3] = text;
				ptr2.PostalCode =
					global::Borland.Vcl.Units.SysUtils.Format( format, array );
			}
		}

		/// <summary>
		/// Class-info descriptor for DRAROVEL_LayerSqlSdoOci whose parent is the SqlClassInfo
		/// instance of the abstract SDO layer. CreateInstance returns a new layer that has not yet
		/// run initializeSDO.
		/// </summary>
		[global::System.Runtime.InteropServices.ComVisible(false)]
		[global::System.CLSCompliant(false)]
		public class SdoOciLayerClass : LorlaRel.NDK.DRAROVEL_LayerSqlSdoAbstract.SqlClassInfo
		{
			/// <summary>
			/// The single shared descriptor, created by the static constructor.
			/// </summary>
			public static LorlaRel.NDK.DRAROVEL_LayerSqlSdoOci.SdoOciLayerClass Instance415;

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public SdoOciLayerClass()
			{
				this.FInstanceTypeHandle = typeof(LorlaRel.NDK.DRAROVEL_LayerSqlSdoOci).TypeHandle;
				this.FClassParent = LorlaRel.NDK.DRAROVEL_LayerSqlSdoAbstract.SqlClassInfo.Instance414;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			static SdoOciLayerClass()
			{
				// The descriptor is created first, and then the outer class's static constructor
				// is forced to run.
				LorlaRel.NDK.DRAROVEL_LayerSqlSdoOci.SdoOciLayerClass.Instance415 = new LorlaRel.NDK.DRAROVEL_LayerSqlSdoOci.SdoOciLayerClass();
				RuntimeHelpers.RunClassConstructor( typeof(LorlaRel.NDK.DRAROVEL_LayerSqlSdoOci).TypeHandle );
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override object CreateInstance()
			{
				object result = new LorlaRel.NDK.DRAROVEL_LayerSqlSdoOci();
				return result;
			}
		}
	}
}
