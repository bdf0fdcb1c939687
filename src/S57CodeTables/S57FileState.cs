/*
 * Builds two fixed lookup tables that pair integer codes with text. Entries holds 181 records,
 * each with a Code, a Label and a Source, and ExtendedEntries holds 197 records, each with a Code
 * and a Label. The public constructor allocates both arrays and then fills them through
 * InitEntries and InitExtendedEntries, so both tables are complete before the constructor returns.
 * Every text in them comes from ResourceStrings.ResolveString by numeric id. Codes rise strictly
 * in each table but skip over gaps, so an entry's index equals its code minus one only in the
 * leading run. The nested ObjectClass is a class reference whose shared Instance and
 * CreateInstance produce new tables, and the remaining members hand this object or that class
 * reference straight to TObjectHelper.
 */
using System;
using Borland.Delphi;
using ResourceStrings = Strings.ResourceStrings;

namespace S57CodeTables {
	#region ==== internal classes ====

	/// <summary>
	/// Owns the two tables as public arrays, sized and filled once per instance. Creating one costs
	/// 559 ResolveString calls: 181 × 2 for Entries plus 197 for ExtendedEntries. IDisposable is
	/// met only through the Disposed flag, so the arrays stay filled and readable after Dispose.
	/// The static helpers near the end take an ObjectClass, not an instance, so they can be used
	/// without building any tables.
	/// </summary>
	internal class S57FileState : System.IDisposable {
		#region ==== internal classes ====

		/// <summary>
		/// CLSCompliant(false) tells tools that this nested type may expose members outside the
		/// Common Language Specification. ComVisible(false) keeps it out of COM type exposure even
		/// if the assembly is COM-visible. Neither attribute changes how the class behaves inside
		/// .NET code.
		/// </summary>
		[System.CLSCompliant(false), System.Runtime.InteropServices.ComVisible(false)]
		public class ObjectClass : Borland.Delphi.ComponentClassType {
			/// <summary>
			/// Shared class reference, assigned once by the static constructor below. It is
			/// therefore non-null before any code can read it through ObjectClass. A caller can
			/// build a fresh table object with Instance.CreateInstance() instead of calling new
			/// S57FileState() directly. The field is public and writable, so anything that
			/// reassigns it changes what later readers get.
			/// </summary>
			public static S57FileState.ObjectClass Instance;
			/// <summary>
			/// NoInlining appears on every method in this file. It stops the JIT from folding a
			/// body into its caller, so each of these calls keeps its own stack frame.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public ObjectClass() {
				// Called first in each constructor in this file, before any field is written.
				// Whichever constructor the runtime reaches first, this call has already run
				// before its own setup begins.
				Bootstrap.RuntimeInitializer.Initialize();
				// typeof(...).TypeHandle yields the RuntimeTypeHandle of S57FileState. The base
				// class can use it to identify the type this reference stands for without holding
				// an instance.
				FInstanceTypeHandle = typeof( S57FileState ).TypeHandle;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			static ObjectClass() {
				Bootstrap.RuntimeInitializer.Initialize();
				// Built inside the static constructor. The instance constructor it calls also sets
				// FInstanceTypeHandle, so Instance already points at S57FileState when it is
				// published.
				Instance = new S57FileState.ObjectClass();
				// RuntimeHelpers.RunClassConstructor runs a type's static constructor only if it
				// has not run yet. If S57FileState was initialized earlier, this call does nothing
				// extra; otherwise it triggers that initialization here.
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor( typeof( S57FileState ).TypeHandle );
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public virtual object CreateInstance() {
				object instance;
				// The object handed back is already complete, because the public constructor runs
				// both Init methods before returning.
				instance = new S57FileState();
				return instance;
			}
		}

		#endregion

		#region ==== public ====

		/// <summary>
		/// Table of 181 records at indices 0 to 180, each given a Code, a Label and a Source by
		/// InitEntries. Codes ascend and appear once each: 1–160, then 300–312, 400–402 and
		/// 500–504. The field is public and writable, so other code may replace the array or edit
		/// records after construction; nothing in this class rebuilds it.
		/// </summary>
		public InteropMarshalling.InteropRecord[] Entries;

		/// <summary>
		/// Table of 197 records at indices 0 to 196, filled by InitExtendedEntries with a Code and
		/// a Label only. Codes ascend and appear once each: 1–189, then 300–304 and 400–402. It
		/// shares the low run with Entries but goes further (161–189) and stops earlier in the
		/// upper groups, with no 305–312 and no 500s.
		/// </summary>
		public InteropLayouts.InteropHeader[] ExtendedEntries;
		#endregion

		#region ==== protected internal ====

		/// <summary>
		/// False after construction; Dispose sets it to true once and never back. No other method
		/// in this class checks it, so the tables and the TObjectHelper forwards behave the same on
		/// a disposed object.
		/// </summary>
		protected internal bool Disposed;

		#endregion

		#region ==== public ====

		#region -- .ctor

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public S57FileState() {
			Bootstrap.RuntimeInitializer.Initialize();

			// 181 slots because InitEntries writes up to index 180. A smaller length would make
			// InitEntries throw IndexOutOfRangeException partway through. A larger one would leave
			// trailing slots that InitEntries never sets.
			Entries = new InteropMarshalling.InteropRecord[181];
			// 197 slots because InitExtendedEntries writes up to index 196. The length and the
			// highest index written there must change together.
			ExtendedEntries = new InteropLayouts.InteropHeader[197];
			// Fills Entries completely. If a ResolveString call throws, the exception leaves the
			// constructor, and later slots and the whole of ExtendedEntries stay unfilled.
			InitEntries();
			// Runs second. It only touches ExtendedEntries, so its result does not depend on what
			// InitEntries wrote.
			InitExtendedEntries();

		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static S57FileState() {
			Bootstrap.RuntimeInitializer.Initialize();
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor( typeof( LorlaRel.NDK.Units.GisFileS57 ).TypeHandle );
		}
		#endregion -- .ctor

		#region -- .Dtor

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void Dispose() {
			if( Disposed == false ) {
				Disposed = true;
			}
		}
		#endregion -- .Dtor

		#endregion

		#region ==== internal ====

		#region -- InitEntries
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void InitEntries() {
			// Leading run: for indices 0 to 159 the code is index + 1. For example, Entries[0]
			// holds 1 and Entries[9] holds 10.
			Entries[0].Code = 1;
			// Label and Source come from two different ids per record, and each is resolved with
			// its own call. A record's two texts are therefore fetched independently and can fail
			// or change independently.
			Entries[0].Label = ResourceStrings.ResolveString( 359268 );
			// Source is filled only in this table; ExtendedEntries records receive a Label but no
			// Source.
			Entries[0].Source = ResourceStrings.ResolveString( 359326 );
			Entries[1].Code = 2;
			Entries[1].Label = ResourceStrings.ResolveString( 359342 );
			Entries[1].Source = ResourceStrings.ResolveString( 359382 );
			Entries[2].Code = 3;
			Entries[2].Label = ResourceStrings.ResolveString( 359398 );
			Entries[2].Source = ResourceStrings.ResolveString( 359426 );
			Entries[3].Code = 4;
			Entries[3].Label = ResourceStrings.ResolveString( 359442 );
			Entries[3].Source = ResourceStrings.ResolveString( 359474 );
			Entries[4].Code = 5;
			Entries[4].Label = ResourceStrings.ResolveString( 359490 );
			Entries[4].Source = ResourceStrings.ResolveString( 359526 );
			Entries[5].Code = 6;
			Entries[5].Label = ResourceStrings.ResolveString( 359542 );
			Entries[5].Source = ResourceStrings.ResolveString( 359592 );
			Entries[6].Code = 7;
			Entries[6].Label = ResourceStrings.ResolveString( 359608 );
			Entries[6].Source = ResourceStrings.ResolveString( 359642 );
			Entries[7].Code = 8;
			Entries[7].Label = ResourceStrings.ResolveString( 359658 );
			Entries[7].Source = ResourceStrings.ResolveString( 359698 );
			Entries[8].Code = 9;
			Entries[8].Label = ResourceStrings.ResolveString( 359714 );
			Entries[8].Source = ResourceStrings.ResolveString( 359780 );
			Entries[9].Code = 10;
			Entries[9].Label = ResourceStrings.ResolveString( 359796 );
			Entries[9].Source = ResourceStrings.ResolveString( 359810 );
			Entries[10].Code = 11;
			Entries[10].Label = ResourceStrings.ResolveString( 359826 );
			Entries[10].Source = ResourceStrings.ResolveString( 359842 );
			Entries[11].Code = 12;
			Entries[11].Label = ResourceStrings.ResolveString( 359858 );
			Entries[11].Source = ResourceStrings.ResolveString( 359894 );
			Entries[12].Code = 13;
			Entries[12].Label = ResourceStrings.ResolveString( 359910 );
			Entries[12].Source = ResourceStrings.ResolveString( 359940 );
			Entries[13].Code = 14;
			Entries[13].Label = ResourceStrings.ResolveString( 359956 );
			Entries[13].Source = ResourceStrings.ResolveString( 359988 );
			Entries[14].Code = 15;
			Entries[14].Label = ResourceStrings.ResolveString( 360004 );
			Entries[14].Source = ResourceStrings.ResolveString( 360044 );
			Entries[15].Code = 16;
			Entries[15].Label = ResourceStrings.ResolveString( 360060 );
			Entries[15].Source = ResourceStrings.ResolveString( 360106 );
			Entries[16].Code = 17;
			Entries[16].Label = ResourceStrings.ResolveString( 360122 );
			Entries[16].Source = ResourceStrings.ResolveString( 360152 );
			Entries[17].Code = 18;
			Entries[17].Label = ResourceStrings.ResolveString( 360168 );
			Entries[17].Source = ResourceStrings.ResolveString( 360204 );
			Entries[18].Code = 19;
			Entries[18].Label = ResourceStrings.ResolveString( 360220 );
			Entries[18].Source = ResourceStrings.ResolveString( 360282 );
			Entries[19].Code = 20;
			Entries[19].Label = ResourceStrings.ResolveString( 360298 );
			Entries[19].Source = ResourceStrings.ResolveString( 360322 );
			Entries[20].Code = 21;
			Entries[20].Label = ResourceStrings.ResolveString( 360338 );
			Entries[20].Source = ResourceStrings.ResolveString( 360372 );
			Entries[21].Code = 22;
			Entries[21].Label = ResourceStrings.ResolveString( 360388 );
			Entries[21].Source = ResourceStrings.ResolveString( 360424 );
			Entries[22].Code = 23;
			Entries[22].Label = ResourceStrings.ResolveString( 360440 );
			Entries[22].Source = ResourceStrings.ResolveString( 360454 );
			Entries[23].Code = 24;
			Entries[23].Label = ResourceStrings.ResolveString( 360470 );
			Entries[23].Source = ResourceStrings.ResolveString( 360494 );
			Entries[24].Code = 25;
			Entries[24].Label = ResourceStrings.ResolveString( 360510 );
			Entries[24].Source = ResourceStrings.ResolveString( 360562 );
			Entries[25].Code = 26;
			Entries[25].Label = ResourceStrings.ResolveString( 360578 );
			Entries[25].Source = ResourceStrings.ResolveString( 360598 );
			Entries[26].Code = 27;
			Entries[26].Label = ResourceStrings.ResolveString( 360614 );
			Entries[26].Source = ResourceStrings.ResolveString( 360642 );
			Entries[27].Code = 28;
			Entries[27].Label = ResourceStrings.ResolveString( 360658 );
			Entries[27].Source = ResourceStrings.ResolveString( 360682 );
			Entries[28].Code = 29;
			Entries[28].Label = ResourceStrings.ResolveString( 360698 );
			Entries[28].Source = ResourceStrings.ResolveString( 360738 );
			Entries[29].Code = 30;
			Entries[29].Label = ResourceStrings.ResolveString( 360754 );
			Entries[29].Source = ResourceStrings.ResolveString( 360776 );
			Entries[30].Code = 31;
			Entries[30].Label = ResourceStrings.ResolveString( 360792 );
			Entries[30].Source = ResourceStrings.ResolveString( 360826 );
			Entries[31].Code = 32;
			Entries[31].Label = ResourceStrings.ResolveString( 360842 );
			Entries[31].Source = ResourceStrings.ResolveString( 360890 );
			Entries[32].Code = 33;
			Entries[32].Label = ResourceStrings.ResolveString( 360906 );
			Entries[32].Source = ResourceStrings.ResolveString( 360936 );
			Entries[33].Code = 34;
			Entries[33].Label = ResourceStrings.ResolveString( 360952 );
			Entries[33].Source = ResourceStrings.ResolveString( 360972 );
			Entries[34].Code = 35;
			Entries[34].Label = ResourceStrings.ResolveString( 360988 );
			Entries[34].Source = ResourceStrings.ResolveString( 361002 );
			Entries[35].Code = 36;
			Entries[35].Label = ResourceStrings.ResolveString( 361018 );
			Entries[35].Source = ResourceStrings.ResolveString( 361080 );
			Entries[36].Code = 37;
			Entries[36].Label = ResourceStrings.ResolveString( 361096 );
			Entries[36].Source = ResourceStrings.ResolveString( 361122 );
			Entries[37].Code = 38;
			Entries[37].Label = ResourceStrings.ResolveString( 361138 );
			Entries[37].Source = ResourceStrings.ResolveString( 361148 );
			Entries[38].Code = 39;
			Entries[38].Label = ResourceStrings.ResolveString( 361164 );
			Entries[38].Source = ResourceStrings.ResolveString( 361182 );
			Entries[39].Code = 40;
			Entries[39].Label = ResourceStrings.ResolveString( 361198 );
			Entries[39].Source = ResourceStrings.ResolveString( 361256 );
			Entries[40].Code = 41;
			Entries[40].Label = ResourceStrings.ResolveString( 361272 );
			Entries[40].Source = ResourceStrings.ResolveString( 361318 );
			Entries[41].Code = 42;
			Entries[41].Label = ResourceStrings.ResolveString( 361334 );
			Entries[41].Source = ResourceStrings.ResolveString( 361358 );
			Entries[42].Code = 43;
			Entries[42].Label = ResourceStrings.ResolveString( 361374 );
			Entries[42].Source = ResourceStrings.ResolveString( 361404 );
			Entries[43].Code = 44;
			Entries[43].Label = ResourceStrings.ResolveString( 361420 );
			Entries[43].Source = ResourceStrings.ResolveString( 361450 );
			Entries[44].Code = 45;
			Entries[44].Label = ResourceStrings.ResolveString( 361466 );
			Entries[44].Source = ResourceStrings.ResolveString( 361488 );
			Entries[45].Code = 46;
			Entries[45].Label = ResourceStrings.ResolveString( 361504 );
			Entries[45].Source = ResourceStrings.ResolveString( 361532 );
			Entries[46].Code = 47;
			Entries[46].Label = ResourceStrings.ResolveString( 361548 );
			Entries[46].Source = ResourceStrings.ResolveString( 361568 );
			Entries[47].Code = 48;
			Entries[47].Label = ResourceStrings.ResolveString( 361584 );
			Entries[47].Source = ResourceStrings.ResolveString( 361616 );
			Entries[48].Code = 49;
			Entries[48].Label = ResourceStrings.ResolveString( 361632 );
			Entries[48].Source = ResourceStrings.ResolveString( 361644 );
			Entries[49].Code = 50;
			Entries[49].Label = ResourceStrings.ResolveString( 361660 );
			Entries[49].Source = ResourceStrings.ResolveString( 361710 );
			Entries[50].Code = 51;
			Entries[50].Label = ResourceStrings.ResolveString( 361726 );
			Entries[50].Source = ResourceStrings.ResolveString( 361744 );
			Entries[51].Code = 52;
			Entries[51].Label = ResourceStrings.ResolveString( 361760 );
			Entries[51].Source = ResourceStrings.ResolveString( 361784 );
			Entries[52].Code = 53;
			Entries[52].Label = ResourceStrings.ResolveString( 361800 );
			Entries[52].Source = ResourceStrings.ResolveString( 361826 );
			Entries[53].Code = 54;
			Entries[53].Label = ResourceStrings.ResolveString( 361842 );
			Entries[53].Source = ResourceStrings.ResolveString( 361870 );
			Entries[54].Code = 55;
			Entries[54].Label = ResourceStrings.ResolveString( 361886 );
			Entries[54].Source = ResourceStrings.ResolveString( 361922 );
			Entries[55].Code = 56;
			Entries[55].Label = ResourceStrings.ResolveString( 361938 );
			Entries[55].Source = ResourceStrings.ResolveString( 361970 );
			Entries[56].Code = 57;
			Entries[56].Label = ResourceStrings.ResolveString( 361986 );
			Entries[56].Source = ResourceStrings.ResolveString( 362016 );
			Entries[57].Code = 58;
			Entries[57].Label = ResourceStrings.ResolveString( 362032 );
			Entries[57].Source = ResourceStrings.ResolveString( 362056 );
			Entries[58].Code = 59;
			Entries[58].Label = ResourceStrings.ResolveString( 362072 );
			Entries[58].Source = ResourceStrings.ResolveString( 362114 );
			Entries[59].Code = 60;
			Entries[59].Label = ResourceStrings.ResolveString( 362130 );
			Entries[59].Source = ResourceStrings.ResolveString( 362162 );
			Entries[60].Code = 61;
			Entries[60].Label = ResourceStrings.ResolveString( 362178 );
			Entries[60].Source = ResourceStrings.ResolveString( 362190 );
			Entries[61].Code = 62;
			Entries[61].Label = ResourceStrings.ResolveString( 362206 );
			Entries[61].Source = ResourceStrings.ResolveString( 362226 );
			Entries[62].Code = 63;
			Entries[62].Label = ResourceStrings.ResolveString( 362242 );
			Entries[62].Source = ResourceStrings.ResolveString( 362304 );
			Entries[63].Code = 64;
			Entries[63].Label = ResourceStrings.ResolveString( 362320 );
			Entries[63].Source = ResourceStrings.ResolveString( 362356 );
			Entries[64].Code = 65;
			Entries[64].Label = ResourceStrings.ResolveString( 362372 );
			Entries[64].Source = ResourceStrings.ResolveString( 362384 );
			Entries[65].Code = 66;
			Entries[65].Label = ResourceStrings.ResolveString( 362400 );
			Entries[65].Source = ResourceStrings.ResolveString( 362420 );
			Entries[66].Code = 67;
			Entries[66].Label = ResourceStrings.ResolveString( 362436 );
			Entries[66].Source = ResourceStrings.ResolveString( 362474 );
			Entries[67].Code = 68;
			Entries[67].Label = ResourceStrings.ResolveString( 362490 );
			Entries[67].Source = ResourceStrings.ResolveString( 362534 );
			Entries[68].Code = 69;
			Entries[68].Label = ResourceStrings.ResolveString( 362550 );
			Entries[68].Source = ResourceStrings.ResolveString( 362562 );
			Entries[69].Code = 70;
			Entries[69].Label = ResourceStrings.ResolveString( 362578 );
			Entries[69].Source = ResourceStrings.ResolveString( 362602 );
			Entries[70].Code = 71;
			Entries[70].Label = ResourceStrings.ResolveString( 362618 );
			Entries[70].Source = ResourceStrings.ResolveString( 362640 );
			Entries[71].Code = 72;
			Entries[71].Label = ResourceStrings.ResolveString( 362656 );
			Entries[71].Source = ResourceStrings.ResolveString( 362688 );
			Entries[72].Code = 73;
			Entries[72].Label = ResourceStrings.ResolveString( 362704 );
			Entries[72].Source = ResourceStrings.ResolveString( 362730 );
			Entries[73].Code = 74;
			Entries[73].Label = ResourceStrings.ResolveString( 362746 );
			Entries[73].Source = ResourceStrings.ResolveString( 362766 );
			Entries[74].Code = 75;
			Entries[74].Label = ResourceStrings.ResolveString( 362782 );
			Entries[74].Source = ResourceStrings.ResolveString( 362796 );
			Entries[75].Code = 76;
			Entries[75].Label = ResourceStrings.ResolveString( 362812 );
			Entries[75].Source = ResourceStrings.ResolveString( 362838 );
			Entries[76].Code = 77;
			Entries[76].Label = ResourceStrings.ResolveString( 362854 );
			Entries[76].Source = ResourceStrings.ResolveString( 362882 );
			Entries[77].Code = 78;
			Entries[77].Label = ResourceStrings.ResolveString( 362898 );
			Entries[77].Source = ResourceStrings.ResolveString( 362946 );
			Entries[78].Code = 79;
			Entries[78].Label = ResourceStrings.ResolveString( 362962 );
			Entries[78].Source = ResourceStrings.ResolveString( 362986 );
			Entries[79].Code = 80;
			Entries[79].Label = ResourceStrings.ResolveString( 363002 );
			Entries[79].Source = ResourceStrings.ResolveString( 363022 );
			Entries[80].Code = 81;
			Entries[80].Label = ResourceStrings.ResolveString( 363038 );
			Entries[80].Source = ResourceStrings.ResolveString( 363078 );
			Entries[81].Code = 82;
			Entries[81].Label = ResourceStrings.ResolveString( 363094 );
			Entries[81].Source = ResourceStrings.ResolveString( 363136 );
			Entries[82].Code = 83;
			Entries[82].Label = ResourceStrings.ResolveString( 363152 );
			Entries[82].Source = ResourceStrings.ResolveString( 363200 );
			Entries[83].Code = 84;
			Entries[83].Label = ResourceStrings.ResolveString( 363216 );
			Entries[83].Source = ResourceStrings.ResolveString( 363268 );
			Entries[84].Code = 85;
			Entries[84].Label = ResourceStrings.ResolveString( 363284 );
			Entries[84].Source = ResourceStrings.ResolveString( 363318 );
			Entries[85].Code = 86;
			Entries[85].Label = ResourceStrings.ResolveString( 363334 );
			Entries[85].Source = ResourceStrings.ResolveString( 363360 );
			Entries[86].Code = 87;
			Entries[86].Label = ResourceStrings.ResolveString( 363376 );
			Entries[86].Source = ResourceStrings.ResolveString( 363414 );
			Entries[87].Code = 88;
			Entries[87].Label = ResourceStrings.ResolveString( 363430 );
			Entries[87].Source = ResourceStrings.ResolveString( 363482 );
			Entries[88].Code = 89;
			Entries[88].Label = ResourceStrings.ResolveString( 363498 );
			Entries[88].Source = ResourceStrings.ResolveString( 363524 );
			Entries[89].Code = 90;
			Entries[89].Label = ResourceStrings.ResolveString( 363540 );
			Entries[89].Source = ResourceStrings.ResolveString( 363552 );
			Entries[90].Code = 91;
			Entries[90].Label = ResourceStrings.ResolveString( 363568 );
			Entries[90].Source = ResourceStrings.ResolveString( 363612 );
			Entries[91].Code = 92;
			Entries[91].Label = ResourceStrings.ResolveString( 363628 );
			Entries[91].Source = ResourceStrings.ResolveString( 363658 );
			Entries[92].Code = 93;
			Entries[92].Label = ResourceStrings.ResolveString( 363674 );
			Entries[92].Source = ResourceStrings.ResolveString( 363714 );
			Entries[93].Code = 94;
			Entries[93].Label = ResourceStrings.ResolveString( 363730 );
			Entries[93].Source = ResourceStrings.ResolveString( 363788 );
			Entries[94].Code = 95;
			Entries[94].Label = ResourceStrings.ResolveString( 363804 );
			Entries[94].Source = ResourceStrings.ResolveString( 363822 );
			Entries[95].Code = 96;
			Entries[95].Label = ResourceStrings.ResolveString( 363838 );
			Entries[95].Source = ResourceStrings.ResolveString( 363878 );
			Entries[96].Code = 97;
			Entries[96].Label = ResourceStrings.ResolveString( 363894 );
			Entries[96].Source = ResourceStrings.ResolveString( 363948 );
			Entries[97].Code = 98;
			Entries[97].Label = ResourceStrings.ResolveString( 363964 );
			Entries[97].Source = ResourceStrings.ResolveString( 364008 );
			Entries[98].Code = 99;
			Entries[98].Label = ResourceStrings.ResolveString( 364024 );
			Entries[98].Source = ResourceStrings.ResolveString( 364048 );
			// Midway through the leading run the rule still holds: index 99 holds code 100.
			Entries[99].Code = 100;
			Entries[99].Label = ResourceStrings.ResolveString( 364064 );
			Entries[99].Source = ResourceStrings.ResolveString( 364090 );
			Entries[100].Code = 101;
			Entries[100].Label = ResourceStrings.ResolveString( 364106 );
			Entries[100].Source = ResourceStrings.ResolveString( 364140 );
			Entries[101].Code = 102;
			Entries[101].Label = ResourceStrings.ResolveString( 364156 );
			Entries[101].Source = ResourceStrings.ResolveString( 364186 );
			Entries[102].Code = 103;
			Entries[102].Label = ResourceStrings.ResolveString( 364202 );
			Entries[102].Source = ResourceStrings.ResolveString( 364254 );
			Entries[103].Code = 104;
			Entries[103].Label = ResourceStrings.ResolveString( 364270 );
			Entries[103].Source = ResourceStrings.ResolveString( 364318 );
			Entries[104].Code = 105;
			Entries[104].Label = ResourceStrings.ResolveString( 364334 );
			Entries[104].Source = ResourceStrings.ResolveString( 364364 );
			Entries[105].Code = 106;
			Entries[105].Label = ResourceStrings.ResolveString( 364380 );
			Entries[105].Source = ResourceStrings.ResolveString( 364398 );
			Entries[106].Code = 107;
			Entries[106].Label = ResourceStrings.ResolveString( 364414 );
			Entries[106].Source = ResourceStrings.ResolveString( 364430 );
			Entries[107].Code = 108;
			Entries[107].Label = ResourceStrings.ResolveString( 364446 );
			Entries[107].Source = ResourceStrings.ResolveString( 364506 );
			Entries[108].Code = 109;
			Entries[108].Label = ResourceStrings.ResolveString( 364522 );
			Entries[108].Source = ResourceStrings.ResolveString( 364560 );
			Entries[109].Code = 110;
			Entries[109].Label = ResourceStrings.ResolveString( 364576 );
			Entries[109].Source = ResourceStrings.ResolveString( 364638 );
			Entries[110].Code = 111;
			Entries[110].Label = ResourceStrings.ResolveString( 364654 );
			Entries[110].Source = ResourceStrings.ResolveString( 364686 );
			Entries[111].Code = 112;
			Entries[111].Label = ResourceStrings.ResolveString( 364702 );
			Entries[111].Source = ResourceStrings.ResolveString( 364736 );
			Entries[112].Code = 113;
			Entries[112].Label = ResourceStrings.ResolveString( 364752 );
			Entries[112].Source = ResourceStrings.ResolveString( 364786 );
			Entries[113].Code = 114;
			Entries[113].Label = ResourceStrings.ResolveString( 364802 );
			Entries[113].Source = ResourceStrings.ResolveString( 364816 );
			Entries[114].Code = 115;
			Entries[114].Label = ResourceStrings.ResolveString( 364832 );
			Entries[114].Source = ResourceStrings.ResolveString( 364856 );
			Entries[115].Code = 116;
			Entries[115].Label = ResourceStrings.ResolveString( 364872 );
			Entries[115].Source = ResourceStrings.ResolveString( 364884 );
			Entries[116].Code = 117;
			Entries[116].Label = ResourceStrings.ResolveString( 364900 );
			Entries[116].Source = ResourceStrings.ResolveString( 364916 );
			Entries[117].Code = 118;
			Entries[117].Label = ResourceStrings.ResolveString( 364932 );
			Entries[117].Source = ResourceStrings.ResolveString( 364956 );
			Entries[118].Code = 119;
			Entries[118].Label = ResourceStrings.ResolveString( 364972 );
			Entries[118].Source = ResourceStrings.ResolveString( 365030 );
			Entries[119].Code = 120;
			Entries[119].Label = ResourceStrings.ResolveString( 365046 );
			Entries[119].Source = ResourceStrings.ResolveString( 365094 );
			Entries[120].Code = 121;
			Entries[120].Label = ResourceStrings.ResolveString( 365110 );
			Entries[120].Source = ResourceStrings.ResolveString( 365136 );
			Entries[121].Code = 122;
			Entries[121].Label = ResourceStrings.ResolveString( 365152 );
			Entries[121].Source = ResourceStrings.ResolveString( 365200 );
			Entries[122].Code = 123;
			Entries[122].Label = ResourceStrings.ResolveString( 365216 );
			Entries[122].Source = ResourceStrings.ResolveString( 365266 );
			Entries[123].Code = 124;
			Entries[123].Label = ResourceStrings.ResolveString( 365282 );
			Entries[123].Source = ResourceStrings.ResolveString( 365332 );
			Entries[124].Code = 125;
			Entries[124].Label = ResourceStrings.ResolveString( 365348 );
			Entries[124].Source = ResourceStrings.ResolveString( 365374 );
			Entries[125].Code = 126;
			Entries[125].Label = ResourceStrings.ResolveString( 365390 );
			Entries[125].Source = ResourceStrings.ResolveString( 365420 );
			Entries[126].Code = 127;
			Entries[126].Label = ResourceStrings.ResolveString( 365436 );
			Entries[126].Source = ResourceStrings.ResolveString( 365468 );
			Entries[127].Code = 128;
			Entries[127].Label = ResourceStrings.ResolveString( 365484 );
			Entries[127].Source = ResourceStrings.ResolveString( 365528 );
			Entries[128].Code = 129;
			Entries[128].Label = ResourceStrings.ResolveString( 365544 );
			Entries[128].Source = ResourceStrings.ResolveString( 365564 );
			Entries[129].Code = 130;
			Entries[129].Label = ResourceStrings.ResolveString( 365580 );
			Entries[129].Source = ResourceStrings.ResolveString( 365596 );
			Entries[130].Code = 131;
			Entries[130].Label = ResourceStrings.ResolveString( 365612 );
			Entries[130].Source = ResourceStrings.ResolveString( 365628 );
			Entries[131].Code = 132;
			Entries[131].Label = ResourceStrings.ResolveString( 365644 );
			Entries[131].Source = ResourceStrings.ResolveString( 365714 );
			Entries[132].Code = 133;
			Entries[132].Label = ResourceStrings.ResolveString( 365730 );
			Entries[132].Source = ResourceStrings.ResolveString( 365778 );
			Entries[133].Code = 134;
			Entries[133].Label = ResourceStrings.ResolveString( 365794 );
			Entries[133].Source = ResourceStrings.ResolveString( 365818 );
			Entries[134].Code = 135;
			Entries[134].Label = ResourceStrings.ResolveString( 365834 );
			Entries[134].Source = ResourceStrings.ResolveString( 365878 );
			Entries[135].Code = 136;
			Entries[135].Label = ResourceStrings.ResolveString( 365894 );
			Entries[135].Source = ResourceStrings.ResolveString( 365966 );
			Entries[136].Code = 137;
			Entries[136].Label = ResourceStrings.ResolveString( 365982 );
			Entries[136].Source = ResourceStrings.ResolveString( 366062 );
			Entries[137].Code = 138;
			Entries[137].Label = ResourceStrings.ResolveString( 366078 );
			Entries[137].Source = ResourceStrings.ResolveString( 366128 );
			Entries[138].Code = 139;
			Entries[138].Label = ResourceStrings.ResolveString( 366144 );
			Entries[138].Source = ResourceStrings.ResolveString( 366200 );
			Entries[139].Code = 140;
			Entries[139].Label = ResourceStrings.ResolveString( 366216 );
			Entries[139].Source = ResourceStrings.ResolveString( 366272 );
			Entries[140].Code = 141;
			Entries[140].Label = ResourceStrings.ResolveString( 366288 );
			Entries[140].Source = ResourceStrings.ResolveString( 366352 );
			Entries[141].Code = 142;
			Entries[141].Label = ResourceStrings.ResolveString( 366368 );
			Entries[141].Source = ResourceStrings.ResolveString( 366424 );
			Entries[142].Code = 143;
			Entries[142].Label = ResourceStrings.ResolveString( 366440 );
			Entries[142].Source = ResourceStrings.ResolveString( 366458 );
			Entries[143].Code = 144;
			Entries[143].Label = ResourceStrings.ResolveString( 366474 );
			Entries[143].Source = ResourceStrings.ResolveString( 366494 );
			Entries[144].Code = 145;
			Entries[144].Label = ResourceStrings.ResolveString( 366510 );
			Entries[144].Source = ResourceStrings.ResolveString( 366560 );
			Entries[145].Code = 146;
			Entries[145].Label = ResourceStrings.ResolveString( 366576 );
			Entries[145].Source = ResourceStrings.ResolveString( 366650 );
			Entries[146].Code = 147;
			Entries[146].Label = ResourceStrings.ResolveString( 366666 );
			Entries[146].Source = ResourceStrings.ResolveString( 366738 );
			Entries[147].Code = 148;
			Entries[147].Label = ResourceStrings.ResolveString( 366754 );
			Entries[147].Source = ResourceStrings.ResolveString( 366830 );
			Entries[148].Code = 149;
			Entries[148].Label = ResourceStrings.ResolveString( 366846 );
			Entries[148].Source = ResourceStrings.ResolveString( 366924 );
			Entries[149].Code = 150;
			Entries[149].Label = ResourceStrings.ResolveString( 366940 );
			Entries[149].Source = ResourceStrings.ResolveString( 366990 );
			Entries[150].Code = 151;
			Entries[150].Label = ResourceStrings.ResolveString( 367006 );
			Entries[150].Source = ResourceStrings.ResolveString( 367022 );
			Entries[151].Code = 152;
			Entries[151].Label = ResourceStrings.ResolveString( 367038 );
			Entries[151].Source = ResourceStrings.ResolveString( 367080 );
			Entries[152].Code = 153;
			Entries[152].Label = ResourceStrings.ResolveString( 367096 );
			Entries[152].Source = ResourceStrings.ResolveString( 367156 );
			Entries[153].Code = 154;
			Entries[153].Label = ResourceStrings.ResolveString( 367172 );
			Entries[153].Source = ResourceStrings.ResolveString( 367206 );
			Entries[154].Code = 155;
			Entries[154].Label = ResourceStrings.ResolveString( 367222 );
			Entries[154].Source = ResourceStrings.ResolveString( 367246 );
			Entries[155].Code = 156;
			Entries[155].Label = ResourceStrings.ResolveString( 367262 );
			Entries[155].Source = ResourceStrings.ResolveString( 367298 );
			Entries[156].Code = 157;
			Entries[156].Label = ResourceStrings.ResolveString( 367314 );
			Entries[156].Source = ResourceStrings.ResolveString( 367336 );
			Entries[157].Code = 158;
			Entries[157].Label = ResourceStrings.ResolveString( 367352 );
			Entries[157].Source = ResourceStrings.ResolveString( 367374 );
			Entries[158].Code = 159;
			Entries[158].Label = ResourceStrings.ResolveString( 367390 );
			Entries[158].Source = ResourceStrings.ResolveString( 367404 );
			// Last record where index + 1 gives the code: index 159 holds 160. Code 160 is the
			// final member of the leading run in this table.
			Entries[159].Code = 160;
			Entries[159].Label = ResourceStrings.ResolveString( 367420 );
			Entries[159].Source = ResourceStrings.ResolveString( 367472 );
			// First jump: codes 161 to 299 are absent, and index 160 holds 300. For the 300 group
			// the index is code − 140. For example, code 312 sits at 312 − 140 = 172.
			Entries[160].Code = 300;
			Entries[160].Label = ResourceStrings.ResolveString( 367488 );
			Entries[160].Source = ResourceStrings.ResolveString( 367524 );
			Entries[161].Code = 301;
			Entries[161].Label = ResourceStrings.ResolveString( 367540 );
			Entries[161].Source = ResourceStrings.ResolveString( 367594 );
			Entries[162].Code = 302;
			Entries[162].Label = ResourceStrings.ResolveString( 367610 );
			Entries[162].Source = ResourceStrings.ResolveString( 367630 );
			Entries[163].Code = 303;
			Entries[163].Label = ResourceStrings.ResolveString( 367646 );
			Entries[163].Source = ResourceStrings.ResolveString( 367698 );
			Entries[164].Code = 304;
			Entries[164].Label = ResourceStrings.ResolveString( 367714 );
			Entries[164].Source = ResourceStrings.ResolveString( 367784 );
			Entries[165].Code = 305;
			Entries[165].Label = ResourceStrings.ResolveString( 367800 );
			Entries[165].Source = ResourceStrings.ResolveString( 367868 );
			Entries[166].Code = 306;
			Entries[166].Label = ResourceStrings.ResolveString( 367884 );
			Entries[166].Source = ResourceStrings.ResolveString( 367944 );
			Entries[167].Code = 307;
			Entries[167].Label = ResourceStrings.ResolveString( 367960 );
			Entries[167].Source = ResourceStrings.ResolveString( 368008 );
			Entries[168].Code = 308;
			Entries[168].Label = ResourceStrings.ResolveString( 368024 );
			Entries[168].Source = ResourceStrings.ResolveString( 368058 );
			Entries[169].Code = 309;
			Entries[169].Label = ResourceStrings.ResolveString( 368074 );
			Entries[169].Source = ResourceStrings.ResolveString( 368106 );
			Entries[170].Code = 310;
			Entries[170].Label = ResourceStrings.ResolveString( 368122 );
			Entries[170].Source = ResourceStrings.ResolveString( 368162 );
			Entries[171].Code = 311;
			Entries[171].Label = ResourceStrings.ResolveString( 368178 );
			Entries[171].Source = ResourceStrings.ResolveString( 368238 );
			Entries[172].Code = 312;
			Entries[172].Label = ResourceStrings.ResolveString( 368254 );
			Entries[172].Source = ResourceStrings.ResolveString( 368302 );
			// Second jump: codes 313 to 399 are absent, and index 173 holds 400. For the 400 group
			// the index is code − 227, so 402 sits at 175.
			Entries[173].Code = 400;
			Entries[173].Label = ResourceStrings.ResolveString( 368318 );
			Entries[173].Source = ResourceStrings.ResolveString( 368344 );
			Entries[174].Code = 401;
			Entries[174].Label = ResourceStrings.ResolveString( 368360 );
			Entries[174].Source = ResourceStrings.ResolveString( 368386 );
			Entries[175].Code = 402;
			Entries[175].Label = ResourceStrings.ResolveString( 368402 );
			Entries[175].Source = ResourceStrings.ResolveString( 368454 );
			// Third jump: codes 403 to 499 are absent, and index 176 holds 500. For the 500 group
			// the index is code − 324, so 504 sits at 180.
			Entries[176].Code = 500;
			Entries[176].Label = ResourceStrings.ResolveString( 368470 );
			Entries[176].Source = ResourceStrings.ResolveString( 368508 );
			Entries[177].Code = 501;
			Entries[177].Label = ResourceStrings.ResolveString( 368524 );
			Entries[177].Source = ResourceStrings.ResolveString( 368562 );
			Entries[178].Code = 502;
			Entries[178].Label = ResourceStrings.ResolveString( 368578 );
			Entries[178].Source = ResourceStrings.ResolveString( 368620 );
			Entries[179].Code = 503;
			Entries[179].Label = ResourceStrings.ResolveString( 368636 );
			Entries[179].Source = ResourceStrings.ResolveString( 368654 );
			// Final record, at index 180, the last slot of the 181-element array. A further record
			// needs the length in the constructor raised to match.
			Entries[180].Code = 504;
			Entries[180].Label = ResourceStrings.ResolveString( 368670 );
			Entries[180].Source = ResourceStrings.ResolveString( 368682 );
		}
		#endregion -- InitEntries

		#region -- InitExtendedEntries
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void InitExtendedEntries() {
			// Leading run: index + 1 gives the code for indices 0 to 188. That run is 29 records
			// longer than the one in Entries.
			ExtendedEntries[0].Code = 1;
			ExtendedEntries[0].Label = ResourceStrings.ResolveString( 368698 );
			ExtendedEntries[1].Code = 2;
			ExtendedEntries[1].Label = ResourceStrings.ResolveString( 368714 );
			ExtendedEntries[2].Code = 3;
			ExtendedEntries[2].Label = ResourceStrings.ResolveString( 368730 );
			ExtendedEntries[3].Code = 4;
			ExtendedEntries[3].Label = ResourceStrings.ResolveString( 368746 );
			ExtendedEntries[4].Code = 5;
			ExtendedEntries[4].Label = ResourceStrings.ResolveString( 368762 );
			ExtendedEntries[5].Code = 6;
			ExtendedEntries[5].Label = ResourceStrings.ResolveString( 368778 );
			ExtendedEntries[6].Code = 7;
			ExtendedEntries[6].Label = ResourceStrings.ResolveString( 368794 );
			ExtendedEntries[7].Code = 8;
			ExtendedEntries[7].Label = ResourceStrings.ResolveString( 368810 );
			ExtendedEntries[8].Code = 9;
			ExtendedEntries[8].Label = ResourceStrings.ResolveString( 368826 );
			ExtendedEntries[9].Code = 10;
			ExtendedEntries[9].Label = ResourceStrings.ResolveString( 368842 );
			ExtendedEntries[10].Code = 11;
			ExtendedEntries[10].Label = ResourceStrings.ResolveString( 368858 );
			ExtendedEntries[11].Code = 12;
			ExtendedEntries[11].Label = ResourceStrings.ResolveString( 368874 );
			ExtendedEntries[12].Code = 13;
			ExtendedEntries[12].Label = ResourceStrings.ResolveString( 368890 );
			ExtendedEntries[13].Code = 14;
			ExtendedEntries[13].Label = ResourceStrings.ResolveString( 368906 );
			ExtendedEntries[14].Code = 15;
			ExtendedEntries[14].Label = ResourceStrings.ResolveString( 368922 );
			ExtendedEntries[15].Code = 16;
			ExtendedEntries[15].Label = ResourceStrings.ResolveString( 368938 );
			ExtendedEntries[16].Code = 17;
			ExtendedEntries[16].Label = ResourceStrings.ResolveString( 368954 );
			ExtendedEntries[17].Code = 18;
			ExtendedEntries[17].Label = ResourceStrings.ResolveString( 368970 );
			ExtendedEntries[18].Code = 19;
			ExtendedEntries[18].Label = ResourceStrings.ResolveString( 368986 );
			ExtendedEntries[19].Code = 20;
			ExtendedEntries[19].Label = ResourceStrings.ResolveString( 369002 );
			ExtendedEntries[20].Code = 21;
			ExtendedEntries[20].Label = ResourceStrings.ResolveString( 369018 );
			ExtendedEntries[21].Code = 22;
			ExtendedEntries[21].Label = ResourceStrings.ResolveString( 369034 );
			ExtendedEntries[22].Code = 23;
			ExtendedEntries[22].Label = ResourceStrings.ResolveString( 369050 );
			ExtendedEntries[23].Code = 24;
			ExtendedEntries[23].Label = ResourceStrings.ResolveString( 369066 );
			ExtendedEntries[24].Code = 25;
			ExtendedEntries[24].Label = ResourceStrings.ResolveString( 369082 );
			ExtendedEntries[25].Code = 26;
			ExtendedEntries[25].Label = ResourceStrings.ResolveString( 369098 );
			ExtendedEntries[26].Code = 27;
			ExtendedEntries[26].Label = ResourceStrings.ResolveString( 369114 );
			ExtendedEntries[27].Code = 28;
			ExtendedEntries[27].Label = ResourceStrings.ResolveString( 369130 );
			ExtendedEntries[28].Code = 29;
			ExtendedEntries[28].Label = ResourceStrings.ResolveString( 369146 );
			ExtendedEntries[29].Code = 30;
			ExtendedEntries[29].Label = ResourceStrings.ResolveString( 369162 );
			ExtendedEntries[30].Code = 31;
			ExtendedEntries[30].Label = ResourceStrings.ResolveString( 369178 );
			ExtendedEntries[31].Code = 32;
			ExtendedEntries[31].Label = ResourceStrings.ResolveString( 369194 );
			ExtendedEntries[32].Code = 33;
			ExtendedEntries[32].Label = ResourceStrings.ResolveString( 369210 );
			ExtendedEntries[33].Code = 34;
			ExtendedEntries[33].Label = ResourceStrings.ResolveString( 369226 );
			ExtendedEntries[34].Code = 35;
			ExtendedEntries[34].Label = ResourceStrings.ResolveString( 369242 );
			ExtendedEntries[35].Code = 36;
			ExtendedEntries[35].Label = ResourceStrings.ResolveString( 369258 );
			ExtendedEntries[36].Code = 37;
			ExtendedEntries[36].Label = ResourceStrings.ResolveString( 369274 );
			ExtendedEntries[37].Code = 38;
			ExtendedEntries[37].Label = ResourceStrings.ResolveString( 369290 );
			ExtendedEntries[38].Code = 39;
			ExtendedEntries[38].Label = ResourceStrings.ResolveString( 369306 );
			ExtendedEntries[39].Code = 40;
			ExtendedEntries[39].Label = ResourceStrings.ResolveString( 369322 );
			ExtendedEntries[40].Code = 41;
			ExtendedEntries[40].Label = ResourceStrings.ResolveString( 369338 );
			ExtendedEntries[41].Code = 42;
			ExtendedEntries[41].Label = ResourceStrings.ResolveString( 369354 );
			ExtendedEntries[42].Code = 43;
			ExtendedEntries[42].Label = ResourceStrings.ResolveString( 369370 );
			ExtendedEntries[43].Code = 44;
			ExtendedEntries[43].Label = ResourceStrings.ResolveString( 369386 );
			ExtendedEntries[44].Code = 45;
			ExtendedEntries[44].Label = ResourceStrings.ResolveString( 369402 );
			ExtendedEntries[45].Code = 46;
			ExtendedEntries[45].Label = ResourceStrings.ResolveString( 369418 );
			ExtendedEntries[46].Code = 47;
			ExtendedEntries[46].Label = ResourceStrings.ResolveString( 369434 );
			ExtendedEntries[47].Code = 48;
			ExtendedEntries[47].Label = ResourceStrings.ResolveString( 369450 );
			ExtendedEntries[48].Code = 49;
			ExtendedEntries[48].Label = ResourceStrings.ResolveString( 369466 );
			ExtendedEntries[49].Code = 50;
			ExtendedEntries[49].Label = ResourceStrings.ResolveString( 369482 );
			ExtendedEntries[50].Code = 51;
			ExtendedEntries[50].Label = ResourceStrings.ResolveString( 369498 );
			ExtendedEntries[51].Code = 52;
			ExtendedEntries[51].Label = ResourceStrings.ResolveString( 369514 );
			ExtendedEntries[52].Code = 53;
			ExtendedEntries[52].Label = ResourceStrings.ResolveString( 369530 );
			ExtendedEntries[53].Code = 54;
			ExtendedEntries[53].Label = ResourceStrings.ResolveString( 369546 );
			ExtendedEntries[54].Code = 55;
			ExtendedEntries[54].Label = ResourceStrings.ResolveString( 369562 );
			ExtendedEntries[55].Code = 56;
			ExtendedEntries[55].Label = ResourceStrings.ResolveString( 369578 );
			ExtendedEntries[56].Code = 57;
			ExtendedEntries[56].Label = ResourceStrings.ResolveString( 369594 );
			ExtendedEntries[57].Code = 58;
			ExtendedEntries[57].Label = ResourceStrings.ResolveString( 369610 );
			ExtendedEntries[58].Code = 59;
			ExtendedEntries[58].Label = ResourceStrings.ResolveString( 369626 );
			ExtendedEntries[59].Code = 60;
			ExtendedEntries[59].Label = ResourceStrings.ResolveString( 369642 );
			ExtendedEntries[60].Code = 61;
			ExtendedEntries[60].Label = ResourceStrings.ResolveString( 369658 );
			ExtendedEntries[61].Code = 62;
			ExtendedEntries[61].Label = ResourceStrings.ResolveString( 369674 );
			ExtendedEntries[62].Code = 63;
			ExtendedEntries[62].Label = ResourceStrings.ResolveString( 369690 );
			ExtendedEntries[63].Code = 64;
			ExtendedEntries[63].Label = ResourceStrings.ResolveString( 369706 );
			ExtendedEntries[64].Code = 65;
			ExtendedEntries[64].Label = ResourceStrings.ResolveString( 369722 );
			ExtendedEntries[65].Code = 66;
			ExtendedEntries[65].Label = ResourceStrings.ResolveString( 369738 );
			ExtendedEntries[66].Code = 67;
			ExtendedEntries[66].Label = ResourceStrings.ResolveString( 369754 );
			ExtendedEntries[67].Code = 68;
			ExtendedEntries[67].Label = ResourceStrings.ResolveString( 369770 );
			ExtendedEntries[68].Code = 69;
			ExtendedEntries[68].Label = ResourceStrings.ResolveString( 369786 );
			ExtendedEntries[69].Code = 70;
			ExtendedEntries[69].Label = ResourceStrings.ResolveString( 369802 );
			ExtendedEntries[70].Code = 71;
			ExtendedEntries[70].Label = ResourceStrings.ResolveString( 369818 );
			ExtendedEntries[71].Code = 72;
			ExtendedEntries[71].Label = ResourceStrings.ResolveString( 369834 );
			ExtendedEntries[72].Code = 73;
			ExtendedEntries[72].Label = ResourceStrings.ResolveString( 369850 );
			ExtendedEntries[73].Code = 74;
			ExtendedEntries[73].Label = ResourceStrings.ResolveString( 369866 );
			ExtendedEntries[74].Code = 75;
			ExtendedEntries[74].Label = ResourceStrings.ResolveString( 369882 );
			ExtendedEntries[75].Code = 76;
			ExtendedEntries[75].Label = ResourceStrings.ResolveString( 369898 );
			ExtendedEntries[76].Code = 77;
			ExtendedEntries[76].Label = ResourceStrings.ResolveString( 369914 );
			ExtendedEntries[77].Code = 78;
			ExtendedEntries[77].Label = ResourceStrings.ResolveString( 369930 );
			ExtendedEntries[78].Code = 79;
			ExtendedEntries[78].Label = ResourceStrings.ResolveString( 369946 );
			ExtendedEntries[79].Code = 80;
			ExtendedEntries[79].Label = ResourceStrings.ResolveString( 369962 );
			ExtendedEntries[80].Code = 81;
			ExtendedEntries[80].Label = ResourceStrings.ResolveString( 369978 );
			ExtendedEntries[81].Code = 82;
			ExtendedEntries[81].Label = ResourceStrings.ResolveString( 369994 );
			ExtendedEntries[82].Code = 83;
			ExtendedEntries[82].Label = ResourceStrings.ResolveString( 370010 );
			ExtendedEntries[83].Code = 84;
			ExtendedEntries[83].Label = ResourceStrings.ResolveString( 370026 );
			ExtendedEntries[84].Code = 85;
			ExtendedEntries[84].Label = ResourceStrings.ResolveString( 370042 );
			ExtendedEntries[85].Code = 86;
			ExtendedEntries[85].Label = ResourceStrings.ResolveString( 370058 );
			ExtendedEntries[86].Code = 87;
			ExtendedEntries[86].Label = ResourceStrings.ResolveString( 370074 );
			ExtendedEntries[87].Code = 88;
			ExtendedEntries[87].Label = ResourceStrings.ResolveString( 370090 );
			ExtendedEntries[88].Code = 89;
			ExtendedEntries[88].Label = ResourceStrings.ResolveString( 370106 );
			ExtendedEntries[89].Code = 90;
			ExtendedEntries[89].Label = ResourceStrings.ResolveString( 370122 );
			ExtendedEntries[90].Code = 91;
			ExtendedEntries[90].Label = ResourceStrings.ResolveString( 370138 );
			ExtendedEntries[91].Code = 92;
			ExtendedEntries[91].Label = ResourceStrings.ResolveString( 370154 );
			ExtendedEntries[92].Code = 93;
			ExtendedEntries[92].Label = ResourceStrings.ResolveString( 370170 );
			ExtendedEntries[93].Code = 94;
			ExtendedEntries[93].Label = ResourceStrings.ResolveString( 370186 );
			ExtendedEntries[94].Code = 95;
			ExtendedEntries[94].Label = ResourceStrings.ResolveString( 370202 );
			ExtendedEntries[95].Code = 96;
			ExtendedEntries[95].Label = ResourceStrings.ResolveString( 370218 );
			ExtendedEntries[96].Code = 97;
			ExtendedEntries[96].Label = ResourceStrings.ResolveString( 370234 );
			ExtendedEntries[97].Code = 98;
			ExtendedEntries[97].Label = ResourceStrings.ResolveString( 370250 );
			ExtendedEntries[98].Code = 99;
			ExtendedEntries[98].Label = ResourceStrings.ResolveString( 370266 );
			ExtendedEntries[99].Code = 100;
			ExtendedEntries[99].Label = ResourceStrings.ResolveString( 370282 );
			ExtendedEntries[100].Code = 101;
			ExtendedEntries[100].Label = ResourceStrings.ResolveString( 370298 );
			ExtendedEntries[101].Code = 102;
			ExtendedEntries[101].Label = ResourceStrings.ResolveString( 370314 );
			ExtendedEntries[102].Code = 103;
			ExtendedEntries[102].Label = ResourceStrings.ResolveString( 370330 );
			ExtendedEntries[103].Code = 104;
			ExtendedEntries[103].Label = ResourceStrings.ResolveString( 370346 );
			ExtendedEntries[104].Code = 105;
			ExtendedEntries[104].Label = ResourceStrings.ResolveString( 370362 );
			ExtendedEntries[105].Code = 106;
			ExtendedEntries[105].Label = ResourceStrings.ResolveString( 370378 );
			ExtendedEntries[106].Code = 107;
			ExtendedEntries[106].Label = ResourceStrings.ResolveString( 370394 );
			ExtendedEntries[107].Code = 108;
			ExtendedEntries[107].Label = ResourceStrings.ResolveString( 370410 );
			ExtendedEntries[108].Code = 109;
			ExtendedEntries[108].Label = ResourceStrings.ResolveString( 370426 );
			ExtendedEntries[109].Code = 110;
			ExtendedEntries[109].Label = ResourceStrings.ResolveString( 370442 );
			ExtendedEntries[110].Code = 111;
			ExtendedEntries[110].Label = ResourceStrings.ResolveString( 370458 );
			ExtendedEntries[111].Code = 112;
			ExtendedEntries[111].Label = ResourceStrings.ResolveString( 370474 );
			ExtendedEntries[112].Code = 113;
			ExtendedEntries[112].Label = ResourceStrings.ResolveString( 370490 );
			ExtendedEntries[113].Code = 114;
			ExtendedEntries[113].Label = ResourceStrings.ResolveString( 370506 );
			ExtendedEntries[114].Code = 115;
			ExtendedEntries[114].Label = ResourceStrings.ResolveString( 370522 );
			ExtendedEntries[115].Code = 116;
			ExtendedEntries[115].Label = ResourceStrings.ResolveString( 370538 );
			ExtendedEntries[116].Code = 117;
			ExtendedEntries[116].Label = ResourceStrings.ResolveString( 370554 );
			ExtendedEntries[117].Code = 118;
			ExtendedEntries[117].Label = ResourceStrings.ResolveString( 370570 );
			ExtendedEntries[118].Code = 119;
			ExtendedEntries[118].Label = ResourceStrings.ResolveString( 370586 );
			ExtendedEntries[119].Code = 120;
			ExtendedEntries[119].Label = ResourceStrings.ResolveString( 370602 );
			ExtendedEntries[120].Code = 121;
			ExtendedEntries[120].Label = ResourceStrings.ResolveString( 370618 );
			ExtendedEntries[121].Code = 122;
			ExtendedEntries[121].Label = ResourceStrings.ResolveString( 370634 );
			ExtendedEntries[122].Code = 123;
			ExtendedEntries[122].Label = ResourceStrings.ResolveString( 370650 );
			ExtendedEntries[123].Code = 124;
			ExtendedEntries[123].Label = ResourceStrings.ResolveString( 370666 );
			ExtendedEntries[124].Code = 125;
			ExtendedEntries[124].Label = ResourceStrings.ResolveString( 370682 );
			ExtendedEntries[125].Code = 126;
			ExtendedEntries[125].Label = ResourceStrings.ResolveString( 370698 );
			ExtendedEntries[126].Code = 127;
			ExtendedEntries[126].Label = ResourceStrings.ResolveString( 370714 );
			ExtendedEntries[127].Code = 128;
			ExtendedEntries[127].Label = ResourceStrings.ResolveString( 370730 );
			ExtendedEntries[128].Code = 129;
			ExtendedEntries[128].Label = ResourceStrings.ResolveString( 370746 );
			ExtendedEntries[129].Code = 130;
			ExtendedEntries[129].Label = ResourceStrings.ResolveString( 370762 );
			ExtendedEntries[130].Code = 131;
			ExtendedEntries[130].Label = ResourceStrings.ResolveString( 370778 );
			ExtendedEntries[131].Code = 132;
			ExtendedEntries[131].Label = ResourceStrings.ResolveString( 370794 );
			ExtendedEntries[132].Code = 133;
			ExtendedEntries[132].Label = ResourceStrings.ResolveString( 370810 );
			ExtendedEntries[133].Code = 134;
			ExtendedEntries[133].Label = ResourceStrings.ResolveString( 370826 );
			ExtendedEntries[134].Code = 135;
			ExtendedEntries[134].Label = ResourceStrings.ResolveString( 370842 );
			ExtendedEntries[135].Code = 136;
			ExtendedEntries[135].Label = ResourceStrings.ResolveString( 370858 );
			ExtendedEntries[136].Code = 137;
			ExtendedEntries[136].Label = ResourceStrings.ResolveString( 370874 );
			ExtendedEntries[137].Code = 138;
			ExtendedEntries[137].Label = ResourceStrings.ResolveString( 370890 );
			ExtendedEntries[138].Code = 139;
			ExtendedEntries[138].Label = ResourceStrings.ResolveString( 370906 );
			ExtendedEntries[139].Code = 140;
			ExtendedEntries[139].Label = ResourceStrings.ResolveString( 370922 );
			ExtendedEntries[140].Code = 141;
			ExtendedEntries[140].Label = ResourceStrings.ResolveString( 370938 );
			ExtendedEntries[141].Code = 142;
			ExtendedEntries[141].Label = ResourceStrings.ResolveString( 370954 );
			ExtendedEntries[142].Code = 143;
			ExtendedEntries[142].Label = ResourceStrings.ResolveString( 370970 );
			ExtendedEntries[143].Code = 144;
			ExtendedEntries[143].Label = ResourceStrings.ResolveString( 370986 );
			ExtendedEntries[144].Code = 145;
			ExtendedEntries[144].Label = ResourceStrings.ResolveString( 371002 );
			ExtendedEntries[145].Code = 146;
			ExtendedEntries[145].Label = ResourceStrings.ResolveString( 371018 );
			ExtendedEntries[146].Code = 147;
			ExtendedEntries[146].Label = ResourceStrings.ResolveString( 371034 );
			ExtendedEntries[147].Code = 148;
			ExtendedEntries[147].Label = ResourceStrings.ResolveString( 371050 );
			ExtendedEntries[148].Code = 149;
			ExtendedEntries[148].Label = ResourceStrings.ResolveString( 371066 );
			ExtendedEntries[149].Code = 150;
			ExtendedEntries[149].Label = ResourceStrings.ResolveString( 371082 );
			ExtendedEntries[150].Code = 151;
			ExtendedEntries[150].Label = ResourceStrings.ResolveString( 371098 );
			ExtendedEntries[151].Code = 152;
			ExtendedEntries[151].Label = ResourceStrings.ResolveString( 371114 );
			ExtendedEntries[152].Code = 153;
			ExtendedEntries[152].Label = ResourceStrings.ResolveString( 371130 );
			ExtendedEntries[153].Code = 154;
			ExtendedEntries[153].Label = ResourceStrings.ResolveString( 371146 );
			ExtendedEntries[154].Code = 155;
			ExtendedEntries[154].Label = ResourceStrings.ResolveString( 371162 );
			ExtendedEntries[155].Code = 156;
			ExtendedEntries[155].Label = ResourceStrings.ResolveString( 371178 );
			ExtendedEntries[156].Code = 157;
			ExtendedEntries[156].Label = ResourceStrings.ResolveString( 371194 );
			ExtendedEntries[157].Code = 158;
			ExtendedEntries[157].Label = ResourceStrings.ResolveString( 371210 );
			ExtendedEntries[158].Code = 159;
			ExtendedEntries[158].Label = ResourceStrings.ResolveString( 371226 );
			ExtendedEntries[159].Code = 160;
			ExtendedEntries[159].Label = ResourceStrings.ResolveString( 371242 );
			// Index 160 holds 161 here, while the same index in Entries holds 300. Past index 159
			// the two tables therefore cannot be matched by position, only by Code.
			ExtendedEntries[160].Code = 161;
			ExtendedEntries[160].Label = ResourceStrings.ResolveString( 371258 );
			ExtendedEntries[161].Code = 162;
			ExtendedEntries[161].Label = ResourceStrings.ResolveString( 371274 );
			ExtendedEntries[162].Code = 163;
			ExtendedEntries[162].Label = ResourceStrings.ResolveString( 371290 );
			ExtendedEntries[163].Code = 164;
			ExtendedEntries[163].Label = ResourceStrings.ResolveString( 371306 );
			ExtendedEntries[164].Code = 165;
			ExtendedEntries[164].Label = ResourceStrings.ResolveString( 371322 );
			ExtendedEntries[165].Code = 166;
			ExtendedEntries[165].Label = ResourceStrings.ResolveString( 371338 );
			ExtendedEntries[166].Code = 167;
			ExtendedEntries[166].Label = ResourceStrings.ResolveString( 371354 );
			ExtendedEntries[167].Code = 168;
			ExtendedEntries[167].Label = ResourceStrings.ResolveString( 371370 );
			ExtendedEntries[168].Code = 169;
			ExtendedEntries[168].Label = ResourceStrings.ResolveString( 371386 );
			ExtendedEntries[169].Code = 170;
			ExtendedEntries[169].Label = ResourceStrings.ResolveString( 371402 );
			ExtendedEntries[170].Code = 171;
			ExtendedEntries[170].Label = ResourceStrings.ResolveString( 371418 );
			ExtendedEntries[171].Code = 172;
			ExtendedEntries[171].Label = ResourceStrings.ResolveString( 371434 );
			ExtendedEntries[172].Code = 173;
			ExtendedEntries[172].Label = ResourceStrings.ResolveString( 371450 );
			ExtendedEntries[173].Code = 174;
			ExtendedEntries[173].Label = ResourceStrings.ResolveString( 371466 );
			ExtendedEntries[174].Code = 175;
			ExtendedEntries[174].Label = ResourceStrings.ResolveString( 371482 );
			ExtendedEntries[175].Code = 176;
			ExtendedEntries[175].Label = ResourceStrings.ResolveString( 371498 );
			ExtendedEntries[176].Code = 177;
			ExtendedEntries[176].Label = ResourceStrings.ResolveString( 371514 );
			ExtendedEntries[177].Code = 178;
			ExtendedEntries[177].Label = ResourceStrings.ResolveString( 371530 );
			ExtendedEntries[178].Code = 179;
			ExtendedEntries[178].Label = ResourceStrings.ResolveString( 371546 );
			ExtendedEntries[179].Code = 180;
			ExtendedEntries[179].Label = ResourceStrings.ResolveString( 371562 );
			ExtendedEntries[180].Code = 181;
			ExtendedEntries[180].Label = ResourceStrings.ResolveString( 371578 );
			ExtendedEntries[181].Code = 182;
			ExtendedEntries[181].Label = ResourceStrings.ResolveString( 371594 );
			ExtendedEntries[182].Code = 183;
			ExtendedEntries[182].Label = ResourceStrings.ResolveString( 371610 );
			ExtendedEntries[183].Code = 184;
			ExtendedEntries[183].Label = ResourceStrings.ResolveString( 371626 );
			ExtendedEntries[184].Code = 185;
			ExtendedEntries[184].Label = ResourceStrings.ResolveString( 371642 );
			ExtendedEntries[185].Code = 186;
			ExtendedEntries[185].Label = ResourceStrings.ResolveString( 371658 );
			ExtendedEntries[186].Code = 187;
			ExtendedEntries[186].Label = ResourceStrings.ResolveString( 371674 );
			ExtendedEntries[187].Code = 188;
			ExtendedEntries[187].Label = ResourceStrings.ResolveString( 371690 );
			// Last record of the leading run: index 188 holds 189.
			ExtendedEntries[188].Code = 189;
			ExtendedEntries[188].Label = ResourceStrings.ResolveString( 371706 );
			// First jump in this table: codes 190 to 299 are absent, and index 189 holds 300. The
			// 300 group maps to index code − 111, so 304 sits at 193. This group ends at 304,
			// where Entries continues to 312.
			ExtendedEntries[189].Code = 300;
			ExtendedEntries[189].Label = ResourceStrings.ResolveString( 371722 );
			ExtendedEntries[190].Code = 301;
			ExtendedEntries[190].Label = ResourceStrings.ResolveString( 371738 );
			ExtendedEntries[191].Code = 302;
			ExtendedEntries[191].Label = ResourceStrings.ResolveString( 371754 );
			ExtendedEntries[192].Code = 303;
			ExtendedEntries[192].Label = ResourceStrings.ResolveString( 371770 );
			ExtendedEntries[193].Code = 304;
			ExtendedEntries[193].Label = ResourceStrings.ResolveString( 371786 );
			// Second jump: codes 305 to 399 are absent, and index 194 holds 400. The 400 group
			// maps to index code − 206, so 402 sits at 196.
			ExtendedEntries[194].Code = 400;
			ExtendedEntries[194].Label = ResourceStrings.ResolveString( 371802 );
			ExtendedEntries[195].Code = 401;
			ExtendedEntries[195].Label = ResourceStrings.ResolveString( 371818 );
			// Final record, at index 196, the last slot of the 197-element array. Unlike Entries,
			// this table has no 500 group.
			ExtendedEntries[196].Code = 402;
			ExtendedEntries[196].Label = ResourceStrings.ResolveString( 371834 );
		}
		#endregion -- InitExtendedEntries

		#region -- Free
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void Free() {
			TObjectHelper.Free( this );
		}
		#endregion -- Free

		#region -- GetClassType
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[return: TAliasType(typeof(Borland.Delphi.ComponentClassType))]
		public Borland.Delphi.ComponentClassType GetClassType() {
			return TObjectHelper.ClassType(this);
		}
		#endregion -- GetClassType

		#region -- GetClassName
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[TMethod(4u)]
		public static string GetClassName(S57FileState.ObjectClass classRef) {
			return TObjectHelper.ClassName(classRef);
		}
		#endregion -- GetClassName

		#region -- ClassNameIs
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[TMethod(4u)]
		public static bool ClassNameIs(S57FileState.ObjectClass classRef, [System.Runtime.InteropServices.In] string name) {
			return TObjectHelper.ClassNameIs(classRef, name);
		}
		#endregion -- ClassNameIs

		#region -- GetClassParent
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[TMethod(4u)]
		[return: TAliasType(typeof(Borland.Delphi.ComponentClassType))]
		public static Borland.Delphi.ComponentClassType GetClassParent(S57FileState.ObjectClass classRef) {
			return TObjectHelper.ClassParent(classRef);
		}
		#endregion -- GetClassParent

		#region -- GetClassInfo
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[TMethod(4u)]
		public static global::System.Type GetClassInfo(S57FileState.ObjectClass classRef) {
			return TObjectHelper.ClassInfo(classRef);
		}
		#endregion -- GetClassInfo

		#region -- InheritsFrom
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[TMethod(4u)]
		public static bool InheritsFrom(S57FileState.ObjectClass classRef, Borland.Delphi.ComponentClassType ancestor) {
			return TObjectHelper.InheritsFrom(classRef, ancestor);
		}
		#endregion -- InheritsFrom

		#region -- GetMethodAddress
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[TMethod(4u)]
		public static global::System.Reflection.MemberInfo GetMethodAddress(S57FileState.ObjectClass classRef, [System.Runtime.InteropServices.In] string name) {
			return TObjectHelper.MethodAddress(classRef, name);
		}
		#endregion -- GetMethodAddress

		#region -- GetMethodName
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[TMethod(4u)]
		public static string GetMethodName(S57FileState.ObjectClass classRef, global::System.Reflection.MemberInfo method) {
			return TObjectHelper.MethodName(classRef, method);
		}
		#endregion -- GetMethodName

		#region -- GetFieldAddress
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public object GetFieldAddress([System.Runtime.InteropServices.In] string name) {
			return TObjectHelper.FieldAddress(this, name);
		}
		#endregion -- GetFieldAddress

		#region -- Dispatch
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void Dispatch(ref object message) {
			TObjectHelper.Dispatch(this, ref message);
		}
		#endregion -- Dispatch

		#endregion
	}
	#endregion
}
