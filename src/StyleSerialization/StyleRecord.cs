/*
 * Stores one drawing style (brush, pen and transparency, plus a version number) and moves it to
 * and from a Borland stream as seven integers. ReadFrom and WriteTo use the same field order, so a
 * record written by WriteTo reads back in ReadFrom. The two style enums travel as an int holding a
 * byte, and a failed conversion on reading falls back to the solid style. The remaining members
 * forward Delphi object operations to TObjectHelper, and StyleRecordInfo is the class reference
 * whose NewInstance makes empty records.
 */
namespace StyleSerialization
{
	using System;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;

	using Borland.Delphi;
	using Borland.Vcl;

	internal class StyleRecord
	{
		public int Version;
		public Borland.Vcl.TColor BrushColor;
		public LorlaRel.NDK.DRAROVEL_BrushStyle BrushStyle;
		public Borland.Vcl.TColor PenColor;
		public int PenWidth;
		public LorlaRel.NDK.DRAROVEL_PenStyle PenStyle;
		public int Transparency;
		[MethodImpl(MethodImplOptions.NoInlining)]
		public int ReadFrom(Borland.Vcl.TStream a)
		{
			int StreamRead;
			StreamRead = a.Read(ref this.Version);
			// One scratch variable carries each value that needs a cast before it is stored.
			int l = 0;
			StreamRead += a.Read(ref l);
			this.BrushColor = (Borland.Vcl.TColor)l;
			StreamRead += a.Read(ref l);
			try
			{
				// Only the low byte is kept, so a stored 258 gives style value 2.
				this.BrushStyle = (LorlaRel.NDK.DRAROVEL_BrushStyle)(byte)l;
			}
			catch (Exception E)
			{
				object obj = E;
				// The caught exception is exposed through ExceptionObject while the fallback is
				// assigned, then cleared.
				Borland.Delphi.Units.System.ExceptionObject = obj;
				this.BrushStyle = LorlaRel.NDK.DRAROVEL_BrushStyle.gisBsSolid;
				Borland.Delphi.Units.System.ExceptionObject = null;
			}
			StreamRead += a.Read(ref l);
			this.PenColor = (Borland.Vcl.TColor)l;
			StreamRead += a.Read(ref this.PenWidth);
			StreamRead += a.Read(ref l);
			try
			{
				// Same byte narrowing and solid fallback as the brush style.
				this.PenStyle = (LorlaRel.NDK.DRAROVEL_PenStyle)(byte)l;
			}
			catch (Exception E)
			{
				object o = E;
				Borland.Delphi.Units.System.ExceptionObject = o;
				this.PenStyle = LorlaRel.NDK.DRAROVEL_PenStyle.gisPsSolid;
				Borland.Delphi.Units.System.ExceptionObject = null;
			}
			StreamRead += a.Read(ref this.Transparency);
			return StreamRead;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public int WriteTo(Borland.Vcl.TStream a)
		{
			int StreamWrite = 0;
			// Order must match ReadFrom: Version, BrushColor, BrushStyle, PenColor, PenWidth,
			// PenStyle, Transparency.
			a.Write(this.Version);
			a.Write((int)this.BrushColor);
			// Narrowed to byte and then widened, so the style fills a full int slot, just as
			// ReadFrom expects.
			a.Write((int)(byte)this.BrushStyle);
			a.Write((int)this.PenColor);
			a.Write(this.PenWidth);
			a.Write((int)(byte)this.PenStyle);
			a.Write(this.Transparency);
			return StreamWrite;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Free()
		{
			Borland.Delphi.TObjectHelper.Free(this);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		[return : TAliasType(typeof(Borland.Delphi.ComponentClassType))]
		public Borland.Delphi.ComponentClassType GetClassType()
		{
			return Borland.Delphi.TObjectHelper.ClassType(this);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethodAttribute(4u)]
		public static string GetClassName(StyleRecordInfo a)
		{
			return Borland.Delphi.TObjectHelper.ClassName(a);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethodAttribute(4u)]
		public static bool ClassNameIs(StyleRecordInfo a, string b)
		{
			return Borland.Delphi.TObjectHelper.ClassNameIs(a, b);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethodAttribute(4u)]
		[return : TAliasType(typeof(Borland.Delphi.ComponentClassType))]
		public static Borland.Delphi.ComponentClassType GetClassParent(StyleRecordInfo a)
		{
			return Borland.Delphi.TObjectHelper.ClassParent(a);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethodAttribute(4u)]
		public static System.Type GetClassInfo(StyleRecordInfo a)
		{
			return Borland.Delphi.TObjectHelper.ClassInfo(a);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethodAttribute(4u)]
		public static bool InheritsFrom(StyleRecordInfo a, Borland.Delphi.ComponentClassType b)
		{
			return Borland.Delphi.TObjectHelper.InheritsFrom(a, b);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethodAttribute(4u)]
		public static System.Reflection.MemberInfo GetMethodAddress(StyleRecordInfo a, string b)
		{
			return Borland.Delphi.TObjectHelper.MethodAddress(a, b);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethodAttribute(4u)]
		public static string GetMethodName(StyleRecordInfo a, System.Reflection.MemberInfo b)
		{
			return Borland.Delphi.TObjectHelper.MethodName(a, b);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public object GetFieldAddress(string a)
		{
			return Borland.Delphi.TObjectHelper.FieldAddress(this, a);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Dispatch(ref object a)
		{
			Borland.Delphi.TObjectHelper.Dispatch(this, ref a);
		}
		[ComVisible(false), CLSCompliant(false)]
		public class StyleRecordInfo : Borland.Delphi.ComponentClassType
		{
			public static StyleRecordInfo Instance;
			[MethodImpl(MethodImplOptions.NoInlining)]
			public StyleRecordInfo()
			{
				// Unlike the stream and symbol factories, no FClassParent is assigned here.
				base.FInstanceTypeHandle = typeof(StyleSerialization.StyleRecord).TypeHandle;
			}
			static StyleRecordInfo()
			{
				Instance = new StyleRecordInfo();
				// Runs StyleRecord's static constructor as soon as Instance has been created.
				global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(StyleSerialization.StyleRecord).TypeHandle);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual object NewInstance()
			{
				object CreateInstance;
				CreateInstance = new StyleRecord();
				return CreateInstance;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public StyleRecord()
		{
		}
	}
}
