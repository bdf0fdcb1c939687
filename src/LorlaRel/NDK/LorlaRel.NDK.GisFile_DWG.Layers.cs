/*
 * Keeps an ordered list of DWG layer objects and looks up layer data by handle. Each lookup scans
 * the list in insertion order and casts each entry to DwgObjectReaders.DwgNamedObject. It returns
 * a field of the first entry whose handle matches. The constructor creates the list and doDestroy
 * frees it. A nested registration class holds a single static descriptor for the type and can
 * create new managers.
 */
#pragma warning disable 1591

namespace LorlaRel.NDK
{
	using Borland.Vcl;

	#region Layer Manager
	[Borland.Delphi.TUnitName( "LorlaRel.NDK.GisFileDWG" )]
	public class T_DWG_Layer_Manager : DRAROVEL_BaseObjectDisposable {
		internal TList Layers;

		/// <inheritdoc/>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override void doDestroy()
		{
			// FreeObject takes the variable by reference, so the field goes through a local and is
			// written back with whatever FreeObject leaves in it.
			object layers = Layers;
			LorlaRel.NDK.Units.GisDefs.FreeObject(ref layers );
			Layers = layers as TList;
			base.doDestroy();
		}

		public T_DWG_Layer_Manager() : base() {
			Layers = new TList  ( ) ;
		}
		// Add layer to the list
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void  AddLayer( /* readonly */ [ System.Runtime.InteropServices.In ]
																T_DWG_Object _layer ) {
			// Entries are not checked for type or duplicate handles, but the lookups cast every
			// entry they reach to DwgNamedObject, so anything added must be of that type.
			Layers.Add( _layer ) ;
		}
		// Retrieve color of layer
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public int  GetColorByLayer(  [ System.Runtime.InteropServices.In ]  uint _handle ) {
			int j;
			int result;

			// 0 is returned when the list is empty or no handle matches. If two layers share a
			// handle, the first one added wins.
			result = 0 ;
			for( j = 0; j <= Layers.Count - 1 ; j ++ ) {
				if( ((DwgObjectReaders.DwgNamedObject)(Layers[j])).handle == _handle ) {
					result = ((DwgObjectReaders.DwgNamedObject)(Layers[ j ])).SubCount ;
					break ;
				}
			}
			return result;
		}
		// Retrieve layer name
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public string GetLayerName(  [ System.Runtime.InteropServices.In ]  uint _handle ) {
			int j;
			string result;

			// An empty string means no layer with this handle was added.
			result = "" ;
			for( j = 0; j <= Layers.Count - 1 ; j ++ ) {
				if( ((DwgObjectReaders.DwgNamedObject)(Layers[j])).handle == _handle ) {
					result = ((DwgObjectReaders.DwgNamedObject)(Layers[ j ])).EntryName ;
					break ;
				}
			}
			return result;
		}
		[System.Runtime.InteropServices.ComVisible(false)]
		[System.CLSCompliant(false)]
		public class ClassRegistration : DRAROVEL_BaseObjectDisposable . DisposableClassInfo {
			public static T_DWG_Layer_Manager.ClassRegistration Instance ;
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public ClassRegistration() {
				FInstanceTypeHandle = typeof(T_DWG_Layer_Manager ).TypeHandle;
				// Links this descriptor to the base class descriptor as its parent.
				FClassParent = DRAROVEL_BaseObjectDisposable.DisposableClassInfo.DisposableClassInstance;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			static ClassRegistration() {
				// The static constructor creates the shared Instance once, before the class is
				// first used.
				Instance = ( new T_DWG_Layer_Manager.ClassRegistration  (  )  )  ;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public virtual object CreateInstance() {
				object result;
				result = ( new T_DWG_Layer_Manager  (  )  );
				return result;
			}

		}

	}
	#endregion


}
#pragma warning restore 1591
