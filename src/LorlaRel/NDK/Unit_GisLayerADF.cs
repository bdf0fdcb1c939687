/*
 * Registers the Arc/Info binary coverage grid layer with the layer registry and supplies
 * Delphi-style class-reference plumbing for the unit class. SelfRegisterLayer is the only member
 * with logic of its own. The other instance and static members forward to TObjectHelper, and
 * LayerMetaclass creates instances through the parameterless constructor.
 */
namespace LorlaRel.NDK {
    using System;
    using System.Reflection;
    using Borland.Delphi;
    using System.Runtime.InteropServices;
    using LorlaRel.NDK.Units;

    [Borland.Delphi.TUnitName("LorlaRel.NDK.GisLayerADF")]
    public class Unit_GisLayerADF
    {
        /// <remarks>
        /// Do register element.
        /// </remarks>
        [TMethod(4)]
        public static void SelfRegisterLayer(
          LayerMetaclass Self
        )
        {
            // Adds the ADF reader to the shared registry as a local grid format with the read
            // operation, matched by the semicolon-separated extensions .adf and .nit, with
            // DRAROVEL_LayerADF.LayerADFDescriptor.Instance2 as the class reference for its
            // layers; Self is not used.
            GisRegistredLayers.RegisterLayer(
              "ADF Arc/Info Binary Coverage",     // Name
              "Parser for *.adf and *.nit files", // Description
              DRAROVEL_LayerADF.LayerADFDescriptor.Instance2, // Layer class type
              ".adf;.nit",                        // List of extensions
              DRAROVEL_RegisteredLayerType.gisRegisteredLayerTypeGrid,      // Layer type
              DRAROVEL_RegisteredFormatType.gisRegisteredFormatTypeLocal,  // Format type
              DRAROVEL_RegisteredOperations.gisRegisteredOperationTypeRead,     // Operations
              true
            );
        }

        /// <summary>
        /// Delphi TObject behaviour forwarded to TObjectHelper, with this instance or the
        /// LayerMetaclass reference as Self.
        /// </summary>
        public void Free()
        {
            TObjectHelper.Free(this);
        }

        [return: TAliasType(typeof(ComponentClassType))]
        public ComponentClassType ClassType()
        {
            return TObjectHelper.ClassType(this);
        }

        [TMethod(4)]
        public static string ClassName(LayerMetaclass Self)
        {
            return TObjectHelper.ClassName(Self);
        }

        [TMethod(4)]
        public static bool ClassNameIs(LayerMetaclass Self, [System.Runtime.InteropServices.In()] string Name)
        {
            return TObjectHelper.ClassNameIs(Self, Name);
        }

        [return: TAliasType(typeof(ComponentClassType))]
        [TMethod(4)]
        public static ComponentClassType ClassParent(LayerMetaclass Self)
        {
            return TObjectHelper.ClassParent(Self);
        }

        [TMethod(4)]
        public static Type ClassInfo(LayerMetaclass Self)
        {
            return TObjectHelper.ClassInfo(Self);
        }

        [TMethod(4)]
        public static bool InheritsFrom(LayerMetaclass Self, ComponentClassType AClass)
        {
            return TObjectHelper.InheritsFrom(Self, AClass);
        }

        [TMethod(4)]
        public static MemberInfo MethodAddress(
          LayerMetaclass Self,
          [System.Runtime.InteropServices.In()] string AName
        )
        {
            return TObjectHelper.MethodAddress(Self, AName);
        }

        [TMethod(4)]
        public static string MethodName(
          LayerMetaclass Self,
          MemberInfo ACode
        )
        {
            return TObjectHelper.MethodName(Self, ACode);
        }

        public object FieldAddress(
          [System.Runtime.InteropServices.In()] string AName
        )
        {
            return TObjectHelper.FieldAddress(this, AName);
        }

        public void Dispatch(ref object Message)
        {
            TObjectHelper.Dispatch(this, ref Message);
        }

        /// <summary>
        /// Class reference for Unit_GisLayerADF and the Self type of the static members above; it
        /// records the type handle so the Delphi runtime can identify the class.
        /// </summary>
        [ComVisible(false)]
        [CLSCompliant(false)]
        public class LayerMetaclass : Borland.Delphi.ComponentClassType
        {
            /// <summary>
            /// Shared instance of the class reference.
            /// </summary>
            public static LayerMetaclass Instance = new LayerMetaclass();

            public LayerMetaclass()
            {
                FInstanceTypeHandle = typeof(Unit_GisLayerADF).TypeHandle;
            }

            /// <summary>
            /// Creates an instance through the parameterless constructor; the unit class holds no
            /// state of its own.
            /// </summary>
            public virtual object CreateInstance()
            {
                var result = new Unit_GisLayerADF();
                return result;
            }
        }
    } // class Unit_GisLayerADF
} // namespace
