/*
 * Reads a file image held in dwgFile.dataBuffer and fills the shared dwgFile with a header
 * checksum, a section locator table, named header variables, class records and built objects. Read
 * runs the steps in a fixed order: a checksum at byte 19, a locator table at byte 21, header
 * variables and class records found through locators 0 and 1, and finally an object map found
 * through locator 2. Every step moves the same buffer cursor (offset and bits), and the later
 * steps seek using the locators the table step stored. For each map entry, ReadObjectAt jumps to
 * the object, builds it through CreateObject from its type number, files it into the matching list
 * on dwgFile and then restores the cursor. The nested ReaderFactory links this reader type to the
 * base reader's type info and builds an instance for a given file.
 */
namespace LorlaRel.NDK
{
	using System;
	using Borland.Delphi;
	using Borland.Vcl;
	using LorlaRel.NDK.Units;
	using ResourceStrings = Strings.ResourceStrings;

	/// <summary>
	/// The reader declares no fields of its own: every method works on the dwgFile it reaches
	/// through the base class and leaves its results there. A second Read on the same reader
	/// therefore overwrites the checksum, locators and variables, and adds further objects to the
	/// lists already held.
	/// </summary>
	[Borland.Delphi.TUnitName("LorlaRel.NDK.GisFileDWG")]
	public class T_DWG_FileReaderV15 : T_DWG_FileReader
	{
		/// <summary>
		/// Stores one value from a fixed position into dwgFile.headerChecksum and does nothing else
		/// with it.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void
			ReadHeaderChecksum(
			)
		{
			// The offset is set absolutely but bits is left as it was, so this read assumes the
			// cursor is already on a byte boundary.
			dwgFile.dataBuffer.offset = 19;
			dwgFile.headerChecksum = bit_read_RS(ref dwgFile.dataBuffer);
		}
		
		/// <summary>
		/// Fills up to six entries of dwgFile.sectionLocators. Those entries are where
		/// ReadHeaderVariables, ReadClassSection and ReadObjectMap start, so this must run before
		/// any of them.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void
			ReadSectionTable(
			)
		{
			// The start is a fixed byte position and does not depend on where ReadHeaderChecksum
			// left the cursor.
			dwgFile.dataBuffer.offset = 21;
			int first;
			int index;
			uint secNum;
			int limit;
			// The first value is the number of locator records that follow. Each record is three
			// reads in a row.
			secNum = bit_read_RL(ref dwgFile.dataBuffer);
			// The clamp keeps writes within indexes 0 to 5. A file that declares more than six
			// records has only its first six read, and the cursor stops after the sixth.
			if(secNum > 6)
			{
				secNum = 6;
			} // if 
			first = 0;
			// Worked values: secNum 3 gives limit 2, which becomes 3 after the increment, so
			// indexes 0, 1 and 2 are read. secNum 0 makes 0u - 1 wrap to uint.MaxValue, which the
			// int cast turns into -1 in the default unchecked context, so the loop is skipped.
			limit = (int)(secNum - 1);
			index = first;
			if(limit >= index)
			{
				// Raising limit by one turns the inclusive upper bound into the stop value for the
				// do-while below.
				limit++;
				do {
					// Each record is read in this order: number, address, size. Slots beyond the
					// declared count keep whatever values they held before.
					dwgFile.sectionLocators[index].number = bit_read_RC(ref dwgFile.dataBuffer);
					dwgFile.sectionLocators[index].address = bit_read_RL(ref dwgFile.dataBuffer);
					dwgFile.sectionLocators[index].size = bit_read_RL(ref dwgFile.dataBuffer);
					index++;
				} while(index != limit);
				} // if 
		}
		
		/// <summary>
		/// Decodes the header variable block at locator 0 as one long fixed sequence of typed
		/// reads. Each value is stored through dwgFile.addVariable under a name resolved by numeric
		/// id. Every read advances the shared cursor, so the order and kind of each read must match
		/// the file exactly; one wrong read shifts all later values.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void
			ReadHeaderVariables(
			)
		{
			// The block is taken to start 16 bytes past the address from locator entry 0, which
			// ReadSectionTable must already have filled.
			dwgFile.dataBuffer.offset = dwgFile.sectionLocators[0].address + 16;
			dwgFile.dataBuffer.bits = 0;
			// The first value read here is discarded. It only moves the cursor past itself.
			bit_read_RL(ref dwgFile.dataBuffer);
			// bits is cleared again after the discarded read, so the first stored value starts on
			// a byte boundary.
			dwgFile.dataBuffer.bits = 0;
			DRAROVEL_DWGFile file = dwgFile;
			object buf;
			// pt and h are reused for every point and handle below. Only the fields each read
			// assigns change between uses.
			DRAROVEL_Point3D pt = default(DRAROVEL_Point3D);
			T_DWG_Handler h = default(T_DWG_Handler);
			T_DWG_Variable[] src = file.variables;
			// Before counting restarts at zero, the variables array is replaced by one of exactly
			// 233 slots. Up to the first 233 old entries are copied over, and a null array just
			// yields empty slots.
			T_DWG_Variable[] dest = new T_DWG_Variable[233];
			T_DWG_Variable[] target = dest;
			if(src != null)
			{
				int srcLen = src.Length;
				int copyLen = srcLen;
				// Worked values: an old array of 300 entries copies only 233, and one of 10
				// entries copies 10 and leaves the rest default.
				if(srcLen > 233)
				{
					copyLen = 233;
				} // if 
				if (copyLen > 0)
				{
					System.Array.Copy(src, target, copyLen);
				}
			}
			file.variables = dest;
			// Counting restarts at zero, so the entries added below start again from the beginning
			// of the array rather than after values from an earlier read.
			dwgFile.variableCount = 0;
			// Each pair below reads one value with the named bit reader, wraps it through
			// VariantHelper.op_Implicit and stores it under the name resolved from the given id.
			// The reader used decides how many bits are consumed.
			buf = VariantHelper.op_Implicit(bit_read_BD(ref dwgFile.dataBuffer));
			dwgFile.addVariable(ResourceStrings.ResolveString(380230), buf);
			buf = VariantHelper.op_Implicit(bit_read_BD(ref dwgFile.dataBuffer));
			dwgFile.addVariable(ResourceStrings.ResolveString(380242), buf);
			buf = VariantHelper.op_Implicit(bit_read_BD(ref dwgFile.dataBuffer));
			dwgFile.addVariable(ResourceStrings.ResolveString(380254), buf);
			buf = VariantHelper.op_Implicit(bit_read_BD(ref dwgFile.dataBuffer));
			dwgFile.addVariable(ResourceStrings.ResolveString(380266), buf);
			// bit_read_T results are stored the same way as the numeric ones. Nothing between the
			// reads checks their content.
			buf = VariantHelper.op_Implicit(bit_read_T(ref dwgFile.dataBuffer));
			dwgFile.addVariable(ResourceStrings.ResolveString(380278), buf);
			buf = VariantHelper.op_Implicit(bit_read_T(ref dwgFile.dataBuffer));
			dwgFile.addVariable(ResourceStrings.ResolveString(380296), buf);
			buf = VariantHelper.op_Implicit(bit_read_T(ref dwgFile.dataBuffer));
			dwgFile.addVariable(ResourceStrings.ResolveString(380314), buf);
			buf = VariantHelper.op_Implicit(bit_read_T(ref dwgFile.dataBuffer));
			dwgFile.addVariable(ResourceStrings.ResolveString(380332), buf);
			buf = VariantHelper.op_Implicit(bit_read_BL(ref dwgFile.dataBuffer));
			dwgFile.addVariable(ResourceStrings.ResolveString(380350), buf);
			buf = VariantHelper.op_Implicit(bit_read_BL(ref dwgFile.dataBuffer));
			dwgFile.addVariable(ResourceStrings.ResolveString(380364), buf);
			// For handle fields only h.value is stored. The rest of the handle structure filled by
			// bit_read_H is dropped.
			bit_read_H(ref dwgFile.dataBuffer, ref h);
			dwgFile.addVariable(ResourceStrings.ResolveString(380378), VariantHelper.op_Implicit(h.value));
			// This long run of single-bit-reader values must stay unbroken: inserting or dropping
			// one misaligns every variable after it.
			buf = VariantHelper.op_Implicit(bit_read_B(ref dwgFile.dataBuffer));
			dwgFile.addVariable(ResourceStrings.ResolveString(380396), buf);
			buf = VariantHelper.op_Implicit(bit_read_B(ref dwgFile.dataBuffer));
			dwgFile.addVariable(ResourceStrings.ResolveString(380412), buf);
			buf = VariantHelper.op_Implicit(bit_read_B(ref dwgFile.dataBuffer));
			dwgFile.addVariable(ResourceStrings.ResolveString(380428), buf);
			buf = VariantHelper.op_Implicit(bit_read_B(ref dwgFile.dataBuffer));
			dwgFile.addVariable(ResourceStrings.ResolveString(380448), buf);
			buf = VariantHelper.op_Implicit(bit_read_B(ref dwgFile.dataBuffer));
			dwgFile.addVariable(ResourceStrings.ResolveString(380470), buf);
			buf = VariantHelper.op_Implicit(bit_read_B(ref dwgFile.dataBuffer));
			dwgFile.addVariable(ResourceStrings.ResolveString(380492), buf);
			buf = VariantHelper.op_Implicit(bit_read_B(ref dwgFile.dataBuffer));
			dwgFile.addVariable(ResourceStrings.ResolveString(380512), buf);
			buf = VariantHelper.op_Implicit(bit_read_B(ref dwgFile.dataBuffer));
			dwgFile.addVariable(ResourceStrings.ResolveString(380534), buf);
			buf = VariantHelper.op_Implicit(bit_read_B(ref dwgFile.dataBuffer));
			dwgFile.addVariable(ResourceStrings.ResolveString(380556), buf);
			buf = VariantHelper.op_Implicit(bit_read_B(ref dwgFile.dataBuffer));
			dwgFile.addVariable(ResourceStrings.ResolveString(380576), buf);
			buf = VariantHelper.op_Implicit(bit_read_B(ref dwgFile.dataBuffer));
			dwgFile.addVariable(ResourceStrings.ResolveString(380600), buf);
			buf = VariantHelper.op_Implicit(bit_read_B(ref dwgFile.dataBuffer));
			dwgFile.addVariable(ResourceStrings.ResolveString(380616), buf);
			buf = VariantHelper.op_Implicit(bit_read_B(ref dwgFile.dataBuffer));
			dwgFile.addVariable(ResourceStrings.ResolveString(380632), buf);
			buf = VariantHelper.op_Implicit(bit_read_B(ref dwgFile.dataBuffer));
			dwgFile.addVariable(ResourceStrings.ResolveString(380652), buf);
			buf = VariantHelper.op_Implicit(bit_read_B(ref dwgFile.dataBuffer));
			dwgFile.addVariable(ResourceStrings.ResolveString(380672), buf);
			buf = VariantHelper.op_Implicit(bit_read_B(ref dwgFile.dataBuffer));
			dwgFile.addVariable(ResourceStrings.ResolveString(380694), buf);
			buf = VariantHelper.op_Implicit(bit_read_B(ref dwgFile.dataBuffer));
			dwgFile.addVariable(ResourceStrings.ResolveString(380714), buf);
			buf = VariantHelper.op_Implicit(bit_read_B(ref dwgFile.dataBuffer));
			dwgFile.addVariable(ResourceStrings.ResolveString(380736), buf);
			buf = VariantHelper.op_Implicit(bit_read_B(ref dwgFile.dataBuffer));
			dwgFile.addVariable(ResourceStrings.ResolveString(380758), buf);
			buf = VariantHelper.op_Implicit(bit_read_B(ref dwgFile.dataBuffer));
			dwgFile.addVariable(ResourceStrings.ResolveString(380778), buf);
			// The following run uses bit_read_BS. Each result replaces buf before it is stored, so
			// buf only ever holds the most recent value.
			buf = VariantHelper.op_Implicit(bit_read_BS(ref dwgFile.dataBuffer));
			dwgFile.addVariable(ResourceStrings.ResolveString(380796), buf);
			buf = VariantHelper.op_Implicit(bit_read_BS(ref dwgFile.dataBuffer));
			dwgFile.addVariable(ResourceStrings.ResolveString(380820), buf);
			buf = VariantHelper.op_Implicit(bit_read_BS(ref dwgFile.dataBuffer));
			dwgFile.addVariable(ResourceStrings.ResolveString(380842), buf);
			buf = VariantHelper.op_Implicit(bit_read_BS(ref dwgFile.dataBuffer));
			dwgFile.addVariable(ResourceStrings.ResolveString(380858), buf);
			buf = VariantHelper.op_Implicit(bit_read_BS(ref dwgFile.dataBuffer));
			dwgFile.addVariable(ResourceStrings.ResolveString(380874), buf);
			buf = VariantHelper.op_Implicit(bit_read_BS(ref dwgFile.dataBuffer));
			dwgFile.addVariable(ResourceStrings.ResolveString(380890), buf);
			buf = VariantHelper.op_Implicit(bit_read_BS(ref dwgFile.dataBuffer));
			dwgFile.addVariable(ResourceStrings.ResolveString(380906), buf);
			buf = VariantHelper.op_Implicit(bit_read_BS(ref dwgFile.dataBuffer));
			dwgFile.addVariable(ResourceStrings.ResolveString(380924), buf);
			buf = VariantHelper.op_Implicit(bit_read_BS(ref dwgFile.dataBuffer));
			dwgFile.addVariable(ResourceStrings.ResolveString(380940), buf);
			buf = VariantHelper.op_Implicit(bit_read_BS(ref dwgFile.dataBuffer));
			dwgFile.addVariable(ResourceStrings.ResolveString(380956), buf);
			buf = VariantHelper.op_Implicit(bit_read_BS(ref dwgFile.dataBuffer));
			dwgFile.addVariable(ResourceStrings.ResolveString(380972), buf);
			buf = VariantHelper.op_Implicit(bit_read_BS(ref dwgFile.dataBuffer));
			dwgFile.addVariable(ResourceStrings.ResolveString(380988), buf);
			buf = VariantHelper.op_Implicit(bit_read_BS(ref dwgFile.dataBuffer));
			dwgFile.addVariable(ResourceStrings.ResolveString(381004), buf);
			buf = VariantHelper.op_Implicit(bit_read_BS(ref dwgFile.dataBuffer));
			dwgFile.addVariable(ResourceStrings.ResolveString(381020), buf);
			buf = VariantHelper.op_Implicit(bit_read_BS(ref dwgFile.dataBuffer));
			dwgFile.addVariable(ResourceStrings.ResolveString(381044), buf);
			buf = VariantHelper.op_Implicit(bit_read_BS(ref dwgFile.dataBuffer));
			dwgFile.addVariable(ResourceStrings.ResolveString(381058), buf);
			buf = VariantHelper.op_Implicit(bit_read_BS(ref dwgFile.dataBuffer));
			dwgFile.addVariable(ResourceStrings.ResolveString(381072), buf);
			buf = VariantHelper.op_Implicit(bit_read_BS(ref dwgFile.dataBuffer));
			dwgFile.addVariable(ResourceStrings.ResolveString(381092), buf);
			buf = VariantHelper.op_Implicit(bit_read_BS(ref dwgFile.dataBuffer));
			dwgFile.addVariable(ResourceStrings.ResolveString(381112), buf);
			buf = VariantHelper.op_Implicit(bit_read_BS(ref dwgFile.dataBuffer));
			dwgFile.addVariable(ResourceStrings.ResolveString(381132), buf);
			buf = VariantHelper.op_Implicit(bit_read_BS(ref dwgFile.dataBuffer));
			dwgFile.addVariable(ResourceStrings.ResolveString(381156), buf);
			buf = VariantHelper.op_Implicit(bit_read_BS(ref dwgFile.dataBuffer));
			dwgFile.addVariable(ResourceStrings.ResolveString(381176), buf);
			buf = VariantHelper.op_Implicit(bit_read_BS(ref dwgFile.dataBuffer));
			dwgFile.addVariable(ResourceStrings.ResolveString(381196), buf);
			buf = VariantHelper.op_Implicit(bit_read_BS(ref dwgFile.dataBuffer));
			dwgFile.addVariable(ResourceStrings.ResolveString(381216), buf);
			buf = VariantHelper.op_Implicit(bit_read_BS(ref dwgFile.dataBuffer));
			dwgFile.addVariable(ResourceStrings.ResolveString(381236), buf);
			buf = VariantHelper.op_Implicit(bit_read_BS(ref dwgFile.dataBuffer));
			dwgFile.addVariable(ResourceStrings.ResolveString(381256), buf);
			buf = VariantHelper.op_Implicit(bit_read_BS(ref dwgFile.dataBuffer));
			dwgFile.addVariable(ResourceStrings.ResolveString(381274), buf);
			// A run of bit_read_BD values follows the bit_read_BS run. Each is stored on its own
			// and is not grouped into points.
			buf = VariantHelper.op_Implicit(bit_read_BD(ref dwgFile.dataBuffer));
			dwgFile.addVariable(ResourceStrings.ResolveString(381294), buf);
			buf = VariantHelper.op_Implicit(bit_read_BD(ref dwgFile.dataBuffer));
			dwgFile.addVariable(ResourceStrings.ResolveString(381312), buf);
			buf = VariantHelper.op_Implicit(bit_read_BD(ref dwgFile.dataBuffer));
			dwgFile.addVariable(ResourceStrings.ResolveString(381332), buf);
			buf = VariantHelper.op_Implicit(bit_read_BD(ref dwgFile.dataBuffer));
			dwgFile.addVariable(ResourceStrings.ResolveString(381352), buf);
			buf = VariantHelper.op_Implicit(bit_read_BD(ref dwgFile.dataBuffer));
			dwgFile.addVariable(ResourceStrings.ResolveString(381374), buf);
			buf = VariantHelper.op_Implicit(bit_read_BD(ref dwgFile.dataBuffer));
			dwgFile.addVariable(ResourceStrings.ResolveString(381396), buf);
			buf = VariantHelper.op_Implicit(bit_read_BD(ref dwgFile.dataBuffer));
			dwgFile.addVariable(ResourceStrings.ResolveString(381418), buf);
			buf = VariantHelper.op_Implicit(bit_read_BD(ref dwgFile.dataBuffer));
			dwgFile.addVariable(ResourceStrings.ResolveString(381436), buf);
			buf = VariantHelper.op_Implicit(bit_read_BD(ref dwgFile.dataBuffer));
			dwgFile.addVariable(ResourceStrings.ResolveString(381452), buf);
			buf = VariantHelper.op_Implicit(bit_read_BD(ref dwgFile.dataBuffer));
			dwgFile.addVariable(ResourceStrings.ResolveString(381472), buf);
			buf = VariantHelper.op_Implicit(bit_read_BD(ref dwgFile.dataBuffer));
			dwgFile.addVariable(ResourceStrings.ResolveString(381488), buf);
			buf = VariantHelper.op_Implicit(bit_read_BD(ref dwgFile.dataBuffer));
			dwgFile.addVariable(ResourceStrings.ResolveString(381504), buf);
			buf = VariantHelper.op_Implicit(bit_read_BD(ref dwgFile.dataBuffer));
			dwgFile.addVariable(ResourceStrings.ResolveString(381520), buf);
			buf = VariantHelper.op_Implicit(bit_read_BD(ref dwgFile.dataBuffer));
			dwgFile.addVariable(ResourceStrings.ResolveString(381536), buf);
			buf = VariantHelper.op_Implicit(bit_read_BD(ref dwgFile.dataBuffer));
			dwgFile.addVariable(ResourceStrings.ResolveString(381552), buf);
			buf = VariantHelper.op_Implicit(bit_read_BD(ref dwgFile.dataBuffer));
			dwgFile.addVariable(ResourceStrings.ResolveString(381572), buf);
			buf = VariantHelper.op_Implicit(bit_read_BD(ref dwgFile.dataBuffer));
			dwgFile.addVariable(ResourceStrings.ResolveString(381592), buf);
			buf = VariantHelper.op_Implicit(bit_read_BD(ref dwgFile.dataBuffer));
			dwgFile.addVariable(ResourceStrings.ResolveString(381612), buf);
			buf = VariantHelper.op_Implicit(bit_read_BD(ref dwgFile.dataBuffer));
			dwgFile.addVariable(ResourceStrings.ResolveString(381632), buf);
			buf = VariantHelper.op_Implicit(bit_read_BD(ref dwgFile.dataBuffer));
			dwgFile.addVariable(ResourceStrings.ResolveString(381652), buf);
			buf = VariantHelper.op_Implicit(bit_read_BD(ref dwgFile.dataBuffer));
			dwgFile.addVariable(ResourceStrings.ResolveString(381672), buf);
			buf = VariantHelper.op_Implicit(bit_read_T(ref dwgFile.dataBuffer));
			dwgFile.addVariable(ResourceStrings.ResolveString(381694), buf);
			// Eight bit_read_BL values in a row, then one bit_read_BS, come before the next group
			// of handles.
			buf = VariantHelper.op_Implicit(bit_read_BL(ref dwgFile.dataBuffer));
			dwgFile.addVariable(ResourceStrings.ResolveString(381714), buf);
			buf = VariantHelper.op_Implicit(bit_read_BL(ref dwgFile.dataBuffer));
			dwgFile.addVariable(ResourceStrings.ResolveString(381740), buf);
			buf = VariantHelper.op_Implicit(bit_read_BL(ref dwgFile.dataBuffer));
			dwgFile.addVariable(ResourceStrings.ResolveString(381766), buf);
			buf = VariantHelper.op_Implicit(bit_read_BL(ref dwgFile.dataBuffer));
			dwgFile.addVariable(ResourceStrings.ResolveString(381792), buf);
			buf = VariantHelper.op_Implicit(bit_read_BL(ref dwgFile.dataBuffer));
			dwgFile.addVariable(ResourceStrings.ResolveString(381818), buf);
			buf = VariantHelper.op_Implicit(bit_read_BL(ref dwgFile.dataBuffer));
			dwgFile.addVariable(ResourceStrings.ResolveString(381840), buf);
			buf = VariantHelper.op_Implicit(bit_read_BL(ref dwgFile.dataBuffer));
			dwgFile.addVariable(ResourceStrings.ResolveString(381864), buf);
			buf = VariantHelper.op_Implicit(bit_read_BL(ref dwgFile.dataBuffer));
			dwgFile.addVariable(ResourceStrings.ResolveString(381892), buf);			
			buf = VariantHelper.op_Implicit(bit_read_BS(ref dwgFile.dataBuffer));
			dwgFile.addVariable(ResourceStrings.ResolveString(381922), buf);
			// Six consecutive handles. Each call overwrites h in place before its value is stored.
			bit_read_H(ref dwgFile.dataBuffer, ref h);
			dwgFile.addVariable(ResourceStrings.ResolveString(381940), VariantHelper.op_Implicit(h.value));
			bit_read_H(ref dwgFile.dataBuffer, ref h);
			dwgFile.addVariable(ResourceStrings.ResolveString(381960), VariantHelper.op_Implicit(h.value));
			bit_read_H(ref dwgFile.dataBuffer, ref h);
			dwgFile.addVariable(ResourceStrings.ResolveString(381976), VariantHelper.op_Implicit(h.value));
			bit_read_H(ref dwgFile.dataBuffer, ref h);
			dwgFile.addVariable(ResourceStrings.ResolveString(381998), VariantHelper.op_Implicit(h.value));
			bit_read_H(ref dwgFile.dataBuffer, ref h);
			dwgFile.addVariable(ResourceStrings.ResolveString(382016), VariantHelper.op_Implicit(h.value));
			bit_read_H(ref dwgFile.dataBuffer, ref h);
			dwgFile.addVariable(ResourceStrings.ResolveString(382036), VariantHelper.op_Implicit(h.value));
			buf = VariantHelper.op_Implicit(bit_read_BD(ref dwgFile.dataBuffer));
			dwgFile.addVariable(ResourceStrings.ResolveString(382056), buf);
			// For points, three bit_read_BD reads fill X, Y and Z in that order, and the whole pt
			// is stored under one name.
			pt.X = bit_read_BD(ref dwgFile.dataBuffer);
			pt.Y = bit_read_BD(ref dwgFile.dataBuffer);
			pt.Z = bit_read_BD(ref dwgFile.dataBuffer);
			dwgFile.addVariable(ResourceStrings.ResolveString(382078), pt);
			pt.X = bit_read_BD(ref dwgFile.dataBuffer);
			pt.Y = bit_read_BD(ref dwgFile.dataBuffer);
			pt.Z = bit_read_BD(ref dwgFile.dataBuffer);
			dwgFile.addVariable(ResourceStrings.ResolveString(382110), pt);
			pt.X = bit_read_BD(ref dwgFile.dataBuffer);
			pt.Y = bit_read_BD(ref dwgFile.dataBuffer);
			pt.Z = bit_read_BD(ref dwgFile.dataBuffer);
			dwgFile.addVariable(ResourceStrings.ResolveString(382140), pt);
			// These two-value points use bit_read_RD and set only X and Y. pt.Z keeps the Z read
			// just before.
			pt.X = bit_read_RD(ref dwgFile.dataBuffer);
			pt.Y = bit_read_RD(ref dwgFile.dataBuffer);
			dwgFile.addVariable(ResourceStrings.ResolveString(382170), pt);
			// pt.Z still holds the value from the three-part point read before the previous entry.
			pt.X = bit_read_RD(ref dwgFile.dataBuffer);
			pt.Y = bit_read_RD(ref dwgFile.dataBuffer);
			dwgFile.addVariable(ResourceStrings.ResolveString(382200), pt);
			buf = VariantHelper.op_Implicit(bit_read_BD(ref dwgFile.dataBuffer));
			dwgFile.addVariable(ResourceStrings.ResolveString(382230), buf);
			pt.X = bit_read_BD(ref dwgFile.dataBuffer);
			pt.Y = bit_read_BD(ref dwgFile.dataBuffer);
			pt.Z = bit_read_BD(ref dwgFile.dataBuffer);
			dwgFile.addVariable(ResourceStrings.ResolveString(382266), pt);
			pt.X = bit_read_BD(ref dwgFile.dataBuffer);
			pt.Y = bit_read_BD(ref dwgFile.dataBuffer);
			pt.Z = bit_read_BD(ref dwgFile.dataBuffer);
			dwgFile.addVariable(ResourceStrings.ResolveString(382296), pt);
			pt.X = bit_read_BD(ref dwgFile.dataBuffer);
			pt.Y = bit_read_BD(ref dwgFile.dataBuffer);
			pt.Z = bit_read_BD(ref dwgFile.dataBuffer);
			dwgFile.addVariable(ResourceStrings.ResolveString(382328), pt);
			// Two handles, one bit_read_BS value and another handle come between the point groups.
			// The same pattern repeats further down.
			bit_read_H(ref dwgFile.dataBuffer, ref h);
			dwgFile.addVariable(ResourceStrings.ResolveString(382360), VariantHelper.op_Implicit(h.value));
			bit_read_H(ref dwgFile.dataBuffer, ref h);
			dwgFile.addVariable(ResourceStrings.ResolveString(382392), VariantHelper.op_Implicit(h.value));
			buf = VariantHelper.op_Implicit(bit_read_BS(ref dwgFile.dataBuffer));
			dwgFile.addVariable(ResourceStrings.ResolveString(382412), buf);
			bit_read_H(ref dwgFile.dataBuffer, ref h);
			dwgFile.addVariable(ResourceStrings.ResolveString(382442), VariantHelper.op_Implicit(h.value));
			// Nine three-part points in a row follow, each read and stored before the next begins.
			pt.X = bit_read_BD(ref dwgFile.dataBuffer);
			pt.Y = bit_read_BD(ref dwgFile.dataBuffer);
			pt.Z = bit_read_BD(ref dwgFile.dataBuffer);
			dwgFile.addVariable(ResourceStrings.ResolveString(382470), pt);
			pt.X = bit_read_BD(ref dwgFile.dataBuffer);
			pt.Y = bit_read_BD(ref dwgFile.dataBuffer);
			pt.Z = bit_read_BD(ref dwgFile.dataBuffer);
			dwgFile.addVariable(ResourceStrings.ResolveString(382494), pt);
			pt.X = bit_read_BD(ref dwgFile.dataBuffer);
			pt.Y = bit_read_BD(ref dwgFile.dataBuffer);
			pt.Z = bit_read_BD(ref dwgFile.dataBuffer);
			dwgFile.addVariable(ResourceStrings.ResolveString(382524), pt);
			pt.X = bit_read_BD(ref dwgFile.dataBuffer);
			pt.Y = bit_read_BD(ref dwgFile.dataBuffer);
			pt.Z = bit_read_BD(ref dwgFile.dataBuffer);
			dwgFile.addVariable(ResourceStrings.ResolveString(382550), pt);
			pt.X = bit_read_BD(ref dwgFile.dataBuffer);
			pt.Y = bit_read_BD(ref dwgFile.dataBuffer);
			pt.Z = bit_read_BD(ref dwgFile.dataBuffer);
			dwgFile.addVariable(ResourceStrings.ResolveString(382578), pt);
			pt.X = bit_read_BD(ref dwgFile.dataBuffer);
			pt.Y = bit_read_BD(ref dwgFile.dataBuffer);
			pt.Z = bit_read_BD(ref dwgFile.dataBuffer);
			dwgFile.addVariable(ResourceStrings.ResolveString(382606), pt);
			pt.X = bit_read_BD(ref dwgFile.dataBuffer);
			pt.Y = bit_read_BD(ref dwgFile.dataBuffer);
			pt.Z = bit_read_BD(ref dwgFile.dataBuffer);
			dwgFile.addVariable(ResourceStrings.ResolveString(382632), pt);
			pt.X = bit_read_BD(ref dwgFile.dataBuffer);
			pt.Y = bit_read_BD(ref dwgFile.dataBuffer);
			pt.Z = bit_read_BD(ref dwgFile.dataBuffer);
			dwgFile.addVariable(ResourceStrings.ResolveString(382664), pt);
			pt.X = bit_read_BD(ref dwgFile.dataBuffer);
			pt.Y = bit_read_BD(ref dwgFile.dataBuffer);
			pt.Z = bit_read_BD(ref dwgFile.dataBuffer);
			dwgFile.addVariable(ResourceStrings.ResolveString(382694), pt);
			// Again only X and Y are read, so pt.Z carries over from the point stored just before.
			pt.X = bit_read_RD(ref dwgFile.dataBuffer);
			pt.Y = bit_read_RD(ref dwgFile.dataBuffer);
			dwgFile.addVariable(ResourceStrings.ResolveString(382724), pt);
			pt.X = bit_read_RD(ref dwgFile.dataBuffer);
			pt.Y = bit_read_RD(ref dwgFile.dataBuffer);
			dwgFile.addVariable(ResourceStrings.ResolveString(382754), pt);
			buf = VariantHelper.op_Implicit(bit_read_BD(ref dwgFile.dataBuffer));
			dwgFile.addVariable(ResourceStrings.ResolveString(382784), buf);
			pt.X = bit_read_BD(ref dwgFile.dataBuffer);
			pt.Y = bit_read_BD(ref dwgFile.dataBuffer);
			pt.Z = bit_read_BD(ref dwgFile.dataBuffer);
			dwgFile.addVariable(ResourceStrings.ResolveString(382820), pt);
			pt.X = bit_read_BD(ref dwgFile.dataBuffer);
			pt.Y = bit_read_BD(ref dwgFile.dataBuffer);
			pt.Z = bit_read_BD(ref dwgFile.dataBuffer);
			dwgFile.addVariable(ResourceStrings.ResolveString(382850), pt);
			pt.X = bit_read_BD(ref dwgFile.dataBuffer);
			pt.Y = bit_read_BD(ref dwgFile.dataBuffer);
			pt.Z = bit_read_BD(ref dwgFile.dataBuffer);
			dwgFile.addVariable(ResourceStrings.ResolveString(382882), pt);
			// This handle, value, handle group has the same shape as the earlier one. It must keep
			// its position because the layout is purely positional.
			bit_read_H(ref dwgFile.dataBuffer, ref h);
			dwgFile.addVariable(ResourceStrings.ResolveString(382914), VariantHelper.op_Implicit(h.value));
			bit_read_H(ref dwgFile.dataBuffer, ref h);
			dwgFile.addVariable(ResourceStrings.ResolveString(382946), VariantHelper.op_Implicit(h.value));
			buf = VariantHelper.op_Implicit(bit_read_BS(ref dwgFile.dataBuffer));
			dwgFile.addVariable(ResourceStrings.ResolveString(382964), buf);
			bit_read_H(ref dwgFile.dataBuffer, ref h);
			dwgFile.addVariable(ResourceStrings.ResolveString(382992), VariantHelper.op_Implicit(h.value));
			pt.X = bit_read_BD(ref dwgFile.dataBuffer);
			pt.Y = bit_read_BD(ref dwgFile.dataBuffer);
			pt.Z = bit_read_BD(ref dwgFile.dataBuffer);
			dwgFile.addVariable(ResourceStrings.ResolveString(383018), pt);
			pt.X = bit_read_BD(ref dwgFile.dataBuffer);
			pt.Y = bit_read_BD(ref dwgFile.dataBuffer);
			pt.Z = bit_read_BD(ref dwgFile.dataBuffer);
			dwgFile.addVariable(ResourceStrings.ResolveString(383040), pt);
			pt.X = bit_read_BD(ref dwgFile.dataBuffer);
			pt.Y = bit_read_BD(ref dwgFile.dataBuffer);
			pt.Z = bit_read_BD(ref dwgFile.dataBuffer);
			dwgFile.addVariable(ResourceStrings.ResolveString(383068), pt);
			pt.X = bit_read_BD(ref dwgFile.dataBuffer);
			pt.Y = bit_read_BD(ref dwgFile.dataBuffer);
			pt.Z = bit_read_BD(ref dwgFile.dataBuffer);
			dwgFile.addVariable(ResourceStrings.ResolveString(383092), pt);
			pt.X = bit_read_BD(ref dwgFile.dataBuffer);
			pt.Y = bit_read_BD(ref dwgFile.dataBuffer);
			pt.Z = bit_read_BD(ref dwgFile.dataBuffer);
			dwgFile.addVariable(ResourceStrings.ResolveString(383118), pt);
			pt.X = bit_read_BD(ref dwgFile.dataBuffer);
			pt.Y = bit_read_BD(ref dwgFile.dataBuffer);
			pt.Z = bit_read_BD(ref dwgFile.dataBuffer);
			dwgFile.addVariable(ResourceStrings.ResolveString(383144), pt);
			// Two text values, then a run of bit_read_BD values, start this part of the block.
			buf = VariantHelper.op_Implicit(bit_read_T(ref dwgFile.dataBuffer));
			dwgFile.addVariable(ResourceStrings.ResolveString(383168), buf);
			buf = VariantHelper.op_Implicit(bit_read_T(ref dwgFile.dataBuffer));
			dwgFile.addVariable(ResourceStrings.ResolveString(383186), buf);
			buf = VariantHelper.op_Implicit(bit_read_BD(ref dwgFile.dataBuffer));
			dwgFile.addVariable(ResourceStrings.ResolveString(383206), buf);
			buf = VariantHelper.op_Implicit(bit_read_BD(ref dwgFile.dataBuffer));
			dwgFile.addVariable(ResourceStrings.ResolveString(383226), buf);
			buf = VariantHelper.op_Implicit(bit_read_BD(ref dwgFile.dataBuffer));
			dwgFile.addVariable(ResourceStrings.ResolveString(383242), buf);
			buf = VariantHelper.op_Implicit(bit_read_BD(ref dwgFile.dataBuffer));
			dwgFile.addVariable(ResourceStrings.ResolveString(383258), buf);
			buf = VariantHelper.op_Implicit(bit_read_BD(ref dwgFile.dataBuffer));
			dwgFile.addVariable(ResourceStrings.ResolveString(383274), buf);
			buf = VariantHelper.op_Implicit(bit_read_BD(ref dwgFile.dataBuffer));
			dwgFile.addVariable(ResourceStrings.ResolveString(383290), buf);
			buf = VariantHelper.op_Implicit(bit_read_BD(ref dwgFile.dataBuffer));
			dwgFile.addVariable(ResourceStrings.ResolveString(383306), buf);
			buf = VariantHelper.op_Implicit(bit_read_BD(ref dwgFile.dataBuffer));
			dwgFile.addVariable(ResourceStrings.ResolveString(383322), buf);
			buf = VariantHelper.op_Implicit(bit_read_BD(ref dwgFile.dataBuffer));
			dwgFile.addVariable(ResourceStrings.ResolveString(383336), buf);
			// Six single-bit-reader flags, then three bit_read_BS values.
			buf = VariantHelper.op_Implicit(bit_read_B(ref dwgFile.dataBuffer));
			dwgFile.addVariable(ResourceStrings.ResolveString(383350), buf);
			buf = VariantHelper.op_Implicit(bit_read_B(ref dwgFile.dataBuffer));
			dwgFile.addVariable(ResourceStrings.ResolveString(383366), buf);
			buf = VariantHelper.op_Implicit(bit_read_B(ref dwgFile.dataBuffer));
			dwgFile.addVariable(ResourceStrings.ResolveString(383382), buf);
			buf = VariantHelper.op_Implicit(bit_read_B(ref dwgFile.dataBuffer));
			dwgFile.addVariable(ResourceStrings.ResolveString(383398), buf);
			buf = VariantHelper.op_Implicit(bit_read_B(ref dwgFile.dataBuffer));
			dwgFile.addVariable(ResourceStrings.ResolveString(383414), buf);
			buf = VariantHelper.op_Implicit(bit_read_B(ref dwgFile.dataBuffer));
			dwgFile.addVariable(ResourceStrings.ResolveString(383430), buf);
			buf = VariantHelper.op_Implicit(bit_read_BS(ref dwgFile.dataBuffer));
			dwgFile.addVariable(ResourceStrings.ResolveString(383446), buf);
			buf = VariantHelper.op_Implicit(bit_read_BS(ref dwgFile.dataBuffer));
			dwgFile.addVariable(ResourceStrings.ResolveString(383462), buf);
			buf = VariantHelper.op_Implicit(bit_read_BS(ref dwgFile.dataBuffer));
			dwgFile.addVariable(ResourceStrings.ResolveString(383478), buf);
			buf = VariantHelper.op_Implicit(bit_read_BD(ref dwgFile.dataBuffer));
			dwgFile.addVariable(ResourceStrings.ResolveString(383496), buf);
			buf = VariantHelper.op_Implicit(bit_read_BD(ref dwgFile.dataBuffer));
			dwgFile.addVariable(ResourceStrings.ResolveString(383512), buf);
			buf = VariantHelper.op_Implicit(bit_read_BD(ref dwgFile.dataBuffer));
			dwgFile.addVariable(ResourceStrings.ResolveString(383528), buf);
			buf = VariantHelper.op_Implicit(bit_read_BD(ref dwgFile.dataBuffer));
			dwgFile.addVariable(ResourceStrings.ResolveString(383542), buf);
			buf = VariantHelper.op_Implicit(bit_read_BD(ref dwgFile.dataBuffer));
			dwgFile.addVariable(ResourceStrings.ResolveString(383560), buf);
			buf = VariantHelper.op_Implicit(bit_read_BD(ref dwgFile.dataBuffer));
			dwgFile.addVariable(ResourceStrings.ResolveString(383578), buf);
			buf = VariantHelper.op_Implicit(bit_read_BD(ref dwgFile.dataBuffer));
			dwgFile.addVariable(ResourceStrings.ResolveString(383594), buf);
			buf = VariantHelper.op_Implicit(bit_read_BD(ref dwgFile.dataBuffer));
			dwgFile.addVariable(ResourceStrings.ResolveString(383612), buf);
			buf = VariantHelper.op_Implicit(bit_read_BD(ref dwgFile.dataBuffer));
			dwgFile.addVariable(ResourceStrings.ResolveString(383628), buf);
			// Short values and flags alternate here. The order of single-bit-reader and
			// bit_read_BS reads is taken exactly as written.
			buf = VariantHelper.op_Implicit(bit_read_B(ref dwgFile.dataBuffer));
			dwgFile.addVariable(ResourceStrings.ResolveString(383650), buf);
			buf = VariantHelper.op_Implicit(bit_read_BS(ref dwgFile.dataBuffer));
			dwgFile.addVariable(ResourceStrings.ResolveString(383666), buf);
			buf = VariantHelper.op_Implicit(bit_read_B(ref dwgFile.dataBuffer));
			dwgFile.addVariable(ResourceStrings.ResolveString(383684), buf);
			buf = VariantHelper.op_Implicit(bit_read_B(ref dwgFile.dataBuffer));
			dwgFile.addVariable(ResourceStrings.ResolveString(383702), buf);
			buf = VariantHelper.op_Implicit(bit_read_B(ref dwgFile.dataBuffer));
			dwgFile.addVariable(ResourceStrings.ResolveString(383718), buf);
			buf = VariantHelper.op_Implicit(bit_read_B(ref dwgFile.dataBuffer));
			dwgFile.addVariable(ResourceStrings.ResolveString(383734), buf);
			buf = VariantHelper.op_Implicit(bit_read_BS(ref dwgFile.dataBuffer));
			dwgFile.addVariable(ResourceStrings.ResolveString(383752), buf);
			buf = VariantHelper.op_Implicit(bit_read_BS(ref dwgFile.dataBuffer));
			dwgFile.addVariable(ResourceStrings.ResolveString(383770), buf);
			buf = VariantHelper.op_Implicit(bit_read_BS(ref dwgFile.dataBuffer));
			dwgFile.addVariable(ResourceStrings.ResolveString(383788), buf);
			buf = VariantHelper.op_Implicit(bit_read_BS(ref dwgFile.dataBuffer));
			dwgFile.addVariable(ResourceStrings.ResolveString(383806), buf);
			buf = VariantHelper.op_Implicit(bit_read_BS(ref dwgFile.dataBuffer));
			dwgFile.addVariable(ResourceStrings.ResolveString(383824), buf);
			buf = VariantHelper.op_Implicit(bit_read_BS(ref dwgFile.dataBuffer));
			dwgFile.addVariable(ResourceStrings.ResolveString(383840), buf);
			buf = VariantHelper.op_Implicit(bit_read_BS(ref dwgFile.dataBuffer));
			dwgFile.addVariable(ResourceStrings.ResolveString(383858), buf);
			buf = VariantHelper.op_Implicit(bit_read_BS(ref dwgFile.dataBuffer));
			dwgFile.addVariable(ResourceStrings.ResolveString(383876), buf);
			buf = VariantHelper.op_Implicit(bit_read_BS(ref dwgFile.dataBuffer));
			dwgFile.addVariable(ResourceStrings.ResolveString(383896), buf);
			buf = VariantHelper.op_Implicit(bit_read_BS(ref dwgFile.dataBuffer));
			dwgFile.addVariable(ResourceStrings.ResolveString(383916), buf);
			buf = VariantHelper.op_Implicit(bit_read_BS(ref dwgFile.dataBuffer));
			dwgFile.addVariable(ResourceStrings.ResolveString(383934), buf);
			buf = VariantHelper.op_Implicit(bit_read_BS(ref dwgFile.dataBuffer));
			dwgFile.addVariable(ResourceStrings.ResolveString(383954), buf);
			buf = VariantHelper.op_Implicit(bit_read_BS(ref dwgFile.dataBuffer));
			dwgFile.addVariable(ResourceStrings.ResolveString(383972), buf);
			buf = VariantHelper.op_Implicit(bit_read_BS(ref dwgFile.dataBuffer));
			dwgFile.addVariable(ResourceStrings.ResolveString(383992), buf);
			buf = VariantHelper.op_Implicit(bit_read_B(ref dwgFile.dataBuffer));
			dwgFile.addVariable(ResourceStrings.ResolveString(384010), buf);
			buf = VariantHelper.op_Implicit(bit_read_B(ref dwgFile.dataBuffer));
			dwgFile.addVariable(ResourceStrings.ResolveString(384026), buf);
			buf = VariantHelper.op_Implicit(bit_read_BS(ref dwgFile.dataBuffer));
			dwgFile.addVariable(ResourceStrings.ResolveString(384042), buf);
			buf = VariantHelper.op_Implicit(bit_read_BS(ref dwgFile.dataBuffer));
			dwgFile.addVariable(ResourceStrings.ResolveString(384060), buf);
			buf = VariantHelper.op_Implicit(bit_read_BS(ref dwgFile.dataBuffer));
			dwgFile.addVariable(ResourceStrings.ResolveString(384078), buf);
			buf = VariantHelper.op_Implicit(bit_read_BS(ref dwgFile.dataBuffer));
			dwgFile.addVariable(ResourceStrings.ResolveString(384096), buf);
			buf = VariantHelper.op_Implicit(bit_read_B(ref dwgFile.dataBuffer));
			dwgFile.addVariable(ResourceStrings.ResolveString(384116), buf);
			buf = VariantHelper.op_Implicit(bit_read_BS(ref dwgFile.dataBuffer));
			dwgFile.addVariable(ResourceStrings.ResolveString(384132), buf);
			// Five handles, two bit_read_BS values, then a longer run of handles.
			bit_read_H(ref dwgFile.dataBuffer, ref h);
			dwgFile.addVariable(ResourceStrings.ResolveString(384148), VariantHelper.op_Implicit(h.value));
			bit_read_H(ref dwgFile.dataBuffer, ref h);
			dwgFile.addVariable(ResourceStrings.ResolveString(384170), VariantHelper.op_Implicit(h.value));
			bit_read_H(ref dwgFile.dataBuffer, ref h);
			dwgFile.addVariable(ResourceStrings.ResolveString(384192), VariantHelper.op_Implicit(h.value));
			bit_read_H(ref dwgFile.dataBuffer, ref h);
			dwgFile.addVariable(ResourceStrings.ResolveString(384208), VariantHelper.op_Implicit(h.value));
			bit_read_H(ref dwgFile.dataBuffer, ref h);
			dwgFile.addVariable(ResourceStrings.ResolveString(384226), VariantHelper.op_Implicit(h.value));
			buf = VariantHelper.op_Implicit(bit_read_BS(ref dwgFile.dataBuffer));
			dwgFile.addVariable(ResourceStrings.ResolveString(384244), buf);
			buf = VariantHelper.op_Implicit(bit_read_BS(ref dwgFile.dataBuffer));
			dwgFile.addVariable(ResourceStrings.ResolveString(384260), buf);
			bit_read_H(ref dwgFile.dataBuffer, ref h);
			dwgFile.addVariable(ResourceStrings.ResolveString(384276), VariantHelper.op_Implicit(h.value));
			bit_read_H(ref dwgFile.dataBuffer, ref h);
			dwgFile.addVariable(ResourceStrings.ResolveString(384320), VariantHelper.op_Implicit(h.value));
			bit_read_H(ref dwgFile.dataBuffer, ref h);
			dwgFile.addVariable(ResourceStrings.ResolveString(384364), VariantHelper.op_Implicit(h.value));
			bit_read_H(ref dwgFile.dataBuffer, ref h);
			dwgFile.addVariable(ResourceStrings.ResolveString(384408), VariantHelper.op_Implicit(h.value));
			bit_read_H(ref dwgFile.dataBuffer, ref h);
			dwgFile.addVariable(ResourceStrings.ResolveString(384458), VariantHelper.op_Implicit(h.value));
			bit_read_H(ref dwgFile.dataBuffer, ref h);
			dwgFile.addVariable(ResourceStrings.ResolveString(384500), VariantHelper.op_Implicit(h.value));
			bit_read_H(ref dwgFile.dataBuffer, ref h);
			dwgFile.addVariable(ResourceStrings.ResolveString(384540), VariantHelper.op_Implicit(h.value));
			bit_read_H(ref dwgFile.dataBuffer, ref h);
			dwgFile.addVariable(ResourceStrings.ResolveString(384584), VariantHelper.op_Implicit(h.value));
			bit_read_H(ref dwgFile.dataBuffer, ref h);
			dwgFile.addVariable(ResourceStrings.ResolveString(384628), VariantHelper.op_Implicit(h.value));
			bit_read_H(ref dwgFile.dataBuffer, ref h);
			dwgFile.addVariable(ResourceStrings.ResolveString(384678), VariantHelper.op_Implicit(h.value));	
			bit_read_H(ref dwgFile.dataBuffer, ref h);
			dwgFile.addVariable(ResourceStrings.ResolveString(384756), VariantHelper.op_Implicit(h.value));
			bit_read_H(ref dwgFile.dataBuffer, ref h);
			dwgFile.addVariable(ResourceStrings.ResolveString(384802), VariantHelper.op_Implicit(h.value));
			bit_read_H(ref dwgFile.dataBuffer, ref h);
			dwgFile.addVariable(ResourceStrings.ResolveString(384848), VariantHelper.op_Implicit(h.value));
			// Two bit_read_BS values and two text values separate the handle runs.
			buf = VariantHelper.op_Implicit(bit_read_BS(ref dwgFile.dataBuffer));
			dwgFile.addVariable(ResourceStrings.ResolveString(384900), buf);
			buf = VariantHelper.op_Implicit(bit_read_BS(ref dwgFile.dataBuffer));
			dwgFile.addVariable(ResourceStrings.ResolveString(384916), buf);
			buf = VariantHelper.op_Implicit(bit_read_T(ref dwgFile.dataBuffer));
			dwgFile.addVariable(ResourceStrings.ResolveString(384932), buf);
			buf = VariantHelper.op_Implicit(bit_read_T(ref dwgFile.dataBuffer));
			dwgFile.addVariable(ResourceStrings.ResolveString(384962), buf);
			// Three more handles, then a bit_read_BL value and two bit_read_BS values.
			bit_read_H(ref dwgFile.dataBuffer, ref h);
			dwgFile.addVariable(ResourceStrings.ResolveString(384986), VariantHelper.op_Implicit(h.value));
			bit_read_H(ref dwgFile.dataBuffer, ref h);
			dwgFile.addVariable(ResourceStrings.ResolveString(385026), VariantHelper.op_Implicit(h.value));
			bit_read_H(ref dwgFile.dataBuffer, ref h);
			dwgFile.addVariable(ResourceStrings.ResolveString(385076), VariantHelper.op_Implicit(h.value));
			buf = VariantHelper.op_Implicit(bit_read_BL(ref dwgFile.dataBuffer));
			dwgFile.addVariable(ResourceStrings.ResolveString(385122), buf);
			buf = VariantHelper.op_Implicit(bit_read_BS(ref dwgFile.dataBuffer));
			dwgFile.addVariable(ResourceStrings.ResolveString(385136), buf);
			// The value stored here also decides whether an extra handle follows in the stream.
			buf = VariantHelper.op_Implicit(bit_read_BS(ref dwgFile.dataBuffer));
			dwgFile.addVariable(ResourceStrings.ResolveString(385156), buf);
			// buf still holds the bit_read_BS value just stored. Only when it converts to 3 is one
			// more handle read and stored; any other value skips straight to the text reads, so
			// that entry is missing from the variables.
			if(Units.GisDefs.VarToInt32(buf) == 3)
			{
				bit_read_H(ref dwgFile.dataBuffer, ref h);
				dwgFile.addVariable(ResourceStrings.ResolveString(385178), VariantHelper.op_Implicit(h.value));
			} // if 
			// The reads after the optional handle start at a position that depends on that branch.
			buf = VariantHelper.op_Implicit(bit_read_T(ref dwgFile.dataBuffer));
			dwgFile.addVariable(ResourceStrings.ResolveString(385194), buf);
			buf = VariantHelper.op_Implicit(bit_read_T(ref dwgFile.dataBuffer));
			dwgFile.addVariable(ResourceStrings.ResolveString(385220), buf);
			bit_read_H(ref dwgFile.dataBuffer, ref h);
			dwgFile.addVariable(ResourceStrings.ResolveString(385246), VariantHelper.op_Implicit(h.value));
			bit_read_H(ref dwgFile.dataBuffer, ref h);
			dwgFile.addVariable(ResourceStrings.ResolveString(385288), VariantHelper.op_Implicit(h.value));
			bit_read_H(ref dwgFile.dataBuffer, ref h);
			dwgFile.addVariable(ResourceStrings.ResolveString(385330), VariantHelper.op_Implicit(h.value));
			bit_read_H(ref dwgFile.dataBuffer, ref h);
			dwgFile.addVariable(ResourceStrings.ResolveString(385360), VariantHelper.op_Implicit(h.value));
			// The block ends after this handle. The cursor is left here, but ReadClassSection
			// seeks again by itself.
			bit_read_H(ref dwgFile.dataBuffer, ref h);
			dwgFile.addVariable(ResourceStrings.ResolveString(385390), VariantHelper.op_Implicit(h.value));	
		}
		
		/// <summary>
		/// Reads class records from locator entry 1 until the stated section length is used up or
		/// 101 records have been read. CreateObject later looks up type numbers of 500 and above in
		/// this table.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void
			ReadClassSection(
			)
		{
			// As with the header block, reading starts 16 bytes past the locator's address. bits
			// is cleared so the size read is byte-aligned.
			dwgFile.dataBuffer.offset = dwgFile.sectionLocators[1].address + 16;
			dwgFile.dataBuffer.bits = 0;
			int secLoop;
			uint endAddress;
			uint secSize;
			// The section length is counted from the cursor after the length value itself has been
			// read.
			secSize = bit_read_RL(ref dwgFile.dataBuffer);
			// Worked values: if the cursor stands at 1020 after the size read and secSize is 200,
			// endAddress is 1220 and records are read while the offset is below 1219.
			endAddress = dwgFile.dataBuffer.offset + secSize;
			secLoop = 0;
			// If the loop never runs, dwgFile.classes is not touched and keeps whatever it held
			// before.
			while(dwgFile.dataBuffer.offset < (endAddress - 1))
			{
				// On each pass the classes array is replaced by one of length secLoop + 1, and the
				// entries read so far are copied across, so the new last slot is free for this
				// record.
				DRAROVEL_DWGFile file = dwgFile;
				T_DWG_Classes[] src = file.classes;
				int copyLen = secLoop + 1;
				int destLen = copyLen;
				if(copyLen < 0)
				{
					destLen = 0;
				} // if 
				// Example: on the third pass secLoop is 2, a three-slot array is built, and slots
				// 0 and 1 are copied from the old two-slot array.
				T_DWG_Classes[] dest = new T_DWG_Classes[destLen];
				T_DWG_Classes[] target = dest;
				if(copyLen > 0&& src != null)
				{
					int srcLen = src.Length;
					int copyLen1 = srcLen;
					if(srcLen > copyLen)
					{
						copyLen1 = copyLen;
					} // if 
					if (copyLen1 > 0)
					{
						System.Array.Copy(src, target, copyLen1);
					}
				}
				file.classes = dest;
				// Each record is read in this order: class number, version, three text fields, a
				// single-bit flag and an item class id. The order must match the file.
				dwgFile.classes[secLoop].classNum = bit_read_BS(ref dwgFile.dataBuffer);
				dwgFile.classes[secLoop].version = bit_read_BS(ref dwgFile.dataBuffer);
				dwgFile.classes[secLoop].appName = bit_read_T(ref dwgFile.dataBuffer);
				dwgFile.classes[secLoop].cppClassName = bit_read_T(ref dwgFile.dataBuffer);
				dwgFile.classes[secLoop].dxfClassName = bit_read_T(ref dwgFile.dataBuffer);
				dwgFile.classes[secLoop].isdummy = bit_read_B(ref dwgFile.dataBuffer);
				dwgFile.classes[secLoop].itemClassId = bit_read_BS(ref dwgFile.dataBuffer);
				secLoop++;
				// secLoop is checked after the increment, so at most 101 records (indexes 0 to
				// 100) are read, whatever the section length says.
				if(secLoop > 100)
				{
					break;
				} // if 
			}
		}
		
		/// <summary>
		/// Walks the object map at locator entry 2 in chunks. Each chunk holds a two-byte size and
		/// a list of entries whose second value is added to a running offset. ReadObjectAt is
		/// called at each offset this yields, and the cursor is then left at the largest offset
		/// seen.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void
			ReadObjectMap(
			)
		{
			int dataSize;
			uint objStart;
			int sz;
			int objectOffset;
			uint endPos;
			int maxOffset;
			uint sectionStart;
			byte[] sizeArr;
			sizeArr = new byte[2];
			// Unlike the header and class sections, the map starts exactly at the locator's
			// address, with no 16-byte skip.
			dwgFile.dataBuffer.offset = dwgFile.sectionLocators[2].address;
			dwgFile.dataBuffer.bits = 0;
			// endPos marks the end of the map according to locator entry 2's size.
			endPos = dwgFile.dataBuffer.offset + dwgFile.sectionLocators[2].size;
			maxOffset = 0;
			for(; ; )
			{
				// objStart is reset per chunk. It stays 0 when a chunk contains no entries, which
				// the check after the inner loop relies on.
				objStart = 0;
				sectionStart = dwgFile.dataBuffer.offset;
				sizeArr[0] = bit_read_RC(ref dwgFile.dataBuffer);
				sizeArr[1] = bit_read_RC(ref dwgFile.dataBuffer);
				// The chunk size is stored high byte first. Worked values: bytes 0x01 and 0x20
				// give 256 + 32 = 288, and the largest possible size is 65535.
				sz = ((sizeArr[0]) << 8) + (sizeArr[1]);
				// objectOffset restarts at 0 for each chunk, so the values read below act as steps
				// within one chunk only.
				objectOffset = 0;
				// The size counts from the chunk's first byte, so it includes the two size bytes
				// just read.
				while(dwgFile.dataBuffer.offset - sectionStart < sz)
				{
					objStart = dwgFile.dataBuffer.offset;
					// The first value of each entry is read only to move past it.
					bit_read_MC(ref dwgFile.dataBuffer);
					// The second value is added to the running offset. Worked values: entries of
					// 100 and 40 in one chunk lead to objects read at offsets 100 and 140.
					dataSize = bit_read_MC(ref dwgFile.dataBuffer);
					objectOffset += dataSize;
					// If the two reads did not move the cursor, the entry is treated as the end of
					// the map, and the matching check after the loop ends the outer loop as well.
					if(dwgFile.dataBuffer.offset == objStart)
					{
						break;
					} // if 
					// maxOffset is tracked across all chunks and is where the cursor is placed
					// when the walk ends.
					if(maxOffset < objectOffset)
					{
						maxOffset = objectOffset;
					} // if 
					// ReadObjectAt restores offset and bits before returning, so the walk
					// continues with the next map entry.
					ReadObjectAt((uint)objectOffset);
				} // while 
				if(dwgFile.dataBuffer.offset == objStart)
				{
					break;
				} // if 
				// Two bytes after each chunk's entries are skipped before the next chunk's size.
				dwgFile.dataBuffer.offset = dwgFile.dataBuffer.offset + 2;
				// The walk stops once it reaches endPos or after a chunk whose size is 2 or less.
				// Example: a chunk of size 2 has no room for entries, so the inner loop is skipped
				// and the walk ends here.
				if(!(dwgFile.dataBuffer.offset < endPos&& sz > 2))
				{
					break;
				} // if 
			} // for 
			// The cursor ends at the largest object offset seen, or at 0 if the map produced no
			// entries.
			dwgFile.dataBuffer.offset = (uint)(maxOffset);
		}
		
		/// <summary>
		/// Builds and stores one object found at byte position addr, then puts the cursor back
		/// where it was. Errors while decoding or filing a created object are handled inside.
		/// Errors in the first reads or in CreateObject pass out to the caller after the cursor is
		/// restored.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void
			ReadObjectAt(
			[System.Runtime.InteropServices.In] uint addr
			)
		{
			uint restoreOffset;
			byte restoreBits;
			T_DWG_Object obj;
			uint oType;
			// Both parts of the cursor are saved so the finally block can return ReadObjectMap to
			// its exact place in the map.
			restoreOffset = dwgFile.dataBuffer.offset;
			restoreBits = dwgFile.dataBuffer.bits;
			try
			{
				dwgFile.dataBuffer.offset = addr;
				dwgFile.dataBuffer.bits = 0;
				// The first value at the object's position is read only to move past it. The value
				// after it is the type number passed to CreateObject.
				bit_read_MS(ref dwgFile.dataBuffer);
				oType = bit_read_BS(ref dwgFile.dataBuffer);
				obj = CreateObject(oType);
				try
				{
					// A null result (an unrecognised type of 500 or above) is skipped without
					// reading anything further.
					if(obj != null)
					{
						obj.ReadObject(ref dwgFile.dataBuffer);
						// The object is added to dwgFile.objects before the type check, so every
						// object that decodes without error lands there even if no other list
						// takes it.
						dwgFile.objects.Add(obj);
						// The typeId set by CreateObject chooses the extra list: 51 goes to
						// layers, 10, 11 and 6 go to vertices, 49 goes to blocks, and values above
						// 500 go to layouts.
						if(obj.typeId == 51)
						{
							dwgFile.layers.AddLayer(obj);
						}
						else if(obj.typeId == 10)
						{
							dwgFile.vertices.AddVertex(obj);
						}
						else if(obj.typeId == 11)
						{
							dwgFile.vertices.AddVertex(obj);
						}
						else if(obj.typeId == 6)
						{
							dwgFile.vertices.AddVertex(obj);
						}
						else if(obj.typeId == 49)
						{
							dwgFile.blocks.AddBlock(obj);
						}
						else if(obj.typeId > 500)
						{
							dwgFile.layouts.AddLayout(obj);
						} // if 
					} // if 
				}
				catch(Exception ex)
				{
					// While the cleanup runs, the caught exception is published through the Delphi
					// runtime's ExceptionObject and then cleared. The exception is not rethrown,
					// so the map walk goes on with the next entry.
					System.Object exceptionObject = ex;
					Borland.Delphi.Units.System.ExceptionObject = exceptionObject;
					object objRef = obj;
					// The failed object is released through GisDefs.FreeObject, and obj is
					// reassigned from the reference that call may have changed.
					GisDefs.FreeObject(ref objRef);
					obj = objRef as T_DWG_Object;
					Borland.Delphi.Units.System.ExceptionObject = null;
				}
			}
			finally
			{
				// This runs on every path, including exceptions that escape, so the caller's
				// offset and bits are always restored.
				dwgFile.dataBuffer.offset = restoreOffset;
				dwgFile.dataBuffer.bits = restoreBits;
			}
		}
		
		/// <summary>
		/// Maps a type number to a new object and sets its typeId, or returns null. Numbers below
		/// 500 use a fixed switch with a generic fallback. Numbers of 500 or more depend on the
		/// class table read by ReadClassSection.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal T_DWG_Object
			CreateObject(
			[System.Runtime.InteropServices.In] uint otype
			)
		{
			int index;
			int limit;
			T_DWG_Object result;
			result = null;
			// Type numbers below 500 always produce an object, since the default case covers every
			// number the switch does not list.
			if(otype<500)
			{
				// The switch uses the number cast to byte, which wraps values from 256 to 499. For
				// example, 283 becomes 27 and selects the first case, while typeId below still
				// gets the full 283.
				switch((byte)(otype))
				{
					// Each case passes a fixed true or false to its constructor; the value belongs
					// to the case and does not come from the file.
					case 27:
						result = new PointEntities.PointEntity(true);
						break;
					case 19:
						result = new LineEntities.LineEntity(true);
						break;
					case 31:
						result = new SolidEntities.SolidEntity(true);
						break;
					case 17:
						result = new ArcEntities.ArcEntity(true);
						break;
					case 18:
						result = new DwgArcs.ArcEntity(true);
						break;
					case 1:
						result = new DwgPoints.PointEntity(true);
						break;
					case 44:
						result = new DwgTexts.TextEntity(true);
						break;
					case 51:
						result = new DwgObjectReaders.DwgNamedObject(false);
						break;
					case 50:
						result = new DwgHandleLists.HandleListEntity(false);
						break;
					case 56:
						result = new DwgReactorLists.ReactorListEntity(false);
						break;
					case 52:
						result = new global::HandleListObject(false);
						break;
					case 60:
						result = new global::HandleRecordObject(false);
						break;
					case 62:
						result = new global::HandleEntityObject(false);
						break;
					case 68:
						result = new global::HandleBlockObject(false);
						break;
					case 4:
						result = new Texts.DwgTextObject(true);
						break;
					case 48:
						result = new global::UnsignedHandleListObject(false);
						break;
					case 49:
						result = new DwgBlocks.BlockObject(false);
						break;
					case 64:
						result = new global::HandleGroupObject(false);
						break;
					case 65:
						result = new DwgTextEntities.DwgTextEntity(false);
						break;
					case 66:
						result = new DwgHandleListEntities.DwgHandleListEntity(false);
						break;
					case 34:
						result = new DwgPointListEntities.DwgPointListEntity(true);
						break;
					case 71:
						result = new DwgNamedHandleEntities.DwgNamedHandleEntity(false);
						break;
					case 70:
						result = new DwgIndexedHandleEntities.DwgIndexedHandleEntity(false);
						break;
					case 5:
						result = new PlainObjects.DwgPlainObject(true);
						break;
					case 77:
						result = new Arcs.DwgArc(true);
						break;
					// Type numbers 40 and 41 build the same class. They stay apart only through
					// the typeId set afterwards.
					case 40:
						result = new Cad.Arc.DwgArc(true);
						break;
					case 41:
						result = new Cad.Arc.DwgArc(true);
						break;
					case 15:
						result = new DwgPolylines.PolylineEntity(true);
						break;
					case 16:
						result = new DwgLwPolylines.LwPolylineEntity(true);
						break;
					case 10:
						result = new DwgVertices.PointEntity(true);
						break;
					case 11:
						result = new DwgRays.RayEntity(true);
						break;
					case 6:
						result = new DwgPlaceholders.PlaceholderEntity(true);
						break;
					case 3:
						result = new Cad.TextPoint.DwgTextPoint(true);
						break;
					case 2:
						result = new DwgExtrudedPoints.DwgExtrudedPoint(true);
						break;
					case 7:
						result = new DwgInserts.BlockInsert(true);
						break;
					case 35:
						result = new Cad.Ellipse.DwgEllipse(true);
						break;
					case 28:
						result = new global::Face3D(true);
						break;
					case 21:
						result = new global::TextEntity(true);
						break;
					default:
						// Unlisted numbers below 500 get a plain T_DWG_Object, so ReadObjectAt
						// still decodes them and adds them to dwgFile.objects.
						result = new T_DWG_Object(false);
						break;
				} // switch 

				// typeId keeps the full otype, and the routing in ReadObjectAt depends on it.
				result.typeId = (otype);
			}
			else
			{
				index = 0;
				// A null class table gives limit -1, so the scan is skipped and the result stays
				// null.
				limit = (dwgFile.classes != null ? dwgFile.classes.Length : 0) - 1;
				if(limit >= index)
				{
					limit++;
					do {
						// An entry matches when its class number equals otype and its text class
						// name compares equal to the string resolved from the given id. Only such
						// a match creates a LayoutObject.
						if(dwgFile.classes[index].classNum == otype && Borland.Delphi.Units.System.CompareStrings(dwgFile.classes[index].dxfClassName, ResourceStrings.ResolveString(385426)) == 0)
						{
							result = new DwgLayouts.LayoutObject(false);
						} // if
						index++;
					} while(index != limit);
				} // if 
				// With no match the result is null and typeId is not set. ReadObjectAt then skips
				// the object.
				if(result != null)
				{
					result.typeId = (otype);
				} // if 
			} // if 
			return result;
		}
		
		/// <summary>
		/// Hands the file to the base constructor. All later reads and results go through the
		/// dwgFile reached from there.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public T_DWG_FileReaderV15(
			[System.Runtime.InteropServices.In] DRAROVEL_DWGFile _dwgFile
			) : base(_dwgFile)
		{
		}
		
		/// <summary>
		/// Runs the reading steps in order on the shared buffer. Each later step depends on the
		/// locators from ReadSectionTable, and CreateObject depends on the class table for type
		/// numbers of 500 and above.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void Read(
			)
		{
			ReadHeaderChecksum();
			// The locator table must be read before the three steps after it, because each of them
			// seeks using its entries.
			ReadSectionTable();
			ReadHeaderVariables();
			// Class records must be in place before the object map, because CreateObject looks up
			// large type numbers in them while the map is walked.
			ReadClassSection();
			ReadObjectMap();
		}

		/// <summary>
		/// Type info for this reader. It records the reader's type handle and parent type info, and
		/// builds new readers through NewObject.
		/// </summary>
		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public class ReaderFactory : T_DWG_FileReader.FileReaderTypeInfo
		{
			/// <summary>
			/// This single instance is created by the static constructor the first time
			/// ReaderFactory is used.
			/// </summary>
			public static T_DWG_FileReaderV15.ReaderFactory
				Instance441;
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public ReaderFactory(
				)
			{
				// The type handle identifies this reader class to the base type info machinery,
				// and FClassParent links it to the base reader's own type info.
				this.FInstanceTypeHandle = typeof(T_DWG_FileReaderV15).TypeHandle;
				this.FClassParent = T_DWG_FileReader.FileReaderTypeInfo.Instance440;
			}
			
			static ReaderFactory(
				)
			{
				// Runs once, so every use of Instance441 sees the same factory object.
				Instance441 = new T_DWG_FileReaderV15.ReaderFactory();
			}
			
			/// <summary>
			/// Builds a new reader bound to the given file. The reader does not run Read by itself.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override object
				NewObject(
					[System.Runtime.InteropServices.In] DRAROVEL_DWGFile _dwgFile
					)
			{
				object result;
				result = new T_DWG_FileReaderV15(_dwgFile);
				return result;
			}
		} // ReaderFactory
	} // T_DWG_FileReaderV15
} // LorlaRel.NDK
