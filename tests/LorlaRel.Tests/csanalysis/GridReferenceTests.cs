using System;
using LorlaRel.NDK;
using Xunit;

namespace LorlaRel.Tests
{
	public class GridReferenceTests
	{
		private const double D2R = Math.PI / 180;

		[Fact]
		public void GeorefCodeGivesTheSouthWestCornerOfItsCell()
		{
			DRAROVEL_CSProjGEOREF prj = new DRAROVEL_CSProjGEOREF(810125, "GEOREF");
			// M K: 15-degree zones 165..180 E of 180 W and 135..150 N of 90 S; P G: degrees 13
			// and 6 in them; then 12 and 34 minutes.
			DRAROVEL_Point p = prj.UnprojectedTxt("MKPG1234");
			Assert.Equal(-1.8, p.X / D2R, 9);
			Assert.Equal(51 + 34 / 60.0, p.Y / D2R, 9);
		}

		[Fact]
		public void UnreadableGeorefCodeReportsAnError()
		{
			DRAROVEL_CSProjGEOREF prj = new DRAROVEL_CSProjGEOREF(810125, "GEOREF");
			DRAROVEL_Point p = prj.UnprojectedTxt("MKP");
			Assert.Equal(100, prj.Error);
			Assert.Equal(1.7e+308, p.X);
		}

		[Fact]
		public void MgrsCodeGivesItsPositionInTheRightLatitudeBand()
		{
			DRAROVEL_CSProjMGRS prj = new DRAROVEL_CSProjMGRS(810123, "MGRS");
			// 52 N 15 E: zone 33, band U, 100 km square WT, easting 500000, northing 5761038.
			DRAROVEL_Point p = prj.UnprojectedTxt("33UWT0000061038");
			Assert.Equal(15, p.X / D2R, 5);
			Assert.Equal(52, p.Y / D2R, 5);
		}

		[Fact]
		public void MgrsCodeWithAnUnknownLetterReportsAnError()
		{
			DRAROVEL_CSProjMGRS prj = new DRAROVEL_CSProjMGRS(810123, "MGRS");
			DRAROVEL_Point p = prj.UnprojectedTxt("33UIT0000061038");
			Assert.Equal(100, prj.Error);
			Assert.Equal(1.7e+308, p.Y);
		}
	}
}
