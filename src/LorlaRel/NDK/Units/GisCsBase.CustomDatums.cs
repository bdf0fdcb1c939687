/*
 * Fills a DRAROVEL_CSDatumList with a fixed table of records, all built from integer codes plus
 * strings looked up through Strings.ResourceStrings.ResolveString. Initialize is the single entry
 * point shown. It wraps the caller's list in a new DatumHolder and passes that holder by ref
 * through three steps in a fixed order: AddMessageEntries makes 57 Add calls, ApplyMessageFixes
 * makes 2 Fix calls, and AddMessageAliases makes 128 AddAlias calls. The only state the steps
 * share is the list reached through holder.DatumList. The steps have no loops or branches, so the
 * calls run in the order written.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using App.DatumLists;

namespace LorlaRel.NDK.Units
{
    public sealed partial class GisCsBase
    {
		/// <summary>
		/// Makes 57 Add calls on the holder's list, each with four arguments. The first argument is
		/// always a distinct 906xxx code. The second is a resolved resource string. The third is
		/// either a 905xxx code or a 7xxx code. The fourth is either 0 or a 901xxx code. NoInlining
		/// tells the JIT to keep this method as its own call rather than folding it into
		/// Initialize. The holder comes by ref, so this method uses the same holder variable that
		/// Initialize built, whether DatumHolder is a class or a struct.
		/// </summary>
		[MethodImpl( MethodImplOptions.NoInlining )] internal static void AddMessageEntries([In] ref DatumHolder holder)
        {
        			// Every string comes from ResolveString with a numeric id. The ids rise
        			// steadily through the file, so a new row can take an unused id only if that
        			// id resolves in the resource store. The first seven rows, 906002 to 906036,
        			// all pass 0 as their last argument.
        			holder.DatumList.Add(  906002, Strings.ResourceStrings.ResolveString(711950), 905002, 0 ); 
							holder.DatumList.Add(  906003, Strings.ResourceStrings.ResolveString(711978), 905003, 0 ); 
							holder.DatumList.Add(  906004, Strings.ResourceStrings.ResolveString(712006), 905004, 0 ); 
							// The third argument is not limited to 905xxx codes. This row passes
							// 7058 and the next passes 7056, so code that reads this column must
							// accept both ranges.
							holder.DatumList.Add(  906005, Strings.ResourceStrings.ResolveString(712042), 7058, 0 ); 
							holder.DatumList.Add(  906006, Strings.ResourceStrings.ResolveString(712066), 7056, 0 ); 
							holder.DatumList.Add(  906007, Strings.ResourceStrings.ResolveString(712112), 905005, 0 ); 
							holder.DatumList.Add(  906036, Strings.ResourceStrings.ResolveString(712130), 7036, 0 ); 
							// Example row: code 906101 with the string from id 712170, third
							// argument 7004, fourth argument 901112. The next row, 906102, repeats
							// 7004 but pairs it with 901121. The third argument therefore does not
							// identify a row on its own; only the first argument is unique.
							holder.DatumList.Add(  906101, Strings.ResourceStrings.ResolveString(712170), 7004, 901112 ); 
							holder.DatumList.Add(  906102, Strings.ResourceStrings.ResolveString(712198), 7004, 901121 ); 
							// Code 906103 is the only row between the first seven and the last
							// four that passes 0 as its fourth argument. In all, 12 of the 57 rows
							// pass 0 there.
							holder.DatumList.Add(  906103, Strings.ResourceStrings.ResolveString(712228), 7012, 0 ); 
							holder.DatumList.Add(  906201, Strings.ResourceStrings.ResolveString(712266), 7022, 901113 ); 
							holder.DatumList.Add(  906202, Strings.ResourceStrings.ResolveString(712296), 7015, 901125 ); 
							holder.DatumList.Add(  906203, Strings.ResourceStrings.ResolveString(712336), 7044, 901126 ); 
							holder.DatumList.Add(  906205, Strings.ResourceStrings.ResolveString(712378), 7022, 901123 ); 
							holder.DatumList.Add(  906206, Strings.ResourceStrings.ResolveString(712410), 7012, 901114 ); 
							holder.DatumList.Add(  906207, Strings.ResourceStrings.ResolveString(712422), 905004, 901150 ); 
							holder.DatumList.Add(  906208, Strings.ResourceStrings.ResolveString(712466), 7034, 901140 ); 
							holder.DatumList.Add(  906212, Strings.ResourceStrings.ResolveString(712508), 7022, 901103 ); 
							holder.DatumList.Add(  906213, Strings.ResourceStrings.ResolveString(712538), 7022, 901152 ); 
							holder.DatumList.Add(  906214, Strings.ResourceStrings.ResolveString(712574), 7022, 901102 ); 
							holder.DatumList.Add(  906215, Strings.ResourceStrings.ResolveString(712598), 7022, 901124 ); 
							holder.DatumList.Add(  906216, Strings.ResourceStrings.ResolveString(712626), 7022, 901105 ); 
							holder.DatumList.Add(  906217, Strings.ResourceStrings.ResolveString(712652), 7022, 901107 ); 
							// Codes 906218 and 906219 both pass 901118 as the fourth argument.
							// This is the only repeated fourth-argument value among the nonzero
							// ones, so a list that required that column to be unique would reject
							// one of these two rows.
							holder.DatumList.Add(  906218, Strings.ResourceStrings.ResolveString(712694), 7022, 901118 ); 
							holder.DatumList.Add(  906219, Strings.ResourceStrings.ResolveString(712714), 7022, 901118 ); 
							holder.DatumList.Add(  906221, Strings.ResourceStrings.ResolveString(712754), 7022, 901109 ); 
							holder.DatumList.Add(  906222, Strings.ResourceStrings.ResolveString(712768), 7022, 901129 ); 
							// Code 906259 sits between 906222 and 906224, so the first arguments
							// are not added in ascending order. Any sorting or ordered lookup is
							// left to DatumList itself.
							holder.DatumList.Add(  906259, Strings.ResourceStrings.ResolveString(712812), 7022, 901131 ); 
							holder.DatumList.Add(  906224, Strings.ResourceStrings.ResolveString(712838), 7022, 901133 ); 
							holder.DatumList.Add(  906226, Strings.ResourceStrings.ResolveString(712864), 7022, 901141 ); 
							holder.DatumList.Add(  906227, Strings.ResourceStrings.ResolveString(712894), 7022, 901146 ); 
							holder.DatumList.Add(  906228, Strings.ResourceStrings.ResolveString(712926), 7012, 901134 ); 
							holder.DatumList.Add(  906229, Strings.ResourceStrings.ResolveString(712958), 905005, 901111 ); 
							holder.DatumList.Add(  906230, Strings.ResourceStrings.ResolveString(712998), 7022, 901154 ); 
							holder.DatumList.Add(  906231, Strings.ResourceStrings.ResolveString(713034), 7003, 901100 ); 
							holder.DatumList.Add(  906233, Strings.ResourceStrings.ResolveString(713060), 7022, 901128 ); 
							holder.DatumList.Add(  906234, Strings.ResourceStrings.ResolveString(713090), 7022, 901130 ); 
							holder.DatumList.Add(  906235, Strings.ResourceStrings.ResolveString(713136), 7022, 901145 ); 
							holder.DatumList.Add(  906237, Strings.ResourceStrings.ResolveString(713154), 7022, 901101 ); 
							holder.DatumList.Add(  906238, Strings.ResourceStrings.ResolveString(713200), 7022, 901149 ); 
							holder.DatumList.Add(  906239, Strings.ResourceStrings.ResolveString(713220), 7008, 901104 ); 
							holder.DatumList.Add(  906240, Strings.ResourceStrings.ResolveString(713252), 7012, 901116 ); 
							holder.DatumList.Add(  906241, Strings.ResourceStrings.ResolveString(713288), 7022, 901119 ); 
							holder.DatumList.Add(  906242, Strings.ResourceStrings.ResolveString(713334), 7022, 901127 ); 
							holder.DatumList.Add(  906243, Strings.ResourceStrings.ResolveString(713364), 7008, 901132 ); 
							holder.DatumList.Add(  906245, Strings.ResourceStrings.ResolveString(713384), 7022, 901115 ); 
							holder.DatumList.Add(  906246, Strings.ResourceStrings.ResolveString(713438), 7022, 901142 ); 
							holder.DatumList.Add(  906249, Strings.ResourceStrings.ResolveString(713478), 7022, 901147 ); 
							holder.DatumList.Add(  906250, Strings.ResourceStrings.ResolveString(713498), 7022, 901148 ); 
							holder.DatumList.Add(  906251, Strings.ResourceStrings.ResolveString(713542), 7022, 901151 ); 
							holder.DatumList.Add(  906253, Strings.ResourceStrings.ResolveString(713570), 7022, 901106 ); 
							holder.DatumList.Add(  906254, Strings.ResourceStrings.ResolveString(713592), 7012, 901108 ); 
							holder.DatumList.Add(  906257, Strings.ResourceStrings.ResolveString(713628), 7024, 901160 ); 
							// The last four rows, 906260 to 906263, go back to passing 0 as the
							// fourth argument, like the opening rows.
							holder.DatumList.Add(  906260, Strings.ResourceStrings.ResolveString(713654), 7008, 0 ); 
							holder.DatumList.Add(  906261, Strings.ResourceStrings.ResolveString(713688), 7004, 0 ); 
							holder.DatumList.Add(  906262, Strings.ResourceStrings.ResolveString(713730), 7004, 0 ); 
							holder.DatumList.Add(  906263, Strings.ResourceStrings.ResolveString(713758), 7022, 0 ); 
        }
        				  	  
		/// <summary>
		/// Makes two Fix calls. Each passes a code, a resolved string, a 7xxx value and a 901xxx
		/// value. Neither fixed code, 6055 or 6141, is one that AddMessageEntries adds. Initialize
		/// runs this method after AddMessageEntries and before AddMessageAliases.
		/// </summary>
		[MethodImpl( MethodImplOptions.NoInlining )] internal static void ApplyMessageFixes([In] ref DatumHolder holder)
        {
        			// Passes 901163 as the last argument. That value is not used by any Add call
        			// in this file.
        			holder.DatumList.Fix( 6055, Strings.ResourceStrings.ResolveString(713802), 7059, 901163 );
							// Passes 901164 as the last argument, which also appears in no Add
							// call here.
							holder.DatumList.Fix( 6141, Strings.ResourceStrings.ResolveString(713860), 7019, 901164 );
        }
        				  	  
		/// <summary>
		/// Makes 128 AddAlias calls. Each passes -1, a resolved string and a target code in the
		/// 6xxx range. No target code is one of the 906xxx codes that AddMessageEntries adds.
		/// Several target codes appear in more than one call, so a single target can receive more
		/// than one alias string.
		/// </summary>
		[MethodImpl( MethodImplOptions.NoInlining )] internal static void AddMessageAliases([In] ref DatumHolder holder)
        {
        			// All 128 calls pass the same first argument, -1. Only the string and the
        			// target code vary from call to call.
        			holder.DatumList.AddAlias( -1, Strings.ResourceStrings.ResolveString(713876), 6001 );
							holder.DatumList.AddAlias( -1, Strings.ResourceStrings.ResolveString(713898), 6002 );
							holder.DatumList.AddAlias( -1, Strings.ResourceStrings.ResolveString(713928), 6003 );
							holder.DatumList.AddAlias( -1, Strings.ResourceStrings.ResolveString(713952), 6004 );
							holder.DatumList.AddAlias( -1, Strings.ResourceStrings.ResolveString(713978), 6005 );
							holder.DatumList.AddAlias( -1, Strings.ResourceStrings.ResolveString(714012), 6006 );
							holder.DatumList.AddAlias( -1, Strings.ResourceStrings.ResolveString(714044), 6007 );
							// This call and the next both target 6008, each with a different
							// resource string.
							holder.DatumList.AddAlias( -1, Strings.ResourceStrings.ResolveString(714070), 6008 );
							holder.DatumList.AddAlias( -1, Strings.ResourceStrings.ResolveString(714096), 6008 );
							holder.DatumList.AddAlias( -1, Strings.ResourceStrings.ResolveString(714116), 6009 );
							holder.DatumList.AddAlias( -1, Strings.ResourceStrings.ResolveString(714160), 6010 );
							holder.DatumList.AddAlias( -1, Strings.ResourceStrings.ResolveString(714200), 6011 );
							holder.DatumList.AddAlias( -1, Strings.ResourceStrings.ResolveString(714234), 6012 );
							holder.DatumList.AddAlias( -1, Strings.ResourceStrings.ResolveString(714268), 6013 );
							holder.DatumList.AddAlias( -1, Strings.ResourceStrings.ResolveString(714302), 6014 );
							holder.DatumList.AddAlias( -1, Strings.ResourceStrings.ResolveString(714336), 6015 );
							holder.DatumList.AddAlias( -1, Strings.ResourceStrings.ResolveString(714372), 6016 );
							holder.DatumList.AddAlias( -1, Strings.ResourceStrings.ResolveString(714408), 6018 );
							holder.DatumList.AddAlias( -1, Strings.ResourceStrings.ResolveString(714444), 6019 );
							holder.DatumList.AddAlias( -1, Strings.ResourceStrings.ResolveString(714464), 6020 );
							holder.DatumList.AddAlias( -1, Strings.ResourceStrings.ResolveString(714492), 6021 );
							holder.DatumList.AddAlias( -1, Strings.ResourceStrings.ResolveString(714516), 6022 );
							holder.DatumList.AddAlias( -1, Strings.ResourceStrings.ResolveString(714556), 6024 );
							holder.DatumList.AddAlias( -1, Strings.ResourceStrings.ResolveString(714588), 6025 );
							holder.DatumList.AddAlias( -1, Strings.ResourceStrings.ResolveString(714604), 6027 );
							holder.DatumList.AddAlias( -1, Strings.ResourceStrings.ResolveString(714632), 6028 );
							holder.DatumList.AddAlias( -1, Strings.ResourceStrings.ResolveString(714658), 6029 );
							holder.DatumList.AddAlias( -1, Strings.ResourceStrings.ResolveString(714682), 6030 );
							holder.DatumList.AddAlias( -1, Strings.ResourceStrings.ResolveString(714702), 6031 );
							holder.DatumList.AddAlias( -1, Strings.ResourceStrings.ResolveString(714720), 6032 );
							holder.DatumList.AddAlias( -1, Strings.ResourceStrings.ResolveString(714738), 6033 );
							holder.DatumList.AddAlias( -1, Strings.ResourceStrings.ResolveString(714756), 6034 );
							holder.DatumList.AddAlias( -1, Strings.ResourceStrings.ResolveString(714782), 6035 );
							holder.DatumList.AddAlias( -1, Strings.ResourceStrings.ResolveString(714798), 6036 );
							holder.DatumList.AddAlias( -1, Strings.ResourceStrings.ResolveString(714818), 6042 );
							holder.DatumList.AddAlias( -1, Strings.ResourceStrings.ResolveString(714846), 6043 );
							holder.DatumList.AddAlias( -1, Strings.ResourceStrings.ResolveString(714866), 6044 );
							holder.DatumList.AddAlias( -1, Strings.ResourceStrings.ResolveString(714902), 6045 );
							holder.DatumList.AddAlias( -1, Strings.ResourceStrings.ResolveString(714938), 6047 );
							// Target 6052 gets two alias strings here and on the next line. 6170,
							// 6258, 6282 and 6901 also get two each further down.
							holder.DatumList.AddAlias( -1, Strings.ResourceStrings.ResolveString(714972), 6052 );
							holder.DatumList.AddAlias( -1, Strings.ResourceStrings.ResolveString(715030), 6052 );
							holder.DatumList.AddAlias( -1, Strings.ResourceStrings.ResolveString(715064), 6121 );
							holder.DatumList.AddAlias( -1, Strings.ResourceStrings.ResolveString(715086), 6122 );
							holder.DatumList.AddAlias( -1, Strings.ResourceStrings.ResolveString(715106), 6123 );
							holder.DatumList.AddAlias( -1, Strings.ResourceStrings.ResolveString(715172), 6124 );
							holder.DatumList.AddAlias( -1, Strings.ResourceStrings.ResolveString(715190), 6126 );
							holder.DatumList.AddAlias( -1, Strings.ResourceStrings.ResolveString(715222), 6131 );
							holder.DatumList.AddAlias( -1, Strings.ResourceStrings.ResolveString(715242), 6132 );
							holder.DatumList.AddAlias( -1, Strings.ResourceStrings.ResolveString(715260), 6134 );
							holder.DatumList.AddAlias( -1, Strings.ResourceStrings.ResolveString(715280), 6140 );
							holder.DatumList.AddAlias( -1, Strings.ResourceStrings.ResolveString(715336), 6146 );
							holder.DatumList.AddAlias( -1, Strings.ResourceStrings.ResolveString(715358), 6148 );
							holder.DatumList.AddAlias( -1, Strings.ResourceStrings.ResolveString(715400), 6151 );
							holder.DatumList.AddAlias( -1, Strings.ResourceStrings.ResolveString(715432), 6152 );
							holder.DatumList.AddAlias( -1, Strings.ResourceStrings.ResolveString(715484), 6154 );
							holder.DatumList.AddAlias( -1, Strings.ResourceStrings.ResolveString(715524), 6155 );
							holder.DatumList.AddAlias( -1, Strings.ResourceStrings.ResolveString(715540), 6159 );
							holder.DatumList.AddAlias( -1, Strings.ResourceStrings.ResolveString(715584), 6163 );
							holder.DatumList.AddAlias( -1, Strings.ResourceStrings.ResolveString(715616), 6167 );
							holder.DatumList.AddAlias( -1, Strings.ResourceStrings.ResolveString(715638), 6169 );
							holder.DatumList.AddAlias( -1, Strings.ResourceStrings.ResolveString(715662), 6170 );
							holder.DatumList.AddAlias( -1, Strings.ResourceStrings.ResolveString(715678), 6170 );
							holder.DatumList.AddAlias( -1, Strings.ResourceStrings.ResolveString(715790), 6171 );
							holder.DatumList.AddAlias( -1, Strings.ResourceStrings.ResolveString(715810), 6174 );
							holder.DatumList.AddAlias( -1, Strings.ResourceStrings.ResolveString(715848), 6185 );
							holder.DatumList.AddAlias( -1, Strings.ResourceStrings.ResolveString(715876), 6190 );
							holder.DatumList.AddAlias( -1, Strings.ResourceStrings.ResolveString(715902), 6197 );
							holder.DatumList.AddAlias( -1, Strings.ResourceStrings.ResolveString(715926), 6202 );
							holder.DatumList.AddAlias( -1, Strings.ResourceStrings.ResolveString(715960), 6203 );
							holder.DatumList.AddAlias( -1, Strings.ResourceStrings.ResolveString(715994), 6207 );
							holder.DatumList.AddAlias( -1, Strings.ResourceStrings.ResolveString(716010), 6209 );
							holder.DatumList.AddAlias( -1, Strings.ResourceStrings.ResolveString(716028), 6210 );
							holder.DatumList.AddAlias( -1, Strings.ResourceStrings.ResolveString(716046), 6212 );
							holder.DatumList.AddAlias( -1, Strings.ResourceStrings.ResolveString(716066), 6214 );
							holder.DatumList.AddAlias( -1, Strings.ResourceStrings.ResolveString(716084), 6215 );
							holder.DatumList.AddAlias( -1, Strings.ResourceStrings.ResolveString(716100), 6226 );
							holder.DatumList.AddAlias( -1, Strings.ResourceStrings.ResolveString(716130), 6228 );
							holder.DatumList.AddAlias( -1, Strings.ResourceStrings.ResolveString(716146), 6229 );
							holder.DatumList.AddAlias( -1, Strings.ResourceStrings.ResolveString(716164), 6230 );
							holder.DatumList.AddAlias( -1, Strings.ResourceStrings.ResolveString(716194), 6231 );
							holder.DatumList.AddAlias( -1, Strings.ResourceStrings.ResolveString(716224), 6233 );
							holder.DatumList.AddAlias( -1, Strings.ResourceStrings.ResolveString(716256), 6237 );
							holder.DatumList.AddAlias( -1, Strings.ResourceStrings.ResolveString(716288), 6238 );
							holder.DatumList.AddAlias( -1, Strings.ResourceStrings.ResolveString(716322), 6239 );
							holder.DatumList.AddAlias( -1, Strings.ResourceStrings.ResolveString(716342), 6240 );
							holder.DatumList.AddAlias( -1, Strings.ResourceStrings.ResolveString(716362), 6241 );
							holder.DatumList.AddAlias( -1, Strings.ResourceStrings.ResolveString(716378), 6248 );
							holder.DatumList.AddAlias( -1, Strings.ResourceStrings.ResolveString(716436), 6258 );
							holder.DatumList.AddAlias( -1, Strings.ResourceStrings.ResolveString(716458), 6258 );
							holder.DatumList.AddAlias( -1, Strings.ResourceStrings.ResolveString(716522), 6260 );
							holder.DatumList.AddAlias( -1, Strings.ResourceStrings.ResolveString(716538), 6266 );
							holder.DatumList.AddAlias( -1, Strings.ResourceStrings.ResolveString(716560), 6267 );
							holder.DatumList.AddAlias( -1, Strings.ResourceStrings.ResolveString(716602), 6268 );
							holder.DatumList.AddAlias( -1, Strings.ResourceStrings.ResolveString(716652), 6269 );
							holder.DatumList.AddAlias( -1, Strings.ResourceStrings.ResolveString(716694), 6272 );
							holder.DatumList.AddAlias( -1, Strings.ResourceStrings.ResolveString(716730), 6277 );
							holder.DatumList.AddAlias( -1, Strings.ResourceStrings.ResolveString(716746), 6281 );
							holder.DatumList.AddAlias( -1, Strings.ResourceStrings.ResolveString(716766), 6282 );
							holder.DatumList.AddAlias( -1, Strings.ResourceStrings.ResolveString(716794), 6282 );
							holder.DatumList.AddAlias( -1, Strings.ResourceStrings.ResolveString(716812), 6283 );
							holder.DatumList.AddAlias( -1, Strings.ResourceStrings.ResolveString(716832), 6285 );
							holder.DatumList.AddAlias( -1, Strings.ResourceStrings.ResolveString(716846), 6287 );
							holder.DatumList.AddAlias( -1, Strings.ResourceStrings.ResolveString(716862), 6301 );
							holder.DatumList.AddAlias( -1, Strings.ResourceStrings.ResolveString(716888), 6322 );
							holder.DatumList.AddAlias( -1, Strings.ResourceStrings.ResolveString(716908), 6324 );
							// Target 6324 gets three alias strings, on this line and the two
							// around it. It is the only target with three.
							holder.DatumList.AddAlias( -1, Strings.ResourceStrings.ResolveString(716934), 6324 );
							holder.DatumList.AddAlias( -1, Strings.ResourceStrings.ResolveString(716952), 6324 );
							holder.DatumList.AddAlias( -1, Strings.ResourceStrings.ResolveString(717028), 6326 );
							holder.DatumList.AddAlias( -1, Strings.ResourceStrings.ResolveString(717048), 6608 );
							holder.DatumList.AddAlias( -1, Strings.ResourceStrings.ResolveString(717100), 6609 );
							holder.DatumList.AddAlias( -1, Strings.ResourceStrings.ResolveString(717132), 6614 );
							holder.DatumList.AddAlias( -1, Strings.ResourceStrings.ResolveString(717156), 6618 );
							holder.DatumList.AddAlias( -1, Strings.ResourceStrings.ResolveString(717170), 6672 );
							holder.DatumList.AddAlias( -1, Strings.ResourceStrings.ResolveString(717186), 6801 );
							holder.DatumList.AddAlias( -1, Strings.ResourceStrings.ResolveString(717218), 6802 );
							holder.DatumList.AddAlias( -1, Strings.ResourceStrings.ResolveString(717248), 6803 );
							holder.DatumList.AddAlias( -1, Strings.ResourceStrings.ResolveString(717278), 6805 );
							holder.DatumList.AddAlias( -1, Strings.ResourceStrings.ResolveString(717300), 6807 );
							holder.DatumList.AddAlias( -1, Strings.ResourceStrings.ResolveString(717322), 6809 );
							holder.DatumList.AddAlias( -1, Strings.ResourceStrings.ResolveString(717364), 6811 );
							holder.DatumList.AddAlias( -1, Strings.ResourceStrings.ResolveString(717416), 6814 );
							holder.DatumList.AddAlias( -1, Strings.ResourceStrings.ResolveString(717448), 6819 );
							holder.DatumList.AddAlias( -1, Strings.ResourceStrings.ResolveString(717496), 6901 );
							holder.DatumList.AddAlias( -1, Strings.ResourceStrings.ResolveString(717506), 6901 );
							holder.DatumList.AddAlias( -1, Strings.ResourceStrings.ResolveString(717574), 6902 );
							holder.DatumList.AddAlias( -1, Strings.ResourceStrings.ResolveString(717606), 6903 );
							// The last two targets, 6760 and 6173, break the mostly rising order
							// of the target codes. How aliases are found later therefore depends
							// on DatumList, not on their order here.
							holder.DatumList.AddAlias( -1, Strings.ResourceStrings.ResolveString(717632), 6760 );
							holder.DatumList.AddAlias( -1, Strings.ResourceStrings.ResolveString(717652), 6173 );
      }

		/// <summary>
		/// Entry point. It runs the three steps on the given list and returns nothing. Nothing here
		/// checks list for null, so a null list would first be touched by the first Add call. No
		/// try or catch surrounds the steps, so an exception in any call leaves the entries added
		/// before it in the list and skips every later call.
		/// </summary>
		[MethodImpl( MethodImplOptions.NoInlining )] internal static void Initialize( [In] DRAROVEL_CSDatumList list )
		{
			// The holder is a local that lives only for this call. It is the single object the
			// three steps share, and the list it wraps belongs to the caller.
			DatumHolder holder = new DatumHolder();
			// This must be set before the first step runs, because each step reaches the list only
			// through holder.DatumList.
			holder.DatumList = list;
			// Adds all 57 new rows before the two Fix calls run.
			AddMessageEntries( ref holder );
			// Runs the two Fix calls after all the Add calls and before any AddAlias call.
			ApplyMessageFixes( ref holder );
			// Runs last, so all 57 added rows and both Fix calls are already in place when the 128
			// aliases are registered.
			AddMessageAliases( ref holder );
		}
	  
    }
}
