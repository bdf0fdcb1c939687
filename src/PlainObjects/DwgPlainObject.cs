using System;
using LorlaRel.NDK;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace PlainObjects
{
	/// <summary>
	///   Class for DWG object without own data.
	/// </summary>
	internal class DwgPlainObject : T_DWG_Object
	{
		/// <summary>
		///  Read object entirely.
		/// </summary>
		/// <param name="bits">
		///  BIT stream
		/// </param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void ReadObject(ref T_DWG_Bits bits)
		{
			// This object has no own fields, so the tail follows the header directly. The order
			// must match the stream, since each reader continues where the previous one stopped.
			readObjectHeader(ref bits);
			readObjectTail(ref bits);
		}

		/// <summary>
		///   Invoked by the .NET runtime before the first use of this class or
		///   any instance of this class.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		static DwgPlainObject()
		{
			// Forces the GisFileDWG static constructor to run before this class is first used.
			RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisFileDWG).TypeHandle);
		}

		/// <summary>
		///   Constructor.
		/// </summary>
		/// <param name="graphics">
		///  true if graphics is requested
		/// </param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public DwgPlainObject([In] bool graphics)
			: base(graphics)
		{
		}

		/// <summary>
		///   Class for exchange.
		/// </summary>
		[ComVisible(false), CLSCompliant(false)]
		public class PlainObjectFactory : T_DWG_Object.DwgObjectClass
		{
			/// <summary>
			///   Singleton instance.
			/// </summary>
			public static DwgPlainObject.PlainObjectFactory Instance;

			/// <summary>
			///   Constructor.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public PlainObjectFactory()
			{
				// Binds this factory to DwgPlainObject as its instance type.
				FInstanceTypeHandle = typeof(DwgPlainObject).TypeHandle;
				FClassParent = T_DWG_Object.DwgObjectClass.Descriptor2;
			}

			/// <summary>
			///   Invoked by the .NET runtime before the first use of this class or
			///   any instance of this class.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			static PlainObjectFactory()
			{
				// The singleton is assigned before DwgPlainObject's static constructor is forced
				// to run.
				PlainObjectFactory.Instance = new DwgPlainObject.PlainObjectFactory();
				RuntimeHelpers.RunClassConstructor(typeof(DwgPlainObject).TypeHandle);
			}

			/// <summary>
			///   Create class object.
			/// </summary>
			/// <param name="graphics">
			///  true if graphics structure to be created
			/// </param>
			/// <returns>
			///   class object
			/// </returns>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public override object CreateInstance([In] bool graphics)
			{
				// Every call returns a new object.
				object result = new DwgPlainObject(graphics);
				return result;
			}
		}
	}
}
