namespace Borland.Vcl
{
	using System;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	using Borland.Delphi;

	/// <summary>
	/// One display monitor as TScreen lists it: its handle and number, and its bounds and work
	/// area as the system reports them for that handle.
	/// </summary>
	[TUnitName("Borland.Vcl.Forms")]
	public class TMonitor
	{
		protected internal nint FHandle;
		protected internal int FMonitorNum;

		public TMonitor()
		{
		}

		[THandle]
		public nint Handle
		{
			[return: THandle]
			get { return FHandle; }
		}

		public int MonitorNum
		{
			get { return FMonitorNum; }
		}

		/// <summary>The monitor's info; all zero when the system does not know the handle.</summary>
		internal tagMONITORINFO GetInfo()
		{
			tagMONITORINFO info = default(tagMONITORINFO);
			info.cbSize = (uint)Marshal.SizeOf(typeof(tagMONITORINFO));
			Display.Monitoring.MonitorApi.GetMonitorInfoSafe(FHandle, ref info);
			return info;
		}

		public TRect BoundsRect
		{
			get { return GetInfo().rcMonitor; }
		}

		public TRect WorkareaRect
		{
			get { return GetInfo().rcWork; }
		}

		public int Left
		{
			get { return GetInfo().rcMonitor.Left; }
		}

		public int Top
		{
			get { return GetInfo().rcMonitor.Top; }
		}

		public int Width
		{
			get
			{
				TRect r = GetInfo().rcMonitor;
				return r.Right - r.Left;
			}
		}

		public int Height
		{
			get
			{
				TRect r = GetInfo().rcMonitor;
				return r.Bottom - r.Top;
			}
		}

		/// <summary>True for the primary monitor (MONITORINFOF_PRIMARY).</summary>
		public bool Primary
		{
			get { return (GetInfo().dwFlags & 1) != 0; }
		}

		public void Free()
		{
			TObjectHelper.Free(this);
		}
	}
}
