using System.Collections.Generic;
using LorlaRel.NDK;
using Xunit;

namespace LorlaRel.Tests
{
	public class GpsNmeaTests
	{
		[Fact]
		public void GgaSentenceSetsThePosition()
		{
			DRAROVEL_GpsNmea gps = new DRAROVEL_GpsNmea();
			List<string> names = new List<string>();
			gps.NmeaData += (sender, e) => names.Add(e.Name + (e.Parsed ? "+" : "-"));

			Assert.True(gps.ParseSentence("$GPGGA,123519,4807.038,N,01131.000,E,1,08,0.9,545.4,M,46.9,M,,*47"));

			Assert.Equal(48 + 7.038 / 60, gps.Latitude, 9);
			Assert.Equal(11 + 31.0 / 60, gps.Longitude, 9);
			Assert.Equal(545.4, gps.Altitude, 9);
			Assert.Equal(8, gps.Satellites);
			Assert.Equal(new List<string> { "GPGGA+" }, names);
		}

		[Fact]
		public void RmcSentenceSetsSpeedCourseAndDate()
		{
			DRAROVEL_GpsNmea gps = new DRAROVEL_GpsNmea();
			Assert.True(gps.ParseSentence("$GPRMC,123519,A,4807.038,S,01131.000,W,022.4,084.4,230394,003.1,W*65"));
			Assert.Equal(-(48 + 7.038 / 60), gps.Latitude, 9);
			Assert.Equal(-(11 + 31.0 / 60), gps.Longitude, 9);
			Assert.Equal(22.4 * 1.852, gps.Speed, 9);
			Assert.Equal(84.4, gps.Course, 9);
			Assert.Equal(new System.DateTime(1994, 3, 23, 12, 35, 19), gps.PositionTime);
		}

		[Fact]
		public void SentenceWithAWrongChecksumIsRejected()
		{
			DRAROVEL_GpsNmea gps = new DRAROVEL_GpsNmea();
			bool raised = false;
			gps.NmeaData += (sender, e) => raised = true;
			Assert.False(gps.ParseSentence("$GPGGA,123519,4807.038,N,01131.000,E,1,08,0.9,545.4,M,46.9,M,,*48"));
			Assert.False(raised);
			Assert.Equal(0, gps.Latitude);
		}
	}
}
