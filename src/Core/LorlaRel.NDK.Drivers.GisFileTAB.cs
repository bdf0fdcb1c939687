/*
 * Builds in-memory shape records for the TAB format and writes them to a TabBlock. CreateRecord on
 * the ShapeRecordClass metaclass turns a one-byte type code into a record subclass, stores the
 * code and a file offset in it, and zeroes its bounds. Callers then fill the subclass fields and
 * call WriteTo. The Point, Rect and Poly records start their output with WriteHeader and use
 * IsCompactKind to choose between short and full coordinate encodings, while the End, Pad and Null
 * records write nothing. Each record class has a nested metaclass whose static constructor
 * publishes a singleton and links it to its parent metaclass.
 */
namespace Core
{
	using System;
	using System.Reflection;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	using Borland.Delphi;
	using Borland.Vcl;
	using LorlaRel.NDK.Units;
	internal class ShapeRecord
	{
		[CLSCompliant(false), ComVisible(false)]
		public class ShapeRecordClass : ComponentClassType
		{
			/// <summary>
			/// Codes mostly come in adjacent pairs that share a class, and the lower code of each
			/// pair is the compact one per IsCompactKind; for example, both 7 and 8 yield a
			/// PolyRecord. A code that is not listed, such as 3, leaves result null, so null is
			/// returned and nothing is stamped.
			/// </summary>
			public virtual ShapeRecord CreateRecord([In] byte a, [In] int b)
			{
				ShapeRecord result = null;
				switch (a)
				{
					case 0:
						result = new NullRecords.NullRecord();
						break;
					case 1:
					case 2:
						result = new PointRecords.PointRecord();
						break;
					case 40:
					case 41:
						result = new EndRecords.EndRecord();
						break;
					case 43:
					case 44:
						result = new PadRecords.PadRecord();
						break;
					case 4:
					case 5:
						result = new RectRecords.RectRecord();
						break;
					case 7:
					case 8:
					case 13:
					case 14:
					case 37:
					case 38:
					case 46:
					case 47:
					case 49:
					case 50:
						result = new PolyRecords.PolyRecord();
						break;
					case 10:
					case 11:
						result = new PlaceholderRecords.PlaceholderRecord();
						break;
					case 19:
					case 20:
					case 22:
					case 23:
					case 25:
					case 26:
						result = new BlankRecords.BlankRecord();
						break;
					case 16:
					case 17:
						result = new StyleRecords.StyleRecord();
						break;
					case 52:
					case 53:
						result = new RegionRecords.RegionRecord();
						break;
					case 55:
					case 56:
						result = new SpacerRecords.SpacerRecord();
						break;
				}
				if (result != null)
				{
					// The code and offset stored here are what WriteHeader later emits, and the
					// code also selects the subclass's encoding branches.
					result.RecordType = a;
					result.RecordOffset = b;
					// Bounds starts as an all-zero rectangle until NormalizeBounds or the caller
					// fills it in.
					result.Bounds = GisFileTAB.MakeRect(0, 0, 0, 0);
				}
				return result;
			}

			public virtual object NewInstance()
			{
				object result = new ShapeRecord();
				return result;
			}

			static ShapeRecordClass()
			{
				// Publishing Instance first lets the subclass metaclass constructors read it as
				// their FClassParent, and running ShapeRecord's class constructor next also pulls
				// in GisFileTAB's static setup.
				ShapeRecord.ShapeRecordClass.Instance = new ShapeRecord.ShapeRecordClass();
				RuntimeHelpers.RunClassConstructor(typeof(ShapeRecord).TypeHandle);
			}

			public ShapeRecordClass()
			{
				// Binds this metaclass to the ShapeRecord type; each subclass metaclass sets its
				// own type here instead.
				this.FInstanceTypeHandle = typeof(ShapeRecord).TypeHandle;
			}

			public static ShapeRecord.ShapeRecordClass Instance;
		}

		/// <summary>
		/// Raw type code from CreateRecord; it drives IsCompactKind and the code-specific branches
		/// in PolyRecord.WriteTo.
		/// </summary>
		public byte RecordType;

		public int RecordOffset;

		public TabFileBounds.BoundingBox Bounds;

		/// <summary>
		/// The base version writes nothing; subclasses that emit data override it and call
		/// WriteHeader themselves.
		/// </summary>
		public virtual void WriteTo([In] Serialization.TabBlock a)
		{
		}

		/// <summary>
		/// Copies a's box so that min never exceeds max on either axis. For example, XMin=10 and
		/// XMax=3 become Bounds.XMin=3 and Bounds.XMax=10, and a box that is already ordered is
		/// copied unchanged.
		/// </summary>
		public void NormalizeBounds([In] TabFileBounds.BoundingBox a)
		{
			int val = a.XMin;
			int val2 = a.XMax;
			int num = Math.Min(val, val2);
			this.Bounds.XMin = num;
			int val3 = a.YMin;
			int val4 = a.YMax;
			int num2 = Math.Min(val3, val4);
			this.Bounds.YMin = num2;
			int val5 = a.XMin;
			int val6 = a.XMax;
			int num3 = Math.Max(val5, val6);
			this.Bounds.XMax = num3;
			int val7 = a.YMin;
			int val8 = a.YMax;
			int num4 = Math.Max(val7, val8);
			this.Bounds.YMax = num4;
		}

		/// <summary>
		/// PointRecord, RectRecord and PolyRecord call this before their bodies, so each of their
		/// records opens with the type byte followed by the 32-bit offset.
		/// </summary>
		public void WriteHeader([In] Serialization.TabBlock a)
		{
			a.WriteByte(this.RecordType);
			a.WriteInt32(this.RecordOffset);
		}

		/// <summary>
		/// True when the code leaves remainder 1 on division by 3. For every pair in CreateRecord
		/// this picks the lower code: 1, 4, 7, 13, 40 and 55 give true, while 2, 5, 8, 14, 41 and
		/// 56 give false.
		/// </summary>
		public bool IsCompactKind()
		{
			return this.RecordType % 3 == 1;
		}

		public void Release()
		{
			TObjectHelper.Free(this);
		}

		[return: TAliasType(typeof(ComponentClassType))]
		public ComponentClassType GetClassType()
		{
			return TObjectHelper.ClassType(this);
		}

		/// <summary>
		/// This method and the static helpers after it take the metaclass as their first argument
		/// and forward to the matching TObjectHelper call.
		/// </summary>
		[TMethod(4)]
		public static string GetClassName(ShapeRecord.ShapeRecordClass a)
		{
			return TObjectHelper.ClassName(a);
		}

		[TMethod(4)]
		public static bool IsClassNamed(ShapeRecord.ShapeRecordClass a, [In] string b)
		{
			return TObjectHelper.ClassNameIs(a, b);
		}

		[TMethod(4)]
		[return: TAliasType(typeof(ComponentClassType))]
		public static ComponentClassType GetClassParent(ShapeRecord.ShapeRecordClass a)
		{
			return TObjectHelper.ClassParent(a);
		}

		[TMethod(4)]
		public static Type GetClassInfo(ShapeRecord.ShapeRecordClass a)
		{
			return TObjectHelper.ClassInfo(a);
		}

		[TMethod(4)]
		public static bool DerivesFrom(ShapeRecord.ShapeRecordClass a, ComponentClassType b)
		{
			return TObjectHelper.InheritsFrom(a, b);
		}

		[TMethod(4)]
		public static MemberInfo FindMethodAddress(ShapeRecord.ShapeRecordClass a, [In] string b)
		{
			return TObjectHelper.MethodAddress(a, b);
		}

		[TMethod(4)]
		public static string GetMethodName(ShapeRecord.ShapeRecordClass a, MemberInfo b)
		{
			return TObjectHelper.MethodName(a, b);
		}

		public object GetFieldAddress([In] string a)
		{
			return TObjectHelper.FieldAddress(this, a);
		}

		public void DispatchMessage(ref object a)
		{
			TObjectHelper.Dispatch(this, ref a);
		}

		/// <summary>
		/// Each record type's class constructor triggers GisFileTAB's, so that type's static state
		/// is initialized once any record type is touched.
		/// </summary>
		static ShapeRecord()
		{
			RuntimeHelpers.RunClassConstructor(typeof(GisFileTAB).TypeHandle);
		}

		public ShapeRecord()
		{
		}
	}
}
namespace EndRecords
{
	using System;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	using Core;
	using Borland.Delphi;
	using LorlaRel.NDK.Units;
	/// <summary>
	/// CreateRecord returns this record for codes 40 and 41. Its WriteTo is empty, so it adds no
	/// bytes to the block, not even a header.
	/// </summary>
	internal class EndRecord : ShapeRecord
	{
		[CLSCompliant(false), ComVisible(false)]
		public class EndRecordClass : ShapeRecord.ShapeRecordClass
		{
			public virtual object NewInstance()
			{
				object result = new EndRecord();
				return result;
			}

			static EndRecordClass()
			{
				// Follows the same pattern as ShapeRecordClass: it publishes the singleton and
				// then runs the record type's class constructor.
				EndRecord.EndRecordClass.Instance468 = new EndRecord.EndRecordClass();
				RuntimeHelpers.RunClassConstructor(typeof(EndRecord).TypeHandle);
			}

			public EndRecordClass()
			{
				this.FInstanceTypeHandle = typeof(EndRecord).TypeHandle;
				// Reading ShapeRecordClass.Instance runs that class's static constructor first, so
				// this parent link is set to the published base singleton.
				this.FClassParent = ShapeRecord.ShapeRecordClass.Instance;
			}

			public static EndRecord.EndRecordClass Instance468;
		}

		public override void WriteTo([In] Serialization.TabBlock a)
		{
		}

		static EndRecord()
		{
			RuntimeHelpers.RunClassConstructor(typeof(GisFileTAB).TypeHandle);
		}

		public EndRecord()
		{
		}
	}
}
namespace PointRecords
{
	using System;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	using Core;
	using Borland.Delphi;
	using Borland.Vcl;
	using LorlaRel.NDK.Units;
	/// <summary>
	/// CreateRecord returns this record for codes 1 and 2, and code 1 selects the compact point
	/// encoding.
	/// </summary>
	internal class PointRecord : ShapeRecord
	{
		[CLSCompliant(false), ComVisible(false)]
		public class PointRecordClass : ShapeRecord.ShapeRecordClass
		{
			public virtual object NewInstance()
			{
				object result = new PointRecord();
				return result;
			}

			static PointRecordClass()
			{
				PointRecord.PointRecordClass.Instance262 = new PointRecord.PointRecordClass();
				RuntimeHelpers.RunClassConstructor(typeof(PointRecord).TypeHandle);
			}

			public PointRecordClass()
			{
				this.FInstanceTypeHandle = typeof(PointRecord).TypeHandle;
				this.FClassParent = ShapeRecord.ShapeRecordClass.Instance;
			}

			public static PointRecord.PointRecordClass Instance262;
		}

		public TPoint Point;

		/// <summary>
		/// Written as the final byte, after the point.
		/// </summary>
		public byte Flags;

		public override void WriteTo([In] Serialization.TabBlock a)
		{
			this.WriteHeader(a);
			// Code 1 passes true because 1 % 3 == 1, while code 2 passes false.
			a.WritePoint(this.Point, base.IsCompactKind());
			a.WriteByte(this.Flags);
		}

		static PointRecord()
		{
			RuntimeHelpers.RunClassConstructor(typeof(GisFileTAB).TypeHandle);
		}

		public PointRecord()
		{
		}
	}
}
namespace PadRecords
{
	using System;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	using Core;
	using Borland.Delphi;
	using LorlaRel.NDK.Units;
	/// <summary>
	/// CreateRecord returns this record for codes 43 and 44; like EndRecord, it writes nothing.
	/// </summary>
	internal class PadRecord : ShapeRecord
	{
		[CLSCompliant(false), ComVisible(false)]
		public class PadRecordClass : ShapeRecord.ShapeRecordClass
		{
			public virtual object NewInstance()
			{
				object result = new PadRecord();
				return result;
			}

			static PadRecordClass()
			{
				PadRecord.PadRecordClass.Instance469 = new PadRecord.PadRecordClass();
				RuntimeHelpers.RunClassConstructor(typeof(PadRecord).TypeHandle);
			}

			public PadRecordClass()
			{
				this.FInstanceTypeHandle = typeof(PadRecord).TypeHandle;
				this.FClassParent = ShapeRecord.ShapeRecordClass.Instance;
			}

			public static PadRecord.PadRecordClass Instance469;
		}

		public override void WriteTo([In] Serialization.TabBlock a)
		{
		}

		static PadRecord()
		{
			RuntimeHelpers.RunClassConstructor(typeof(GisFileTAB).TypeHandle);
		}

		public PadRecord()
		{
		}
	}
}
namespace RectRecords
{
	using System;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	using Core;
	using Borland.Delphi;
	using Borland.Vcl;
	using LorlaRel.NDK.Units;
	/// <summary>
	/// CreateRecord returns this record for codes 4 and 5. Both corners use the same compact flag,
	/// which is true for code 4.
	/// </summary>
	internal class RectRecord : ShapeRecord
	{
		[CLSCompliant(false), ComVisible(false)]
		public class RectRecordClass : ShapeRecord.ShapeRecordClass
		{
			public virtual object NewInstance()
			{
				object result = new RectRecord();
				return result;
			}

			static RectRecordClass()
			{
				RectRecord.RectRecordClass.Instance461 = new RectRecord.RectRecordClass();
				RuntimeHelpers.RunClassConstructor(typeof(RectRecord).TypeHandle);
			}

			public RectRecordClass()
			{
				this.FInstanceTypeHandle = typeof(RectRecord).TypeHandle;
				this.FClassParent = ShapeRecord.ShapeRecordClass.Instance;
			}

			public static RectRecord.RectRecordClass Instance461;
		}

		public TPoint TopLeft;

		public TPoint BottomRight;

		public byte Style;

		public override void WriteTo([In] Serialization.TabBlock a)
		{
			this.WriteHeader(a);
			a.WritePoint(this.TopLeft, base.IsCompactKind());
			a.WritePoint(this.BottomRight, base.IsCompactKind());
			// The style byte comes last, after both corners.
			a.WriteByte(this.Style);
		}

		static RectRecord()
		{
			RuntimeHelpers.RunClassConstructor(typeof(GisFileTAB).TypeHandle);
		}

		public RectRecord()
		{
		}
	}
}
namespace PolyRecords
{
	using System;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	using Core;
	using Binary;
	using RecordCore;
	using Borland.Delphi;
	using Borland.Vcl;
	using LorlaRel.NDK.Units;
	/// <summary>
	/// CreateRecord returns this record for codes 7, 8, 13, 14, 37, 38, 46, 47, 49 and 50. Its size
	/// and secondary type come from RecordBase.
	/// </summary>
	internal class PolyRecord : RecordBase
	{
		[CLSCompliant(false), ComVisible(false)]
		public class PolyRecordClass : RecordBase.RecordBaseFactory
		{
			public virtual object NewInstance()
			{
				object result = new PolyRecord();
				return result;
			}

			static PolyRecordClass()
			{
				PolyRecord.PolyRecordClass.Instance446 = new PolyRecord.PolyRecordClass();
				RuntimeHelpers.RunClassConstructor(typeof(PolyRecord).TypeHandle);
			}

			public PolyRecordClass()
			{
				this.FInstanceTypeHandle = typeof(PolyRecord).TypeHandle;
				this.FClassParent = RecordBase.RecordBaseFactory.Instance445;
			}

			public static PolyRecord.PolyRecordClass Instance446;
		}

		public ushort Width;

		/// <summary>
		/// Origin and Bounds are written relative to Anchor for the compact codes; for the other
		/// codes Anchor is not written at all.
		/// </summary>
		public TPoint Origin;

		public TPoint Anchor;

		public byte Level;

		public byte Extra;

		public bool IsReversed;

		public override void WriteTo([In] Serialization.TabBlock a)
		{
			this.WriteHeader(a);
			// The secondary type from RecordBase follows directly after the common header.
			a.WriteInt32(base.RecordType2);
			if (this.IsReversed)
			{
				// IsReversed sets the top bit of the size word. For example, a size of 120 becomes
				// 0x80000078, which is written as the int -2147483528.
				a.WriteInt32((int)(base.RecordSize | 2147483648u));
			}
			else
			{
				a.WriteInt32((int)base.RecordSize);
			}
			// Codes 7 and 8 carry no width, and every other poly code writes it as 16 bits.
			if (this.RecordType != 7 && this.RecordType != 8)
			{
				(a).WriteInt16((short)this.Width);
			}
			// For a compact code with Origin (1005, 2010) and Anchor (1000, 2000), this writes the
			// 16-bit deltas 5 and 10 and then the full values 1000 and 2000.
			if (base.IsCompactKind())
			{
				(a).WriteInt16((short)(this.Origin.X - this.Anchor.X));
				(a).WriteInt16((short)(this.Origin.Y - this.Anchor.Y));
				a.WriteInt32(this.Anchor.X);
				a.WriteInt32(this.Anchor.Y);
			}
			else
			{
				a.WriteInt32(this.Origin.X);
				a.WriteInt32(this.Origin.Y);
			}
			// Bounds uses the same rule as Origin: 16-bit offsets from Anchor for compact codes
			// and full 32-bit values otherwise.
			if (base.IsCompactKind())
			{
				(a).WriteInt16((short)(this.Bounds.XMin - this.Anchor.X));
				(a).WriteInt16((short)(this.Bounds.YMin - this.Anchor.Y));
				(a).WriteInt16((short)(this.Bounds.XMax - this.Anchor.X));
				(a).WriteInt16((short)(this.Bounds.YMax - this.Anchor.Y));
			}
			else
			{
				a.WriteInt32(this.Bounds.XMin);
				a.WriteInt32(this.Bounds.YMin);
				a.WriteInt32(this.Bounds.XMax);
				a.WriteInt32(this.Bounds.YMax);
			}
			a.WriteByte(this.Level);
			// Only codes 13, 14, 46 and 47 carry the extra trailing byte after Level.
			if (this.RecordType == 14 || this.RecordType == 13 || this.RecordType == 47 || this.RecordType == 46)
			{
				a.WriteByte(this.Extra);
			}
		}

		static PolyRecord()
		{
			RuntimeHelpers.RunClassConstructor(typeof(GisFileTAB).TypeHandle);
		}

		public PolyRecord()
		{
		}
	}
}
namespace NullRecords
{
	using System;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	using Core;
	using Borland.Delphi;
	using LorlaRel.NDK.Units;
	/// <summary>
	/// CreateRecord returns this record for code 0, and its WriteTo emits nothing.
	/// </summary>
	internal class NullRecord : ShapeRecord
	{
		[CLSCompliant(false), ComVisible(false)]
		public class NullRecordClass : ShapeRecord.ShapeRecordClass
		{
			public virtual object NewInstance()
			{
				object result = new NullRecord();
				return result;
			}

			static NullRecordClass()
			{
				NullRecord.NullRecordClass.Instance261 = new NullRecord.NullRecordClass();
				RuntimeHelpers.RunClassConstructor(typeof(NullRecord).TypeHandle);
			}

			public NullRecordClass()
			{
				this.FInstanceTypeHandle = typeof(NullRecord).TypeHandle;
				this.FClassParent = ShapeRecord.ShapeRecordClass.Instance;
			}

			public static NullRecord.NullRecordClass Instance261;
		}

		public override void WriteTo([In] Serialization.TabBlock a)
		{
		}

		static NullRecord()
		{
			RuntimeHelpers.RunClassConstructor(typeof(GisFileTAB).TypeHandle);
		}

		public NullRecord()
		{
		}
	}
}
