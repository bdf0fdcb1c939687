namespace LorlaRel.NDK
{
	using System;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;

	/// <summary>
	///   Layer that stands for a group of the layer hierarchy: it has a name and a caption, as
	///   every layer, but no data of its own, so there is nothing to paint or revert. The
	///   hierarchy manager and the legend add one per group.
	/// </summary>
	[Borland.Delphi.TUnitName("LorlaRel.NDK.GisHierarchy")]
	public class DRAROVEL_LayerGroup : DRAROVEL_LayerAbstract
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public DRAROVEL_LayerGroup() : base()
		{
		}

		/// <summary>Nothing is painted: the group holds no data.</summary>
		public override void Paint() { }
		/// <summary>Nothing is drawn: the group holds no data.</summary>
		public override bool Draw() { return false; }
		public override void DrawEditingPoints() { }
		public override void PaintLabel() { }
		public override void PaintChart() { }
		public override bool DrawLabel() { return false; }
		public override bool DrawChart() { return false; }
		/// <summary>A group has no edits to revert.</summary>
		public override void RevertAll() { }

		/// <summary>
		///   Class reference of DRAROVEL_LayerGroup.
		/// </summary>
		[CLSCompliant(false)]
		[ComVisible(false)]
		public class LayerGroupClassInfo : DRAROVEL_LayerAbstract.LayerAbstractClassInfo
		{
			public static new LayerGroupClassInfo Instance;

			public LayerGroupClassInfo()
			{
				FInstanceTypeHandle = typeof(DRAROVEL_LayerGroup).TypeHandle;
				FClassParent = DRAROVEL_LayerAbstract.LayerAbstractClassInfo.Instance;
			}

			static LayerGroupClassInfo()
			{
				Instance = new LayerGroupClassInfo();
			}

			public override object CreateInstance()
			{
				return new DRAROVEL_LayerGroup();
			}
		}
	}
}
