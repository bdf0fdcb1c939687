/*
 * Reads a polyline-style DWG entity with flags, angles, thickness, elevation, a normal vector and
 * three handles, holds its vertices in a list, and produces an arc-type GIS shape. After reading,
 * ApplyExtrusion maps every vertex through the normal and ApplyBlock maps every vertex through a
 * block transform, both rewriting the list in place. BuildShape writes the vertices as one part,
 * closing it when bit 0 of Flags is set, then sets the line color and a name field. Dispose frees
 * the vertex list once, and a nested factory creates instances.
 */
using Borland.Vcl;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using LorlaRel.NDK;
using LorlaRel.NDK.Units;

namespace DwgPolylines
{
    internal class PolylineEntity : T_DWG_Object, IDisposable
    {
        internal int Flags;

        internal int SecondaryFlags;

        internal double StartAngle;

        internal double EndAngle;

        internal double Thickness;

        internal double Elevation;

        internal DRAROVEL_Point3D Normal;

        internal uint LayerHandle;

        internal uint LinetypeHandle;

        internal uint PlotStyleHandle;

        internal DRAROVEL_Point3DList Vertices;

        protected internal bool IsDisposed;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public PolylineEntity([In] bool a)
            : base(a)
        {
            Vertices = new DRAROVEL_Point3DList();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void Dispose()
        {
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
            // Flags and SecondaryFlags are bit shorts widened to int; here only bit 0 of Flags is
            // used, in BuildShape.
            Flags = (int)bit_read_BS(ref a);
            SecondaryFlags = (int)bit_read_BS(ref a);
            StartAngle = bit_read_BD(ref a);
            EndAngle = bit_read_BD(ref a);
            // Thickness uses the bit-thickness reader, and the normal uses the bit-extrusion
            // reader, which fills Normal.X, Y and Z by reference.
            Thickness = bit_read_BT(ref a);
            Elevation = bit_read_BD(ref a);
            bit_read_BE(ref a, ref Normal.X, ref Normal.Y, ref Normal.Z);
            readObjectTail(ref a);
            T_DWG_Handler b = default(T_DWG_Handler);
            // The three handles follow readObjectTail in the order layer, linetype, plot style.
            bit_read_H(ref a, ref b);
            LayerHandle = b.value;
            bit_read_H(ref a, ref b);
            LinetypeHandle = b.value;
            bit_read_H(ref a, ref b);
            PlotStyleHandle = b.value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ApplyExtrusion()
        {
            int c = 0;
            int i;
            // With no vertices iTo is -1 and nothing changes; otherwise each vertex is replaced by
            // its extruded form using the shared Normal.
            int iTo = Vertices.Count - 1;
            i = c;
            if (iTo >= i)
            {
                iTo++;
                do
                {
                    Vertices[i] = CalculateExtrusion(Vertices[i], Normal);
                    i++;
                }
                while (i != iTo);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ApplyBlock([In] DRAROVEL_Point3D p1, [In] DRAROVEL_Point3D p2, [In] DRAROVEL_Point3D p3, [In] double p4)
        {
            int i = 0;
            int j;
            // p1 to p4 are passed unchanged to CalculateBlock for each vertex; unlike the insert
            // entity, no scale or rotation of its own is updated.
            int iTo = Vertices.Count - 1;
            j = i;
            if (iTo >= j)
            {
                iTo++;
                do
                {
                    Vertices[j] = CalculateBlock(Vertices[j], p1, p2, p3, p4);
                    j++;
                }
                while (j != iTo);
            }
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
            // Closing appends the first vertex again, so 4 vertices with bit 0 set give a 5-point
            // part; the Count check guards an empty list.
            if ((Flags & 1) == 1 && Vertices.Count > 0)
            {
                shp.AddPoint3D(Vertices[0]);
            }
            // sender must be a DRAROVEL_DWGFile. The line color comes from the entity color and the
            // layer handle.
            shp.Params.Line.Color = GisDefs.ConvertColor((TColor)(sender as DRAROVEL_DWGFile).getColor(shp, color, layerHandle));
            shp.SetField("LWPOLYNAME", VariantHelper.op_Implicit("LWPOLYLINE"));
            // base.BuildShape receives this entity rather than sender, and it runs before Unlock.
            base.BuildShape(this, shp);
            shp.Unlock();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static PolylineEntity()
        {
            // Forces the GisFileDWG class initializer to run before any PolylineEntity is used.
            RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisFileDWG).TypeHandle);
        }

        [CLSCompliant(false)]
        [ComVisible(false)]
        public class PolylineEntityFactory : DwgObjectClass
        {
            public static PolylineEntityFactory Instance;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public PolylineEntityFactory()
            {
                FInstanceTypeHandle = typeof(PolylineEntity).TypeHandle;
                FClassParent = Descriptor2;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            static PolylineEntityFactory()
            {
                Instance = new PolylineEntityFactory();
                RuntimeHelpers.RunClassConstructor(typeof(PolylineEntity).TypeHandle);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override object CreateInstance([In] bool a)
            {
                object result = new PolylineEntity(a);
                return result;
            }
        }
    }
}
