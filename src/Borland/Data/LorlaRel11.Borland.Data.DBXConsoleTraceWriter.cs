using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Vcl;

namespace Borland.Data
{
    /// <summary>
    /// <para>
    /// DBXConsoleTraceWriter is a trace writer that outputs text to the system console
    /// </para>
    /// </summary>
    [Borland.Delphi.TUnitName( "Borland.Data.DBXTrace" )]
    public class TDBXConsoleTraceWriter : TDBXTraceWriter
    {
        /// <summary>
        /// Class-reference object for TDBXConsoleTraceWriter. The shared instance is
        /// ConsoleWriterInstance, and CreateNull builds a new writer on each call.
        /// </summary>
        [ComVisible(false), CLSCompliant(false)]
        public class    ConsoleTraceWriterFactory : TDBXTraceWriter.TraceWriterClass 
        {
            public static Borland.Data.TDBXConsoleTraceWriter.ConsoleTraceWriterFactory ConsoleWriterInstance;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public    ConsoleTraceWriterFactory() :
                    base()
            {
                this.FInstanceTypeHandle = typeof(Borland.Data.TDBXConsoleTraceWriter).TypeHandle;
                // The parent is the base trace writer's class reference, so walking up the
                // class-parent chain reaches TDBXTraceWriter.
                this.FClassParent = TDBXTraceWriter.TraceWriterClass.TraceWriterInstance;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            static ConsoleTraceWriterFactory()
            {
                // The shared factory is created first. Then the writer's static constructor is
                // forced, so the DBXTrace unit is initialized before anything uses the factory.
                ConsoleWriterInstance = new Borland.Data.TDBXConsoleTraceWriter.ConsoleTraceWriterFactory();
                System.Type hgtTypeX = typeof(Borland.Data.TDBXConsoleTraceWriter);
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(hgtTypeX.TypeHandle);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public virtual  object CreateNull()
            {
                object Result = new Borland.Data.TDBXConsoleTraceWriter();
                return Result;
            }
        }

        /// <summary>
        /// A single writer instance may be shared by all trace users.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal override  bool IsSingleton()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal override  CBRType WriteTrace( TDBXTraceInfo TraceInfo )
        {
            // Returns cbrUSEDEF after printing, so the caller's default handling still runs.
            CBRType Result = CBRType.cbrUSEDEF;
            Borland.Delphi.TextOutput.Output.WriteWideString( TraceInfo.Message, 0 ).WriteLn();
            // Raises if the console write failed, so an output error is not silently lost.
            Borland.Delphi.Units.System.CheckInOutResult();
            return Result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static TDBXConsoleTraceWriter()
        {
            System.Type hgtTypeX = typeof(Borland.Data.Units.DBXTrace);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(hgtTypeX.TypeHandle);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public    TDBXConsoleTraceWriter() :
                base()
        {
        }
    }
}
