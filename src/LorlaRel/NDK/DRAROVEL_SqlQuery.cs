/*
 * Wraps a where-clause evaluator so that a query text can be prepared once and then evaluated per
 * shape and cursor through caller-supplied field and bind callbacks. Prepare stores the text and
 * passes it to the evaluator. Parse, ParseAsBoolean and ParseAsFloat call Evaluate on that same
 * evaluator instance. Parse and Prepare turn evaluator failures into an EGIS_Exception carrying
 * the query text, while the typed variants fall back to a caller default instead. The nested
 * SqlQueryClass is a class reference that creates instances, and the remaining static and instance
 * helpers forward to TObjectHelper.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;

using LorlaRel.NDK.Units;

namespace LorlaRel.NDK {
    [TUnitName("LorlaRel.NDK.GisSqlQuery")]
    public class DRAROVEL_SqlQuery : IDisposable {
        [ComVisible(false)]
        [CLSCompliant(false)]
        public class SqlQueryClass : ComponentClassType {
            public static DRAROVEL_SqlQuery.SqlQueryClass Default;
            [MethodImpl(MethodImplOptions.NoInlining)]
            public SqlQueryClass() {
                this.FInstanceTypeHandle = typeof(DRAROVEL_SqlQuery).TypeHandle;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            static SqlQueryClass() {
                DRAROVEL_SqlQuery.SqlQueryClass.Default = new DRAROVEL_SqlQuery.SqlQueryClass();
                // Building Default first and then running the outer type's static constructor also
                // triggers the GisSqlQuery unit's class constructor before any instance is made.
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DRAROVEL_SqlQuery).TypeHandle);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public virtual object CreateInstance() {
                // Each created instance gets its own new evaluator from the public constructor.
                object Result = (new DRAROVEL_SqlQuery());
                return Result;
            }
        }
        /// <summary>
        /// Held as object, but every use casts it to WhereClauseEvaluator, so storing any other
        /// type would make those casts throw InvalidCastException.
        /// </summary>
        internal object engine;
        /// <summary>
        /// Stays null until the first Prepare; Query and the error messages report this value.
        /// </summary>
        internal string queryText;
        /// <summary>
        /// Set after the evaluator is freed so that a second Dispose call does nothing instead of
        /// freeing it again.
        /// </summary>
        protected internal bool Disposed_;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DRAROVEL_SqlQuery() {
            this.engine = (new SqlQueryEvaluator.WhereClauseEvaluator());
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void Dispose() {
            if (!(this.Disposed_)) {
                TObjectHelper.Free(this.engine);
                this.Disposed_ = (true);
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int Prepare([In()] string _query) {
            // The field is only reassigned when CompareStrings reports a difference; either way
            // the evaluator receives the stored text, which then equals _query.
            if (Borland.Delphi.Units.System.CompareStrings(this.queryText, _query) != 0) {
                this.queryText = _query;
            }
            try {
                // Returns the evaluator's integer result unchanged.
                return (((SqlQueryEvaluator.WhereClauseEvaluator)(this.engine)).Prepare(this.queryText));
            } catch (Exception e) {
                object ex = e;
                // The caught exception is recorded in the runtime's ExceptionObject, but it is not
                // passed to the new EGIS_Exception, which gets only the resource message, the
                // query text and 0.
                Borland.Delphi.Units.System.ExceptionObject = ex;
                throw new EGIS_Exception(GisResource.GIS_RS_ERR_SQLQUERY, this.queryText, 0);
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void RePrepare() {
            ((SqlQueryEvaluator.WhereClauseEvaluator)(this.engine)).ResetFieldIndices();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        [return: Variant()]
        public object Parse(DRAROVEL_SqlQueryFieldFun _field_fun, DRAROVEL_SqlQueryBindFun _bind_fun, DRAROVEL_SqlQueryFieldBindFun _field_bind_fun, object _shape, [In()] int _cursor) {
            try {
                // Returns the raw variant, so a null result reaches the caller as is, unlike the
                // typed variants below.
                return (((SqlQueryEvaluator.WhereClauseEvaluator)(this.engine)).Evaluate(_field_fun, _bind_fun, _field_bind_fun, _shape, _cursor));
            } catch (Exception e) {
                object ex = e;
                Borland.Delphi.Units.System.ExceptionObject = ex;
                throw new EGIS_Exception(GisResource.GIS_RS_ERR_SQLQUERY, this.queryText, 0);
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ParseAsBoolean(DRAROVEL_SqlQueryFieldFun _field_fun, DRAROVEL_SqlQueryBindFun _bind_fun, DRAROVEL_SqlQueryFieldBindFun _field_bind_fun, object _shape, [In()] bool _default, [In()] int _cursor) {
            object v = null;
            bool Result = false;
            try {
                v = (((SqlQueryEvaluator.WhereClauseEvaluator)(this.engine)).Evaluate(_field_fun, _bind_fun, _field_bind_fun, _shape, _cursor));
                // A null evaluation maps to the default: ParseAsBoolean with _default true and a
                // null result returns true without calling VarToBoolean.
                if (Variants.VarIsNull((v))) {
                    Result = (_default);
                } else {
                    Result = (GisDefs.VarToBoolean(v));
                }
            } catch (Exception e) {
                object ex = e;
                Borland.Delphi.Units.System.ExceptionObject = ex;
                Result = (_default);
                // Cleared again because the exception is handled here rather than rethrown.
                Borland.Delphi.Units.System.ExceptionObject = null;
            }
            return Result;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public double ParseAsFloat(DRAROVEL_SqlQueryFieldFun _field_fun, DRAROVEL_SqlQueryBindFun _bind_fun, DRAROVEL_SqlQueryFieldBindFun _field_bind_fun, object _shape, [In()] double _default, [In()] int _cursor) {
            object v = null;
            double Result = 0;
            try {
                v = (((SqlQueryEvaluator.WhereClauseEvaluator)(this.engine)).Evaluate(_field_fun, _bind_fun, _field_bind_fun, _shape, _cursor));
                // Same null rule as ParseAsBoolean: e.g. _default 0.5 and a null result gives 0.5.
                if (Variants.VarIsNull((v))) {
                    Result = (double)(_default);
                } else {
                    Result = (double)(GisDefs.VarToDouble(v));
                }
            } catch (Exception e) {
                object ex = e;
                Borland.Delphi.Units.System.ExceptionObject = ex;
                Result = (double)(_default);
                Borland.Delphi.Units.System.ExceptionObject = null;
            }
            return Result;
        }
        [Browsable(false)]
        public string Query {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                string Result = null;
                Result = (this.queryText);
                return Result;
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Free() {
            // Delegates release of this instance to TObjectHelper.
            TObjectHelper.Free(this);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        [return: TAliasType(typeof(ComponentClassType))]
        public ComponentClassType ClassType() {
            return TObjectHelper.ClassType(this);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        [TMethodAttribute(4)]
        public static string ClassName(DRAROVEL_SqlQuery.SqlQueryClass Self) {
            return TObjectHelper.ClassName(Self);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        [TMethodAttribute(4)]
        public static bool ClassNameIs(DRAROVEL_SqlQuery.SqlQueryClass Self, [In()] string Name) {
            return TObjectHelper.ClassNameIs(Self, Name);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        [TMethodAttribute(4)]
        [return: TAliasType(typeof(ComponentClassType))]
        public static ComponentClassType ClassParent(DRAROVEL_SqlQuery.SqlQueryClass Self) {
            return TObjectHelper.ClassParent(Self);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        [TMethodAttribute(4)]
        public static Type ClassInfo(DRAROVEL_SqlQuery.SqlQueryClass Self) {
            return TObjectHelper.ClassInfo(Self);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        [TMethodAttribute(4)]
        public static bool InheritsFrom(DRAROVEL_SqlQuery.SqlQueryClass Self, ComponentClassType AClass) {
            return TObjectHelper.InheritsFrom(Self, AClass);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        [TMethodAttribute(4)]
        public static MemberInfo MethodAddress(DRAROVEL_SqlQuery.SqlQueryClass Self, [In()] string AName) {
            return TObjectHelper.MethodAddress(Self, AName);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        [TMethodAttribute(4)]
        public static string MethodName(DRAROVEL_SqlQuery.SqlQueryClass Self, MemberInfo ACode) {
            return TObjectHelper.MethodName(Self, ACode);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public object FieldAddress([In()] string AName) {
            return TObjectHelper.FieldAddress(this, AName);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Dispatch(ref object Message) {
            // Message is passed by reference, so the handler reached through TObjectHelper can
            // replace it.
            TObjectHelper.Dispatch(this, ref Message);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        static DRAROVEL_SqlQuery() {
            // Forces the GisSqlQuery unit's class constructor to run before this type is first
            // used.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisSqlQuery).TypeHandle);
        }
    }
}
