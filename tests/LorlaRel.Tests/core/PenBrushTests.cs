using LorlaRel.NDK;
using Xunit;

namespace LorlaRel.Tests
{
	public class PenBrushTests
	{
		[Fact]
		public void BrushModeFollowsStyleAndBitmap()
		{
			DRAROVEL_Brush brush = new DRAROVEL_Brush();
			Assert.Equal(DRAROVEL_BrushMode.gisBrushModeSolid, brush.Mode);

			brush.Style = DRAROVEL_BrushStyle.gisBsClear;
			Assert.Equal(DRAROVEL_BrushMode.gisBrushModeTransparent, brush.Mode);

			brush.Style = DRAROVEL_BrushStyle.gisBsCross;
			Assert.Equal(DRAROVEL_BrushMode.gisBrushModeNormal, brush.Mode);
			Assert.Equal(4, brush.Hatch);

			using (System.Drawing.Bitmap bmp = new System.Drawing.Bitmap(2, 2))
			{
				brush.Bitmap = bmp;
				Assert.Equal(DRAROVEL_BrushMode.gisBrushModeTexture, brush.Mode);
			}
		}

		[Fact]
		public void PenAssignCopiesEverySettingAndResetRestoresDefaults()
		{
			DRAROVEL_Pen source = new DRAROVEL_Pen();
			source.Color = System.Drawing.Color.Red;
			source.Width = 5;
			source.Style = DRAROVEL_PenStyle.gisPsDash;
			source.Mode = DRAROVEL_PenMode.gisPmXor;

			DRAROVEL_Pen pen = new DRAROVEL_Pen();
			pen.Assign(source);
			Assert.Equal(System.Drawing.Color.Red, pen.Color);
			Assert.Equal(5, pen.Width);
			Assert.Equal(DRAROVEL_PenStyle.gisPsDash, pen.Style);
			Assert.Equal(DRAROVEL_PenMode.gisPmXor, pen.Mode);

			pen.Reset();
			Assert.Equal(System.Drawing.Color.Black, pen.Color);
			Assert.Equal(1, pen.Width);
			Assert.Equal(DRAROVEL_PenStyle.gisPsSolid, pen.Style);
		}

		[Fact]
		public void AnExportPenWithAHatchKeepsTheScreenPenAlive()
		{
			// With a hatch no new export pen is built, so the pen already held must stay usable.
			DRAROVEL_PenPlus pen = new DRAROVEL_PenPlus();
			pen.Width = 3;
			pen.SelectPen();
			DRAROVEL_LogBrush brush = pen.LogBrush;
			brush.hatch = (System.IntPtr)1;
			pen.LogBrush = brush;
			Assert.Equal(3f, pen.SelectPenEx().Width);
		}
	}
}
