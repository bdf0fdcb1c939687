/*
 * Parses one fixed-width text line of a TIGER line layer into public fields, then hands those
 * values to the GIS engine. LoadLine fills the fields after the base reader has loaded the line.
 * ProcessShape copies them onto a shape as attributes plus a start-to-end line, and DefineFields
 * declares the matching attribute columns on a vector layer. All three branch on the inherited
 * format the same way: TIGER2007 and TIGER2008 share one path, other formats not above TIGER2008
 * take a second path, and formats above TIGER2008 do nothing. The nested Factory holds a singleton
 * type-info object that creates new records.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using LorlaRel.NDK;
using LorlaRel.NDK.Units;
using FileTextReaders;
using Strings;

namespace TigerImport {

	/// <summary>
	/// Reads a line record of a TIGER layer.
	/// </summary>
	internal class TigerRecord : TextRecordReader
	{
		/// <summary>
		/// Class constructor for static values initialization
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		static TigerRecord()
		{
			// Runs the runtime initializer first, then forces the GisLayerTiger class constructor,
			// so that type's static state is in place before any record or factory uses this
			// class.
			Bootstrap.RuntimeInitializer.Initialize();
			RuntimeHelpers.RunClassConstructor(typeof(GisLayerTiger).TypeHandle);
		}

		/// <summary>
		/// Class constructor
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public TigerRecord()
		{
			// Each new record repeats the initializer call before its fields are touched; the
			// fields themselves start at their defaults until LoadLine assigns them.
			Bootstrap.RuntimeInitializer.Initialize();
		}

		/// <inheritdoc/>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override void LoadLine([In] DRAROVEL_Stream a)
		{
			// parent
			base.LoadLine(a);

			// Format is inherited state, so the base reader must have set it before this switch;
			// the same three-way split is repeated in ProcessShape and DefineFields.
			switch (format)
			{
				case TigerTypes.TigerFormat.TIGER2007:
				case TigerTypes.TigerFormat.TIGER2008:
					// Each Read call takes the next columns of the line, so the trailing comments
					// are contiguous 1-based spans. For example, after column 5, ReadString(10)
					// covers 6 through 15. Reordering a call or changing one width shifts every
					// later field.
					Version = ReadChar(); // 1-1
					ReadInt2 = ReadInt(4); // 2-5
					LineId = ReadString(10); // 6-15
					Side = ReadInt(1); // 16-16
					Marker = ReadChar(); // 17-17
					StateCode = ReadString(2); // 18-19
					Description = ReadString(30); // 20-49
					YearText = ReadString(4); // 50-53
					RegionCode = ReadString(2); // 54-55
					CountryCode = ReadString(3); // 56-58
					FromNode = ReadString(11); // 59-69
					ToNode = ReadString(11); // 70-80
					LeftBlock = ReadString(11); // 81-91
					RightBlock = ReadString(11); // 92-102
					// Each ReadBool consumes exactly one column, so the four flags fill columns
					// 103 to 106 in this order.
					HasStartFlag = ReadBool(); // 103-103
					HasEndFlag = ReadBool(); // 104-104
					IsInterpolated = ReadBool(); // 105-105
					IsCorrected = ReadBool(); // 106-106
					PostalCode = ReadString(5); // 107-111
					ShapeCode = ReadString(5); // 112-116
					// This path stores columns 117-126 in the Primary index pair and leaves the
					// Secondary pair unassigned; the other path does the reverse with the same
					// columns.
					PrimaryStartIndex = ReadInt(5); // 117-121
					PrimaryEndIndex = ReadInt(5); // 122-126
					CodeOne = ReadChar(); // 127-127
					CodeTwo = ReadChar(); // 128-128
					CodeThree = ReadChar(); // 129-129
					CodeFour = ReadChar(); // 130-130
					StateFipsCode = ReadInt(2); // 131-132
					CountyFipsCode = ReadInt(2); // 133-134
					TractCode = ReadInt(3); // 135-137
					BlockCode = ReadInt(3); // 138-140
					StartLongitudeText = ReadString(5); // 141-145
					StartLatitudeText = ReadString(5); // 146-150
					// Columns 151-160 are parsed as integers, while the neighbouring spans 141-150
					// and 161-170 are kept as raw text.
					StartLongitude = ReadInt(5); // 151-155
					StartLatitude = ReadInt(5); // 156-160
					EndLongitudeText = ReadString(5); // 161-165
					EndLatitudeText = ReadString(5); // 166-170
					PointOneValue = ReadInt(6); // 171-176
					PointTwoValue = ReadInt(6); // 177-182
					Extension = ReadString(4); // 183-186
					ExtensionTwo = ReadString(4); // 187-190

					// The coordinate reads come after the 190 fixed columns, X before Y and start
					// before end; these doubles are the only values used for the points
					// ProcessShape adds.
					StartX = ReadMicroValue10();
					StartY = ReadMicroValue9();

					EndX = ReadMicroValue10();
					EndY = ReadMicroValue9();

					// The four reserved strings are not read from the line; they are set to empty
					// so ProcessShape writes a defined value into each reserved column.
					ReservedOne = "";
					ReservedTwo = "";
					ReservedThree = "";
					ReservedFour = "";
					break;
				default:
					// A format ordered after TIGER2008 reads nothing, so every field keeps
					// whatever value it held before this call.
					if (format > TigerTypes.TigerFormat.TIGER2008)
						break;
					// Same column layout and widths as the TIGER2007/2008 path; only the
					// destination of columns 117-126 differs.
					Version = ReadChar(); // 1-1
					ReadInt2 = ReadInt(4); // 2-5
					LineId = ReadString(10); // 6-15
					Side = ReadInt(1); // 16-16
					Marker = ReadChar(); // 17-17
					StateCode = ReadString(2); // 18-19
					Description = ReadString(30); // 20-49
					YearText = ReadString(4); // 50-53
					RegionCode = ReadString(2); // 54-55
					CountryCode = ReadString(3); // 56-58
					FromNode = ReadString(11); // 59-69
					ToNode = ReadString(11); // 70-80
					LeftBlock = ReadString(11); // 81-91
					RightBlock = ReadString(11); // 92-102
					HasStartFlag = ReadBool(); // 103-103
					HasEndFlag = ReadBool(); // 104-104
					IsInterpolated = ReadBool(); // 105-105
					IsCorrected = ReadBool(); // 106-106
					PostalCode = ReadString(5); // 107-111
					ShapeCode = ReadString(5); // 112-116
					// In this path the two 5-column integers go to the Secondary pair, and the
					// Primary pair is left as it was.
					SecondaryStartIndex = ReadInt(5); // 117-121
					SecondaryEndIndex = ReadInt(5); // 122-126
					CodeOne = ReadChar(); // 127-127
					CodeTwo = ReadChar(); // 128-128
					CodeThree = ReadChar(); // 129-129
					CodeFour = ReadChar(); // 130-130
					StateFipsCode = ReadInt(2); // 131-132
					CountyFipsCode = ReadInt(2); // 133-134
					TractCode = ReadInt(3); // 135-137
					BlockCode = ReadInt(3); // 138-140
					StartLongitudeText = ReadString(5); // 141-145
					StartLatitudeText = ReadString(5); // 146-150
					StartLongitude = ReadInt(5); // 151-155
					StartLatitude = ReadInt(5); // 156-160
					EndLongitudeText = ReadString(5); // 161-165
					EndLatitudeText = ReadString(5); // 166-170
					PointOneValue = ReadInt(6); // 171-176
					PointTwoValue = ReadInt(6); // 177-182
					Extension = ReadString(4); // 183-186
					ExtensionTwo = ReadString(4); // 187-190

					// Same coordinate reads and order as the other path, again after the fixed
					// columns.
					StartX = ReadMicroValue10();
					StartY = ReadMicroValue9();

					EndX = ReadMicroValue10();
					EndY = ReadMicroValue9();

					// Emptied for the same reason as in the other path, so the reserved attributes
					// never carry values from an earlier line.
					ReservedOne = "";
					ReservedTwo = "";
					ReservedThree = "";
					ReservedFour = "";
					break;
			}
		}

		/// <inheritdoc/>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override void ProcessShape([In] DRAROVEL_Shape a)
		{
			// Reads only values that LoadLine assigned, so LoadLine must have run for the current
			// line before this is called.
			switch (format)
			{
				case TigerTypes.TigerFormat.TIGER2007:
				case TigerTypes.TigerFormat.TIGER2008:
					// Attributes are set by names resolved from the resource table, in the same
					// order DefineFields declares the columns; each branch uses its own set of
					// resource ids.
					a.SetField(ResourceStrings.ResolveString(354244), LineId);
					a.SetField(ResourceStrings.ResolveString(354256), Side);
					a.SetField(ResourceStrings.ResolveString(354270), Marker);
					a.SetField(ResourceStrings.ResolveString(354286), StateCode);
					a.SetField(ResourceStrings.ResolveString(354302), Description);
					a.SetField(ResourceStrings.ResolveString(354318), YearText);
					a.SetField(ResourceStrings.ResolveString(354334), RegionCode);
					a.SetField(ResourceStrings.ResolveString(354350), CountryCode);
					a.SetField(ResourceStrings.ResolveString(354362), FromNode);
					a.SetField(ResourceStrings.ResolveString(354378), ToNode);
					a.SetField(ResourceStrings.ResolveString(354394), LeftBlock);
					a.SetField(ResourceStrings.ResolveString(354410), RightBlock);
					a.SetField(ResourceStrings.ResolveString(354426), HasStartFlag);
					a.SetField(ResourceStrings.ResolveString(354444), HasEndFlag);
					a.SetField(ResourceStrings.ResolveString(354462), IsInterpolated);
					a.SetField(ResourceStrings.ResolveString(354480), IsCorrected);
					a.SetField(ResourceStrings.ResolveString(354498), PostalCode);
					a.SetField(ResourceStrings.ResolveString(354510), ShapeCode);
					// This path exports the Primary index pair, the one LoadLine fills for
					// TIGER2007 and TIGER2008.
					a.SetField(ResourceStrings.ResolveString(354522), PrimaryStartIndex);
					a.SetField(ResourceStrings.ResolveString(354544), PrimaryEndIndex);
					a.SetField(ResourceStrings.ResolveString(354566), CodeOne);
					a.SetField(ResourceStrings.ResolveString(354586), CodeTwo);
					a.SetField(ResourceStrings.ResolveString(354606), CodeThree);
					a.SetField(ResourceStrings.ResolveString(354624), CodeFour);
					a.SetField(ResourceStrings.ResolveString(354642), StateFipsCode);
					a.SetField(ResourceStrings.ResolveString(354658), CountyFipsCode);
					a.SetField(ResourceStrings.ResolveString(354674), TractCode);
					a.SetField(ResourceStrings.ResolveString(354692), BlockCode);
					a.SetField(ResourceStrings.ResolveString(354710), StartLongitudeText);
					a.SetField(ResourceStrings.ResolveString(354728), StartLatitudeText);
					a.SetField(ResourceStrings.ResolveString(354746), StartLongitude);
					a.SetField(ResourceStrings.ResolveString(354764), StartLatitude);
					a.SetField(ResourceStrings.ResolveString(354782), EndLongitudeText);
					a.SetField(ResourceStrings.ResolveString(354798), EndLatitudeText);
					a.SetField(ResourceStrings.ResolveString(354814), PointOneValue);
					a.SetField(ResourceStrings.ResolveString(354830), PointTwoValue);
					a.SetField(ResourceStrings.ResolveString(354846), Extension);
					a.SetField(ResourceStrings.ResolveString(354862), ExtensionTwo);
					// The reserved attributes always receive the empty strings LoadLine assigned.
					a.SetField(ResourceStrings.ResolveString(354878), ReservedOne);
					a.SetField(ResourceStrings.ResolveString(354892), ReservedTwo);
					a.SetField(ResourceStrings.ResolveString(354906), ReservedThree);
					a.SetField(ResourceStrings.ResolveString(354920), ReservedFour);
					// The start point is added before the end point, so the shape runs from
					// (StartX, StartY) to (EndX, EndY); swapping the calls reverses its direction.
					a.AddPoint(GisDefs.GisPoint(StartX, StartY));
					a.AddPoint(GisDefs.GisPoint(EndX, EndY));
					break;
				default:
					// For formats above TIGER2008 the shape receives no attributes and no points.
					if (format > TigerTypes.TigerFormat.TIGER2008)
						break;
					// Same sequence of values as the other path, so the attribute order again
					// follows DefineFields.
					a.SetField(ResourceStrings.ResolveString(354934), LineId);
					a.SetField(ResourceStrings.ResolveString(354946), Side);
					a.SetField(ResourceStrings.ResolveString(354960), Marker);
					a.SetField(ResourceStrings.ResolveString(354976), StateCode);
					a.SetField(ResourceStrings.ResolveString(354992), Description);
					a.SetField(ResourceStrings.ResolveString(355008), YearText);
					a.SetField(ResourceStrings.ResolveString(355024), RegionCode);
					a.SetField(ResourceStrings.ResolveString(355040), CountryCode);
					a.SetField(ResourceStrings.ResolveString(355052), FromNode);
					a.SetField(ResourceStrings.ResolveString(355068), ToNode);
					a.SetField(ResourceStrings.ResolveString(355084), LeftBlock);
					a.SetField(ResourceStrings.ResolveString(355100), RightBlock);
					a.SetField(ResourceStrings.ResolveString(355116), HasStartFlag);
					a.SetField(ResourceStrings.ResolveString(355134), HasEndFlag);
					a.SetField(ResourceStrings.ResolveString(355152), IsInterpolated);
					a.SetField(ResourceStrings.ResolveString(355170), IsCorrected);
					a.SetField(ResourceStrings.ResolveString(355188), PostalCode);
					a.SetField(ResourceStrings.ResolveString(355200), ShapeCode);
					// This path exports the Secondary pair, matching where LoadLine stored columns
					// 117-126 for these formats.
					a.SetField(ResourceStrings.ResolveString(355212), SecondaryStartIndex);
					a.SetField(ResourceStrings.ResolveString(355230), SecondaryEndIndex);
					a.SetField(ResourceStrings.ResolveString(355248), CodeOne);
					a.SetField(ResourceStrings.ResolveString(355268), CodeTwo);
					a.SetField(ResourceStrings.ResolveString(355288), CodeThree);
					a.SetField(ResourceStrings.ResolveString(355306), CodeFour);
					a.SetField(ResourceStrings.ResolveString(355324), StateFipsCode);
					a.SetField(ResourceStrings.ResolveString(355340), CountyFipsCode);
					a.SetField(ResourceStrings.ResolveString(355356), TractCode);
					a.SetField(ResourceStrings.ResolveString(355374), BlockCode);
					a.SetField(ResourceStrings.ResolveString(355392), StartLongitudeText);
					a.SetField(ResourceStrings.ResolveString(355410), StartLatitudeText);
					a.SetField(ResourceStrings.ResolveString(355428), StartLongitude);
					a.SetField(ResourceStrings.ResolveString(355446), StartLatitude);
					a.SetField(ResourceStrings.ResolveString(355464), EndLongitudeText);
					a.SetField(ResourceStrings.ResolveString(355480), EndLatitudeText);
					a.SetField(ResourceStrings.ResolveString(355496), PointOneValue);
					a.SetField(ResourceStrings.ResolveString(355512), PointTwoValue);
					a.SetField(ResourceStrings.ResolveString(355528), Extension);
					a.SetField(ResourceStrings.ResolveString(355544), ExtensionTwo);
					a.SetField(ResourceStrings.ResolveString(355560), ReservedOne);
					a.SetField(ResourceStrings.ResolveString(355574), ReservedTwo);
					a.SetField(ResourceStrings.ResolveString(355588), ReservedThree);
					a.SetField(ResourceStrings.ResolveString(355602), ReservedFour);
					// Same two-point line as the other path, start first.
					a.AddPoint(GisDefs.GisPoint(StartX, StartY));
					a.AddPoint(GisDefs.GisPoint(EndX, EndY));
					break;
			}
		}

		/// <summary>Binds field for custom layer vector.</summary>
		/// <param name="a">layer</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal void DefineFields([In] DRAROVEL_LayerVector a)
		{
			// Each branch declares 42 columns in the order ProcessShape sets them. Each call
			// passes a name, a type, a width and 0 as the last argument. Widths follow the read
			// widths; for example, Description is read as 30 characters from columns 20-49 and
			// declared with width 30.
			switch (format)
			{
				case TigerTypes.TigerFormat.TIGER2007:
				case TigerTypes.TigerFormat.TIGER2008:
					// The first column takes LineId, a 10-character string, and the next takes
					// Side, a 1-digit number.
					a.AddField(ResourceStrings.ResolveString(355616), DRAROVEL_FieldType.gisFieldTypeString, 10, 0);
					a.AddField(ResourceStrings.ResolveString(355628), DRAROVEL_FieldType.gisFieldTypeNumber, 1, 0);
					a.AddField(ResourceStrings.ResolveString(355642), DRAROVEL_FieldType.gisFieldTypeString, 1, 0);
					a.AddField(ResourceStrings.ResolveString(355658), DRAROVEL_FieldType.gisFieldTypeString, 2, 0);
					a.AddField(ResourceStrings.ResolveString(355674), DRAROVEL_FieldType.gisFieldTypeString, 30, 0);
					a.AddField(ResourceStrings.ResolveString(355690), DRAROVEL_FieldType.gisFieldTypeString, 4, 0);
					a.AddField(ResourceStrings.ResolveString(355706), DRAROVEL_FieldType.gisFieldTypeString, 2, 0);
					a.AddField(ResourceStrings.ResolveString(355722), DRAROVEL_FieldType.gisFieldTypeString, 3, 0);
					a.AddField(ResourceStrings.ResolveString(355734), DRAROVEL_FieldType.gisFieldTypeString, 11, 0);
					a.AddField(ResourceStrings.ResolveString(355750), DRAROVEL_FieldType.gisFieldTypeString, 11, 0);
					a.AddField(ResourceStrings.ResolveString(355766), DRAROVEL_FieldType.gisFieldTypeString, 11, 0);
					a.AddField(ResourceStrings.ResolveString(355782), DRAROVEL_FieldType.gisFieldTypeString, 11, 0);
					// The four one-column flags are declared as Boolean columns of width 1.
					a.AddField(ResourceStrings.ResolveString(355798), DRAROVEL_FieldType.gisFieldTypeBoolean, 1, 0);
					a.AddField(ResourceStrings.ResolveString(355816), DRAROVEL_FieldType.gisFieldTypeBoolean, 1, 0);
					a.AddField(ResourceStrings.ResolveString(355834), DRAROVEL_FieldType.gisFieldTypeBoolean, 1, 0);
					a.AddField(ResourceStrings.ResolveString(355852), DRAROVEL_FieldType.gisFieldTypeBoolean, 1, 0);
					a.AddField(ResourceStrings.ResolveString(355870), DRAROVEL_FieldType.gisFieldTypeString, 5, 0);
					a.AddField(ResourceStrings.ResolveString(355882), DRAROVEL_FieldType.gisFieldTypeString, 5, 0);
					// These width-5 number columns receive the index pair read with ReadInt(5).
					a.AddField(ResourceStrings.ResolveString(355894), DRAROVEL_FieldType.gisFieldTypeNumber, 5, 0);
					a.AddField(ResourceStrings.ResolveString(355916), DRAROVEL_FieldType.gisFieldTypeNumber, 5, 0);
					// The four single-character codes are declared as string columns of width 1,
					// although the record holds them as char values.
					a.AddField(ResourceStrings.ResolveString(355938), DRAROVEL_FieldType.gisFieldTypeString, 1, 0);
					a.AddField(ResourceStrings.ResolveString(355958), DRAROVEL_FieldType.gisFieldTypeString, 1, 0);
					a.AddField(ResourceStrings.ResolveString(355978), DRAROVEL_FieldType.gisFieldTypeString, 1, 0);
					a.AddField(ResourceStrings.ResolveString(355996), DRAROVEL_FieldType.gisFieldTypeString, 1, 0);
					a.AddField(ResourceStrings.ResolveString(356014), DRAROVEL_FieldType.gisFieldTypeNumber, 2, 0);
					a.AddField(ResourceStrings.ResolveString(356030), DRAROVEL_FieldType.gisFieldTypeNumber, 2, 0);
					a.AddField(ResourceStrings.ResolveString(356046), DRAROVEL_FieldType.gisFieldTypeNumber, 3, 0);
					a.AddField(ResourceStrings.ResolveString(356064), DRAROVEL_FieldType.gisFieldTypeNumber, 3, 0);
					a.AddField(ResourceStrings.ResolveString(356082), DRAROVEL_FieldType.gisFieldTypeString, 5, 0);
					a.AddField(ResourceStrings.ResolveString(356100), DRAROVEL_FieldType.gisFieldTypeString, 5, 0);
					a.AddField(ResourceStrings.ResolveString(356118), DRAROVEL_FieldType.gisFieldTypeNumber, 5, 0);
					a.AddField(ResourceStrings.ResolveString(356136), DRAROVEL_FieldType.gisFieldTypeNumber, 5, 0);
					a.AddField(ResourceStrings.ResolveString(356154), DRAROVEL_FieldType.gisFieldTypeString, 5, 0);
					a.AddField(ResourceStrings.ResolveString(356170), DRAROVEL_FieldType.gisFieldTypeString, 5, 0);
					a.AddField(ResourceStrings.ResolveString(356186), DRAROVEL_FieldType.gisFieldTypeNumber, 6, 0);
					a.AddField(ResourceStrings.ResolveString(356202), DRAROVEL_FieldType.gisFieldTypeNumber, 6, 0);
					a.AddField(ResourceStrings.ResolveString(356218), DRAROVEL_FieldType.gisFieldTypeString, 4, 0);
					a.AddField(ResourceStrings.ResolveString(356234), DRAROVEL_FieldType.gisFieldTypeString, 4, 0);
					// Two reserved columns are declared 60 wide and two 4 wide; LoadLine sets all
					// four to empty strings.
					a.AddField(ResourceStrings.ResolveString(356250), DRAROVEL_FieldType.gisFieldTypeString, 60, 0);
					a.AddField(ResourceStrings.ResolveString(356264), DRAROVEL_FieldType.gisFieldTypeString, 60, 0);
					a.AddField(ResourceStrings.ResolveString(356278), DRAROVEL_FieldType.gisFieldTypeString, 4, 0);
					a.AddField(ResourceStrings.ResolveString(356292), DRAROVEL_FieldType.gisFieldTypeString, 4, 0);
					break;
				default:
					// Same guard as LoadLine and ProcessShape: formats above TIGER2008 get no
					// columns.
					if (format > TigerTypes.TigerFormat.TIGER2008)
						break;
					a.AddField(ResourceStrings.ResolveString(356306), DRAROVEL_FieldType.gisFieldTypeString, 10, 0);
					a.AddField(ResourceStrings.ResolveString(356318), DRAROVEL_FieldType.gisFieldTypeNumber, 1, 0);
					a.AddField(ResourceStrings.ResolveString(356332), DRAROVEL_FieldType.gisFieldTypeString, 1, 0);
					a.AddField(ResourceStrings.ResolveString(356348), DRAROVEL_FieldType.gisFieldTypeString, 2, 0);
					a.AddField(ResourceStrings.ResolveString(356364), DRAROVEL_FieldType.gisFieldTypeString, 30, 0);
					a.AddField(ResourceStrings.ResolveString(356380), DRAROVEL_FieldType.gisFieldTypeString, 4, 0);
					a.AddField(ResourceStrings.ResolveString(356396), DRAROVEL_FieldType.gisFieldTypeString, 2, 0);
					a.AddField(ResourceStrings.ResolveString(356412), DRAROVEL_FieldType.gisFieldTypeString, 3, 0);
					a.AddField(ResourceStrings.ResolveString(356424), DRAROVEL_FieldType.gisFieldTypeString, 11, 0);
					a.AddField(ResourceStrings.ResolveString(356440), DRAROVEL_FieldType.gisFieldTypeString, 11, 0);
					a.AddField(ResourceStrings.ResolveString(356456), DRAROVEL_FieldType.gisFieldTypeString, 11, 0);
					a.AddField(ResourceStrings.ResolveString(356472), DRAROVEL_FieldType.gisFieldTypeString, 11, 0);
					a.AddField(ResourceStrings.ResolveString(356488), DRAROVEL_FieldType.gisFieldTypeBoolean, 1, 0);
					a.AddField(ResourceStrings.ResolveString(356506), DRAROVEL_FieldType.gisFieldTypeBoolean, 1, 0);
					a.AddField(ResourceStrings.ResolveString(356524), DRAROVEL_FieldType.gisFieldTypeBoolean, 1, 0);
					a.AddField(ResourceStrings.ResolveString(356542), DRAROVEL_FieldType.gisFieldTypeBoolean, 1, 0);
					a.AddField(ResourceStrings.ResolveString(356560), DRAROVEL_FieldType.gisFieldTypeString, 5, 0);
					a.AddField(ResourceStrings.ResolveString(356572), DRAROVEL_FieldType.gisFieldTypeString, 5, 0);
					// In this branch these width-5 number columns receive the Secondary index
					// values from ProcessShape.
					a.AddField(ResourceStrings.ResolveString(356584), DRAROVEL_FieldType.gisFieldTypeNumber, 5, 0);
					a.AddField(ResourceStrings.ResolveString(356602), DRAROVEL_FieldType.gisFieldTypeNumber, 5, 0);
					a.AddField(ResourceStrings.ResolveString(356620), DRAROVEL_FieldType.gisFieldTypeString, 1, 0);
					a.AddField(ResourceStrings.ResolveString(356640), DRAROVEL_FieldType.gisFieldTypeString, 1, 0);
					a.AddField(ResourceStrings.ResolveString(356660), DRAROVEL_FieldType.gisFieldTypeString, 1, 0);
					a.AddField(ResourceStrings.ResolveString(356678), DRAROVEL_FieldType.gisFieldTypeString, 1, 0);
					a.AddField(ResourceStrings.ResolveString(356696), DRAROVEL_FieldType.gisFieldTypeNumber, 2, 0);
					a.AddField(ResourceStrings.ResolveString(356712), DRAROVEL_FieldType.gisFieldTypeNumber, 2, 0);
					a.AddField(ResourceStrings.ResolveString(356728), DRAROVEL_FieldType.gisFieldTypeNumber, 3, 0);
					a.AddField(ResourceStrings.ResolveString(356746), DRAROVEL_FieldType.gisFieldTypeNumber, 3, 0);
					// In this layout the end longitude and latitude text fields are declared as
					// strings, matching the string values ProcessShape writes to them. Widths still
					// match the 5-character reads.
					a.AddField(ResourceStrings.ResolveString(356764), DRAROVEL_FieldType.gisFieldTypeString, 5, 0);
					a.AddField(ResourceStrings.ResolveString(356782), DRAROVEL_FieldType.gisFieldTypeString, 5, 0);
					a.AddField(ResourceStrings.ResolveString(356800), DRAROVEL_FieldType.gisFieldTypeNumber, 5, 0);
					a.AddField(ResourceStrings.ResolveString(356818), DRAROVEL_FieldType.gisFieldTypeNumber, 5, 0);
					a.AddField(ResourceStrings.ResolveString(356836), DRAROVEL_FieldType.gisFieldTypeString, 5, 0);
					a.AddField(ResourceStrings.ResolveString(356852), DRAROVEL_FieldType.gisFieldTypeString, 5, 0);
					a.AddField(ResourceStrings.ResolveString(356868), DRAROVEL_FieldType.gisFieldTypeNumber, 6, 0);
					a.AddField(ResourceStrings.ResolveString(356884), DRAROVEL_FieldType.gisFieldTypeNumber, 6, 0);
					a.AddField(ResourceStrings.ResolveString(356900), DRAROVEL_FieldType.gisFieldTypeString, 4, 0);
					a.AddField(ResourceStrings.ResolveString(356916), DRAROVEL_FieldType.gisFieldTypeString, 4, 0);
					// Reserved columns have the same widths as in the other branch.
					a.AddField(ResourceStrings.ResolveString(356932), DRAROVEL_FieldType.gisFieldTypeString, 60, 0);
					a.AddField(ResourceStrings.ResolveString(356946), DRAROVEL_FieldType.gisFieldTypeString, 60, 0);
					a.AddField(ResourceStrings.ResolveString(356960), DRAROVEL_FieldType.gisFieldTypeString, 4, 0);
					a.AddField(ResourceStrings.ResolveString(356974), DRAROVEL_FieldType.gisFieldTypeString, 4, 0);
					break;
			}
		}


		#region "Variables and Types"

		/// <summary>
		/// Column 1 character; it is read but neither exported by ProcessShape nor declared by
		/// DefineFields.
		/// </summary>
		public char Version;

		/// <summary>
		/// Columns 2-5 as an integer; like Version, it stays on the record only.
		/// </summary>
		public int ReadInt2;

		public string LineId;

		public int Side;

		public char Marker;

		public string StateCode;

		public string Description;

		public string YearText;

		public string RegionCode;

		public string CountryCode;

		public string FromNode;

		public string ToNode;

		public string LeftBlock;

		public string RightBlock;

		public bool HasStartFlag;

		public bool HasEndFlag;

		public bool IsInterpolated;

		public bool IsCorrected;

		public string PostalCode;

		public string ShapeCode;

		/// <summary>
		/// Assigned only in the path for formats other than TIGER2007 and TIGER2008, and exported
		/// only there.
		/// </summary>
		public int SecondaryStartIndex;

		/// <summary>
		/// Assigned and exported only for TIGER2007 and TIGER2008.
		/// </summary>
		public int PrimaryStartIndex;

		public int SecondaryEndIndex;

		public int PrimaryEndIndex;

		public char CodeOne;

		public char CodeTwo;

		public char CodeThree;

		public char CodeFour;

		public int StateFipsCode;

		public int CountyFipsCode;

		public int TractCode;

		public int BlockCode;

		public string StartLongitudeText;

		public string StartLatitudeText;

		public int StartLongitude;

		public int StartLatitude;

		public string EndLongitudeText;

		public string EndLatitudeText;

		public int PointOneValue;

		public int PointTwoValue;

		public string Extension;

		public string ExtensionTwo;

		/// <summary>
		/// The four coordinates are used only as point positions and have no attribute columns.
		/// </summary>
		public double StartX;

		public double StartY;

		public double EndX;

		public double EndY;

		/// <summary>
		/// The four reserved strings are always empty after LoadLine runs for TIGER2008 or earlier
		/// formats.
		/// </summary>
		public string ReservedOne;

		public string ReservedTwo;

		public string ReservedThree;

		public string ReservedFour;

		#endregion "Variables and Types"

		#region "Nested types"

		[CLSCompliant(false)]
		[ComVisible(false)]
		public class Factory : TextRecordReader.TextRecordReaderTypeInfo
		{
			/// <summary>
			/// Singleton created by the static constructor below; callers use it instead of
			/// constructing their own factory.
			/// </summary>
			public static Factory Instance;

			[MethodImpl(MethodImplOptions.NoInlining)]
			public Factory()
			{
				Bootstrap.RuntimeInitializer.Initialize();
				// Ties this type-info object to TigerRecord, and the next line links it to the
				// base reader's type info as its parent.
				FInstanceTypeHandle = typeof(TigerRecord).TypeHandle;
				FClassParent = TextRecordReader.TextRecordReaderTypeInfo.Instance;
			}

			/// <summary>
			/// Class constructor.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			static Factory()
			{
				Bootstrap.RuntimeInitializer.Initialize();
				// The instance is created before TigerRecord's class constructor is forced, so
				// Instance is already set while that runs.
				Instance = new TigerRecord.Factory();
				// Forcing TigerRecord's class constructor also runs GisLayerTiger's, so the whole
				// chain is initialized once the factory is.
				RuntimeHelpers.RunClassConstructor(typeof(TigerRecord).TypeHandle);
			}

			/// <inheritdoc/>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual object CreateInstance()
			{
				// Each call returns a new, separate record with default field values; nothing is
				// shared between the records it creates.
				var a = new TigerRecord();
				return a;
			}
		}
		#endregion "Nested types"
	}
}
