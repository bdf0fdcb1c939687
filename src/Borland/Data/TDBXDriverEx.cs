using System;
using System.Collections.Generic;
using System.Data;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Borland.Delphi;
using Borland.Vcl;

namespace Borland.Data
{
	#region TDBXDriverEx

	/// <summary>
	/// Driver base that keeps named command factories; FCommandFactories owns each
	/// CommandEventHolder added to it.
	/// </summary>
	[TUnitNameAttribute("Borland.Data.DBXCommon")]
	public abstract class TDBXDriverEx : TDBXDriver
	{
		// The meta data command factory
		internal TDBXCommandFactory metaDataCommandFactory;

		// List of command factories
		protected internal TStrings FCommandFactories;

		[System.Runtime.CompilerServices.MethodImpl(
          System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal virtual TDBXCommand CreateMorphCommand(
			TDBXContext DbxContext,
			TDBXConnection Connection,
			TDBXCommand MorphicCommand)
		{
			// Looks up the factory registered for the command's type. One registered under ""
			// serves as a catch-all for types without their own entry, and with neither the result
			// is null. Example: with "MetaDataCommand" and "" registered, a command of type "SQL"
			// goes to the "" factory.
			int a = FCommandFactories.IndexOf(MorphicCommand.CommandType);
			if (a < 0)
			{
				a = FCommandFactories.IndexOf("");
			}
			TDBXCommand b;
			if (a < 0)
			{
				b = null;
			}
			else
			{
				// Every object in the list is a CommandEventHolder added by AddCommandFactory.
				CommandEventBridge.CommandEventHolder c = FCommandFactories.get_Objects(a) as CommandEventBridge.CommandEventHolder;
				b = c.CreateCommandHandler(DbxContext, Connection, MorphicCommand);
			}
			return b;
		}

		[System.Runtime.CompilerServices.MethodImpl(
          System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal void LoadMetaDataCommandFactory([In]string MetaDataCommandFactoryClassName, [In]string MetaDataCommandFactoryPackageName)
		{
			// The factory class must be registered in the shared class registry; otherwise the
			// exception names the package to link. The instance is kept in metaDataCommandFactory
			// so Dispose can free it.
			TClassRegistry a = TClassRegistry.GetClassRegistry(TClassRegistry.ClassRegistryMetaclass.SharedMetaclass);
			if (a.HasClass(MetaDataCommandFactoryClassName))
			{
				metaDataCommandFactory = a.CreateInstance(MetaDataCommandFactoryClassName) as TDBXCommandFactory;
				AddCommandFactory("MetaDataCommand", new TDBXCreateCommandEvent(metaDataCommandFactory.CreateCommand));
			}
			else
			{
				throw new System.Exception("Class \"" + MetaDataCommandFactoryClassName + "\" has not been linked into this executable.  Link the package \"" + MetaDataCommandFactoryPackageName + "\" into your project.");
			}
		}


		[System.Runtime.CompilerServices.MethodImpl(
          System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal void AddCommandFactory(string Name, TDBXCreateCommandEvent OnCreateCommand)
		{
			// The holder belongs to FCommandFactories and is freed in Dispose.
			CommandEventBridge.CommandEventHolder a = new CommandEventBridge.CommandEventHolder();
			a.CreateCommandHandler = OnCreateCommand;
			FCommandFactories.AddObject(Name, a);
		}
		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public class DriverExClass : TDBXDriver.DriverMetaclass
		{
			public static TDBXDriverEx.DriverExClass Instance;

			[System.Runtime.CompilerServices.MethodImpl(
              System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public DriverExClass()
			{
				FInstanceTypeHandle = typeof(TDBXDriverEx).TypeHandle;
				FClassParent = TDBXDriver.DriverMetaclass.SharedInstance;
			}

			[System.Runtime.CompilerServices.MethodImpl(
              System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			static DriverExClass()
			{
				Instance = new DriverExClass();
				System.RuntimeTypeHandle tempRuntimeTypeHandle;
				tempRuntimeTypeHandle = typeof(TDBXDriverEx).TypeHandle;
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(tempRuntimeTypeHandle);
			}

			[System.Runtime.CompilerServices.MethodImpl(
              System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public virtual System.Object CreateInstance()
			{
				// The class is abstract, so its metaclass makes no instance and returns null.
				return null;
			}

		}

		#region Constructors & Destructor
		[System.Runtime.CompilerServices.MethodImpl(
          System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public TDBXDriverEx()
		{
			// The list is created at construction so AddCommandFactory and lookups never meet a
			// null list.
			FCommandFactories = new TStringList();
		}


		[System.Runtime.CompilerServices.MethodImpl(
          System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void Dispose()
		{
			if (!(Disposed_))
			{
				// Holders are freed before the list, because the list is the only place this class
				// keeps them. The meta-data factory is freed afterwards, once the holder that
				// called into it is gone.
				for (int a = 0, b = FCommandFactories.Count; a < b; a++)
				{
					TObjectHelper.Free(FCommandFactories.get_Objects(a));
				}
				object tempRef_FCommandFactories = FCommandFactories;
				Borland.Vcl.Units.SysUtils.FreeAndNil(ref tempRef_FCommandFactories);
				FCommandFactories = tempRef_FCommandFactories as TStrings;
				object tempRef_metaDataCommandFactory = metaDataCommandFactory;
				Borland.Vcl.Units.SysUtils.FreeAndNil(ref tempRef_metaDataCommandFactory);
				metaDataCommandFactory = tempRef_metaDataCommandFactory as TDBXCommandFactory;
				base.Dispose();
				Disposed_ = true;
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(
          System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static TDBXDriverEx()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.Units.DBXCommon).TypeHandle);
		}
		#endregion
	}
	#endregion
}
