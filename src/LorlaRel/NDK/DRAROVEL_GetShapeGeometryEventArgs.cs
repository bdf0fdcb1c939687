/*
 * Carries a request for one shape's geometry. The constructor fixes an identifier, an in-memory
 * flag and a cursor, and handlers read these back through read-only properties. The Shape property
 * starts null and is the only value that can be assigned. A nested factory builds these arguments
 * from the same three values. Its static constructor creates the shared Instance and forces this
 * class's static constructor to run, which in turn initializes the GisLayerVectorUDF unit.
 */
namespace LorlaRel.NDK
{
using System ;
using System.ComponentModel ;
using System.Windows.Forms ;
using System.Runtime.CompilerServices ;
using System.Runtime.InteropServices ;
using Microsoft.Win32 ;
using Borland.Vcl ;
using Borland.Delphi ;
using LorlaRel.NDK ;

#region DRAROVEL_GetShapeGeometryEventArgs 

		/// <summary>
		/// Get Shape Geometry event.
		/// </summary>
		/// <seealso cref="DRAROVEL_OnGetShapeEvent"/>
		[TUnitName("LorlaRel.NDK.GisLayerVectorUDF")]
		public  class DRAROVEL_GetShapeGeometryEventArgs : System.EventArgs 
		{
			#region ShapeGeometryEventArgsFactory

			/// <summary>
			/// Class descriptor for event argument.
			/// </summary>
			[ComVisible(false)]
			[CLSCompliant(false)]
			public class ShapeGeometryEventArgsFactory : Borland.Delphi.ComponentClassType
			{
				/// <summary>
				/// Instance.
				/// </summary>
				public static DRAROVEL_GetShapeGeometryEventArgs.ShapeGeometryEventArgsFactory Instance;
	
				#region ShapeGeometryEventArgsFactory.Constructors

				/// <summary>
				/// Constructor. <br />
				/// Creates an instance and assigns all predefined fields.
				/// </summary>
				public ShapeGeometryEventArgsFactory() : base()
				{
					// Ties this factory to the event-argument type it produces.
					FInstanceTypeHandle = typeof( DRAROVEL_GetShapeGeometryEventArgs ).TypeHandle;
				}

				static ShapeGeometryEventArgsFactory()
				{
					Instance = new DRAROVEL_GetShapeGeometryEventArgs.ShapeGeometryEventArgsFactory();
					// Creating the factory also runs the argument class's static constructor, so
					// the unit that class depends on is initialized before any arguments are made.
					RuntimeHelpers.RunClassConstructor( typeof( DRAROVEL_GetShapeGeometryEventArgs ).TypeHandle ) ;
				}
			
				#endregion

				#region ShapeGeometryEventArgsFactory.Units

				/// <summary>
				/// Creates a new event argument.
				/// </summary>
				public virtual Object CreateInstance( 
					[In()] int _uid, 
					[In()] bool _inMemory, 
					[In()] int _cursor 
				)
				{
					// Passes the three values straight to the public constructor and returns the
					// result as Object, so callers must cast it.
					return new DRAROVEL_GetShapeGeometryEventArgs( _uid, _inMemory, _cursor ) ;
				}
				#endregion


			}
		#endregion

			#region DRAROVEL_GetShapeGeometryEventArgs.dif

			internal int uidValue;
		
			[Browsable(false)]
			public int Uid
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get { return uidValue; }
			}
				
			internal bool inMemoryFlag;

			[Browsable(false)]
			public bool InMemory
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get { return inMemoryFlag; }
			}
		
			internal int cursorValue;

			[Browsable(false)]
			public int Cursor
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get { return cursorValue; }
			}
		
			/// <summary>
			/// The only writable field: the constructor sets it to null, and it changes only
			/// through the Shape setter.
			/// </summary>
			internal DRAROVEL_Shape shapeValue;

			[Browsable(false)]
			public DRAROVEL_Shape Shape
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get { return shapeValue; }
				[MethodImpl(MethodImplOptions.NoInlining)]
				set { shapeValue = value; }
			}
			#endregion

		#region DRAROVEL_GetShapeGeometryEventArgs

		static DRAROVEL_GetShapeGeometryEventArgs(
		)
		{
			// Makes sure the static initialization of the GisLayerVectorUDF unit has run before
			// any of these arguments exist.
			RuntimeHelpers.RunClassConstructor( typeof( LorlaRel.NDK.Units.GisLayerVectorUDF ).TypeHandle ) ;
		}
		
		/// <summary>
		/// Constructor.
		/// </summary>
        /// <param name="_uid">
		/// internal identification number</param>
		/// <param name="_inMemory">
		/// flag if shape is in memory</param>
		/// <param name="_cursor">
		/// internal cursor number</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public DRAROVEL_GetShapeGeometryEventArgs(
			[In] int _uid, 
			[In] bool _inMemory, 
			[In] int _cursor 
		) : base ()
		{
				uidValue = _uid ;
				inMemoryFlag = _inMemory ;
				cursorValue = _cursor ;
				// Shape starts empty, so a reader sees null until something assigns it.
				shapeValue = null;
		}

		#endregion

	}

#endregion

}
