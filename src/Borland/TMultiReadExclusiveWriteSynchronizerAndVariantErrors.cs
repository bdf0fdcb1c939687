namespace Borland
{
  namespace Vcl
  {
    using System;
    using Borland.Delphi;
    using Borland.Vcl.Units;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    /// <summary>
    /// Wraps System.Threading.ReaderWriterLock behind IReadWriteSync. Many threads may hold it for
    /// reading at once, or a single thread may hold it for writing. Each hold belongs to the thread
    /// that took it.
    /// </summary>
    [TUnitNameAttribute("Borland.Vcl.SysUtils")]
    public class TMultiReadExclusiveWriteSynchronizer : Borland.Vcl.IReadWriteSync
    {
      /// <summary>
      /// The class reference for the synchronizer. It records the instance type handle and builds
      /// new instances through CreateInstance.
      /// </summary>
      [ComVisible(false)]
      [CLSCompliant(false)]
      public class MultiReadExclusiveWriteSynchronizerMetaclass : Borland.Delphi.ComponentClassType
      {
        /// <summary>
        /// This is the single shared metaclass object for the type, assigned once by the static
        /// constructor below.
        /// </summary>
        public static TMultiReadExclusiveWriteSynchronizer.MultiReadExclusiveWriteSynchronizerMetaclass Instance;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public MultiReadExclusiveWriteSynchronizerMetaclass()
        {
          this.FInstanceTypeHandle = typeof(TMultiReadExclusiveWriteSynchronizer).TypeHandle;
        }
        
        /// <summary>
        /// Instance is set before the synchronizer's class constructor is forced. Instance is
        /// therefore already non-null while that constructor, and anything it triggers, runs.
        /// </summary>
        static MultiReadExclusiveWriteSynchronizerMetaclass()
        {
          TMultiReadExclusiveWriteSynchronizer.MultiReadExclusiveWriteSynchronizerMetaclass.Instance = new TMultiReadExclusiveWriteSynchronizer.MultiReadExclusiveWriteSynchronizerMetaclass();
          
          RuntimeHelpers.RunClassConstructor(typeof(TMultiReadExclusiveWriteSynchronizer).TypeHandle);
          
        }
        
        /// <summary>
        /// Every call returns a new synchronizer with its own lock, so instances made here never
        /// share locking with each other.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual   object CreateInstance()
        {
          object a;
          a = new TMultiReadExclusiveWriteSynchronizer();
          return a;
        }
        
      }
      
      /// <summary>
      /// There is one lock per synchronizer. The constructor creates it, this class never replaces
      /// it, and every Begin and End method goes through it.
      /// </summary>
      internal System.Threading.ReaderWriterLock ReadWriteLock;
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal int GetWriterSeqNum()
      {
        int a;
        a = ReadWriteLock.WriterSeqNum;
        return a;
      }
      
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public TMultiReadExclusiveWriteSynchronizer() 
      {
        this.ReadWriteLock = new System.Threading.ReaderWriterLock();
      }
      
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public   void BeginRead()
      {
        // Timeout -1 waits with no limit. Read holds nest, so each BeginRead on a thread needs its
        // own EndRead. If this thread already holds the writer lock, the call adds one more write
        // hold instead of taking a read lock.
        this.ReadWriteLock.AcquireReaderLock(-1);
      }
      
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public   void EndRead()
      {
        // This must run on the thread that called BeginRead. Releasing a lock the thread does not
        // hold throws ApplicationException. Call it from a finally block after BeginRead, so an
        // exception in between cannot leave the lock held.
        this.ReadWriteLock.ReleaseReaderLock();
      }
      
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public   bool BeginWrite()
      {
        bool a;
        // Timeout -1 waits with no limit. A thread that still holds a read lock from BeginRead
        // blocks here on its own read lock and never returns. A reader must call EndRead before it
        // asks to write.
        this.ReadWriteLock.AcquireWriterLock(-1);
        // The wait above has no timeout, so execution reaches this line only once this thread owns
        // the writer lock. The result is therefore true whenever BeginWrite returns normally.
        a = this.ReadWriteLock.IsWriterLockHeld;
        return a;
      }
      
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public   void EndWrite()
      {
        // The same thread rule applies as in EndRead. Write holds nest: after two BeginWrite
        // calls, other threads can get in only after the second EndWrite.
        this.ReadWriteLock.ReleaseWriterLock();
      }
      
      /// <summary>
      /// The number rises each time any thread takes the writer lock. Compare two reads to learn
      /// whether writes happened in between. For example, 5 and then 7 means two writer
      /// acquisitions since the first read, and equal values mean none.
      /// </summary>
      [System.ComponentModel.Browsable(false)]
      public   int RevisionLevel
      {
        // Reads the writer sequence number through GetWriterSeqNum on every access, so consecutive
        // reads can differ while other threads write.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get
        {
          int a;
          a = this.GetWriterSeqNum();
          return a;
        }
      }
      
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public   void Free()
      {
        Borland.Delphi.TObjectHelper.Free(this);
      }
      
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      [return: TAliasTypeAttribute(typeof(Borland.Delphi.ComponentClassType))]
      public   Borland.Delphi.ComponentClassType ClassType()
      {
        return Borland.Delphi.TObjectHelper.ClassType(this  );
      }
      
      /// <summary>
      /// These class-level methods take the metaclass as Self instead of an instance, so they work
      /// without an object. Each one passes Self straight to TObjectHelper.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      [TMethodAttribute(4)]
      public static   string ClassName(Borland.Vcl.TMultiReadExclusiveWriteSynchronizer.MultiReadExclusiveWriteSynchronizerMetaclass Self)
      {
        return Borland.Delphi.TObjectHelper.ClassName(Self);
      }
      
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      [TMethodAttribute(4)]
      public static   bool ClassNameIs(Borland.Vcl.TMultiReadExclusiveWriteSynchronizer.MultiReadExclusiveWriteSynchronizerMetaclass Self, [In]   string Name)
      {
        return Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
      }
      
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      [TMethodAttribute(4)]
      [return: TAliasTypeAttribute(typeof(Borland.Delphi.ComponentClassType))]
      public static   Borland.Delphi.ComponentClassType ClassParent(Borland.Vcl.TMultiReadExclusiveWriteSynchronizer.MultiReadExclusiveWriteSynchronizerMetaclass Self)
      {
        return Borland.Delphi.TObjectHelper.ClassParent(Self);
      }
      
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      [TMethodAttribute(4)]
      public static   System.Type ClassInfo(Borland.Vcl.TMultiReadExclusiveWriteSynchronizer.MultiReadExclusiveWriteSynchronizerMetaclass Self)
      {
        return Borland.Delphi.TObjectHelper.ClassInfo(Self);
      }
      
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      [TMethodAttribute(4)]
      public static   bool InheritsFrom(Borland.Vcl.TMultiReadExclusiveWriteSynchronizer.MultiReadExclusiveWriteSynchronizerMetaclass Self, Borland.Delphi.ComponentClassType AClass)
      {
        return Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
      }
      
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      [TMethodAttribute(4)]
      public static   System.Reflection.MemberInfo MethodAddress(Borland.Vcl.TMultiReadExclusiveWriteSynchronizer.MultiReadExclusiveWriteSynchronizerMetaclass Self, [In]   string AName)
      {
        return Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
      }
      
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      [TMethodAttribute(4)]
      public static   string MethodName(Borland.Vcl.TMultiReadExclusiveWriteSynchronizer.MultiReadExclusiveWriteSynchronizerMetaclass Self, System.Reflection.MemberInfo ACode)
      {
        return Borland.Delphi.TObjectHelper.MethodName(Self, ACode);
      }
      
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public   object FieldAddress([In]   string AName)
      {
        return Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
      }
      
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public   void Dispatch(ref object Message)
      {
        Borland.Delphi.TObjectHelper.Dispatch(this, ref Message); 
      }
      
      /// <summary>
      /// This forces the SysUtils unit's class constructor to run before the type is used, so that
      /// unit is initialized first. RunClassConstructor does nothing if the constructor has already
      /// run.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      static TMultiReadExclusiveWriteSynchronizer()
      {
        RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
        
      }
      
    }
    
    /// <summary>
    /// This is the most specific type-cast error. A catch for EVariantTypeCastError or
    /// EVariantError also catches it, so its own catch clause must come before theirs; C# rejects
    /// the reverse order.
    /// </summary>
    [TUnitNameAttribute("Borland.Vcl.Variants")]
    public class EVariantTypeCastOverflowError : EVariantTypeCastError
    {
      /// <summary>
      /// This metaclass derives from the type-cast error's metaclass, so the metaclass tree mirrors
      /// the exception tree.
      /// </summary>
      [ComVisible(false)]
      [CLSCompliant(false)]
      public class EVariantTypeCastOverflowErrorMetaclass : Borland.Vcl.EVariantTypeCastError.EVariantTypeCastErrorMetaclass
      {
        public static EVariantTypeCastOverflowError.EVariantTypeCastOverflowErrorMetaclass Instance101;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public EVariantTypeCastOverflowErrorMetaclass()
        {
          this.FInstanceTypeHandle = typeof(EVariantTypeCastOverflowError).TypeHandle;
          // Reading Instance100 runs the parent metaclass's static constructor first if it has not
          // run yet, so the link points at a built object. The parent chain has to follow the
          // class hierarchy: overflow error, then type-cast error, then EVariantError.
          this.FClassParent = EVariantTypeCastError.EVariantTypeCastErrorMetaclass.Instance100;
        }
        
        /// <summary>
        /// The same order as the other metaclasses: publish Instance101 first, then force the
        /// exception type's class constructor.
        /// </summary>
        static EVariantTypeCastOverflowErrorMetaclass()
        {
          EVariantTypeCastOverflowError.EVariantTypeCastOverflowErrorMetaclass.Instance101 = new EVariantTypeCastOverflowError.EVariantTypeCastOverflowErrorMetaclass();
          
          RuntimeHelpers.RunClassConstructor(typeof(EVariantTypeCastOverflowError).TypeHandle);
          
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual   object CreateInstance()
        {
          object a;
          a = new EVariantTypeCastOverflowError();
          return a;
        }
        
        /// <summary>
        /// Each CreateInstance overload maps one to one onto a constructor below and passes message
        /// and innerException through unchanged.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual   object CreateInstance(string message)
        {
          object a;
          a = new EVariantTypeCastOverflowError(message);
          return a;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual   object CreateInstance(string message, System.Exception innerException)
        {
          object a;
          a = new EVariantTypeCastOverflowError(message, innerException);
          return a;
        }
        
      }
      
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      static EVariantTypeCastOverflowError()
      {
        RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
        
      }
      
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public EVariantTypeCastOverflowError() :
          base()
      {
      }
      
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public EVariantTypeCastOverflowError(string message) :
          base(message)
      {
      }
      
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public EVariantTypeCastOverflowError(string message, System.Exception innerException) :
          base(message, innerException)
      {
      }
      
    }
    
    /// <summary>
    /// Base for conversion failures. EVariantTypeCastOverflowError narrows it, and a catch here
    /// also takes those overflow errors.
    /// </summary>
    [TUnitNameAttribute("Borland.Vcl.Variants")]
    public class EVariantTypeCastError : EVariantError
    {
      [ComVisible(false)]
      [CLSCompliant(false)]
      public class EVariantTypeCastErrorMetaclass : Borland.Vcl.EVariantError.EVariantErrorMetaclass
      {
        public static EVariantTypeCastError.EVariantTypeCastErrorMetaclass Instance100;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public EVariantTypeCastErrorMetaclass()
        {
          this.FInstanceTypeHandle = typeof(EVariantTypeCastError).TypeHandle;
          // Reading EVariantError's Instance triggers that metaclass's static constructor if it
          // has not run yet, so the parent link is set to a built object.
          this.FClassParent = EVariantError.EVariantErrorMetaclass.Instance;
        }
        
        static EVariantTypeCastErrorMetaclass()
        {
          EVariantTypeCastError.EVariantTypeCastErrorMetaclass.Instance100 = new EVariantTypeCastError.EVariantTypeCastErrorMetaclass();
          
          RuntimeHelpers.RunClassConstructor(typeof(EVariantTypeCastError).TypeHandle);
          
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual   object CreateInstance()
        {
          object a;
          a = new EVariantTypeCastError();
          return a;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual   object CreateInstance(string message)
        {
          object a;
          a = new EVariantTypeCastError(message);
          return a;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual   object CreateInstance(string message, System.Exception innerException)
        {
          object a;
          a = new EVariantTypeCastError(message, innerException);
          return a;
        }
        
      }
      
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      static EVariantTypeCastError()
      {
        RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
        
      }
      
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public EVariantTypeCastError() :
          base()
      {
      }
      
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public EVariantTypeCastError(string message) :
          base(message)
      {
      }
      
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public EVariantTypeCastError(string message, System.Exception innerException) :
          base(message, innerException)
      {
      }
      
    }
    
    /// <summary>
    /// Root of the variant error family, deriving directly from System.Exception. Every other error
    /// type here descends from it, so catching it catches them all.
    /// </summary>
    [TUnitNameAttribute("Borland.Vcl.Variants")]
    public class EVariantError : System.Exception
    {
      [ComVisible(false)]
      [CLSCompliant(false)]
      public class EVariantErrorMetaclass : Borland.Delphi.ComponentClassType
      {
        public static EVariantError.EVariantErrorMetaclass Instance;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public EVariantErrorMetaclass()
        {
          // As the root of this family, this metaclass sets no FClassParent; only the derived
          // metaclasses assign one.
          this.FInstanceTypeHandle = typeof(EVariantError).TypeHandle;
        }
        
        static EVariantErrorMetaclass()
        {
          EVariantError.EVariantErrorMetaclass.Instance = new EVariantError.EVariantErrorMetaclass();
          
          RuntimeHelpers.RunClassConstructor(typeof(EVariantError).TypeHandle);
          
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual   object CreateInstance()
        {
          object a;
          a = new EVariantError();
          return a;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual   object CreateInstance(string message)
        {
          object a;
          a = new EVariantError(message);
          return a;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual   object CreateInstance(string message, System.Exception innerException)
        {
          object a;
          a = new EVariantError(message, innerException);
          return a;
        }
        
      }
      
      /// <summary>
      /// Self is the metaclass passed on to ExceptionHelper together with the message. Args is a
      /// params array, so callers can list the format arguments inline.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      [TMethodAttribute(4)]
      public static   System.Exception CreateFmt(Borland.Vcl.EVariantError.EVariantErrorMetaclass Self, [In]   string Msg, [In]   params object[] Args)
      {
        return ExceptionHelper.CreateFmt(Self, Msg, Args);
      }
      
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      [TMethodAttribute(4)]
      public static   System.Exception CreateHelp(Borland.Vcl.EVariantError.EVariantErrorMetaclass Self, [In]   string Msg, int AHelpContext)
      {
        return ExceptionHelper.CreateHelp(Self, Msg, AHelpContext);
      }
      
      /// <summary>
      /// Args is a plain array here rather than params, because C# allows params only on the last
      /// parameter and AHelpContext comes after it. Callers must build the array themselves.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      [TMethodAttribute(4)]
      public static   System.Exception CreateFmtHelp(Borland.Vcl.EVariantError.EVariantErrorMetaclass Self, [In]   string Msg, [In]   object[] Args, int AHelpContext)
      {
        return ExceptionHelper.CreateFmtHelp(Self, Msg, Args, AHelpContext);
      }
      
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      [TMethodAttribute(4)]
      public static   System.Exception CreateRes(Borland.Vcl.EVariantError.EVariantErrorMetaclass Self, [In]   string Msg)
      {
        return ExceptionHelper.CreateRes(Self, Msg);
      }
      
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      [TMethodAttribute(4)]
      public static   System.Exception CreateResFmt(Borland.Vcl.EVariantError.EVariantErrorMetaclass Self, [In]   string Msg, [In]   params object[] Args)
      {
        return ExceptionHelper.CreateResFmt(Self, Msg, Args);
      }
      
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public   void Free()
      {
        Borland.Delphi.TObjectHelper.Free(this);
      }
      
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      [return: TAliasTypeAttribute(typeof(Borland.Delphi.ComponentClassType))]
      public   Borland.Delphi.ComponentClassType ClassType()
      {
        return Borland.Delphi.TObjectHelper.ClassType(this  );
      }
      
      /// <summary>
      /// These class-level methods take the metaclass as Self, so they work without an exception
      /// object. Each one hands Self to TObjectHelper.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      [TMethodAttribute(4)]
      public static   string ClassName(Borland.Vcl.EVariantError.EVariantErrorMetaclass Self)
      {
        return Borland.Delphi.TObjectHelper.ClassName(Self);
      }
      
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      [TMethodAttribute(4)]
      public static   bool ClassNameIs(Borland.Vcl.EVariantError.EVariantErrorMetaclass Self, [In]   string Name)
      {
        return Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
      }
      
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      [TMethodAttribute(4)]
      [return: TAliasTypeAttribute(typeof(Borland.Delphi.ComponentClassType))]
      public static   Borland.Delphi.ComponentClassType ClassParent(Borland.Vcl.EVariantError.EVariantErrorMetaclass Self)
      {
        return Borland.Delphi.TObjectHelper.ClassParent(Self);
      }
      
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      [TMethodAttribute(4)]
      public static   System.Type ClassInfo(Borland.Vcl.EVariantError.EVariantErrorMetaclass Self)
      {
        return Borland.Delphi.TObjectHelper.ClassInfo(Self);
      }
      
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      [TMethodAttribute(4)]
      public static   bool InheritsFrom(Borland.Vcl.EVariantError.EVariantErrorMetaclass Self, Borland.Delphi.ComponentClassType AClass)
      {
        return Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
      }
      
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      [TMethodAttribute(4)]
      public static   System.Reflection.MemberInfo MethodAddress(Borland.Vcl.EVariantError.EVariantErrorMetaclass Self, [In]   string AName)
      {
        return Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
      }
      
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      [TMethodAttribute(4)]
      public static   string MethodName(Borland.Vcl.EVariantError.EVariantErrorMetaclass Self, System.Reflection.MemberInfo ACode)
      {
        return Borland.Delphi.TObjectHelper.MethodName(Self, ACode);
      }
      
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public   object FieldAddress([In]   string AName)
      {
        return Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
      }
      
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public   void Dispatch(ref object Message)
      {
        Borland.Delphi.TObjectHelper.Dispatch(this, ref Message); 
      }
      
      /// <summary>
      /// This forces the Variants unit's class constructor before the type is first used. Each
      /// derived error type repeats the call, and the repeats cost nothing because a class
      /// constructor runs only once.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      static EVariantError()
      {
        RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
        
      }
      
      /// <summary>
      /// Without a message argument the exception keeps System.Exception's default message.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public EVariantError() 
      {
      }
      
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public EVariantError(string message) :
          base(message)
      {
      }
      
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public EVariantError(string message, System.Exception innerException) :
          base(message, innerException)
      {
      }
      
    }
    
    /// <summary>
    /// Base for invalid-operation errors, narrowed by EVariantInvalidNullOpError. Catch the null
    /// variant before this one.
    /// </summary>
    [TUnitNameAttribute("Borland.Vcl.Variants")]
    public class EVariantInvalidOpError : EVariantError
    {
      [ComVisible(false)]
      [CLSCompliant(false)]
      public class EVariantInvalidOpErrorMetaclass : Borland.Vcl.EVariantError.EVariantErrorMetaclass
      {
        public static EVariantInvalidOpError.EVariantInvalidOpErrorMetaclass Instance97;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public EVariantInvalidOpErrorMetaclass()
        {
          this.FInstanceTypeHandle = typeof(EVariantInvalidOpError).TypeHandle;
          // The parent link follows the class hierarchy: invalid-op error, then EVariantError.
          // Reading Instance builds the parent metaclass first if needed.
          this.FClassParent = EVariantError.EVariantErrorMetaclass.Instance;
        }
        
        static EVariantInvalidOpErrorMetaclass()
        {
          EVariantInvalidOpError.EVariantInvalidOpErrorMetaclass.Instance97 = new EVariantInvalidOpError.EVariantInvalidOpErrorMetaclass();
          
          RuntimeHelpers.RunClassConstructor(typeof(EVariantInvalidOpError).TypeHandle);
          
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual   object CreateInstance()
        {
          object a;
          a = new EVariantInvalidOpError();
          return a;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual   object CreateInstance(string message)
        {
          object a;
          a = new EVariantInvalidOpError(message);
          return a;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual   object CreateInstance(string message, System.Exception innerException)
        {
          object a;
          a = new EVariantInvalidOpError(message, innerException);
          return a;
        }
        
      }
      
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      static EVariantInvalidOpError()
      {
        RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
        
      }
      
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public EVariantInvalidOpError() :
          base()
      {
      }
      
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public EVariantInvalidOpError(string message) :
          base(message)
      {
      }
      
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public EVariantInvalidOpError(string message, System.Exception innerException) :
          base(message, innerException)
      {
      }
      
    }
    
    /// <summary>
    /// Narrows EVariantInvalidOpError. A catch for EVariantInvalidOpError or EVariantError also
    /// takes this error.
    /// </summary>
    [TUnitNameAttribute("Borland.Vcl.Variants")]
    public class EVariantInvalidNullOpError : EVariantInvalidOpError
    {
      [ComVisible(false)]
      [CLSCompliant(false)]
      public class EVariantInvalidNullOpErrorMetaclass : Borland.Vcl.EVariantInvalidOpError.EVariantInvalidOpErrorMetaclass
      {
        public static EVariantInvalidNullOpError.EVariantInvalidNullOpErrorMetaclass Instance98;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public EVariantInvalidNullOpErrorMetaclass()
        {
          this.FInstanceTypeHandle = typeof(EVariantInvalidNullOpError).TypeHandle;
          // The parent link is the invalid-op metaclass, matching this class's base type. Reading
          // Instance97 builds that metaclass first if it does not exist yet.
          this.FClassParent = EVariantInvalidOpError.EVariantInvalidOpErrorMetaclass.Instance97;
        }
        
        static EVariantInvalidNullOpErrorMetaclass()
        {
          EVariantInvalidNullOpError.EVariantInvalidNullOpErrorMetaclass.Instance98 = new EVariantInvalidNullOpError.EVariantInvalidNullOpErrorMetaclass();
          
          RuntimeHelpers.RunClassConstructor(typeof(EVariantInvalidNullOpError).TypeHandle);
          
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual   object CreateInstance()
        {
          object a;
          a = new EVariantInvalidNullOpError();
          return a;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual   object CreateInstance(string message)
        {
          object a;
          a = new EVariantInvalidNullOpError(message);
          return a;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual   object CreateInstance(string message, System.Exception innerException)
        {
          object a;
          a = new EVariantInvalidNullOpError(message, innerException);
          return a;
        }
        
      }
      
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      static EVariantInvalidNullOpError()
      {
        RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
        
      }
      
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public EVariantInvalidNullOpError() :
          base()
      {
      }
      
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public EVariantInvalidNullOpError(string message) :
          base(message)
      {
      }
      
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public EVariantInvalidNullOpError(string message, System.Exception innerException) :
          base(message, innerException)
      {
      }
      
    }
    
  }
  
}
