/*
 * Sorts reflected members by name: Compare casts both arguments to MemberInfo and orders them by
 * their Name strings. The remaining instance and static methods only pass this object, or a
 * MetaClass descriptor, on to TObjectHelper. The nested MetaClass links that descriptor to
 * MemberNameComparer and can create new comparers.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Runtime.InteropServices;
using Borland.Vcl.Units;
using Borland.Delphi;

namespace ClassReflection {
    internal class MemberNameComparer : IComparer
    {
        public ComponentClassType GetClassType()
        {
            return TObjectHelper.ClassType( this );
        }

        /// <summary>
        /// Returns the sign of string.Compare on the two names with ignoreCase false, so the order
        /// is case-sensitive and follows the current culture. An argument that is not a MemberInfo
        /// becomes null through the as cast, and reading its Name then throws
        /// NullReferenceException.
        /// </summary>
        public int Compare( object a, object b )
        {
            int result, n;
            string strName1 = ( a as MemberInfo ).Name;
            string strName2 = ( b as MemberInfo ).Name;
            result = string.Compare( strName1, strName2, false );
            n = result;
            return n;
        }

        public void FreeObject()
        {
            TObjectHelper.Free( this );
        }

        /// <summary>
        /// These static helpers add no logic; each forwards its MetaClass argument to the
        /// TObjectHelper method of the matching name.
        /// </summary>
        public static string GetClassName( MetaClass metaClass )
        {
            return TObjectHelper.ClassName( metaClass );
        }

        public static bool ClassNameIs( MetaClass metaClass, string name )
        {
            return TObjectHelper.ClassNameIs( metaClass, name );
        }

        public static ComponentClassType GetClassParent( MetaClass metaClass )
        {
            return TObjectHelper.ClassParent( metaClass );
        }

        public static Type GetClassInfo( MetaClass metaClass )
        {
            return TObjectHelper.ClassInfo( metaClass );
        }

        public static bool DerivesFrom( MetaClass metaClass, ComponentClassType classType )
        {
            return TObjectHelper.InheritsFrom( metaClass, classType );
        }

        public static MemberInfo GetMethodAddress( MetaClass metaClass, string name )
        {
            return TObjectHelper.MethodAddress( metaClass, name );
        }

        public static string GetMethodName( MetaClass metaClass, MemberInfo member )
        {
            return TObjectHelper.MethodName( metaClass, member );
        }

        public object GetFieldAddress( string name )
        {
            return TObjectHelper.FieldAddress( this, name );
        }

        public void Dispatch( ref object message )
        {
            TObjectHelper.Dispatch( this, ref message );
        }

        #region Nested Classes

        [ComVisible( false ),
        CLSCompliant( false )]
        public class MetaClass :ComponentClassType
        {
            public static MemberNameComparer.MetaClass Instance;
            /// <summary>
            /// Storing the comparer's type handle is what ties this descriptor to
            /// MemberNameComparer.
            /// </summary>
            public MetaClass()
            {
                FInstanceTypeHandle = typeof( MemberNameComparer ).TypeHandle;
            }
            /// <summary>
            /// The static constructor builds the shared Instance once, before the class is first
            /// used.
            /// </summary>
            static MetaClass()
            {
                Instance = new MetaClass();
            }


            /// <summary>
            /// Each call returns a new comparer, typed as object.
            /// </summary>
            public virtual object CreateInstance()
            {
                object a = new MemberNameComparer();
                return a;
            }
        }

        #endregion
    }
}
