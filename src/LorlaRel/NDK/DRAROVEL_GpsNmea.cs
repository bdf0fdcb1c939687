using System;
using System.Collections;
using System.ComponentModel;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace LorlaRel.NDK
{
	/// <summary>
	///   GPS receiver fed with NMEA 0183 sentences, one line at a time: from its serial port, read
	///   by a SerialPortMonitor (PortNumber, BaudRate, Active), or through ParseSentence. Each
	///   sentence with a valid checksum raises NmeaData with its name and fields; GGA and RMC
	///   sentences also update the position (degrees, WGS 84), altitude (metres), speed (km/h),
	///   course (degrees), number of satellites and time of the fix, and then raise Position.
	///   Sentences from the port raise the events on the monitor's thread.
	/// </summary>
	[Borland.Delphi.TUnitName("LorlaRel.NDK.GisGps")]
	public class DRAROVEL_GpsNmea : Component
	{
		private DRAROVEL_GpsNmeaEvent nmeaDataEvent;
		private EventHandler positionEvent;
		private double latitude;
		private double longitude;
		private double altitude;
		private double speed;
		private double course;
		private int satellites;
		private DateTime positionTime;
		// Started by the first use of PortNumber, BaudRate or Active; stopped by Dispose.
		internal SerialPorts.SerialPortMonitor monitor;
		// Text received from the port after the last line end.
		private string received = "";

		/// <summary>
		///   Raised for every sentence with a valid checksum.
		/// </summary>
		public event DRAROVEL_GpsNmeaEvent NmeaData
		{
			add { nmeaDataEvent = (DRAROVEL_GpsNmeaEvent)Delegate.Combine(nmeaDataEvent, value); }
			remove { nmeaDataEvent = (DRAROVEL_GpsNmeaEvent)Delegate.Remove(nmeaDataEvent, value); }
		}

		/// <summary>
		///   Raised after a GGA or RMC sentence has updated the position.
		/// </summary>
		public event EventHandler Position
		{
			add { positionEvent = (EventHandler)Delegate.Combine(positionEvent, value); }
			remove { positionEvent = (EventHandler)Delegate.Remove(positionEvent, value); }
		}

		/// <summary>Latitude of the last fix in degrees, north positive.</summary>
		[Browsable(false)]
		public double Latitude { get { return latitude; } }

		/// <summary>Longitude of the last fix in degrees, east positive.</summary>
		[Browsable(false)]
		public double Longitude { get { return longitude; } }

		/// <summary>Altitude above mean sea level in metres (GGA).</summary>
		[Browsable(false)]
		public double Altitude { get { return altitude; } }

		/// <summary>Speed over ground in km/h (RMC).</summary>
		[Browsable(false)]
		public double Speed { get { return speed; } }

		/// <summary>Course over ground in degrees from true north (RMC).</summary>
		[Browsable(false)]
		public double Course { get { return course; } }

		/// <summary>Number of satellites used for the fix (GGA).</summary>
		[Browsable(false)]
		public int Satellites { get { return satellites; } }

		/// <summary>UTC time of the last fix; RMC also gives the date.</summary>
		[Browsable(false)]
		public DateTime PositionTime { get { return positionTime; } }

		/// <summary>Number of the serial port, 1 to 500 (COM1 is 1).</summary>
		[Browsable(false)]
		public int PortNumber { get { return port().PortNumber; } set { port().PortNumber = value; } }

		/// <summary>Speed of the port, taken as the nearest standard rate (4800 at first).</summary>
		[Browsable(false)]
		public int BaudRate { get { return port().BaudRate; } set { port().BaudRate = value; } }

		/// <summary>
		///   Opens or closes the port; reads false while the port could not be opened.
		/// </summary>
		[Browsable(false)]
		public bool Active { get { return port().IsOpen; } set { port().IsOpen = value; } }

		private SerialPorts.SerialPortMonitor port()
		{
			if (monitor == null)
			{
				monitor = new SerialPorts.SerialPortMonitor();
				monitor.DataReceived += dataReceived;
			}
			return monitor;
		}

		/// <summary>
		///   The monitor's report of _count bytes waiting at the port: reads them and hands each
		///   complete line to ParseSentence.
		/// </summary>
		private void dataReceived(object _sender, int _count)
		{
			if (_count <= 0)
				return;
			byte[] buffer = new byte[_count];
			received += System.Text.Encoding.ASCII.GetString(buffer, 0, (int)monitor.ReadBytes(buffer, (uint)_count));
			int end;
			while ((end = received.IndexOf('\n')) >= 0)
			{
				string line = received.Substring(0, end);
				received = received.Substring(end + 1);
				ParseSentence(line);
			}
		}

		/// <summary>Closes the port and stops its monitor.</summary>
		protected override void Dispose(bool _disposing)
		{
			if (_disposing && monitor != null)
			{
				monitor.IsOpen = false;
				monitor.Dispose();
				monitor = null;
			}
			base.Dispose(_disposing);
		}

		/// <summary>
		///   Reads one sentence ("$GPGGA,...*hh"). Returns false, raising nothing, when it does not
		///   start with '$' or its checksum (the XOR of the characters between '$' and '*') does
		///   not match; a sentence without a checksum is accepted.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool ParseSentence([In] string _sentence)
		{
			if (string.IsNullOrEmpty(_sentence))
				return false;
			string text = _sentence.Trim();
			if (text.Length < 2 || text[0] != '$')
				return false;
			int star = text.IndexOf('*');
			string body = star >= 0 ? text.Substring(1, star - 1) : text.Substring(1);
			if (star >= 0)
			{
				int sum = 0;
				foreach (char c in body)
					sum ^= c;
				int given;
				if (!int.TryParse(text.Substring(star + 1), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out given) || given != sum)
					return false;
			}
			string[] fields = body.Split(',');
			string name = fields[0];
			ArrayList items = new ArrayList();
			for (int i = 1; i < fields.Length; i++)
				items.Add(fields[i]);
			// The talker prefix (GP, GN, GL...) is not part of the sentence type.
			string kind = name.Length > 3 ? name.Substring(name.Length - 3) : name;
			bool parsed = false;
			if (kind == "GGA" && fields.Length > 9)
				parsed = parseGga(fields);
			else if (kind == "RMC" && fields.Length > 9)
				parsed = parseRmc(fields);
			if (nmeaDataEvent != null)
				nmeaDataEvent(this, new DRAROVEL_GpsNmeaEventArgs(name, items, parsed));
			if (parsed && positionEvent != null)
				positionEvent(this, EventArgs.Empty);
			return true;
		}

		/// <summary>
		///   GGA: time, latitude, N/S, longitude, E/W, fix quality, satellites, HDOP, altitude.
		///   A fix quality of 0 means no fix and changes nothing.
		/// </summary>
		private bool parseGga(string[] _f)
		{
			if (_f[6] == "" || _f[6] == "0")
				return false;
			double lat, lon;
			if (!parseCoordinate(_f[2], _f[3], 2, out lat) || !parseCoordinate(_f[4], _f[5], 3, out lon))
				return false;
			latitude = lat;
			longitude = lon;
			int.TryParse(_f[7], NumberStyles.Integer, CultureInfo.InvariantCulture, out satellites);
			double alt;
			if (double.TryParse(_f[9], NumberStyles.Float, CultureInfo.InvariantCulture, out alt))
				altitude = alt;
			setTime(_f[1], null);
			return true;
		}

		/// <summary>
		///   RMC: time, status (A valid, V void), latitude, N/S, longitude, E/W, speed in knots,
		///   course, date (ddmmyy).
		/// </summary>
		private bool parseRmc(string[] _f)
		{
			if (_f[2] != "A")
				return false;
			double lat, lon;
			if (!parseCoordinate(_f[3], _f[4], 2, out lat) || !parseCoordinate(_f[5], _f[6], 3, out lon))
				return false;
			latitude = lat;
			longitude = lon;
			double value;
			if (double.TryParse(_f[7], NumberStyles.Float, CultureInfo.InvariantCulture, out value))
				speed = value * 1.852;
			if (double.TryParse(_f[8], NumberStyles.Float, CultureInfo.InvariantCulture, out value))
				course = value;
			setTime(_f[1], _f[9]);
			return true;
		}

		/// <summary>
		///   Degrees from "dddmm.mmmm" (_degDigits digits of degrees) and a hemisphere letter; S
		///   and W are negative. Example: "4807.038", "N" gives 48.1173.
		/// </summary>
		private static bool parseCoordinate(string _value, string _hemisphere, int _degDigits, out double _result)
		{
			_result = 0;
			double minutes;
			int degrees;
			if (_value.Length <= _degDigits ||
			    !int.TryParse(_value.Substring(0, _degDigits), NumberStyles.Integer, CultureInfo.InvariantCulture, out degrees) ||
			    !double.TryParse(_value.Substring(_degDigits), NumberStyles.Float, CultureInfo.InvariantCulture, out minutes))
				return false;
			_result = degrees + minutes / 60.0;
			if (_hemisphere == "S" || _hemisphere == "W")
				_result = -_result;
			return true;
		}

		/// <summary>
		///   Sets PositionTime from "hhmmss(.ss)" and, when given, the date "ddmmyy"; without a date
		///   the date part of the previous time is kept.
		/// </summary>
		private void setTime(string _time, string _date)
		{
			double seconds;
			int hours, minutes;
			if (_time.Length < 6 ||
			    !int.TryParse(_time.Substring(0, 2), NumberStyles.Integer, CultureInfo.InvariantCulture, out hours) ||
			    !int.TryParse(_time.Substring(2, 2), NumberStyles.Integer, CultureInfo.InvariantCulture, out minutes) ||
			    !double.TryParse(_time.Substring(4), NumberStyles.Float, CultureInfo.InvariantCulture, out seconds))
				return;
			DateTime day = positionTime.Date;
			int dd, mm, yy;
			if (_date != null && _date.Length == 6 &&
			    int.TryParse(_date.Substring(0, 2), out dd) && int.TryParse(_date.Substring(2, 2), out mm) &&
			    int.TryParse(_date.Substring(4, 2), out yy) && mm >= 1 && mm <= 12)
			{
				int year = yy < 80 ? 2000 + yy : 1900 + yy;
				if (dd >= 1 && dd <= DateTime.DaysInMonth(year, mm))
					day = new DateTime(year, mm, dd);
			}
			positionTime = day.AddHours(hours).AddMinutes(minutes).AddSeconds(seconds);
		}
	}
}
