/*
 * Describes one table field as a plain record: its type, name, width and decimal count, a parallel
 * set of New values, and flags such as deleted, saved, hidden, read-only and temporary. Each
 * property reads and writes the public field of the same name with an F prefix, so code may use
 * either and both see the same value. No member checks or links the values. The nested class-info
 * type keeps one shared descriptor whose CreateInstance builds a new record with default values.
 */
using System;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.ComponentModel;

namespace LorlaRel.NDK
{
    using System ;
    using System.Runtime.CompilerServices ;
    using System.Runtime.InteropServices ;
    using Borland.Delphi ;
    using LorlaRel.NDK ;

    #region DRAROVEL_FieldInfo

    [TUnitName("LorlaRel.NDK.GisDefs")]
    public class DRAROVEL_FieldInfo
    {
        /// <summary>
        /// These public fields hold the state itself, and the properties below add no checks, so
        /// setting FWidth directly is the same as setting Width. A new record starts with false
        /// flags, zero numbers, null strings and the zero value of DRAROVEL_FieldType.
        /// </summary>
        public bool FDeleted ;
        public bool FSaved ;
        public DRAROVEL_FieldType FFieldType ;
        public string FName ;
        public int FWidth ;
        public int FDecimal ;
        /// <summary>
        /// The New values are stored apart from Name, Width and Decimal. Nothing in this class
        /// copies one set into the other, so a caller that sets only NewName leaves NewWidth and
        /// NewDecimal at zero.
        /// </summary>
        public string FNewName ;
        public int FNewWidth ;
        public int FNewDecimal ;
        /// <summary>
        /// FBinary is an int rather than a bool, and this class puts no range on it.
        /// </summary>
        public int FBinary ;
        public string FExportName ;
        public bool FHidden ;
        public bool FReadOnly ;
        public bool FFileFormat ;
        public bool FTemporary ;
        public bool FIsUID ;

        /// <summary>
        /// Descriptor that lets code create a DRAROVEL_FieldInfo without naming the type. Its
        /// constructor stores the record type's handle in the inherited FInstanceTypeHandle.
        /// </summary>
        [CLSCompliant(false)]
        [ComVisible(false)]
        public class FieldInfoClassInfo : ComponentClassType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            public FieldInfoClassInfo() { FInstanceTypeHandle = typeof(DRAROVEL_FieldInfo).TypeHandle ; }
        
            static public FieldInfoClassInfo Instance ;
        
            /// <summary>
            /// The static constructor runs once, before Instance is first read, so Instance holds a
            /// descriptor from first use unless other code assigns the public field.
            /// </summary>
            static FieldInfoClassInfo()
            {
                Instance = new FieldInfoClassInfo() ;
            }
        
            /// <summary>
            /// Returns the new record typed as object, so callers must cast it. Each call gives a
            /// separate instance with default values.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public virtual object CreateInstance()
            {
                object objectcls = new DRAROVEL_FieldInfo();
                return objectcls;
            }
        }

        /// <summary>
        /// Browsable(false) keeps the property out of a PropertyGrid, and NoInlining keeps each
        /// accessor a real call rather than an inlined field access.
        /// </summary>
        [Browsable(false)]
        public bool Deleted              
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return FDeleted ; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { FDeleted = value ; }
        }

        [Browsable(false)]
        public bool Saved              
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return FSaved ; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { FSaved = value ; }
        }

        [Browsable(false)]
        public DRAROVEL_FieldType FieldType              
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return FFieldType ; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { FFieldType = value ; }
        }

        [Browsable(false)]
        public string Name              
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return FName ; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { FName = value ; }
        }

        [Browsable(false)]
        public int Width              
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return FWidth ; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { FWidth = value ; }
        }

        [Browsable(false)]
        public int Decimal              
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return FDecimal ; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { FDecimal = value ; }
        }

        [Browsable(false)]
        public string NewName              
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return FNewName ; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { FNewName = value ; }
        }

        [Browsable(false)]
        public int NewWidth              
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return FNewWidth ; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { FNewWidth = value ; }
        }

        [Browsable(false)]
        public int NewDecimal              
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return FNewDecimal ; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { FNewDecimal = value ; }
        }

        [Browsable(false)]
        public int Binary              
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return FBinary ; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { FBinary = value ; }
        }

        [Browsable(false)]
        public string ExportName              
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return FExportName ; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { FExportName = value ; }
        }

        [Browsable(false)]
        public bool Hidden              
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return FHidden ; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { FHidden = value ; }
        }

        [Browsable(false)]
        public bool ReadOnly              
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return FReadOnly ; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { FReadOnly = value ; }
        }

        [Browsable(false)]
        public bool FileFormat              
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return FFileFormat ; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { FFileFormat = value ; }
        }

        [Browsable(false)]
        public bool Temporary              
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return FTemporary ; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { FTemporary = value ; }
        }

        [Browsable(false)]
        public bool IsUID              
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return FIsUID ; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { FIsUID = value ; }
        }
    }

    #endregion //DRAROVEL_FieldInfo
}
