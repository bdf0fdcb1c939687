/*
 * Wraps a Win32 LOGFONT record so that its style flags, character set and face name can be read as
 * properties. A FontInfo is built from a LOGFONT, either directly or through NewInstance on the
 * nested class-reference object, and keeps it in LogFont. The Bold, Italic, Underline and
 * StrikeOut getters each call a matching Is method that tests one field, and ToString returns the
 * face name. The remaining members forward to Borland.Delphi.TObjectHelper for Delphi-style object
 * and class queries, and every constructor calls Bootstrap.RuntimeInitializer.Initialize first.
 */
using System;
using System.Runtime.InteropServices;
namespace Fonts
{
	internal class FontInfo
	{
		[System.Runtime.InteropServices.ComVisible(false)]
		[System.CLSCompliant(false)]
		public class FontInfoClass : Borland.Delphi.ComponentClassType
		{
			/// <summary>
			/// Singleton class-reference object, assigned by the static constructor; callers pass
			/// it to NewInstance or to the static class queries.
			/// </summary>
			public static FontInfoClass Instance;
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public virtual object NewInstance([In] Borland.Vcl.tagLOGFONT a)
			{
				// The result is typed as object, so callers must cast it to FontInfo; the LOGFONT
				// struct arrives by value, so the new instance holds its own copy.
				object b = new FontInfo(a);
				return b;
			}
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public FontInfoClass()
			{
				Bootstrap.RuntimeInitializer.Initialize();
				// Binds this class-reference object to the FontInfo type, which is what the
				// TObjectHelper class queries then see.
				FInstanceTypeHandle = typeof(FontInfo).TypeHandle;
			}
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			static FontInfoClass()
			{
				Bootstrap.RuntimeInitializer.Initialize();
				Instance = new FontInfoClass();
				// Runs FontInfo's static constructor only after Instance is set, fixing the order
				// of the two initializations.
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(FontInfo).TypeHandle);
			}
		}
		/// <summary>
		/// A field rather than a property, so any assignment by code in the assembly is seen at
		/// once by every getter and by ToString.
		/// </summary>
		internal Borland.Vcl.tagLOGFONT LogFont;
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal bool IsBold()
		{
			// 700 is the Win32 bold weight: 600 reads as not bold, 800 as bold, and 0 (default
			// weight) as not bold.
			return (LogFont.lfWeight >= 700);
		}
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal bool IsItalic()
		{
			// Any nonzero byte counts as set, here and in the underline and strike-out tests,
			// since LOGFONT stores these flags as bytes.
			return (LogFont.lfItalic != 0);
		}
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal bool IsUnderline()
		{
			return (LogFont.lfUnderline != 0);
		}
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal bool IsStrikeOut()
		{
			return (LogFont.lfStrikeOut != 0);
		}
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public FontInfo([In] Borland.Vcl.tagLOGFONT a)
		{
			Bootstrap.RuntimeInitializer.Initialize();
			LogFont = a;
		}
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override string ToString()
		{
			// The face name is returned as stored, so an empty name gives an empty string and any
			// list showing these objects shows that text.
			return LogFont.lfFaceName;
		}
		/// <summary>
		/// Browsable(false) keeps these read-only flags out of a property grid.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public bool Bold
		{
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
				get
			{
				return IsBold();
			}
		}
		[System.ComponentModel.Browsable(false)]
		public bool Italic
		{
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
				get
			{
				return IsItalic();
			}
		}
		[System.ComponentModel.Browsable(false)]
		public bool Underline
		{
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
				get
			{
				return IsUnderline();
			}
		}
		[System.ComponentModel.Browsable(false)]
		public bool StrikeOut
		{
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
				get
			{
				return IsStrikeOut();
			}
		}
		[System.ComponentModel.Browsable(false)]
		public byte CharSet
		{
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
				get
			{
				// Returns the raw Win32 charset byte with no mapping to an encoding.
				return LogFont.lfCharSet;
			}
		}
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void Free()
		{
			// Release goes through TObjectHelper.Free in the Delphi manner rather than through a
			// C# finalizer.
			Borland.Delphi.TObjectHelper.Free(this);
		}
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.ComponentClassType))]
		public Borland.Delphi.ComponentClassType GetClassType()
		{
			return Borland.Delphi.TObjectHelper.ClassType(this);
		}
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[Borland.Delphi.TMethodAttribute(4u)]
		public static string ClassName([In] FontInfoClass a)
		{
			return Borland.Delphi.TObjectHelper.ClassName(a);
		}
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[Borland.Delphi.TMethodAttribute(4u)]
		public static bool ClassNameIs([In] FontInfoClass a, [In] string b)
		{
			return Borland.Delphi.TObjectHelper.ClassNameIs(a, b);
		}
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[Borland.Delphi.TMethodAttribute(4u)]
		[return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.ComponentClassType))]
		public static Borland.Delphi.ComponentClassType GetClassParent([In] FontInfoClass a)
		{
			return Borland.Delphi.TObjectHelper.ClassParent(a);
		}
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[Borland.Delphi.TMethodAttribute(4u)]
		public static System.Type GetClassInfo([In] FontInfoClass a)
		{
			return Borland.Delphi.TObjectHelper.ClassInfo(a);
		}
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[Borland.Delphi.TMethodAttribute(4u)]
		public static bool InheritsFrom([In] FontInfoClass a, [In] Borland.Delphi.ComponentClassType b)
		{
			return Borland.Delphi.TObjectHelper.InheritsFrom(a, b);
		}
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[Borland.Delphi.TMethodAttribute(4u)]
		public static System.Reflection.MemberInfo GetMethodAddress([In] FontInfoClass a, [In] string b)
		{
			// Returns a reflection MemberInfo found by name rather than a raw address;
			// GetMethodName maps such a MemberInfo back to its name.
			return Borland.Delphi.TObjectHelper.MethodAddress(a, b);
		}
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[Borland.Delphi.TMethodAttribute(4u)]
		public static string GetMethodName([In] FontInfoClass a, [In] System.Reflection.MemberInfo b)
		{
			return Borland.Delphi.TObjectHelper.MethodName(a, b);
		}
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public object GetFieldAddress([In] string a)
		{
			return Borland.Delphi.TObjectHelper.FieldAddress(this, a);
		}
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void Dispatch(ref object a)
		{
			// The message object is passed by ref, so the handler can replace it.
			Borland.Delphi.TObjectHelper.Dispatch(this, ref a);
		}
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static FontInfo()
		{
			Bootstrap.RuntimeInitializer.Initialize();
			// Forces another type's static constructor to run before FontInfo is first used, so
			// whatever it sets up already exists.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisControlLegendFNTWinForm).TypeHandle);
		}
	}
}
