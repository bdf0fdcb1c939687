using System;
using System.Drawing.Drawing2D;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

using Borland.Vcl;
using Borland.Delphi;
using LorlaRel.NDK;

namespace LorlaRel.NDK
{
    /// <summary>
	///   Base class for all streams.
    ///   
    ///   IMPORTANT!
    ///   DRAROVEL_BaseStream object should be explicit Disposed in order to free a
    ///   file lock.
	///
    ///   Example:
    ///   using( DRAROVEL_BaseStream stream = CreateStream() ) {
    ///     ... // your code goes here
    ///   }
	/// </summary>
    [TUnitName( "LorlaRel.NDK.GisStreams" )]
    public abstract class DRAROVEL_BaseStream : TStream, IDisposable
    {
        #region Private
        /// <summary>
        /// Set only after doDestroy returns, so the cleanup runs at most once per instance.
        /// </summary>
        protected internal bool Disposed_;
        #endregion

        #region Public

        static DRAROVEL_BaseStream()
        {
            // Runs the GisStreams unit's static constructor before any stream type is used, so
            // unit-level state exists first.
            RuntimeHelpers.RunClassConstructor( typeof( LorlaRel.NDK.Units.GisStreams ).TypeHandle );
        }

        /// <summary>
        ///   Creates instance.
        /// </summary>
        public DRAROVEL_BaseStream()
        { }

        /// <summary>
        ///   Internal destructor; override to free resources.
        /// </summary>
        ///<note>
        ///   doDestroy is an explicit internal Disposer. Created
        ///   as workaround for missing C# / C++ behaviour.
        ///</note>
        protected internal virtual void doDestroy() { }

        /// <summary>
        ///   Disposes the object and frees resources for the Garbage Collector.
        /// </summary>
        public virtual void Dispose()
        {
            // Repeated Dispose calls do nothing. If doDestroy throws, Disposed_ stays false and a
            // later Dispose runs doDestroy again.
            if( !Disposed_ )
            {
                doDestroy();
                Disposed_ = true;
            }
        }
        #endregion

        #region Metaclass

        /// <summary>
        ///   Class reference of DRAROVEL_BaseStream.
        /// </summary>
        [ComVisible( false )]
        [CLSCompliant( false )]
        public class BaseStreamClass : TStream.StreamMetaclass
        {
            /// <summary>
            /// The single shared metaclass object for this type, created once by the static
            /// constructor below.
            /// </summary>
            public static DRAROVEL_BaseStream.BaseStreamClass Instance245;

            public BaseStreamClass()
            {
                FInstanceTypeHandle = typeof( DRAROVEL_BaseStream ).TypeHandle;
                // Links to the TStream metaclass, so the class-reference chain follows the type
                // hierarchy.
                FClassParent = TStream.StreamMetaclass.Instance;
            }

            static BaseStreamClass()
            {
                // The singleton is assigned before the stream's class constructor runs.
                Instance245 = new DRAROVEL_BaseStream.BaseStreamClass();
                RuntimeHelpers.RunClassConstructor( typeof( DRAROVEL_BaseStream ).TypeHandle );
            }

            /// <summary>
            ///   Abstract class; no instance is created.
            /// </summary>
            public virtual object CreateInstance()
            {
                return null;
            }
        }
        #endregion
    }
}
