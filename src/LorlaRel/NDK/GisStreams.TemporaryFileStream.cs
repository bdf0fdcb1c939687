/*
 * Stores variable-length byte records keyed by an Int64 id in an append-only temporary file and
 * finds them again by id. Each AddFeature appends a record made of an Int32 length followed by the
 * bytes, and it adds a SortKeyItem holding the id and the record's file offset to an in-memory
 * list. GetFeature sorts that list only when entries were added since the last sort, then
 * binary-searches it and reads the record back. The point overloads pack X, Y (and Z, M) as
 * doubles into reusable buffers and decode them the same way. Teardown frees the index entries,
 * the list and the stream, then deletes the backing file.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel.Design;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Microsoft.Win32;

namespace LorlaRel.NDK
{
	[Borland.Delphi.TUnitName("LorlaRel.NDK.GisStreams")]
	/// <summary>
	///   Temporary file stream for long lists. Fastest search on UID.
	/// </summary>
	public class DRAROVEL_TemporaryFileStream : DRAROVEL_BaseObjectDisposable
	{
		/// <summary>
		/// Backing file, named from the temporary name of the constructor's path plus a suffix and
		/// opened in create mode.
		/// </summary>
		internal DRAROVEL_BufferedFileStream bufferedStream;
		/// <summary>
		/// One SortKeyItem per AddFeature call, kept in insertion order until SortHeader runs.
		/// </summary>
		internal Borland.Vcl.TList featureIndex;
		internal bool indexSorted;
		/// <summary>
		/// Scratch buffers reused by every point call; AddFeature writes their contents to the file
		/// immediately, so reusing them is safe across calls.
		/// </summary>
		internal byte[] pointBuffer2D;
		internal byte[] point3DBuffer;

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override void doDestroy()
		{
			// Entries are freed before the list itself. The file name is read before the stream is
			// freed because the reference is gone afterward, and the file is deleted only after
			// the stream is freed.
			Clear();

			String fileName;
			Object list = featureIndex; LorlaRel.NDK.Units.GisDefs.FreeObject(ref list); featureIndex = list as Borland.Vcl.TList;
			fileName = bufferedStream.fileName;
			Object stream = bufferedStream; LorlaRel.NDK.Units.GisDefs.FreeObject(ref stream); bufferedStream = stream as DRAROVEL_BufferedFileStream;
			Borland.Vcl.Units.SysUtils.DeleteFile(fileName);

			pointBuffer2D = null;
			point3DBuffer = null;

			base.doDestroy();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public unsafe DRAROVEL_TemporaryFileStream([In]String _file)
			: base()
		{
            Bootstrap.RuntimeInitializer.Initialize();

			bufferedStream = new DRAROVEL_BufferedFileStream(
				LorlaRel.NDK.Units.GisDefs.GetTemporaryName(_file) + 
                Strings.ResourceStrings.ResolveString(332042),
				DRAROVEL_StreamMode.gisStreamCreate);
			// Flushes the new stream right after it is created.
			bufferedStream.FlushBuffer();

			featureIndex = new Borland.Vcl.TList();
			indexSorted = false;

			Array.Resize(ref pointBuffer2D, sizeof(DRAROVEL_Point));
			Array.Resize(ref point3DBuffer, sizeof(DRAROVEL_Point3D));
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void AddFeature([In]Int64 _id, [In]byte[] _data)
		{
			// Records are always appended at the current end of the file. For example, with Size
			// 100 and 16 data bytes, DataOffset is 100, the length occupies bytes 100–103, the
			// data occupies 104–119, and the next record starts at 120. Null data writes a record
			// with length 0.
			FeatureIndex.SortKeyItem header = new FeatureIndex.SortKeyItem();
			header.FeatureId = _id;
			bufferedStream.Position = bufferedStream.Size;
			header.DataOffset = bufferedStream.Position;
			int n = _data != null ? _data.Length : 0;
			bufferedStream.Write(n, sizeof(Int32));
			bufferedStream.WriteBuffer(_data, (_data != null) ? _data.Length : 0);
			// The same id can be added twice; a lookup then returns whichever matching entry the
			// binary search lands on.
			featureIndex.Add(header);
			indexSorted = false;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void AddFeature([In]Int64 _id, [In]DRAROVEL_Point _data)
		{
			// Layout: X in bytes 0–7 and Y in bytes 8–15.
			Buffer.BlockCopy(BitConverter.GetBytes((Double)_data.X), 0, pointBuffer2D, 0, sizeof(Double));
			Buffer.BlockCopy(BitConverter.GetBytes((Double)_data.Y), 0, pointBuffer2D, sizeof(Double), sizeof(Double));
			AddFeature(_id, pointBuffer2D);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void AddFeature([In]Int64 _id, [In]DRAROVEL_Point3D _data)
		{
			// Layout: X, Y, Z and M at byte offsets 0, 8, 16 and 24.
			Buffer.BlockCopy(BitConverter.GetBytes((Double)_data.X), 0, point3DBuffer, 0, sizeof(Double));
			Buffer.BlockCopy(BitConverter.GetBytes((Double)_data.Y), 0, point3DBuffer, sizeof(Double), sizeof(Double));
			Buffer.BlockCopy(BitConverter.GetBytes((Double)_data.Z), 0, point3DBuffer, sizeof(Double) * 2, sizeof(Double));
			Buffer.BlockCopy(BitConverter.GetBytes((Double)_data.M), 0, point3DBuffer, sizeof(Double) * 3, sizeof(Double));
			AddFeature(_id, point3DBuffer);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool GetFeature(Int64 _id, ref byte[] _data)
		{
			int n = 0;
			// The index is sorted lazily, so a run of adds pays for one sort at the next lookup.
			if (!indexSorted)
			{
				SortHeader();
			}
			int low = 0;
			int high = featureIndex.Count - 1;
			// Binary search over ids. With ids [3, 7, 9], searching 8 visits middle 1 (7 < 8, so
			// low becomes 2), then middle 2 (9 > 8, so high becomes 1); the loop ends, false is
			// returned and _data is left untouched.
			while (low <= high)
			{
				int middle = (high + low) / 2;
				FeatureIndex.SortKeyItem header = featureIndex[middle] as FeatureIndex.SortKeyItem;
				if (header.FeatureId < _id)
				{
					low = middle + 1;
				}
				else if (header.FeatureId > _id)
				{
					high = middle - 1;
				}
				else
				{
					// Seeks to the length prefix, resizes _data to the stored length (a negative
					// length gives an empty array), then reads that many bytes.
					bufferedStream.Position = header.DataOffset;
					bufferedStream.Read(ref n, sizeof(Int32));
					Array.Resize(ref _data, n < 0 ? 0 : n);
					bufferedStream.ReadBuffer(_data, n);
					return true;
				}
			}
			return false;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool GetFeature(Int64 _id, ref DRAROVEL_Point _data)
		{
			// Coordinates are decoded whether or not the id was found; on a miss they come from
			// the buffer's earlier contents, so only the returned flag distinguishes a hit.
			bool result = GetFeature(_id, ref pointBuffer2D);
			_data.X = BitConverter.ToDouble(pointBuffer2D, 0);
			_data.Y = BitConverter.ToDouble(pointBuffer2D, 8);
			return result;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool GetFeature(Int64 _id, ref DRAROVEL_Point3D _data)
		{
			bool result = GetFeature(_id, ref point3DBuffer);
			_data.X = BitConverter.ToDouble(point3DBuffer, 0);
			_data.Y = BitConverter.ToDouble(point3DBuffer, sizeof(Double));
			_data.Z = BitConverter.ToDouble(point3DBuffer, sizeof(Double) * 2);
			_data.M = BitConverter.ToDouble(point3DBuffer, sizeof(Double) * 3);
			return result;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SortHeader()
		{
			// GetFeature's search relies on this sort placing entries in ascending FeatureId
			// order.
			featureIndex.Sort(new Borland.Vcl.TListSortCompare(LorlaRel.NDK.Units.GisStreams.CompareSortKeys));
			indexSorted = true;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Clear()
		{
			// Frees every entry and empties the index; records already written stay in the file
			// but can no longer be found.
			int first = 0;
			int last = featureIndex.Count - 1;
			int i = first;
			if (last >= i)
			{
				do
				{
					LorlaRel.NDK.Units.GisDefs.FreeObjectNotNil(featureIndex[i] as FeatureIndex.SortKeyItem);
					i++;
				} while (i != (last + 1));
			}
			featureIndex.Clear();
			bufferedStream.FlushBuffer();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		static DRAROVEL_TemporaryFileStream()
        {
            Bootstrap.RuntimeInitializer.Initialize();

			RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisStreams).TypeHandle);
		}

		[CLSCompliant(false), ComVisible(false)]
		public class TemporaryFileStreamClass : DRAROVEL_BaseObjectDisposable.DisposableClassInfo
		{
			public static DRAROVEL_TemporaryFileStream.TemporaryFileStreamClass Instance;

			[MethodImpl(MethodImplOptions.NoInlining)]
			public TemporaryFileStreamClass()
			{
                Bootstrap.RuntimeInitializer.Initialize();

				FInstanceTypeHandle = typeof(DRAROVEL_TemporaryFileStream).TypeHandle;
				FClassParent = DRAROVEL_BaseObjectDisposable.DisposableClassInfo.DisposableClassInstance;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			static TemporaryFileStreamClass()
            {
                Bootstrap.RuntimeInitializer.Initialize();

				Instance = new DRAROVEL_TemporaryFileStream.TemporaryFileStreamClass();
				RuntimeHelpers.RunClassConstructor(typeof(DRAROVEL_TemporaryFileStream).TypeHandle);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual Object CreateInstance([In]String _file)
			{
				Object result = new DRAROVEL_TemporaryFileStream(_file);
				return result;
			}
		}
	}
}

namespace FeatureIndex
{
    /// <summary>
    /// Index entry pairing a feature id with the file offset of its record's length prefix; the
    /// methods forward to TObjectHelper.
    /// </summary>
    internal class SortKeyItem
    {
        public Int64 FeatureId;
        /// <summary>
        /// Position in the backing file where the Int32 length of the record begins.
        /// </summary>
        public Int64 DataOffset;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Free()
        {
            Borland.Delphi.TObjectHelper.Free(this);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Borland.Delphi.ComponentClassType GetClassType()
        {
            return Borland.Delphi.TObjectHelper.ClassType(this);
        }

        [Borland.Delphi.TMethodAttribute(0x4)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static String ClassNameOf(FeatureIndexEntryClass a)
        {
            return Borland.Delphi.TObjectHelper.ClassName(a);
        }

        [Borland.Delphi.TMethodAttribute(0x4)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsClassNamed(FeatureIndexEntryClass a, [In]String b)
        {
            return Borland.Delphi.TObjectHelper.ClassNameIs(a, b);
        }

        [Borland.Delphi.TMethodAttribute(0x4)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Borland.Delphi.ComponentClassType ClassParentOf(FeatureIndexEntryClass a)
        {
            return Borland.Delphi.TObjectHelper.ClassParent(a);
        }

        [Borland.Delphi.TMethodAttribute(0x4)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Type ClassInfoOf(FeatureIndexEntryClass a)
        {
            return Borland.Delphi.TObjectHelper.ClassInfo(a);
        }

        [Borland.Delphi.TMethodAttribute(0x4)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool InheritsFromClass(FeatureIndexEntryClass a, Borland.Delphi.ComponentClassType b)
        {
            return Borland.Delphi.TObjectHelper.InheritsFrom(a, b);
        }

        [Borland.Delphi.TMethodAttribute(0x4)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static System.Reflection.MemberInfo MethodAddressOf(FeatureIndexEntryClass a, [In]String b)
        {
            return Borland.Delphi.TObjectHelper.MethodAddress(a, b);
        }

        [Borland.Delphi.TMethodAttribute(0x4)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static String MethodNameOf(FeatureIndexEntryClass a, System.Reflection.MemberInfo b)
        {
            return Borland.Delphi.TObjectHelper.MethodName(a, b);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Object GetFieldAddress([In]String a)
        {
            return Borland.Delphi.TObjectHelper.FieldAddress(this, a);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DispatchMessage(ref Object a)
        {
            Borland.Delphi.TObjectHelper.Dispatch(this, ref a);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        static SortKeyItem()
        {
            Bootstrap.RuntimeInitializer.Initialize();
            RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisStreams).TypeHandle);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SortKeyItem()
        {
            Bootstrap.RuntimeInitializer.Initialize();
        }

        [CLSCompliant(false), ComVisible(false)]
        public class FeatureIndexEntryClass : Borland.Delphi.ComponentClassType
        {
            public static SortKeyItem.FeatureIndexEntryClass Instance;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public FeatureIndexEntryClass()
            {
                Bootstrap.RuntimeInitializer.Initialize();

                FInstanceTypeHandle = typeof(SortKeyItem).TypeHandle;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            static FeatureIndexEntryClass()
            {
                Bootstrap.RuntimeInitializer.Initialize();

                Instance = new SortKeyItem.FeatureIndexEntryClass();
                RuntimeHelpers.RunClassConstructor(typeof(SortKeyItem).TypeHandle);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public virtual Object CreateInstance()
            {
                Object result = new SortKeyItem();
                return result;
            }
        }
    }
}
