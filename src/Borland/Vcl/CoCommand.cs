using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl.Units;

namespace Borland.Vcl
{
    /// <summary>
    ///  Provides a client-side interface to a command instance.
    /// </summary>
    [TUnitName("Borland.Vcl.ADOInt")]
    public class CoCommand
    {
      /// <summary>
      /// Static _Create constructor. _Create  returns a default interface pointer for a new local command instance. Command is a class constructor that creates an instance of a command and returns the default interface pointer (a pointer to the _Command interface).
      /// </summary>
      /// <param name="Self">Reference to the type.</param>
      /// <returns>Newly created instance of _Command interface.</returns>
      [MethodImpl(MethodImplOptions.NoInlining)]
      [TMethod( 4u )]
      public static _Command _Create( CoCommandMetaclass Self )
      {
        // The cast asks the new COM object for the _Command interface. If the object does not
        // support it, the cast throws InvalidCastException rather than returning null.
        _Command command = (_Command) ComObj.CreateComObject( new Guid( "{00000507-0000-0010-8000-00AA006D2EA4}" ) );
        // The interface is returned without being stored, and neither factory creates a CoCommand.
        // The caller holds the only reference this class hands out.
        return command;
      }
      /// <summary>
      /// Static CreateRemote constructor. CreateRemote  returns a default interface pointer for the _Command interface identified by CLSID_Command on a remote system. Use CreateRemote to specify a different machine name when creating the instance.
      /// </summary>
      /// <param name="Self">Reference to the type.</param>
      /// <param name="MachineName">Name of the machine on which the command is created.</param>
      /// <returns>A reference of the class instance.</returns>
      [MethodImpl(MethodImplOptions.NoInlining)]
      [TMethod( 4u )]
      public static _Command CreateRemote( CoCommandMetaclass Self, [In] string MachineName )
      {
        // Uses the same class ID as _Create, so local and remote creation yield the same kind of
        // command; change both together. MachineName is passed through unchecked, so how a null or
        // empty name is handled is up to ComObj.CreateRemoteComObject.
        return (_Command) ComObj.CreateRemoteComObject( MachineName, new Guid( "{00000507-0000-0010-8000-00AA006D2EA4}" ) );
      }
      /// <summary>
      /// The free procedure destroys the class instance if the reference is not nil. The difference between Free and Destroy is that Free checks if the reference is nil before calling destroy.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      public void Free(  )
      {
        // Free and the other instance members act on the CoCommand wrapper itself, not on any
        // _Command returned by the factories.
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
      public static string ClassName( CoCommandMetaclass Self )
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
      public static bool ClassNameIs( CoCommandMetaclass Self, [In] string Name )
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
      public static ComponentClassType ClassParent( CoCommandMetaclass Self )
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
      public static Type ClassInfo( CoCommandMetaclass Self )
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
      public static bool InheritsFrom( CoCommandMetaclass Self, ComponentClassType AClass )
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
      public static MemberInfo MethodAddress( CoCommandMetaclass Self, [In] string AName )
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
      public static string MethodName( CoCommandMetaclass Self, MemberInfo ACode )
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
        TObjectHelper.Dispatch( this, ref Message );
      }
      [MethodImpl(MethodImplOptions.NoInlining)]
      static CoCommand(  )
      {
        // Forces the static constructor of ADOInt, the unit named in TUnitName, to run before
        // CoCommand is first used. It runs at most once, so later calls do nothing.
        RuntimeHelpers.RunClassConstructor( typeof( ADOInt ).TypeHandle );
      }
      /// <summary>
      /// Regular .NET constructor. Does nothing.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      public CoCommand(  )
      {
      }
      /// <summary>
      /// Reference to the class type.
      /// </summary>
      [CLSCompliant(false)]
      [ComVisible(false)]
      public class CoCommandMetaclass : ComponentClassType
      {
        /// <summary>
        /// Reference to this class.
        /// </summary>
        public static CoCommandMetaclass Instance;
        /// <summary>
        /// Public constructor.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public CoCommandMetaclass(  )
        {
          // Binds this class reference to CoCommand. NewInstance below must create this same type.
          FInstanceTypeHandle = typeof( CoCommand ).TypeHandle;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        static CoCommandMetaclass(  )
        {
          // Instance is set before CoCommand's class constructor, and through it ADOInt's, is
          // forced to run. Static code reached from there that reads Instance therefore never sees
          // null.
          Instance = new CoCommandMetaclass(  );
          RuntimeHelpers.RunClassConstructor( typeof( CoCommand ).TypeHandle );
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual object NewInstance(  )
        {
          // Only a parameterless NewInstance exists because CoCommand has only a parameterless
          // constructor. The object made here is a bare CoCommand with no fields, not a COM
          // command; use _Create or CreateRemote to get one.
          object instance = new CoCommand(  );
          return instance;
        }
      }
    }
}
