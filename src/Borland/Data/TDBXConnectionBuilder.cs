namespace Borland.Data
{
	using System;
	using System.ComponentModel;
	using System.Reflection;
	using System.Runtime.InteropServices;
	using Borland.Delphi;
	using Borland.Data;
	using Borland.Vcl.Units;
	using Borland.Vcl;
	
	/// <summary>
	/// TDBXConnectionBuilder 
	/// </summary>
	[Borland.Delphi.TUnitName("Borland.Data.DBXCommon")]
	public class TDBXConnectionBuilder : System.IDisposable
	{
		/// <summary>
		/// Class-reference object for TDBXConnectionBuilder. Its CreateInstance overloads build
		/// either an empty builder or a copy of a given one.
		/// </summary>
		[CLSCompliant(false),ComVisible(false)]
		public class ConnectionBuilderMeta : Borland.Delphi.ComponentClassType
		{
			public static Borland.Data.TDBXConnectionBuilder.ConnectionBuilderMeta Instance;

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public ConnectionBuilderMeta()
			{
				Bootstrap.RuntimeInitializer.Initialize();
				this.FInstanceTypeHandle = typeof(TDBXConnectionBuilder).TypeHandle;
			} // constructor 'ConnectionBuilderMeta'

			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			static ConnectionBuilderMeta()
			{
				Bootstrap.RuntimeInitializer.Initialize();
				TDBXConnectionBuilder.ConnectionBuilderMeta.Instance = new ConnectionBuilderMeta();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TDBXConnectionBuilder).TypeHandle);
			} // constructor 'ConnectionBuilderMeta'


			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			protected internal virtual System.Object CreateInstance()
			{
				System.Object result = new TDBXConnectionBuilder();
				return result;
			} // function 'CreateInstance'

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			protected internal virtual System.Object CreateInstance(Borland.Data.TDBXConnectionBuilder Source)
			{
				System.Object result = new TDBXConnectionBuilder(Source);
				return result;
			} // function 'CreateInstance'

		} // class 'TDBXConnectionBuilder.ConnectionBuilderMeta'


		/// <summary>
		/// The Source* fields keep the caller's original request. They are copied unchanged into
		/// every derived builder, while DelegateHead is what moves along the chain.
		/// </summary>
		internal Borland.Data.TDBXProperties SourceProperties;

		internal string SourceConnectionName;

		internal string SourceUserName;

		internal string SourcePassword;

		internal Borland.Data.TDBXConnectionFactory ConnectionFactory;

		/// <summary>
		/// When true, Dispose frees the chain from DelegateHead. When false, the chain belongs to
		/// another builder and is only dropped.
		/// </summary>
		internal bool OwnsDelegates;

		internal Borland.Data.TDBXDelegateItem DelegateHead;

		internal Borland.Data.TDBXContext Context;

		internal Borland.Data.TDBXDelegateDriver Driver;

		protected internal bool Disposed_;

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal Borland.Data.TDBXProperties GetConnectionProperties()
		{
			return this.DelegateHead.FProperties;
		} // function 'GetConnectionProperties'

		/// <summary>
		/// Joins the names of the chain in order with a resource-string separator. For names A, B
		/// and C it yields A, separator, B, separator, C. Requires DelegateHead to be set.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal string BuildDelegationSignature()
		{
			Borland.Data.TDBXDelegateItem item;
			string result = this.DelegateHead.FName;
			item = this.DelegateHead.FNext;
			if (item is Borland.Data.TDBXDelegateItem)
			{
				do
				{
					result = result + Strings.ResourceStrings.ResolveString(68974) + item.FName;
					item = item.FNext;
				} while (item is Borland.Data.TDBXDelegateItem);
			}
			return result;
		} // function 'BuildDelegationSignature'

		/// <summary>
		/// Copies the request of a. The context is a new TDBXContext built from a's, so each
		/// builder frees its own. The delegate chain is duplicated only when a does not own it;
		/// otherwise this builder shares a's head without owning it.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void CopyFrom(Borland.Data.TDBXConnectionBuilder a)
		{
			this.Context = new Borland.Data.TDBXContext(a.Context);
			this.SourceConnectionName = a.SourceConnectionName;
			this.SourceUserName = a.SourceUserName;
			this.SourcePassword = a.SourcePassword;
			this.ConnectionFactory = a.ConnectionFactory;
			this.SourceProperties = a.SourceProperties;
			if (!a.OwnsDelegates)
			{
				this.OwnsDelegates = true;
				// Node-by-node copy: a chain A->B->C gives three new items with the same names and
				// the same property objects, so only the nodes are owned here.
				if (a.DelegateHead is Borland.Data.TDBXDelegateItem)
				{
					Borland.Data.TDBXDelegateItem sourceItem;
					Borland.Data.TDBXDelegateItem targetItem;
					// Any chain this builder already holds is freed before the new head replaces
					// it.
					System.Object tempSysUtils1 = this.DelegateHead;
					Borland.Vcl.Units.SysUtils.FreeAndNil(ref tempSysUtils1);
					this.DelegateHead = tempSysUtils1 as Borland.Data.TDBXDelegateItem;
					sourceItem = a.DelegateHead;
					targetItem = new Borland.Data.TDBXDelegateItem();
					this.DelegateHead = targetItem;
					if (sourceItem is Borland.Data.TDBXDelegateItem)
					{
						do
						{
							targetItem.FName = sourceItem.FName;
							targetItem.FProperties = sourceItem.FProperties;
							// A new next item is made only while the source has one, so the copy
							// ends with a null FNext at the same place.
							if (sourceItem.FNext is Borland.Data.TDBXDelegateItem)
							{
								targetItem.FNext = new Borland.Data.TDBXDelegateItem();
							}
							targetItem = targetItem.FNext;
							sourceItem = sourceItem.FNext;
						} while (sourceItem is Borland.Data.TDBXDelegateItem);
					}
				}
			}
			else
			{
				this.DelegateHead = a.DelegateHead;
			}
		} // procedure 'CopyFrom'

		/// <summary>
		/// Opens a connection for the current head delegate. The driver name comes from the head's
		/// properties. A name found in the factory's DriverList uses that driver's registered
		/// properties; any other name uses the head's properties as they stand.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal Borland.Data.TDBXConnection OpenConnection()
		{
			Borland.Data.TDBXConnectionBuilder builder;
			Borland.Data.TDBXProperties properties = this.DelegateHead.FProperties;
			Borland.Data.TDBXProperties driverProperties;
			int driverIndex;
			Borland.Data.TDBXConnection connection;
			string driverName = this.ConnectionFactory.GetDriverNameFromProperties(properties);
			driverIndex = this.ConnectionFactory.DriverList.IndexOf(driverName);
			if (driverIndex < 0)
			{
				driverProperties = properties;
			}
			else
			{
				driverProperties = this.ConnectionFactory.GetDriverProperties(driverName);
			}
			builder = null;
			try
			{
				// A temporary copy carries the request to the driver, so the driver works with a
				// builder whose chain position and context are its own.
				builder = new Borland.Data.TDBXConnectionBuilder(this);
				builder.Driver = this.ConnectionFactory.CreateDelegateDriver(driverName, driverProperties);
				connection = builder.Driver.CreateConnection(builder);
				// Cleared before Free so that disposing the temporary builder does not free the
				// driver it was given.
				builder.Driver = null;
			}
			finally
			{
				builder.Free();
			}
			return connection;
		} // function 'OpenConnection'

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static TDBXConnectionBuilder()
		{
			Bootstrap.RuntimeInitializer.Initialize();
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.Units.DBXCommon).TypeHandle);
		} // constructor 'TDBXConnectionBuilder'

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal TDBXConnectionBuilder()
		{
			Bootstrap.RuntimeInitializer.Initialize();
		} // constructor 'Create'

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal TDBXConnectionBuilder(Borland.Data.TDBXConnectionBuilder Source)
		{
			Bootstrap.RuntimeInitializer.Initialize();
			this.CopyFrom(Source);
		} // constructor 'Create'


		/// <summary>
		/// Context and Driver are always freed, and the chain only when owned. A repeat call does
		/// nothing.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void Dispose()
		{
			if (!Disposed_)
			{
				System.Object tempSysUtils1 = this.Context;
				Borland.Vcl.Units.SysUtils.FreeAndNil(ref tempSysUtils1);
				this.Context = tempSysUtils1 as Borland.Data.TDBXContext;
				System.Object tempSysUtils2 = this.Driver;
				Borland.Vcl.Units.SysUtils.FreeAndNil(ref tempSysUtils2);
				this.Driver = tempSysUtils2 as Borland.Data.TDBXDelegateDriver;
				if (this.OwnsDelegates)
				{
					System.Object tempSysUtils3 = this.DelegateHead;
					Borland.Vcl.Units.SysUtils.FreeAndNil(ref tempSysUtils3);
					this.DelegateHead = tempSysUtils3 as Borland.Data.TDBXDelegateItem;
				}
				else
				{
					this.DelegateHead = null;
				}
				Disposed_ = true;
			}
		} // procedure 'Dispose'

		/// <summary>
		/// Opens the next delegate's connection by pointing DelegateHead at FNext for the duration
		/// of OpenConnection. The old head is restored in finally, even when opening throws.
		/// Expects the head to have a next item, since OpenConnection reads that item's properties.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public Borland.Data.TDBXConnection CreateDelegateeConnection()
		{
			Borland.Data.TDBXDelegateItem savedHead;
			savedHead = this.DelegateHead;
			this.DelegateHead = this.DelegateHead.FNext;
			try
			{
				return this.OpenConnection();
			}
			finally
			{
				this.DelegateHead = savedHead;
			}
		} // function 'CreateDelegateeConnection'

		/// <summary>
		/// Properties of the current head delegate. These change while CreateDelegateeConnection
		/// has moved the head.
		/// </summary>
		[Browsable(false)]
		public Borland.Data.TDBXProperties ConnectionProperties
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return this.GetConnectionProperties();
			} // function 'get_ConnectionProperties'
		    
		} // property 'ConnectionProperties'

		[Browsable(false)]
		public string DelegationSignature
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return this.BuildDelegationSignature();
			} // function 'get_DelegationSignature'
		    
		} // property 'DelegationSignature'

		/// <summary>
		/// Properties given with the original request, independent of the position in the chain.
		/// </summary>
		[Browsable(false)]
		public Borland.Data.TDBXProperties InputConnectionProperties
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return this.SourceProperties;
			} // function 'get_InputConnectionProperties'
		    
		} // property 'InputConnectionProperties'

		[Browsable(false)]
		public string InputConnectionName
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return this.SourceConnectionName;
			} // function 'get_InputConnectionName'
		    
		} // property 'InputConnectionName'

		[Browsable(false)]
		public string InputUserName
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return this.SourceUserName;
			} // function 'get_InputUserName'
		    
		} // property 'InputUserName'

		[Browsable(false)]
		public string InputPassword
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return this.SourcePassword;
			} // function 'get_InputPassword'
		    
		} // property 'InputPassword'

		[Browsable(false)]
		public Borland.Data.TDBXContext DbxContext
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return this.Context;
			} // function 'get_DbxContext'
		    
		} // property 'DbxContext'

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void Free()
		{
			Borland.Delphi.TObjectHelper.Free(this);
		} // procedure 'Free'


		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.ComponentClassType))]
		public Borland.Delphi.ComponentClassType ClassType()
		{
			return Borland.Delphi.TObjectHelper.ClassType(this);
		} // function 'ClassType'

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[TMethodAttribute(4)]
		public static string ClassName(Borland.Data.TDBXConnectionBuilder.ConnectionBuilderMeta Self)
		{
			return Borland.Delphi.TObjectHelper.ClassName(Self);
		} // function 'ClassName'

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[TMethodAttribute(4)]
		public static bool ClassNameIs(Borland.Data.TDBXConnectionBuilder.ConnectionBuilderMeta Self, [System.Runtime.InteropServices.In] string Name)
		{
			return Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
		} // function 'ClassNameIs'

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[TMethodAttribute(4)]
		[return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.ComponentClassType))]
		public static Borland.Delphi.ComponentClassType ClassParent(Borland.Data.TDBXConnectionBuilder.ConnectionBuilderMeta Self)
		{
			return Borland.Delphi.TObjectHelper.ClassParent(Self);
		} // function 'ClassParent'

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[TMethodAttribute(4)]
		public static System.Type ClassInfo(Borland.Data.TDBXConnectionBuilder.ConnectionBuilderMeta Self)
		{
			return Borland.Delphi.TObjectHelper.ClassInfo(Self);
		} // function 'ClassInfo'

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[TMethodAttribute(4)]
		public static bool InheritsFrom(Borland.Data.TDBXConnectionBuilder.ConnectionBuilderMeta Self, Borland.Delphi.ComponentClassType AClass)
		{
			return Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
		} // function 'InheritsFrom'

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[TMethodAttribute(4)]
		public static System.Reflection.MemberInfo MethodAddress(Borland.Data.TDBXConnectionBuilder.ConnectionBuilderMeta Self, [System.Runtime.InteropServices.In] string AName)
		{
			return Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
		} // function 'MethodAddress'

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[TMethodAttribute(4)]
		public static string MethodName(Borland.Data.TDBXConnectionBuilder.ConnectionBuilderMeta Self, System.Reflection.MemberInfo ACode)
		{
			return Borland.Delphi.TObjectHelper.MethodName(Self, ACode);
		} // function 'MethodName'


		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public System.Object FieldAddress([System.Runtime.InteropServices.In] string AName)
		{
			return Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
		} // function 'FieldAddress'

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void Dispatch(ref System.Object Message)
		{
			Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
		} // procedure 'Dispatch'

	} // class 'TDBXConnectionBuilder'
}
