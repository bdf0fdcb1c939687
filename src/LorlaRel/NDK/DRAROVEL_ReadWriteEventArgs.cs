using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

using Borland.Vcl;
using Borland.Delphi;

using LorlaRel.NDK.Units;

namespace LorlaRel.NDK
{
    #region ModifyEvent

    /// <summary>
    ///   Passes notification of multi-platform read event.
    /// </summary>
    [TUnitName( "LorlaRel.NDK.GisDefs" )]
    public class DRAROVEL_ReadWriteEventArgs : EventArgs
    {
        #region Private
        /// <summary>
        /// The fields are internal, so only code in this assembly can change them after
        /// construction. The public properties below are read-only.
        /// </summary>
        internal int position;
        internal Byte[] buffer;
        internal int count;
        #endregion

        #region Public

        static DRAROVEL_ReadWriteEventArgs()
        {
            // Makes sure the GisDefs unit is initialized before any event args exist.
            RuntimeHelpers.RunClassConstructor( typeof( LorlaRel.NDK.Units.GisDefs ).TypeHandle );
        }

        /// <summary>
        ///   Creates instance.
        /// </summary>
        /// <param name="_pos">
        ///   position in the file (read only property).
        /// </param>
        /// <param name="_buffer">
        ///   referenced to a buffer containing data (read only property).
        /// </param>
        /// <param name="_count">
        ///   number of items.
        /// </param>
        public DRAROVEL_ReadWriteEventArgs( int _pos,
                                        Byte[] _buffer,
                                        int _count
                                      )
        {
            position = _pos   ; 
            // Only the array reference is stored, not a copy. A handler that writes into Buffer
            // changes the caller's array. A null buffer is kept as null.
            buffer   = _buffer; 
            // Count is not checked against the buffer length, and neither is Pos. Both are passed
            // through exactly as given.
            count    = _count ; 
        }

        /// <summary>
        ///   Position of operation.
        /// </summary>
        [Browsable( false )]
        public int Pos          { get { return position; } }

        /// <summary>
        ///   Buffer of the result.
        /// </summary>
        [Browsable( false )]
        public Byte[] Buffer    { get { return buffer  ; } }

        /// <summary>
        ///   Buffer count;
        /// </summary>
        [Browsable( false )]
        public int Count        { get { return count   ; } }

        #endregion

        #region Metaclass

        /// <summary>
        ///   Class reference of DRAROVEL_ReadWriteEventArgs.
        /// </summary>
        [ComVisible( false )]
        [CLSCompliant( false )]
        public class ReadWriteEventArgsClass : ComponentClassType
        {
            public static DRAROVEL_ReadWriteEventArgs.ReadWriteEventArgsClass Instance;

            public ReadWriteEventArgsClass()
            {
                // Only the type handle is set here. No parent metaclass is assigned.
                FInstanceTypeHandle = typeof( DRAROVEL_ReadWriteEventArgs ).TypeHandle;
            }

            static ReadWriteEventArgsClass()
            {
                // The singleton is created before the event-args class constructor runs.
                Instance = new DRAROVEL_ReadWriteEventArgs.ReadWriteEventArgsClass();
                RuntimeHelpers.RunClassConstructor( typeof( DRAROVEL_ReadWriteEventArgs ).TypeHandle );
            }

            /// <summary>
            ///   Creates an instance of DRAROVEL_ReadWriteEventArgs.
            /// </summary>
            public virtual object Create( int _pos, Byte[] _buffer, int _count )
            {
                // Returns object, so callers must cast to DRAROVEL_ReadWriteEventArgs.
                return new DRAROVEL_ReadWriteEventArgs( _pos, _buffer, _count );
            }
        }
        #endregion
    }
    #endregion
}
