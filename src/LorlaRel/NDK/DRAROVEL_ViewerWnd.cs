using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace LorlaRel.NDK
{
	/// <summary>
	/// Viewer shown in a window: it paints the map whenever the window is painted and repaints it
	/// when resized.
	/// </summary>
	[Elrevia.Delphi.TUnitName("LorlaRel.NDK.GisViewerWnd")]
	public class DRAROVEL_ViewerWnd : DRAROVEL_Viewer
	{
		internal bool autoCenter;

		static DRAROVEL_ViewerWnd()
		{
			RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisViewerWnd).TypeHandle);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public DRAROVEL_ViewerWnd() : base()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public DRAROVEL_ViewerWnd(IContainer Container) : base(Container)
		{
		}

		/// <summary>
		/// When set, the map follows the point being edited: the editor moves the viewport after
		/// each committed drag.
		/// </summary>
		[Browsable(true)]
		[DefaultValue(false)]
		public bool AutoCenter
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return autoCenter; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { autoCenter = value; }
		}

		/// <summary>Paints the map into the window.</summary>
		protected override void OnPaint(PaintEventArgs _e)
		{
			PaintFull(_e);
		}

		/// <summary>A new size shows a new part of the map: keep the centre and repaint.</summary>
		protected override void OnResize(EventArgs _e)
		{
			base.OnResize(_e);
			Reposition();
			Invalidate();
		}

		[CLSCompliant(false)]
		[ComVisible(false)]
		public class MetaClass : DRAROVEL_Viewer.ViewerFactory
		{
			public static MetaClass Instance = new MetaClass();

			public MetaClass()
			{
				FInstanceTypeHandle = typeof(DRAROVEL_ViewerWnd).TypeHandle;
				FClassParent = DRAROVEL_Viewer.ViewerFactory.Instance436;
			}

			public override object Create()
			{
				return new DRAROVEL_ViewerWnd();
			}

			public override object Create(IContainer Container)
			{
				return new DRAROVEL_ViewerWnd(Container);
			}
		}
	}
}
