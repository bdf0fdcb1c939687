namespace LorlaRel.NDK
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using Borland.Delphi;
    using LorlaRel.NDK.Units;

    #region Unit_GisLayerSqlOgisAdo

    /// <summary>
    /// Common GisLayerSqlOgisAdo unit.
    /// </summary>
    [TUnitName("LorlaRel.NDK.GisLayerSqlOgisAdo")]
    public class Unit_GisLayerSqlOgisAdo
    {
        #region SqlOgisAdoClassType

        /// <summary>
        /// Class type of the GisLayerSqlOgisAdo unit.
        /// </summary>
        [ComVisible(false)]
        [CLSCompliantAttribute(false)]
        public class SqlOgisAdoClassType
           : ComponentClassType
        {
            public static SqlOgisAdoClassType Instance;

            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            public SqlOgisAdoClassType()
            {
                FInstanceTypeHandle = typeof(Unit_GisLayerSqlOgisAdo).TypeHandle;
            }

            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            static SqlOgisAdoClassType(
                )
            {
                // Instance is created before the unit's class constructor runs, so registration
                // code started from there can already use it.
                Instance = new SqlOgisAdoClassType();
                
                RuntimeHelpers.RunClassConstructor(typeof(Unit_GisLayerSqlOgisAdo).TypeHandle);
            }

            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            public virtual Object CreateInstance(
            )
            {
                // Unlike the abstract layer class type, this class type does create an object of
                // the unit class.
                return new Unit_GisLayerSqlOgisAdo();
            }
        }
        #endregion

        /// <summary>
        /// Registers the layer in layers engine.
        /// </summary>
        /// <param name="Self">
        /// - "Self" // class instance, injected by Delphi compiler
        /// </param>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        [TMethodAttribute(4u)]
        public static void SelfRegisterLayer(
            SqlOgisAdoClassType Self
        )
        {
            // Makes the OpenGIS ADO layer available under the ".SQL" extension as a file format
            // that supports import, export and conversion.
            LorlaRel.NDK.Units.GisRegistredLayers.RegisterLayer(
                "SQL - OGIS - ADO",
                "SQL OpenGIS providers (requires ADO enabled database)",
                DRAROVEL_LayerSqlOgisAdo.ClassInfo2.Instance407,
                ".SQL",
                DRAROVEL_RegisteredLayerType.gisRegisteredLayerTypeVector,
                DRAROVEL_RegisteredFormatType.gisRegisteredFormatTypeServer,
                DRAROVEL_RegisteredOperations.gisRegisteredOperationTypeRead | DRAROVEL_RegisteredOperations.gisRegisteredOperationTypeWrite | DRAROVEL_RegisteredOperations.gisRegisteredOperationTypeCreate,
                true
            );
        }

        /// <summary>
        /// Free the instance.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public void Free(
        )
        {
            // Goes through TObjectHelper so the object is released the same way as other
            // Delphi-style objects.
            TObjectHelper.Free(this);
        }

        /// <summary>
        /// Class type.
        /// </summary>
        /// <returns>
        /// Type.
        /// </returns>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        [return: TAliasType(typeof(ComponentClassType))]
        public ComponentClassType ClassType(
        )
        {
            return TObjectHelper.ClassType(this);
        }

        /// <summary>
        /// Class name.
        /// </summary>
        /// <param name="Self">
        /// - "Self" // class instance, injected by Delphi compiler
        /// </param>
        /// <returns>
        /// Class name string.
        /// </returns>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        [TMethodAttribute(4u)]
        public static String ClassName(
            SqlOgisAdoClassType Self
        )
        {
            // Like the other static members taking Self, this forwards to TObjectHelper with the
            // class type object standing in for the Delphi class reference.
            return TObjectHelper.ClassName(
                       Self
                     );
        }

        /// <summary>
        /// Class equality test.
        /// </summary>
        /// <param name="Self">
        /// - "Self" // class instance, injected by Delphi compiler
        /// </param>
        /// <param name="Name">
        /// class name to compare
        /// </param>
        /// <returns>
        /// True if classe of object is Name.
        /// </returns>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        [TMethodAttribute(4u)]
        public static Boolean ClassNameIs(
            SqlOgisAdoClassType Self,
           [In] String Name
        )
        {
            return TObjectHelper.ClassNameIs(
                       Self,
                      Name
                     );
        }

        /// <summary>
        /// Class parent.
        /// </summary>
        /// <param name="Self">
        /// - "Self" // class instance, injected by Delphi compiler
        /// </param>
        /// <returns>
        /// Parent type.
        /// </returns>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        [TMethodAttribute(4u)]
        [return: TAliasType(typeof(ComponentClassType))]
        public static ComponentClassType ClassParent(
            SqlOgisAdoClassType Self
        )
        {
            return TObjectHelper.ClassParent(
                       Self
                     );
        }

        /// <summary>
        /// Class info.
        /// </summary>
        /// <param name="Self">
        /// - "Self" // class instance, injected by Delphi compiler
        /// </param>
        /// <returns>
        /// Type.
        /// </returns>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        [TMethodAttribute(4u)]
        public static Type ClassInfo(
            SqlOgisAdoClassType Self
        )
        {
            return TObjectHelper.ClassInfo(
                       Self
                     );
        }

        /// <summary>
        /// Class inherits.
        /// </summary>
        /// <param name="Self">
        /// - "Self" // class instance, injected by Delphi compiler
        /// </param>
        /// <param name="AClass">
        /// compared type
        /// </param>
        /// <returns>
        /// True if class contains provided class pointer type.
        /// </returns>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        [TMethodAttribute(4u)]
        public static Boolean InheritsFrom(
            SqlOgisAdoClassType Self,
           ComponentClassType AClass
         )
        {
            return TObjectHelper.InheritsFrom(
                       Self,
                      AClass
                     );
        }

        /// <summary>
        /// Type method address.
        /// </summary>
        /// <param name="Self">
        /// - "Self" // class instance, injected by Delphi compiler
        /// </param>
        /// <param name="AName">
        /// name of method
        /// </param>
        /// <returns>
        /// MemberInfo stub for Delphi compatibility. Use reflection
        /// via invoke or ClassInfo whenever needed.
        /// </returns>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        [TMethodAttribute(4u)]
        public static System.Reflection.MemberInfo MethodAddress(
            SqlOgisAdoClassType Self,
           [In] String AName
        )
        {
            return TObjectHelper.MethodAddress(
                       Self,
                       AName
                     );
        }

        /// <summary>
        /// Type method address.
        /// </summary>
        /// <param name="Self">
        /// - "Self" // class instance, injected by Delphi compiler
        /// </param>
        /// <param name="ACode">
        /// method address; either MemberInfo or nil
        /// </param>
        /// <returns>
        /// Modthod name.
        /// </returns>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        [TMethodAttribute(4u)]
        public static String MethodName(
            SqlOgisAdoClassType Self,
           System.Reflection.MemberInfo ACode
        )
        {
            return TObjectHelper.MethodName(
                       Self,
                       ACode
                     );
        }

        /// <summary>
        /// Field address - unsupported.
        /// </summary>
        /// <param name="AName">
        /// function parameter
        /// </param>
        /// <returns>
        /// Nothing.
        /// </returns>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public Object FieldAddress(
            [In] String AName
        )
        {
            // Field lookup by name is not supported, as the summary above states.
            return TObjectHelper.FieldAddress(this, AName);
        }

        /// <summary>
        /// Dispatch message based on message identifier
        /// </summary>
        /// <param name="Message">
        /// function parameter
        /// </param>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public void Dispatch(
          ref Object Message
        )
        {
            // Message is passed by reference, so a handler may replace it.
            TObjectHelper.Dispatch(this, ref Message);
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        static Unit_GisLayerSqlOgisAdo(
        )
        {
            // Runs the unit's class constructor the first time this type is touched, so the unit's
            // own setup is done before any member here is used.
            RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisLayerSqlOgisAdo).TypeHandle);
        }
    }//Unit_GisLayerSqlOgisAdo

    #endregion

}//namespace
