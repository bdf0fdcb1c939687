/*
 * Defines a raster layer that uses a DRAROVEL_DbAdo object as its SdeDatabase. The layer frees
 * that object on disposal and passes path recognition to it. A nested LayerClassFactory records
 * this layer's type handle and its parent class info, and creates new layers through
 * CreateInstance. Static constructors make sure the related unit types are initialized before
 * either class is used.
 */
using System;

namespace LorlaRel.NDK
{
	#region LorlaRel.NDK.DRAROVEL_LayerSDERasterAdo (class)

	[global::Borland.Delphi.TUnitName("LorlaRel.NDK.GisLayerSDERasterAdo")]
	public  class DRAROVEL_LayerSDERasterAdo : LorlaRel.NDK.DRAROVEL_LayerSDERaster
	{
		#region LorlaRel.NDK.DRAROVEL_LayerSDERasterAdo.Create

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public DRAROVEL_LayerSDERasterAdo() : base() 
		{
			// Runs after the base constructor, so PreRecognize and Dispose work on this
			// DRAROVEL_DbAdo instance.
			SdeDatabase = new DRAROVEL_DbAdo();
		}

		#endregion LorlaRel.NDK.DRAROVEL_LayerSDERasterAdo.Create

		#region LorlaRel.NDK.DRAROVEL_LayerSDERasterAdo.Dispose

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void Dispose()
		{
			// Disposed_ makes any Dispose call after the first do nothing.
			if (!Disposed_)
			{
				// FreeObject takes a ref System.Object, so the field is copied into an
				// object-typed local and the result is written back afterward.
				System.Object database;
				database = SdeDatabase;
				LorlaRel.NDK.Units.GisDefs.FreeObject(ref database);
				// The as cast stores null if whatever FreeObject leaves in the local is not a
				// DRAROVEL_DbAbstract.
				SdeDatabase = database as LorlaRel.NDK.DRAROVEL_DbAbstract;
				base.Dispose();
				Disposed_ = true;
			}
		}

		#endregion LorlaRel.NDK.DRAROVEL_LayerSDERasterAdo.Dispose

		#region LorlaRel.NDK.DRAROVEL_LayerSDERasterAdo.PreRecognize

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override System.Boolean PreRecognize([global::System.Runtime.InteropServices.In] System.String _path, ref System.String _newPath)
		{
			System.Boolean RESULT;
			// _newPath is never assigned here; the result comes only from SdeDatabase, with an
			// empty string and 1 as the extra arguments.
			RESULT = SdeDatabase.PreRecognize( _path, "", 1);
			return RESULT;
		}

		#endregion LorlaRel.NDK.DRAROVEL_LayerSDERasterAdo.PreRecognize

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static DRAROVEL_LayerSDERasterAdo()
		{
			// Forces the static constructor of LorlaRel.NDK.Units.GisLayerSDERasterAdo to run
			// first.
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisLayerSDERasterAdo).TypeHandle);
		}

		#region LorlaRel.NDK

		#region LayerClassFactory (class)

		[global::System.CLSCompliant(false)]
		[global::System.Runtime.InteropServices.ComVisible(false)]
		public class LayerClassFactory: LorlaRel.NDK.DRAROVEL_LayerSDERaster.SDERasterClassInfo
		{
			/// <summary>
			/// Single shared factory, set by the static constructor.
			/// </summary>
			public static LayerClassFactory Instance400;

			#region LayerClassFactory.Create

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public LayerClassFactory() : base()
			{
				FInstanceTypeHandle = typeof(LorlaRel.NDK.DRAROVEL_LayerSDERasterAdo).TypeHandle;
				// Links this factory to the base raster class info as its parent.
				FClassParent = LorlaRel.NDK.DRAROVEL_LayerSDERaster.SDERasterClassInfo.Instance;
			}

			#endregion LayerClassFactory.Create

			#region LayerClassFactory static constructor

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			static LayerClassFactory()
			{
				Instance400 = new LayerClassFactory();
				// Makes sure the layer class's static initialization has run once the factory
				// exists.
				global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.DRAROVEL_LayerSDERasterAdo).TypeHandle);
			}

			#endregion LayerClassFactory static constructor

			#region LayerClassFactory.CreateInstance

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override System.Object CreateInstance()
			{
				System.Object RESULT;
				RESULT = new LorlaRel.NDK.DRAROVEL_LayerSDERasterAdo();
				return RESULT;
			}

			#endregion LayerClassFactory.CreateInstance
		} // LayerClassFactory

		#endregion LayerClassFactory

		#endregion LorlaRel.NDK
	}

	#endregion LorlaRel.NDK.DRAROVEL_LayerSDERasterAdo
	
} // LorlaRel.NDK
