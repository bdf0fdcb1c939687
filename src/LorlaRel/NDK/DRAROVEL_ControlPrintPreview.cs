using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using LorlaRel.NDK.Units;

namespace LorlaRel.NDK
{
	/// <summary>
	/// Print preview of a viewer: Preview draws one page of the printout (through the viewer's
	/// own page printing, PrintPage handlers included) into an image of the page, which the
	/// control shows scaled to fit, centred on a grey background.
	/// </summary>
	[Borland.Delphi.TUnitName("LorlaRel.NDK.GisControlPrintPreview")]
	public partial class DRAROVEL_ControlPrintPreview : System.Windows.Forms.UserControl
	{
		/// <summary>Resolution of the page image, in dots per inch.</summary>
		internal const int PREVIEW_DPI = 100;

		internal DRAROVEL_Viewer viewerControl;
		internal Bitmap pageImage;
		internal bool lastPage = true;

		static DRAROVEL_ControlPrintPreview()
		{
			RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisControlPrintPreview).TypeHandle);
		}

		public DRAROVEL_ControlPrintPreview() : base()
		{
			DoubleBuffered = true;
			BackColor = SystemColors.AppWorkspace;
		}

		/// <summary>Viewer whose printout is previewed.</summary>
		[Browsable(true)]
		public DRAROVEL_Viewer GIS_Viewer
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return viewerControl; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { viewerControl = value; }
		}

		/// <summary>The page shown by the last Preview is the last page of the printout.</summary>
		[Browsable(false)]
		public bool IsLastPage
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return lastPage; }
		}

		/// <summary>
		/// Draws page _page (from 1) of the printout of GIS_Viewer with the page settings of
		/// _document, and shows it. Returns the number of the page shown, which is the last page
		/// when the printout has fewer pages.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public string Preview(PrintDocument _document, int _page)
		{
			int shown = 0;
			lastPage = true;
			if ((viewerControl == null) || (_document == null))
				return "";

			PageSettings ps = _document.DefaultPageSettings;
			Rectangle pageBounds = ps.Bounds;
			Rectangle marginBounds = Rectangle.FromLTRB(
				pageBounds.Left + ps.Margins.Left, pageBounds.Top + ps.Margins.Top,
				pageBounds.Right - ps.Margins.Right, pageBounds.Bottom - ps.Margins.Bottom);
			// page sizes come in hundredths of an inch
			int w = Math.Max(1, pageBounds.Width * PREVIEW_DPI / 100);
			int h = Math.Max(1, pageBounds.Height * PREVIEW_DPI / 100);

			DRAROVEL_Printer printer = new DRAROVEL_Printer(_document);
			DRAROVEL_Printer oldPrinter = viewerControl.CurrentPrinter;
			viewerControl.CurrentPrinter = printer;
			try {
				// pages before _page are drawn too, so that page handlers see them in order
				for (int page = 1; page <= Math.Max(1, _page); page++) {
					Bitmap bmp = new Bitmap(w, h);
					bmp.SetResolution(PREVIEW_DPI, PREVIEW_DPI);
					bool more;
					using (Graphics g = Graphics.FromImage(bmp)) {
						g.Clear(Color.White);
						PrintPageEventArgs args = new PrintPageEventArgs(g, marginBounds, pageBounds, ps);
						printer.PageNumber = page;
						viewerControl.EventBeforePrint(viewerControl, args);
						more = args.HasMorePages;
					}
					if (pageImage != null)
						pageImage.Dispose();
					pageImage = bmp;
					shown = page;
					lastPage = !more;
					if (!more)
						break;
				}
			}
			finally {
				viewerControl.CurrentPrinter = oldPrinter;
				object obj = printer;
				GisDefs.FreeObject(ref obj);
			}
			Invalidate();
			return shown.ToString();
		}

		/// <summary>Lays the page out again for the new size of the control.</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ResizeEx(EventArgs _e)
		{
			Invalidate();
		}

		protected override void OnResize(EventArgs _e)
		{
			base.OnResize(_e);
			ResizeEx(_e);
		}

		protected override void OnPaint(PaintEventArgs _e)
		{
			base.OnPaint(_e);
			if (pageImage == null)
				return;
			int margin = 8;
			double sx = (ClientSize.Width - 2.0 * margin) / pageImage.Width;
			double sy = (ClientSize.Height - 2.0 * margin) / pageImage.Height;
			double s = Math.Min(sx, sy);
			if (s <= 0)
				return;
			int w = (int)Math.Round(pageImage.Width * s);
			int h = (int)Math.Round(pageImage.Height * s);
			Rectangle r = new Rectangle((ClientSize.Width - w) / 2, (ClientSize.Height - h) / 2, w, h);
			_e.Graphics.DrawImage(pageImage, r);
			_e.Graphics.DrawRectangle(Pens.Black, r);
		}

		protected override void Dispose(bool _disposing)
		{
			if (_disposing && (pageImage != null)) {
				pageImage.Dispose();
				pageImage = null;
			}
			base.Dispose(_disposing);
		}

		[CLSCompliant(false)]
		[ComVisible(false)]
		public class MetaClass : Borland.Delphi.ComponentClassType
		{
			public static MetaClass Instance = new MetaClass();

			public MetaClass()
			{
				FInstanceTypeHandle = typeof(DRAROVEL_ControlPrintPreview).TypeHandle;
			}

			public virtual object CreateInstance()
			{
				return new DRAROVEL_ControlPrintPreview();
			}
		}
	}
}
