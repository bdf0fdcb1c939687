/*
 * Decodes a named DWG object. After the header and reactor count come a text name, a flag bit, a
 * BS ordinal, two more single bits, and finally parent, extension dictionary and child handles.
 * The reads must match the stream layout field by field. The nested factory supplies a single
 * Instance, and its static constructor chains to this class's static constructor, which in turn
 * runs GisFileDWG's class constructor.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using LorlaRel.NDK;
namespace DwgNamedHandleEntities
{
	internal class DwgNamedHandleEntity : LorlaRel.NDK.T_DWG_Object
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static DwgNamedHandleEntity()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::LorlaRel.NDK.Units.GisFileDWG).TypeHandle);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public DwgNamedHandleEntity([System.Runtime.InteropServices.In] bool _utf_cstrings): base(_utf_cstrings)
		{
		}

		internal string Name;

		/// <summary>
		/// Holds a single bit from bit_read_B, stored as a byte.
		/// </summary>
		internal byte Flags;

		internal int Ordinal;

		internal byte Status, Kind;

		internal int ParentHandle, ChildHandle;

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void ReadObject(ref global::LorlaRel.NDK.T_DWG_Bits _bits)
		{
			readObjectHeader(ref _bits);
			numReactors = (int)bit_read_BL(ref _bits);
			// The name is read with bit_read_T before any fixed-size field, so the position of
			// every later field depends on how long this string is in the stream.
			Name = bit_read_T(ref _bits);
			Flags = bit_read_B(ref _bits);
			// A BS value widened to int.
			Ordinal = (int)bit_read_BS(ref _bits);
			Status = bit_read_B(ref _bits);
			Kind = bit_read_B(ref _bits);
			global::LorlaRel.NDK.T_DWG_Handler _dummy_handler = default(global::LorlaRel.NDK.T_DWG_Handler);
			// Reuses one handler for three reads in a fixed order: ParentHandle, then
			// xDicObjHandle, then ChildHandle. Only each value is kept after every read.
			bit_read_H(ref _bits, ref _dummy_handler);
			ParentHandle = (int)_dummy_handler.value;
			bit_read_H(ref _bits, ref _dummy_handler);
			xDicObjHandle = (int)_dummy_handler.value;
			bit_read_H(ref _bits, ref _dummy_handler);
			ChildHandle = (int)_dummy_handler.value;
			// The tail is consumed after the third handle.
			readObjectTail(ref _bits);
		}

		[System.Runtime.InteropServices.ComVisible(false)]
		[System.CLSCompliant(false)]
		public class NamedHandleEntityFactory : T_DWG_Object.DwgObjectClass
		{
			public static NamedHandleEntityFactory Instance;

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public NamedHandleEntityFactory() : base()
			{
				FInstanceTypeHandle = typeof(global::DwgNamedHandleEntities.DwgNamedHandleEntity).TypeHandle;
				FClassParent = global::LorlaRel.NDK.T_DWG_Object.DwgObjectClass.Descriptor2;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			static NamedHandleEntityFactory()
			{
				// Creates the shared factory, then forces DwgNamedHandleEntity's static
				// constructor.
				Instance = new NamedHandleEntityFactory();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::DwgNamedHandleEntities.DwgNamedHandleEntity).TypeHandle);
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override object CreateInstance([System.Runtime.InteropServices.In] bool _utf_cstrings)
			{
				object _temp = new global::DwgNamedHandleEntities.DwgNamedHandleEntity(_utf_cstrings);
				return _temp;
			}
		}
	}
}
