using Borland.Delphi;
namespace LorlaRel.NDK
{
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;
	using System.IO;
	using System.Runtime.InteropServices;
	using System.Runtime.CompilerServices;

	using LorlaRel.NDK;
	using Borland.Vcl;
	using System.Drawing.Imaging;
	using LorlaRel.NDK.Units;
	#region DRAROVEL_GridClass
	/// <summary>
	///   Class representing grid.
	/// </summary>
	[TUnitName("LorlaRel.NDK.GisFilePixelStore2")]
	public class DRAROVEL_GridClass  {
		/// <summary>
		///   Create an instance.
		/// </summary>
		/// <param name="_width">
		///   width
		/// </param>
		/// <param name="_height">
		///   height
		/// </param>
		[MethodImpl(MethodImplOptions.NoInlining)]// NOSONAR
		public DRAROVEL_GridClass(  int _width , int _height )
		{
			// Pixels is still null here, so Resize copies nothing and every cell starts at 0.
			Resize( _width, _height );
		}

		/// <summary>
		///   Resize grid.
		/// </summary>
		/// <param name="_width">
		///   new width
		/// </param>
		/// <param name="_height">
		///   new height
		/// </param>
		[MethodImpl(MethodImplOptions.NoInlining)]// NOSONAR
		public void Resize(  int _width , int _height )
		{
			// The outer array is indexed by column and each inner array is one column of Rows
			// values, so Pixels[x][y] is column x, row y. Copying the outer array copies only
			// references to the old columns. They are replaced one by one below.
			float[][] new_grd = new float[ Math.Max( 0, _width ) ][];
			if ( Pixels != null )
				Array.Copy( Pixels, new_grd, Math.Min( Pixels.Length, new_grd.Length ) );

			for (int i = 0 ; i < _width ; i++) {
				float[] old_row = new_grd[i];
				// Every column is reallocated, even when the height is unchanged, so the new grid
				// never shares arrays with the old one. An array returned earlier by Grid keeps
				// the old columns, and later writes to it no longer reach this grid.
				new_grd[i] = new float[ Math.Max( 0, _height ) ];
				// Old values survive in the overlap of old and new sizes. Cells added by growing
				// start at 0, not at the no-data marker, so call Clear when they must read as
				// empty.
				if ( old_row != null )
					Array.Copy( old_row, new_grd[i], Math.Min( old_row.Length, new_grd[i].Length ) );
			}

			Pixels = new_grd;

			Columns   = _width ;
			Rows  = _height;
		}

		/// <summary>
		///   Cleans up the grid.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]// NOSONAR
		public void Clear(  )
		{
			for ( int x = 0; x <= Columns - 1; x++) {
				for ( int y = 0; y <= Rows - 1; y++) {
					// 32768 is the no-data marker. Clear only overwrites cells and never changes
					// the size.
					Pixels[x][y] = 32768f;// NOSONAR
				}
			}
		}

		/// <summary>
		///   Assign a new grid.
		/// </summary>
		/// <param name="_grd">
		///   source grid (float[][])
		/// </param>
		[MethodImpl(MethodImplOptions.NoInlining)]// NOSONAR
		public void Assign(  float[][] _grd )
		{
			int grd_width = _grd==null ? 0 : _grd.Length;
			// The height is taken from the first column only. _grd must have at least one column,
			// and every column must hold at least as many values as the first.
			int grd_height = _grd[0]==null ? 0 : _grd[0].Length;
			Resize( grd_width, grd_height );
			for ( int x = 0; x <= Columns - 1; x++) {
				for ( int y = 0; y <= Rows - 1; y++) {
					// Values are copied, not references, so later changes to _grd do not reach
					// this grid.
					Pixels[x][y] = _grd[x][y];
				}
			}
		}

		/// <summary>
		///   Assign a new grid.
		/// </summary>
		/// <param name="_grd">
		///   source grid (DRAROVEL_GridClass)
		/// </param>
		[MethodImpl(MethodImplOptions.NoInlining)]// NOSONAR
		public void Assign(  DRAROVEL_GridClass _grd )
		{
			// Assigning a grid to itself keeps its values. Resize copies them into new columns,
			// and the loop then reads from the old ones.
			Assign( _grd.Grid );
		}

		/// <summary>
		///   Grid.
		/// </summary>
		[Browsable(false)]
		public float[][] Grid
		{
			// This returns the live array, not a copy, so writes through it change the grid.
			[MethodImpl(MethodImplOptions.NoInlining)]// NOSONAR
			get { return Pixels; }
		}

		/// <summary>
		///   Width of the grid.
		/// </summary>
		[Browsable(false)]
		public int Width
		{
			[MethodImpl(MethodImplOptions.NoInlining)]// NOSONAR
			get { return Columns; }
		}

		/// <summary>
		///   Height of the grid.
		/// </summary>
		[Browsable(false)]
		public int Height
		{
			[MethodImpl(MethodImplOptions.NoInlining)]// NOSONAR
			get { return Rows; }
		}

		/// <summary>
		///   Load a grid from a binary stream.
		/// </summary>
		/// <param name="_stream">
		///   binary stream in GRID format
		/// </param>
		[MethodImpl(MethodImplOptions.NoInlining)]// NOSONAR
		public void LoadFromStream(  Borland.Vcl.TStream _stream)
		{
			uint version = 0;
			ushort w = 0;
			ushort h = 0;
			// Layout: 4-byte version, 2-byte width, 2-byte height, then width*height 4-byte
			// floats, column by column. A 3x2 grid takes 8 + 3*2*4 = 32 bytes. The version is read
			// only to move past it, and any value is accepted.
			_stream.Read( ref version, 4);
			_stream.Read( ref w, 2);
			_stream.Read( ref h, 2);
			// Resize runs before reading so that every cell read below has a slot. Each cell of
			// the new size is then overwritten from the stream.
			Resize( w, h );
			for ( int x = 0; x <= w - 1; x++) {
				for ( int y = 0; y <= h - 1; y++) {
					_stream.Read( ref Pixels[x][y], 4);
				}
			}
		}

		/// <summary>
		///   Save a grid to a binary stream.
		/// </summary>
		/// <param name="_stream">
		///   binary stream in GRID format
		/// </param>
		[MethodImpl(MethodImplOptions.NoInlining)]// NOSONAR
		public void SaveToStream(  Borland.Vcl.TStream _stream)
		{
			// This order must stay the same as in LoadFromStream. Width and height are stored as
			// 16-bit values, so only sizes up to 65535 can be written back unchanged.
			uint version = 1;
			ushort w = (ushort)Width;
			ushort h = (ushort)Height;
			_stream.Write( version, 4);
			_stream.Write( w, 2);
			_stream.Write( h, 2);
			for ( int x = 0; x <= w - 1; x++) {
				for ( int y = 0; y <= h - 1; y++) {
					_stream.Write( Pixels[x][y], 4);
				}
			}
		}

		/// <summary>
		///   Save a grid to a file.
		/// </summary>
		/// <param name="_name">
		///   file name (binary format)
		/// </param>
		[MethodImpl(MethodImplOptions.NoInlining)]// NOSONAR
		public void SaveToFile(  String _name)
		{
			// Create mode makes a new file, or empties an existing one, before writing.
			const ushort fmCreate = 0xFFFF;
			TFileStream fs = new TFileStream( _name, fmCreate);
			SaveToStream( fs );
			// Freeing the stream closes the file and releases the handle.
			object obj = fs;
			GisDefs.FreeObject( ref obj );
		}

		/// <summary>
		///   Copy grid cell values to another grid
		/// </summary>
		/// <param name="_dest">
		///   destination rectangle
		/// </param>
		/// <param name="_grid">
		///   source grid
		/// </param>
		/// <param name="_source">
		///   source rectangle
		/// </param>
		[MethodImpl(MethodImplOptions.NoInlining)]// NOSONAR
		public void CopyRect(  Borland.Vcl.TRect _dest , float[][] _grid , TRect _source )
		{
			int x = 0 ;
			int y = 0 ;
			int rx = 0 ;
			int grid_width=_grid==null?0:_grid.Length;
			int grid_height=_grid[0]==null?0:_grid[0].Length;
			// Source cells per destination cell. For example, source 0..100 and destination 0..50
			// give xScale 2, so destination step k samples source column round(0 + 2k).
			double xScale = (_source.Right-_source.Left)/(double)(_dest.Right-_dest.Left);
			double yScale = (_source.Bottom-_source.Top)/(double)(_dest.Bottom-_dest.Top);
			x = 0; // iterator for _grid.x
			// The destination is clipped to 0..Width-1 and 0..Height-1 of this grid. The x and y
			// counters start at 0 from the first column and row that survive clipping.
			for ( rx = Math.Max( 0, _dest.Left ); rx <= Math.Min( Width, _dest.Right ) - 1; rx++) {
				y = 0; // iterator for _grid.y
				for ( int ry = Math.Max( 0, _dest.Top ); ry <= Math.Min( Height, _dest.Bottom ) - 1; ry++) {
					// Math.Round rounds halves to even, so 2.5 gives 2 and 3.5 gives 4.
					// Neighbouring samples can fall on the same source cell.
					int xidx = (int)Math.Round(_source.Left+x*xScale);
					if(xidx >=0 && xidx<grid_width) {
						int yidx = (int)Math.Round(_source.Top+y*yScale);
						if(yidx >=0 && yidx<grid_height) {
							Pixels[rx][ry] = _grid[xidx][yidx];
							y++;
						}
					}
				}
				x++;
			}
		}

		/// <summary>
		///   Destroy an instance of this class.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]// NOSONAR
		public void Free(  )
		{
			TObjectHelper.Free( this );
		}

		/// <summary>
		///   Gets class type.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]// NOSONAR
		[return: TAliasType(typeof(ComponentClassType))]
		public ComponentClassType ClassType(  )
		{
			return TObjectHelper.ClassType( this );
		}

		/// <summary>
		///   Gets class name.
		/// </summary>
		/// <param name="Self">
		///   class instance
		/// </param>
		/// <returns>
		///   string with class name
		/// </returns>
		[MethodImpl(MethodImplOptions.NoInlining)]// NOSONAR
		[TMethodAttribute(4u)]
		public static String ClassName( DRAROVEL_GridClass.GridClassFactory Self )
		{
			return TObjectHelper.ClassName( Self );
		}

		/// <summary>
		///   Gets class name.
		/// </summary>
		/// <param name="Self">
		///   class instance
		/// </param>
		/// <param name="Name">
		///   name to check
		/// </param>
		/// <returns>
		///   true if class names are equal
		/// </returns>
		[MethodImpl(MethodImplOptions.NoInlining)]// NOSONAR
		[TMethodAttribute(4u)]
		public static bool ClassNameIs( DRAROVEL_GridClass.GridClassFactory Self, [In] String Name )
		{
			return TObjectHelper.ClassNameIs( Self, Name );
		}

		/// <summary>
		///   Gets the parent class.
		/// </summary>
		/// <param name="Self">
		///   class instance
		/// </param>
		/// <returns>
		///   parent class
		/// </returns>
		[MethodImpl(MethodImplOptions.NoInlining)]// NOSONAR
		[TMethodAttribute(4u)]
		[return: TAliasType(typeof(ComponentClassType))]
		public static ComponentClassType ClassParent( DRAROVEL_GridClass.GridClassFactory Self )
		{
			return TObjectHelper.ClassParent( Self );
		}

		/// <summary>
		///   Gets class.
		/// </summary>
		/// <param name="Self">
		///   class instance
		/// </param>
		/// <returns>
		///   class Type
		/// </returns>
		[MethodImpl(MethodImplOptions.NoInlining)]// NOSONAR
		[TMethodAttribute(4u)]
		public static System.Type ClassInfo( DRAROVEL_GridClass.GridClassFactory Self )
		{
			return TObjectHelper.ClassInfo( Self );
		}

		/// <summary>
		///   Gets if instance is derived from class.
		/// </summary>
		/// <param name="Self">
		///   instance class
		/// </param>
		/// <param name="AClass">
		///   class name to check
		/// </param>
		/// <returns>
		///   true if is derived from class
		/// </returns>
		[MethodImpl(MethodImplOptions.NoInlining)]// NOSONAR
		[TMethodAttribute(4u)]
		public static bool InheritsFrom( DRAROVEL_GridClass.GridClassFactory Self, ComponentClassType AClass )
		{
			return TObjectHelper.InheritsFrom( Self, AClass );
		}

		/// <summary>
		///   Gets method address.
		/// </summary>
		/// <param name="Self">
		///   class instance
		/// </param>
		/// <param name="AName">
		///   method name
		/// </param>
		/// <returns>
		///   method address or null
		/// </returns>
		[MethodImpl(MethodImplOptions.NoInlining)]// NOSONAR
		[TMethodAttribute(4u)]
		public static System.Reflection.MemberInfo MethodAddress( DRAROVEL_GridClass.GridClassFactory Self, [In] String AName )
		{
			return TObjectHelper.MethodAddress( Self, AName );
		}

		/// <summary>
		///   Gets method name.
		/// </summary>
		/// <param name="Self">
		///   class instance
		/// </param>
		/// <param name="ACode">
		///   method code
		/// </param>
		/// <returns>
		///   string with method name or 'null'
		/// </returns>
		[MethodImpl(MethodImplOptions.NoInlining)]// NOSONAR
		[TMethodAttribute(4u)]
		public static String MethodName( DRAROVEL_GridClass.GridClassFactory Self, System.Reflection.MemberInfo ACode )
		{
			return TObjectHelper.MethodName( Self, ACode );
		}

		/// <summary>
		///   Gets field address.
		/// </summary>
		/// <param name="AName">
		///   field name
		/// </param>
		/// <returns>
		///   null (not implemented)
		/// </returns>
		[MethodImpl(MethodImplOptions.NoInlining)]// NOSONAR
		public Object FieldAddress( [In] String AName )
		{
			return TObjectHelper.FieldAddress( this, AName );
		}

		/// <summary>
		///   Dispatch a message.
		/// </summary>
		/// <param name="Message">
		///   message
		/// </param>
		[MethodImpl(MethodImplOptions.NoInlining)]// NOSONAR
		public void Dispatch(  ref Object  Message )
		{
			TObjectHelper.Dispatch( this, ref Message );
		}

		#region GridClassFactory class

		/// <summary>
		///   Wrapper for DRAROVEL_GridClass class.
		/// </summary>
		[ComVisible(false)]
		[System.CLSCompliant(false)]
		public class GridClassFactory : ComponentClassType
		{

			/// <summary>
			///   Create an instance.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]// NOSONAR
			public GridClassFactory(  )
			{
				// Records the type that this factory creates.
				FInstanceTypeHandle = typeof(DRAROVEL_GridClass).TypeHandle;
			}

			/// <summary>
			///   Create an instance of DRAROVEL_GridClass class.
			/// </summary>
			/// <param name="_width">
			///   width
			/// </param>
			/// <param name="_height">
			///   height
			/// </param>
			/// <returns>
			///   created instance
			/// </returns>
			[MethodImpl(MethodImplOptions.NoInlining)]// NOSONAR
			public virtual object CreateInstance( int _width , int _height )
			{
				return new DRAROVEL_GridClass( _width, _height );
			}

			/// <summary>
			/// The type initializer creates the shared Instance and forces the type initializer of
			/// DRAROVEL_GridClass to run before the factory is used.
			/// </summary>
			static GridClassFactory(  )
			{
				Instance = new GridClassFactory();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor( typeof( DRAROVEL_GridClass ).TypeHandle );
			}
			#region GridClassFactory Implementation
			/// <summary>
			///   Class of DRAROVEL_GridClass.
			/// </summary>
			public static DRAROVEL_GridClass.GridClassFactory Instance;
			#endregion Implementation
		}
		#endregion GridClassFactory class

		#region Fields
		#region _private_
		/// <summary>
		/// Invariant after Resize: Pixels.Length is Math.Max(0, Columns) and every column holds
		/// Math.Max(0, Rows) values.
		/// </summary>
		internal float[][] Pixels;
		internal int Columns;
		internal int Rows;
		#endregion _private_



		#endregion Fields





	}
	#endregion DRAROVEL_GridClass

}
namespace LorlaRel.NDK
{
	using System;
	using System.ComponentModel;
	using System.Runtime.InteropServices;
	using System.Runtime.CompilerServices;
	using LorlaRel.NDK.Units;

	#region DRAROVEL_PixelStoreCell2
	/// <summary>
	///   Class representing regular cell based on pixels.
	/// </summary>
	/// <remarks>
	///   Regular cells are used in DRAROVEL_LayerPixelStore class. They are based on
	///   pixels, instead of coordinates. All rendered graphics must fit to a single
	///   mono block. Regular cells are adjacent to each other and both are used
	///   simultaneously to draw one tile.
	/// </remarks>
	[TUnitName("LorlaRel.NDK.GisFilePixelStore2")]
	public class DRAROVEL_PixelStoreCell2 : IDisposable  {
		// NOSONAR
		/// <summary>
		///   Create an instance.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]// NOSONAR
		public DRAROVEL_PixelStoreCell2(  )
		{
			// Only the stream is created here. Bitmap, grid and extent keep their default values
			// until they are set elsewhere, so Bitmap and Grid can return null.
			CellStream = new DRAROVEL_MemoryStream();
		}

		/// <summary>
		///   Destroys an instance. Should not be used. Tiles free themselves.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]// NOSONAR
		public virtual void Dispose()
		{
			// The Disposed_ flag makes repeated Dispose calls free the stream only once.
			if( !Disposed_ )
			 {
				object obj = CellStream;
				GisDefs.FreeObject( ref obj );
				// Writes back whatever FreeObject leaves in obj, so CellStream does not keep a
				// reference to a freed stream.
				CellStream = obj as DRAROVEL_MemoryStream;
				Disposed_ = true;
			}
		}

		#region private
		/// <summary>
		///   Bitmap.
		/// </summary>
		[Browsable(false)]
		public Borland.Vcl.TBitmap Bitmap
		{
			[MethodImpl(MethodImplOptions.NoInlining)]// NOSONAR
			get { return CellBitmap; }
		}


		/// <summary>
		///   Grid.
		/// </summary>
		[Browsable(false)]
		public DRAROVEL_GridClass Grid
		{
			[MethodImpl(MethodImplOptions.NoInlining)]// NOSONAR
			get { return CellGrid; }
		}

		/// <summary>
		///   Extent of the cell.
		/// </summary>
		[Browsable(false)]
		public DRAROVEL_Extent Extent
		{
			[MethodImpl(MethodImplOptions.NoInlining)]// NOSONAR
			get { return CellExtent; }
		}

		/// <summary>
		///   Underlying stream object.
		/// </summary>
		[Browsable(false)]
		public DRAROVEL_MemoryStream Stream
		{
			[MethodImpl(MethodImplOptions.NoInlining)]// NOSONAR
			get { return CellStream; }
		}

		/// <summary>
		///   Progress of paint jobs.
		/// </summary>
		[Browsable(false)]
		public double Progress
		{
			[MethodImpl(MethodImplOptions.NoInlining)]// NOSONAR
			get { return CellProgress; }
		}

		/// <summary>
		///   Destroy an instance of this class.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]// NOSONAR
		public void Free(  )
		{
			TObjectHelper.Free( this );
		}

		/// <summary>
		///   Gets class type.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]// NOSONAR
		[return: TAliasType(typeof(ComponentClassType))]
		public ComponentClassType ClassType(  )
		{
			return TObjectHelper.ClassType( this );
		}

		/// <summary>
		///   Gets class name.
		/// </summary>
		/// <param name="Self">
		///   class instance
		/// </param>
		/// <returns>
		///   string with class name
		/// </returns>
		[MethodImpl(MethodImplOptions.NoInlining)]// NOSONAR
		[TMethodAttribute(4u)]
		public static String ClassName( DRAROVEL_PixelStoreCell2.PixelStoreCellFactory Self )
		{
			return TObjectHelper.ClassName( Self );
		}

		/// <summary>
		///   Gets class name.
		/// </summary>
		/// <param name="Self">
		///   class instance
		/// </param>
		/// <param name="Name">
		///   name to check
		/// </param>
		/// <returns>
		///   true if class names are equal
		/// </returns>
		[MethodImpl(MethodImplOptions.NoInlining)]// NOSONAR
		[TMethodAttribute(4u)]
		public static bool ClassNameIs( DRAROVEL_PixelStoreCell2.PixelStoreCellFactory Self, [In] String Name )
		{
			return TObjectHelper.ClassNameIs( Self, Name );
		}

		/// <summary>
		///   Gets the parent class.
		/// </summary>
		/// <param name="Self">
		///   class instance
		/// </param>
		/// <returns>
		///   parent class
		/// </returns>
		[MethodImpl(MethodImplOptions.NoInlining)]// NOSONAR
		[TMethodAttribute(4u)]
		[return: TAliasType(typeof(ComponentClassType))]
		public static ComponentClassType ClassParent( DRAROVEL_PixelStoreCell2.PixelStoreCellFactory Self )
		{
			return TObjectHelper.ClassParent( Self );
		}

		/// <summary>
		///   Gets class.
		/// </summary>
		/// <param name="Self">
		///   class instance
		/// </param>
		/// <returns>
		///   class Type
		/// </returns>
		[MethodImpl(MethodImplOptions.NoInlining)]// NOSONAR
		[TMethodAttribute(4u)]
		public static System.Type ClassInfo( DRAROVEL_PixelStoreCell2.PixelStoreCellFactory Self )
		{
			return TObjectHelper.ClassInfo( Self );
		}

		/// <summary>
		///   Gets if instance is derived from class.
		/// </summary>
		/// <param name="Self">
		///   instance class
		/// </param>
		/// <param name="AClass">
		///   class name to check
		/// </param>
		/// <returns>
		///   true if is derived from class
		/// </returns>
		[MethodImpl(MethodImplOptions.NoInlining)]// NOSONAR
		[TMethodAttribute(4u)]
		public static bool InheritsFrom( DRAROVEL_PixelStoreCell2.PixelStoreCellFactory Self, ComponentClassType AClass )
		{
			return TObjectHelper.InheritsFrom( Self, AClass );
		}

		/// <summary>
		///   Gets method address.
		/// </summary>
		/// <param name="Self">
		///   class instance
		/// </param>
		/// <param name="AName">
		///   method name
		/// </param>
		/// <returns>
		///   method address or null
		/// </returns>
		[MethodImpl(MethodImplOptions.NoInlining)]// NOSONAR
		[TMethodAttribute(4u)]
		public static System.Reflection.MemberInfo MethodAddress( DRAROVEL_PixelStoreCell2.PixelStoreCellFactory Self, [In] String AName )
		{
			return TObjectHelper.MethodAddress( Self, AName );
		}

		/// <summary>
		///   Gets method name.
		/// </summary>
		/// <param name="Self">
		///   class instance
		/// </param>
		/// <param name="ACode">
		///   method code
		/// </param>
		/// <returns>
		///   string with method name or 'null'
		/// </returns>
		[MethodImpl(MethodImplOptions.NoInlining)]// NOSONAR
		[TMethodAttribute(4u)]
		public static String MethodName( DRAROVEL_PixelStoreCell2.PixelStoreCellFactory Self, System.Reflection.MemberInfo ACode )
		{
			return TObjectHelper.MethodName( Self, ACode );
		}

		/// <summary>
		///   Gets field address.
		/// </summary>
		/// <param name="AName">
		///   field name
		/// </param>
		/// <returns>
		///   null (not implemented)
		/// </returns>
		[MethodImpl(MethodImplOptions.NoInlining)]// NOSONAR
		public Object FieldAddress( [In] String AName )
		{
			return TObjectHelper.FieldAddress( this, AName );
		}

		/// <summary>
		///   Dispatch a message.
		/// </summary>
		/// <param name="Message">
		///   message
		/// </param>
		[MethodImpl(MethodImplOptions.NoInlining)]// NOSONAR
		public void Dispatch(  ref Object  Message )
		{
			TObjectHelper.Dispatch( this, ref Message );
		}

		#region PixelStoreCellFactory class

		/// <summary>
		///   Wrapper for DRAROVEL_PixelStoreCell2 class.
		/// </summary>
		[ComVisible(false)]
		[System.CLSCompliant(false)]
		public class PixelStoreCellFactory : ComponentClassType
		{

			/// <summary>
			///   Create an instance.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]// NOSONAR
			public PixelStoreCellFactory(  )
			{
				// Records the type that this factory creates.
				FInstanceTypeHandle = typeof(DRAROVEL_PixelStoreCell2).TypeHandle;
			}

			/// <summary>
			///   Create an instance of DRAROVEL_PixelStoreCell2 class.
			/// </summary>
			/// <returns>
			///   created instance
			/// </returns>
			[MethodImpl(MethodImplOptions.NoInlining)]// NOSONAR
			public virtual object CreateInstance(  )
			{
				return new DRAROVEL_PixelStoreCell2();
			}

			/// <summary>
			/// The type initializer creates the shared Instance and forces the type initializer of
			/// DRAROVEL_PixelStoreCell2 to run first.
			/// </summary>
			static PixelStoreCellFactory(  )
			{
				Instance = new PixelStoreCellFactory();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor( typeof( DRAROVEL_PixelStoreCell2 ).TypeHandle );
			}
			#region PixelStoreCellFactory Implementation
			/// <summary>
			///   Class of DRAROVEL_PixelStoreCell2.
			/// </summary>
			public static DRAROVEL_PixelStoreCell2.PixelStoreCellFactory Instance;
			#endregion Implementation
		}
		#endregion PixelStoreCellFactory class

		#endregion private

		#region Fields
		#region _private_
		internal Borland.Vcl.TBitmap CellBitmap;
		internal DRAROVEL_GridClass CellGrid;
		internal DRAROVEL_Extent CellExtent;
		internal DRAROVEL_MemoryStream CellStream;
		internal double CellProgress;
		/// <summary>
		///   If cell is already disposed.
		/// </summary>
		protected internal bool Disposed_;
		#endregion _private_
		#endregion Fields

	}
	#endregion DRAROVEL_PixelStoreCell2

}
//==================================== END OF FILE ====================================
