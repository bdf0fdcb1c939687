/*
 * Declares static ...ToBytes methods, each taking a value (a string, a 16-, 32- or 64-bit integer,
 * a double or a Borland.Vcl.TBcd) followed by a params byte array, plus Delphi-style object
 * members that forward to Borland.Delphi.TObjectHelper. The nested PlatformBytesMetaclass stands
 * for the class as a value: its static constructor builds the shared Instance and then forces
 * TPlatformBytes's own class constructor to run. That constructor in turn runs the class
 * constructor of DBPlatform.Units.DBPlatform, so the unit is set up before the class is used.
 * Static class methods such as ClassName take the metaclass as Self, while Free, ClassType,
 * FieldAddress and Dispatch act on an instance.
 */
using System;
using Borland.Vcl;
using Borland.Delphi;
using DBPlatform;
using DBPlatform.Units;



namespace DBPlatform
{
	/// <summary>
	/// Tags the class with the unit name DBPlatform, the same unit whose class constructor the
	/// static constructor below forces to run.
	/// </summary>
	[Borland.Delphi.TUnitName("DBPlatform")]
	public class TPlatformBytes
	{
		/// <summary>
		/// Every ...ToBytes method takes its bytes through params, so callers may pass one array,
		/// loose byte arguments or nothing at all; with no arguments Bytes arrives as an empty
		/// array, and the null check only matters when a caller passes null explicitly.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void StringToBytes(string Value, params byte[] Bytes)
		{
			if (Bytes != null)
				Bytes = (byte[])Bytes.Clone();
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void WideStringToBytes(string Value, params byte[] Bytes)
		{
			if (Bytes != null)
				Bytes = (byte[])Bytes.Clone();
        }

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void Int16ToBytes(short Value, params byte[] Bytes)
		{
			if (Bytes != null)
                Bytes = (byte[])Bytes.Clone();
        }

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void Int32ToBytes(int Value, params byte[] Bytes)
		{
			if (Bytes != null)
                Bytes = (byte[])Bytes.Clone();
        }

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void Int64ToBytes(long Value, params byte[] Bytes)
		{
			if (Bytes != null)
				Bytes = (byte[])Bytes.Clone();
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void DoubleToBytes(double Value, params byte[] Bytes)
		{
			if (Bytes != null)
				Bytes = (byte[])Bytes.Clone();
		}

		/// <summary>
		/// BcdToBytes and TimeStampToBytes share the same shape: both take a Borland.Vcl.TBcd and
		/// call its cmu method after the array check.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void BcdToBytes(Borland.Vcl.TBcd Value, params byte[] Bytes)
		{
            if (Bytes != null)
                Bytes = (byte[])Bytes.Clone();
            Value.cmu();
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void TimeStampToBytes(Borland.Vcl.TBcd Value, params byte[] Bytes)
		{
            if (Bytes != null)
                Bytes = (byte[])Bytes.Clone();
            Value.cmu(); 
        }
        
		/// <summary>
		/// Delphi-style Free: passes this instance to TObjectHelper.Free rather than doing any
		/// release work itself.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void Free()
		{
			Borland.Delphi.TObjectHelper.Free(this);
		}

		/// <summary>
		/// Returns the metaclass of this object as reported by TObjectHelper; the TAliasType
		/// attribute on the return value marks it as the ComponentClassType alias.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.ComponentClassType))]
		public Borland.Delphi.ComponentClassType ClassType()
		{
			return Borland.Delphi.TObjectHelper.ClassType(this);
		}

		/// <summary>
		/// From here through MethodName, every class method is static and takes the metaclass as
		/// Self instead of an instance, so it can be called without a TPlatformBytes object; each
		/// one is a single forward to the TObjectHelper method of the same name.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[Borland.Delphi.TMethodAttribute(4u)]
		public static string ClassName(DBPlatform.TPlatformBytes.PlatformBytesMetaclass Self)
		{
			return Borland.Delphi.TObjectHelper.ClassName(Self);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[Borland.Delphi.TMethodAttribute(4u)]
		public static bool ClassNameIs(DBPlatform.TPlatformBytes.PlatformBytesMetaclass Self, [global::System.Runtime.InteropServices.In] string Name)
		{
			return Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[Borland.Delphi.TMethodAttribute(4u)]
		[return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.ComponentClassType))]
		public static Borland.Delphi.ComponentClassType ClassParent(DBPlatform.TPlatformBytes.PlatformBytesMetaclass Self)
		{
			return Borland.Delphi.TObjectHelper.ClassParent(Self);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[Borland.Delphi.TMethodAttribute(4u)]
		public static System.Type ClassInfo(DBPlatform.TPlatformBytes.PlatformBytesMetaclass Self)
		{
			return Borland.Delphi.TObjectHelper.ClassInfo(Self);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[Borland.Delphi.TMethodAttribute(4u)]
		public static bool InheritsFrom(DBPlatform.TPlatformBytes.PlatformBytesMetaclass Self, Borland.Delphi.ComponentClassType AClass)
		{
			return Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
		}

		/// <summary>
		/// The method is looked up by AName and comes back as a MemberInfo, the form that
		/// MethodName below accepts to map it back to a name.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[Borland.Delphi.TMethodAttribute(4u)]
		public static System.Reflection.MemberInfo MethodAddress(DBPlatform.TPlatformBytes.PlatformBytesMetaclass Self, [global::System.Runtime.InteropServices.In] string AName)
		{
			return Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[Borland.Delphi.TMethodAttribute(4u)]
		public static string MethodName(DBPlatform.TPlatformBytes.PlatformBytesMetaclass Self, System.Reflection.MemberInfo ACode)
		{
			return Borland.Delphi.TObjectHelper.MethodName(Self, ACode);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public object FieldAddress([global::System.Runtime.InteropServices.In] string AName)
		{
			return Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
		}

		/// <summary>
		/// Message is passed by ref, so the helper can replace the object the caller's variable
		/// points to.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void Dispatch(ref object Message)
		{
			Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
		}

		/// <summary>
		/// Metaclass for TPlatformBytes: a ComponentClassType subclass that stands for the class
		/// itself and can create instances of it.
		/// </summary>
		[global::System.Runtime.InteropServices.ComVisible(false)]
		[global::System.CLSCompliant(false)]
		public class PlatformBytesMetaclass : Borland.Delphi.ComponentClassType
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public PlatformBytesMetaclass()
			{
				Bootstrap.RuntimeInitializer.Initialize();
                // FInstanceTypeHandle comes from ComponentClassType; setting it here binds this
                // metaclass to the TPlatformBytes type.
                FInstanceTypeHandle = typeof(DBPlatform.TPlatformBytes).TypeHandle;
			}

            /// <summary>
            /// Set once by the static constructor below and shared by all callers that need the
            /// TPlatformBytes metaclass.
            /// </summary>
            public static DBPlatform.TPlatformBytes.PlatformBytesMetaclass Instance;

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			static PlatformBytesMetaclass()
			{
				Bootstrap.RuntimeInitializer.Initialize();
                // Instance is assigned before TPlatformBytes's class constructor is forced, so the
                // field is already set while that constructor and the unit constructor it triggers
                // are running.
                Instance = new DBPlatform.TPlatformBytes.PlatformBytesMetaclass();
                global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DBPlatform.TPlatformBytes).TypeHandle);
			}

			/// <summary>
			/// Virtual so that metaclasses of derived classes can return their own type; this one
			/// returns a new TPlatformBytes typed as object.
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public virtual System.Object CreateInstance()
			{
                System.Object result = new DBPlatform.TPlatformBytes();
				return result;
			}
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static TPlatformBytes()
		{
			Bootstrap.RuntimeInitializer.Initialize();
			// Forces the DBPlatform unit's class constructor, so the first touch of TPlatformBytes
			// also sets up that unit.
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DBPlatform.Units.DBPlatform).TypeHandle);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public TPlatformBytes()
		{
			Bootstrap.RuntimeInitializer.Initialize();
		}

	}

}
