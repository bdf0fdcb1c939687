/*
 * Defines two runtime classes, each paired with a nested class-reference type. The class-reference
 * type records which runtime type it builds, keeps one shared Prototype instance, and builds new
 * objects through its virtual Create overloads. EStringListError is an exception type whose static
 * forwarders send the class reference and arguments to ExceptionHelper and TObjectHelper.
 * TStringsEnumerator is a forward-only cursor over a TStrings list that starts before the first
 * item and moves one step per MoveNext. Each static constructor first forces another type's class
 * constructor to run, so that unit-level setup has happened before the type is used.
 */
namespace Borland.Vcl
{
    /// <summary>
    /// The TSysCharSet type is a special type modifier applied to a set type whose bounds fall within
    /// the range 0 .. 255.
    /// </summary>
    public class TSysCharSet : Borland.Delphi.TUniqueTypeModifier
    {
        /// <summary>
        /// The parameterless constructor adds nothing to the base type modifier; the class only
        /// serves as a marker.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public TSysCharSet() : base()
        {
        }
    }

    /// <summary>
    /// Use this type to indicate string list exceptions.
    /// </summary>
    [Borland.Delphi.TUnitName("Borland.Vcl.Classes")]
    public class EStringListError : System.Exception
    {
        /// <summary>
        /// Class reference type for the EStringListError class
        /// </summary>
        [System.CLSCompliant(false)]
        [System.Runtime.InteropServices.ComVisible(false)]
        public class EStringListErrorClass : Borland.Delphi.ComponentClassType
        {
            #region Field(s) corresponding to the Delphi implementation's class vars

            /// <summary>
            /// Shared instance of this class-reference type, created once in the static constructor
            /// below; callers can use it to reach EStringListError without creating their own class
            /// reference.
            /// </summary>
            public static EStringListErrorClass Prototype;

            #endregion

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public EStringListErrorClass() : base()
            {
                // Records the runtime type this class reference stands for; the inherited helpers
                // read this handle when they create or inspect instances.
                FInstanceTypeHandle = typeof(EStringListError).TypeHandle;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            static EStringListErrorClass()
            {
                // Creates the Prototype first, then forces EStringListError's own static
                // constructor to run, so that the Classes unit initializer has also run by the
                // time the class reference is ready.
                Prototype = new EStringListErrorClass();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(EStringListError).TypeHandle);
            }

            /// <summary>
            /// Virtual factory with no arguments; a derived class reference can override it to
            /// build a different exception type. The result is typed as object, so callers must
            /// cast it.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public virtual object Create()
            {
                object Result = default(object);

                Result = new EStringListError();
                return Result;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public virtual object Create(string message)
            {
                object Result = default(object);

                // Same as the parameterless factory, but the message goes straight to the
                // System.Exception constructor.
                Result = new EStringListError(message);
                return Result;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public virtual object Create(string message, System.Exception innerException)
            {
                object Result = default(object);

                // Keeps innerException as the cause of the new exception through the standard
                // System.Exception chaining constructor.
                Result = new EStringListError(message, innerException);
                return Result;
            }
        }

        #region Class instance forwarder(s)

        /// <summary>
        /// Builds an exception of the class given by Self, with Msg as a format pattern filled from
        /// Args; ExceptionHelper does the formatting and construction.
        /// </summary>
        [Borland.Delphi.TMethodAttribute(4)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static System.Exception CreateFmt(EStringListErrorClass Self, [System.Runtime.InteropServices.In()] string Msg, [System.Runtime.InteropServices.In()] params object[] Args)
        {
            return ExceptionHelper.CreateFmt(Self, Msg, Args);
        }

        [Borland.Delphi.TMethodAttribute(4)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static System.Exception CreateHelp(EStringListErrorClass Self, [System.Runtime.InteropServices.In()] string Msg, int AHelpContext)
        {
            // AHelpContext is passed on unchanged alongside the message; how it is stored is left
            // to ExceptionHelper.
            return ExceptionHelper.CreateHelp(Self, Msg, AHelpContext);
        }

        [Borland.Delphi.TMethodAttribute(4)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static System.Exception CreateFmtHelp(EStringListErrorClass Self, [System.Runtime.InteropServices.In()] string Msg, [System.Runtime.InteropServices.In()] object[] Args, int AHelpContext)
        {
            // Args is not declared params here, unlike CreateFmt, so callers must pass an explicit
            // array before the help context.
            return ExceptionHelper.CreateFmtHelp(Self, Msg, Args, AHelpContext);
        }

        [Borland.Delphi.TMethodAttribute(4)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static System.Exception CreateRes(EStringListErrorClass Self, [System.Runtime.InteropServices.In()] string Msg)
        {
            // Msg is passed on to ExceptionHelper.CreateRes unchanged; this forwarder does no
            // lookup or formatting of its own.
            return ExceptionHelper.CreateRes(Self, Msg);
        }

        [Borland.Delphi.TMethodAttribute(4)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static System.Exception CreateResFmt(EStringListErrorClass Self, [System.Runtime.InteropServices.In()] string Msg, [System.Runtime.InteropServices.In()] params object[] Args)
        {
            // Combines the resource form with format arguments; Args is declared params, so
            // callers may list the values inline.
            return ExceptionHelper.CreateResFmt(Self, Msg, Args);
        }
        #endregion

        #region Instance methods inherited from Borland.Delphi.TObject

        /// <summary>
        /// Hands the instance to TObjectHelper.Free rather than disposing it here; this exception
        /// class keeps no resources of its own.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Free()
        {
            Borland.Delphi.TObjectHelper.Free(this);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.ComponentClassType))]
        public Borland.Delphi.ComponentClassType ClassType()
        {
            // Returns the class reference that TObjectHelper associates with this instance's
            // runtime type.
            return Borland.Delphi.TObjectHelper.ClassType(this);
        }

        [Borland.Delphi.TMethodAttribute(4)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string ClassName(EStringListErrorClass Self)
        {
            // Static class-level query: Self is the class reference to inspect, not an instance.
            return Borland.Delphi.TObjectHelper.ClassName(Self);
        }

        [Borland.Delphi.TMethodAttribute(4)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool ClassNameIs(EStringListErrorClass Self, [System.Runtime.InteropServices.In()] string Name)
        {
            // Whether the match is case-sensitive depends on TObjectHelper.ClassNameIs.
            return Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
        }

        [Borland.Delphi.TMethodAttribute(4)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.ComponentClassType))]
        public static Borland.Delphi.ComponentClassType ClassParent(EStringListErrorClass Self)
        {
            // Returns the parent class reference as TObjectHelper resolves it for Self.
            return Borland.Delphi.TObjectHelper.ClassParent(Self);
        }

        [Borland.Delphi.TMethodAttribute(4)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static System.Type ClassInfo(EStringListErrorClass Self)
        {
            // Returns reflection type information for the class that Self refers to.
            return Borland.Delphi.TObjectHelper.ClassInfo(Self);
        }

        [Borland.Delphi.TMethodAttribute(4)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool InheritsFrom(EStringListErrorClass Self, Borland.Delphi.ComponentClassType AClass)
        {
            // Checks Self against AClass through TObjectHelper.
            return Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
        }

        [Borland.Delphi.TMethodAttribute(4)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static System.Reflection.MemberInfo MethodAddress(EStringListErrorClass Self, [System.Runtime.InteropServices.In()] string AName)
        {
            // Looks up a method by name through reflection on the class Self refers to, returning
            // it as a MemberInfo.
            return Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
        }

        [Borland.Delphi.TMethodAttribute(4)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string MethodName(EStringListErrorClass Self, System.Reflection.MemberInfo ACode)
        {
            // Reverse of MethodAddress: maps a MemberInfo back to its name.
            return Borland.Delphi.TObjectHelper.MethodName(Self, ACode);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public object FieldAddress([System.Runtime.InteropServices.In()] string AName)
        {
            // Looks up a field of this instance by name through TObjectHelper.
            return Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Dispatch(ref object Message)
        {
            // Message is passed by ref so a handler reached through TObjectHelper can replace it.
            Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
        }
        #endregion

        #region Initialization code

        /// <summary>
        /// Initialization code for the EStringListError class
        /// </summary>
        #pragma warning disable 414
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static EStringListError()
        {
            // Forces the Classes unit's class constructor to run before anything in
            // EStringListError is used, so unit-level initialization is complete.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
        }
        #pragma warning restore 414
        #endregion

        #region Constructors

        /// <summary>
        /// The three constructors mirror the standard System.Exception constructors and are the
        /// ones the class-reference Create overloads call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public EStringListError() : base()
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public EStringListError(string message) : base(message)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public EStringListError(string message, System.Exception innerException) : base(message, innerException)
        {
        }
        #endregion
    }

    /// <summary>
    /// Use TStringsEnumerator to iterate through a TStrings object.
    /// </summary>
    /// <remarks>
    /// <para>
    /// Since TStringsEnumerator is a separate class, you can have multiple enumerators cursors working over the
    /// same TStrings object.
    /// </para>
    /// </remarks>
    [Borland.Delphi.TUnitName("Borland.Vcl.Classes")]
    public class TStringsEnumerator
    {
        /// <summary>
        /// Class reference type for the TStringsEnumerator class
        /// </summary>
        [System.CLSCompliant(false)]
        [System.Runtime.InteropServices.ComVisible(false)]
        public class TStringsEnumeratorClass : Borland.Delphi.ComponentClassType
        {
            #region Field(s) corresponding to the Delphi implementation's class vars

            /// <summary>
            /// Shared class reference for TStringsEnumerator, set up once by the static constructor
            /// below.
            /// </summary>
            public static TStringsEnumeratorClass Prototype;

            #endregion

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public TStringsEnumeratorClass() : base()
            {
                // Ties this class reference to the TStringsEnumerator runtime type.
                FInstanceTypeHandle = typeof(TStringsEnumerator).TypeHandle;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            static TStringsEnumeratorClass()
            {
                // Same order as the other class references: build the Prototype first, then run
                // the enumerated type's static constructor.
                Prototype = new TStringsEnumeratorClass();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TStringsEnumerator).TypeHandle);
            }

            /// <summary>
            /// The only factory, because TStringsEnumerator has only a constructor that takes a
            /// list; AStrings is passed through unchecked.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public virtual object Create(TStrings AStrings)
            {
                object Result = default(object);

                Result = new TStringsEnumerator(AStrings);
                return Result;
            }
        }

        #region Private fields

        /// <summary>
        /// Position of the current item; -1 means MoveNext has not yet succeeded.
        /// </summary>
        internal int index;

        /// <summary>
        /// The list being walked. The enumerator holds a reference to it, not a copy, so changes to
        /// the list are seen during enumeration.
        /// </summary>
        internal TStrings strings;
        #endregion

        #region Constructors

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public TStringsEnumerator(TStrings AStrings) : base()
        {
            // Starts one step before the first item so that the first MoveNext moves to index 0.
            index = -1;
            strings = AStrings;
        }
        #endregion

        #region Instance methods

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public string GetCurrent()
        {
            string Result = default(string);

            // Reads the item at the current index straight from the list, so the value reflects
            // the list as it is now.
            Result = strings.get_Strings(index);
            return Result;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool MoveNext()
        {
            bool Result = default(bool);

            // Reads Count again on every call. With Count 3, successive calls move index from -1
            // to 0, 1 and 2 and return true, then return false with index left at 2; with an empty
            // list the first call returns false.
            Result = index < (strings.Count - 1);
            // The index moves only on success, so after the end it stays on the last item.
            if (Result)
                index++;

            return Result;
        }
        /// <summary>
        /// Property form of GetCurrent, used by code that iterates with a Current and MoveNext
        /// pattern; it is hidden from designers.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public string Current
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                string Result = default(string);

                Result = GetCurrent();
                return Result;
            }
        }
        #endregion

        #region Instance methods inherited from Borland.Delphi.TObject

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Free()
        {
            // Hands this enumerator to TObjectHelper.Free; the enumerator does not free the list
            // it walks.
            Borland.Delphi.TObjectHelper.Free(this);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.ComponentClassType))]
        public Borland.Delphi.ComponentClassType ClassType()
        {
            return Borland.Delphi.TObjectHelper.ClassType(this);
        }

        [Borland.Delphi.TMethodAttribute(4)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string ClassName(TStringsEnumeratorClass Self)
        {
            // The class-level helpers below take the TStringsEnumerator class reference as Self
            // and delegate to TObjectHelper, in the same way as the EStringListError set.
            return Borland.Delphi.TObjectHelper.ClassName(Self);
        }

        [Borland.Delphi.TMethodAttribute(4)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool ClassNameIs(TStringsEnumeratorClass Self, [System.Runtime.InteropServices.In()] string Name)
        {
            return Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
        }

        [Borland.Delphi.TMethodAttribute(4)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.ComponentClassType))]
        public static Borland.Delphi.ComponentClassType ClassParent(TStringsEnumeratorClass Self)
        {
            return Borland.Delphi.TObjectHelper.ClassParent(Self);
        }

        [Borland.Delphi.TMethodAttribute(4)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static System.Type ClassInfo(TStringsEnumeratorClass Self)
        {
            return Borland.Delphi.TObjectHelper.ClassInfo(Self);
        }

        [Borland.Delphi.TMethodAttribute(4)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool InheritsFrom(TStringsEnumeratorClass Self, Borland.Delphi.ComponentClassType AClass)
        {
            return Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
        }

        [Borland.Delphi.TMethodAttribute(4)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static System.Reflection.MemberInfo MethodAddress(TStringsEnumeratorClass Self, [System.Runtime.InteropServices.In()] string AName)
        {
            return Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
        }

        [Borland.Delphi.TMethodAttribute(4)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string MethodName(TStringsEnumeratorClass Self, System.Reflection.MemberInfo ACode)
        {
            return Borland.Delphi.TObjectHelper.MethodName(Self, ACode);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public object FieldAddress([System.Runtime.InteropServices.In()] string AName)
        {
            // Looks up a field of this instance by name through TObjectHelper.
            return Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Dispatch(ref object Message)
        {
            // Passes Message by ref so a handler can replace it.
            Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
        }
        #endregion

        #region Initialization code

        /// <summary>
        /// Initialization code for the TStringsEnumerator class
        /// </summary>
        #pragma warning disable 414
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static TStringsEnumerator()
        {
            // Runs the Classes unit initializer before the enumerator class is first used.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
        }
        #pragma warning restore 414
        #endregion
    }
}
