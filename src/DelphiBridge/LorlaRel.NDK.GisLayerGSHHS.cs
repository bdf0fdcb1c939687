using System;
using DelphiBridge;





namespace DelphiBridge
{
	/// <summary>
	///   Object holding a 3D location.
	/// </summary>
	internal class DelphiObject
	{
		/// <summary>
		///   3D location.
		/// </summary>
		public LorlaRel.NDK.DRAROVEL_Point3D Location3D;

		/// <summary>
		///   Destroy current istance only if manually created.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void FreeInstance()
		{
			global::Borland.Delphi.TObjectHelper.Free(this);
		}

		/// <summary>
		///   Returns a reference to the current instance class type.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[return: global::Borland.Delphi.TAliasType(typeof(global::Borland.Delphi.ComponentClassType))]
		public global::Borland.Delphi.ComponentClassType GetClassType()
		{
			return global::Borland.Delphi.TObjectHelper.ClassType(this);
		}

		/// <summary>
		///   Returns a class name.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::Borland.Delphi.TMethodAttribute(0x4)]
		public static string GetClassName(
				DelphiObject.DelphiClassRef Self
			)
		{
			return global::Borland.Delphi.TObjectHelper.ClassName(Self);
		}

		/// <summary>
		///   Returns true if a given name is the name of the class or one of its ancestor classes.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::Borland.Delphi.TMethodAttribute(0x4)]
		public static bool IsClassNamed(
				DelphiObject.DelphiClassRef Self,
				[global::System.Runtime.InteropServices.In()]string Name
			)
		{
			return global::Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
		}

		/// <summary>
		///   Returns a reference to the class type of the ancestor class.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::Borland.Delphi.TMethodAttribute(0x4)]
		[return: global::Borland.Delphi.TAliasType(typeof(global::Borland.Delphi.ComponentClassType))]
		public static global::Borland.Delphi.ComponentClassType GetClassParent(
				DelphiObject.DelphiClassRef Self
			)
		{
			return global::Borland.Delphi.TObjectHelper.ClassParent(Self);
		}

		/// <summary>
		///   Returns the type information associated with a specified class.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::Borland.Delphi.TMethodAttribute(0x4)]
		public static global::System.Type GetClassInfo(
				DelphiObject.DelphiClassRef Self
			)
		{
			return global::Borland.Delphi.TObjectHelper.ClassInfo(Self);
		}

		/// <summary>
		///   Returns true if the class is descended from a specified class.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::Borland.Delphi.TMethodAttribute(0x4)]
		public static bool DerivesFrom(
				DelphiObject.DelphiClassRef Self,
				global::Borland.Delphi.ComponentClassType AClass
			)
		{
			return global::Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
		}

		/// <summary>
		///   Returns a method of the class by its name.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::Borland.Delphi.TMethodAttribute(0x4)]
		public static global::System.Reflection.MemberInfo FindMethodAddress(
				DelphiObject.DelphiClassRef Self,
				[global::System.Runtime.InteropServices.In()]string AName
			)
		{
			return global::Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
		}

		/// <summary>
		///   Returns the name of a method of the class.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::Borland.Delphi.TMethodAttribute(0x4)]
		public static string GetMethodName(
				DelphiObject.DelphiClassRef Self,
				global::System.Reflection.MemberInfo ACode
			)
		{
			return global::Borland.Delphi.TObjectHelper.MethodName(Self, ACode);
		}

		/// <summary>
		///   Returns the address of any field, method, or property.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public object GetFieldAddress(
				[global::System.Runtime.InteropServices.In()]string AName
			)
		{
			return global::Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
		}

		/// <summary>
		///   Handles Message records passed to the Dispatch method.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void DispatchMessage(ref object Message)
		{
			global::Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static DelphiObject()
		{
			global::Bootstrap.RuntimeInitializer.Initialize();

			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisLayerLandXML).TypeHandle);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public DelphiObject()
		{
			global::Bootstrap.RuntimeInitializer.Initialize();
		}

		[global::System.Runtime.InteropServices.ComVisible(false)]
		[global::System.CLSCompliant(false)]
		public class DelphiClassRef : global::Borland.Delphi.ComponentClassType
		{
			/// <summary>
			///    Single object. All members are static.instance
			/// </summary>
			public static DelphiObject.DelphiClassRef Shared;

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public DelphiClassRef()
			{
				global::Bootstrap.RuntimeInitializer.Initialize();
				FInstanceTypeHandle = typeof(DelphiObject).TypeHandle;
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			static DelphiClassRef()
			{
				global::Bootstrap.RuntimeInitializer.Initialize();

				DelphiObject.DelphiClassRef.Shared = new DelphiObject.DelphiClassRef();

				global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DelphiObject).TypeHandle);
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public virtual object CreateInstance()
			{
				return new DelphiObject();
			}
		}
	}
}

namespace LorlaRel.NDK
{
	/// <summary>
	///   Since version 8.0, container for all registered objects for a particular unit has been created.
	///   This is a saver way of initializing all classes which may be linked with classes from this unit.
	/// </summary>
	[global::Borland.Delphi.TUnitName("LorlaRel.NDK.GisLayerGSHHS")]
	public class Unit_GisLayerGSHHS
	{
		/// <summary>
		///   This procedure registers a provided layer in Layer Factory.
		/// </summary>
		/// <param name = "Self">
		///   instance required for in C#
		/// </param>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::Borland.Delphi.TMethodAttribute(0x4)]
		public static void SelfRegisterLayer(GisLayerGshhsUnitClassRef Self)
		{
			// Registers the layer as a local vector format that supports reading only.
			LorlaRel.NDK.Units.GisRegistredLayers.RegisterLayer(
				global::Strings.ResourceStrings.ResolveString(576928), 
				global::Strings.ResourceStrings.ResolveString(576948), 
				DRAROVEL_LayerGSHHS.LayerGshhsClassRef.Shared, 
				global::Strings.ResourceStrings.ResolveString(577092), 
				DRAROVEL_RegisteredLayerType.gisRegisteredLayerTypeVector, 
				DRAROVEL_RegisteredFormatType.gisRegisteredFormatTypeLocal, 
				DRAROVEL_RegisteredOperations.gisRegisteredOperationTypeRead, 
				false
			);
		}

		/// <summary>
		///   Destroy current istance only if manually created.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void Free()
		{
			global::Borland.Delphi.TObjectHelper.Free(this);
		}

		/// <summary>
		///   Returns a reference to the current instance class type.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[return: global::Borland.Delphi.TAliasType(typeof(global::Borland.Delphi.ComponentClassType))]
		public global::Borland.Delphi.ComponentClassType ClassType()
		{
			return global::Borland.Delphi.TObjectHelper.ClassType(this);
		}

		/// <summary>
		///   Returns a class name.
		/// </summary>
		/// <returns>
		///   String containing the name of the instance class
		/// </returns>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::Borland.Delphi.TMethodAttribute(0x4)]
		public static string ClassName(
				GisLayerGshhsUnitClassRef Self
			)
		{
			return global::Borland.Delphi.TObjectHelper.ClassName(Self);
		}

		/// <summary>
		///   Returns true if a given name is the name of the class to create or one of its ancestor classes.
		/// </summary>
		/// <param name = "Name">
		///   String containing the name of the class based on which the new instance will be created
		/// </param>
		/// <returns>
		///   True if class name is OK
		/// </returns>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::Borland.Delphi.TMethodAttribute(0x4)]
		public static bool ClassNameIs(
				GisLayerGshhsUnitClassRef Self,
				[global::System.Runtime.InteropServices.In()]string Name
			)
		{
			return global::Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
		}

		/// <summary>
		///   Returns a reference to the class type of the current instance’s ancestor class.
		/// </summary>
		/// <returns>
		///   Class type for this instance’s parent class.
		/// </returns>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::Borland.Delphi.TMethodAttribute(0x4)]
		[return: global::Borland.Delphi.TAliasType(typeof(global::Borland.Delphi.ComponentClassType))]
		public static global::Borland.Delphi.ComponentClassType ClassParent(
				GisLayerGshhsUnitClassRef Self
			)
		{
			return global::Borland.Delphi.TObjectHelper.ClassParent(Self);
		}

		/// <summary>
		///   Returns a pointer to the type information structure associated with a specified class.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::Borland.Delphi.TMethodAttribute(0x4)]
		public static global::System.Type ClassInfo(
				GisLayerGshhsUnitClassRef Self
			)
		{
			return global::Borland.Delphi.TObjectHelper.ClassInfo(Self);
		}

		/// <summary>
		///   Returns true if this instance is descended from a specified class.
		/// </summary>
		/// <param name = "AClass">
		///   Class from which this instance should descend
		/// </param>
		/// <returns>
		///   True if this instance is descended from a class specified by AClass
		/// </returns>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::Borland.Delphi.TMethodAttribute(0x4)]
		public static bool InheritsFrom(
				GisLayerGshhsUnitClassRef Self,
				global::Borland.Delphi.ComponentClassType AClass
			)
		{
			return global::Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
		}

		/// <summary>
		///   Returns a pointer to a class or instance using the name passed as a parameter.
		/// </summary>
		/// <param name = "AName">
		///   Class or instance name
		/// </param>
		/// <returns>
		///   Pointer to a class or instance
		/// </returns>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::Borland.Delphi.TMethodAttribute(0x4)]
		public static global::System.Reflection.MemberInfo MethodAddress(
				GisLayerGshhsUnitClassRef Self,
				[global::System.Runtime.InteropServices.In()]string AName
			)
		{
			return global::Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
		}

		/// <summary>
		///   Returns the names of any function or procedure in a class or instance at the address specified by a paramater ACode.
		/// </summary>
		/// <param name = "ACode">
		///   Code to be checked
		/// </param>
		/// <returns>
		///   Method name
		/// </returns>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::Borland.Delphi.TMethodAttribute(0x4)]
		public static string MethodName(
				GisLayerGshhsUnitClassRef Self,
				global::System.Reflection.MemberInfo ACode
			)
		{
			return global::Borland.Delphi.TObjectHelper.MethodName(Self, ACode);
		}

		/// <summary>
		///   Returns the address of any field, method, or property.
		/// </summary>
		/// <param name = "AName">
		///   Address that can be used to call, read, or write the identified field, method, or property
		/// </param>
		/// <returns>
		///   Field address
		/// </returns>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public object FieldAddress(
				[global::System.Runtime.InteropServices.In()]string AName
			)
		{
			return global::Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
		}

		/// <summary>
		///   Handles Message records passed to the Dispatch method.
		/// </summary>
		/// <param name = "Message">
		///   Message is a record pass by Dispatch or DefaultHandler
		/// </param>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void Dispatch(ref object Message)
		{
			global::Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static Unit_GisLayerGSHHS()
		{
			global::Bootstrap.RuntimeInitializer.Initialize();

			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisLayerGSHHS).TypeHandle);
		}

		/// <summary>
		///   Since version 8.0, container for all registered objects for a particular unit has been created.
		///   This is a saver way of initializing all classes which may be linked with classes from this unit.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public Unit_GisLayerGSHHS()
		{
			global::Bootstrap.RuntimeInitializer.Initialize();
		}

		/// <summary>
		///   Since version 8.0, container for all registered objects for a particular unit has been created.
		///   This is a saver way of initializing all classes which may be linked with classes from this unit.
		/// </summary>
		[global::System.CLSCompliant(false)]
		[global::System.Runtime.InteropServices.ComVisible(false)]
		public class GisLayerGshhsUnitClassRef : global::Borland.Delphi.ComponentClassType
		{
			/// <summary>
			///    Single object. All members are static.instance
			/// </summary>
			public static Unit_GisLayerGSHHS.GisLayerGshhsUnitClassRef Shared;

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public GisLayerGshhsUnitClassRef()
			{
				global::Bootstrap.RuntimeInitializer.Initialize();
				this.FInstanceTypeHandle = typeof(LorlaRel.NDK.Unit_GisLayerGSHHS).TypeHandle;
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			static GisLayerGshhsUnitClassRef()
			{
				global::Bootstrap.RuntimeInitializer.Initialize();

				Unit_GisLayerGSHHS.GisLayerGshhsUnitClassRef.Shared = new Unit_GisLayerGSHHS.GisLayerGshhsUnitClassRef();

				global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Unit_GisLayerGSHHS).TypeHandle);
			}
		
			
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public virtual object CreateInstance()
			{
				return new Unit_GisLayerGSHHS();
			}


		}



	}

}

namespace LorlaRel.NDK
{
	using global::LorlaRel.NDK;

	/// <summary>
	///   Implementation class for layer GSHHS.
	///  Old Shoreline (in blocks)
	/// </summary>
	[global::Borland.Delphi.TUnitName("LorlaRel.NDK.GisLayerGSHHS")]
	public class DRAROVEL_LayerGSHHS : DRAROVEL_LayerVector
	{
		/// <summary>
		///   Actual level of details.
		///  (from 1 - crude to 5 - full
		/// </summary>
		[global::System.ComponentModel.Browsable(false)]
		public int Level
		{
			// There is no range check. A value below the lowest level in the file yields no
			// shapes. The value only takes effect while the file is being read; shapes already
			// created are not changed.
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get 
			{
				return LevelIndex;
			}
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set 
			{ 
					LevelIndex = value; 
			}
		}

		/// <summary>
		///   Default constructor.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public DRAROVEL_LayerGSHHS()
		{
			global::Bootstrap.RuntimeInitializer.Initialize();
		    FSubType |= DRAROVEL_LayerSubType.gisLayerSubTypePersistent | DRAROVEL_LayerSubType.gisLayerSubTypeInMemory;
		    // Only arcs and polygons are declared, matching the two shape types ReadShape creates.
		    FSupportedShapes = DRAROVEL_ShapeSet.gisShapeTypeArc | DRAROVEL_ShapeSet.gisShapeTypePolygon;
			// The default of 5 keeps every level from 1 to 5.
			LevelIndex = 5; 
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static DRAROVEL_LayerGSHHS()
		{
			global::Bootstrap.RuntimeInitializer.Initialize();

			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisLayerGSHHS).TypeHandle);
		}

		/// <summary>
		///   Protected procedure called prior to layer countructor.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal protected override void setUp()
		{
			base.setUp();

            App.FileReading.FileReaderState    readerState = default(App.FileReading.FileReaderState);
			// An empty Path skips reading entirely and leaves the layer without the level field.
			// The file age is set only when the file exists.
			if(Borland.Delphi.Units.System.CompareStrings( Path, "" ) != 0)
			{
				if(Viewer != null)
					Viewer.BusyPrepare(this, global::Borland.Vcl.Units.SysUtils.Format(LorlaRel.NDK.Units.GisResource.GIS_RS_BUSY_READ, new object[]{Name}));
				try
				{
					// The numeric level field must exist before ReadFile, since ReadShape writes
					// it for every shape. Width 1 with 0 decimals holds a single-digit whole
					// number.
					AddFieldInternal( global::Strings.ResourceStrings.ResolveString(577110), DRAROVEL_FieldType.gisFieldTypeNumber, 1, 0 );
					ReadFile( this ,ref readerState );
				}
				finally
				{
					// Pairs with BusyPrepare, so the busy state ends even if reading throws.
					if(Viewer != null)
						Viewer.BusyRelease( this );
				}
			}
			if(LorlaRel.NDK.Units.GisDefs.SafeFileExists( Path ))
			{
				FAge = LorlaRel.NDK.Units.GisDefs.GisFileAge( Path );
			}
			FFileInfo = global::Strings.ResourceStrings.ResolveString(577136);
		}

		/// <summary>
		///   Protected procedure called prior to destructor.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal protected override void doDestroy()
		{
			base.doDestroy();
		}

		/// <summary>
		///   Level of details.
		///  (from 1 - crude to 5 - full
		/// </summary>
		internal int LevelIndex;

		/// <summary>
		///   Delphi implementation uses a different byte order.
		/// </summary>
		/// <returns>
		///   Converted value
		/// </returns>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static int SwapBytes(
                    int Value
			)
		{
			// Reverses the four bytes, e.g. 0x11223344 becomes 0x44332211. The cast to uint makes
			// the top byte shift in zeros rather than copies of the sign bit. The other three
			// terms are masked, so sign extension cannot reach them.
			return ((int)((uint)Value>>24)+
			((Value>>8 & 65280)+
			((Value & 65280)<<8)+
			((Value & 255)<<24)));
		}

		/// <summary>
		///   Swap the byte order of the header values.
		/// </summary>
		/// <param name = "Datas">
		///   Data structure
		/// </param>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static void SwapHeader(
                  ref App.GshhsHeaders.LayoutBlock Datas
			)
		{
			// Only these eight fields are converted; Value09, Value10 and Value11 keep the order
			// in which they were read. Value03 must be converted before ReadFile decodes its level
			// and flag bits.
			Datas.Value01                  =  SwapBytes(Datas.Value01                  );
			Datas.Value02                  =  SwapBytes(Datas.Value02                  );
			Datas.Value04                 =  SwapBytes(Datas.Value04                 );
			Datas.Value05                 =  SwapBytes(Datas.Value05                 );
			Datas.Value07                  =  SwapBytes(Datas.Value07                  );
			Datas.Value06                  =  SwapBytes(Datas.Value06                  );
			Datas.Value08               =  SwapBytes(Datas.Value08               );
			Datas.Value03             =  SwapBytes(Datas.Value03             );
		}

		/// <summary>
		///   Delphi implementation uses a different byte order.
		/// </summary>
		/// <param name = "Value">
		///   Value to be converted
		/// </param>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static void SwapPoint(
                ref GshhsRecords.GshhsPoint Value
			)
		{
			Value.Longitude                  =  SwapBytes(Value.Longitude                  );
			Value.Latitude                  =  SwapBytes(Value.Latitude                  );
		}

		/// <summary>
		///   <para>
		///     Extract shape and its attributes.
		///   </para>
		/// </summary>
		/// <param name = "Self">
		///   object reference
		/// </param>
		/// <param name = "Dstr">
		///   data file structure
		/// </param>
		/// <param name = "PolygonHeader">
		///   header information
		/// </param>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static void ReadShape(
				     [global::System.Runtime.InteropServices.In()]DRAROVEL_LayerGSHHS Self,
                 [global::System.Runtime.InteropServices.In()]ref App.FileReading.FileReaderState Dstr,
					 [global::System.Runtime.InteropServices.In()]App.GshhsHeaders.LayoutBlock PolygonHeader
			)
		{


			int    i                      = 0;
			double    Lat                    = 0;
			double    Lon                    = 0;
			DRAROVEL_Shape    shp                    = default(DRAROVEL_Shape);

			try
			{
				// A nonzero Offset from the header gives a polygon; zero gives an arc.
				if(Dstr.Offset != 0)
					shp = Self.CreateShape(DRAROVEL_ShapeType.gisShapeTypePolygon);
				else
					shp = Self.CreateShape(DRAROVEL_ShapeType.gisShapeTypeArc);

				// One part holds all Value02 points; a count of zero leaves the part empty.
				shp.AddPart();
				// Points are added under an internal lock, and the finally releases it even when a
				// read fails.
				shp.Lock(DRAROVEL_Lock.gisLockInternal);
				try
				{
					for(i = 0; i <= PolygonHeader.Value02-1; ++i)
					{
                        GshhsRecords.GshhsPoint VertiX = default(GshhsRecords.GshhsPoint);
                        int TempLon = 0;
                        int TempLat = 0;
                        Dstr.
							FileStream.Read(
							ref TempLon			
						);
						
						Dstr.
							FileStream.Read(
							ref TempLat			
						);
						
						VertiX.Longitude   = TempLon ;
						VertiX.Latitude  = TempLat ;
						// IsEof here is the per-record swap flag set in ReadFile; longitude and
						// latitude are swapped together.
						if( Dstr.IsEof  )
							SwapPoint( ref VertiX );
						// && binds tighter than ||. So 360 is subtracted when the flag bit is set
						// and the longitude exceeds RowCount, or whenever the header's Value04
						// exceeds 180000000 (180 in millionths of a degree). Example: 350000000
						// becomes 350 - 360 = -10.
						if( Dstr.ColumnCount != 0 && VertiX.Longitude > Dstr.RowCount || PolygonHeader.Value04 > 180000000 )
							Lon = VertiX.Longitude * 0.000001 - 360;
						else
							Lon = VertiX.Longitude * 0.000001;
						// Coordinates are integers in millionths of a degree, so -33500000 becomes
						// -33.5.
						Lat = VertiX.Latitude * 0.000001;
						shp.AddPoint(
							new DRAROVEL_Point(
								Lon,
								Lat
							)
						);

					}
					// Stores the record's level byte in the numeric field added before reading.
					shp.SetField(
						global::Strings.ResourceStrings.ResolveString(577280),
						Dstr.RecordCount
					);
				}
				finally
				{
					shp.Unlock();
				}
			}
			catch(Exception E_V1)
			{
				// Any exception while building the shape is rethrown as a file-structure error for
				// this path, with the original kept in ExceptionObject. Because the exception
				// propagates, the RowCount change below does not happen for that shape.
				global::System.Exception e = E_V1;
                Borland.Delphi.Units.System.ExceptionObject = e;
				throw new EGIS_Exception(
					LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_TXTFILESTRUCT,
					Self.Path, 
					0
				);
			}

			// force last parts drawn
			Dstr.RowCount               = 180000000;
		}

		/// <summary>
		///   <para>
		///     Skip data of a shape if it does not fall into required lower levels.
		///   </para>
		/// </summary>
		/// <param name = "Dstr">
		///   data file structure
		/// </param>
		/// <param name = "PolygonHeader">
		///   header information
		/// </param>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static unsafe void SkipShape(
                    [global::System.Runtime.InteropServices.In()]ref App.FileReading.FileReaderState Dstr,
                App.GshhsHeaders.LayoutBlock PolygonHeader
			)
		{
			// Each point is two 4-byte ints, so the skip is Value02 * 8 bytes; 1000 points move
			// the stream 8000 bytes. Value02 is already in native order here because SwapHeader
			// ran first.
			Dstr.FileStream.Position = Dstr.FileStream.Position + PolygonHeader.Value02 * sizeof(GshhsRecords.GshhsPoint);
		}

		/// <summary>
		///   <para>
		///     Procedure reads the file and creates the shapes of the layer.
		///   </para>
		/// </summary>
		/// <param name = "Sel">
		///   object reference
		/// </param>
		/// <param name = "Dstr">
		///   data file structure
		/// </param>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static void ReadFile(
		             [global::System.Runtime.InteropServices.In()]DRAROVEL_LayerGSHHS Sel,
                 [global::System.Runtime.InteropServices.In()]ref  App.FileReading.FileReaderState Dstr
			)
		{
			Dstr.
				FileStream = new global::LorlaRel.NDK.DRAROVEL_BufferedFileStream(
				Sel.Path, 
				DRAROVEL_StreamMode.gisStreamRead
			);
            App.GshhsHeaders.LayoutBlock PolygonHeader = 
				default(App.GshhsHeaders.LayoutBlock);

			try
			{
		
				// RowCount is the longitude limit, in millionths of a degree, used by the shift in
				// ReadShape. It is 270 for the first shape read and 180 for every later one,
				// because ReadShape lowers it after each shape it builds. Skipped shapes leave it
				// unchanged.
				Dstr.RowCount               = 270000000;

				// check file format
				string s = LorlaRel.NDK.Units.GisDefs.GetFileExt( Sel.Path );
				
				// A null extension becomes an empty string, so ToUpper is never called on null.
				if(Borland.Delphi.Units.System.CompareStrings(s , null) != 0 )
					s = s.ToUpper();
				else
					s = "";
				Dstr.IsEof             = Borland.Delphi.Units.System.CompareStrings( s ,global::Strings.ResourceStrings.ResolveString(577306) ) == 0 ;

				// read loop

				while ( !Dstr.FileStream.Eof() )
				{	
					// The eleven header fields are read in file order: Value01 to Value09, then
					// Value10, then Value11. Reordering these reads would shift every later
					// field.
					Dstr.
						FileStream.Read(
							ref PolygonHeader.Value01
						);
					
					Dstr.
						FileStream.Read(
							ref PolygonHeader.Value02
						);
	
					Dstr.
						FileStream.Read(
							ref PolygonHeader.Value03
						);
					
					Dstr.
						FileStream.Read(
							ref PolygonHeader.Value04
						);
					
					Dstr.
						FileStream.Read(
							ref PolygonHeader.Value05
						);
					
					Dstr.
						FileStream.Read(
							ref PolygonHeader.Value06
						);
					
					Dstr.
						FileStream.Read(
							ref PolygonHeader.Value07
						);
					
					Dstr.
						FileStream.Read(
							ref PolygonHeader.Value08
						);
					
					Dstr.
						FileStream.Read(
							ref PolygonHeader.Value09
						);
					
					Dstr.
						FileStream.Read(
							ref PolygonHeader.Value10
						);

					Dstr.
						FileStream.Read(
							ref PolygonHeader.Value11
						);
					
					// This first decode uses the raw bytes, before any swap, to pick the byte
					// order for the record.
					Dstr.HeaderSize        = PolygonHeader.Value03>> 8 & 255;
					// The byte order is chosen per record from the raw, unswapped header. If bits
					// 8..15 of Value03 already hold 7, the record is used as stored. Otherwise the
					// header and all of its points are byte-swapped.
					Dstr.IsEof = !(Dstr.HeaderSize == 7 );

					if( Sel.Viewer != null )
					{
						bool abort = false;
						Sel.
							Viewer.BusyShake(
							Sel, 
							(int)( Dstr.FileStream.Position / 2 + Dstr.FileStream.Size / 2 ),
							(int)Dstr.FileStream.Size,
							ref abort
						);
						if(abort)
							break;
					}

					if( Dstr.IsEof  )
						SwapHeader( ref PolygonHeader );
	
    	
					// Value03 packs several fields. Bits 0..7 hold the level, which is compared
					// with LevelIndex and stored on the shape. Bits 8..15 must be 7. Bits 16, 24
					// and 25 are single flags. Example: 0x00010701 gives level 1, the required 7,
					// and flag bit 16 set.
					Dstr.RecordCount        = PolygonHeader.Value03& 255;
					// This is recomputed after the swap because swapping moves the byte. A record
					// that still lacks 7 here is rejected as a badly formatted file. Example: a
					// header read in reversed order has 7 in bits 16..23, and SwapBytes moves it
					// to bits 8..15.
					Dstr.HeaderSize         = PolygonHeader.Value03>> 8 & 255;
					if(Dstr.HeaderSize != 7)
						throw new EGIS_Exception(
							LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_FILEBADFORMAT,
							Sel.Path, 
							0
						);
					Dstr.ColumnCount        = PolygonHeader.Value03>> 16 & 1;
					Dstr.RecordLength     = PolygonHeader.Value03>> 24 & 1;
					Dstr.Precision     = PolygonHeader.Value03>> 25 & 1;
									
					// Header values are in millionths of a degree, so 12345678 becomes 12.345678.
					// Offset instead scales Value08 by 0.1, and any nonzero result makes ReadShape
					// build a polygon rather than a line.
					Dstr.MinValue      = PolygonHeader.Value04 * 0.000001;
					Dstr.MaxValue   = PolygonHeader.Value05 * 0.000001;
					Dstr.Scale    = PolygonHeader.Value06 * 0.000001;
					Dstr.Tolerance   = PolygonHeader.Value07 * 0.000001;
					Dstr.Offset  = 0.1 * PolygonHeader.Value08;
		

					// Shapes whose level is at most LevelIndex are built. The rest are skipped
					// without reading their points, so the stream always lands on the next header.
					// With LevelIndex 2, records of level 1 and 2 are kept.
					if ( Dstr.RecordCount                <= Sel.LevelIndex )
						ReadShape(     Sel,  ref Dstr ,    PolygonHeader  );
					else 
                        SkipShape(ref Dstr,  PolygonHeader);

				}
			}
			finally
			{
				// The layer is marked unmodified after loading, even when reading stops on an
				// error or an abort.
				Sel.FIsModified = false;
				{
					// C# ref arguments must match the parameter type exactly. So the stream passes
					// through an object variable for FreeObject and is cast back into Dstr.
					global::System.Object TempObj = Dstr.
						FileStream;
					LorlaRel.NDK.Units.GisDefs.FreeObject(ref TempObj);
					Dstr.
						FileStream = TempObj as global::LorlaRel.NDK.DRAROVEL_BufferedFileStream;
				}
			}
		}


		/// <summary>
		///   Since version 8.0, container for all registered objects for a particular unit has been created.
		///   This is a saver way of initializing all classes which may be linked with classes from this unit.
		/// </summary>
		[global::System.CLSCompliant(false)]
		[global::System.Runtime.InteropServices.ComVisible(false)]
		public class LayerGshhsClassRef : DRAROVEL_LayerVector.LayerVectorClass
		{
			/// <summary>
			///    Single object. All members are static.instance
			/// </summary>
			public static DRAROVEL_LayerGSHHS.LayerGshhsClassRef Shared;

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public LayerGshhsClassRef()
			{
				global::Bootstrap.RuntimeInitializer.Initialize();
				FInstanceTypeHandle = typeof(DRAROVEL_LayerGSHHS).TypeHandle;
				// The parent class reference points at the vector layer class, so ancestry queries
				// resolve through it.
				FClassParent = DRAROVEL_LayerVector.LayerVectorClass.Instance;
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			static LayerGshhsClassRef()
			{
				global::Bootstrap.RuntimeInitializer.Initialize();

				// The shared class reference is created once here; CreateInstance returns a new
				// layer on every call.
				DRAROVEL_LayerGSHHS.LayerGshhsClassRef.Shared = new DRAROVEL_LayerGSHHS.LayerGshhsClassRef();

				global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.DRAROVEL_LayerGSHHS).TypeHandle);
			}
		
			
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override object CreateInstance()
			{
				return new DRAROVEL_LayerGSHHS();
			}


		}



	}

}

namespace GshhsRecords
{
	using LorlaRel.NDK;

	/// <summary>
	///   GSHHS point record.
	/// </summary>
	[global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Sequential, Pack=8)]
	internal struct GshhsPoint
	{
		/// <summary>
		///   Longitude
		/// </summary>
		public int                Longitude;

		/// <summary>
		///   Latitude
		/// </summary>
		public int                Latitude;

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static GshhsPoint()
		{
			global::Bootstrap.RuntimeInitializer.Initialize();

			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisLayerGSHHS).TypeHandle);
		}
	}

}
