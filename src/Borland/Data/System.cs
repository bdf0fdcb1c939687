using Borland.Delphi;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Vcl;

namespace Borland.Data
{ 

    /// <summary>
    /// Holds a 64-bit integer for the current row. The value is fetched again only when Row
    /// reports a Generation different from the one last seen in Ordinal.
    /// </summary>
    [Borland.Delphi.TUnitName("Borland.Data.DBXCommon")]
    public class TDBXInt64Value : TDBXWritableValue
    {
        internal long int64Value;
        /// <summary>
        /// Sends the cached int64Value to Row. There is no null check here, so it must be
        /// called only while Row is set.
        /// </summary>
        internal override void ApplyValue()
        {
            Row.SetInt64(this, int64Value);
        }
        public override bool IsNull()
        {
            // The Generation comparison makes repeated reads within one row cost a single driver
            // call. Without Row, the cached value and NullState stand as they are.
            if (Row != null && Ordinal != Row.Generation)
            {
                Row.GetInt64(this, ref int64Value, ref NullState);
                // The stamp is taken only after the fetch, so a fetch that throws is retried on
                // the next read.
                Ordinal = Row.Generation;
            }
            // A nonzero NullState means null. The same read that refreshes int64Value also refreshes
            // NullState.
            return (uint)(int)NullState != 0;
        }
        static TDBXInt64Value()
        {
            // Forces the DBXCommon unit's static setup to run before any instance exists.
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.Units.DBXCommon).TypeHandle);
        }
        protected internal TDBXInt64Value(TDBXValueType ValueType)
            : base(ValueType)
        {
        }
        [CLSCompliant(false)]
        [ComVisible(false)]
        public class Int64ValueFactory : TDBXWritableValue.ValueFactoryBase
        {
            public static TDBXInt64Value.Int64ValueFactory Instance;
            public Int64ValueFactory()
            {
                FInstanceTypeHandle = typeof(TDBXInt64Value).TypeHandle;
                // Every factory here links to ValueFactoryBase.WritableValueInstance as its parent.
                FClassParent = TDBXWritableValue.ValueFactoryBase.WritableValueInstance;
            }
            static Int64ValueFactory()
            {
                // The singleton is built before this class's own static setup runs, so Instance is
                // ready as soon as the factory type is first touched.
                Instance = new TDBXInt64Value.Int64ValueFactory();
                RuntimeHelpers.RunClassConstructor(typeof(TDBXInt64Value).TypeHandle);
            }
            protected internal virtual object CreateInstance(TDBXValueType ValueType)
            {
                object b = new TDBXInt64Value(ValueType);
                return b;
            }
        }
        public override long GetInt64()
        {
            // Same refresh rule as IsNull. Calling either one brings both int64Value and NullState up to
            // date for the row.
            if (Row != null && Ordinal != Row.Generation)
            {
                Row.GetInt64(this, ref int64Value, ref NullState);
                Ordinal = Row.Generation;
            }
            return int64Value;
        }
        public override void SetInt64(long Value)
        {
            // NullState is cleared before the value is stored and HasPendingValue is set after, so the value then
            // reads as non-null. This holds until a new Generation causes a refetch, which
            // overwrites both fields.
            NullState = false;
            int64Value = Value;
            HasPendingValue = true;
        }
    }

    /// <summary>
    /// Double counterpart of TDBXInt64Value. It follows the same rules for Generation-based
    /// refetch, NullState and HasPendingValue.
    /// </summary>
    [Borland.Delphi.TUnitName("Borland.Data.DBXCommon")]
    public class TDBXDoubleValue : TDBXWritableValue
    {
        internal double doubleValue;

        internal override void ApplyValue()
        {
            // Like the integer version, this assumes Row is non-null.
            Row.SetDouble(this, doubleValue);
        }
        public override bool IsNull()
        {
            if (Row != null && Ordinal != Row.Generation)
            {
                // GetDouble fills doubleValue and NullState in one call, so both always describe the
                // same row.
                Row.GetDouble(this, ref doubleValue, ref NullState);
                Ordinal = Row.Generation;
            }
            return (uint)(int)NullState != 0;
        }
        static TDBXDoubleValue()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.Units.DBXCommon).TypeHandle);
        }
        protected internal TDBXDoubleValue(TDBXValueType ValueType)
            : base(ValueType)
        {
        }
        [ComVisible(false)]
        [CLSCompliant(false)]
        public class DoubleValueFactory : TDBXWritableValue.ValueFactoryBase
        {
            public static TDBXDoubleValue.DoubleValueFactory Instance;
            public DoubleValueFactory()
            {
                FInstanceTypeHandle = typeof(TDBXDoubleValue).TypeHandle;
                FClassParent = TDBXWritableValue.ValueFactoryBase.WritableValueInstance;
            }
            static DoubleValueFactory()
            {
                Instance = new TDBXDoubleValue.DoubleValueFactory();
                RuntimeHelpers.RunClassConstructor(typeof(TDBXDoubleValue).TypeHandle);
            }
            protected internal virtual object CreateInstance(TDBXValueType ValueType)
            {
                object b = new TDBXDoubleValue(ValueType);
                return b;
            }
        }
        public override double GetDouble()
        {
            if (Row != null && Ordinal != Row.Generation)
            {
                Row.GetDouble(this, ref doubleValue, ref NullState);
                Ordinal = Row.Generation;
            }
            return doubleValue;
        }
        public override void SetDouble(double Value)
        {
            NullState = false;
            doubleValue = Value;
            // Set only after doubleValue is stored.
            HasPendingValue = true;
        }
    }

    /// <summary>
    /// Decimal value held as a TBcd struct. The struct needs __Initialize__ before use, which the
    /// constructor and GetBcd both do.
    /// </summary>
    [Borland.Delphi.TUnitName("Borland.Data.DBXCommon")]
    public class TDBXBcdValue : TDBXWritableValue
    {
        internal TBcd bcdValue;
        internal override void ApplyValue()
        {
            // bcdValue is passed by ref, so the driver reads the cached struct directly rather
            // than a copy.
            Row.SetBCD(this, ref bcdValue);
        }
        public override bool IsNull()
        {
            if (Row != null && Ordinal != Row.Generation)
            {
                Row.GetBcd(this, ref bcdValue, ref NullState);
                Ordinal = Row.Generation;
            }
            return (uint)(int)NullState != 0;
        }
        public override TBcd GetBcd()
        {
            TBcd a = default(TBcd);
            // Starts from an initialised struct so the result is well formed even before the
            // assignment below.
            a.__Initialize__();
            if (Row != null && Ordinal != Row.Generation)
            {
                Row.GetBcd(this, ref bcdValue, ref NullState);
                Ordinal = Row.Generation;
            }
            a = bcdValue;
            // cmu runs on the returned copy, not on the cached bcdValue, so the cache is left as
            // fetched.
            a.cmu();
            return a;
        }
        static TDBXBcdValue()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.Units.DBXCommon).TypeHandle);
        }
        protected internal TDBXBcdValue(TDBXValueType ValueType)
            : base(ValueType)
        {
            // A TBcd field must be initialised before GetBcd or SetBcd can touch it.
            bcdValue.__Initialize__();
        }
        [ComVisible(false)]
        [CLSCompliant(false)]
        public class BcdValueFactory : TDBXWritableValue.ValueFactoryBase
        {
            public static TDBXBcdValue.BcdValueFactory Instance;
            public BcdValueFactory()
            {
                FInstanceTypeHandle = typeof(TDBXBcdValue).TypeHandle;
                FClassParent = TDBXWritableValue.ValueFactoryBase.WritableValueInstance;
            }
            static BcdValueFactory()
            {
                Instance = new TDBXBcdValue.BcdValueFactory();
                RuntimeHelpers.RunClassConstructor(typeof(TDBXBcdValue).TypeHandle);
            }
            protected internal virtual object CreateInstance(TDBXValueType ValueType)
            {
                object b = new TDBXBcdValue(ValueType);
                return b;
            }
        }
        public override unsafe void SetBcd([In] TBcd Value)
        {
            NullState = false;
            // The value is written through a pinned pointer so that cmu then acts on the stored
            // field itself.
            fixed (TBcd* p = &bcdValue)
            {
                *p = Value;
                (*p).cmu();
                HasPendingValue = true;
            }
        }
    }
}
