/*
 * Reads a DWG object laid out as a reactor count, a BS handle count, parent and extension
 * dictionary handles, and then a counted run of handles. The reads happen in strict stream order,
 * so adding or moving one shifts every field after it. IndexedHandleEntityFactory exposes a single
 * Instance whose CreateInstance returns a new entity. Its static constructor also triggers this
 * class's static constructor, which first forces GisFileDWG's class constructor.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using LorlaRel.NDK;
namespace DwgIndexedHandleEntities
{
	internal class DwgIndexedHandleEntity : LorlaRel.NDK.T_DWG_Object
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static DwgIndexedHandleEntity()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::LorlaRel.NDK.Units.GisFileDWG).TypeHandle);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public DwgIndexedHandleEntity([System.Runtime.InteropServices.In] bool _utf_cstrings): base(_utf_cstrings)
		{
		}

		/// <summary>
		/// The count decoded from the stream; it sizes the Handles array before any list handle is
		/// read.
		/// </summary>
		internal int HandleCount;

		internal int[] Handles;

		internal int ParentHandle;

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void ReadObject(ref global::LorlaRel.NDK.T_DWG_Bits _bits)
		{
			readObjectHeader(ref _bits);
			numReactors = (int)bit_read_BL(ref _bits);
			HandleCount = (int)bit_read_BS(ref _bits);
			{
				// Gives Handles a fresh array of HandleCount elements, or zero elements when the
				// count is negative. Up to that many values from the previous array are kept until
				// the loop replaces them.
				int[] _arr = Handles;
				int _cnt = HandleCount;
				int[] _src = _arr;
				int _sz_0 = _cnt;
				if (_cnt < 0)
				    _sz_0 = 0;
				this.Handles = new int[_sz_0];
				int[] _dest = this.Handles;
				if (_cnt > 0 && _src != null)
				{
				    int _sz = _src.Length;
				    if (_sz > _cnt)
				        _sz = _cnt;
				    if (_sz > 0)
				        System.Array.Copy(_src, _dest, _sz);
				}
			}
			global::LorlaRel.NDK.T_DWG_Handler _dummy_handler = default(global::LorlaRel.NDK.T_DWG_Handler);
			// The parent handle and the extension dictionary handle come before the list in the
			// stream, and this order must hold.
			bit_read_H(ref _bits, ref _dummy_handler);
			ParentHandle = (int)_dummy_handler.value;
			bit_read_H(ref _bits, ref _dummy_handler);
			xDicObjHandle = (int)_dummy_handler.value;
			int _i_1 = 0;
			// The loop fills indices 0 through HandleCount-1. A count of 2 makes _last_1 equal 1,
			// which becomes 2, so the loop reads twice; a count of 0 or less skips it.
			int _last_1 = HandleCount - 1;
			if (_i_1 <= _last_1)
			{
				_last_1 ++;
				do
				{
					bit_read_H(ref _bits, ref _dummy_handler);
					// Only the handler's value is kept, narrowed to int.
					Handles[_i_1] = (int)_dummy_handler.value;
					  _i_1 ++;
				} while (_i_1 != _last_1);
			}
			readObjectTail(ref _bits);
		}

		[System.Runtime.InteropServices.ComVisible(false)]
		[System.CLSCompliant(false)]
		public class IndexedHandleEntityFactory : T_DWG_Object.DwgObjectClass
		{
			public static IndexedHandleEntityFactory Instance;

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public IndexedHandleEntityFactory() : base()
			{
				FInstanceTypeHandle = typeof(global::DwgIndexedHandleEntities.DwgIndexedHandleEntity).TypeHandle;
				FClassParent = global::LorlaRel.NDK.T_DWG_Object.DwgObjectClass.Descriptor2;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			static IndexedHandleEntityFactory()
			{
				Instance = new IndexedHandleEntityFactory();
				// Makes sure DwgIndexedHandleEntity's static setup runs as soon as the factory is
				// initialised.
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::DwgIndexedHandleEntities.DwgIndexedHandleEntity).TypeHandle);
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override object CreateInstance([System.Runtime.InteropServices.In] bool _utf_cstrings)
			{
				object _temp = new global::DwgIndexedHandleEntities.DwgIndexedHandleEntity(_utf_cstrings);
				return _temp;
			}
		}
	}
}
