/*
 * Supplies a raster layer whose SdeDatabase is a DRAROVEL_DbDbx built in the constructor, which
 * the layer uses for path recognition and frees on Dispose before the base class cleans up. A
 * nested factory records the layer type and its parent class info. Its static constructor creates
 * SharedInstance and forces the layer's static constructor, which in turn runs the
 * GisLayerSDERasterDbx unit's class constructor.
 */
namespace LorlaRel.NDK
{
	using System;
	using Borland.Delphi;
	using LorlaRel.NDK;
	using LorlaRel.NDK.Units;
	using System.Runtime.CompilerServices;
	using Strings;
	using System.Runtime.InteropServices;
	using Borland.Vcl;

	/// <summary>
	/// ArcSDE raster layer. It owns the DRAROVEL_DbDbx assigned to SdeDatabase in the constructor.
	/// </summary>
	[TUnitName("LorlaRel.NDK.GisLayerSDERasterDbx")]
	public class DRAROVEL_LayerSDERasterDbx : DRAROVEL_LayerSDERaster
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public DRAROVEL_LayerSDERasterDbx()
		{
			SdeDatabase = new DRAROVEL_DbDbx();
		}
		
		[CLSCompliant(false)]
		[ComVisible(false)]
		public class SdeRasterDbxFactory
			: DRAROVEL_LayerSDERaster.SDERasterClassInfo
		{
			public static SdeRasterDbxFactory SharedInstance;
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			public SdeRasterDbxFactory()
			{
				FInstanceTypeHandle = typeof( DRAROVEL_LayerSDERasterDbx ).TypeHandle;
				// FClassParent links this factory to the base raster class info, and
				// FInstanceTypeHandle names the type CreateInstance builds.
				FClassParent = DRAROVEL_LayerSDERaster.SDERasterClassInfo.Instance;
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			static SdeRasterDbxFactory()
			{
				SharedInstance = new SdeRasterDbxFactory();
				RuntimeHelpers.RunClassConstructor( typeof( DRAROVEL_LayerSDERasterDbx ).TypeHandle );
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			public override Object CreateInstance()
			{
				Object Result;
				Object l1 = new DRAROVEL_LayerSDERasterDbx(  );
				Result = l1;
				return Result;
			}			
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void Dispose(  )
		{
			if( !Disposed_ ) {
				// FreeObject takes a ref Object, so the field goes through a local and gets back
				// whatever FreeObject leaves there.
				Object local1 = SdeDatabase;
				GisDefs.FreeObject(ref local1);
				SdeDatabase = local1 as DRAROVEL_DbAbstract;
				base.Dispose();
				// Disposed_ is set only after base.Dispose, so a second call skips the whole
				// block.
				Disposed_ = true;
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override Boolean PreRecognize( [In] String _path, ref String _newPath )
		{
			Boolean Result;
			// _newPath is never written; the answer comes only from SdeDatabase, given a resource
			// string and the number 2.
			Boolean local1 = SdeDatabase.PreRecognize( _path, Strings.ResourceStrings.ResolveString(555610), 2 );
			Result = local1;
			return Result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static DRAROVEL_LayerSDERasterDbx()
		{
			RuntimeHelpers.RunClassConstructor( typeof( LorlaRel.NDK.Units.GisLayerSDERasterDbx ).TypeHandle );
		}
	}
}
