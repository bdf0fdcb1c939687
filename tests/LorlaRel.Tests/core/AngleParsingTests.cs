using System;
using LorlaRel.NDK;
using LorlaRel.NDK.Units;
using Xunit;

namespace LorlaRel.Tests
{
	public class AngleParsingTests
	{
		[Fact]
		public void DegreesMinutesSecondsAndHemisphereAreRead()
		{
			double expected = (12 + 30 / 60.0) * Math.PI / 180;
			Assert.Equal(expected, GisDefs.GisStrToAngle("12 30"), 9);
			Assert.Equal(-expected, GisDefs.GisStrToLatitude("12\u00B030'0\" S"), 9);
		}

		[Fact]
		public void TextThatIsNoAngleIsRejected()
		{
			Assert.Throws<EGIS_Exception>(() => GisDefs.GisStrToAngle("twelve"));
		}
	}
}
