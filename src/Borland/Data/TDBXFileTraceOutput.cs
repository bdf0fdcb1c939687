using System;
using System.Runtime.InteropServices;
using Borland.Data;
using Borland.Delphi;
using Strings;
using System.Runtime.CompilerServices;
namespace Borland.Data
{
	/// <summary>
	/// A <see cref="Borland.Data.TDBXTraceOutput"/> implementation that uses a plain file as its
	///  trace output device.
	/// </summary>
	[TUnitName("Borland.Data.DBXTrace")]
	public class TDBXFileTraceOutput : TDBXTraceOutput
	{
		/// <summary>
		/// Delphi text-file record. Open assigns and opens it, and Dispose closes it.
		/// </summary>
		internal Text traceFile;

		/// <summary>
		/// An overridden method which opens the trace file, creating it if it does not exist.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal override void Open()
		{
			// The name is bound once, before either branch, because both opening calls need it.
			Borland.Delphi.Units.System.AssignFile(ref traceFile, GetName());
			// RewriteFile is used only when no file exists yet, so an existing trace is opened
			// with OpenInOut and is not truncated by a rewrite.
			if (Borland.Vcl.Units.SysUtils.FileExists(GetName()))
			{
				Borland.Delphi.Units.System.OpenInOut(traceFile);
				Borland.Delphi.Units.System.CheckInOutResult();
			}
			else
			{
				Borland.Delphi.Units.System.RewriteFile(traceFile);
				Borland.Delphi.Units.System.CheckInOutResult();
			}
			// Every successful Open writes this fixed resource line first, so each session starts
			// with a marker line.
			WriteTraceln(ResourceStrings.ResolveString(77484));
		}

		/// <summary>
		/// An overridden method which writes a line of text to the trace.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal override void WriteTraceln(string Line)
		{
			traceFile.WriteWideString(Line, 0).WriteLn();
			Borland.Delphi.Units.System.CheckInOutResult();
		}

		/// <summary>
		/// An overridden method to dispose of this instance properly.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void Dispose()
		{
			if (!Disposed_)
			{
				// If closing fails, the check raises before base.Dispose runs and Disposed_ stays
				// false, so a later Dispose tries the close again.
				Borland.Delphi.Units.System.CloseFile(traceFile);
				Borland.Delphi.Units.System.CheckInOutResult();
				base.Dispose();
				Disposed_ = true;
			}
		}

		/// <summary>Runs the class constructor of the DBXTrace unit on first use.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		static TDBXFileTraceOutput()
		{
			// Makes sure the DBXTrace unit's static setup has finished before this class is first
			// used.
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.Units.DBXTrace).TypeHandle);
		}

		/// <summary>
		/// The constructor.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public TDBXFileTraceOutput()
		{
		}

		/// <summary>
		/// The class reference that creates instances of <see cref="TDBXFileTraceOutput"/>.
		/// </summary>
		[ComVisible(false), CLSCompliant(false)]
		public class FileTraceOutputFactory : TDBXTraceOutput.TraceOutputFactory
		{
			/// <summary>
			/// Statically defined constructor instance.
			/// </summary>
			public static TDBXFileTraceOutput.FileTraceOutputFactory Instance69;

			/// <summary>
			/// The constructor of the class.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public FileTraceOutputFactory()

			{
				FInstanceTypeHandle = typeof(TDBXFileTraceOutput).TypeHandle;
				FClassParent = TDBXTraceOutput.TraceOutputFactory.Instance;
			}

			/// <summary>
			/// Creates the static instance and runs the class constructor of the trace output.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			static FileTraceOutputFactory()
			{
				Instance69 = new Borland.Data.TDBXFileTraceOutput.FileTraceOutputFactory();
				RuntimeHelpers.RunClassConstructor(typeof(TDBXFileTraceOutput).TypeHandle);
			}
	
			/// <summary>
			/// Creates a new file trace output.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			virtual public object CreateInstance()
			{
				// Each call returns a new output. Open must be called before any line is written.
				object Result = new TDBXFileTraceOutput();
				return Result;
			}
		}
	}
}
