using System;
using LorlaRel.NDK;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace Texts
{
	/// <summary>
	///   Class for DWG object holding a text.
	/// </summary>
	internal class DwgTextObject : T_DWG_Object
	{
		internal string Text;

		/// <summary>
		///  Read object entirely.
		/// </summary>
		/// <param name="bits">
		///  BIT stream
		/// </param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void ReadObject(ref T_DWG_Bits bits)
		{
			readObjectHeader(ref bits);
			// The text lies between header and tail in the stream, so this read must stay between
			// those two calls.
			Text = bit_read_T(ref bits);
			readObjectTail(ref bits);
		}

		/// <summary>
		///   Invoked by the .NET runtime before the first use of this class or
		///   any instance of this class.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		static DwgTextObject()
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
		public DwgTextObject([In] bool graphics)
			: base(graphics)
		{
		}

		/// <summary>
		///   Class for exchange.
		/// </summary>
		[ComVisible(false), CLSCompliant(false)]
		public class TextObjectFactory : T_DWG_Object.DwgObjectClass
		{
			/// <summary>
			///   Singleton instance.
			/// </summary>
			public static DwgTextObject.TextObjectFactory Instance;

			/// <summary>
			///   Constructor.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public TextObjectFactory()
			{
				// Binds this factory to DwgTextObject as its instance type.
				FInstanceTypeHandle = typeof(DwgTextObject).TypeHandle;
				FClassParent = T_DWG_Object.DwgObjectClass.Descriptor2;
			}

			/// <summary>
			///   Invoked by the .NET runtime before the first use of this class or
			///   any instance of this class.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			static TextObjectFactory()
			{
				// The singleton is assigned before DwgTextObject's static constructor is forced to
				// run.
				TextObjectFactory.Instance = new DwgTextObject.TextObjectFactory();
				RuntimeHelpers.RunClassConstructor(typeof(DwgTextObject).TypeHandle);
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
				object result = new DwgTextObject(graphics);
				return result;
			}
		}
	}
}
