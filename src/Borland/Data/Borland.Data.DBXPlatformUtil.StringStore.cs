using System;
using Borland.Vcl;
using Borland.Delphi;
using Borland.Data;
using Borland.Data.Units;


namespace Borland.Data
{
	/// <summary>
	/// Hashtable keyed by string, with string values. Keys compare with String.Equals, so lookups
	/// are case-sensitive.
	/// </summary>
	[Borland.Delphi.TUnitName("Borland.Data.DBXPlatformUtil")]
	public class TDBXStringStore : System.Collections.Hashtable
	{
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal string GetString([global::System.Runtime.InteropServices.In] string key)
		{
			// A missing key gives null. A null key throws ArgumentNullException. A non-string
			// value stored through the base Hashtable makes the cast throw InvalidCastException.
			return (string)((System.Collections.Hashtable)this)[key];
		}

		/// <summary>
		/// Replaces any value already stored under key. A null value is allowed, but a null key
		/// throws.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void SetString([global::System.Runtime.InteropServices.In] string key, [global::System.Runtime.InteropServices.In] string value)
		{
			((System.Collections.Hashtable)this)[key] = value;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool Contains([global::System.Runtime.InteropServices.In] string Name)
		{
			return this.ContainsKey(Name);
		}

		/// <summary>
		/// Other .NET languages see this indexer as a property named Strings.
		/// </summary>
		[global::System.Runtime.CompilerServices.IndexerName("Strings")]
		[global::System.ComponentModel.Browsable(false)]
		public string this[[global::System.Runtime.InteropServices.In] string Name]
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return GetString(Name);
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[param: global::System.Runtime.InteropServices.In]
			set
			{
				SetString(Name, value);
			}
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static TDBXStringStore()
		{
			Bootstrap.RuntimeInitializer.Initialize();
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.Units.DBXPlatformUtil).TypeHandle);
		}

		[global::System.Runtime.InteropServices.ComVisible(false)]
		[global::System.CLSCompliant(false)]
		public class StringStoreMetaclass : Borland.Delphi.ComponentClassType
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public StringStoreMetaclass()
			{
				Bootstrap.RuntimeInitializer.Initialize();
				FInstanceTypeHandle = typeof(Borland.Data.TDBXStringStore).TypeHandle;
			}

			public static TDBXStringStore.StringStoreMetaclass Instance;

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			static StringStoreMetaclass()
			{
				Bootstrap.RuntimeInitializer.Initialize();
				Instance = new TDBXStringStore.StringStoreMetaclass();
				global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TDBXStringStore).TypeHandle);
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public virtual System.Object CreateInstance()
			{
				System.Object result = new TDBXStringStore();
				return result;
			}
		}
	}

}
