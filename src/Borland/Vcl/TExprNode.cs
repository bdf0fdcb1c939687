using Borland.Delphi;
using System;
using System.Reflection;
using System.Runtime.InteropServices;

namespace Borland.Vcl
{

    [TUnitName("Borland.Vcl.DBCommon")]
    public class TExprNode
    {

        /// <summary>
        /// These class-level helpers take the metaclass as Self and forward to TObjectHelper, so
        /// they work without a node instance.
        /// </summary>
        [TMethod(0x4)]
        public static string ClassName(ExprNodeMetaclass Self)
        {
            return TObjectHelper.ClassName(Self);
        }

        [TMethod(0x4)]
        public static bool ClassNameIs(ExprNodeMetaclass Self, [In] string Name)
        {
            return TObjectHelper.ClassNameIs(Self, Name);
        }

        [TMethod(0x4)]
        [return: TAliasType(typeof(ComponentClassType))]
        public static ComponentClassType ClassParent(ExprNodeMetaclass Self)
        {
            return TObjectHelper.ClassParent(Self);
        }

        [TMethod(0x4)]
        public static Type ClassInfo(ExprNodeMetaclass Self)
        {
            return TObjectHelper.ClassInfo(Self);
        }

        [TMethod(0x4)]
        public static bool InheritsFrom(ExprNodeMetaclass Self, ComponentClassType AClass)
        {
            return TObjectHelper.InheritsFrom(Self, AClass);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [TMethod(0x4)]
        public static MemberInfo MethodAddress(ExprNodeMetaclass Self, [In] string AName)
        {
            return TObjectHelper.MethodAddress(Self, AName);
        }

        [TMethod(0x4)]
        public static string MethodName(ExprNodeMetaclass Self, MemberInfo ACode)
        {
            return TObjectHelper.MethodName(Self, ACode);
        }

        public System.Object FieldAddress([In] string AName)
        {
            return TObjectHelper.FieldAddress(this, AName);
        }

        public void Dispatch(ref System.Object Message)
        {
            TObjectHelper.Dispatch(this, ref Message);
        }

        public void Free()
        {
            TObjectHelper.Free(this);
        }

        [return: TAliasType(typeof(ComponentClassType))]
        public ComponentClassType ClassType()
        {
            return TObjectHelper.ClassType(this);
        }

        static TExprNode()
        {
            /* class constructors */
            {
                // Forces the DBCommon unit's class constructor to run before any TExprNode member
                // is used, so unit-level initialization is never skipped.
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.DBCommon).TypeHandle);
            }
        }

        #region --- Borland.Vcl.DBCommon.TExprNode.ExprNodeMetaclass ----------------------------
        [System.CLSCompliant(false)]
        [System.Runtime.InteropServices.ComVisible(false)]
        public class ExprNodeMetaclass : ComponentClassType
        {

            public static ExprNodeMetaclass Instance;

            public ExprNodeMetaclass()
            {
                // Binds this metaclass to TExprNode, so the class helpers report TExprNode's name,
                // parent and type info.
                FInstanceTypeHandle = typeof(TExprNode).TypeHandle;
            }

            /// <summary>
            /// Creates the shared Instance first, then forces TExprNode's static constructor, so
            /// touching the metaclass also initializes TExprNode and the unit.
            /// </summary>
            static ExprNodeMetaclass()
            {
                Instance = new ExprNodeMetaclass();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TExprNode).TypeHandle);
            }

            /// <summary>
            /// Virtual so a metaclass for a derived node type can override it; this one always
            /// returns a plain TExprNode.
            /// </summary>
            public virtual System.Object CreateInstance()
            {
                System.Object Result = new TExprNode();
                return Result;
            }

        }
        #endregion

        public TExprNode FNext;

        public TExprNodeKind FKind;

        public bool FPartial;

        public TCANOperator FOperator;

        public System.Object FData;

        public TExprNode FLeft;

        public TExprNode FRight;

        public TFieldType FDataType;

        public int FDataSize;

        public TList FArgs;

        public TExprScopeKind FScopeKind;

    }
}
