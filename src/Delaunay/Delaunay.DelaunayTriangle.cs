/*
 * Holds one mesh triangle as three 3D corners and three integer attributes. Its helpers pass
 * either the instance or the class reference to TObjectHelper, so the type can be named, compared,
 * queried and freed like a Delphi-style object. The nested DelaunayTriangleClass is the class
 * reference: its static constructor builds the single TypeInstance, and CreateInstance makes new
 * triangles.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

using Borland.Delphi;

using LorlaRel.NDK;
using LorlaRel.NDK.Units;

#pragma warning disable 1591

namespace Delaunay {
  /// <summary>
  /// One triangle of the mesh. It holds three corners and, in Attribute1..3, the vertex numbers
  /// that DRAROVEL_LayerDelaunay writes to TIN_V0..TIN_V2.
  /// </summary>
  internal class DelaunayTriangle {
    /// <summary>
    /// Hands the instance to TObjectHelper.Free; the static helpers below pass the class reference,
    /// not this, to TObjectHelper.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void Release(  ) {
      TObjectHelper.Free(this);
    }

    public ComponentClassType GetClassType() {
      return TObjectHelper.ClassType(this);
    }

    public static string GetClassName( DelaunayTriangleClass aClass ) {
      return TObjectHelper.ClassName(aClass) ;
    }

    public static bool ClassNameIs( DelaunayTriangleClass aClass, string aName ) {
      return TObjectHelper.ClassNameIs(aClass, aName) ;
    }

    public static ComponentClassType GetClassParent( DelaunayTriangleClass aClass ) {
      return TObjectHelper.ClassParent(aClass) ;
    }

    public static System.Type GetClassInfo( DelaunayTriangleClass aClass ) {
      return TObjectHelper.ClassInfo(aClass) ;
    }

    public static bool InheritsFrom( DelaunayTriangleClass aClass, ComponentClassType aParent ) {
      return TObjectHelper.InheritsFrom(aClass, aParent) ;
    }

    public static System.Reflection.MemberInfo GetMethodAddress( DelaunayTriangleClass aClass, System.String aName ) {
      return TObjectHelper.MethodAddress(aClass, aName) ;
    }

    public static System.String GetMethodName( DelaunayTriangleClass aClass, System.Reflection.MemberInfo aAddress ) {
      return TObjectHelper.MethodName(aClass, aAddress) ;
    }

    public object GetFieldAddress( System.String aName ) {
      return TObjectHelper.FieldAddress(this, aName) ;
    }

    public void Dispatch(  ref object aMessage ) {
      TObjectHelper.Dispatch(this, ref aMessage);
    }

         #pragma warning disable 414

    /// <summary>
    /// The layer code treats Vertex1 as the top corner: the altitude extent takes YMax only from
    /// Vertex1 and YMin only from Vertex2 and Vertex3, and ImportLayer emits the corners in the
    /// order 1, 2, 3.
    /// </summary>
    public DRAROVEL_Point3D Vertex3 ;
    public DRAROVEL_Point3D Vertex1 ;
    public DRAROVEL_Point3D Vertex2 ;
    public int Attribute3;
    public int Attribute1;
    public int Attribute2;
#pragma warning restore 414

    /// <summary>
    /// Runs GisTriangulation's static constructor before this type is first used.
    /// </summary>
    static DelaunayTriangle() {
      RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisTriangulation).TypeHandle);
    }

    [ComVisible(false), CLSCompliant(false)] public class DelaunayTriangleClass : ComponentClassType {
      public static DelaunayTriangleClass TypeInstance ;

      public DelaunayTriangleClass() {
        FInstanceTypeHandle = typeof(DelaunayTriangle).TypeHandle;
      }

      /// <summary>
      /// TypeInstance is built first, then the triangle's own static constructor runs, so the class
      /// reference exists before that type is initialised.
      /// </summary>
      static DelaunayTriangleClass() {
        TypeInstance = new DelaunayTriangleClass() ;
        RuntimeHelpers.RunClassConstructor(typeof(DelaunayTriangle).TypeHandle);
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public virtual object CreateInstance() {
        object res = new DelaunayTriangle() ;
        return res ;
      }

    }
  }
}
