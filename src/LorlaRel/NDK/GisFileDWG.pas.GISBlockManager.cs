/*
 * Keeps an ordered in-memory list of block objects read from a DWG drawing and finds them by name
 * or by position. Each BlockObject decodes itself in ReadObject from a shared bit reader, taking
 * fields strictly in stream order, and can then be stored with AddBlock. The manager keeps only
 * references and casts them back to BlockObject on lookup. Nested type-info classes give each type
 * one shared descriptor, a parent link and a factory. Each static constructor makes sure, directly
 * or through its outer type, that the GisFileDWG unit's class constructor has run.
 */
using System.Runtime.InteropServices;
using System;
using System.Security.Cryptography;
using System.Windows.Forms;

namespace LorlaRel.NDK
{
	[global::Borland.Delphi.TUnitName("LorlaRel.NDK.GisFileDWG")]
	public class T_DWG_Block_Manager : DRAROVEL_BaseObjectDisposable
	{
		/// <summary>
		/// Blocks in insertion order, stored as T_DWG_Object and cast to BlockObject when read
		/// back; created in the constructor and released in doDestroy.
		/// </summary>
		internal global::Borland.Vcl.TList Blocks;
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal int getBlocksCount()
		{
			int _result = default(int);
			_result = Blocks.Count;
			return _result;
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override void doDestroy()
		{
			// FreeObject takes an object by ref, so the list goes through a local, and whatever
			// FreeObject leaves there is cast back into Blocks before the base teardown.
			object listRef = Blocks;
			
				LorlaRel.NDK.Units.GisDefs.FreeObject(ref listRef);
			Blocks = listRef as global::Borland.Vcl.TList;
			
			base.doDestroy();
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public T_DWG_Block_Manager()
		{
			Blocks = new global::Borland.Vcl.TList();
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void AddBlock([global::System.Runtime.InteropServices.In()] LorlaRel.NDK.T_DWG_Object _block)
		{
			// No name check: two blocks with the same name are both kept, and GetBlockByName
			// returns the earlier one.
			Blocks.Add(_block);
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public LorlaRel.NDK.T_DWG_Object GetBlockByName([global::System.Runtime.InteropServices.In()] string _name)
		{
			
			// Stays null when the list is empty or no name matches, so callers must test the
			// result.
			LorlaRel.NDK.T_DWG_Object _result = default(LorlaRel.NDK.T_DWG_Object);
			int i = default(int);
			
				int lastIndex = default(int);
				
					// Linear scan from index 0; with Count 0, lastIndex is -1 and the loop body
					// never runs.
					lastIndex = Blocks.Count - 1;
					for (i  = 0 ; i  <= lastIndex ; i ++)
					{
						// A match is CompareStrings returning 0, and the first match ends the
						// scan, so for blocks named A, B, A a search for A yields the entry at
						// index 0.
						if (global::Borland.Delphi.Units.System.CompareStrings((Blocks [i ] as global::DwgBlocks.BlockObject).Name, _name) == 0)
						{
							_result = Blocks [i ] as global::DwgBlocks.BlockObject;
							break;
						}
					}
				
			
			return _result;
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public LorlaRel.NDK.T_DWG_Object GetBlockByIndex([global::System.Runtime.InteropServices.In()] int _idx)
		{
			
			// Valid indexes run from 0 to BlocksCount - 1.
			LorlaRel.NDK.T_DWG_Object _result = Blocks [_idx] as global::DwgBlocks.BlockObject;
			return _result;
		}
		
		[global::System.ComponentModel.Browsable(false)]
		public int BlocksCount
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				int _result = default(int);
				_result = getBlocksCount();
				return _result;
			}
			
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static T_DWG_Block_Manager()
		{
			// Runs the GisFileDWG unit's class constructor before this type is first used.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::LorlaRel.NDK.Units.GisFileDWG).TypeHandle);
		}
		
		
		[global::System.Runtime.InteropServices.ComVisible(false), global::System.CLSCompliant(false)]
		public new class BlockManagerTypeInfo : DRAROVEL_BaseObjectDisposable.DisposableClassInfo
		{
			public static global::LorlaRel.NDK.T_DWG_Block_Manager.BlockManagerTypeInfo Instance;
			
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public BlockManagerTypeInfo()
			{
				FInstanceTypeHandle = typeof(LorlaRel.NDK.T_DWG_Block_Manager).TypeHandle;
				// Links this descriptor to the disposable base class's descriptor, forming the
				// parent chain.
				FClassParent = global::LorlaRel.NDK.DRAROVEL_BaseObjectDisposable.DisposableClassInfo.DisposableClassInstance;
			}
			
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			static BlockManagerTypeInfo()
			{
				Instance = new LorlaRel.NDK.T_DWG_Block_Manager.BlockManagerTypeInfo();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.T_DWG_Block_Manager).TypeHandle);
			}
			
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public virtual object CreateInstance()
			{
				
				object _result = default(object);
				// Returns a new manager whose list is empty.
				_result = new LorlaRel.NDK.T_DWG_Block_Manager();
				return _result;
			}
		}
	}
}

namespace DwgBlocks
{
	
	/// <summary>
	/// One block record decoded from a DWG bit stream; reads must follow the exact order in
	/// ReadObject or every later field shifts.
	/// </summary>
	internal class BlockObject : LorlaRel.NDK.T_DWG_Object
	{
		internal string Name;
		internal bool IsXrefDependent;
		internal int Flags;
		internal bool IsXrefReferenced;
		internal bool HasAttributes;
		internal bool IsXref;
		internal bool HasContents;
		internal bool IsLayoutBlock;
		internal bool IsExternal;
		internal LorlaRel.NDK.DRAROVEL_Point3D BasePoint;
		internal string PathName;
		internal string Comments;
		internal int EntityCount;
		internal int FirstEntityHandle;
		internal int LastEntityHandle;
		internal int EndBlockHandle;
		internal int BlockLayoutHandle;
		internal int ExtraHandle;
		internal int InsertHandle;
		internal int HandleCount;
		/// <summary>
		/// Sized in ReadObject to HandleCount, the number of non-zero marker bytes counted earlier
		/// in the same record.
		/// </summary>
		internal uint[] Handles;
		internal uint XDictHandle;
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void ReadObject(ref LorlaRel.NDK.T_DWG_Bits bits)
		{
			readObjectHeader(ref bits);
			numReactors = (int) (bit_read_BL(ref bits));
			Name = bit_read_T(ref bits);
			// Each flag is one bit compared with 1, so any other value gives false.
			IsXrefDependent = bit_read_B(ref bits) == 1;
			Flags = (int) (bit_read_BS(ref bits));
			IsXrefReferenced = bit_read_B(ref bits) == 1;
			HasAttributes = bit_read_B(ref bits) == 1;
			IsXref = bit_read_B(ref bits) == 1;
			HasContents = bit_read_B(ref bits) == 1;
			IsLayoutBlock = bit_read_B(ref bits) == 1;
			IsExternal = bit_read_B(ref bits) == 1;
			BasePoint.X = bit_read_BD(ref bits);
			BasePoint.Y = bit_read_BD(ref bits);
			BasePoint.Z = bit_read_BD(ref bits);
			PathName = bit_read_T(ref bits);
			HandleCount = 0;
			int index = default(int), lastData = default(int), lastReactor = default(int), lastHandle = default(int);
			LorlaRel.NDK.T_DWG_Handler handle = default(LorlaRel.NDK.T_DWG_Handler);
			byte marker = default(byte);
			// Counts marker bytes up to a zero byte; for bytes 5, 7, 2, 0 HandleCount becomes 3,
			// and the zero is consumed but not counted. This count later sizes Handles and sets
			// how many trailing handles are read.
			while (true)
			{
				marker = bit_read_RC(ref bits);
				if (marker == 0)
				{
					break;
				}
				HandleCount += 1;
			}
			Comments = bit_read_T(ref bits);
			EntityCount = (int) (bit_read_BL(ref bits));
			// EntityCount bytes are read and discarded; with EntityCount 0, lastData is -1 and
			// nothing is skipped.
			lastData = EntityCount - 1;
			for (index = 0 ; index <= lastData ; index++)
			{
				bit_read_RC(ref bits);
			}
			// The first handle after those bytes is kept as FirstEntityHandle; the next
			// numReactors handles are read only to advance the stream.
			bit_read_H(ref bits, ref handle);
			FirstEntityHandle = (int) (handle.value);
			int reactor = default(int);
			lastReactor = numReactors - 1;
			for (reactor = 0 ; reactor <= lastReactor ; reactor++)
			{
				bit_read_H(ref bits, ref handle);
			}
			bit_read_H(ref bits, ref handle);
			xDicObjHandle = (int) (handle.value);
			bit_read_H(ref bits, ref handle);
			LastEntityHandle = (int) (handle.value);
			bit_read_H(ref bits, ref handle);
			EndBlockHandle = (int) (handle.value);
			// Two extra handles are present only when both HasContents and IsLayoutBlock are
			// false; otherwise BlockLayoutHandle and ExtraHandle keep their earlier values.
			if (!HasContents && !IsLayoutBlock)
			{
				bit_read_H(ref bits, ref handle);
				BlockLayoutHandle = (int) (handle.value);
				bit_read_H(ref bits, ref handle);
				ExtraHandle = (int) (handle.value);
			}
			bit_read_H(ref bits, ref handle);
			InsertHandle = (int) (handle.value);
			// HandleCount 0 gives an empty array; the loop below then reads no handles.
			Array.Resize(ref this.Handles, HandleCount);
			lastHandle = HandleCount - 1;
			for (index = 0 ; index <= lastHandle ; index++)
			{
				bit_read_H(ref bits, ref handle);
				Handles[index] = handle.value;
			}
			bit_read_H(ref bits, ref handle);
			XDictHandle = handle.value;
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static BlockObject()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::LorlaRel.NDK.Units.GisFileDWG).TypeHandle);
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public BlockObject([global::System.Runtime.InteropServices.In()] bool flag) : base(flag)
		{
		}
		
		
		[global::System.Runtime.InteropServices.ComVisible(false), global::System.CLSCompliant(false)]
		public new class BlockObjectTypeInfo : LorlaRel.NDK.T_DWG_Object.DwgObjectClass
		{
			public static global::DwgBlocks.BlockObject.BlockObjectTypeInfo Instance;
			
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public BlockObjectTypeInfo()
			{
				FInstanceTypeHandle = typeof(global::DwgBlocks.BlockObject).TypeHandle;
				FClassParent = global::LorlaRel.NDK.T_DWG_Object.DwgObjectClass.Descriptor2;
			}
			
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			static BlockObjectTypeInfo()
			{
				Instance = new global::DwgBlocks.BlockObject.BlockObjectTypeInfo();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::DwgBlocks.BlockObject).TypeHandle);
			}
			
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override object CreateInstance([global::System.Runtime.InteropServices.In()] bool flag)
			{
				
				object _result = default(object);
				// The new block's fields stay at their defaults until ReadObject runs.
				_result = new global::DwgBlocks.BlockObject(flag);
				return _result;
			}
		}
	}
}
