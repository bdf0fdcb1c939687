/*
 * Two more TDBXWritableValue kinds, each with a nested factory whose static constructor creates a
 * shared Instance and then forces the value class's static constructor to run. TDBXCursorValue
 * keeps no value of its own: ApplyValue delegates to the base class and IsNull answers true.
 * TDBXTimeStampValue caches a TSQLTimeStamp and refreshes it together with NullState from Row
 * whenever Row.Generation differs from Ordinal. On set it stores the struct locally and raises
 * HasPendingValue, and ApplyValue is what passes the stored struct to Row.SetTimestamp.
 */
using Borland.Delphi;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Vcl;

namespace Borland.Data
{ 

    [Borland.Delphi.TUnitName("Borland.Data.DBXCommon")]
    public class TDBXCursorValue : TDBXWritableValue
    {
        internal override void ApplyValue()
        {
            // Adds nothing to the base behavior and only delegates.
            base.ApplyValue();
        }
        public override bool IsNull()
        {
            // Always reports null. It never consults NullState or Row, so no Generation refresh
            // happens here, and setting a value cannot change the answer.
            return true;
        }
        static TDBXCursorValue()
        {
            // Makes sure DBXCommon's static initialization has run before this type is used.
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.Units.DBXCommon).TypeHandle);
        }
        protected internal TDBXCursorValue(TDBXValueType ValueType)
            : base(ValueType)
        {
        }
        [ComVisible(false)]
        [CLSCompliant(false)]
        public class CursorValueFactory : TDBXWritableValue.ValueFactoryBase
        {
            public static TDBXCursorValue.CursorValueFactory Instance;
            public CursorValueFactory()
            {
                // Records the type this factory builds and links the factory to the shared
                // writable-value parent.
                FInstanceTypeHandle = typeof(TDBXCursorValue).TypeHandle;
                FClassParent = TDBXWritableValue.ValueFactoryBase.WritableValueInstance;
            }
            static CursorValueFactory()
            {
                // Instance is created before the value class's static constructor is forced, so it
                // exists once this static constructor ends.
                Instance = new TDBXCursorValue.CursorValueFactory();
                RuntimeHelpers.RunClassConstructor(typeof(TDBXCursorValue).TypeHandle);
            }
            protected internal virtual object CreateInstance(TDBXValueType ValueType)
            {
                // Every call returns a new cursor value for the given value type.
                object b = new TDBXCursorValue(ValueType);
                return b;
            }
        }
    }

    [Borland.Delphi.TUnitName("Borland.Data.DBXCommon")]
    public class TDBXTimeStampValue : TDBXWritableValue
    {
        internal TSQLTimeStamp timeStampValue;
        internal override void ApplyValue()
        {
            // The struct goes by ref to the driver and assumes Row is non-null.
            Row.SetTimestamp(this, ref timeStampValue);
        }
        public override bool IsNull()
        {
            // One GetTimeStamp call refreshes both timeStampValue and NullState, so IsNull and
            // GetTimeStamp agree for the same row.
            if (Row != null && Ordinal != Row.Generation)
            {
                Row.GetTimeStamp(this, ref timeStampValue, ref NullState);
                Ordinal = Row.Generation;
            }
            return (uint)(int)NullState != 0;
        }
        /// <summary>
        /// The returned struct does not tell whether the column is null. IsNull reports that from
        /// the same refreshed state.
        /// </summary>
        public override TSQLTimeStamp GetTimeStamp()
        {
            if (Row != null && Ordinal != Row.Generation)
            {
                Row.GetTimeStamp(this, ref timeStampValue, ref NullState);
                Ordinal = Row.Generation;
            }
            return timeStampValue;
        }
        public override void SetTimeStamp([In] TSQLTimeStamp Value)
        {
            // Marks the value non-null before storing it. HasPendingValue is raised last, after the struct is
            // in place.
            NullState = false;
            timeStampValue = Value;
            HasPendingValue = true;
        }
        static TDBXTimeStampValue()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.Units.DBXCommon).TypeHandle);
        }
        protected internal TDBXTimeStampValue(TDBXValueType ValueType)
            : base(ValueType)
        {
        }
        [ComVisible(false)]
        [CLSCompliant(false)]
        public class TimeStampValueFactory : TDBXWritableValue.ValueFactoryBase
        {
            public static TDBXTimeStampValue.TimeStampValueFactory Instance;
            public TimeStampValueFactory()
            {
                FInstanceTypeHandle = typeof(TDBXTimeStampValue).TypeHandle;
                FClassParent = TDBXWritableValue.ValueFactoryBase.WritableValueInstance;
            }
            static TimeStampValueFactory()
            {
                // Same order as the cursor factory: Instance first, then the value class's static
                // constructor.
                Instance = new TDBXTimeStampValue.TimeStampValueFactory();
                RuntimeHelpers.RunClassConstructor(typeof(TDBXTimeStampValue).TypeHandle);
            }
            protected internal virtual object CreateInstance(TDBXValueType ValueType)
            {
                object b = new TDBXTimeStampValue(ValueType);
                return b;
            }
        }
    }
}
