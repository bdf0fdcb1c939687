using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Borland.Delphi;
namespace Borland.Vcl
{
	#region Classes
    [Borland.Delphi.TUnitName("Borland.Vcl.Classes")]
    public  class EParserError : System.Exception
    {
        #region Methods
        /// <summary>
        /// These factories return the exception rather than throwing it. The caller throws the
        /// result, as RaiseResourceNotFound does with EResNotFound.CreateFmt.
        /// </summary>
        [Borland.Delphi.TMethod(4u)]
        [MethodImpl(MethodImplOptions.NoInlining)] public static System.Exception CreateFmt(EParserErrorMetaclass Self, [In] string Msg, [In] params object[] Args) { return ExceptionHelper.CreateFmt(Self,Msg,Args); }
        [Borland.Delphi.TMethod(4u)]
        [MethodImpl(MethodImplOptions.NoInlining)] public static System.Exception CreateHelp(EParserErrorMetaclass Self, [In] string Msg, int AHelpContext) { return ExceptionHelper.CreateHelp(Self,Msg,AHelpContext); }
        [Borland.Delphi.TMethod(4u)]
        [MethodImpl(MethodImplOptions.NoInlining)] public static System.Exception CreateFmtHelp(EParserErrorMetaclass Self, [In] string Msg, [In] object[] Args, int AHelpContext) { return ExceptionHelper.CreateFmtHelp(Self,Msg,Args,AHelpContext); }
        [Borland.Delphi.TMethod(4u)]
        [MethodImpl(MethodImplOptions.NoInlining)] public static System.Exception CreateRes(EParserErrorMetaclass Self, [In] string Msg) { return ExceptionHelper.CreateRes(Self,Msg); }
        [Borland.Delphi.TMethod(4u)]
        [MethodImpl(MethodImplOptions.NoInlining)] public static System.Exception CreateResFmt(EParserErrorMetaclass Self, [In] string Msg, [In] params object[] Args) { return ExceptionHelper.CreateResFmt(Self,Msg,Args); }
		[MethodImpl(MethodImplOptions.NoInlining)] public void Free() { Borland.Delphi.TObjectHelper.Free(this);}
        [MethodImpl(MethodImplOptions.NoInlining)] [return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.ComponentClassType))] public Borland.Delphi.ComponentClassType ClassType() { return Borland.Delphi.TObjectHelper.ClassType(this); }
		[Borland.Delphi.TMethod(4u)]
		[MethodImpl(MethodImplOptions.NoInlining)] public static string ClassName(EParserErrorMetaclass Self) { return Borland.Delphi.TObjectHelper.ClassName(Self); }
		[Borland.Delphi.TMethod(4u)]
		[MethodImpl(MethodImplOptions.NoInlining)] public static bool ClassNameIs(EParserErrorMetaclass Self, [In] string Name) { return Borland.Delphi.TObjectHelper.ClassNameIs(Self,Name); }
		[Borland.Delphi.TMethod(4u)]
		[MethodImpl(MethodImplOptions.NoInlining)] [return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.ComponentClassType))] public static Borland.Delphi.ComponentClassType ClassParent(EParserErrorMetaclass Self) { return Borland.Delphi.TObjectHelper.ClassParent(Self); }
		[Borland.Delphi.TMethod(4u)]
		[MethodImpl(MethodImplOptions.NoInlining)] public static System.Type ClassInfo(EParserErrorMetaclass Self) { return Borland.Delphi.TObjectHelper.ClassInfo(Self); }
		[Borland.Delphi.TMethod(4u)]
		[MethodImpl(MethodImplOptions.NoInlining)] public static bool InheritsFrom(EParserErrorMetaclass Self, Borland.Delphi.ComponentClassType AClass) { return Borland.Delphi.TObjectHelper.InheritsFrom(Self,AClass); }
        [MethodImpl(MethodImplOptions.NoInlining)] public object FieldAddress([In] string AName) { return Borland.Delphi.TObjectHelper.FieldAddress(this, AName); }
		[Borland.Delphi.TMethod(4u)]
		[MethodImpl(MethodImplOptions.NoInlining)] public static System.Reflection.MemberInfo MethodAddress(EParserErrorMetaclass Self, [In] string AName) { return Borland.Delphi.TObjectHelper.MethodAddress(Self,AName); }
		[Borland.Delphi.TMethod(4u)]
		[MethodImpl(MethodImplOptions.NoInlining)] public static string MethodName(EParserErrorMetaclass Self, System.Reflection.MemberInfo ACode) { return Borland.Delphi.TObjectHelper.MethodName(Self,ACode); }
        [MethodImpl(MethodImplOptions.NoInlining)] public void Dispatch(ref object Message) => TObjectHelper.Dispatch(this, ref Message);
        #endregion
        #region Inner classes
        [System.CLSCompliant(false)]
        [global::System.Runtime.InteropServices.ComVisible(false)]
        public class EParserErrorMetaclass : Borland.Delphi.ComponentClassType
        {
			public static EParserErrorMetaclass Prototype;
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public EParserErrorMetaclass()
            {
				FInstanceTypeHandle = typeof(Borland.Vcl.EParserError).TypeHandle;
            }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] static EParserErrorMetaclass() 
            {
				// The prototype exists before the exception type's class constructor is forced to
				// run. That constructor in turn runs the unit's initialization first.
				Prototype = new Borland.Vcl.EParserError.EParserErrorMetaclass();
				global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(EParserError).TypeHandle);
			}
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public virtual object NewInstance() { return new Borland.Vcl.EParserError(); }
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public virtual object NewInstance(string message) { return new Borland.Vcl.EParserError(message); }
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public virtual object NewInstance(string message, global::System.Exception innerException) { return new Borland.Vcl.EParserError(message,innerException); }
        }
        #endregion
        #region Constructors
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] static EParserError() 
        {
			// Forces the Classes unit's initialization to run before this type is first used.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
		}
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public EParserError()
        {
        }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public EParserError(string message)
            : base( message)
        {
        }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public EParserError(string message, System.Exception innerException)
            : base( message ,  innerException)
        {
        }
        #endregion
	}
		#endregion
		#region Classes
    [Borland.Delphi.TUnitName("Borland.Vcl.Classes")]
    public  class TRecall : System.IDisposable
    {
		#region variables
        internal System.MarshalByRefObject StorageTarget;
        internal System.MarshalByRefObject ReferenceTarget;
        protected internal bool Disposed_;
        #endregion
        #region Methods
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void Dispose()
        {
            // Makes restoring and freeing happen at most once, even if Dispose is called again.
            if (!Disposed_)
            {
                // The saved state is copied back into the reference before Forget runs. Forget
                // frees the storage and clears the reference, so swapping the order would leave
                // nothing to restore from.
                if (ReferenceTarget != null)
                    (Borland.Delphi.Units.System.ObjectAsHelper(ReferenceTarget, typeof(TPersistentHelper)) as IPersistentComponent).Assign(StorageTarget);
                Forget();
                Disposed_ = true;
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Store()
        {
            // Copies the reference's current state into the storage object. This is the opposite
            // direction from Dispose, which assigns storage back into the reference.
            if (ReferenceTarget != null)
                (Borland.Delphi.Units.System.ObjectAsHelper(StorageTarget, typeof(TPersistentHelper)) as IPersistentComponent).Assign(ReferenceTarget);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Forget()
        {
            ReferenceTarget = null;
            Borland.Delphi.TObjectHelper.Free(StorageTarget);
            StorageTarget = null;
        }
		/// <summary>
		/// Hidden from designers. Becomes null after Forget or Dispose.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public System.MarshalByRefObject Reference { [MethodImpl(MethodImplOptions.NoInlining)] get {
			return ReferenceTarget;
		}
		 }
		[MethodImpl(MethodImplOptions.NoInlining)] public void Free() { Borland.Delphi.TObjectHelper.Free(this);}
        [MethodImpl(MethodImplOptions.NoInlining)] [return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.ComponentClassType))] public Borland.Delphi.ComponentClassType ClassType() { return Borland.Delphi.TObjectHelper.ClassType(this); }
		[Borland.Delphi.TMethod(4u)]
		[MethodImpl(MethodImplOptions.NoInlining)] public static string ClassName(TRecallMetaclass Self) { return Borland.Delphi.TObjectHelper.ClassName(Self); }
		[Borland.Delphi.TMethod(4u)]
		[MethodImpl(MethodImplOptions.NoInlining)] public static bool ClassNameIs(TRecallMetaclass Self, [In] string Name) { return Borland.Delphi.TObjectHelper.ClassNameIs(Self,Name); }
		[Borland.Delphi.TMethod(4u)]
		[MethodImpl(MethodImplOptions.NoInlining)] [return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.ComponentClassType))] public static Borland.Delphi.ComponentClassType ClassParent(TRecallMetaclass Self) { return Borland.Delphi.TObjectHelper.ClassParent(Self); }
		[Borland.Delphi.TMethod(4u)]
		[MethodImpl(MethodImplOptions.NoInlining)] public static System.Type ClassInfo(TRecallMetaclass Self) { return Borland.Delphi.TObjectHelper.ClassInfo(Self); }
		[Borland.Delphi.TMethod(4u)]
		[MethodImpl(MethodImplOptions.NoInlining)] public static bool InheritsFrom(TRecallMetaclass Self, Borland.Delphi.ComponentClassType AClass) { return Borland.Delphi.TObjectHelper.InheritsFrom(Self,AClass); }
        [MethodImpl(MethodImplOptions.NoInlining)] public object FieldAddress([In] string AName) { return Borland.Delphi.TObjectHelper.FieldAddress(this, AName); }
		[Borland.Delphi.TMethod(4u)]
		[MethodImpl(MethodImplOptions.NoInlining)] public static System.Reflection.MemberInfo MethodAddress(TRecallMetaclass Self, [In] string AName) { return Borland.Delphi.TObjectHelper.MethodAddress(Self,AName); }
		[Borland.Delphi.TMethod(4u)]
		[MethodImpl(MethodImplOptions.NoInlining)] public static string MethodName(TRecallMetaclass Self, System.Reflection.MemberInfo ACode) { return Borland.Delphi.TObjectHelper.MethodName(Self,ACode); }
        [MethodImpl(MethodImplOptions.NoInlining)] public void Dispatch(ref object Message) => TObjectHelper.Dispatch(this, ref Message);
        #endregion
        #region Inner classes
        [System.CLSCompliant(false)]
        [global::System.Runtime.InteropServices.ComVisible(false)]
        public class TRecallMetaclass : Borland.Delphi.ComponentClassType
        {
			public static TRecallMetaclass Prototype;
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public TRecallMetaclass()
            {
				FInstanceTypeHandle = typeof(TRecall).TypeHandle;
            }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] static TRecallMetaclass() 
            {
				Prototype = new Borland.Vcl.TRecall.TRecallMetaclass();
				global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TRecall).TypeHandle);
			}
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public virtual object NewInstance(System.MarshalByRefObject AStorage, System.MarshalByRefObject AReference) { return new Borland.Vcl.TRecall(AStorage,AReference); }
        }
        #endregion
        #region Constructors
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TRecall(System.MarshalByRefObject AStorage, System.MarshalByRefObject AReference)
        {
			StorageTarget = AStorage;
			ReferenceTarget = AReference;
			// The snapshot is taken at once, so Dispose restores the state as it was at
			// construction unless Store is called again later.
			this.Store();
		}
        [MethodImpl(MethodImplOptions.NoInlining)]
        static TRecall() 
        {
			// Same unit-initialization guarantee as for the other classes in this unit.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
		}
        #endregion
	}
		#endregion
		#region Classes
    [Borland.Delphi.TUnitName("Borland.Vcl.Classes")]
    [System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.LinkDemand, UnmanagedCode = true)]
    public  class TResourceStream : TCustomMemoryStream
    {
		#region variables
        internal nint ResourceInfo;
        internal nint ResourceHandle;
        #endregion
        #region Methods
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void LoadResource([THandle] nint Instance, [THandle] nint ResInfo, [In] string resourceName)
        {
			App.ResourceTitles.TitleHolder resourceTitle = new App.ResourceTitles.TitleHolder();
			resourceTitle.Title = resourceName;
			ResourceInfo = ResInfo;
			if (Borland.Vcl.THandleHelper.op_Equality(ResourceInfo,0L))
				RaiseResourceNotFound(ref resourceTitle);
			ResourceHandle = Interop.NativeMethods.LoadResource(Instance, ResourceInfo);
			if (Borland.Vcl.THandleHelper.op_Equality(ResourceHandle,0L))
				RaiseResourceNotFound(ref resourceTitle);
			try
			{
				// SetSize allocates FMemory at exactly the resource's byte count, so the copy
				// below fills the whole buffer and FSize always equals the resource length.
				this.SetSize((long)(ulong)Interop.NativeMethods.SizeofResource(Instance,ResourceInfo));
				global::System.Runtime.InteropServices.Marshal.Copy(Borland.Vcl.THandleHelper.op_Implicit(ResourceHandle),this.FMemory,0,((int)this.FSize));
			}
			 finally
			{
				// Runs even when SetSize or the copy throws. A zero handle never gets here,
				// because both not-found checks throw before the try block.
				Interop.NativeMethods.FreeResource(ResourceHandle);
			}
		}
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void RaiseResourceNotFound([In] ref App.ResourceTitles.TitleHolder resource)
        {
			// Builds the message from a resource string formatted with the resource's name or ID
			// text, and throws it. Callers never continue past this call.
			throw EResNotFound.CreateFmt(EResNotFound.EResNotFoundClassRef.SharedInstance, Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.RTLConsts),Strings.ResourceStrings.ResolveString(620294)), new object[]{resource.Title});
		}
		/// <summary>
		/// Writing is always refused, which keeps the stream read-only. Reading and seeking go
		/// through the base memory stream.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public override int Write([In] byte[] Buffer, int Offset, int Count) { throw new EStreamError(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.RTLConsts),Strings.ResourceStrings.ResolveString(620188)));}
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override void SetSize(long NewSize)
        {
            int Pos = (int)this.FPosition;
            this.FSize = NewSize;
            int newLength = (int)this.FSize;
            byte[] oldMemory = this.FMemory;
            // A negative size gives an empty buffer instead of an exception from the array
            // allocation.
            byte[] newMemory = new byte[newLength < 0 ? 0 : newLength];
            if (newLength > 0 && oldMemory != null)
            {
                // Keeps the first min(old, new) bytes. Shrinking 10 to 4 keeps bytes 0 to 3;
                // growing 4 to 10 copies 4 bytes and leaves the other 6 zero.
                int copyLength = oldMemory.Length;
                if (copyLength > newLength) copyLength = newLength;
                if (copyLength > 0) System.Array.Copy(oldMemory, newMemory, copyLength);
            }
            this.FMemory = newMemory;
            // Pos is read before FSize changes, so this compares the old position to the new size.
            // If the stream shrinks below the current position, the position moves to the new end;
            // for example, position 8 with a new size of 5 ends at 5.
            if (Pos > this.FSize) this.Seek(0L, TSeekOrigin.soEnd);
        }
        #endregion
        #region Inner classes
        [System.CLSCompliant(false)]
        [global::System.Runtime.InteropServices.ComVisible(false)]
        public class TResourceStreamMetaclass : TCustomMemoryStream.TCustomMemoryStreamMetaclass
        {
			public static TResourceStreamMetaclass Prototype;
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public TResourceStreamMetaclass()
            {
				FInstanceTypeHandle = typeof(Borland.Vcl.TResourceStream).TypeHandle;
				// Links this metaclass to the base stream's metaclass so ClassParent and
				// InheritsFrom walk up to TCustomMemoryStream.
				FClassParent = TCustomMemoryStream.TCustomMemoryStreamMetaclass.Prototype;
            }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] static TResourceStreamMetaclass() 
            {
				Prototype = new Borland.Vcl.TResourceStream.TResourceStreamMetaclass();
				global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TResourceStream).TypeHandle);
			}
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public virtual object NewInstance([THandle] nint Instance, [In] string ResName, int ResType) { return new Borland.Vcl.TResourceStream(Instance,ResName,ResType); }
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public virtual object NewInstance([THandle] nint Instance, [In] string ResName, [In] string ResType) { return new Borland.Vcl.TResourceStream(Instance,ResName,ResType); }
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public virtual object NewInstanceFromId([THandle] nint Instance, int ResID, int ResType, [In] [global::System.Runtime.InteropServices.DefaultParameterValue(TResourceStream.ResourceIdMode.Default)] [global::System.Runtime.InteropServices.Optional] TResourceStream.ResourceIdMode mode) { return new Borland.Vcl.TResourceStream(Instance,ResID,ResType,mode); }
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public virtual object NewInstanceFromId([THandle] nint Instance, int ResID, string ResType, [In] [global::System.Runtime.InteropServices.DefaultParameterValue(TResourceStream.ResourceNameMode.Default)] [global::System.Runtime.InteropServices.Optional] TResourceStream.ResourceNameMode mode) { return new Borland.Vcl.TResourceStream(Instance,ResID,ResType,mode); }
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public virtual object NewInstance() { return new Borland.Vcl.TResourceStream(); }
        }
        public enum ResourceIdMode : byte
        {
            Default = 0,
        }
        public enum ResourceNameMode : byte
        {
            Default = 0,
        }
        #endregion
        #region Constructors
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public TResourceStream([THandle] nint Instance, [In] string ResName, int ResType)
        {
			this.LoadResource(Instance,Interop.NativeMethods.FindResource(Instance,ResName,ResType),ResName);
		}
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public TResourceStream([THandle] nint Instance, [In] string ResName, [In] string ResType)
        {
			this.LoadResource(Instance,Interop.NativeMethods.FindResource(Instance,ResName,ResType),ResName);
		}
        [Borland.Delphi.TIdentifier("CreateFromID")]
        [MethodImpl(MethodImplOptions.NoInlining)] public TResourceStream([THandle] nint Instance, int ResID, int ResType, [In] [global::System.Runtime.InteropServices.DefaultParameterValue(TResourceStream.ResourceIdMode.Default)] [global::System.Runtime.InteropServices.Optional] TResourceStream.ResourceIdMode mode)
        {
			// The numeric ID is turned into its decimal text (101 becomes "101") so the not-found
			// message has something to show.
			this.LoadResource(Instance,Interop.NativeMethods.FindResource(Instance,ResID,ResType),System.Convert.ToString(ResID));
		}
        [Borland.Delphi.TIdentifier("CreateFromID")]
        [MethodImpl(MethodImplOptions.NoInlining)] public TResourceStream([THandle] nint Instance, int ResID, string ResType, [In] [global::System.Runtime.InteropServices.DefaultParameterValue(TResourceStream.ResourceNameMode.Default)] [global::System.Runtime.InteropServices.Optional] TResourceStream.ResourceNameMode mode)
        {
			this.LoadResource(Instance,Interop.NativeMethods.FindResource(Instance,ResID,ResType),System.Convert.ToString(ResID));
		}
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public TResourceStream()
        {
        }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] static TResourceStream() 
        {
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
		}
        #endregion
	}
		#endregion
}
