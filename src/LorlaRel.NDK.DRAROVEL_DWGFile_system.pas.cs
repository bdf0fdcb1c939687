#if !GIS_CLSCOMPLIANT
#endif

using _System = global::System;
using _BorlandDelphi = global::Borland.Delphi;
using _LorlaRel = global::LorlaRel;
using _NDK = global::LorlaRel.NDK;

using Initializer = Bootstrap.RuntimeInitializer;

   internal class ObjectTypeModifier : Borland.Delphi.TUniqueTypeModifier {
      /// <inheritdoc/>        
      #if CLR4
          [_System.Runtime.CompilerServices.MethodImpl(_System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      #endif
      public ObjectTypeModifier(
      ) : base( ) {
        Initializer.Initialize();
      }
   }
