/*
 * Loads a native library from a file path, binds 28 exported functions into static pointer fields
 * on GisLayerGDAL, and owns the library handle plus four helper objects until disposal.
 * LoadNativeLibrary does the loading and binding. Because the pointers are static, every loader
 * instance writes to the same fields, while the Loaded flag and the handle belong to each
 * instance. Dispose releases the helper objects and then unloads the library, once. The nested
 * ClassReference describes the class and can create new unloaded instances, and the static class
 * queries forward to TObjectHelper.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

using Borland.Delphi;
using LorlaRel.NDK.Units;

namespace GdalBridge {
	
	
	internal class GdalNativeLoader : global::System.IDisposable {
		/// <summary>
		/// Handle returned by the load call; it is meaningful only while Loaded is true, and every
		/// BindFunction lookup uses it.
		/// </summary>
		internal IntPtr LibraryHandle;
		/// <summary>
		/// Per-instance guard: once it is true, later LoadNativeLibrary calls skip loading and
		/// return true.
		/// </summary>
		internal bool Loaded;
		public GdalLayers.GdalLayer Resource;
		public GdalBands.GdalField SourceHandle;
		public GdalBands.GdalField TargetHandle;
		public GdalBands.GdalField CacheHandle;
		/// <summary>
		/// Set at the end of Dispose so that repeated Dispose calls do nothing.
		/// </summary>
		protected internal bool IsDisposed;
		
        public GdalNativeLoader() {
			this.Loaded = false;
		}
		
		static GdalNativeLoader() {
			// Runs GisLayerGDAL's static initialization before any loader is used, since
			// LoadNativeLibrary writes into that class's static handle fields.
			RuntimeHelpers.RunClassConstructor(typeof(GisLayerGDAL).TypeHandle);
		}
		
		public virtual void Dispose()
		{
			if ((!this.IsDisposed))
			{
				// Each helper field goes through FreeObject by reference via an object local, and
				// the result is cast back with as, so a result of another type is stored as null.
				object a = this.SourceHandle;
				GisDefs.FreeObject(ref a);
				this.SourceHandle = (a as GdalBands.GdalField);
				object b = this.TargetHandle;
				GisDefs.FreeObject(ref b);
				this.TargetHandle = (b as GdalBands.GdalField);
				object c = this.CacheHandle;
				GisDefs.FreeObject(ref c);
				this.CacheHandle = (c as GdalBands.GdalField);
				// Unlike the three field handles above, Resource is passed to FreeObject only when
				// it is set.
				if ((this.Resource != null))
				{
					object e = this.Resource;
					GisDefs.FreeObject(ref e);
					this.Resource = (e as GdalLayers.GdalLayer);
				}
				// The library is unloaded only if this instance loaded it and the handle is
				// non-zero, and only after the helper objects have been released.
				if ((this.Loaded && (this.LibraryHandle != IntPtr.Zero)))
				{
					global::Interop.NativeMethods.FreeLibrary(this.LibraryHandle);
				}
				this.Loaded = false;
				
				this.IsDisposed = true;
			}
		}
		
        public bool LoadNativeLibrary([In] string a) {
			// Starts from the current flag, so an instance that is already loaded returns true
			// without changing the directory or loading again.
			bool b = this.Loaded;
			if ((!this.Loaded)) {
				// Makes the library's folder the process's current directory before loading; the
				// change is not undone afterwards.
				global::Interop.NativeMethods.SetCurrentDirectory(GisDefs.GetFilePath(a));
				this.LibraryHandle = GisDefs.LoadLibraryWithinHinstance(a);
				// Handle values below 32 count as failure; for example, a result of 2 leaves
				// Loaded false, binds nothing, and the method returns false.
				if ((this.LibraryHandle.ToInt64() >= 32)) {
					this.Loaded = true;
					b = this.Loaded;
					// Binds the entry points in a fixed order into GisLayerGDAL's static fields,
					// with each name taken from the resource string table; a later successful load
					// by another instance overwrites the same fields.
					GdalNativeLoader.BindFunction(this, ref GisLayerGDAL.GdalHandle01, global::Strings.ResourceStrings.ResolveString(577674));
					GdalNativeLoader.BindFunction(this, ref GisLayerGDAL.GdalHandle02, global::Strings.ResourceStrings.ResolveString(577714));
					GdalNativeLoader.BindFunction(this, ref GisLayerGDAL.GdalHandle03, global::Strings.ResourceStrings.ResolveString(577742));
					GdalNativeLoader.BindFunction(this, ref GisLayerGDAL.GdalHandle04, global::Strings.ResourceStrings.ResolveString(577800));
					GdalNativeLoader.BindFunction(this, ref GisLayerGDAL.GdalHandle05, global::Strings.ResourceStrings.ResolveString(577852));
					GdalNativeLoader.BindFunction(this, ref GisLayerGDAL.GdalHandle06, global::Strings.ResourceStrings.ResolveString(577906));
					GdalNativeLoader.BindFunction(this, ref GisLayerGDAL.GdalHandle07, global::Strings.ResourceStrings.ResolveString(577950));
					GdalNativeLoader.BindFunction(this, ref GisLayerGDAL.GdalHandle08, global::Strings.ResourceStrings.ResolveString(577994));
					GdalNativeLoader.BindFunction(this, ref GisLayerGDAL.GdalHandle09, global::Strings.ResourceStrings.ResolveString(578048));
					GdalNativeLoader.BindFunction(this, ref GisLayerGDAL.GdalHandle10, global::Strings.ResourceStrings.ResolveString(578096));
					GdalNativeLoader.BindFunction(this, ref GisLayerGDAL.GdalHandle11, global::Strings.ResourceStrings.ResolveString(578146));
					GdalNativeLoader.BindFunction(this, ref GisLayerGDAL.GdalHandle12, global::Strings.ResourceStrings.ResolveString(578196));
					GdalNativeLoader.BindFunction(this, ref GisLayerGDAL.GdalHandle13, global::Strings.ResourceStrings.ResolveString(578244));
					GdalNativeLoader.BindFunction(this, ref GisLayerGDAL.GdalHandle14, global::Strings.ResourceStrings.ResolveString(578284));
					GdalNativeLoader.BindFunction(this, ref GisLayerGDAL.GdalHandle15, global::Strings.ResourceStrings.ResolveString(578334));
					GdalNativeLoader.BindFunction(this, ref GisLayerGDAL.GdalHandle16, global::Strings.ResourceStrings.ResolveString(578378));
					GdalNativeLoader.BindFunction(this, ref GisLayerGDAL.GdalHandle17, global::Strings.ResourceStrings.ResolveString(578432));
					GdalNativeLoader.BindFunction(this, ref GisLayerGDAL.GdalHandle18, global::Strings.ResourceStrings.ResolveString(578486));
					GdalNativeLoader.BindFunction(this, ref GisLayerGDAL.GdalHandle19, global::Strings.ResourceStrings.ResolveString(578560));
					GdalNativeLoader.BindFunction(this, ref GisLayerGDAL.GdalHandle20, global::Strings.ResourceStrings.ResolveString(578616));
					GdalNativeLoader.BindFunction(this, ref GisLayerGDAL.GdalHandle21, global::Strings.ResourceStrings.ResolveString(578662));
					GdalNativeLoader.BindFunction(this, ref GisLayerGDAL.GdalHandle22, global::Strings.ResourceStrings.ResolveString(578714));
					GdalNativeLoader.BindFunction(this, ref GisLayerGDAL.GdalHandle23, global::Strings.ResourceStrings.ResolveString(578764));
					GdalNativeLoader.BindFunction(this, ref GisLayerGDAL.GdalHandle24, global::Strings.ResourceStrings.ResolveString(578814));
					GdalNativeLoader.BindFunction(this, ref GisLayerGDAL.GdalHandle25, global::Strings.ResourceStrings.ResolveString(578872));
					GdalNativeLoader.BindFunction(this, ref GisLayerGDAL.GdalHandle26, global::Strings.ResourceStrings.ResolveString(578918));
					GdalNativeLoader.BindFunction(this, ref GisLayerGDAL.GdalHandle27, global::Strings.ResourceStrings.ResolveString(578964));
					GdalNativeLoader.BindFunction(this, ref GisLayerGDAL.GdalHandle28, global::Strings.ResourceStrings.ResolveString(578990));
				} else {
					this.Loaded = false;
				}
			}
			return b;
		}
		
        public void RegisterDrivers() {
			GisLayerGDAL.AllRegister();
		}
		
        public void CreateResource([In] string a, [In] int b) {
			// Replaces the Resource field with a new layer built from the given string and
			// integer; Dispose frees it later.
			this.Resource = new GdalLayers.GdalLayer(a, b);
		}
		
        public void Release() {
			TObjectHelper.Free(this);
		}
		
        public ComponentClassType GetClassType() {
			return TObjectHelper.ClassType(this);
		}
		
		/// <summary>
		/// The static class queries take a ClassReference descriptor and pass it straight to
		/// TObjectHelper.
		/// </summary>
		public static string GetClassName(GdalNativeLoader.ClassReference a) {
			return TObjectHelper.ClassName(a);
		}
		
		public static bool IsClassNamed(GdalNativeLoader.ClassReference a, [In] string b) {
			return TObjectHelper.ClassNameIs(a, b);
		}
		
		public static ComponentClassType GetClassParent(GdalNativeLoader.ClassReference a) {
			return TObjectHelper.ClassParent(a);
		}
		
		public static Type GetClassInfo(GdalNativeLoader.ClassReference a) {
			return TObjectHelper.ClassInfo(a);
		}
		
		public static bool InheritsFrom(GdalNativeLoader.ClassReference a, ComponentClassType b) {
			return TObjectHelper.InheritsFrom(a, b);
		}
		
		public static MemberInfo GetMethodAddress(GdalNativeLoader.ClassReference a, [In] string b) {
			return TObjectHelper.MethodAddress(a, b);
		}
		
		public static string GetMethodName(GdalNativeLoader.ClassReference a, MemberInfo b) {
			return TObjectHelper.MethodName(a, b);
		}
		
		public object GetFieldAddress([In] string a) {
			return TObjectHelper.FieldAddress(this, a);
		}
		
		public void Dispatch(ref object a) {
			TObjectHelper.Dispatch(this, ref a);
		}
		
		private static void BindFunction([In] GdalNativeLoader a, ref IntPtr b, [In] string c) {
			// Looks up the exported symbol by name in the given loader's library and writes the
			// result straight into the referenced field.
			b = global::Interop.NativeMethods.GetProcAddress(a.LibraryHandle, c);
		}
		
		[CLSCompliant(false)]
		[ComVisible(false)]
		public class ClassReference : ComponentClassType {
			/// <summary>
			/// Single shared descriptor, created by the static constructor.
			/// </summary>
			public static GdalNativeLoader.ClassReference Instance;
			
            public ClassReference() {
				FInstanceTypeHandle = typeof(GdalNativeLoader).TypeHandle;
			}
			
			static ClassReference() {
				GdalNativeLoader.ClassReference.Instance = new ClassReference();
				
				// Running the loader's static constructor here also triggers GisLayerGDAL's, so
				// using the descriptor alone prepares both types.
				RuntimeHelpers.RunClassConstructor(typeof(GdalNativeLoader).TypeHandle);
			}
			
			
            /// <summary>
            /// Returns a new loader in its unloaded state; LoadNativeLibrary must still be called
            /// on it before any functions are bound.
            /// </summary>
            public virtual object CreateInstance() {
				object local = new GdalNativeLoader();
				return local;
			}
		}
	}
}
