using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.ComponentModel;
using Borland.Delphi;
namespace Borland.Data
{
    /// <summary>
    /// Result of parsing a metadata command: a command token and its parameter array, both fixed at
    /// construction.
    /// </summary>
    [Borland.Delphi.TUnitName("Borland.Data.DBXMetaDataReader")]
    public class TDBXMetaDataCommandParseResult
    {
        // Constructor

        [MethodImpl(MethodImplOptions.NoInlining)]
        public TDBXMetaDataCommandParseResult(int CommandToken, [In] string[] Parameters)
        {
            // The array reference is stored as given, not copied and not checked, so later changes
            // by the caller show through Parameters, and a null array comes back as null.
            this.commandTokenValue = CommandToken;
            this.parameterList = Parameters;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual int GetCommandToken()
        {
            return this.commandTokenValue;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual string[] GetParameters()
        {
            return this.parameterList;
        }

        [Browsable(false)]
        public int CommandToken
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Reads through the virtual getter, so a subclass that overrides GetCommandToken
                // also changes what this property returns.
                return this.GetCommandToken();
            }
        }

        [Browsable(false)]
        public string[] Parameters
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Same as CommandToken: an override of GetParameters decides what this property
                // returns.
                return this.GetParameters();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Free()
        {
            TObjectHelper.Free(this);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [return: TAliasType(typeof(Borland.Delphi.ComponentClassType))]
        public Borland.Delphi.ComponentClassType ClassType()
        {
            return TObjectHelper.ClassType(this);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [TMethodAttribute(4)]
        public static string ClassName(ParseResultMetaclass Self)
        {
            return TObjectHelper.ClassName(Self);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [TMethodAttribute(4)]
        public static bool ClassNameIs(ParseResultMetaclass Self, [In] string Name)
        {
            return TObjectHelper.ClassNameIs(Self, Name);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [TMethodAttribute(4)]
        [return: TAliasType(typeof(Borland.Delphi.ComponentClassType))]
        public static Borland.Delphi.ComponentClassType ClassParent(ParseResultMetaclass Self)
        {
            return TObjectHelper.ClassParent(Self);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [TMethodAttribute(4)]
        public static Type ClassInfo(ParseResultMetaclass Self)
        {
            return TObjectHelper.ClassInfo(Self);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [TMethodAttribute(4)]
        public static bool InheritsFrom(ParseResultMetaclass Self, Borland.Delphi.ComponentClassType AClass)
        {
            return TObjectHelper.InheritsFrom(Self, AClass);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [TMethodAttribute(4)]
        public static MemberInfo MethodAddress(ParseResultMetaclass Self, [In] string AName)
        {
            return TObjectHelper.MethodAddress(Self, AName);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [TMethodAttribute(4)]
        public static string MethodName(ParseResultMetaclass Self, MemberInfo ACode)
        {
            return TObjectHelper.MethodName(Self, ACode);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public object FieldAddress([In] string AName)
        {
            return TObjectHelper.FieldAddress(this, AName);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Dispatch(ref object Message)
        {
            TObjectHelper.Dispatch(this, ref Message);
        }

        internal int commandTokenValue;
        internal string[] parameterList;
        /// <summary>
        /// Class object for TDBXMetaDataCommandParseResult; the static class helpers take it as
        /// Self, and CreateResult builds new results through it.
        /// </summary>
        [CLSCompliant(false), ComVisible(false)]
        public class ParseResultMetaclass : global::Borland.Delphi.ComponentClassType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            public ParseResultMetaclass()
            {
                // Binds this metaclass to TDBXMetaDataCommandParseResult, so the class helpers
                // that take it as Self answer for that type.
                base.FInstanceTypeHandle = typeof(Borland.Data.TDBXMetaDataCommandParseResult).TypeHandle;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            static ParseResultMetaclass()
            {
                Borland.Data.TDBXMetaDataCommandParseResult.ParseResultMetaclass.SharedInstance = new Borland.Data.TDBXMetaDataCommandParseResult.ParseResultMetaclass();
                // SharedInstance is assigned before this runs, so code reached from the outer
                // class's static initialisation already finds a non-null SharedInstance.
                RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.TDBXMetaDataCommandParseResult).TypeHandle);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public virtual object CreateResult(int CommandToken, [In] string[] Parameters)
            {
                object result = new Borland.Data.TDBXMetaDataCommandParseResult(CommandToken, Parameters);
                return result;
            }

            public static Borland.Data.TDBXMetaDataCommandParseResult.ParseResultMetaclass SharedInstance;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static TDBXMetaDataCommandParseResult()
        {
            // Forces the DBXMetaDataReader unit's static initialisation to run before this class
            // is first used.
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.Units.DBXMetaDataReader).TypeHandle);
        }
    }
}
