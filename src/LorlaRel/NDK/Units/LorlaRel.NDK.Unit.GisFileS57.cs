/*
 * Holds field-name constants for S-57 handling and owns one shared S57FileState object. The class
 * constructor initializes its dependency units in order and registers Finalization with the Delphi
 * system unit's finalize handlers. Only then does it create the state, so stateObject is set from
 * the first access of the type until Finalization runs. Being internal, the field can be read from
 * anywhere in the assembly.
 */
using System;
using System.Runtime.CompilerServices;

using Borland.Delphi;
using Borland.Vcl.Units;

using GdiPlus = System.Drawing;

using LorlaRel.NDK;
using S57CodeTables;


namespace LorlaRel.NDK.Units
{
    public sealed class GisFileS57
    {
		public const string S57_SOUNDING_FIELD = "SOUNDING";
		
		public const string S57_OBJ_FIELD = "OBJL";
		
		public const string S57_LAYER_FIELD = "LAYER";
		
		public const string S57_DESC_FIELD = "LAYER_DESC";
		
		/// <summary>
		/// Single shared state; in the code shown it is assigned only by CreateState and by the
		/// cast-back at the end of Finalization.
		/// </summary>
		internal static S57FileState stateObject;
		
        [MethodImpl(MethodImplOptions.NoInlining)]
        static GisFileS57()
        {
			Bootstrap.RuntimeInitializer.Initialize();
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisFileS57).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Interop.NativeMethods).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Contnrs).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisBaseObject).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisDefs).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisFile8211).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisResource).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Math).TypeHandle);
			 // Registers Finalization so that the shared state is released when the Delphi runtime
			 // runs its finalize handlers.
			 Borland.Delphi.Units.System.AddFinalizeHandler(new Borland.Delphi._FinalizeHandler(Finalization) );
			CreateState();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        static public void Finalization()
        {
        	// A ref argument must be a variable of exactly the parameter type, so the typed field
        	// is copied into an object local, passed by reference, and the result cast back.
        	object __tmpVar__stateObject = stateObject;
			LorlaRel.NDK.Units.GisDefs.FreeObject(ref __tmpVar__stateObject);
			// The as cast yields null if FreeObject leaves null or anything that is not an
			// S57FileState, so the field ends up null instead of the cast throwing.
			stateObject = __tmpVar__stateObject as S57FileState;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        static public void CreateState()
        {
        	// Overwrites stateObject unconditionally; the class constructor calls this exactly
        	// once.
        	stateObject = new S57FileState();
        }
    }
}
