/*
 * Collects the distinct pens, brushes, fonts and symbols used by drawing objects, counts how often
 * each is used, and writes them out as typed records. Each Add method searches its array for an
 * equal entry. On a hit it raises that entry's nRefCount; otherwise it appends a copy with
 * nRefCount 1, growing the array 20 slots at a time. The value returned is the entry's 1-based
 * position, with 0 kept for pens and brushes whose pattern is below 1. Save later walks all four
 * arrays in a fixed order, streams their records into a RecordIndexBlock and then commits it.
 */
namespace TabStyleTables
{
	internal class TabStyleTable
	{
		/// <summary>
		/// Each count field is the number of filled slots in its array, and each capacity field is
		/// that array's current length. Slots from count up to capacity are allocated but unused.
		/// </summary>
		protected internal int penCount;
		protected internal int penCapacity;
		protected internal int brushCount;
		protected internal int symbolCount;
		protected internal int brushCapacity;
		protected internal int fontCount;
		protected internal int fontCapacity;
		protected internal int symbolCapacity;
		/// <summary>
		/// Entry i of each array is the style returned as id i+1 by its Add method, so ids stay
		/// stable as long as entries are only appended.
		/// </summary>
		protected internal LorlaRel.NDK.DRAROVEL_TABPenDef[] pens;
		protected internal LorlaRel.NDK.DRAROVEL_TABBrushDef[] brushes;
		protected internal LorlaRel.NDK.DRAROVEL_TABSymbolDef[] symbols;
		protected internal LorlaRel.NDK.DRAROVEL_TABFontDef[] fonts;
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public TabStyleTable()
		{
			// Every capacity starts at 0, so Array.Resize in the Add methods creates each array on
			// first use. The fonts and symbols fields also start null, because they are reference
			// fields that are not assigned here.
			this.pens = null;
			this.brushes = null;
			this.penCount = 0;
			this.brushCount = 0;
			this.fontCount = 0;
			this.symbolCount = 0;
			this.penCapacity = 0;
			this.brushCapacity = 0;
			this.fontCapacity = 0;
			this.symbolCapacity = 0;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void Save([System.Runtime.InteropServices.In]Storage.IndexBlocks.RecordIndexBlock block)
		{
			for (int index = 0; index < this.penCount; index++)
			{
				// Point-sized pens keep the low 8 bits of nPointWidth in pointWidth. Their width
				// is 1, or 8 plus nPointWidth/256 once nPointWidth reaches 255. For example, 300
				// gives pointWidth 44 and width 8+1=9, 255 gives 255 and width 8, and 100 gives
				// 100 and width 1.
				byte width = 1;
				byte pointWidth = 0;
				if (this.pens[index].nPointWidth > 0u)
				{
					pointWidth = (byte) (this.pens[index].nPointWidth & 255u);
					if (this.pens[index].nPointWidth >= 255u)
					{
						width = (byte) (8L + Borland.Delphi.Units.System.TruncToInt64(1.0 * (uint) this.pens[index].nPointWidth / 256.0));
					}
				}
				else
				{
					// Pixel-sized pens clamp nPixelWidth into 1..7, so 0 becomes 1 and 10 becomes
					// 7. This keeps them below the widths of 8 and up used for large point widths.
					width = (byte) System.Math.Min(System.Math.Max((int) this.pens[index].nPixelWidth, 1), 7);
				}
				// Each record starts with a type byte (1 pen, 2 brush, 3 font, 4 symbol), and the same
				// code is passed to FlushIfFull. A pen record is 11 bytes: type, Int32 usage
				// count, width, pattern, pointWidth and three colour bytes.
				block.FlushIfFull(1);
				block.WriteByte(1);
				block.WriteInt32(this.pens[index].nRefCount);
				block.WriteByte(width);
				block.WriteByte(this.pens[index].nLinePattern);
				block.WriteByte(pointWidth);
				uint penColor = (uint) this.pens[index].rgbColor;
				// Colours are written as their three lowest bytes, lowest first; the top byte of
				// the colour value is dropped.
				block.WriteByte((byte) penColor);
				block.WriteByte((byte) (penColor >> 8));
				block.WriteByte((byte) (penColor >> 16));
			}
			for (int index = 0; index < this.brushCount; index++)
			{
				// A brush record is 12 bytes: type, Int32 usage count, fill pattern, transparency
				// flag, then foreground and background colour at three bytes each.
				block.FlushIfFull(2);
				block.WriteByte(2);
				block.WriteInt32(this.brushes[index].nRefCount);
				block.WriteByte(this.brushes[index].nFillPattern);
				block.WriteByte(this.brushes[index].bTransparentFill);
				uint foreColor = (uint) this.brushes[index].rgbFGColor;
				block.WriteByte((byte) foreColor);
				block.WriteByte((byte) (foreColor >> 8));
				block.WriteByte((byte) (foreColor >> 16));
				uint backColor = (uint) this.brushes[index].rgbBGColor;
				block.WriteByte((byte) backColor);
				block.WriteByte((byte) (backColor >> 8));
				block.WriteByte((byte) (backColor >> 16));
			}
			for (int index = 0; index < this.fontCount; index++)
			{
				// A font record is 37 bytes: type, Int32 usage count and the first 32 chars of the
				// name, one byte each.
				block.FlushIfFull(3);
				block.WriteByte(3);
				block.WriteInt32(this.fonts[index].nRefCount);
				for (int i = 0; i < 32; i++)
				{
					// Casting each char to byte keeps only its low 8 bits. All 32 slots are
					// written whatever the name's length, so every font record has the same size.
					block.WriteByte((byte) this.fonts[index].szFontName[i]);
				}
			}
			for (int index = 0; index < this.symbolCount; index++)
			{
				// A symbol record is 13 bytes: type, Int32 usage count, symbol number and point
				// size as Int16, nUnknownValue, and three colour bytes.
				block.FlushIfFull(4);
				block.WriteByte(4);
				block.WriteInt32(this.symbols[index].nRefCount);
				block.WriteInt16((short) this.symbols[index].nSymbolNo);
				block.WriteInt16((short) this.symbols[index].nPointSize);
				block.WriteByte(this.symbols[index].nUnknownValue);
				uint symbolColor = (uint) this.symbols[index].rgbColor;
				block.WriteByte((byte) symbolColor);
				block.WriteByte((byte) (symbolColor >> 8));
				block.WriteByte((byte) (symbolColor >> 16));
			}
			// Commit runs once, after pens, brushes, fonts and symbols have all been written in
			// that order.
			block.CommitToFile();
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public int AddPen([System.Runtime.InteropServices.In]LorlaRel.NDK.DRAROVEL_TABPenDef pen)
		{
			int result;
			// A line pattern below 1 is not stored: the pen gets id 0, and no entry or usage count
			// changes.
			if (pen.nLinePattern < 1)
			{
				result = 0;
			}
			else
			{
				int found = 0;
				for (int index = 0; index < this.penCount; index++)
				{
					LorlaRel.NDK.DRAROVEL_TABPenDef existing = this.pens[index];
					// Pens are equal when pixel width, pattern, point width and colour all match;
					// the argument's nRefCount is ignored. The first match wins and the loop
					// stops.
					if (existing.nPixelWidth == pen.nPixelWidth && existing.nLinePattern == pen.nLinePattern && existing.nPointWidth == pen.nPointWidth && existing.rgbColor == pen.rgbColor)
					{
						found = index + 1;
						this.pens[index].nRefCount = this.pens[index].nRefCount + 1;
						break;
					}
				}
				if (found == 0)
				{
					// When the array is full it grows by 20 slots, so adding the 21st distinct pen
					// resizes it from 20 to 40. Array.Resize keeps existing entries at their
					// positions, so earlier ids stay valid.
					if (this.penCount >= this.penCapacity)
					{
						this.penCapacity += 20;
						System.Array.Resize(ref this.pens, this.penCapacity);
					}
					this.pens[this.penCount].nPixelWidth = pen.nPixelWidth;
					this.pens[this.penCount].nLinePattern = pen.nLinePattern;
					this.pens[this.penCount].nPointWidth = pen.nPointWidth;
					this.pens[this.penCount].rgbColor = pen.rgbColor;
					this.pens[this.penCount].nRefCount = 1;
					++this.penCount;
					// The new entry's id is penCount after the increment, which is its 1-based
					// position.
					found = this.penCount;
				}
				result = found;
			}
			return result;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public int AddBrush([System.Runtime.InteropServices.In]LorlaRel.NDK.DRAROVEL_TABBrushDef brush)
		{
			int result;
			// As with pens, a fill pattern below 1 yields id 0 and stores nothing.
			if (brush.nFillPattern < 1)
			{
				result = 0;
			}
			else
			{
				int found = 0;
				for (int index = 0; index < this.brushCount; index++)
				{
					LorlaRel.NDK.DRAROVEL_TABBrushDef existing = this.brushes[index];
					// An entry is only appended when no equal one exists, so at most one entry
					// matches here, and found takes its 1-based position.
					if (existing.nFillPattern == brush.nFillPattern && existing.bTransparentFill == brush.bTransparentFill && existing.rgbFGColor == brush.rgbFGColor && existing.rgbBGColor == brush.rgbBGColor)
					{
						found = index + 1;
						this.brushes[index].nRefCount = this.brushes[index].nRefCount + 1;
					}
				}
				if (found == 0)
				{
					if (this.brushCount >= this.brushCapacity)
					{
						this.brushCapacity += 20;
						System.Array.Resize(ref this.brushes, this.brushCapacity);
					}
					this.brushes[this.brushCount].nFillPattern = brush.nFillPattern;
					this.brushes[this.brushCount].bTransparentFill = brush.bTransparentFill;
					this.brushes[this.brushCount].rgbFGColor = brush.rgbFGColor;
					this.brushes[this.brushCount].rgbBGColor = brush.rgbBGColor;
					this.brushes[this.brushCount].nRefCount = 1;
					++this.brushCount;
					found = this.brushCount;
				}
				result = found;
			}
			return result;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public int AddSymbol([System.Runtime.InteropServices.In]LorlaRel.NDK.DRAROVEL_TABSymbolDef symbol)
		{
			// Symbols have no rejected case: every call returns an id of 1 or more. Matching uses
			// symbol number, point size, nUnknownValue and colour.
			int found = 0;
			for (int index = 0; index < this.symbolCount; index++)
			{
				LorlaRel.NDK.DRAROVEL_TABSymbolDef existing = this.symbols[index];
				if (existing.nSymbolNo == symbol.nSymbolNo && existing.nPointSize == symbol.nPointSize && existing.nUnknownValue == symbol.nUnknownValue && existing.rgbColor == symbol.rgbColor)
				{
					found = index + 1;
					this.symbols[index].nRefCount = this.symbols[index].nRefCount + 1;
				}
			}
			if (found == 0)
			{
				if (this.symbolCount >= this.symbolCapacity)
				{
					this.symbolCapacity += 20;
					System.Array.Resize(ref this.symbols, this.symbolCapacity);
				}
				this.symbols[this.symbolCount].nSymbolNo = symbol.nSymbolNo;
				this.symbols[this.symbolCount].nPointSize = symbol.nPointSize;
				this.symbols[this.symbolCount].nUnknownValue = symbol.nUnknownValue;
				this.symbols[this.symbolCount].rgbColor = symbol.rgbColor;
				this.symbols[this.symbolCount].nRefCount = 1;
				++this.symbolCount;
				found = this.symbolCount;
			}
			return found;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public int AddFont([System.Runtime.InteropServices.In]LorlaRel.NDK.DRAROVEL_TABFontDef font)
		{
			// existing is a working copy for the comparison. The count increment writes through
			// this.fonts[index], so the stored entry is the one that changes.
			LorlaRel.NDK.DRAROVEL_TABFontDef existing = default(LorlaRel.NDK.DRAROVEL_TABFontDef);
			existing.__Initialize__();
			int found = 0;
			for (int index = 0; index < this.fontCount; index++)
			{
				existing = this.fonts[index];
				existing.DeepCopy();
				// Fonts match by name only. The strings built from the first 33 chars of each
				// szFontName are compared with CompareText, which ignores letter case, so a name
				// that differs only in case reuses the stored entry.
				if (Borland.Vcl.Units.SysUtils.CompareText(Borland.Delphi.Units.System.SubCharsToStringNull(existing.szFontName, 0, 33), Borland.Delphi.Units.System.SubCharsToStringNull(font.szFontName, 0, 33)) == 0)
				{
					found = index + 1;
					this.fonts[index].nRefCount = this.fonts[index].nRefCount + 1;
				}
			}
			if (found == 0)
			{
				if (this.fontCount >= this.fontCapacity)
				{
					this.fontCapacity += 20;
					// Slots from the old length up to the new capacity are the ones the resize
					// added. Each of them gets __Initialize__ before Array.Copy below writes a
					// name into it; existing slots are left untouched.
					int initialized = this.fonts == null ? 0 : this.fonts.Length;
					System.Array.Resize(ref this.fonts, this.fontCapacity);
					for (int slot = initialized; slot < this.fontCapacity; slot++)
					{
						this.fonts[slot].__Initialize__();
					}
				}
				// The new entry takes the first 33 chars of the argument's name, but Save later
				// writes only the first 32.
				System.Array.Copy(font.szFontName, this.fonts[this.fontCount].szFontName, 33);
				this.fonts[this.fontCount].nRefCount = 1;
				++this.fontCount;
				found = this.fontCount;
			}
			return found;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void Free()
		{
			// Free and the class-level helpers below all delegate to TObjectHelper, passing either
			// this instance or the TabStyleTableTypeRef that stands for the class.
			Borland.Delphi.TObjectHelper.Free(this);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[return: Borland.Delphi.TAliasType(typeof (Borland.Delphi.ComponentClassType))]
		public Borland.Delphi.ComponentClassType ClassType()
		{
			return Borland.Delphi.TObjectHelper.ClassType(this);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[Borland.Delphi.TMethod(Borland.Delphi.TMethodKind.ClassMethod)]
		public static string ClassName(TabStyleTable.TabStyleTableTypeRef typeRef)
		{
			return Borland.Delphi.TObjectHelper.ClassName(typeRef);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[Borland.Delphi.TMethod(Borland.Delphi.TMethodKind.ClassMethod)]
		public static bool ClassNameIs(TabStyleTable.TabStyleTableTypeRef typeRef, [System.Runtime.InteropServices.In]string name)
		{
			return Borland.Delphi.TObjectHelper.ClassNameIs(typeRef, name);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[Borland.Delphi.TMethod(Borland.Delphi.TMethodKind.ClassMethod)]
		[return: Borland.Delphi.TAliasType(typeof (Borland.Delphi.ComponentClassType))]
		public static Borland.Delphi.ComponentClassType ClassParent(TabStyleTable.TabStyleTableTypeRef typeRef)
		{
			return Borland.Delphi.TObjectHelper.ClassParent(typeRef);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[Borland.Delphi.TMethod(Borland.Delphi.TMethodKind.ClassMethod)]
		public static System.Type ClassInfo(TabStyleTable.TabStyleTableTypeRef typeRef)
		{
			return Borland.Delphi.TObjectHelper.ClassInfo(typeRef);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[Borland.Delphi.TMethod(Borland.Delphi.TMethodKind.ClassMethod)]
		public static bool InheritsFrom(TabStyleTable.TabStyleTableTypeRef typeRef, Borland.Delphi.ComponentClassType parent)
		{
			return Borland.Delphi.TObjectHelper.InheritsFrom(typeRef, parent);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[Borland.Delphi.TMethod(Borland.Delphi.TMethodKind.ClassMethod)]
		public static System.Reflection.MemberInfo MethodAddress(TabStyleTable.TabStyleTableTypeRef typeRef, [System.Runtime.InteropServices.In]string name)
		{
			return Borland.Delphi.TObjectHelper.MethodAddress(typeRef, name);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[Borland.Delphi.TMethod(Borland.Delphi.TMethodKind.ClassMethod)]
		public static string MethodName(TabStyleTable.TabStyleTableTypeRef typeRef, System.Reflection.MemberInfo member)
		{
			return Borland.Delphi.TObjectHelper.MethodName(typeRef, member);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public object FieldAddress([System.Runtime.InteropServices.In]string name)
		{
			return Borland.Delphi.TObjectHelper.FieldAddress(this, name);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void Dispatch(ref object message)
		{
			Borland.Delphi.TObjectHelper.Dispatch(this, ref message);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static TabStyleTable()
		{
			// Running GisFileTAB's class constructor here means that type's static setup has run
			// before TabStyleTable's statics are used.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof (LorlaRel.NDK.Units.GisFileTAB).TypeHandle);
		}

		[System.Runtime.InteropServices.ComVisible(false)]
		[System.CLSCompliant(false)]
		public class TabStyleTableTypeRef : Borland.Delphi.ComponentClassType
		{
			/// <summary>
			/// Instance is the shared type reference, set once by the static constructor below.
			/// </summary>
			public static TabStyleTable.TabStyleTableTypeRef Instance;

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public TabStyleTableTypeRef()
			{
				// Setting FInstanceTypeHandle marks this reference as standing for TabStyleTable.
				base.FInstanceTypeHandle = typeof (TabStyleTable).TypeHandle;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			static TabStyleTableTypeRef()
			{
				TabStyleTable.TabStyleTableTypeRef.Instance = new TabStyleTable.TabStyleTableTypeRef();
				// Creating Instance and then forcing TabStyleTable's class constructor means that
				// touching the type reference also completes the GisFileTAB setup run there.
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof (TabStyleTable).TypeHandle);
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public virtual object CreateInstance()
			{
				// Returns a new empty table with all counts and capacities at 0.
				object instance = new TabStyleTable();
				return instance;
			}
		}
	}
}
