using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using LorlaRel.NDK;
using Xunit;

namespace LorlaRel.Tests
{
	public class GpsNmeaTests
	{
		[DllImport("libc")] private static extern int pipe(int[] _fds);
		[DllImport("libc")] private static extern IntPtr write(int _fd, byte[] _buf, IntPtr _count);
		[DllImport("libc")] private static extern int close(int _fd);

		[Fact]
		public void LinesReceivedByThePortMonitorAreParsed()
		{
			int[] fds = new int[2];
			Assert.Equal(0, pipe(fds));
			List<string> names = new List<string>();
			ManualResetEvent position = new ManualResetEvent(false);
			using (DRAROVEL_GpsNmea gps = new DRAROVEL_GpsNmea())
			{
				gps.NmeaData += (sender, e) => names.Add(e.Name + (e.Parsed ? "+" : "-"));
				gps.Position += (sender, e) => position.Set();
				// No file bears the port's name (a hidden string) here, so no device opens; a pipe stands in.
				gps.Active = true;
				Assert.False(gps.Active);
				byte[] data = Encoding.ASCII.GetBytes("$GPGSV,1,1,00*79\r\n$GPGGA,123519,4807.038,N,01131.000,E,1,08,0.9,545.4,M,46.9,M,,*47\r\n");
				write(fds[1], data, (IntPtr)data.Length);
				gps.monitor.PortHandle = (IntPtr)fds[0];

				Assert.True(position.WaitOne(5000));
				Assert.Equal(48 + 7.038 / 60, gps.Latitude, 9);
				Assert.Equal(new List<string> { "GPGSV-", "GPGGA+" }, names);
			}
			// Disposing closed the port: the pipe's read end.
			Assert.Equal(-1, close(fds[0]));
			close(fds[1]);
		}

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

		[DllImport("libc")] private static extern int mkfifo(string _path, int _mode);

		[Fact]
		public void ActivePortReadsTheSentencesWrittenToIt()
		{
			// The port is opened by its name, the placeholder of the hidden string: a FIFO here.
			string dir = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "gps-" + Guid.NewGuid().ToString("N"));
			string cwd = Environment.CurrentDirectory;
			System.IO.Directory.CreateDirectory(dir);
			Environment.CurrentDirectory = dir;
			try
			{
				Assert.Equal(0, mkfifo(Strings.ResourceStrings.ResolveString(646258), 384));
				ManualResetEvent position = new ManualResetEvent(false);
				using (DRAROVEL_GpsNmea gps = new DRAROVEL_GpsNmea())
				{
					gps.Position += (sender, e) => position.Set();
					gps.Active = true;
					Assert.True(gps.Active);
					System.IO.File.WriteAllText(Strings.ResourceStrings.ResolveString(646258), "$GPGGA,123519,4807.038,N,01131.000,E,1,08,0.9,545.4,M,46.9,M,,*47\r\n");

					Assert.True(position.WaitOne(5000));
					Assert.Equal(11 + 31.0 / 60, gps.Longitude, 9);
				}
			}
			finally
			{
				Environment.CurrentDirectory = cwd;
				System.IO.Directory.Delete(dir, true);
			}
		}
	}
}
