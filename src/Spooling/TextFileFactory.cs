using System;
using System.Runtime.CompilerServices;
using Borland.Vcl;

namespace Borland.Vcl.Units
{
	/// <summary>
	/// Text device that AssignPrn binds a text file to: opening the file for output starts a
	/// print job on the current printer, everything written goes onto the printer canvas through
	/// Printers.WriteText, and closing the file ends the job.
	/// </summary>
	internal class TextFileFactory : Borland.Delphi.ITextDeviceFactory
	{
		/// <summary>
		/// Opens the printer for writing (mode 55218, or 55219 which also has those bits).
		/// The printer cannot be read, so any other mode fails with I/O error 104 and the file
		/// stays as it was.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public int Open(Borland.Delphi.Text F, ushort Mode)
		{
			if ((Mode & 55218) != 55218)
			{
				return 104;
			}
			TPrinter printer = Printers.Printer();
			printer.BeginDoc();
			PrintContext.PrintCursor cursor = default(PrintContext.PrintCursor);
			cursor.Position.X = 0;
			cursor.Position.Y = 0;
			cursor.PageSize.X = printer.PageWidth;
			cursor.PageSize.Y = printer.PageHeight;
			cursor.LineHeight = 0;
			F.Writer = new PrinterTextWriter(cursor);
			F.Reader = null;
			F.Mode = Mode;
			return 0;
		}

		/// <summary>
		/// Ends the print job and leaves the file closed (mode 55216).
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public int Close(Borland.Delphi.Text F)
		{
			if (F.Writer != null)
			{
				F.Writer.Flush();
			}
			Printers.Printer().EndDoc();
			F.Writer = null;
			F.Reader = null;
			F.Mode = 55216;
			return 0;
		}

		/// <summary>
		/// Writer whose text goes onto the printer page; tabs, line feeds, form feeds and
		/// carriage returns act as Printers.WriteText describes.
		/// </summary>
		internal class PrinterTextWriter : System.IO.TextWriter
		{
			internal PrintContext.PrintCursor Cursor;

			public PrinterTextWriter(PrintContext.PrintCursor cursor)
			{
				Cursor = cursor;
			}

			public override System.Text.Encoding Encoding
			{
				get { return System.Text.Encoding.Unicode; }
			}

			public override void Write(char value)
			{
				Write(value.ToString());
			}

			public override void Write(string value)
			{
				if (!string.IsNullOrEmpty(value))
				{
					Printers.WriteText(ref Cursor, value, value.Length);
				}
			}

			public override void Write(char[] buffer, int index, int count)
			{
				Write(new string(buffer, index, count));
			}
		}
	}
}
