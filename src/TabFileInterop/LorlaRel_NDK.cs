/*
 * Reads and writes fixed-layout blocks of a block-structured file, and hands out block offsets.
 * TabBlock, a BlockStream subclass, puts a 20-byte header in front of its record data and tracks
 * the bounding box of everything measured into it. It stores points either as full 32-bit
 * coordinates or as 16-bit offsets from that box's center. A caller reserves room for a record
 * with MeasureState and then writes it with ApplyState; CommitToFile rewrites the header before
 * flushing, and InitBlockFromData reads it back. BlockPool returns offsets that step by a fixed
 * block size, taking a positive value from its PoolNode list first, and each class has a companion
 * class-reference type with a shared Instance and a factory method.
 */
using System;

namespace TabFileInterop
{
	/// <summary>
	/// Sequential layout with Pack=8 keeps the field order Bounds then Reserved when the struct is
	/// marshalled.
	/// </summary>
	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack=8)]
	internal struct TabHeader
	{
		public TabFileBounds.BoundingBox Bounds;
		public int Reserved;

		/// <summary>
		/// Forces GisFileTAB's static initialization to run before this struct's statics are used;
		/// the other classes here do the same.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static TabHeader()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisFileTAB).TypeHandle);
		}
	}
}

namespace ObjectPool
{
	/// <summary>
	/// Offsets come from the Head list first and otherwise from a counter that advances by
	/// BlockSize.
	/// </summary>
	internal class BlockPool
	{
			/// <summary>
			/// Step between consecutive fresh offsets; set once by the constructor, 512 when the
			/// default parameter value is used.
			/// </summary>
			protected internal int BlockSize;
			/// <summary>
			/// Last fresh offset handed out; -1 means none yet, so the next fresh offset is 0.
			/// </summary>
			protected internal int Offset;

			/// <summary>
			/// Top of a singly linked stack of values; null when empty.
			/// </summary>
			protected internal PoolNodes.PoolNode Head;

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public BlockPool([System.Runtime.InteropServices.In, System.Runtime.InteropServices.DefaultParameterValue(512)] int a)
			{
				BlockSize = a;
				this.Offset = -1;
				this.Head = null;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public void ReleaseAll()
			{
				// Resetting Offset means the next fresh offset starts again at 0 after a release.
				this.Offset = -1;
				while (this.Head != null)
				{
					// Next is read before the node is handed to FreeObject, so the walk can
					// continue after the node is gone.
					PoolNodes.PoolNode a = this.Head.Next;
					object b = (this.Head);
					LorlaRel.NDK.Units.GisDefs.FreeObject(ref b);
					this.Head = (b as PoolNodes.PoolNode);
					this.Head = a;
				}
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public int NextOffset()
			{
				int a;
				// Only a positive value at the head is reused; a zero or negative head value, or
				// an empty list, falls through to a fresh offset.
				if (this.PeekValue() > 0)
				{
					a = this.Pop();
				}
				else
				{
					// With BlockSize 512, successive fresh calls return 0, 512, 1024.
					if (this.Offset == -1)
					{
						this.Offset = 0;
					}
					else
					{
						this.Offset += BlockSize;
					}
					a = this.Offset;
				}
				return a;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public int PeekValue()
			{
				int a;
				// An empty list yields 0, which NextOffset treats the same as "nothing to reuse".
				if (this.Head != null)
				{
					a = this.Head.Value;
				}
				else
				{
					a = 0;
				}
				return a;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public int Pop()
			{
				// Returns 0 and leaves the list untouched when it is empty.
				int a = (0);
				PoolNodes.PoolNode b;
				int c;
				if (this.Head != null)
				{
					a = this.Head.Value;
					// The successor is saved before the head node is freed, and it becomes the new
					// head.
					b = this.Head.Next;
					object d = (this.Head);
					LorlaRel.NDK.Units.GisDefs.FreeObject(ref d);
					this.Head = (d as PoolNodes.PoolNode);
					this.Head = b;
				}
				c = a;
				return c;
			}

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Destroy()
			{
				// Destroy, GetClassType and the static class-reference helpers below forward to
				// Borland.Delphi.TObjectHelper, passing this instance or the given BlockPoolClass.
				Borland.Delphi.TObjectHelper.Free(this);
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.ComponentClassType))]
			public Borland.Delphi.ComponentClassType GetClassType()
			{
				return Borland.Delphi.TObjectHelper.ClassType(this);
			}

			[
            System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining),
            Borland.Delphi.TMethodAttribute(4u)
            ]
			public static string GetClassName(BlockPoolClass a)
			{
				return Borland.Delphi.TObjectHelper.ClassName(a);
			}

			[
            System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining),
            Borland.Delphi.TMethodAttribute(4u)
            ]
			public static bool IsClassNamed(BlockPoolClass a, [System.Runtime.InteropServices.In] string b)
			{
				return Borland.Delphi.TObjectHelper.ClassNameIs(a, b);
			}

			[
            System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining),
            Borland.Delphi.TMethodAttribute(4u)
            ]
			[return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.ComponentClassType))]
			public static Borland.Delphi.ComponentClassType GetClassParent(BlockPoolClass a)
			{
				return Borland.Delphi.TObjectHelper.ClassParent(a);
			}

			[
            System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining),
            Borland.Delphi.TMethodAttribute(4u)
            ]
			public static Type GetClassInfo(BlockPoolClass a)
			{
				return Borland.Delphi.TObjectHelper.ClassInfo(a);
			}

			[
            System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining),
            Borland.Delphi.TMethodAttribute(4u)
            ]
			public static bool InheritsFrom(BlockPoolClass a, Borland.Delphi.ComponentClassType b)
			{
				return Borland.Delphi.TObjectHelper.InheritsFrom(a, b);
			}

			[
            System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining),
            Borland.Delphi.TMethodAttribute(4u)
            ]
			public static System.Reflection.MemberInfo GetMethodAddress(BlockPoolClass a, [System.Runtime.InteropServices.In] string b)
			{
				return Borland.Delphi.TObjectHelper.MethodAddress(a, b);
			}

			[
            System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining),
            Borland.Delphi.TMethodAttribute(4u)
            ]
			public static string GetMethodName(BlockPoolClass a, System.Reflection.MemberInfo b)
			{
				return Borland.Delphi.TObjectHelper.MethodName(a, b);
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public object GetFieldAddress([System.Runtime.InteropServices.In] string a)
			{
				return Borland.Delphi.TObjectHelper.FieldAddress(this, a);
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public void Dispatch(ref object a)
			{
				Borland.Delphi.TObjectHelper.Dispatch(this, ref a);
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			static BlockPool()
			{
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisFileTAB).TypeHandle);
			}

			[System.Runtime.InteropServices.ComVisible(false)]
			[CLSCompliant(false)]
			public class BlockPoolClass : Borland.Delphi.ComponentClassType
			{
				/// <summary>
				/// Single shared class reference, created by the static constructor.
				/// </summary>
				public static BlockPoolClass Instance;

				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
				public BlockPoolClass()
				{
					this.FInstanceTypeHandle = typeof(BlockPool).TypeHandle;
				}

				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
				static BlockPoolClass()
				{
					// Instance is assigned before BlockPool's static constructor is forced, so the
					// class reference exists by the time BlockPool initializes.
					BlockPoolClass.Instance = new BlockPoolClass();
					System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(BlockPool).TypeHandle);
				}

				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
				public virtual object NewInstance([System.Runtime.InteropServices.In, System.Runtime.InteropServices.DefaultParameterValue(512)] int a)
				{
					// Each call builds a new pool with the given block size, 512 when the default
					// parameter value is used.
					object b = (new BlockPool(a));
					return b;
				}
			}
		}
	}

namespace PoolNodes
{
	/// <summary>
	/// Linked-list cell used by BlockPool: Value is the stored offset and Next the cell beneath it.
	/// </summary>
	internal class PoolNode
	{
		public int Value;
		public PoolNode Next;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Destroy()
		{
            // Destroy and the helpers below forward to Borland.Delphi.TObjectHelper in the same
            // way as in BlockPool.
            Borland.Delphi.TObjectHelper.Free(this);
        }

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.ComponentClassType))]
		public Borland.Delphi.ComponentClassType GetClassType()
		{
			return Borland.Delphi.TObjectHelper.ClassType(this);
		}

		[
        System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining),
        Borland.Delphi.TMethodAttribute(4u)
        ]
		public static string GetClassName(PoolNodeClass a)
		{
			return Borland.Delphi.TObjectHelper.ClassName(a);
		}

		[
        System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining),
        Borland.Delphi.TMethodAttribute(4u)
        ]
		public static bool IsClassNamed(PoolNodeClass a, [System.Runtime.InteropServices.In] string b)
		{
			return Borland.Delphi.TObjectHelper.ClassNameIs(a, b);
		}

		[
        System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining),
        Borland.Delphi.TMethodAttribute(4u)
        ]
		[return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.ComponentClassType))]
		public static Borland.Delphi.ComponentClassType GetClassParent(PoolNodeClass a)
		{
			return Borland.Delphi.TObjectHelper.ClassParent(a);
		}

		[
        System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining),
        Borland.Delphi.TMethodAttribute(4u)
        ]
		public static Type GetClassInfo(PoolNodeClass a)
		{
			return Borland.Delphi.TObjectHelper.ClassInfo(a);
		}

		[
        System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining),
        Borland.Delphi.TMethodAttribute(4u)
        ]
		public static bool InheritsFrom(PoolNodeClass a, Borland.Delphi.ComponentClassType b)
		{
			return Borland.Delphi.TObjectHelper.InheritsFrom(a, b);
		}

		[
        System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining),
        Borland.Delphi.TMethodAttribute(4u)
        ]
		public static System.Reflection.MemberInfo GetMethodAddress(PoolNodeClass a, [System.Runtime.InteropServices.In] string b)
		{
			return Borland.Delphi.TObjectHelper.MethodAddress(a, b);
		}

		[
        System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining),
        Borland.Delphi.TMethodAttribute(4u)
        ]
		public static string GetMethodName(PoolNodeClass a, System.Reflection.MemberInfo b)
		{
			return Borland.Delphi.TObjectHelper.MethodName(a, b);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public object GetFieldAddress([System.Runtime.InteropServices.In] string a)
		{
			return Borland.Delphi.TObjectHelper.FieldAddress(this, a);
		}

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Dispatch(ref object a)
		{
			Borland.Delphi.TObjectHelper.Dispatch(this, ref a);
		}

        #region PoolNode.PoolNodeClass

        [System.Runtime.InteropServices.ComVisible(false)]
        [CLSCompliant(false)]
        public class PoolNodeClass : Borland.Delphi.ComponentClassType
        {
            public static PoolNodeClass Instance;

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public PoolNodeClass()
            {
                this.FInstanceTypeHandle = typeof(PoolNode).TypeHandle;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            static PoolNodeClass()
            {
                // Instance is created before PoolNode's static constructor is forced to run.
                PoolNodeClass.Instance = new PoolNodeClass();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(PoolNode).TypeHandle);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public virtual object NewInstance()
            {
                object a = (new PoolNode());
                return a;
            }
        }

        #endregion

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static PoolNode()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisFileTAB).TypeHandle);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public PoolNode()
			: base()
		{
		}
	}
}

namespace Serialization
{
	/// <summary>
	/// Block layout: bytes 0-1 hold the value 2, bytes 2-3 hold DataEnd, then four 32-bit fields
	/// CenterX, CenterY, FirstValue and LastValue; 2+2+16 = 20 header bytes, followed by data.
	/// </summary>
	internal class TabBlock : Binary.BlockStream
	{
			/// <summary>
			/// Union of every rectangle and point included; reset by InitNewBlock and Dispose.
			/// </summary>
			protected internal TabFileBounds.BoundingBox Bounds;
			/// <summary>
			/// Position of the next record relative to the block start; -1 until MeasureState sets
			/// it, and ApplyState seeks there.
			/// </summary>
			protected internal int StartOffset;
			protected internal int Index;
			protected internal int SourceId;
			/// <summary>
			/// Number of data bytes after the 20-byte header; always derived as validLength - 20 or
			/// read from the header.
			/// </summary>
			protected internal int DataEnd;
			/// <summary>
			/// CenterX and CenterY are the truncated midpoint of Bounds, recomputed on every
			/// IncludePoint and used as the origin for 16-bit points.
			/// </summary>
			protected internal int CenterX;
			protected internal int CenterY;
			/// <summary>
			/// FirstValue and LastValue are written to the header by CommitToFile; RecordValue
			/// maintains them.
			/// </summary>
			protected internal int FirstValue;
			protected internal int LastValue;

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public TabBlock([System.Runtime.InteropServices.In, System.Runtime.InteropServices.DefaultParameterValue(default(BlockModes.AccessMode))] BlockModes.AccessMode a, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.DefaultParameterValue(true)] bool b)
				: base(a, true)
			{
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override void Dispose()
			{
				// The disposed flag makes a second Dispose call do nothing.
				if (!this.disposed)
				{
					// Bounds is reset with ±1,000,000,000 sentinels before the base stream
					// releases its resources.
					this.Bounds = LorlaRel.NDK.Units.GisFileTAB.MakeRect(1000000000, 1000000000, -1000000000, -1000000000);
					base.Dispose();
					this.disposed = true;
				}
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public void ApplyState([System.Runtime.InteropServices.In] Core.ShapeRecord a)
			{
				// A record whose RecordType is 0 is skipped, matching MeasureState, which reserves
				// nothing for it.
				if (a.RecordType != 0)
				{
					// Relies on MeasureState having set StartOffset; after InitNewBlock or
					// InitBlockFromData, StartOffset is -1.
					this.SetPosition(this.StartOffset);
					a.WriteTo(this);
					// Keeps DataEnd in step with the bytes just written; for example, validLength
					// 120 gives DataEnd 100.
					this.DataEnd = this.validLength - 20;
				}
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public int MeasureState([System.Runtime.InteropServices.In] Core.ShapeRecord a)
			{
				// Returns 0 for a record whose RecordType is 0; otherwise returns the absolute
				// offset where the record will start.
				int b = 0;
				if (a.RecordType != 0)
				{
					// Both corners of the record's bounds widen this block's box, and they also
					// move the center used by compressed points.
					this.IncludePoint(Borland.Vcl.Units.Types.Point(a.Bounds.XMin, a.Bounds.YMin));
					this.IncludePoint(Borland.Vcl.Units.Types.Point(a.Bounds.XMax, a.Bounds.YMax));
					b = this.GetEndOffset();
					this.SeekToOffset(b, false, false);
					// Converts the absolute end offset to a position inside this block; for
					// example, end 4116 with blockOffset 4096 gives StartOffset 20.
					this.StartOffset = b - this.blockOffset;
					this.SourceId = a.RecordType;
					this.Index = a.RecordOffset;
				}
				return b;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public void IncludePoint([System.Runtime.InteropServices.In] Borland.Vcl.TPoint a)
			{
				// Each edge is widened independently, so a point inside the box leaves Bounds
				// unchanged but the center is still recomputed.
				if (a.X < this.Bounds.XMin)
				{
					this.Bounds.XMin = a.X;
				}
				if (a.X > this.Bounds.XMax)
				{
					this.Bounds.XMax = a.X;
				}
				if (a.Y < this.Bounds.YMin)
				{
					this.Bounds.YMin = a.Y;
				}
				if (a.Y > this.Bounds.YMax)
				{
					this.Bounds.YMax = a.Y;
				}
				// Multiplying by 1.0 makes the halving a floating-point division before
				// truncation; XMin 3 and XMax 8 give 5.5, stored as 5.
				this.CenterX = (int)Borland.Delphi.Units.System.TruncToInt64(1.0 * (this.Bounds.XMin + this.Bounds.XMax) / 2.0);
				this.CenterY = (int)Borland.Delphi.Units.System.TruncToInt64(1.0 * (this.Bounds.YMin + this.Bounds.YMax) / 2.0);
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public void RecordValue([System.Runtime.InteropServices.In] int a)
			{
				// Zero counts as unset: recording 0 then 7 leaves FirstValue 7 and LastValue 7,
				// while recording 4 then 9 gives FirstValue 4 and LastValue 9.
				if (this.FirstValue == 0)
				{
					this.FirstValue = a;
				}
				this.LastValue = a;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override int InitNewBlock([System.Runtime.InteropServices.In] LorlaRel.NDK.DRAROVEL_BufferedFileStream a, [System.Runtime.InteropServices.In] int b, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.DefaultParameterValue(0)] int c)
			{
				// Base setup runs first, then every field is reset, so a reused block carries
				// nothing over from its previous contents.
				base.InitNewBlock(a, b, c);
				this.Bounds = LorlaRel.NDK.Units.GisFileTAB.MakeRect(1000000000, 1000000000, -1000000000, -1000000000);
				this.Index = (-1);
				this.StartOffset = (-1);
				this.SourceId = (-1);
				this.DataEnd = 0;
				this.CenterX = 0;
				this.CenterY = 0;
				this.FirstValue = 0;
				this.LastValue = 0;
				// Writes a placeholder 20-byte header (class value 2, DataEnd 0, four zero ints)
				// so that data writes begin after it; CommitToFile fills in the real values later.
				this.SetPosition(0);
				base.WriteInt16(2);
				base.WriteInt16(0);
				this.WriteInt32(0);
				this.WriteInt32(0);
				this.WriteInt32(0);
				this.WriteInt32(0);
				return (0);
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public void WritePoint([System.Runtime.InteropServices.In] Borland.Vcl.TPoint a, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.DefaultParameterValue(false)] bool b)
			{
				// Full form takes 8 bytes per point; the compressed form takes 4 bytes and stores
				// the offset from the current center.
				if (!b)
				{
					this.WriteInt32(a.X);
					this.WriteInt32(a.Y);
				}
				else
				{
					// The short cast keeps only the low 16 bits, so compressed points need
					// coordinates within the 16-bit range of CenterX and CenterY; for example, X
					// 1005 with CenterX 1000 is stored as 5.
					base.WriteInt16((short)(a.X - this.CenterX));
					base.WriteInt16((short)(a.Y - this.CenterY));
				}
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override void CommitToFile()
			{
				// Does nothing when no buffer is attached, so the header is only rewritten for a
				// loaded or newly initialized block.
				if (this.buffer != null)
				{
					this.SetPosition(0);
					base.WriteInt16(2);
					// DataEnd is recomputed from the current length before it is written into
					// bytes 2-3 as a 16-bit value.
					this.DataEnd = this.validLength - 20;
					base.WriteInt16((short)(this.DataEnd));
					this.WriteInt32(this.CenterX);
					this.WriteInt32(this.CenterY);
					this.WriteInt32(this.FirstValue);
					this.WriteInt32(this.LastValue);
					// The header is completed before the base class flushes the block, so the
					// written block holds the final center and value pair.
					base.CommitToFile();
				}
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override void InitBlockFromData([System.Runtime.InteropServices.In] byte[] a, [System.Runtime.InteropServices.In] int b, [System.Runtime.InteropServices.In] int c, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.DefaultParameterValue(true)] bool e, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.DefaultParameterValue(null)] LorlaRel.NDK.DRAROVEL_BufferedFileStream f, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.DefaultParameterValue(0)] int h)
			{
				base.InitBlockFromData(a, b, c, e, f, h);
				// Position 2 skips the leading 16-bit class value and reads the remaining header
				// fields in the order CommitToFile wrote them.
				this.SetPosition(2);
				this.DataEnd = this.ReadInt16();
				this.CenterX = this.ReadInt32();
				this.CenterY = this.ReadInt32();
				this.FirstValue = this.ReadInt32();
				this.LastValue = this.ReadInt32();
				this.StartOffset = (-1);
				this.Index = (-1);
				this.SourceId = (-1);
				// Restores the length from the header rather than keeping the size passed in; for
				// example, DataEnd 100 gives validLength 120.
				this.validLength = this.DataEnd + 20;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override int GetBlockClass()
			{
				// The same value that InitNewBlock and CommitToFile write into the first 16-bit
				// header field.
				return (2);
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public void WriteRect([System.Runtime.InteropServices.In] TabFileBounds.BoundingBox a, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.DefaultParameterValue(false)] bool b)
			{
				int c = (a.XMin);
				int e = (a.XMax);
				// Corners are ordered with Min and Max, so a rectangle given with XMin 10 and XMax
				// 2 is still written as 2 then 10.
				int f = (System.Math.Min(c, e));
				int h = (a.YMin);
				int i = (a.YMax);
				int k = (System.Math.Min(h, i));
				// The lower corner is written before the upper corner, each in the full or
				// compressed form chosen by b.
				this.WritePoint(Borland.Vcl.Units.Types.Point(f, k), b);
				int m = (a.XMin);
				int n = (a.XMax);
				int o = (System.Math.Max(m, n));
				int q = (a.YMin);
				int r = (a.YMax);
				int s = (System.Math.Max(q, r));
				this.WritePoint(Borland.Vcl.Units.Types.Point(o, s), b);
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			static TabBlock()
			{
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisFileTAB).TypeHandle);
			}

			[System.Runtime.InteropServices.ComVisible(false)]
			[CLSCompliant(false)]
			public class TabBlockClass : Binary.BlockStream.BlockStreamClass
			{
				public static TabBlockClass Instance463;

				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
				public TabBlockClass()
				{
					this.FInstanceTypeHandle = typeof(TabBlock).TypeHandle;
					// Links to BlockStream's class reference, so parent-class queries move from
					// TabBlock up to BlockStream.
					this.FClassParent = Binary.BlockStream.BlockStreamClass.Instance;
				}

				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
				static TabBlockClass()
				{
					// Instance463 is created before TabBlock's static constructor is forced.
					TabBlockClass.Instance463 = new TabBlockClass();
					System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TabBlock).TypeHandle);
				}

				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
				public override object CreateInstance([System.Runtime.InteropServices.In, System.Runtime.InteropServices.DefaultParameterValue(default(BlockModes.AccessMode))] BlockModes.AccessMode a, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.DefaultParameterValue(true)] bool b)
				{
					// Passes b on to the TabBlock constructor, which in turn always gives true to
					// its base.
					object c = (new TabBlock(a, b));
					return c;
				}
			}
		}
}
