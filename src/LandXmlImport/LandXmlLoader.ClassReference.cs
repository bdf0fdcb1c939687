/*
 * Gives LandXmlLoader Delphi-style class references. GetClassType returns the runtime class
 * through TObjectHelper. The nested LandXmlLoaderClass acts as the class reference: its static
 * constructor makes a single shared Instance, and its NewInstance method builds a loader with the
 * parameterless constructor. The static helpers and the two instance methods pass their arguments
 * straight to the matching TObjectHelper call and return its result.
 */
using System;
using Borland.Delphi;
using Borland.Vcl;
using System.Reflection;
using System.Runtime.InteropServices;
using DelphiBridge;

namespace LandXmlImport
{
    internal partial class LandXmlLoader
    {
        #region Overloads

        [return: global::Borland.Delphi.TAliasType(typeof(ComponentClassType))]
        public ComponentClassType GetClassType()
        {
            return TObjectHelper.ClassType(this);
        }

        #endregion
  
        #region Nested Types

        [ComVisible(false), CLSCompliant(false)]
        public class LandXmlLoaderClass : ComponentClassType
        {
            #region Fields

            /// <summary>
            /// Created once by the static constructor before the class is first used, so callers
            /// can take it without constructing their own.
            /// </summary>
            public static LandXmlLoaderClass Instance;

            #endregion

            #region Constructors

            // static constructor
            static LandXmlLoaderClass()
            {
                Instance = new LandXmlLoaderClass();
            }

            /*
              Constructor
            */
            public LandXmlLoaderClass()
              : base()
            {
                // Stores LandXmlLoader's type handle, which ties this class reference to the
                // loader type rather than to itself.
                FInstanceTypeHandle = typeof(LandXmlLoader).TypeHandle;
            }

            #endregion Constructors

            #region Methods

            public virtual object NewInstance()
            {
                // Runs the loader's parameterless constructor, which also creates PointsById and
                // the XML document.
                return new LandXmlLoader();
            }

            #endregion Methods

        }

        #endregion

        #region Class static Imports

        [global::Borland.Delphi.TMethod(4)]
        [return: global::Borland.Delphi.TAliasType(typeof(ComponentClassType))]
        public static ComponentClassType GetClassParent(LandXmlLoaderClass a)
        {
            return TObjectHelper.ClassParent(a);
        }

        [global::Borland.Delphi.TMethod(4)]
        public static string GetClassName(LandXmlLoaderClass a)
        {
            return TObjectHelper.ClassName(a);
        }

        [global::Borland.Delphi.TMethod(4)]
        public static bool IsClassNamed(LandXmlLoaderClass a, string b)
        {
            return TObjectHelper.ClassNameIs(a, b);
        }

        [global::Borland.Delphi.TMethod(4)]
        public static Type GetClassInfo(LandXmlLoaderClass a)
        {
            return TObjectHelper.ClassInfo(a);
        }

        [global::Borland.Delphi.TMethod(4)]

        public static bool InheritsFromClass(LandXmlLoaderClass a, ComponentClassType b)
        {
            return TObjectHelper.InheritsFrom(a, b);
        }

        [global::Borland.Delphi.TMethod(4)]
        public static MemberInfo GetMethodAddress(LandXmlLoaderClass a, string b)
        {
            return TObjectHelper.MethodAddress(a, b);
        }

        [global::Borland.Delphi.TMethod(4)]
        public static string GetMethodName(LandXmlLoaderClass a, MemberInfo b)
        {
            return TObjectHelper.MethodName(a, b);
        }

        #endregion

        #region Imported Methods

        public object GetFieldAddress(string a)
        {
            return TObjectHelper.FieldAddress(this, a);
        }

        public void DispatchMessage(ref object a)
        {
            TObjectHelper.Dispatch(this, ref a);
        }
        #endregion
    }
}
