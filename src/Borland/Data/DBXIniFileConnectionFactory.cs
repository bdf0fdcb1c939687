/*
 * Builds a connection factory's driver and connection lists from INI files. DerivedOpen opens the
 * base factory first. If the DriversFile path is set, it reads the drivers file. If the
 * ConnectionsFile path is set, it reads the connections file. It then calls CreateDelegatePaths.
 * ReadProperties turns one INI section into a TDBXProperties holding name=value pairs. LoadDrivers
 * stores one such set per name in the "ConnectionNames" section into DriverList. LoadConnections
 * stores one set per section, wrapped in a TDBXPropertiesItem, into ConnectionList. Both paths
 * start empty, so they must be set before opening. The nested class-reference types create new
 * instances on request.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Borland.Delphi;
using Borland.Vcl;

namespace Borland.Data
{
	#region TDBXIniFileConnectionFactory

	/// <summary>
	///  Factory for the INI File Secondary Driver
	/// </summary>
	[TUnitNameAttribute("Borland.Data.DBXCommon")]
	public class TDBXIniFileConnectionFactory : TDBXConnectionFactory
	{
		/// <summary>
		/// Path of the connections INI file; empty means no connections are loaded on open.
		/// </summary>
		internal string connectionsFilePath;
		/// <summary>
		/// Path of the drivers INI file; empty means no drivers are loaded on open.
		/// </summary>
		internal string driversFilePath;

		// private functions
		[System.Runtime.CompilerServices.MethodImpl(
          System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal TDBXProperties ReadProperties(
			TMemIniFile iniFile,
			string sectionName,
			bool addName)
		{
			// Starts as null so the finally block can tell whether the list was ever created.
			TStringList sectionValues = null;
			int index, count;
			TStringList propertyList;
			TDBXProperties result;
			TDBXProperties properties = null;
			propertyList = null;
			try
			{
				// The caller owns the returned object; on any failure before the hand-off, the
				// finally block frees it instead.
				properties = new TDBXProperties();
				// Create all the necessary temporary lists
				sectionValues = new TStringList();
				// Read in all the driver properties
				iniFile.ReadSectionValues(sectionName, sectionValues);
				// Copy the name value pairs into the property list below
				propertyList = new TStringList();
				// Count is read once, so the loop covers exactly the pairs present in the section
				// when it was read.
				for (index = 0, count = sectionValues.Count; index < count; index++)
				{
					// Only the value is trimmed, not the key. For example, "HostName=  db1  " is
					// stored as "HostName=db1".
					propertyList.Add(sectionValues.get_Names(index) + "=" + Borland.Vcl.Units.SysUtils.Trim(sectionValues.get_ValueFromIndex(index)));
				}
				// Add the name of the driver or connection name as required
				if(addName)
					propertyList.Add("Name=" + sectionName);
				// We need to free the existing list first before we create a new one
				object o = properties.entries;
				// FreeAndNil needs a ref to an object, so the old entries go through a local;
				// afterwards the local is nil.
				Borland.Vcl.Units.SysUtils.FreeAndNil(ref o);
				// Writes the emptied reference back before the new list is assigned, so entries
				// never points at a freed list.
				properties.entries = o as TStrings;
				// Assign it to our current properties
				properties.entries = propertyList;
				// Ownership has moved to properties, so clearing the local keeps the finally block
				// from freeing the list now in use.
				propertyList = null;
				// Return a reference to our properties item
				result = properties;
				// Ownership passes to the caller, so the finally block must not free the returned
				// object.
				properties = null;
			}
			finally
			{
				// Free up temporaries
				sectionValues.Free();
				// Both are null once handed on, and freeing null does nothing.
				TObjectHelper.Free(propertyList);
				TObjectHelper.Free(properties);
			}
			// Reached only when no exception occurred, so result is always assigned here.
			return result;
		}

		/// <summary>
		/// Reads a section without appending a "Name=" entry; LoadDrivers uses it for driver
		/// sections.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(
          System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal TDBXProperties GetSectionProperties(
			TMemIniFile iniFile,
			[In]string sectionName)
		{
			// With addName false, the property list holds only the section's own keys.
			return ReadProperties(iniFile, sectionName, false);
		}

		/// <summary>
		/// Fills DriverList from the drivers file, keyed by each name in its "ConnectionNames"
		/// section.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(
          System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void LoadDrivers()
		{
			TStringList names = null;
			int index, count;
			TMemIniFile iniFile = null;
			try
			{
				// The memory INI file is read once from driversFilePath; every section read below
				// uses that loaded copy.
				iniFile = new TMemIniFile(driversFilePath);
				// Create all the necessary temporary lists
				names = new TStringList();
				// Get the current list of drivers
				iniFile.ReadSection("ConnectionNames", names);
				// Check if we do not have any drivers
				if (names.Count == 0)
				{
					// Raise an exception
					FDBXContext.Error(
						22,
						Borland.Vcl.Units.SysUtils.WideFormat(
							"Section \"{0}\" is missing or empty in \"{1}\"",
							new object[] {"ConnectionNames", driversFilePath}));
				}
				// Run through all the drivers
				for (index = 0, count = names.Count; index < count; index++)
				{
					// Each driver's section is read by name, and the properties are stored
					// directly as the list object, unlike connections, which are wrapped in a
					// TDBXPropertiesItem.
					DriverList.AddObject(names.get_Strings(index), GetSectionProperties(iniFile, names.get_Strings(index)));
				}
			}
			finally
			{
				// Free up all the temporary lists
				names.Free();
				// Freed even when the empty-section error path is taken.
				iniFile.Free();
			}
		}

		/// <summary>
		/// Fills ConnectionList from every section of the connections file; there is no required
		/// index section here, and an empty file adds nothing.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(
          System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void LoadConnections()
		{
			TStringList sections = null;
			int index, count;
			TMemIniFile iniFile = null;
			try
			{
				iniFile = new TMemIniFile(connectionsFilePath);
				// Create all the necessary temporary lists
				sections = new TStringList();
				// Get the current list of connections
				iniFile.ReadSections(sections);
				// Run through all the connections
				for (index = 0, count = sections.Count; index < count; index++)
				{
					// With addName true, a section such as [MyConn] holding "Database=x" gives
					// "Database=x" and then "Name=MyConn".
					TDBXProperties properties = ReadProperties(iniFile, sections.get_Strings(index), true);
					// Add the connection to our list of connections
					ConnectionList.AddObject(sections.get_Strings(index), new TDBXPropertiesItem(properties));
				}
			}
			finally
			{
				// Free up all the temporary lists
				iniFile.Free();
				sections.Free();
			}
		}
		#region Overrides
		/// <summary>
		/// Order matters: the base open comes first, then drivers, then connections.
		/// CreateDelegatePaths runs last, after both lists are filled.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(
          System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override void DerivedOpen()
		{
			// Calls the base Open, not DerivedOpen, before any file is read.
			base.Open();
			// Check to see if we have a drivers file to load
			if (Borland.Delphi.Units.System.CompareStrings(driversFilePath, "") != 0)
				LoadDrivers();
			// Check to see if we have a connections file to load
			if (Borland.Delphi.Units.System.CompareStrings(connectionsFilePath, "") != 0)
				LoadConnections();
			CreateDelegatePaths();
		}

		/// <summary>
		/// Does nothing, so the loaded lists are not cleared on close.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(
          System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override void DerivedClose()
		{
		}

		#endregion

		#region Constructors & Destructor

		[System.Runtime.CompilerServices.MethodImpl(
          System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public TDBXIniFileConnectionFactory()
		{
			// Both paths start empty, so a fresh factory loads nothing until DriversFile or
			// ConnectionsFile is set.
			connectionsFilePath = "";
			driversFilePath = "";
		}

		[System.Runtime.CompilerServices.MethodImpl(
          System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void Dispose()
		{
			// The Disposed_ flag makes repeated calls do nothing, so base.Dispose runs only once.
			if (!(Disposed_))
			{
				base.Dispose();
				connectionsFilePath = "";
				driversFilePath = "";
				Disposed_ = true;
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(
          System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static TDBXIniFileConnectionFactory()
		{
			// Makes sure the static initialisation of the DBXCommon unit runs before this type is
			// first used.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.Units.DBXCommon).TypeHandle);
		}

		#endregion

		#region Properties
		/// <summary>
		/// Setting this after the factory is open has no effect until the next DerivedOpen, because
		/// the file is read only there.
		/// </summary>
		[Browsable(false)]
		public String DriversFile
		{
			[System.Runtime.CompilerServices.MethodImpl(
          System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return driversFilePath;
			}

			[System.Runtime.CompilerServices.MethodImpl(
          System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				driversFilePath = value;
			}

		}

		/// <summary>
		/// Like DriversFile, this is read only during DerivedOpen, and an empty string skips
		/// loading connections.
		/// </summary>
		[Browsable(false)]
		public String ConnectionsFile
		{
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
			{
				return connectionsFilePath;
			}

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
			{
				connectionsFilePath = value;
			}
		}
		#endregion
		/// <summary>
		/// A class-reference object for the factory. It records the factory's type handle and its
		/// parent class reference, and it can create new factories.
		/// </summary>
		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public class IniFileConnectionFactoryClass : TDBXConnectionFactory.FactoryClassRef
		{
			/// <summary>
			/// The single shared class reference, created in the static constructor.
			/// </summary>
			public static TDBXIniFileConnectionFactory.IniFileConnectionFactoryClass Instance70;

			[System.Runtime.CompilerServices.MethodImpl(
              System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public IniFileConnectionFactoryClass()
			{
				FInstanceTypeHandle = typeof(TDBXIniFileConnectionFactory).TypeHandle;
				// Links to the base factory's class reference as this one's parent.
				FClassParent = TDBXConnectionFactory.FactoryClassRef.Instance;
			}

			[System.Runtime.CompilerServices.MethodImpl(
              System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			static IniFileConnectionFactoryClass()
			{
				// Creates the shared instance first, then forces the factory type's own static
				// initialisation.
				Instance70 = new IniFileConnectionFactoryClass();
				System.RuntimeTypeHandle tempRuntimeTypeHandle;
				tempRuntimeTypeHandle = typeof(TDBXIniFileConnectionFactory).TypeHandle;
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(tempRuntimeTypeHandle);
			}

			[System.Runtime.CompilerServices.MethodImpl(
              System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public virtual System.Object CreateInstance()
			{
				// A factory made this way has both paths empty until they are set.
				object result = new TDBXIniFileConnectionFactory();
				return result;
			}

		}
	}
	#endregion

	#region TDBXPropertiesItem

	/// <summary>
	///  This is an internal object that our ini file driver uses to manage driver
	///  properties that have been accessed already by the application.
	/// </summary>
	[TUnitNameAttribute("Borland.Data.DBXCommon")]
	public class TDBXPropertiesItem : System.IDisposable
	{
		/// <summary>
		/// The item owns these properties and frees them in Dispose.
		/// </summary>
		public TDBXProperties FProperties;
		/// <summary>
		/// Not set by the constructor; freed together with the properties when the item is
		/// disposed.
		/// </summary>
		public TDBXDelegateItem FDeletgatePath;
		/// <summary>
		/// Set once Dispose has run, so a second call does nothing.
		/// </summary>
		protected internal bool Disposed_;

		#region Constructors & Destructor
		[System.Runtime.CompilerServices.MethodImpl(
          System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public TDBXPropertiesItem(TDBXProperties Properties)
		{
			FProperties = Properties;
		}


		/// <summary>
		/// Frees both owned objects and leaves each field null.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void Dispose()
		{
			if (!(Disposed_))
			{
				// FreeAndNil takes a ref to an object, so each field goes through a local, and the
				// nulled value is written back.
				object tempRef_FProperties = FProperties;
				Borland.Vcl.Units.SysUtils.FreeAndNil(ref tempRef_FProperties);
				FProperties = tempRef_FProperties as TDBXProperties;
				object tempRef_FDeletgatePath = FDeletgatePath;
				Borland.Vcl.Units.SysUtils.FreeAndNil(ref tempRef_FDeletgatePath);
				FDeletgatePath = tempRef_FDeletgatePath as TDBXDelegateItem;
				Disposed_ = true;
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(
          System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static TDBXPropertiesItem()
		{
			// Runs the DBXCommon unit's static initialisation before this type is used.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.Units.DBXCommon).TypeHandle);
		}

		#endregion

		#region Methods

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void Free()
		{
			// Hands the item to TObjectHelper.Free.
			TObjectHelper.Free(this);
		}

		[System.Runtime.CompilerServices.MethodImpl(
          System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[return: TAliasType(typeof(ComponentClassType))]
		public ComponentClassType ClassType()
		{
			return TObjectHelper.ClassType(this);
		}

		/// <summary>
		/// The class-level helpers from here on take the class reference as Self and forward to the
		/// matching TObjectHelper call.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(
          System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[TMethodAttribute(4u)]
		public static String ClassName(PropertiesItemClass Self)
		{
			return TObjectHelper.ClassName(Self);
		}

		[System.Runtime.CompilerServices.MethodImpl(
          System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[TMethodAttribute(4u)]
		public static bool ClassNameIs(PropertiesItemClass Self, [In]String Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}

		[System.Runtime.CompilerServices.MethodImpl(
          System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[TMethodAttribute(4u)]
		[return: TAliasType(typeof(ComponentClassType))]
		public static ComponentClassType ClassParent(PropertiesItemClass Self)
		{
			return TObjectHelper.ClassParent(Self);
		}

		[System.Runtime.CompilerServices.MethodImpl(
          System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[TMethodAttribute(4u)]
		public static System.Type ClassInfo(PropertiesItemClass Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}

		[System.Runtime.CompilerServices.MethodImpl(
          System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[TMethodAttribute(4u)]
		public static bool InheritsFrom(PropertiesItemClass Self, ComponentClassType AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}

		[System.Runtime.CompilerServices.MethodImpl(
          System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[TMethodAttribute(4u)]
		public static System.Reflection.MemberInfo MethodAddress(PropertiesItemClass Self, [In]String AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}

		[System.Runtime.CompilerServices.MethodImpl(
          System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[TMethodAttribute(4u)]
		public static String MethodName(PropertiesItemClass Self, System.Reflection.MemberInfo ACode)
		{
			return TObjectHelper.MethodName(Self, ACode);
		}

		/// <summary>
		/// Instance-level lookup; like Dispatch below, it forwards this object to TObjectHelper.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(
          System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public Object FieldAddress([In]String AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}

		[System.Runtime.CompilerServices.MethodImpl(
          System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void Dispatch(ref Object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}
		#endregion
		/// <summary>
		/// The class reference for TDBXPropertiesItem. Its shared Instance is made in the static
		/// constructor.
		/// </summary>
		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public class PropertiesItemClass : ComponentClassType
		{
			/// <summary>
			/// Assigned once, in the static constructor.
			/// </summary>
			public static TDBXPropertiesItem.PropertiesItemClass Instance;

			[System.Runtime.CompilerServices.MethodImpl(
              System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public PropertiesItemClass()
			{
				// Records the item's type handle so the class-level helpers can work on this type.
				FInstanceTypeHandle = typeof(TDBXPropertiesItem).TypeHandle;
			}

			[System.Runtime.CompilerServices.MethodImpl(
              System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			static PropertiesItemClass()
			{
				// Creates the shared instance, then runs TDBXPropertiesItem's static
				// initialisation.
				Instance = new PropertiesItemClass();
				System.RuntimeTypeHandle tempRuntimeTypeHandle;
				tempRuntimeTypeHandle = typeof(TDBXPropertiesItem).TypeHandle;
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(tempRuntimeTypeHandle);
			}

			[System.Runtime.CompilerServices.MethodImpl(
              System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public virtual Object CreateInstance(TDBXProperties Properties)
			{
				// Wraps the given properties in a new item, which takes ownership of them and
				// frees them on Dispose.
				object result = new TDBXPropertiesItem(Properties);
				return result;
			}

		}
	}
	#endregion
}
