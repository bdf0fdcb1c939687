using System;
using System.IO;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;

namespace Borland.Vcl
{
	/// <summary>
	/// A stream over a file, opened or created by name with the Delphi mode word (access in the
	/// low bits, sharing in 0x10..0x40, 0xFFFF to create), or over a given .NET stream.
	/// </summary>
	[TUnitName("Borland.Vcl.Classes")]
	public class TFileStream : TStream, IDisposable
	{
		[ComVisible(false)]
		[CLSCompliant(false)]
		public class FileStreamFactory : TStream.StreamMetaclass
		{
			public static FileStreamFactory Instance;

			[MethodImpl(MethodImplOptions.NoInlining)]
			public FileStreamFactory()
			{
				FInstanceTypeHandle = typeof(TFileStream).TypeHandle;
				FClassParent = TStream.StreamMetaclass.Instance;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			static FileStreamFactory()
			{
				Instance = new FileStreamFactory();
				RuntimeHelpers.RunClassConstructor(typeof(TFileStream).TypeHandle);
			}
		}

		internal Stream FHandle;
		internal string FFileName;
		protected internal bool Disposed_;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public TFileStream([In] string AFileName, ushort Mode) : this(AFileName, Mode, 0)
		{
		}

		/// <summary>
		/// Opens or creates AFileName. Failure raises EFCreateError or EFOpenError naming the
		/// full path and the system's reason. Rights (Unix permissions) are not used here.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public TFileStream([In] string AFileName, ushort Mode, uint Rights)
		{
			FFileName = AFileName;
			if (Mode == Borland.Vcl.Units.Classes.fmCreate)
			{
				try
				{
					FHandle = new FileStream(AFileName, FileMode.Create, FileAccess.ReadWrite, FileShare.Read);
				}
				catch (Exception E) when (E is IOException || E is UnauthorizedAccessException || E is ArgumentException || E is NotSupportedException)
				{
					throw EStreamError.CreateFmt(EFCreateError.EFCreateErrorMeta.Instance92, Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.RTLConsts), "SFCreateErrorEx"), FullName(AFileName), E.Message);
				}
			}
			else
			{
				FileAccess Access;
				switch (Mode & 0x0003)
				{
					case Borland.Vcl.Units.SysUtils.fmOpenWrite:
						Access = FileAccess.Write;
						break;
					case Borland.Vcl.Units.SysUtils.fmOpenReadWrite:
						Access = FileAccess.ReadWrite;
						break;
					default:
						Access = FileAccess.Read;
						break;
				}
				FileShare Share;
				switch (Mode & 0x00F0)
				{
					case Borland.Vcl.Units.SysUtils.fmShareExclusive:
						Share = FileShare.None;
						break;
					case Borland.Vcl.Units.SysUtils.fmShareDenyWrite:
						Share = FileShare.Read;
						break;
					case Borland.Vcl.Units.SysUtils.fmShareDenyRead:
						Share = FileShare.Write;
						break;
					default:
						Share = FileShare.ReadWrite;
						break;
				}
				try
				{
					FHandle = new FileStream(AFileName, FileMode.Open, Access, Share);
				}
				catch (Exception E) when (E is IOException || E is UnauthorizedAccessException || E is ArgumentException || E is NotSupportedException)
				{
					throw EStreamError.CreateFmt(EFOpenError.EFOpenErrorClass.Instance93, Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.RTLConsts), "SFOpenErrorEx"), FullName(AFileName), E.Message);
				}
			}
		}

		/// <summary>Wraps an open .NET stream; disposing this stream closes it.</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public TFileStream(Stream AHandle)
		{
			FHandle = AHandle;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static TFileStream()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
		}

		private static string FullName(string AFileName)
		{
			try
			{
				return Path.GetFullPath(AFileName);
			}
			catch (Exception)
			{
				return AFileName;
			}
		}

		/// <summary>Closes the file.</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void Dispose()
		{
			if (!Disposed_)
			{
				if (FHandle != null)
					FHandle.Dispose();
				FHandle = null;
				Disposed_ = true;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override int Read(ref byte[] Buffer, int Offset, int Count)
		{
			return FHandle.Read(Buffer, Offset, Count);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override int Write([In] byte[] Buffer, int Offset, int Count)
		{
			FHandle.Write(Buffer, Offset, Count);
			return Count;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override long Seek([In] long Offset, TSeekOrigin Origin)
		{
			SeekOrigin LOrigin;
			switch (Origin)
			{
				case TSeekOrigin.soCurrent:
					LOrigin = SeekOrigin.Current;
					break;
				case TSeekOrigin.soEnd:
					LOrigin = SeekOrigin.End;
					break;
				default:
					LOrigin = SeekOrigin.Begin;
					break;
			}
			return FHandle.Seek(Offset, LOrigin);
		}

		/// <summary>Truncates or extends the file to NewSize bytes.</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override void SetSize(long NewSize)
		{
			FHandle.SetLength(NewSize);
		}
	}
}
