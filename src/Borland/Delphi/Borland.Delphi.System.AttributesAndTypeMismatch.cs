using System;
using System.Runtime.CompilerServices;

namespace Borland.Delphi
{
    [TUnitName("Borland.Delphi.System")]
    [System.AttributeUsage(System.AttributeTargets.Assembly, AllowMultiple = true)]
    public class TUnitMapAttribute : System.Attribute
    {
        internal String unitName;
        internal String symbolList;

        /// <summary>
        /// Both values are stored as given, with no null or empty checks.
        /// </summary>
        public TUnitMapAttribute(String UnitName, String ASymbolList)
        {
            unitName = UnitName;
            symbolList = ASymbolList;
        }
        
        [System.ComponentModel.Browsable(false)]
        public String UnitName
        {
            get { return unitName; }
        }
        [System.ComponentModel.Browsable(false)]
        public String SymbolList
        {
            get { return symbolList; }
        }

        [System.Runtime.InteropServices.ComVisible(false)]
        [System.CLSCompliant(false)]
        public class UnitMapAttributeFactory : ComponentClassType
        {
            public static UnitMapAttributeFactory Instance = new UnitMapAttributeFactory();
            public UnitMapAttributeFactory()
            {
                // The handle ties this factory to the type it builds, so runtime code working from
                // the handle reaches TUnitMapAttribute.
                this.FInstanceTypeHandle = typeof(TUnitMapAttribute).TypeHandle;
            }

            /// <summary>
            /// Forcing TUnitMapAttribute's static constructor here means the unit it depends on is
            /// set up before the factory hands out any instance.
            /// </summary>
            static UnitMapAttributeFactory()
            {
                RuntimeHelpers.RunClassConstructor(typeof(TUnitMapAttribute).TypeHandle);
            }

            public virtual object Create(String UnitName, String ASymbolList) 
            {
                return new TUnitMapAttribute(UnitName, ASymbolList);
            }
        }

        static TUnitMapAttribute()
        {
            // Running the System unit's class constructor first means the unit's own
            // initialization is done before this attribute type is used.
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
        }
    }

    [TUnitName("Borland.Delphi.System")]
    public class EMethodTypeMismatchError : EMethodError
    {

        public EMethodTypeMismatchError()
        {
        }

        public EMethodTypeMismatchError(string message)
            : base(message)
        {
        }

        public EMethodTypeMismatchError(string message, Exception innerException)
            : base(message, innerException)
        {
        }
        
        [System.Runtime.InteropServices.ComVisible(false)]
        [System.CLSCompliant(false)]
        public class TypeMismatchErrorFactory : EMethodError.EMethodErrorClass
        {
            public static TypeMismatchErrorFactory Instance = new TypeMismatchErrorFactory();
            public TypeMismatchErrorFactory()
            {
                this.FInstanceTypeHandle = typeof(EMethodTypeMismatchError).TypeHandle;
                // The parent factory is recorded alongside the instance type, so the class chain
                // matches the EMethodError hierarchy.
                this.FClassParent = EMethodError.EMethodErrorClass.ErrorInstance;
            }
            /// <summary>
            /// The exception's static constructor runs first, which in turn runs the System unit's
            /// initialization.
            /// </summary>
            static TypeMismatchErrorFactory()
            {
                RuntimeHelpers.RunClassConstructor(typeof(EMethodTypeMismatchError).TypeHandle);
            }
            /// <summary>
            /// Each overload mirrors one constructor of the exception, so callers going through the
            /// factory get the same three forms.
            /// </summary>
            public virtual object Create() 
            {
                return new EMethodTypeMismatchError();
            }
            public virtual object Create(String message) 
            {
                return new EMethodTypeMismatchError(message); 
            }
            public virtual object Create(String message, Exception innerException) 
            {
                return new EMethodTypeMismatchError(message, innerException );
            }
        }

        static EMethodTypeMismatchError()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
        }
    }

	[TUnitName("Borland.Delphi.System")]
	[System.AttributeUsage(System.AttributeTargets.Class)]
	public class TClassRefAttribute : System.Attribute
	{
        private Type instanceType;

        /// <summary>
        /// The type is stored as given, and null is not rejected.
        /// </summary>
        public TClassRefAttribute(System.Type AInstanceType)
        {
            instanceType = AInstanceType;
        }

        [System.ComponentModel.Browsable(false)]
        public System.Type InstanceType
        {
            get { return instanceType; }
        }

		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public class ClassRefAttributeFactory : ComponentClassType
        {
            /// <summary>
            /// A single shared factory, created when the factory class is first touched.
            /// </summary>
            public static ClassRefAttributeFactory Instance = new ClassRefAttributeFactory();
            public ClassRefAttributeFactory()
            {
                this.FInstanceTypeHandle = typeof(TClassRefAttribute).TypeHandle;
            }
            static ClassRefAttributeFactory()
            {
                RuntimeHelpers.RunClassConstructor(typeof(TClassRefAttribute).TypeHandle);
            }
            public virtual object Create(System.Type AInstanceType) 
            {
                return new TClassRefAttribute(AInstanceType);
            }
        }

        /// <summary>
        /// Same as the other types in this unit: the System unit is initialized before this type is
        /// first used.
        /// </summary>
        static TClassRefAttribute()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
        }
    }
}
