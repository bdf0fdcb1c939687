/*
 * Runs a background thread that keeps a Win32 serial port open at a chosen number and baud rate,
 * polls its input queue, and reports how many bytes are waiting to a single registered handler,
 * which can then pull them with ReadBytes. Opening and closing both go through the IsOpen setter,
 * which retries under a lock on the instance; the poll takes the same lock, and the handler
 * accessors are synchronized on it too. Changing the port number or baud rate closes the port,
 * applies the value, then reopens it if it was open before. A PortHandle of -1 means no port is
 * open.
 */
using System;
using System.ComponentModel;
using Microsoft.Win32;
using Borland.Vcl;
using LorlaRel.NDK.Units;
namespace SerialPorts {
	/// <summary>
	/// Thread that opens a serial port and reports incoming data.
	/// </summary>
	internal class SerialPortMonitor : TThread {
		
		/// <summary>
		/// Port number that is formatted into the device name; SetPortNumber keeps it within 1 to
		/// 500.
		/// </summary>
		internal int PortNumberValue;
		
		internal int CurrentBaudRate;
		
		internal int TagValue;
		
		internal IndexedHandlerModels.IndexedHandler ReceivedHandler;
		
		/// <summary>
		/// Re-entry guard: CheckInputQueue skips its work while a previous poll is still inside the
		/// handler.
		/// </summary>
		internal bool IsReceiving;
		
		/// <summary>
		/// Win32 handle of the open port; -1 (INVALID_HANDLE_VALUE) marks it closed, and HasHandle,
		/// IsOpen and ApplyOpenState all test against it.
		/// </summary>
		internal nint PortHandle;
		
		internal nint StopEvent;
		
		internal bool StopRequested;
		
		/// <summary>
		/// Set as the last step of Execute, after the port and both events have been closed.
		/// </summary>
		internal bool Finished;
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal bool HasHandle() {
			bool result;
			bool handleValid;
			// The port counts as open exactly when the handle is not -1; no check is made that the
			// device still responds.
			handleValid = Borland.Vcl.THandleHelper.op_Inequality(this.PortHandle, -1L);
			result = handleValid;
			return result;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void ApplyOpenState([System.Runtime.InteropServices.In]
		bool open) {
			int attempts;
			Borland.Vcl._DCB dcb;
			string portName;
			object[] formatArgs;
			object closeError;
			object openError;
			object retryCloseError;
			// Each pass ends with a 50 ms sleep, so the loop tries at most 11 times, about 550 ms,
			// before giving up without throwing.
			attempts = 11;
			lock (this) {
			// The lock covers the whole retry loop, so CheckInputQueue cannot call ClearCommError
			// on a handle that is being replaced.
			while (IsOpen != open) {
				try {
					if (!open) {
						// Closing is done by throwing a silent Abort here: the catch block below
						// closes the handle and sets it to -1, and then IsOpen equals false, which
						// ends the loop.
						Borland.Vcl.Units.SysUtils.Abort();
					}
					// Any existing handle is closed first, so a reopen always starts from a fresh
					// CreateFile; errors from closing are dropped.
					try {
						if (Borland.Vcl.THandleHelper.op_Inequality(this.PortHandle, -1L)) {
							Interop.NativeMethods.CloseHandle(this.PortHandle);
						}
					} catch (System.Exception closeException) {
						closeError = closeException;
						Borland.Delphi.Units.System.ExceptionObject = closeError;
						Borland.Delphi.Units.System.ExceptionObject = null;
					}
					this.PortHandle = Borland.Vcl.THandleHelper.op_Implicit(-1);
					portName = Strings.ResourceStrings.ResolveString(646258);
					formatArgs = new object[1];
					formatArgs[0] = this.PortNumberValue;
					portName = Borland.Vcl.Units.SysUtils.Format(portName, formatArgs);
					// Requests read and write access (0xC0000000), no sharing and OPEN_EXISTING,
					// so this fails if the port does not exist or another process holds it.
					this.PortHandle = Interop.NativeMethods.CreateFile(portName, 3221225472u, 0u, System.IntPtr.Zero, 3u, 0u, System.IntPtr.Zero);
					if (Borland.Vcl.THandleHelper.op_Equality(this.PortHandle, -1L)) {
						Borland.Vcl.Units.SysUtils.Abort();
					}
					Interop.NativeMethods.GetCommState(this.PortHandle, out dcb);
					// Only the binary flag is set; parity and stop bits are set to zero and data
					// bits to 8, on top of whatever state GetCommState returned.
					dcb.Flags = 1;
					dcb.Parity = 0;
					dcb.StopBits = 0;
					dcb.BaudRate = (uint)BaudRate;
					dcb.ByteSize = 8;
					// Mask 1 is EV_RXCHAR; both this call and SetCommState must succeed, or the
					// catch block closes the handle again and the loop retries.
					if ((int)Interop.NativeMethods.SetCommMask(this.PortHandle, 1u) == 0) {
						Borland.Vcl.Units.SysUtils.Abort();
					}
					if ((int)Interop.NativeMethods.SetCommState(this.PortHandle, ref dcb) == 0) {
						Borland.Vcl.Units.SysUtils.Abort();
					}
				} catch (System.Exception openException) {
					openError = openException;
					Borland.Delphi.Units.System.ExceptionObject = openError;
					try {
						if (Borland.Vcl.THandleHelper.op_Inequality(this.PortHandle, -1L)) {
							Interop.NativeMethods.CloseHandle(this.PortHandle);
						}
					} catch (System.Exception retryCloseException) {
						retryCloseError = retryCloseException;
						Borland.Delphi.Units.System.ExceptionObject = retryCloseError;
						Borland.Delphi.Units.System.ExceptionObject = null;
					}
					this.PortHandle = Borland.Vcl.THandleHelper.op_Implicit(-1);
					Borland.Delphi.Units.System.ExceptionObject = null;
				}
				System.Threading.Thread.Sleep(50);
				attempts = attempts - 1;
				if (attempts == 0) {
					break;
				}
			}
			;
			}
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void SetPortNumber([System.Runtime.InteropServices.In]
		int value) {
			bool wasOpen;
			wasOpen = IsOpen;
			IsOpen = false;
			// An out-of-range value leaves the port closed and the old number in place; for
			// example, 600 on an open port closes it and it stays closed.
			if (value < 1 || value > 500) {
			}
			else {
				PortNumberValue = value;
				IsOpen = wasOpen;
			}
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void SetBaudRate([System.Runtime.InteropServices.In]
		int value) {
			bool wasOpen;
			wasOpen = IsOpen;
			IsOpen = false;
			// Rounds the value to the nearest standard rate: each threshold is the midpoint
			// between two neighbouring rates. For example, 9000 passes 7200 but not 12000, so 9600
			// is chosen. A negative value leaves the rate unchanged, and the port is still
			// reopened.
			if (value >= 0) {
				CurrentBaudRate = 110;
			}
			if (value >= 205) {
				CurrentBaudRate = 300;
			}
			if (value >= 450) {
				CurrentBaudRate = 600;
			}
			if (value >= 900) {
				CurrentBaudRate = 1200;
			}
			if (value >= 1800) {
				CurrentBaudRate = 2400;
			}
			if (value >= 3600) {
				CurrentBaudRate = 4800;
			}
			if (value >= 7200) {
				CurrentBaudRate = 9600;
			}
			if (value >= 12000) {
				CurrentBaudRate = 14400;
			}
			if (value >= 16800) {
				CurrentBaudRate = 19200;
			}
			if (value >= 28800) {
				CurrentBaudRate = 38400;
			}
			if (value >= 47200) {
				CurrentBaudRate = 56000;
			}
			if (value >= 56800) {
				CurrentBaudRate = 57600;
			}
			if (value >= 86400) {
				CurrentBaudRate = 115200;
			}
			if (value >= 121600) {
				CurrentBaudRate = 128000;
			}
			if (value >= 192000) {
				CurrentBaudRate = 256000;
			}
			IsOpen = wasOpen;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override void Execute() {
			Borland.Vcl._OVERLAPPED overlapped;
			overlapped = default;
			// Creates a manual-reset event that starts signalled and is stored in a local
			// OVERLAPPED; it is only closed on exit.
			overlapped.hEvent = Interop.NativeMethods.CreateEvent(System.IntPtr.Zero, (Borland.Delphi.LongBool)(-1), (Borland.Delphi.LongBool)(-1), null);
			while (true) {
				// The loop stops when the thread is terminated. StopRequested is checked only
				// while no port is open, after the extra 500 ms wait.
				if (Terminated) {
					break;
				}
				System.Threading.Thread.Sleep(200);
				if (Borland.Vcl.THandleHelper.op_Equality(this.PortHandle, -1L)) {
					System.Threading.Thread.Sleep(500);
					if (StopRequested) {
						break;
					}
				}
				// Called even when no port is open; ClearCommError then fails, and setting IsOpen
				// to false has nothing left to close.
				CheckInputQueue();
			}
			;
			// Mask 15 aborts and clears both the transmit and receive queues before the handle is
			// released.
			Interop.NativeMethods.PurgeComm(this.PortHandle, 15u);
			// Closes a port that the caller left open.
			IsOpen = false;
			Interop.NativeMethods.CloseHandle(overlapped.hEvent);
			Interop.NativeMethods.CloseHandle(this.StopEvent);
			Finished = true;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal void CheckInputQueue() {
			Borland.Vcl._COMSTAT status;
			bool busy;
			busy = true;
			status = default;
			status.__Initialize__();
			// When IsReceiving is already true the poll returns at once, so the handler never runs
			// twice at the same time on this instance.
			if (this.IsReceiving != busy) {
				this.IsReceiving = true;
				try {
					uint errors;
					lock (this) {
					// Returns the count of waiting bytes in cbInQue; a failure here is treated as
					// a lost device, and the port is closed.
					if ((int)Interop.NativeMethods.ClearCommError(this.PortHandle, out errors, out status) == 0) {
						IsOpen = false;
						Borland.Delphi.Units.System.ExceptionObject = null;
						return;
					}
					}
					if (GetReceivedHandler() != null) {
						// Invoked outside the lock with the number of bytes in the input queue,
						// which may be 0; the handler is expected to call ReadBytes for them.
						GetReceivedHandler().Invoke(this, (int)status.cbInQue);
					}
				} finally {
					this.IsReceiving = false;
				}
			}
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public SerialPortMonitor() : base(false) {
			this.PortNumberValue = 1;
			this.CurrentBaudRate = 4800;
			this.PortHandle = Borland.Vcl.THandleHelper.op_Implicit(-1);
			this.IsReceiving = false;
			// A manual-reset event that starts unsignalled; Dispose signals it, and Execute closes
			// it when it exits.
			this.StopEvent = Interop.NativeMethods.CreateEvent(System.IntPtr.Zero, (Borland.Delphi.LongBool)(-1), (Borland.Delphi.LongBool)0, null);
			this.StopRequested = false;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void Dispose() {
			if (!Disposed_) {
				// StopRequested is set before the base Dispose so Execute can leave its loop, and
				// Disposed_ keeps a second call from doing anything.
				this.StopRequested = true;
				Interop.NativeMethods.SetEvent(this.StopEvent);
				base.Dispose();
				Disposed_ = true;
			}
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public uint ReadBytes(byte[] buffer, uint count) {
			bool succeeded;
			uint result;
			uint bytesRead;
			// A blocking, non-overlapped read of up to count bytes; a failed read returns 0, the
			// same as reading nothing.
			succeeded = (uint)(int)Interop.NativeMethods.ReadFile(this.PortHandle, buffer, count, out bytesRead, System.IntPtr.Zero) != 0u;
			if (!succeeded) {
				result = 0;
			}
			else {
				result = bytesRead;
			}
			return result;
		}
		
		[Browsable(false)]
		public bool IsOpen {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				bool result;
				bool hasHandle;
				hasHandle = HasHandle();
				result = hasHandle;
				return result;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set {
				// Blocks the caller for up to about 550 ms while ApplyOpenState retries.
				ApplyOpenState(value);
			}
		}
		
		[Browsable(false)]
		public int PortNumber {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				int result;
				int number;
				number = PortNumberValue;
				result = number;
				return result;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set {
				SetPortNumber(value);
			}
		}
		
		[Browsable(false)]
		public int BaudRate {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				int result;
				int rate;
				rate = CurrentBaudRate;
				result = rate;
				return result;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set {
				SetBaudRate(value);
			}
		}
		
		[Browsable(false)]
		public int Tag {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				int result;
				int tag;
				tag = this.TagValue;
				result = tag;
				return result;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set {
				this.TagValue = value;
			}
		}
		
		/// <summary>
		/// Synchronized takes the monitor on this, the same lock used by ApplyOpenState and
		/// CheckInputQueue.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public IndexedHandlerModels.IndexedHandler GetReceivedHandler() {
			IndexedHandlerModels.IndexedHandler result;
			IndexedHandlerModels.IndexedHandler handler;
			handler = this.ReceivedHandler;
			result = handler;
			return result;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void SetReceivedHandler(IndexedHandlerModels.IndexedHandler handler) {
			this.ReceivedHandler = handler;
		}
		
		[Browsable(false)]
		public event IndexedHandlerModels.IndexedHandler DataReceived {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add {
				// Only one handler is stored: adding a handler replaces the one added before.
				SetReceivedHandler(value);
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove {
			}
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static SerialPortMonitor() {
			// Forces the static initialisation of the GisGps unit before this class is used.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisGps).TypeHandle);
		}
		
		[System.Runtime.InteropServices.ComVisible(false)]
		[System.CLSCompliant(false)]
		public class MonitorClassInfo : ThreadFactory {
			public static SerialPortMonitor.MonitorClassInfo SharedInstance;
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public MonitorClassInfo() : base() {
				base.FInstanceTypeHandle = typeof(SerialPortMonitor).TypeHandle;
				base.FClassParent = Borland.Vcl.TThread.ThreadFactory.Instance;
			}
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			static MonitorClassInfo() {
				// Creates the shared factory, then makes sure the monitor class's own static
				// constructor has run.
				SharedInstance = new SerialPortMonitor.MonitorClassInfo();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SerialPortMonitor).TypeHandle);
			}
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public virtual object CreateInstance() {
				object result;
				SerialPortMonitor monitor;
				monitor = new SerialPortMonitor();
				result = monitor;
				return result;
			}
		}
	}
}
