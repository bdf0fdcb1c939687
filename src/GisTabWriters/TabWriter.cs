/*
 * Writes vector shapes into a TabFileStorage.TabFileStream that Open creates and Close releases.
 * Open derives a temporary name from the given path and resets the record counter. It then opens
 * the stream in create mode on that path, with the extension replaced by a resource-defined
 * suffix. Each WriteShape call numbers its shape from 1 upward, builds a record for it, and hands
 * the record and the stream to the shape's renderer. SetBounds reaches the stream only before the
 * first shape is written. The nested factory registers TabWriter under the base writer's factory
 * and creates plain instances.
 */
using GisTabWriters;
using GisWriterBase;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace GisTabWriters
{
	internal class TabWriter : VectorWriterBase
	{
		public LorlaRel.NDK.DRAROVEL_LayerVector SourceLayer;

		internal string TemporaryPath;

		internal string OutputPath;

		/// <summary>
		/// Starts at 300. Close raises it to the stream's FormatVersion when that is larger, so 300
		/// and 450 give 450.
		/// </summary>
		internal int InitialCapacity;

		internal int[] PartIndexes;

		/// <summary>
		/// Open creates this stream, and Close and Dispose clear it through FreeObject. The path
		/// and name accessors below read it without a null check, so they need an open writer.
		/// </summary>
		internal TabFileStorage.TabFileStream TabFile;

		/// <summary>
		/// Number of shapes written since Open. While it is below 1, SetBounds still forwards
		/// extents to the stream.
		/// </summary>
		internal int RecordCount;

		/// <summary>
		/// Number given to the record being written. After each WriteShape it equals RecordCount,
		/// so the first shape gets 1.
		/// </summary>
		internal int CurrentRecordNumber;

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal string BuildTabPath()
		{
			string result;
			// Keeps the stream's last file name without its extension and appends a suffix
			// resolved from the resource table.
			result = LorlaRel.NDK.Units.GisDefs.GetPathNoExt(TabFile.LastFileName)
				 + Strings.ResourceStrings.ResolveString(62912);
			return result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal string GetFileName()
		{
			string result;
			result = TabFile.LastFileName;
			return result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal string GetStreamName()
		{
			string result;
			result = TabFile.MapStream.Name;
			return result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public TabWriter()
		{
			// Empty strings rather than null, so the path fields can be read before Open.
			TemporaryPath = "";
			OutputPath = "";
			InitialCapacity = 300;
			TabFile = null;
			CurrentShape = null;
			Version = 0;
			RecordCount = 0;
			PartIndexes = null;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void Dispose()
		{
			if (!Disposed_)
			{
				object __temp_object_1 = TabFile;
				LorlaRel.NDK.Units.GisDefs.FreeObject(ref __temp_object_1);
				TabFile = __temp_object_1 as TabFileStorage.TabFileStream;
				base.Dispose();
				Disposed_ = true;
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override int Open([System.Runtime.InteropServices.In] string path)
		{
			int result;
			// The temporary name is derived from the caller's path, while the stream below uses a
			// path built separately from the same input.
			TemporaryPath = LorlaRel.NDK.Units.GisDefs.GetTemporaryName(path);
			InitialCapacity = 300;
			Description = Strings.ResourceStrings.ResolveString(62924);
			RecordCount = 0;
			RecordCount = 0;
			// Passes this writer to the stream along with the create mode.
			TabFile = new TabFileStorage.TabFileStream(
				LorlaRel.NDK.Units.GisDefs.GetPathNoExt(path)
				+ Strings.ResourceStrings.ResolveString(62942), this, LorlaRel.NDK
				.DRAROVEL_StreamMode.gisStreamCreate, null, null);
			// Returns 0 whenever the stream constructor returns normally.
			result = 0;
			return result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void Close()
		{
			// Runs before the stream is freed, because FormatVersion can only be read while
			// TabFile is still set.
			if (TabFile != null)
			{
				int capacity;
				int version;
				int maximum;
				capacity = InitialCapacity;
				version = TabFile.FormatVersion;
				maximum = System.Math.Max(capacity, version);
				InitialCapacity = maximum;
			}
			if (TabFile != null)
			{
				// ReleaseAll is called on the live stream before FreeObject clears the reference.
				TabFile.ReleaseAll();
				object __temp_object_2 = TabFile;
				LorlaRel.NDK.Units.GisDefs.FreeObject(ref __temp_object_2);
				TabFile = __temp_object_2 as TabFileStorage.TabFileStream;
			}
			{
				// CurrentShape and OutputPath are freed whether or not a stream was open.
				object __temp_object_3 = CurrentShape;
				LorlaRel.NDK.Units.GisDefs.FreeObject(ref __temp_object_3);
				CurrentShape = __temp_object_3 as MapRendering.TabShapeRenderer;
			}
			{
				object __temp_object_4 = OutputPath;
				LorlaRel.NDK.Units.GisDefs.FreeObject(ref __temp_object_4);
				OutputPath = __temp_object_4 as string;
			}
			TemporaryPath = "";
			Description = "";
			PartIndexes = null;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void SetBounds(ref LorlaRel.NDK.DRAROVEL_Extent extent)
		{
			// Extents are forwarded only before the first shape. Once RecordCount reaches 1, the
			// call is ignored and ExtentChanged keeps its earlier value.
			if (TabFile != null && RecordCount < 1)
			{
				TabFile.UpdateExtent(ref extent);
				ExtentChanged = true;
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void WriteShape([System.Runtime.InteropServices.In] MapRendering.TabShapeRenderer renderer)
		{
			base.WriteShape(renderer);
			// A count of zero or below restarts at 1, and any other count is incremented. After
			// three shapes, the fourth gets record number 4.
			if (RecordCount < 1)
			{
				RecordCount = 1;
				CurrentRecordNumber = RecordCount;
			}
			else
			{
				RecordCount++;
				CurrentRecordNumber = RecordCount;
			}
			// The byte returned by renderer.ResetPhase(TabFile) becomes the record type, paired
			// with the current record number.
			var record = Core.ShapeRecord.ShapeRecordClass.Instance.CreateRecord(
				(byte)renderer.ResetPhase(TabFile), CurrentRecordNumber);
			// Records of type 0 get no bounds. All other types take the renderer's ScreenBounds.
			if (record.RecordType != 0)
			{
				record.Bounds = renderer.ScreenBounds;
			}
			if (TabFile != null)
			{
				// The record is written first, then the renderer writes its own data to the
				// stream, and finally the record is read back.
				TabFile.WriteRecord(record);
				renderer.Write(TabFile, record);
				TabFile.ReadRecord(record);
			}
			{
				// The record is freed after each shape, so no record outlives a single WriteShape
				// call.
				object __temp_object_6 = record;
				LorlaRel.NDK.Units.GisDefs.FreeObject(ref __temp_object_6);
				record = __temp_object_6 as Core.ShapeRecord;
			}
		}

		[System.ComponentModel.Browsable(false)]
		public string FileName
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices
				.MethodImplOptions.NoInlining)]
			get
			{
				string result;
				result = GetFileName();
				return result;
			}
		}

		[System.ComponentModel.Browsable(false)]
		public string StreamName
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices
				.MethodImplOptions.NoInlining)]
			get
			{
				string result;
				result = GetStreamName();
				return result;
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static TabWriter()
		{
			// Forces GisFileTAB's static initialisation to run before this class is used.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisFileTAB)
				.TypeHandle);
		}

		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public class TabWriterFactory : VectorWriterBase.VectorWriterBaseFactory
		{
			public static TabWriter.TabWriterFactory Instance;

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public TabWriterFactory()
			{
				// Registers TabWriter as the type this factory produces, with the base writer's
				// factory as its parent.
				base.FInstanceTypeHandle = typeof(TabWriter).TypeHandle;
				base.FClassParent = GisWriterBase.VectorWriterBase.VectorWriterBaseFactory.Instance
					;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			static TabWriterFactory()
			{
				// The singleton is built first, and then TabWriter's static constructor is
				// triggered.
				Instance = new TabWriter.TabWriterFactory();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TabWriter)
					.TypeHandle);
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override object CreateInstance()
			{
				object result;
				result = new TabWriter();
				return result;
			}
		}
	}
}
