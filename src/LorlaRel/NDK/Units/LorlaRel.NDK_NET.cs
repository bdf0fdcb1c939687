/*
 * Fills a provider with a fixed table of rows, one Add call per row, each carrying an integer, a
 * resolved name string, a second string and two doubles. LoadEllipsoidTable is the entry point: it
 * wraps the given SharedState in a ProviderHolder value and hands that holder by reference to
 * FillEllipsoidTable, which makes every Add call in a fixed sequence. Neither method keeps any
 * state of its own, so each row goes straight into whatever Provider was set to. Calling the
 * loader again repeats the whole sequence of Add calls, and what that does to a provider that
 * already has rows is decided inside Add.
 */
namespace LorlaRel.NDK.Units
{
    public sealed partial class GisLayerECW
    {
        /// <summary>
        /// Runs every Add call in a straight line with no loop, branch or check, so its result
        /// depends only on holder.Provider and on what ResolveString returns for each id. Rows come
        /// in two shapes: a nonzero integer with an empty second string and both doubles zero, or a
        /// zero integer with a second resolved string and a nonzero fourth value. The string ids
        /// rise steadily from the first row to the last, and each is resolved at the moment its Add
        /// runs. NoInlining stops the JIT from copying this long body into its caller.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void FillEllipsoidTable(ref ProviderModels.ProviderHolder holder)
        {
            // First shape: apart from the resolved name, the integer is the only value that
            // varies. The empty string and the 0, 0 pair are the same in every row of this shape,
            // and the fourth value is zero only in rows of this shape, so that value tells the two
            // shapes apart.
            holder.Provider.Add(4168, Strings.ResourceStrings.ResolveString(765464), "", 0, 0);
            holder.Provider.Add(4201, Strings.ResourceStrings.ResolveString(765478), "", 0, 0);
            holder.Provider.Add(4202, Strings.ResourceStrings.ResolveString(765496), "", 0, 0);
            // Second shape: the integer is 0, and the row differs from others only in its two
            // resolved strings and its pair of doubles, here 6378160 and 298.25. Every row of this
            // shape passes 0, so the integer cannot act as a unique key across the table. Whether
            // Add accepts the repeated 0 is decided inside Add.
            holder.Provider.Add(0, Strings.ResourceStrings.ResolveString(765510), Strings.ResourceStrings.ResolveString(765530), 6378160, 298.25);
            holder.Provider.Add(4203, Strings.ResourceStrings.ResolveString(765590), "", 0, 0);
            // The pair 6378388 and 297 comes back on many later rows under different string ids.
            // Each row stores its own copy of the literals, so changing one row leaves the others
            // as they were.
            holder.Provider.Add(0, Strings.ResourceStrings.ResolveString(765604), Strings.ResourceStrings.ResolveString(765624), 6378388, 297);
            holder.Provider.Add(4208, Strings.ResourceStrings.ResolveString(765652), "", 0, 0);
            holder.Provider.Add(4209, Strings.ResourceStrings.ResolveString(765666), "", 0, 0);
            holder.Provider.Add(4210, Strings.ResourceStrings.ResolveString(765684), "", 0, 0);
            holder.Provider.Add(0, Strings.ResourceStrings.ResolveString(765702), Strings.ResourceStrings.ResolveString(765720), 6378388, 297);
            holder.Provider.Add(4211, Strings.ResourceStrings.ResolveString(765748), "", 0, 0);
            holder.Provider.Add(4213, Strings.ResourceStrings.ResolveString(765766), "", 0, 0);
            holder.Provider.Add(4214, Strings.ResourceStrings.ResolveString(765786), "", 0, 0);
            holder.Provider.Add(4215, Strings.ResourceStrings.ResolveString(765804), "", 0, 0);
            // 6377397.155 with 299.1528128 is another pair that repeats, for example on the rows
            // with ids 768640 and 769300. If those rows are meant to stay equal, a change to one
            // has to be made to each of them.
            holder.Provider.Add(0, Strings.ResourceStrings.ResolveString(765820), Strings.ResourceStrings.ResolveString(765838), 6377397.155, 299.1528128);
            holder.Provider.Add(4218, Strings.ResourceStrings.ResolveString(765864), "", 0, 0);
            holder.Provider.Add(4220, Strings.ResourceStrings.ResolveString(765880), "", 0, 0);
            holder.Provider.Add(4222, Strings.ResourceStrings.ResolveString(765900), "", 0, 0);
            holder.Provider.Add(4223, Strings.ResourceStrings.ResolveString(765912), "", 0, 0);
            holder.Provider.Add(4224, Strings.ResourceStrings.ResolveString(765932), "", 0, 0);
            // First-shape integers are not added in ascending order. 4008 follows 4224 here, and
            // later 4611, 4131, 4123 and 4035 appear among values in the 4200s. A search over
            // these rows by integer cannot count on the insertion order being sorted.
            holder.Provider.Add(4008, Strings.ResourceStrings.ResolveString(765944), "", 0, 0);
            holder.Provider.Add(0, Strings.ResourceStrings.ResolveString(765964), Strings.ResourceStrings.ResolveString(765984), 6378388, 297);
            holder.Provider.Add(0, Strings.ResourceStrings.ResolveString(766012), Strings.ResourceStrings.ResolveString(766032), 6378388, 297);
            holder.Provider.Add(0, Strings.ResourceStrings.ResolveString(766060), Strings.ResourceStrings.ResolveString(766072), 6378249.2, 293.46602);
            holder.Provider.Add(4230, Strings.ResourceStrings.ResolveString(766106), "", 0, 0);
            holder.Provider.Add(0, Strings.ResourceStrings.ResolveString(766118), Strings.ResourceStrings.ResolveString(766138), 6378388, 297);
            holder.Provider.Add(0, Strings.ResourceStrings.ResolveString(766166), Strings.ResourceStrings.ResolveString(766186), 6378388, 297);
            holder.Provider.Add(0, Strings.ResourceStrings.ResolveString(766214), Strings.ResourceStrings.ResolveString(766232), 6378388, 297);
            // 6378137 with 298.257223563 also recurs. Identical literals always give identical
            // doubles, so exact equality between these rows holds even though the fifth value has
            // nine decimal places.
            holder.Provider.Add(0, Strings.ResourceStrings.ResolveString(766260), Strings.ResourceStrings.ResolveString(766276), 6378137, 298.257223563);
            holder.Provider.Add(4229, Strings.ResourceStrings.ResolveString(766294), "", 0, 0);
            holder.Provider.Add(0, Strings.ResourceStrings.ResolveString(766312), Strings.ResourceStrings.ResolveString(766330), 6378388, 297);
            holder.Provider.Add(0, Strings.ResourceStrings.ResolveString(766358), Strings.ResourceStrings.ResolveString(766378), 6377276.345, 300.8017);
            holder.Provider.Add(4232, Strings.ResourceStrings.ResolveString(766428), "", 0, 0);
            holder.Provider.Add(0, Strings.ResourceStrings.ResolveString(766442), Strings.ResourceStrings.ResolveString(766458), 6378388, 297);
            holder.Provider.Add(4283, Strings.ResourceStrings.ResolveString(766486), "", 0, 0);
            holder.Provider.Add(0, Strings.ResourceStrings.ResolveString(766500), Strings.ResourceStrings.ResolveString(766516), 6378137, 298.257223563);
            holder.Provider.Add(4611, Strings.ResourceStrings.ResolveString(766534), "", 0, 0);
            // The fourth value is the same as on the row with id 765530 (6378160), but the fifth
            // is 298.247167427 rather than 298.25. A comparison on both doubles therefore keeps
            // the two rows apart.
            holder.Provider.Add(0, Strings.ResourceStrings.ResolveString(766546), Strings.ResourceStrings.ResolveString(766560), 6378160, 298.247167427);
            holder.Provider.Add(4239, Strings.ResourceStrings.ResolveString(766600), "", 0, 0);
            holder.Provider.Add(4131, Strings.ResourceStrings.ResolveString(766620), "", 0, 0);
            holder.Provider.Add(4240, Strings.ResourceStrings.ResolveString(766640), "", 0, 0);
            holder.Provider.Add(0, Strings.ResourceStrings.ResolveString(766660), Strings.ResourceStrings.ResolveString(766680), 6378300.79, 293.4662346);
            holder.Provider.Add(4241, Strings.ResourceStrings.ResolveString(766720), "", 0, 0);
            holder.Provider.Add(4242, Strings.ResourceStrings.ResolveString(766736), "", 0, 0);
            holder.Provider.Add(4123, Strings.ResourceStrings.ResolveString(766750), "", 0, 0);
            holder.Provider.Add(0, Strings.ResourceStrings.ResolveString(766760), Strings.ResourceStrings.ResolveString(766780), 6377301.243, 300.8017255);
            holder.Provider.Add(0, Strings.ResourceStrings.ResolveString(766830), Strings.ResourceStrings.ResolveString(766848), 6378249.145, 293.465);
            holder.Provider.Add(0, Strings.ResourceStrings.ResolveString(766882), Strings.ResourceStrings.ResolveString(766898), 6377304.063, 300.8017);
            holder.Provider.Add(4246, Strings.ResourceStrings.ResolveString(766944), "", 0, 0);
            holder.Provider.Add(0, Strings.ResourceStrings.ResolveString(766954), Strings.ResourceStrings.ResolveString(766968), 6377397.155, 299.1528128);
            holder.Provider.Add(0, Strings.ResourceStrings.ResolveString(766994), Strings.ResourceStrings.ResolveString(767012), 6378388, 297);
            holder.Provider.Add(4250, Strings.ResourceStrings.ResolveString(767040), "", 0, 0);
            holder.Provider.Add(0, Strings.ResourceStrings.ResolveString(767056), Strings.ResourceStrings.ResolveString(767072), 6378388, 297);
            holder.Provider.Add(4207, Strings.ResourceStrings.ResolveString(767100), "", 0, 0);
            holder.Provider.Add(0, Strings.ResourceStrings.ResolveString(767116), Strings.ResourceStrings.ResolveString(767144), 6377397.155, 299.1528128);
            // 6378206.4 with 294.9786982 recurs on several rows. The same fifth value also appears
            // on the much larger-scale rows further down.
            holder.Provider.Add(0, Strings.ResourceStrings.ResolveString(767170), Strings.ResourceStrings.ResolveString(767188), 6378206.4, 294.9786982);
            holder.Provider.Add(0, Strings.ResourceStrings.ResolveString(767214), Strings.ResourceStrings.ResolveString(767230), 6378249.145, 293.465);
            holder.Provider.Add(4257, Strings.ResourceStrings.ResolveString(767264), "", 0, 0);
            holder.Provider.Add(0, Strings.ResourceStrings.ResolveString(767284), Strings.ResourceStrings.ResolveString(767304), 6378388, 297);
            holder.Provider.Add(0, Strings.ResourceStrings.ResolveString(767332), Strings.ResourceStrings.ResolveString(767352), 6378388, 297);
            holder.Provider.Add(0, Strings.ResourceStrings.ResolveString(767380), Strings.ResourceStrings.ResolveString(767396), 6378249.145, 293.465);
            holder.Provider.Add(0, Strings.ResourceStrings.ResolveString(767440), Strings.ResourceStrings.ResolveString(767458), 6378388, 297);
            holder.Provider.Add(0, Strings.ResourceStrings.ResolveString(767486), Strings.ResourceStrings.ResolveString(767504), 6377397.155, 299.1528128);
            holder.Provider.Add(0, Strings.ResourceStrings.ResolveString(767530), Strings.ResourceStrings.ResolveString(767544), 6378249.145, 293.465);
            holder.Provider.Add(0, Strings.ResourceStrings.ResolveString(767588), Strings.ResourceStrings.ResolveString(767608), 6378388, 297);
            holder.Provider.Add(0, Strings.ResourceStrings.ResolveString(767636), Strings.ResourceStrings.ResolveString(767656), 6378388, 297);
            holder.Provider.Add(0, Strings.ResourceStrings.ResolveString(767684), Strings.ResourceStrings.ResolveString(767698), 6378249.2, 293.46602);
            holder.Provider.Add(4267, Strings.ResourceStrings.ResolveString(767732), "", 0, 0);
            holder.Provider.Add(0, Strings.ResourceStrings.ResolveString(767746), Strings.ResourceStrings.ResolveString(767766), 6378206.4, 294.9786982);
            holder.Provider.Add(0, Strings.ResourceStrings.ResolveString(767792), Strings.ResourceStrings.ResolveString(767812), 6378206.4, 294.9786982);
            // The fourth value here, 20925832.16, is about 3.28 times the 6378206.4 on the row
            // just above, while the fifth value 294.9786982 is the same. Rows of this larger size
            // also appear with ids 767878, 769022 and 769382. The table passes each value as
            // written, so fourth values do not all fall in one range.
            holder.Provider.Add(0, Strings.ResourceStrings.ResolveString(767838), Strings.ResourceStrings.ResolveString(767858), 20925832.16, 294.9786982);
            holder.Provider.Add(0, Strings.ResourceStrings.ResolveString(767878), Strings.ResourceStrings.ResolveString(767898), 20926631.53, 294.9786982);
            holder.Provider.Add(0, Strings.ResourceStrings.ResolveString(767918), Strings.ResourceStrings.ResolveString(767938), 6378206.4, 294.9786982);
            holder.Provider.Add(4269, Strings.ResourceStrings.ResolveString(767964), "", 0, 0);
            holder.Provider.Add(0, Strings.ResourceStrings.ResolveString(767978), Strings.ResourceStrings.ResolveString(767996), 6378249.145, 293.465);
            holder.Provider.Add(0, Strings.ResourceStrings.ResolveString(768040), Strings.ResourceStrings.ResolveString(768058), 6377483.865, 299.1528128);
            holder.Provider.Add(4275, Strings.ResourceStrings.ResolveString(768098), "", 0, 0);
            holder.Provider.Add(0, Strings.ResourceStrings.ResolveString(768108), Strings.ResourceStrings.ResolveString(768126), 6378249.2, 293.46602);
            holder.Provider.Add(0, Strings.ResourceStrings.ResolveString(768160), Strings.ResourceStrings.ResolveString(768180), 6378249.2, 293.46602);
            holder.Provider.Add(0, Strings.ResourceStrings.ResolveString(768214), Strings.ResourceStrings.ResolveString(768228), 6378145, 298.25);
            holder.Provider.Add(4272, Strings.ResourceStrings.ResolveString(768244), "", 0, 0);
            holder.Provider.Add(4167, Strings.ResourceStrings.ResolveString(768260), "", 0, 0);
            holder.Provider.Add(4277, Strings.ResourceStrings.ResolveString(768280), "", 0, 0);
            holder.Provider.Add(4278, Strings.ResourceStrings.ResolveString(768296), "", 0, 0);
            holder.Provider.Add(0, Strings.ResourceStrings.ResolveString(768312), Strings.ResourceStrings.ResolveString(768328), 6377563.396, 299.3249646);
            holder.Provider.Add(4280, Strings.ResourceStrings.ResolveString(768340), "", 0, 0);
            holder.Provider.Add(4281, Strings.ResourceStrings.ResolveString(768356), "", 0, 0);
            // 308.64 is the largest fifth value in the table. Every other nonzero fifth value lies
            // between 293.465 and 300.8017255.
            holder.Provider.Add(0, Strings.ResourceStrings.ResolveString(768376), Strings.ResourceStrings.ResolveString(768394), 6376523, 308.64);
            holder.Provider.Add(0, Strings.ResourceStrings.ResolveString(768422), Strings.ResourceStrings.ResolveString(768440), 6377397.155, 299.1528128);
            holder.Provider.Add(4683, Strings.ResourceStrings.ResolveString(768466), "", 0, 0);
            holder.Provider.Add(4248, Strings.ResourceStrings.ResolveString(768480), "", 0, 0);
            holder.Provider.Add(4282, Strings.ResourceStrings.ResolveString(768496), "", 0, 0);
            holder.Provider.Add(0, Strings.ResourceStrings.ResolveString(768514), Strings.ResourceStrings.ResolveString(768532), 6378245, 298.3);
            holder.Provider.Add(4285, Strings.ResourceStrings.ResolveString(768564), "", 0, 0);
            // 6378200 shares the fifth value 298.3 with the 6378245 two rows up but has a
            // different fourth value, so the fifth value on its own does not identify a row.
            holder.Provider.Add(0, Strings.ResourceStrings.ResolveString(768578), Strings.ResourceStrings.ResolveString(768596), 6378200, 298.3);
            holder.Provider.Add(4287, Strings.ResourceStrings.ResolveString(768624), "", 0, 0);
            holder.Provider.Add(0, Strings.ResourceStrings.ResolveString(768640), Strings.ResourceStrings.ResolveString(768648), 6377397.155, 299.1528128);
            holder.Provider.Add(4171, Strings.ResourceStrings.ResolveString(768674), "", 0, 0);
            holder.Provider.Add(4291, Strings.ResourceStrings.ResolveString(768688), "", 0, 0);
            holder.Provider.Add(0, Strings.ResourceStrings.ResolveString(768702), Strings.ResourceStrings.ResolveString(768716), 6378160, 298.25);
            holder.Provider.Add(0, Strings.ResourceStrings.ResolveString(768726), Strings.ResourceStrings.ResolveString(768746), 6377397.155, 299.1528128);
            holder.Provider.Add(4035, Strings.ResourceStrings.ResolveString(768772), "", 0, 0);
            // The fifth value is 0 while the fourth is nonzero (6370997), as also on the rows with
            // ids 770146 and 770386. In double arithmetic, dividing a nonzero value by this 0
            // gives infinity rather than throwing, e.g. 1.0 / 0 becomes positive infinity.
            holder.Provider.Add(0, Strings.ResourceStrings.ResolveString(768788), Strings.ResourceStrings.ResolveString(768806), 6370997, 0);
            holder.Provider.Add(4296, Strings.ResourceStrings.ResolveString(768844), "", 0, 0);
            holder.Provider.Add(0, Strings.ResourceStrings.ResolveString(768858), Strings.ResourceStrings.ResolveString(768876), 6378388, 297);
            holder.Provider.Add(0, Strings.ResourceStrings.ResolveString(768904), Strings.ResourceStrings.ResolveString(768924), 6378388, 297);
            holder.Provider.Add(0, Strings.ResourceStrings.ResolveString(768952), Strings.ResourceStrings.ResolveString(768972), 6377298.556, 300.8017);
            // Another large fourth value, 20922931.8, paired with 300.8017, the same fifth value
            // used by the 6377298.556 row just above.
            holder.Provider.Add(0, Strings.ResourceStrings.ResolveString(769022), Strings.ResourceStrings.ResolveString(769042), 20922931.8, 300.8017);
            holder.Provider.Add(4299, Strings.ResourceStrings.ResolveString(769060), "", 0, 0);
            holder.Provider.Add(4300, Strings.ResourceStrings.ResolveString(769072), "", 0, 0);
            holder.Provider.Add(4301, Strings.ResourceStrings.ResolveString(769084), "", 0, 0);
            holder.Provider.Add(0, Strings.ResourceStrings.ResolveString(769098), Strings.ResourceStrings.ResolveString(769116), 6378200, 298.3);
            holder.Provider.Add(0, Strings.ResourceStrings.ResolveString(769144), Strings.ResourceStrings.ResolveString(769164), 6377340.189, 299.3249646);
            holder.Provider.Add(0, Strings.ResourceStrings.ResolveString(769194), Strings.ResourceStrings.ResolveString(769210), 6377563.396, 299.3249646);
            holder.Provider.Add(0, Strings.ResourceStrings.ResolveString(769222), Strings.ResourceStrings.ResolveString(769236), 6378160, 298.25);
            holder.Provider.Add(0, Strings.ResourceStrings.ResolveString(769246), Strings.ResourceStrings.ResolveString(769266), 6377492.018, 299.1528128);
            holder.Provider.Add(0, Strings.ResourceStrings.ResolveString(769300), Strings.ResourceStrings.ResolveString(769316), 6377397.155, 299.1528128);
            holder.Provider.Add(0, Strings.ResourceStrings.ResolveString(769342), Strings.ResourceStrings.ResolveString(769362), 6378293.645, 294.2606764);
            holder.Provider.Add(0, Strings.ResourceStrings.ResolveString(769382), Strings.ResourceStrings.ResolveString(769402), 20925832.16, 294.9786982);
            holder.Provider.Add(0, Strings.ResourceStrings.ResolveString(769422), Strings.ResourceStrings.ResolveString(769442), 6378206.4, 294.9786982);
            holder.Provider.Add(0, Strings.ResourceStrings.ResolveString(769468), Strings.ResourceStrings.ResolveString(769488), 6378249.2, 293.46602);
            holder.Provider.Add(0, Strings.ResourceStrings.ResolveString(769522), Strings.ResourceStrings.ResolveString(769542), 6378249.145, 293.465);
            // The fourth value matches the 6378249.145 used on several rows with 293.465, but here
            // the fifth is 293.4663077. This row is therefore not an exact duplicate of those
            // rows.
            holder.Provider.Add(0, Strings.ResourceStrings.ResolveString(769576), Strings.ResourceStrings.ResolveString(769596), 6378249.145, 293.4663077);
            holder.Provider.Add(0, Strings.ResourceStrings.ResolveString(769632), Strings.ResourceStrings.ResolveString(769652), 6377276.345, 300.8017);
            holder.Provider.Add(0, Strings.ResourceStrings.ResolveString(769702), Strings.ResourceStrings.ResolveString(769718), 6377298.556, 300.8017);
            holder.Provider.Add(0, Strings.ResourceStrings.ResolveString(769768), Strings.ResourceStrings.ResolveString(769786), 6378160, 298.247167427);
            holder.Provider.Add(0, Strings.ResourceStrings.ResolveString(769826), Strings.ResourceStrings.ResolveString(769844), 6378137, 298.257223563);
            // 6378388 is paired here with 296.9592625 instead of the 297 it has on every other row
            // with this fourth value.
            holder.Provider.Add(0, Strings.ResourceStrings.ResolveString(769862), Strings.ResourceStrings.ResolveString(769882), 6378388, 296.9592625);
            holder.Provider.Add(0, Strings.ResourceStrings.ResolveString(769902), Strings.ResourceStrings.ResolveString(769918), 6378200, 298.3);
            holder.Provider.Add(0, Strings.ResourceStrings.ResolveString(769946), Strings.ResourceStrings.ResolveString(769964), 6378388, 297);
            holder.Provider.Add(0, Strings.ResourceStrings.ResolveString(769992), Strings.ResourceStrings.ResolveString(770010), 6378160, 298.25);
            holder.Provider.Add(0, Strings.ResourceStrings.ResolveString(770020), Strings.ResourceStrings.ResolveString(770040), 6378245, 298.3);
            // 6378135 with 298.26 appears again on the row with id 770200.
            holder.Provider.Add(0, Strings.ResourceStrings.ResolveString(770072), Strings.ResourceStrings.ResolveString(770092), 6378135, 298.26);
            holder.Provider.Add(0, Strings.ResourceStrings.ResolveString(770112), Strings.ResourceStrings.ResolveString(770130), 6378145, 298.25);
            holder.Provider.Add(0, Strings.ResourceStrings.ResolveString(770146), Strings.ResourceStrings.ResolveString(770166), 6371000, 0);
            holder.Provider.Add(4324, Strings.ResourceStrings.ResolveString(770182), "", 0, 0);
            holder.Provider.Add(0, Strings.ResourceStrings.ResolveString(770200), Strings.ResourceStrings.ResolveString(770220), 6378135, 298.26);
            // Rows of the two shapes stay mixed together all the way to the end. The only ordering
            // the provider receives is the order of these Add calls.
            holder.Provider.Add(4326, Strings.ResourceStrings.ResolveString(770240), "", 0, 0);
            holder.Provider.Add(0, Strings.ResourceStrings.ResolveString(770254), Strings.ResourceStrings.ResolveString(770270), 6378137, 298.257223563);
            holder.Provider.Add(0, Strings.ResourceStrings.ResolveString(770288), Strings.ResourceStrings.ResolveString(770304), 6378388, 297);
            holder.Provider.Add(0, Strings.ResourceStrings.ResolveString(770332), Strings.ResourceStrings.ResolveString(770352), 6378249.2, 293.46602);
            // Last row: 6051920 is well below every other fourth value, the smallest of which is
            // 6370997. Its fifth value is 0, as on the other zero-fifth rows noted above.
            holder.Provider.Add(0, Strings.ResourceStrings.ResolveString(770386), Strings.ResourceStrings.ResolveString(770400), 6051920, 0);
        }
        /// <summary>
        /// Entry point for loading: it takes the SharedState to fill and passes it on inside a
        /// ProviderHolder, so callers never build the holder themselves. It adds no rows of its
        /// own; every row comes from FillEllipsoidTable.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void LoadEllipsoidTable(Gis.CoordinateLists.SharedState state)
        {
            // Declared without new. C# definite assignment allows it to be passed by ref only once
            // all of its fields are set, so the single assignment below being enough shows
            // ProviderHolder is a struct whose only instance field is Provider.
            ProviderModels.ProviderHolder holder;
            // Setting this field fully assigns the holder so it can be passed by ref below. Every
            // Add in FillEllipsoidTable goes through the value set here.
            holder.Provider = state;
            // Passing by ref gives FillEllipsoidTable this local holder itself rather than a copy.
            // FillEllipsoidTable never reassigns holder, so after the call holder.Provider still
            // holds the value taken from state.
            FillEllipsoidTable(ref holder);
        }
    }
}
