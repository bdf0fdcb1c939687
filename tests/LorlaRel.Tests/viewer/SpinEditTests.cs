using LorlaRel.NDK;
using Xunit;

namespace LorlaRel.Tests
{
	public class SpinEditTests
	{
		[Fact]
		public void ValueIsShownWithItsPrecisionAndReadBackFromTheText()
		{
			DRAROVEL_SpinEdit spin = new DRAROVEL_SpinEdit();
			spin.Precision = 2;
			spin.Value = 1.2345;
			Assert.Equal(1.23, spin.Value, 9);
			spin.Text = "7";
			Assert.Equal(7, spin.Value, 9);
			spin.Text = "x";
			Assert.Equal(0, spin.Value, 9);
		}

		[Fact]
		public void ValidNeedsANumberInsideTheRange()
		{
			DRAROVEL_SpinEdit spin = new DRAROVEL_SpinEdit();
			spin.MinVal = 0;
			spin.MaxVal = 10;
			spin.Value = 5;
			Assert.True(spin.Valid());
			spin.Value = 11;
			Assert.False(spin.Valid());
			spin.Text = "five";
			Assert.False(spin.Valid());
		}

		[Fact]
		public void ButtonsStepByIncrementAndStopAtTheLimits()
		{
			DRAROVEL_SpinEdit spin = new DRAROVEL_SpinEdit();
			spin.Precision = 1;
			spin.MinVal = 0;
			spin.MaxVal = 2;
			spin.Increment = 0.5;
			spin.Value = 1.3;
			DRAROVEL_UpDown buttons = spin.Controls[0] as DRAROVEL_UpDown;

			buttons.UpButton();
			Assert.Equal(2.0, spin.Value, 9);
			buttons.UpButton();
			Assert.Equal(2.0, spin.Value, 9);
			buttons.DownButton();
			Assert.Equal(1.5, spin.Value, 9);
		}

		[Fact]
		public void ScaleModeShowsAndReadsOneToN()
		{
			DRAROVEL_SpinEdit spin = new DRAROVEL_SpinEdit();
			spin.Mode = DRAROVEL_SpinEditMode.spinSCALE;
			spin.Value = 0.0005;
			Assert.Equal("1:2000", spin.Text);
			spin.Text = "1:500";
			Assert.Equal(0.002, spin.Value, 9);
		}
	}
}
