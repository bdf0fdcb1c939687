/*
 * Packages a template token for event handlers: the constructor stores it and the read-only Token
 * property hands it back, so a handler cannot change it through this type. The nested factory is a
 * Delphi class reference whose static constructor creates Instance and then starts this type's
 * initialization, which in turn runs the GisDefs unit initializer.
 */
namespace LorlaRel.NDK
{
    /// <summary>
    /// Arguments for handling Template file
    /// </summary>
    [Borland.Delphi.TUnitName("LorlaRel.NDK.GisDefs")]
    public class DRAROVEL_TemplateProducerEventArgs : System.EventArgs
    {
        /// <summary>
        /// Copy of internal item.
        /// </summary>
        internal string token;
        
        /// <summary>
        /// Create an instance of a new DRAROVEL_TemplateProducerEventArgs.
        /// </summary>
        /// <param name="_token">
        /// token to search for
        /// </param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public DRAROVEL_TemplateProducerEventArgs (
            [System.Runtime.InteropServices.In] 
			string _token
        ) : 
            base()
        {
            {
                // Stored as given with no check, so a null or empty token reaches handlers
                // unchanged.
                token = _token;
            }
        }
        
        /// <summary>
        /// Token content.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public string Token
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return token;
            }
        }
        
        /// <summary>
        /// Ensures the GisDefs unit's type initializer has run before this type is used.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static DRAROVEL_TemplateProducerEventArgs (
        )
        {
            {
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor (typeof(LorlaRel.NDK.Units.GisDefs).TypeHandle);
            }
        }
        
        /// <summary>
        /// Delphi class reference for this event-args type; unlike the font factory, it sets no
        /// class parent.
        /// </summary>
        [System.CLSCompliant(false)]
        [System.Runtime.InteropServices.ComVisible(false)]
        public class TemplateProducerEventArgsFactory : Borland.Delphi.ComponentClassType
        {
            /// <summary>
            /// Class info.
            /// </summary>
            public static DRAROVEL_TemplateProducerEventArgs.TemplateProducerEventArgsFactory Instance;
            
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public TemplateProducerEventArgsFactory (
            )
            {
                // Binds this class reference to DRAROVEL_TemplateProducerEventArgs.
                FInstanceTypeHandle = typeof(DRAROVEL_TemplateProducerEventArgs).TypeHandle;
            }
            
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            static TemplateProducerEventArgsFactory (
            )
            {
                {
                    // Instance is assigned before the outer type is initialized, so it is already
                    // set when that initialization runs.
                    Instance = new DRAROVEL_TemplateProducerEventArgs.TemplateProducerEventArgsFactory ();
                    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor (typeof(DRAROVEL_TemplateProducerEventArgs).TypeHandle);
                }
            }
            
            /// <summary>
            /// Mirrors the constructor for callers holding only the class reference. The result is
            /// typed as object and must be cast to DRAROVEL_TemplateProducerEventArgs.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public virtual object CreateInstance (
                [System.Runtime.InteropServices.In] 
				string _token
            )
            {
                // Each call builds a new object; nothing is cached or reused.
                object 
				instance
				 = new DRAROVEL_TemplateProducerEventArgs ( _token ) ;
                return instance;
            }
        }
    }
}
