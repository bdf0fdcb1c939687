/*
 * Represents a DWG entity that reads two byte-sized flag values and three object handles, keeps a
 * list of 3D vertices and turns them into an arc-type GIS shape. ReadObject fills the flags and
 * handles but no vertices. BuildShape copies the vertices into a single shape part, repeats the
 * first vertex when the closed bit is set, and assigns a color and a name field. Dispose frees the
 * vertex list once, and a nested factory builds instances.
 */
using Borland.Vcl;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using LorlaRel.NDK;
using LorlaRel.NDK.Units;

namespace DwgLwPolylines
{
    internal class LwPolylineEntity : T_DWG_Object, IDisposable
    {
        internal int TypeFlags;

        internal int Flags;

        internal uint LayerHandle;

        internal uint LinetypeHandle;

        internal uint PlotStyleHandle;

        internal DRAROVEL_Point3DList Vertices;

        protected internal bool IsDisposed;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public LwPolylineEntity([In] bool a)
            : base(a)
        {
            Vertices = new DRAROVEL_Point3DList();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void Dispose()
        {
            // IsDisposed prevents a second free. FreeObject takes the list by reference, and
            // whatever it leaves in the variable is stored back through an as cast.
            if (!IsDisposed)
            {
                object a = Vertices;
                GisDefs.FreeObject(ref a);
                Vertices = a as DRAROVEL_Point3DList;
                IsDisposed = true;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ReadObject(ref T_DWG_Bits a)
        {
            readObjectHeader(ref a);
            // Both flag values are single raw bytes, so each ranges from 0 to 255.
            TypeFlags = bit_read_RC(ref a);
            Flags = bit_read_RC(ref a);
            readObjectTail(ref a);
            T_DWG_Handler b = default(T_DWG_Handler);
            bit_read_H(ref a, ref b);
            LayerHandle = b.value;
            bit_read_H(ref a, ref b);
            LinetypeHandle = b.value;
            bit_read_H(ref a, ref b);
            PlotStyleHandle = b.value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override DRAROVEL_ShapeType GetShapeType()
        {
            return DRAROVEL_ShapeType.gisShapeTypeArc;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void BuildShape([In] object sender, [In] DRAROVEL_Shape shp)
        {
            shp.Lock(DRAROVEL_Lock.gisLockInternal);
            shp.Reset();
            shp.AddPart();
            int i = 0;
            // For an empty list iTo is -1 and the loop is skipped; otherwise the do-while adds
            // vertices 0 through Count-1, stopping when j reaches Count.
            int iTo = Vertices.Count - 1;
            int j = i;
            if (iTo >= j)
            {
                iTo = iTo + 1;
                do
                {
                    shp.AddPoint3D(Vertices[j]);
                    j = j + 1;
                }
                while (j != iTo);
            }
            // Bit 0 of Flags marks a closed outline: vertices A, B, C become the part A, B, C, A.
            // The Count check keeps an empty list from indexing element 0.
            if ((Flags & 1) == 1 && Vertices.Count > 0)
            {
                shp.AddPoint3D(Vertices[0]);
            }
            // sender must be a DRAROVEL_DWGFile. The color is resolved from the entity color and the
            // layer handle.
            shp.Params.Line.Color = GisDefs.ConvertColor((TColor)(sender as DRAROVEL_DWGFile).getColor(shp, color, layerHandle));
            shp.SetField("TRACENAME", VariantHelper.op_Implicit("TRACE"));
            // The base BuildShape runs while the shape is still locked, after the points, color
            // and field are set.
            base.BuildShape(this, shp);
            shp.Unlock();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override T_DWG_Object Clone()
        {
            T_DWG_Object result = new LwPolylineEntity(graphicsFlag);
            // Clone copies the header and Flags and duplicates the vertex list; TypeFlags and the
            // three handles keep their constructor values.
            result.assignHeader(this);
            (result as LwPolylineEntity).Flags = Flags;
            (result as LwPolylineEntity).Vertices.Assign(Vertices, TListAssignOp.laCopy, null);
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static LwPolylineEntity()
        {
            // Forces the GisFileDWG class initializer to run before this entity is used.
            RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisFileDWG).TypeHandle);
        }

        [CLSCompliant(false)]
        [ComVisible(false)]
        public class LwPolylineEntityFactory : DwgObjectClass
        {
            public static LwPolylineEntityFactory Instance;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public LwPolylineEntityFactory()
            {
                FInstanceTypeHandle = typeof(LwPolylineEntity).TypeHandle;
                FClassParent = Descriptor2;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            static LwPolylineEntityFactory()
            {
                Instance = new LwPolylineEntityFactory();
                RuntimeHelpers.RunClassConstructor(typeof(LwPolylineEntity).TypeHandle);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override object CreateInstance([In] bool a)
            {
                object result = new LwPolylineEntity(a);
                return result;
            }
        }
    }
}
