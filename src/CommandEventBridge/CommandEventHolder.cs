/*
 * Holds a TDBXCreateCommandEvent handler in an object whose class-level queries go through a
 * companion metaclass. Every instance and static method forwards to TObjectHelper, passing either
 * the holder itself or a HolderMetaclass as the subject. Each constructor calls
 * Bootstrap.RuntimeInitializer.Initialize first. The static constructor also forces DBXCommon's
 * class constructor to run. HolderMetaclass keeps one shared Instance bound to
 * CommandEventHolder's type handle and builds new holders through CreateInstance.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Data;

namespace CommandEventBridge
{
    internal class CommandEventHolder
    {
        /// <summary>
        /// The constructor leaves this unset, so whoever creates the holder must assign it.
        /// </summary>
        internal TDBXCreateCommandEvent CreateCommandHandler;

        public void Destroy() {
            TObjectHelper.Free(this);
        }

        [return: TAliasType(typeof(ComponentClassType))]
        public ComponentClassType GetClassType() {
            return TObjectHelper.ClassType(this);
        }

        [TMethodAttribute(4)]
        public static string GetClassName(HolderMetaclass Self) {
            return TObjectHelper.ClassName(Self);
        }

        [TMethodAttribute(4)]
        public static bool IsClassNamed(HolderMetaclass Self, [In] string Name) {
            return TObjectHelper.ClassNameIs(Self, Name);
        }

        [TMethodAttribute(4)]
        [return: TAliasType(typeof(ComponentClassType))]
        public static ComponentClassType GetClassParent(HolderMetaclass Self) {
            return TObjectHelper.ClassParent(Self);
        }

        [TMethodAttribute(4)]
        public static Type GetClassInfo(HolderMetaclass Self) {
            return TObjectHelper.ClassInfo(Self);
        }

        [TMethodAttribute(4)]
        public static bool IsSubclassOf(HolderMetaclass Self, ComponentClassType AClass) {
            return TObjectHelper.InheritsFrom(Self, AClass);
        }

        [TMethodAttribute(4)]
        public static MemberInfo GetMethodAddress(HolderMetaclass Self, [In] string AName) {
            return TObjectHelper.MethodAddress(Self, AName);
        }

        [TMethodAttribute(4)]
        public static string GetMethodName(HolderMetaclass Self, MemberInfo ACode) {
            return TObjectHelper.MethodName(Self, ACode);
        }

        public object GetFieldAddress([In] string AName) {
            return TObjectHelper.FieldAddress(this, AName);
        }

        public void DispatchMessage(ref object Message) {
            TObjectHelper.Dispatch(this, ref Message);
        }

        static CommandEventHolder() {
            Bootstrap.RuntimeInitializer.Initialize();
            // Runs DBXCommon's static initialization now, so whatever it sets up exists before any
            // holder code runs.
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.Units.DBXCommon).TypeHandle);
        }

        public CommandEventHolder() {
            Bootstrap.RuntimeInitializer.Initialize();
        }

        [CLSCompliant(false)]
        [ComVisible(false)]
        public class HolderMetaclass : ComponentClassType
        {
            public static HolderMetaclass Instance;

            public HolderMetaclass() {
                Bootstrap.RuntimeInitializer.Initialize();
                // Binding the type handle makes TObjectHelper queries on this metaclass resolve to
                // CommandEventHolder.
                this.FInstanceTypeHandle = typeof(CommandEventHolder).TypeHandle;
            }

            static HolderMetaclass() {
                Bootstrap.RuntimeInitializer.Initialize();
                // Instance is assigned before the outer class constructor is forced, so it already
                // exists while holder initialization runs.
                Instance = new CommandEventHolder.HolderMetaclass();
                RuntimeHelpers.RunClassConstructor(typeof(CommandEventHolder).TypeHandle);
            }

            public virtual object CreateInstance() {
                // Goes through the public constructor, which calls the runtime initializer again.
                return new CommandEventHolder();
            }
        }
    }
}
