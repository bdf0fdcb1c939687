using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Threading;
using Borland.Vcl;
using Borland.Delphi;

namespace Borland.Vcl {
	using Borland.Vcl.Units;

	/// <summary>
	/// Base for graphics objects. It holds the shared resource data, an optional owner lock and a
	/// single change handler.
	/// </summary>
	[TUnitName("Borland.Vcl.Graphics")]
	public class TGraphicsObject : MarshalByRefObject, IPersistentComponent {
		#region Consts

		private const uint ClassMethodKind = 4;

		#endregion

		#region Fields

		internal TNotifyEvent ChangeHandler;
		internal TResData ResourceData;
		/// <summary>
		/// Null means no locking, and Lock and Unlock then do nothing.
		/// </summary>
		internal object FOwnerLock;

		#endregion

		#region Methods

		#region Instance

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void AssignTo([In] MarshalByRefObject Dest) {
			TPersistentHelper.AssignTo(this, Dest);
		} // AssignTo

		/// <summary>
		/// The sender is this object; with no handler set, nothing happens.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)] protected internal virtual void Changed() {
			if (ChangeHandler != null)
				ChangeHandler(this);
		} // Changed

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void DefineProperties(TFiler Filer) {
			TPersistentHelper.DefineProperties(this, Filer);
		} // DefineProperties

        /// <summary>
        /// Must be paired with Unlock while OwnerLock is unchanged. If OwnerLock changes in
        /// between, Monitor.Exit runs on an object that is not held and throws. Nested Lock calls
        /// on one thread are allowed because Monitor is re-entrant.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal void Lock() {
            if (null != FOwnerLock)
                Monitor.Enter(FOwnerLock);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal void Unlock() {
            if (null != FOwnerLock)
                Monitor.Exit(FOwnerLock);
        }

		/// <summary>
		/// This never creates a handle, unlike reading TFont.Handle. Null resource data counts as
		/// no handle.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)] public bool HandleAllocated() {
			bool Result;
			int Ord1;

			if (this.ResourceData != null) {
				Ord1 = (THandleHelper.op_Inequality(((ResourceData)).Handle, IntPtr.Zero) ? 1 : 0);
			} else
				Ord1 = 0;
			Result = Ord1 != 0;
			return Result;
		} // HandleAllocated

		/// <summary>
		/// The base hash keeps two objects apart even when they share resource data. The data's
		/// hash is shifted left one bit before the XOR.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)] public override int GetHashCode() {
			int Result;

			Result = base.GetHashCode();
			if (this.ResourceData != null)
				Result ^= ((ResourceData)).GetHashCode() << 1;
			return Result;
		} // GetHashCode

		[Browsable(false)]
		public object OwnerLock {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get {
				Object Result;
				
				Result = FOwnerLock;
				return Result;
			} // get_OwnerLock

			[MethodImpl(MethodImplOptions.NoInlining)]
			set {
				FOwnerLock = value;
			} // set_OwnerLock
		} // OwnerLock

#region Event OnChange

		/// <summary>
		/// Only one handler is held; adding one replaces the current one.
		/// </summary>
		[Browsable(false)]
		public event TNotifyEvent OnChange {
			// Synchronized locks this instance, so the accessors do not interleave with each
			// other.
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)] add {
				set_OnChange(value);
			}
			
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)] remove {
				set_OnChange(null);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)] public TNotifyEvent get_OnChange() {
			return ChangeHandler;
		} // get_OnChange
		
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)] public void set_OnChange(TNotifyEvent Value) {
			ChangeHandler = Value;
		} // set_OnChange

#endregion

		[MethodImpl(MethodImplOptions.NoInlining)] protected internal virtual MarshalByRefObject GetOwner() {
			return TPersistentHelper.GetOwner(this);
		} // GetOwner

        /// <summary>
        /// Interface calls go through the virtual methods, so overrides in derived classes take
        /// effect.
        /// </summary>
        void IPersistentComponent.AssignTo(MarshalByRefObject Dest) {
            this.AssignTo(Dest);
        }

        void IPersistentComponent.DefineProperties(TFiler Filer) {
            this.DefineProperties(Filer);
        }

        MarshalByRefObject IPersistentComponent.GetOwner() {
            return this.GetOwner();
        }

		[MethodImpl(MethodImplOptions.NoInlining)] public TGraphicsObject() : base() {
			TPersistentHelper.Create(this);
		} // Create

		[MethodImpl(MethodImplOptions.NoInlining)] public virtual void Assign([In] MarshalByRefObject Source) {
			TPersistentHelper.Assign(this, Source);
		} // Assign

		[MethodImpl(MethodImplOptions.NoInlining)] public virtual string GetNamePath() {
			return TPersistentHelper.GetNamePath(this);
		} // GetNamePath

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual IDesignerNotify GetRootDesigner() {
			return TPersistentHelper.GetRootDesigner(this);
		} // GetRootDesigner

		[MethodImpl(MethodImplOptions.NoInlining)] public void Free() {
			TObjectHelper.Free(this);
		} // Free

		[MethodImpl(MethodImplOptions.NoInlining)] [return: TAliasType(typeof(ComponentClassType))] public ComponentClassType ClassType() {
			return TObjectHelper.ClassType(this);
		} // ClassType

		[MethodImpl(MethodImplOptions.NoInlining)] [TMethodAttribute(ClassMethodKind)] public static String ClassName(TGraphicsObject.GraphicsObjectClassRef Self) {
			return TObjectHelper.ClassName(Self);
		} // ClassName

		[MethodImpl(MethodImplOptions.NoInlining)] [TMethodAttribute(ClassMethodKind)] public static bool ClassNameIs(TGraphicsObject.GraphicsObjectClassRef Self, [In] String Name) {
			return TObjectHelper.ClassNameIs(Self, Name);
		} // ClassNameIs

		[MethodImpl(MethodImplOptions.NoInlining)] [TMethodAttribute(ClassMethodKind)] [return: TAliasType(typeof(ComponentClassType))] public static ComponentClassType ClassParent(TGraphicsObject.GraphicsObjectClassRef Self) {
			return TObjectHelper.ClassParent(Self);
		} // ClassParent

		[MethodImpl(MethodImplOptions.NoInlining)] [TMethodAttribute(ClassMethodKind)] public static Type ClassInfo(TGraphicsObject.GraphicsObjectClassRef Self) {
			return TObjectHelper.ClassInfo(Self);
		} // ClassInfo

		[MethodImpl(MethodImplOptions.NoInlining)] [TMethodAttribute(ClassMethodKind)] public static bool InheritsFrom(TGraphicsObject.GraphicsObjectClassRef Self, [In] ComponentClassType AClass) {
			return TObjectHelper.InheritsFrom(Self, AClass);
		} // InheritsFrom

		[MethodImpl(MethodImplOptions.NoInlining)]
        [TMethodAttribute(ClassMethodKind)]
        public static System.Reflection.MemberInfo MethodAddress(TGraphicsObject.GraphicsObjectClassRef Self, [In] String AName) {
			return TObjectHelper.MethodAddress(Self, AName);
		} // MethodAddress

		[MethodImpl(MethodImplOptions.NoInlining)]
        [TMethodAttribute(ClassMethodKind)]
        public static string MethodName(TGraphicsObject.GraphicsObjectClassRef Self, System.Reflection.MemberInfo ACode) {
			return TObjectHelper.MethodName(Self, ACode);
		} // MethodName

		[MethodImpl(MethodImplOptions.NoInlining)] public object FieldAddress([In] String AName) {
			return TObjectHelper.FieldAddress(this, AName);
		} // FieldAddress

		[MethodImpl(MethodImplOptions.NoInlining)] public void Dispatch([In, Out] ref object Message) {
			TObjectHelper.Dispatch(this, ref Message);
		} // Dispatch

		#endregion

		#endregion

		#region Constructors

		/// <summary>
		/// Runs the Graphics class constructor first, so its shared state exists before any
		/// graphics object is built.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)] static TGraphicsObject() {
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Graphics).TypeHandle);
		} // TGraphicsObject

		#endregion

		#region Types

		/// <summary>
		/// Root class reference; FClassParent is not set here.
		/// </summary>
		[CLSCompliant(false)]
		[ComVisible(false)]
		public class GraphicsObjectClassRef : ComponentClassType {
			public static TGraphicsObject.GraphicsObjectClassRef SharedInstance;

			[MethodImpl(MethodImplOptions.NoInlining)] public GraphicsObjectClassRef() : base() {
				this.FInstanceTypeHandle = typeof(TGraphicsObject).TypeHandle;
			} // Create

			/// <summary>
			/// SharedInstance is assigned before TGraphicsObject's class constructor is run.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)] static GraphicsObjectClassRef() {
				SharedInstance = new TGraphicsObject.GraphicsObjectClassRef();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TGraphicsObject).TypeHandle);
			} // GraphicsObjectClassRef

			[MethodImpl(MethodImplOptions.NoInlining)] public virtual Object CreateInstance() {
				Object Result;

				Result = new TGraphicsObject();
				return Result;
			} // CreateInstance
		} // GraphicsObjectClassRef

		#endregion

	} // TGraphicsObject
} // Borland.Vcl
