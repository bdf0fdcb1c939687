using System;
using LorlaRel.NDK;
using LorlaRel.NDK.Units;
using Xunit;

namespace LorlaRel.Tests
{
	public class ProjectionTests
	{
		private const double D2R = Math.PI / 180;

		[Fact]
		public void UtmZone33NorthProjectsAndReturnsAPoint()
		{
			DRAROVEL_CSProjectedCoordinateSystem cs = GisCsSystems.CSProjectedCoordinateSystemList().ByEPSG(32633) as DRAROVEL_CSProjectedCoordinateSystem;
			Assert.NotNull(cs);
			// On the central meridian (15 E) the easting is the false easting and the northing is
			// 0.9996 times the meridian arc of WGS 84 to 52 N.
			DRAROVEL_Point p = cs.FromWGS(GisDefs.GisPoint(15 * D2R, 52 * D2R));
			Assert.Equal(500000, p.X, 2);
			Assert.Equal(5761038.21, p.Y, 1);
			DRAROVEL_Point q = cs.FromWGS(GisDefs.GisPoint(17.25 * D2R, 48.5 * D2R));
			DRAROVEL_Point back = cs.ToWGS(q);
			Assert.Equal(17.25, back.X / D2R, 7);
			Assert.Equal(48.5, back.Y / D2R, 7);
		}

		[Fact]
		public void AmericanPolyconicGivesSnydersExampleOnClarke1866()
		{
			// Snyder, Map Projections - A Working Manual: phi0 30 N, lambda0 96 W, point 40 N 75 W.
			DRAROVEL_CSProjPolyconicAmerican prj = new DRAROVEL_CSProjPolyconicAmerican(9818, "American_Polyconic");
			prj.Datum = GisCsBase.CSDatumList().ByEPSG(6267);
			prj.CentralMeridian = -96 * D2R;
			prj.LatitudeOfOrigin = 30 * D2R;
			DRAROVEL_Point p = prj.Project(GisDefs.GisPoint(-75 * D2R, 40 * D2R));
			Assert.InRange(p.X, 1776774.4, 1776774.6);
			Assert.InRange(p.Y, 1319657.7, 1319657.9);
			DRAROVEL_Point back = prj.Unproject(p);
			Assert.Equal(-75, back.X / D2R, 8);
			Assert.Equal(40, back.Y / D2R, 8);
		}

		[Fact]
		public void RobinsonUsesItsTableAtTheNodesAndInvertsBetweenThem()
		{
			DRAROVEL_CSProjRobinson prj = new DRAROVEL_CSProjRobinson(810060, "Robinson");
			double a = prj.Datum.Ellipsoid.SemiMajor;
			DRAROVEL_Point p = prj.Project(GisDefs.GisPoint(-75 * D2R, 50 * D2R));
			Assert.Equal(a * 0.8487 * 0.8679 * (-75 * D2R), p.X, 3);
			Assert.Equal(a * 1.3523 * 0.6176, p.Y, 3);
			DRAROVEL_Point q = prj.Project(GisDefs.GisPoint(33.3 * D2R, -47.5 * D2R));
			DRAROVEL_Point back = prj.Unproject(q);
			Assert.Equal(33.3, back.X / D2R, 7);
			Assert.Equal(-47.5, back.Y / D2R, 7);
		}

		[Fact]
		public void LabordeMadagascarReturnsThePoint()
		{
			DRAROVEL_CSProjLabordeMadagaskar prj = new DRAROVEL_CSProjLabordeMadagaskar(810121, "Laborde");
			DRAROVEL_Point p = prj.Project(GisDefs.GisPoint(44.4576 * D2R, -16.194 * D2R));
			Assert.Equal(0, prj.Error);
			DRAROVEL_Point back = prj.Unproject(p);
			Assert.Equal(44.4576, back.X / D2R, 7);
			Assert.Equal(-16.194, back.Y / D2R, 7);
		}

		[Fact]
		public void ED50PointIsShiftedToWgs84AndBack()
		{
			DRAROVEL_CSDatum ed50 = GisCsBase.CSDatumList().ByEPSG(6230);
			DRAROVEL_Point3D p = GisDefs.GisPoint3D(10 * D2R, 50 * D2R, 0, 0);
			ed50.ToWGS3D_Ref(ref p);
			// The geocentric translation (-87, -98, -121) of EPSG 1133.
			Assert.Equal(9.9988646, p.X / D2R, 6);
			Assert.Equal(49.9991986, p.Y / D2R, 6);
			ed50.FromWGS3D_Ref(ref p);
			Assert.Equal(10, p.X / D2R, 6);
			Assert.Equal(50, p.Y / D2R, 6);
		}

		[Fact]
		public void BritishNationalGridTakesTheOrdnanceSurveyWorkedExample()
		{
			DRAROVEL_CSProjectedCoordinateSystem cs = DRAROVEL_CSFactory.ByEPSG(27700) as DRAROVEL_CSProjectedCoordinateSystem;
			Assert.NotNull(cs);
			// 52 39 27.2531 N, 1 43 4.5177 E on OSGB 1936.
			double lat = 52 + 39 / 60.0 + 27.2531 / 3600, lon = 1 + 43 / 60.0 + 4.5177 / 3600;
			DRAROVEL_Point p = cs.Projection.Project(GisDefs.GisPoint(lon * D2R, lat * D2R));
			Assert.Equal(651409.903, p.X, 3);
			Assert.Equal(313177.270, p.Y, 3);
			DRAROVEL_Point back = cs.Projection.Unproject(p);
			Assert.Equal(lon, back.X / D2R, 8);
			Assert.Equal(lat, back.Y / D2R, 8);
		}

		[Fact]
		public void AmersfoortIsShiftedToWgs84ByItsDatasetTransformation()
		{
			DRAROVEL_CSDatum amersfoort = GisCsBase.CSDatumList().ByEPSG(6289);
			DRAROVEL_Point3D p = GisDefs.GisPoint3D(5.387638889 * D2R, 52.156160556 * D2R, 0, 0);
			amersfoort.ToWGS3D_Ref(ref p);
			// EPSG 15934, coordinate frame rotation on Bessel 1841: shifts (565.2369, 50.0087,
			// 465.658) m, rotations (1.9725, -1.7004, 9.0677) microradians, scale 4.0812 ppm.
			Assert.Equal(5.387204, p.X / D2R, 6);
			Assert.Equal(52.155172, p.Y / D2R, 6);
			amersfoort.FromWGS3D_Ref(ref p);
			Assert.Equal(5.387639, p.X / D2R, 6);
			Assert.Equal(52.156161, p.Y / D2R, 6);
		}

		[Fact]
		public void WebMercatorIsRegisteredAsEpsg3857()
		{
			DRAROVEL_CSProjectedCoordinateSystem cs = GisCsSystems.CSProjectedCoordinateSystemList().ByEPSG(3857) as DRAROVEL_CSProjectedCoordinateSystem;
			DRAROVEL_Point p = cs.FromWGS(GisDefs.GisPoint(10 * D2R, 50 * D2R));
			Assert.Equal(1113194.908, p.X, 2);
			Assert.Equal(6446275.841, p.Y, 2);
		}

		private static DRAROVEL_CSProjAbstract ProjectionOf(int geogcs, int method, DRAROVEL_CSProjParameters prms)
		{
			return new DRAROVEL_CSProjectedCoordinateSystem(0, "test", geogcs, 9001, method, prms).Projection;
		}

		private static void AssertForwardAndBack(DRAROVEL_CSProjAbstract prj, double lon, double lat, double x, double y)
		{
			DRAROVEL_Point p = prj.Project(GisDefs.GisPoint(lon * D2R, lat * D2R));
			// Within 1 cm of the published values, which are rounded to the centimetre.
			Assert.InRange(p.X, x - 0.01, x + 0.01);
			Assert.InRange(p.Y, y - 0.01, y + 0.01);
			DRAROVEL_Point back = prj.Unproject(p);
			Assert.Equal(lon, back.X / D2R, 8);
			Assert.Equal(lat, back.Y / D2R, 8);
		}

		[Fact]
		public void PolarStereographicGivesTheEpsgExamples()
		{
			// EPSG guidance note 7-2: WGS 84 / UPS North, 73 N 44 E, as variant A and as UPS.
			DRAROVEL_CSProjParameters a = GisCsSystems.CSProjectedCoordinateSystemList().DefaultParams(9810);
			a.LatitudeOfOrigin = 90 * D2R;
			a.CentralMeridian = 0;
			a.ScaleFactor = 0.994;
			a.FalseEasting = 2000000;
			a.FalseNorthing = 2000000;
			AssertForwardAndBack(ProjectionOf(4326, 9810, a), 44, 73, 3320416.75, 632668.43);
			AssertForwardAndBack(ProjectionOf(4326, 810056, a), 44, 73, 3320416.75, 632668.43);
			// Variant B: Australian Antarctic Polar Stereographic, 75 S 120 E.
			DRAROVEL_CSProjParameters b = GisCsSystems.CSProjectedCoordinateSystemList().DefaultParams(9829);
			b.StandardParallel_1 = -71 * D2R;
			b.CentralMeridian = 70 * D2R;
			b.FalseEasting = 6000000;
			b.FalseNorthing = 6000000;
			AssertForwardAndBack(ProjectionOf(4326, 9829, b), 120, -75, 7255380.79, 7053389.56);
		}

		[Fact]
		public void StereographicOnTheEllipsoidKeepsItsScale()
		{
			// Snyder's ellipsoidal oblique and equatorial formulas on WGS 84 with k0 1.
			DRAROVEL_CSProjParameters s = GisCsSystems.CSProjectedCoordinateSystemList().DefaultParams(810054);
			s.CentralMeridian = 10 * D2R;
			s.LatitudeOfOrigin = 45 * D2R;
			s.ScaleFactor = 1;
			s.FalseEasting = 0;
			s.FalseNorthing = 0;
			AssertForwardAndBack(ProjectionOf(4326, 810054, s), 12, 46, 154939.34, 113070.29);
			s.LatitudeOfOrigin = 0;
			AssertForwardAndBack(ProjectionOf(4326, 810054, s), 12, 3, 222510.90, 331902.70);
		}

		[Fact]
		public void Mercator1SPAppliesItsScaleFactor()
		{
			// EPSG guidance note 7-2: NEIEZ on Bessel 1841, k0 0.997, 3 S 120 E.
			DRAROVEL_CSProjParameters m = GisCsSystems.CSProjectedCoordinateSystemList().DefaultParams(9804);
			m.CentralMeridian = 110 * D2R;
			m.ScaleFactor = 0.997;
			m.FalseEasting = 3900000;
			m.FalseNorthing = 900000;
			AssertForwardAndBack(ProjectionOf(4211, 9804, m), 120, -3, 5009726.58, 569150.82);
		}

		[Fact]
		public void KrovakAppliesItsScaleFactor()
		{
			// EPSG guidance note 7-2: S-JTSK / Krovak (k0 0.9999), 50 12 32.442 N 16 50 59.179 E,
			// as southing and westing (no axis flip or rotation).
			DRAROVEL_CSProjParameters k = GisCsSystems.CSProjectedCoordinateSystemList().DefaultParams(9819);
			k.XScale = 1;
			k.YScale = 1;
			k.XYPlaneRotation = 0;
			AssertForwardAndBack(ProjectionOf(4156, 9819, k), 16 + 50 / 60.0 + 59.179 / 3600, 50 + 12 / 60.0 + 32.442 / 3600,
				1050538.63, 568990.99);
		}

		private static void AssertNear(DRAROVEL_Point p, double x, double y)
		{
			Assert.InRange(p.X, x - 0.01, x + 0.01);
			Assert.InRange(p.Y, y - 0.01, y + 0.01);
		}

		[Fact]
		public void MgiIsShiftedAsMgiToWgs84Three()
		{
			// PROJ 9.1.1 through EPSG 1618 (position vector, scale +2.4232 ppm) and Austria GK Central.
			DRAROVEL_CSProjectedCoordinateSystem cs = DRAROVEL_CSFactory.ByEPSG(31255) as DRAROVEL_CSProjectedCoordinateSystem;
			AssertNear(cs.FromWGS(GisDefs.GisPoint(13.731204292 * D2R, 47.578484139 * D2R)), 29988.460, 271157.973);
		}

		[Fact]
		public void NtfParisIsShiftedByItsConcatenatedOperation()
		{
			// PROJ 9.1.1 through NTF to WGS 84 (1), the Helmert step of EPSG 8094, and Lambert zone II.
			DRAROVEL_CSProjectedCoordinateSystem cs = DRAROVEL_CSFactory.ByEPSG(27572) as DRAROVEL_CSProjectedCoordinateSystem;
			AssertNear(cs.FromWGS(GisDefs.GisPoint(2.35 * D2R, 48.85 * D2R)), 600990.892, 2427961.512);
		}

		[Fact]
		public void HotineObliqueMercatorRectifiesWithTheGivenGridAngle()
		{
			// PROJ 9.1.1: RSO Malaya (variant A) and RSO Borneo (variant B), gamma not alpha.
			AssertForwardAndBack((DRAROVEL_CSFactory.ByEPSG(3168) as DRAROVEL_CSProjectedCoordinateSystem).Projection,
				102, 3.5, 444983.575, 387198.021);
			AssertForwardAndBack((DRAROVEL_CSFactory.ByEPSG(29873) as DRAROVEL_CSProjectedCoordinateSystem).Projection,
				114.5, 5.5, 534544.086, 608551.074);
		}

		[Fact]
		public void TwoPointObliqueMercatorRunsItsCentralLineThroughBothPoints()
		{
			DRAROVEL_CSProjHotineObliqueMercatorTwoPoint prj = new DRAROVEL_CSProjHotineObliqueMercatorTwoPoint(0, "Hotine_Oblique_Mercator_Two_Point");
			DRAROVEL_CSProjParameters prm = prj.Parameters;
			prm.LatitudeOfOrigin = 42 * D2R;
			prm.LongitudeOfPoint_1 = 10 * D2R;
			prm.LatitudeOfPoint_1 = 40 * D2R;
			prm.LongitudeOfPoint_2 = 20 * D2R;
			prm.LatitudeOfPoint_2 = 45 * D2R;
			prm.ScaleFactor = 1;
			prm.FalseEasting = 0;
			prm.FalseNorthing = 0;
			prj.Parameters = prm;
			DRAROVEL_Point p1 = prj.Project(GisDefs.GisPoint(10 * D2R, 40 * D2R));
			DRAROVEL_Point p2 = prj.Project(GisDefs.GisPoint(20 * D2R, 45 * D2R));
			// Both points lie on the central line, where the skew coordinate across it is 0.
			Assert.Equal(0, p1.X * prj.Q_cosrot - p1.Y * prj.Q_sinrot, 3);
			Assert.Equal(0, p2.X * prj.Q_cosrot - p2.Y * prj.Q_sinrot, 3);
			Assert.True(Math.Abs(p2.X - p1.X) + Math.Abs(p2.Y - p1.Y) > 100000);
		}

		[Fact]
		public void PolarStereographicVariantCCountsTheFalseNorthingAtTheFalseOrigin()
		{
			// EPSG guidance note 7-2: Petrels 1972 / Terre Adelie Polar Stereographic.
			AssertForwardAndBack((DRAROVEL_CSFactory.ByEPSG(2985) as DRAROVEL_CSProjectedCoordinateSystem).Projection,
				140 + 4 / 60.0 + 17.040 / 3600, -(66 + 36 / 60.0 + 18.820 / 3600), 303169.522, 244055.721);
		}

		[Fact]
		public void NtfParisGeographicIsShiftedAtGreenwichLongitudes()
		{
			// 0 grad, 52 grad on the Paris meridian is 2.33722917 E, 46.8 N; the translation
			// (-168, -60, 320) of NTF to WGS 84 (1) then gives 2.336534 E, 46.799949 N.
			DRAROVEL_CSGeographicCoordinateSystem cs = DRAROVEL_CSFactory.ByEPSG(4807) as DRAROVEL_CSGeographicCoordinateSystem;
			DRAROVEL_Point p = cs.ToWGS(GisDefs.GisPoint(0, 52));
			Assert.Equal(2.336534, p.X / D2R, 6);
			Assert.Equal(46.799949, p.Y / D2R, 6);
		}

		[Fact]
		public void InternationalMapOfTheWorldPolyconicReturnsThePoint()
		{
			DRAROVEL_CSProjInternationalMapWorldPolyconic prj = new DRAROVEL_CSProjInternationalMapWorldPolyconic(0, "IMW Polyconic");
			DRAROVEL_Point back = prj.Unproject(prj.Project(GisDefs.GisPoint(10 * D2R, 40 * D2R)));
			Assert.Equal(10, back.X / D2R, 6);
			Assert.Equal(40, back.Y / D2R, 6);
		}

		[Fact]
		public void WinkelTripelAveragesAitoffWithTheCosineOfItsStandardParallel()
		{
			// On the equator Aitoff gives x = R lambda, so with the default parallel of 50 28' N
			// Winkel Tripel gives (1 + cos 50 28') / 2 of that.
			DRAROVEL_Point w = new DRAROVEL_CSProjWinkelTripel(0, "Winkel_Tripel").Project(GisDefs.GisPoint(1, 0));
			DRAROVEL_Point a = new DRAROVEL_CSProjAitof(0, "Aitoff").Project(GisDefs.GisPoint(1, 0));
			Assert.Equal((1 + Math.Cos((50 + 28.0 / 60) * D2R)) / 2, w.X / a.X, 9);
		}

		private static int CountByCode(DRAROVEL_CSAbstractList list, int code)
		{
			int n = 0;
			for (int i = 0; i < list.Count(); i++)
				if (list[i].EPSG == code)
					n++;
			return n;
		}

		[Fact]
		public void CustomDatumsAscensionIsland1958AndDos714HaveCodesOfTheirOwn()
		{
			// ESRI 106237 and 106238, both on International 1924.
			DRAROVEL_CSDatumList list = GisCsBase.CSDatumList();
			Assert.Equal(1, CountByCode(list, 906238));
			DRAROVEL_CSDatum ascension = list.ByEPSG(906237);
			Assert.NotNull(ascension);
			Assert.Equal(7022, ascension.Ellipsoid.EPSG);
		}

		[Fact]
		public void BesselNamibiaIsListedUnderItsOldCode7006AndOnceUnder7046()
		{
			DRAROVEL_CSEllipsoidList list = GisCsBase.CSEllipsoidList();
			Assert.Equal(1, CountByCode(list, 7046));
			DRAROVEL_CSEllipsoid bessel = list.ByEPSG(7006);
			Assert.NotNull(bessel);
			Assert.Equal(6377483.865, bessel.SemiMajor, 3);
		}

		[Fact]
		public void LandsatReturnsThePoint()
		{
			DRAROVEL_CSProjLandsat prj = new DRAROVEL_CSProjLandsat(0, "Landsat");
			DRAROVEL_Point p = prj.Project(GisDefs.GisPoint(-100 * D2R, 40 * D2R));
			DRAROVEL_Point back = prj.Unproject(p);
			// The inverse iterates to 1e-7, so the point comes back to within a micro-degree.
			Assert.Equal(-100, back.X / D2R, 6);
			Assert.Equal(40, back.Y / D2R, 6);
		}
	}
}
