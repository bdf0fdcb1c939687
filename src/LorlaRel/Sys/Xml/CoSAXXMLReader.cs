namespace LorlaRel.Sys.Xml
{
    #region Unit GisSaxReader

    using System;
    using System.Windows.Forms;
    using System.Xml;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using Borland.Delphi;
    using System.Reflection;
    using System.Xml.Schema;

    /// <summary>
    ///  Creates SAX XML reader COM objects.
    /// </summary>
    [TUnitName("LorlaRel.Sys.Xml.Int")]
    public class CoSAXXMLReader : Object
    {
        /// <summary>
        /// Static class method taking the metaclass as Self, and each call creates a new COM reader
        /// on the local machine.
        /// </summary>
        [TMethod(0x4)]
        public static IVBSAXXMLReader _Create(CoSAXXMLReader.SaxXmlReaderFactoryMetaclass Self)
        {
            // The class id comes from a resource string and is parsed with new Guid. When that,
            // the activation or the cast fails, the reader comes from the stand-in instead.
            IVBSAXXMLReader result;
            try
            {
                result = (IVBSAXXMLReader)Borland.Vcl.Units.ComObj.CreateComObject(new Guid(Strings.ResourceStrings.ResolveString(323818)));
            }
            catch (Exception)
            {
                // Where COM can't make one (Mono has no COM), the managed stand-in reads instead.
                result = new msxml.SAXXMLReader();
            }
            return result;
        }

        [TMethod(0x4)]
        public static IVBSAXXMLReader CreateRemote(CoSAXXMLReader.SaxXmlReaderFactoryMetaclass Self, [In] string MachineName)
        {
            // Creates the object on the named machine, with a class id from a different resource
            // entry than _Create. The same GUID parsing and cast rules apply.
            return (IVBSAXXMLReader)Borland.Vcl.Units.ComObj.CreateRemoteComObject(MachineName, new Guid(Strings.ResourceStrings.ResolveString(323898)));
        }


        /// <summary>
        ///  Free the instance.
        /// </summary>
        public void Free()
        {
            TObjectHelper.Free(this);
        }

        /// <summary>
        ///  Wrapper for <see cref="System.Object.GetType" />
        /// </summary>
        [return: TAliasType(typeof(ComponentClassType))]
        public ComponentClassType ClassType()
        {
            return TObjectHelper.ClassType(this);
        }

        /// <summary>
        ///  Wrapper for <see cref="System.Type.Name" />
        /// </summary>
        [TMethod(0x4)]
        public static string ClassName(CoSAXXMLReader.SaxXmlReaderFactoryMetaclass Self)
        {
            return TObjectHelper.ClassName(Self);
        }

        /// <summary>
        ///  Checks if object is of given ClassName.
        /// </summary>
        [TMethod(0x4)]
        public static bool ClassNameIs(CoSAXXMLReader.SaxXmlReaderFactoryMetaclass Self, [In] string Name)
        {
            return TObjectHelper.ClassNameIs(Self, Name);
        }

        /// <summary>
        ///  Returns the parent class.
        /// </summary>
        [TMethod(0x4)]
        [return: TAliasType(typeof(ComponentClassType))]
        public static ComponentClassType ClassParent(CoSAXXMLReader.SaxXmlReaderFactoryMetaclass Self)
        {
            return TObjectHelper.ClassParent(Self);
        }

        /// <summary>
        ///  Pascal ClassInfo Method.
        /// </summary>
        [TMethod(0x4)]
        public static Type ClassInfo(CoSAXXMLReader.SaxXmlReaderFactoryMetaclass Self)
        {
            return TObjectHelper.ClassInfo(Self);
        }

        /// <summary>
        ///  Returns true if class inherits from given class.
        /// </summary>
        [TMethod(0x4)]
        public static bool InheritsFrom(CoSAXXMLReader.SaxXmlReaderFactoryMetaclass Self, ComponentClassType AClass)
        {
            return TObjectHelper.InheritsFrom(Self, AClass);
        }

        /// <summary>
        ///  Pascal MethodAddress Method.
        /// </summary>
        [TMethod(0x4)]
        public static MemberInfo MethodAddress(CoSAXXMLReader.SaxXmlReaderFactoryMetaclass Self, [In] string AName)
        {
            return TObjectHelper.MethodAddress(Self, AName);
        }

        /// <summary>
        ///  Pascal MethodName Method.
        /// </summary>
        [TMethod(0x4)]
        public static string MethodName(CoSAXXMLReader.SaxXmlReaderFactoryMetaclass Self, MemberInfo ACode)
        {
            return TObjectHelper.MethodName(Self, ACode);
        }

        /// <summary>
        ///  Pascal FieldAddress Method.
        /// </summary>
        public object FieldAddress([In] string AName)
        {
            return TObjectHelper.FieldAddress(this, AName);
        }

        /// <summary>
        ///  Pascal Dispatch Method.
        /// </summary>
        public void Dispatch(ref object Message)
        {
            TObjectHelper.Dispatch(this, ref Message);
        }

        /// <summary>
        ///  Create a class with replaced constructor.
        /// </summary>
        [ComVisible(false)]
        [CLSCompliant(false)]
        public class SaxXmlReaderFactoryMetaclass : ComponentClassType
        {
            public static CoSAXXMLReader.SaxXmlReaderFactoryMetaclass Instance;

            public virtual object CreateInstance()
            {
                // This builds only the factory object, not a COM reader, since readers come from
                // _Create or CreateRemote.
                object result = new CoSAXXMLReader();
                return result;
            }

            static SaxXmlReaderFactoryMetaclass()
            {
                // Instance is assigned before the factory's class constructor runs, so code it
                // triggers already finds it set.
                CoSAXXMLReader.SaxXmlReaderFactoryMetaclass.Instance = new CoSAXXMLReader.SaxXmlReaderFactoryMetaclass();
                RuntimeHelpers.RunClassConstructor(typeof(CoSAXXMLReader).TypeHandle);
            }

            public SaxXmlReaderFactoryMetaclass()
                : base()
            {
                // Records which type this metaclass stands for, so the helper calls made with it
                // as Self resolve to CoSAXXMLReader.
                FInstanceTypeHandle = typeof(CoSAXXMLReader).TypeHandle;
            }
        }
        /// <summary>
        /// Forces the XmlConstants unit's initialization to run before the factory is used.
        /// </summary>
        static CoSAXXMLReader()
        {
            RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.Sys.Xml.Units.XmlConstants).TypeHandle);
        }

        public CoSAXXMLReader()
            : base()
        {
        }
    }


    #endregion
}
