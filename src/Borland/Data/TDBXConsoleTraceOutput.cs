using System;
using System.Runtime.InteropServices;
using Borland.Data;
using Borland.Delphi;
using System.Runtime.CompilerServices;
namespace Borland.Data
{
	/// <summary>
	/// A <see cref="Borland.Data.TDBXTraceOutput"/> implementation that uses the standard output as its
	///  trace output device.
	/// </summary>
	[TUnitName("Borland.Data.DBXTrace")]
	public class TDBXConsoleTraceOutput : TDBXTraceOutput
	{
		/// <summary>
		/// Nothing to do.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal override void Open()
		{
		}

		/// <summary>
		/// The overridden method to write a line.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal override void WriteTraceln(string Line)
		{
			// Goes through the Delphi standard output text rather than System.Console, so the
			// write takes part in the runtime's I/O result tracking.
			Borland.Delphi.TextOutput.Output.WriteWideString(Line, 0).WriteLn();
			// Raises any pending I/O error from the write, instead of leaving it set for a later,
			// unrelated check.
			Borland.Delphi.Units.System.CheckInOutResult();
		}

		/// <summary>
		/// The overridden method to dispose of this object properly.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void Dispose()
		{
			// The flag keeps base disposal from running twice when Dispose is called more than
			// once.
			if (!Disposed_)
			{
				base.Dispose();
				Disposed_ = true;
			}
		}

		/// <summary>Runs the class constructor of the DBXTrace unit on first use.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		static TDBXConsoleTraceOutput()
		{
			// Makes sure the DBXTrace unit's static setup has finished before this class is first
			// used.
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.Units.DBXTrace).TypeHandle);
		}

		/// <summary>
		/// The constructor.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public TDBXConsoleTraceOutput()
		{
		}

		/// <summary>
		/// The class reference that creates instances of <see cref="TDBXConsoleTraceOutput"/>.
		/// </summary>
		[ComVisible(false), CLSCompliant(false)]
		public class ConsoleTraceOutputFactory : TDBXTraceOutput.TraceOutputFactory
		{
			/// <summary>
			/// Statically defined constructor instance.
			/// </summary>
			public static TDBXConsoleTraceOutput.ConsoleTraceOutputFactory Instance62;

			/// <summary>
			/// The constructor of the class.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public ConsoleTraceOutputFactory()

			{
				FInstanceTypeHandle = typeof(TDBXConsoleTraceOutput).TypeHandle;
				// Links this factory to the base trace output factory for class-parent queries.
				FClassParent = TDBXTraceOutput.TraceOutputFactory.Instance;
			}

			/// <summary>
			/// Creates the static instance and runs the class constructor of the trace output.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			static ConsoleTraceOutputFactory()
			{
				Instance62 = new Borland.Data.TDBXConsoleTraceOutput.ConsoleTraceOutputFactory();
				RuntimeHelpers.RunClassConstructor(typeof(TDBXConsoleTraceOutput).TypeHandle);
			}
	
			/// <summary>
			/// Creates a new console trace output.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			virtual public object CreateInstance()
			{
				// Each call returns a new, unopened console output.
				object Result = new TDBXConsoleTraceOutput();
				return Result;
			}
		}
	}
}
