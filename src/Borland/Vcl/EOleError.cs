using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl.Units;

namespace Borland.Vcl
{
    /// <summary>
    ///  This is COM-specific exception that according to <see href="http://docwiki.embarcadero.com/Libraries/XE6/en/Borland.Vcl.ComObj.EOleError">EoleError</see> documentation is raised by various routines in the <see href="http://docwiki.embarcadero.com/Libraries/XE6/en/Borland.Vcl.ComObj">Borland.Vcl.ComObj</see> unit.
    /// </summary>
    [TUnitName("Borland.Vcl.ComObj")]
    public class EOleError : Exception
    {
      /// <summary>
      /// Static Create constructor. Create(Msg, Args) constructs a new exception with the message given by the Format function, using the Msg and Args parameters.
      /// </summary>
      /// <param name="Self">Reference to the type.</param>
      /// <param name="Msg">Contains a format string.</param>
      /// <param name="Args">Is an array of replaceable parameters (not safe types).</param>
      /// <returns>A reference of the class instance.</returns>
      [MethodImpl(MethodImplOptions.NoInlining)]
      [TMethod( 4u )]
      public static Exception CreateFmt( EOleErrorMetaclass Self, [In] string Msg, [In] params object[] Args )
      {
        // Self is the class reference, not an instance, and the result is typed Exception rather
        // than EOleError, so the caller throws what comes back. Args is a params array here, so
        // callers may list the values directly; CreateFmtHelp takes a plain array instead.
        return ExceptionHelper.CreateFmt( Self, Msg, Args );
      }
      /// <summary>
      /// Static Create constructor. CreateHelp(Msg, AHelpContext) constructs a new exception with the message specified by Msg and the application Help context ID specified by AHelpContext.
      /// </summary>
      /// <param name="Self">Reference to the type.</param>
      /// <param name="Msg">New exception message.</param>
      /// <param name="AHelpContext">Help context ID.</param>
      /// <returns>A reference of the class instance.</returns>
      [MethodImpl(MethodImplOptions.NoInlining)]
      [TMethod( 4u )]
      public static Exception CreateHelp( EOleErrorMetaclass Self, [In] string Msg, int AHelpContext )
      {
        return ExceptionHelper.CreateHelp( Self, Msg, AHelpContext );
      }
      /// <summary>
      /// Static Create constructor. CreateFmtHelp(Msg, Args, AHelpContext) constructs a new exception with the  message given by the Format function and the help context given by AHelpContext, using Msg and Args for the formatting string and formatting arguments, respectively.
      /// </summary>
      /// <param name="Self">Reference to the type.</param>
      /// <param name="Msg">Format string.</param>
      /// <param name="Args">Format arguments.</param>
      /// <param name="AHelpContext">Help context ID.</param>
      /// <returns>A reference of the class instance.</returns>
      [MethodImpl(MethodImplOptions.NoInlining)]
      [TMethod( 4u )]
      public static Exception CreateFmtHelp( EOleErrorMetaclass Self, [In] string Msg, [In] object[] Args, int AHelpContext )
      {
        // Args cannot be a params array here because AHelpContext follows it, and a params array
        // must be the last parameter. Callers must build the array themselves.
        return ExceptionHelper.CreateFmtHelp( Self, Msg, Args, AHelpContext );
      }
      /// <summary>
      /// Static Create constructor. CreateRes(Ident) constructs a new exception, using the resource string (resource identifier) specified by Ident for the message. For example, the following two statements are equivalent: raise Exception.Create(LoadStr(SMyErrString)); raise Exception.CreateRes(SMyErrString); The first of these two statements gets the message through a call to LoadStr. The second statement gets the message through a call to CreateResString.
      /// </summary>
      /// <param name="Self">Reference to the type.</param>
      /// <param name="Msg">Resource identifier of the error message.</param>
      /// <returns>A reference of the class instance.</returns>
      [MethodImpl(MethodImplOptions.NoInlining)]
      [TMethod( 4u )]
      public static Exception CreateRes( EOleErrorMetaclass Self, [In] string Msg )
      {
        // Msg is passed on unchanged as the resource identifier; this method does no lookup of its
        // own.
        return ExceptionHelper.CreateRes( Self, Msg );
      }
      /// <summary>
      /// Static Create constructor. CreateResFmt(Ident, Args) constructs a new exception with the message given by the Format function, using the resource strings (resource identifier) specified by Ident and Args for the formatting string and the formatting parameters, respectively.
      /// </summary>
      /// <param name="Self">Reference to the type.</param>
      /// <param name="Msg">Resource identifier of the format string.</param>
      /// <param name="Args">Format parameters.</param>
      /// <returns>A reference of the class instance.</returns>
      [MethodImpl(MethodImplOptions.NoInlining)]
      [TMethod( 4u )]
      public static Exception CreateResFmt( EOleErrorMetaclass Self, [In] string Msg, [In] params object[] Args )
      {
        // Msg names the resource that holds the format string, and Args fills its placeholders. As
        // with CreateFmt, the values may be listed directly.
        return ExceptionHelper.CreateResFmt( Self, Msg, Args );
      }
      /// <summary>
      /// The free procedure destroys the class instance if the reference is not nil. The difference between Free and Destroy is that Free checks if the reference is nil before calling destroy.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      public void Free(  )
      {
        // Free, ClassType, FieldAddress and Dispatch pass this to TObjectHelper and act on an
        // existing exception object. The class-level members pass the class reference Self instead
        // and need no instance.
        TObjectHelper.Free( this );
      }
      /// <summary>
      /// ClassType  is a class function that returns a reference to the class  instance (Self). ClassType is useful for calling class methods defined  in the TObject structure, which is the  ancestor to all classes. You also  need a class reference to pass as a parameter to any function that has  class-reference parameters, for example, to test a class type.
      /// </summary>
      /// <returns>Reference to a class type.</returns>
      [MethodImpl(MethodImplOptions.NoInlining)]
      [return: TAliasType( typeof( ComponentClassType ) )]
      public ComponentClassType ClassType(  )
      {
        return TObjectHelper.ClassType( this );
      }
      /// <summary>
      /// ClassName returns the name of the specified class.
      /// </summary>
      /// <param name="Self">Reference to the type.</param>
      /// <returns>External class name.</returns>
      [MethodImpl(MethodImplOptions.NoInlining)]
      [TMethod( 4u )]
      public static string ClassName( EOleErrorMetaclass Self )
      {
        return TObjectHelper.ClassName( Self );
      }
      /// <summary>
      /// ClassNameIs returns True if the name of the specified class is the same as the name given as a parameter. This function is useful for identifying a class if you know its name. The call is not case sensitive; that is, the case of the class name specified when calling this function can differ from the actual class name.
      /// </summary>
      /// <param name="Self">Reference to the type.</param>
      /// <param name="Name">Name of the class.</param>
      /// <returns>True if the class name matches Name.</returns>
      [MethodImpl(MethodImplOptions.NoInlining)]
      [TMethod( 4u )]
      public static bool ClassNameIs( EOleErrorMetaclass Self, [In] string Name )
      {
        return TObjectHelper.ClassNameIs( Self, Name );
      }
      /// <summary>
      /// Use ClassParent to retrieve the ancestor of a class.
      /// </summary>
      /// <param name="Self">Reference to the type.</param>
      /// <returns>Reference to the ancestor class.</returns>
      [MethodImpl(MethodImplOptions.NoInlining)]
      [TMethod( 4u )]
      [return: TAliasType( typeof( ComponentClassType ) )]
      public static ComponentClassType ClassParent( EOleErrorMetaclass Self )
      {
        return TObjectHelper.ClassParent( Self );
      }
      /// <summary>
      /// ClassInfo returns a pointer to the type information table of the specified class object via its reference in  Self.
      /// </summary>
      /// <param name="Self">Reference to the type.</param>
      /// <returns>Type.</returns>
      [MethodImpl(MethodImplOptions.NoInlining)]
      [TMethod( 4u )]
      public static Type ClassInfo( EOleErrorMetaclass Self )
      {
        return TObjectHelper.ClassInfo( Self );
      }
      /// <summary>
      /// InheritsFrom  returns True if AClass is an ancestor of the specified object's  class. InheritsFrom  is useful when testing run-time type information.
      /// </summary>
      /// <param name="Self">Reference to the type.</param>
      /// <param name="AClass">The class to search ancestor for.</param>
      /// <returns>True or false.</returns>
      [MethodImpl(MethodImplOptions.NoInlining)]
      [TMethod( 4u )]
      public static bool InheritsFrom( EOleErrorMetaclass Self, ComponentClassType AClass )
      {
        return TObjectHelper.InheritsFrom( Self, AClass );
      }
      /// <summary>
      /// MethodAddress returns a pointer to the class type's method specified by AName. If AName is not the name of a method of the class type, MethodAddress returns nil.
      /// </summary>
      /// <param name="Self">Reference to the type.</param>
      /// <param name="AName">The name of the method.</param>
      /// <returns>Method pointer (Code).</returns>
      [MethodImpl(MethodImplOptions.NoInlining)]
      [TMethod( 4u )]
      public static MemberInfo MethodAddress( EOleErrorMetaclass Self, [In] string AName )
      {
        return TObjectHelper.MethodAddress( Self, AName );
      }
      /// <summary>
      /// MethodName returns the name corresponding to the address specified by ACode. If no method pointed to by ACode is found in the class type Self belongs to, MethodName returns an empty string.
      ///  MethodName is useful for returning string representations of published methods. Typically, you'll use MethodName for querying or debugging.
      /// </summary>
      /// <param name="Self">Reference to the type.</param>
      /// <param name="ACode">The method pointer (Code).</param>
      /// <returns>The name of the method.</returns>
      [MethodImpl(MethodImplOptions.NoInlining)]
      [TMethod( 4u )]
      public static string MethodName( EOleErrorMetaclass Self, MemberInfo ACode )
      {
        return TObjectHelper.MethodName( Self, ACode );
      }
      /// <summary>
      /// Use FieldAddress to return a pointer to the field of an object. You specify the field by its name, which is a case-insensitive string constant. If the name does not identify a field in the given class, FieldAddress returns NULL.
      /// FieldAddress searches objects whose class is derived from TPersistent with published sub objects. You can use FieldAddress to find published subobjects, such as images, thumbnails, and fonts.
      ///  FieldAddress checks the class of the object to find the field's declaration. If it finds one, FieldAddress converts the offset contained in the declaration into a true pointer that it returns to you. To use the pointer, you typecast it into the pointer-to-typed value you want.
      /// </summary>
      /// <param name="AName">The name of the field.</param>
      [MethodImpl(MethodImplOptions.NoInlining)]
      public Object FieldAddress( [In] string AName )
      {
        return TObjectHelper.FieldAddress( this, AName );
      }
      /// <summary>
      /// Dispatch implements VCL's message-handling system when Windows sends a message to an object.
      /// </summary>
      /// <param name="Message">The record with all the message parameters.</param>
      [MethodImpl(MethodImplOptions.NoInlining)]
      public void Dispatch( ref Object Message )
      {
        // Message is passed by reference, so the handler reached through TObjectHelper may replace
        // the object the caller holds.
        TObjectHelper.Dispatch( this, ref Message );
      }
      [MethodImpl(MethodImplOptions.NoInlining)]
      static EOleError(  )
      {
        // Forces the static constructor of ComObj, the unit named in TUnitName, to run before
        // EOleError is first used. RunClassConstructor runs a class constructor at most once, so
        // this call and the same call from other classes of that unit do nothing after the first.
        RuntimeHelpers.RunClassConstructor( typeof( ComObj ).TypeHandle );
      }
      /// <summary>
      /// Regular .NET constructor.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      public EOleError(  )
      : base(  )
      {
      }
      /// <summary>
      /// Regular .NET constructor.
      /// </summary>
      /// <param name="message">Exception message.</param>
      [MethodImpl(MethodImplOptions.NoInlining)]
      public EOleError( string message )
      : base( message )
      {
      }
      /// <summary>
      /// Regular .NET constructor.
      /// </summary>
      /// <param name="message">Exception message.</param>
      /// <param name="innerException">Inner object, associated with the exception.</param>
      [MethodImpl(MethodImplOptions.NoInlining)]
      public EOleError( string message, Exception innerException )
      : base( message, innerException )
      {
      }
      /// <summary>
      /// Reference to the class type.
      /// </summary>
      [ComVisible(false)]
      [CLSCompliant(false)]
      public class EOleErrorMetaclass : ComponentClassType
      {
        /// <summary>
        /// Reference to this class.
        /// </summary>
        public static EOleErrorMetaclass Instance;
        /// <summary>
        /// Public constructor.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public EOleErrorMetaclass(  )
        {
          // Binds this class reference to EOleError. The NewInstance overloads below must create
          // this same type, or the handle and the objects they return would disagree.
          FInstanceTypeHandle = typeof( EOleError ).TypeHandle;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        static EOleErrorMetaclass(  )
        {
          // Instance is assigned before EOleError's class constructor is forced to run, so any
          // static code reached from there, including ComObj's, already finds a non-null Instance.
          // If that code touches EOleErrorMetaclass again on this thread, the runtime does not
          // rerun this constructor, so swapping these two lines could let it read Instance as
          // null.
          Instance = new EOleErrorMetaclass(  );
          RuntimeHelpers.RunClassConstructor( typeof( EOleError ).TypeHandle );
        }
        /// <summary>
        /// The three NewInstance overloads mirror the three public constructors one for one. They
        /// are virtual so that a class reference for a derived exception can return its own type.
        /// The result is typed as object, so callers must cast it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual object NewInstance(  )
        {
          object instance = new EOleError(  );
          return instance;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual object NewInstance( string message )
        {
          object instance = new EOleError( message );
          return instance;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual object NewInstance( string message, Exception innerException )
        {
          object instance = new EOleError( message, innerException );
          return instance;
        }
      }
    }
}
