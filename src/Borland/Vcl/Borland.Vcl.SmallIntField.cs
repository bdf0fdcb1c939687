namespace Borland.Vcl
{
    using System;

    /// <summary>
    /// Integer field stored in two bytes; each value passes a range check before it is written.
    /// </summary>
    [Borland.Delphi.TUnitName("Borland.Vcl.Db")]
    public class TSmallintField : TIntegerField
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal override int GetDataSize()
        {
            return 2;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal override void SetAsInteger(int Value)
        {
            // The overrides are used as a pair whenever either is nonzero. MinOverride 10 with
            // MaxOverride 0 therefore checks against 10 to 0.
            if (MinOverride != 0 || MaxOverride != 0)
{
                CheckRange(Value, MinOverride, MaxOverride);
            }

            else
            {
                CheckRange(Value, BaseMin, BaseMax);
            }

            // The range check runs before either write path.
            if ((DataSet.IsManaged))
{
                SetData(VariantHelper.op_Implicit(Value), true);
            }

            else
{
                // Unmanaged datasets get a 2-byte native buffer, which is freed after SetData
                // returns or throws.
                IntPtr a = System.Runtime.InteropServices.Marshal.AllocHGlobal(2);
                try
{
                    // The cast keeps only the low 16 bits, so (short)40000 is -25536. This write
                    // relies on the range check above.
                    System.Runtime.InteropServices.Marshal.WriteInt16(a, ((short)(Value)));
                    SetData(a, true);
                }

                finally
{
                    System.Runtime.InteropServices.Marshal.FreeHGlobal(a);
                }

            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal override bool GetValue(ref int Value)
        {
            bool a;
{
                if ((IsManaged))
{
                    object b;
                    a = GetData(out b, true);
                    if (a)
{
                        Value = VariantHelper.op_Implicit(b);
                    }

                }

                else
{
                    IntPtr c = System.Runtime.InteropServices.Marshal.AllocHGlobal(4);
                    try
{
                        a = GetData(c, true);
                        if (a)
{
                            // Only two bytes are read, and they are sign-extended into Value.
                            Value = System.Runtime.InteropServices.Marshal.ReadInt16(c);
                        }

                    }

                    finally
{
                        System.Runtime.InteropServices.Marshal.FreeHGlobal(c);
                    }

                }

            }
            return a;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public TSmallintField(System.ComponentModel.Component AOwner)
: base(AOwner)
        {
            SetDataType(TFieldType.ftSmallint);
            // The default bounds are the full Int16 range.
            BaseMin = -32768;
            BaseMax = 32767;
        }

        #region Nested type: SmallintFieldFactory

        [System.Runtime.InteropServices.ComVisible(false), System.CLSCompliant(false)]
        public class SmallintFieldFactory : Borland.Vcl.TIntegerField.IntegerFieldFactory
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public SmallintFieldFactory()
            {
                FInstanceTypeHandle = typeof(TSmallintField).TypeHandle;
                FClassParent = Borland.Vcl.TIntegerField.IntegerFieldFactory.Instance107;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            static SmallintFieldFactory()
            {
                Instance206 = new Borland.Vcl.TSmallintField.SmallintFieldFactory();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TSmallintField).TypeHandle);
            }
            public static new Borland.Vcl.TSmallintField.SmallintFieldFactory Instance206;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override object CreateInstance(System.ComponentModel.Component AOwner)
            {
                object a = new Borland.Vcl.TSmallintField(AOwner);
                return a;
            }
        }

        #endregion
    }
}
