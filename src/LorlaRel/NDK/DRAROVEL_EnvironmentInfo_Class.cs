/*
 * Detects whether the process is 32- or 64-bit, whether the platform uses Windows or Unix path
 * separators, and which .NET runtime is hosting it, caching each answer in a field behind a
 * read-only property. Detection runs once per object: the public constructor calls
 * InitializeFlags, which runs three static detectors. Each detector writes its own separate set of
 * fields, so their order does not change the result. The nested metaclass keeps one shared
 * Instance, built in its static constructor, and can create new objects, each of which runs
 * detection again. The remaining class-level and instance helpers forward straight to
 * TObjectHelper.
 */
namespace LorlaRel.NDK
{
	using System;
	using System.IO;
	using System.Runtime.InteropServices;

	using Borland.Delphi;

	using LorlaRel.NDK.Units;

	[TUnitName("LorlaRel.NDK.GisDefs")]
	public class DRAROVEL_EnvironmentInfo_Class
	{
		/// <summary>
		/// Class-reference type for DRAROVEL_EnvironmentInfo_Class: one shared object, built in the
		/// static constructor, that reports the outer type through FInstanceTypeHandle and can
		/// construct instances.
		/// </summary>
		[ComVisible(false)]
		[CLSCompliant(false)]
		public class EnvironmentInfoMetaclass : ComponentClassType
		{
			/// <summary>
			/// Assigned once by the static constructor below; the class-level helpers of the outer
			/// class take a metaclass like this as their Self argument.
			/// </summary>
			public static DRAROVEL_EnvironmentInfo_Class.EnvironmentInfoMetaclass Instance;
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public EnvironmentInfoMetaclass() : base()
			{
				Bootstrap.RuntimeInitializer.Initialize();
				// Binds this metaclass to the outer type, so the base class answers type queries
				// for DRAROVEL_EnvironmentInfo_Class.
				FInstanceTypeHandle = typeof(DRAROVEL_EnvironmentInfo_Class).TypeHandle;
			}
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			static EnvironmentInfoMetaclass()
			{
				Bootstrap.RuntimeInitializer.Initialize();
				Instance = new DRAROVEL_EnvironmentInfo_Class.EnvironmentInfoMetaclass();
				// Runs the outer class's static constructor after Instance is set, which in turn
				// initializes the GisDefs unit before anything obtained through the metaclass is
				// used.
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DRAROVEL_EnvironmentInfo_Class).TypeHandle);
			}
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public virtual object CreateInstance()
			{
				// Goes through the public constructor, so the returned object already has every
				// flag detected.
				object l0 = new DRAROVEL_EnvironmentInfo_Class();
				return l0;
			}
		}
		
		/// <summary>
		/// is32Flag and is64Flag are always opposite once DetectBitness has run, and both describe
		/// the process, not the operating system.
		/// </summary>
		internal bool is32Flag;

		internal bool is64Flag;

		/// <summary>
		/// isWindowsFlag and isUnixFlag are always opposite; the choice comes only from the path
		/// separator convention.
		/// </summary>
		internal bool isWindowsFlag;

		internal bool isUnixFlag;

		internal bool isNativeFlag;

		/// <summary>
		/// After DetectRuntime, isNetFlag is always true and isNativeFlag always false, while
		/// isMsNetFlag is the negation of isMonoFlag.
		/// </summary>
		internal bool isNetFlag;

		internal bool isMsNetFlag;

		internal bool isMonoFlag;

		/// <summary>
		/// Only ever a backslash or '/', set together with isWindowsFlag.
		/// </summary>
		internal char dirSeparator;
		
		/// <summary>
		/// Can be called again to refresh the cached flags; each detector overwrites its fields
		/// outright rather than combining them with old values.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void InitializeFlags()
		{
			DRAROVEL_EnvironmentInfo_Class.DetectBitness(this);
			DRAROVEL_EnvironmentInfo_Class.DetectPlatform(this);
			DRAROVEL_EnvironmentInfo_Class.DetectRuntime(this);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public DRAROVEL_EnvironmentInfo_Class() : base()
		{
			Bootstrap.RuntimeInitializer.Initialize();
			// Detection happens eagerly, so every property below is a plain field read with no
			// work done at access time.
			this.InitializeFlags();
		}

		[System.ComponentModel.Browsable(false)]
		public bool Is32
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return is32Flag;
			}
		}

		[System.ComponentModel.Browsable(false)]
		public bool Is64
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return is64Flag;
			}
		}

		[System.ComponentModel.Browsable(false)]
		public bool IsWindows
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return isWindowsFlag;
			}
		}

		[System.ComponentModel.Browsable(false)]
		public bool IsUnix
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return isUnixFlag;
			}
		}

		/// <summary>
		/// Always false, because DetectRuntime sets it to a fixed value.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public bool IsNative
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return isNativeFlag;
			}
		}

		[System.ComponentModel.Browsable(false)]
		public bool IsNET
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return isNetFlag;
			}
		}

		[System.ComponentModel.Browsable(false)]
		public bool IsMsNET
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return isMsNetFlag;
			}
		}

		[System.ComponentModel.Browsable(false)]
		public bool IsMono
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return isMonoFlag;
			}
		}

		[System.ComponentModel.Browsable(false)]
		public char DirSep
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return dirSeparator;
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void Free()
		{
			// Release goes through TObjectHelper.Free rather than through any cleanup code in this
			// class.
			TObjectHelper.Free(this);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[return: TAliasType(typeof(Borland.Delphi.ComponentClassType))]
		public Borland.Delphi.ComponentClassType ClassType()
		{
			return TObjectHelper.ClassType(this);
		}

		/// <summary>
		/// These static helpers take the metaclass as Self and forward to TObjectHelper, so
		/// class-level queries work without an instance.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[TMethodAttribute(4u)]
		public static string ClassName(DRAROVEL_EnvironmentInfo_Class.EnvironmentInfoMetaclass Self)
		{
			return TObjectHelper.ClassName(Self);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[TMethodAttribute(4u)]
		public static bool ClassNameIs(DRAROVEL_EnvironmentInfo_Class.EnvironmentInfoMetaclass Self, [System.Runtime.InteropServices.In] string Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[TMethodAttribute(4u)]
		[return: TAliasType(typeof(Borland.Delphi.ComponentClassType))]
		public static Borland.Delphi.ComponentClassType ClassParent(DRAROVEL_EnvironmentInfo_Class.EnvironmentInfoMetaclass Self)
		{
			return TObjectHelper.ClassParent(Self);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[TMethodAttribute(4u)]
		public static Type ClassInfo(DRAROVEL_EnvironmentInfo_Class.EnvironmentInfoMetaclass Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[TMethodAttribute(4u)]
		public static bool InheritsFrom(DRAROVEL_EnvironmentInfo_Class.EnvironmentInfoMetaclass Self, Borland.Delphi.ComponentClassType AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[TMethodAttribute(4u)]
		public static System.Reflection.MemberInfo MethodAddress(DRAROVEL_EnvironmentInfo_Class.EnvironmentInfoMetaclass Self, [System.Runtime.InteropServices.In] string AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[TMethodAttribute(4u)]
		public static string MethodName(DRAROVEL_EnvironmentInfo_Class.EnvironmentInfoMetaclass Self, System.Reflection.MemberInfo ACode)
		{
			return TObjectHelper.MethodName(Self, ACode);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public object FieldAddress([System.Runtime.InteropServices.In] string AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static DRAROVEL_EnvironmentInfo_Class()
		{
			Bootstrap.RuntimeInitializer.Initialize();
			// Forces the GisDefs unit's static constructor to run, so that unit is initialized
			// before this class is used.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisDefs).TypeHandle);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static void DetectBitness([System.Runtime.InteropServices.In] DRAROVEL_EnvironmentInfo_Class a)
		{
			// A 4-byte pointer means a 32-bit process; any other size counts as 64-bit. Example:
			// in a 64-bit process IntPtr.Size is 8, giving is32Flag false and is64Flag true.
			if (IntPtr.Size == 4)
				a.is32Flag = true;
			else
				a.is32Flag = false;
			a.is64Flag = !a.is32Flag;
		}
		 
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static void DetectPlatform([System.Runtime.InteropServices.In] DRAROVEL_EnvironmentInfo_Class a)
		{
			// Any separator other than a backslash is treated as Unix, and the stored separator is
			// then set to '/' rather than copied from Path.
			if (Path.DirectorySeparatorChar == '\\')
			{
				a.isWindowsFlag = true;
				a.dirSeparator = '\\';
			}
			else
			{
				a.isWindowsFlag = false;
				a.dirSeparator = '/';
			}
			a.isUnixFlag = !a.isWindowsFlag;		
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static void DetectRuntime([System.Runtime.InteropServices.In] DRAROVEL_EnvironmentInfo_Class a)
		{
			// These two flags are fixed values, not detected.
			a.isNativeFlag = false;
			a.isNetFlag = true;
			// Type.GetType returns null when the named type cannot be resolved, so Mono is
			// reported only if that type loads in the current runtime; otherwise the runtime
			// counts as Microsoft .NET.
			Type t = Type.GetType(Strings.ResourceStrings.ResolveString(36606));
			if (t != null)
				a.isMonoFlag = true;
			else
				a.isMonoFlag = false;
			a.isMsNetFlag = !a.isMonoFlag;
		}
	}
}
