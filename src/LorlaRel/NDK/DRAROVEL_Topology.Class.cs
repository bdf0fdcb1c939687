/*
 * Pairs DRAROVEL_Topology with a nested TopologyClass whose static constructor creates the single
 * shared Instance and whose CreateInstance builds new DRAROVEL_Topology objects. Two private
 * static helpers follow. One tests whether both end nodes of every ring of OperandA lie within
 * FTolerance of an origin held in a DrawState. The other rearranges a nine-character code through
 * a fixed 3×3 index transpose and trims trailing asterisks.
 */
namespace LorlaRel.NDK
{
	using System;

	public partial class DRAROVEL_Topology : global::System.IDisposable
	{
		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public class TopologyClass : Borland.Delphi.ComponentClassType
		{
			#region Static Fields

			/// <summary>
			/// Set once by the static constructor and used as the shared class object for
			/// DRAROVEL_Topology.
			/// </summary>
			public static TopologyClass Instance;

			#endregion Static Fields

			#region .ctor
			/// <summary>
			/// Runtime initialization comes first, then the singleton is built, then
			/// DRAROVEL_Topology's own static constructor is forced to run.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			static TopologyClass()
			{
				Bootstrap.RuntimeInitializer.Initialize();
				Instance = new global::LorlaRel.NDK.DRAROVEL_Topology.TopologyClass();
				global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DRAROVEL_Topology).TypeHandle);
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public TopologyClass()
			{
				Bootstrap.RuntimeInitializer.Initialize();
				// Records which type this class object describes, in the FInstanceTypeHandle field
				// inherited from the base.
				FInstanceTypeHandle = typeof(global::LorlaRel.NDK.DRAROVEL_Topology).TypeHandle;
			}
			#endregion .ctor

			#region Methods

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public virtual object CreateInstance()
			{
				// Uses the parameterless constructor, and callers receive the new object typed as
				// object.
				object RES = new DRAROVEL_Topology();
				return RES;
			}
			#endregion Methods

		};

		#region Methods
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static bool EndpointsWithinTolerance(
			[System.Runtime.InteropServices.In] ref global::DrawState state,
			[System.Runtime.InteropServices.In] global::LorlaRel.NDK.DRAROVEL_Topology self
		)
		{
			bool RES = default;
			// With zero rings lastRing is -1, so the loop never runs and the method returns true.
			int lastRing = (self.OperandA as global::Collections.Shape).RingCount - 1;
			for (int ring = 0; ring <= lastRing; ring++) {
				// state.Mode and state.Vertex are overwritten on each step, so after return they
				// hold the last ring and node examined.
				state.Mode = (self.OperandA as global::Collections.Shape).rings[ring] as global::Geometry.ElementMode;
				state.Vertex = state.Mode.Nodes[0] as global::Points.ColumnInfo;
				// A distance equal to FTolerance still passes; only a larger one fails.
				if ( (global::LorlaRel.NDK.Units.GisDefs.GisPoint2Point(state.Origin, state.Vertex.StartPoint) > self.FTolerance)) {
					RES = false;
					return RES;
				}
				// The last node is checked the same way as the first, and the nodes between them
				// are not inspected.
				state.Vertex = state.Mode.Nodes[state.Mode.Nodes.Count - 1] as global::Points.ColumnInfo;
				if ( (global::LorlaRel.NDK.Units.GisDefs.GisPoint2Point(state.Origin, state.Vertex.StartPoint) > self.FTolerance)) {
					RES = false;
					return RES;
				}
			}
			RES = true;
			return RES;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static string UnscrambleCode(
			[System.Runtime.InteropServices.In] string a
		)
		{
			string RES = default;
			System.Text.StringBuilder builder = default(System.Text.StringBuilder);
			int position = default;
			int last = default;
			int source = default;
			int length = default;

			string template = Strings.ResourceStrings.ResolveString(47106);
			if (RES == null) RES = string.Empty;
			// RES starts null, so this yields nine spaces that the second loop fills position by
			// position.
			RES = (9 > RES.Length) ? RES.PadRight(9) : RES.Substring(0, 9);
			builder = new System.Text.StringBuilder(template);
			try {
				// Copies at most nine characters of a onto the start of the template; if a is
				// shorter, the template keeps its remaining characters.
				last = System.Math.Min(
					global::LorlaRel.NDK.Units.GisDefs.StringLast(a),
					global::LorlaRel.NDK.Units.GisDefs.StringFirst() + 8);
				for (position = global::LorlaRel.NDK.Units.GisDefs.StringFirst(); position <= last; position++) {
					builder[position - global::LorlaRel.NDK.Units.GisDefs.StringFirst()] = a[position - 1];
				}
				template = builder.ToString();
			} finally {
				// Runs even if copying throws, handing the builder to FreeObject.
				object first = builder;
				global::LorlaRel.NDK.Units.GisDefs.FreeObject(ref first);
				builder = first as System.Text.StringBuilder;
			}
			builder = new System.Text.StringBuilder(RES);
			try {
				last = global::LorlaRel.NDK.Units.GisDefs.StringFirst() + 8;
				for (position = global::LorlaRel.NDK.Units.GisDefs.StringFirst(); position <= last; position++) {
					// Offset k reads template offset 3*(k mod 3) + k div 3, which transposes a 3×3
					// grid: k=1 reads offset 3, k=3 reads offset 1, and k=4 stays at 4.
					source = 3 * ((position - global::LorlaRel.NDK.Units.GisDefs.StringFirst()) % 3)
						+ (position - global::LorlaRel.NDK.Units.GisDefs.StringFirst()) / 3
						+ global::LorlaRel.NDK.Units.GisDefs.StringFirst();
					builder[position - global::LorlaRel.NDK.Units.GisDefs.StringFirst()] = template[source - 1];
				}
				RES = builder.ToString();
			} finally {
				object second = builder;
				global::LorlaRel.NDK.Units.GisDefs.FreeObject(ref second);
				builder = second as System.Text.StringBuilder;
			}
			position = global::LorlaRel.NDK.Units.GisDefs.StringFirst() + 8;
			// Walks back over trailing '*' characters; if the last two are '*', position ends at
			// StringFirst()+6 and the result is cut to 7 characters.
			while (position >= global::LorlaRel.NDK.Units.GisDefs.StringFirst() && RES[position - 1] == '*') {
				position--;
			}
			// Nothing is trimmed when the ninth character is not '*'.
			if (position < global::LorlaRel.NDK.Units.GisDefs.StringFirst() + 8) {
				length = position + 1 - global::LorlaRel.NDK.Units.GisDefs.StringFirst();
				if (RES == null) RES = string.Empty;
				RES = (length > RES.Length) ? RES.PadRight(length) : RES.Substring(0, length);
			}
			return RES;
		}
		#endregion Methods
	}
}
