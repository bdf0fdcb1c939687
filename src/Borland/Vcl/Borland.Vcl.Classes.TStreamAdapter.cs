using System;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;

namespace Borland.Vcl
{
    // Type declarations for unit Classes

    /// <summary>This class wraps a stream so that it implements the <see cref="IStream"/>
    /// and <see cref="System.Runtime.InteropServices.UCOMIStream"/> interfaces.
    /// </summary>
    [TUnitName("Borland.Vcl.Classes")]
    public class TStreamAdapter : IStream, System.Runtime.InteropServices.UCOMIStream, IDisposable
    {
        /// <summary>
        /// The embedded stream.
        /// </summary>
        internal TStream WrappedStream;

        /// <summary>
        /// How  the embedded stream shall be disposed including the stream adapter.
        /// </summary>
        internal TStreamOwnership Ownership;

        /// <summary>
        /// Guards Dispose, so the stream is freed at most once.
        /// </summary>
        protected internal bool Disposed_ = false;

        /// <summary>
        /// Passes any nonzero code to Marshal.ThrowExceptionForHR, which throws only for failure
        /// codes (negative values). A positive code such as the 1 returned by Read passes without
        /// an exception.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void ThrowIfFailed([HRESULT] int HR)
        {
            if (HR != 0)
            {
                System.Runtime.InteropServices.Marshal.ThrowExceptionForHR(HR);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void WriteChunk(object target, byte[] buffer, int count, System.IntPtr written)
        {
            ((IStream) target).Write(buffer, count, written);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void WriteChunkLegacy(object target, byte[] buffer, int count, System.IntPtr written)
        {
            ((System.Runtime.InteropServices.UCOMIStream) target).Write(buffer, count, written);
        }

        /// <summary>
        /// Shared body of both CopyTo paths. It reads from the wrapped stream in chunks and hands
        /// each chunk to writer, which casts destination to the interface it expects. It returns 0
        /// on success or when the source runs dry early, and any exception becomes a failure code.
        /// Totals are written to bytesReadPtr and bytesWrittenPtr, when non-zero, even on failure.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [return: HRESULT]
        internal int CopyStreamChunked(TStreamAdapter.ChunkWriter writer, object destination, long count, System.IntPtr bytesReadPtr, System.IntPtr bytesWrittenPtr)
        {
            byte[] buffer = null;
            long bytesRead;
            int remaining;
            long bytesWritten;
            int chunk;
            int result = 0;
            int bufferSize;
            long totalRead = 0;
            long totalWritten = 0;
            try
            {
                // The buffer is capped at 1 MiB, and a smaller request gets an exact-size buffer.
                // For count 3,000,000 the chunks are 1,048,576, 1,048,576 and 902,848.
                if (count > 1048576)
                {
                    bufferSize = 1048576;
                }
                else
                {
                    bufferSize = (int) count;
                }
                System.IntPtr writtenPtr;
                byte[] oldBuffer = buffer;
                int newLength = bufferSize;
                // A negative count gives an empty buffer, and the loop below never runs, so both
                // totals are reported as 0.
                if (bufferSize < 0)
                {
                    newLength = 0;
                }
                byte[] newBuffer = new byte[newLength];
                byte[] target = newBuffer;
                if ((bufferSize > 0) && (oldBuffer != null))
                {
                    int copyLength = oldBuffer.Length;
                    if ((copyLength) > (bufferSize))
                    {
                        copyLength = bufferSize;
                    }
                    if (copyLength > 0)
                    {
                        Array.Copy(oldBuffer, target, copyLength);
                    }
                }
                buffer = newBuffer;
                // Scratch slot for the count the destination reports. It is freed in the finally
                // below.
                writtenPtr = Marshal.AllocHGlobal(8);
                try
                {
                    // remaining is an int, so counts above Int32.MaxValue are worked off in passes
                    // of at most Int32.MaxValue bytes.
                    while (count > 0)
                    {
                        if (count > 2147483647)
                        {
                            remaining = Int32.MaxValue;
                        }
                        else
                        {
                            remaining = (int) count;
                        }
                        if (remaining > 0)
                        {
                            do
                            {
                                if (remaining > bufferSize)
                                {
                                    chunk = bufferSize;
                                }
                                else
                                {
                                    chunk = remaining;
                                }
                                bytesRead = WrappedStream.Read( ref buffer, chunk);
                                // End of source stops the copy early and reports success with the
                                // totals so far. The finally still writes them.
                                if (bytesRead == 0)
                                {
                                    Borland.Delphi.Units.System.ExceptionObject = null;
                                    return result;
                                }
                                totalRead = totalRead + bytesRead;
                                // Clearing all eight bytes first matters. A destination that
                                // stores a 32-bit count fills only the low half, and on
                                // little-endian Windows the 64-bit read then returns exactly that
                                // count.
                                Marshal.WriteInt64(writtenPtr, 0);
                                writer.Invoke(destination, buffer, (int) bytesRead, writtenPtr);
                                bytesWritten = Marshal.ReadInt64(writtenPtr);
                                totalWritten = totalWritten + bytesWritten;
                                // A short write counts as failure. The throw lands in the catch
                                // below, whose code replaces the one set here.
                                if (bytesWritten != bytesRead)
                                {
                                    result = -2147467259;
                                    Marshal.ThrowExceptionForHR(-2147467259);
                                }
                                remaining = remaining - (int) bytesRead;
                                count = count - bytesRead;
                            }
                            while (remaining > 0);
                        }
                    }
                }
                finally
                {
                    // Runs on every exit, including an early end of source and a thrown short
                    // write, so callers always get the totals reached so far.
                    Marshal.FreeHGlobal(writtenPtr);
                    if (bytesWrittenPtr != System.IntPtr.Zero)
                    {
                        Marshal.WriteInt64(bytesWrittenPtr, totalWritten);
                    }
                    if (bytesReadPtr != System.IntPtr.Zero)
                    {
                        Marshal.WriteInt64(bytesReadPtr, totalRead);
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception is held in the runtime's ExceptionObject only while it is handled,
                // and that slot is reset to null before returning.
                object exceptionObject = ex;
                Borland.Delphi.Units.System.ExceptionObject = exceptionObject;
                result = -2147418113;
                Borland.Delphi.Units.System.ExceptionObject = null;
            }
            return result;
        }

        /// <summary>
        /// The default ownership, soReference, leaves the stream to the caller. With soOwned,
        /// Dispose frees it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TStreamAdapter(TStream Stream, [System.Runtime.InteropServices.DefaultParameterValue(TStreamOwnership.soReference)] TStreamOwnership Ownership)
        {
            WrappedStream = Stream;
            this.Ownership = Ownership;
        }

        /// <summary>
        /// Repeat calls do nothing. The stream is freed only if Ownership is soOwned at the moment
        /// of disposal, so a later change through StreamOwnership decides the outcome. After
        /// freeing, Stream returns null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void Dispose()
        {
            if (!Disposed_)
            {
                if (Ownership == TStreamOwnership.soOwned)
                {
                    WrappedStream.Free();
                    WrappedStream = null;
                }
                Disposed_ = true;
            }
        }

        /// <param name="pv">The byte array.</param>
        /// <param name="cb">Requested numbers of bytes of data.</param>
        /// <param name="pcbRead">Buffer of how many bytes were get.</param>
        /// <returns> If method has succeeded, this value will be HR_SUCCESS, otherwise it
        /// will be HR_ERROR or other value.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [return: HRESULT]
        public virtual int Read(byte[] pv, int cb, System.IntPtr pcbRead)
        {
            int result = 0;
            try
            {
                // A null buffer raises an exception that the catch below turns into the return
                // value 1. The lines after the throw are not reached.
                if (pv == null)
                {
                    Marshal.ThrowExceptionForHR(-2147287031);
                    Borland.Delphi.Units.System.ExceptionObject = null;
                    return result;
                }
                // The count may be smaller than cb at end of stream. It is reported as a 32-bit
                // value, not as an error.
                int count = WrappedStream.Read( ref pv, cb);
                if (pcbRead != System.IntPtr.Zero)
                {
                    Marshal.WriteInt32(pcbRead, count);
                }
                result = 0;
            }
            catch (Exception ex)
            {
                object exceptionObject = ex;
                Borland.Delphi.Units.System.ExceptionObject = exceptionObject;
                result = 1;
                Borland.Delphi.Units.System.ExceptionObject = null;
            }
            return result;
        }

        /// <param name="pv">The byte array to be written to the stream.</param>
        /// <param name="cb">Number of bytes to be written.</param>
        /// <param name="pcbWritten">Buffer in which number of bytes were written will be
        /// returned.</param>
        /// <returns> If method has succeeded, this value will be HR_SUCCESS, otherwise it
        /// will be HR_ERROR or other value.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [return: HRESULT]
        public virtual int Write(byte[] pv, int cb, System.IntPtr pcbWritten)
        {
            int result;
            try
            {
                // Unlike Read, a null buffer returns an error code directly, without raising an
                // exception.
                if (pv == null)
                {
                    result = -2147287031;
                    Borland.Delphi.Units.System.ExceptionObject = null;
                    return result;
                }
                // The written count goes out as 32 bits. A short write from the wrapped stream is
                // still reported as success here.
                int count = WrappedStream.Write(pv, cb);
                if (pcbWritten != System.IntPtr.Zero)
                {
                    Marshal.WriteInt32(pcbWritten, count);
                }
                result = 0;
            }
            catch (Exception ex)
            {
                object exceptionObject = ex;
                Borland.Delphi.Units.System.ExceptionObject = exceptionObject;
                result = -2147286781;
                Borland.Delphi.Units.System.ExceptionObject = null;
            }
            return result;
        }

        /// <param name="dlibMove">Number of bytes to move.</param>
        /// <param name="dwOrigin">Seek origin, from 0 to 2, as a TSeekOrigin value.
        /// </param>
        /// <param name="libNewPosition">Buffer containing new position in stream </param>
        /// <returns> If method has succeeded, this value will be HR_SUCCESS, otherwise it
        /// will be HR_ERROR or other value.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [return: HRESULT]
        public virtual int Seek(long dlibMove, int dwOrigin, System.IntPtr libNewPosition)
        {
            int result;
            try
            {
                // Origins outside 0 to 2 are rejected before the stream is touched. Valid values
                // are cast straight to TSeekOrigin, so their numbering must match it.
                if ((dwOrigin < 0) || (dwOrigin > 2))
                {
                    result = -2147287039;
                    Borland.Delphi.Units.System.ExceptionObject = null;
                    return result;
                }
                long position = WrappedStream.Seek( dlibMove, (TSeekOrigin) dwOrigin);
                if (libNewPosition != System.IntPtr.Zero)
                {
                    // The new position is reported as a 64-bit value.
                    Marshal.WriteInt64(libNewPosition, position);
                }
                result = 0;
            }
            catch (Exception ex)
            {
                object exceptionObject = ex;
                Borland.Delphi.Units.System.ExceptionObject = exceptionObject;
                result = -2147287031;
                Borland.Delphi.Units.System.ExceptionObject = null;
            }
            return result;
        }

        /// <param name="libNewSize">Number of bytes to be set as size of this stream.</param>
        /// <returns> If method has succeeded, this value will be HR_SUCCESS, otherwise it
        /// will be HR_ERROR or other value.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [return: HRESULT]
        public virtual int SetSize(long libNewSize)
        {
            int result;
            try
            {
                WrappedStream.Size = libNewSize;
                // Re-reads Size, so a stream that ignores or adjusts the requested size is
                // reported as failure rather than success.
                if (libNewSize != WrappedStream.Size)
                {
                    result = -2147467259;
                }
                else
                {
                    result = 0;
                }
            }
            catch (Exception ex)
            {
                object exceptionObject = ex;
                Borland.Delphi.Units.System.ExceptionObject = exceptionObject;
                result = -2147418113;
                Borland.Delphi.Units.System.ExceptionObject = null;
            }
            return result;
        }

        /// <param name="stm">Destination stream interface that will be copied to.</param>
        /// <param name="cb">Requested numbers of bytes of data to copy.</param>
        /// <param name="cbRead">Buffer of how many bytes were get.</param>
        /// <param name="cbWritten">Buffer in which number of bytes were written will be
        /// returned.</param>
        /// <returns> If method has succeeded, this value will be HR_SUCCESS, otherwise it
        /// will be HR_ERROR or other value.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [return: HRESULT]
        public virtual int CopyTo(IStream stm, long cb, System.IntPtr cbRead, System.IntPtr cbWritten)
        {
            // The native path returns the code, while the UCOMIStream path below throws instead.
            return CopyStreamChunked(new TStreamAdapter.ChunkWriter(WriteChunk), stm, cb, cbRead, cbWritten);
        }

        /// <returns> If method has succeeded, this value will be HR_SUCCESS, otherwise it
        /// will be HR_ERROR or other value.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [return: HRESULT]
        public virtual int Commit(int grfCommitFlags)
        {
            // The adapter buffers nothing, so this always succeeds and grfCommitFlags is ignored.
            return 0;
        }

        /// <returns> If method has succeeded, this value will be HR_SUCCESS, otherwise it
        /// will be HR_ERROR or other value.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [return: HRESULT]
        public virtual int Revert()
        {
            // Always returns a failure code, since nothing written can be undone.
            return -2147286782;
        }

        /// <returns> If method has succeeded, this value will be HR_SUCCESS, otherwise it
        /// will be HR_ERROR or other value.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [return: HRESULT]
        public virtual int LockRegion(long libOffset, long cb, int dwLockType)
        {
            // Range locking is not offered. Both lock calls always return a failure code, and
            // their UCOMIStream forms throw.
            return -2147287039;
        }

        /// <returns> If method has succeeded, this value will be HR_SUCCESS, otherwise it
        /// will be HR_ERROR or other value.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [return: HRESULT]
        public virtual int UnlockRegion(long libOffset, long cb, int dwLockType)
        {
            return -2147287039;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [return: HRESULT]
        public virtual int Stat(out tagSTATSTG statstg, int grfStatFlag)
        {
            // grfStatFlag is ignored and all times stay zero. Only the type, size and lock field
            // are set, while name, mode and class id keep their defaults. If reading Size throws,
            // the failure code is returned with statstg partly filled.
            int result = 0;
            statstg = default(tagSTATSTG);
            try
            {
                statstg.dwType = 2;
                statstg.cbSize = WrappedStream.Size;
                statstg.mtime.dwLowDateTime = 0;
                statstg.mtime.dwHighDateTime = 0;
                statstg.ctime.dwLowDateTime = 0;
                statstg.ctime.dwHighDateTime = 0;
                statstg.atime.dwLowDateTime = 0;
                statstg.atime.dwHighDateTime = 0;
                statstg.grfLocksSupported = 1;
            }
            catch (Exception ex)
            {
                object exceptionObject = ex;
                Borland.Delphi.Units.System.ExceptionObject = exceptionObject;
                result = -2147418113;
                Borland.Delphi.Units.System.ExceptionObject = null;
            }
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [return: HRESULT]
        public virtual int Clone(out IStream stm)
        {
            // Cloning is not supported, so stm is always null and the code is always a failure.
            stm = null;
            return -2147467263;
        }

        /// <summary>
        /// UCOMIStream members return nothing, so each wrapper below turns the code from its
        /// IStream counterpart into an exception through ThrowIfFailed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void UCOMIStream_Clone(out System.Runtime.InteropServices.UCOMIStream ppstm)
        {
            // Clone always fails, so this always throws and ppstm stays null.
            ppstm = null;
            IStream clone;
            ThrowIfFailed(this.Clone(out clone));
        }

        void System.Runtime.InteropServices.UCOMIStream.Clone(out System.Runtime.InteropServices.UCOMIStream ppstm)
        {
            this.UCOMIStream_Clone(out ppstm);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void UCOMIStream_Commit(int grfCommitFlags)
        {
            ThrowIfFailed(this.Commit(grfCommitFlags));
        }

        void System.Runtime.InteropServices.UCOMIStream.Commit(int grfCommitFlags)
        {
            this.UCOMIStream_Commit(grfCommitFlags);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void UCOMIStream_CopyTo(System.Runtime.InteropServices.UCOMIStream pstm, long cb, System.IntPtr pcbRead, System.IntPtr pcbWritten)
        {
            // WriteChunkLegacy casts the destination to UCOMIStream. A writer paired with the
            // other interface would end in an InvalidCastException, which CopyStreamChunked turns
            // into a failure code.
            ThrowIfFailed(CopyStreamChunked(new TStreamAdapter.ChunkWriter(WriteChunkLegacy), pstm, cb, pcbRead, pcbWritten));
        }

        void System.Runtime.InteropServices.UCOMIStream.CopyTo(System.Runtime.InteropServices.UCOMIStream pstm, long cb, System.IntPtr pcbRead, System.IntPtr pcbWritten)
        {
            this.UCOMIStream_CopyTo(pstm, cb, pcbRead, pcbWritten);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void UCOMIStream_LockRegion(long libOffset, long cb, int dwLockType)
        {
            this.ThrowIfFailed(this.LockRegion(libOffset, cb, dwLockType));
        }

        void System.Runtime.InteropServices.UCOMIStream.LockRegion(long libOffset, long cb, int dwLockType)
        {
            this.UCOMIStream_LockRegion(libOffset, cb, dwLockType);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void UCOMIStream_Read(byte[] pv, int cb, System.IntPtr pcbRead)
        {
            // Read signals failure with 1, which is positive, so ThrowIfFailed lets it pass and
            // this form returns normally.
            ThrowIfFailed(this.Read(pv, cb, pcbRead));
        }

        void System.Runtime.InteropServices.UCOMIStream.Read(byte[] pv, int cb, System.IntPtr pcbRead)
        {
            this.UCOMIStream_Read(pv, cb, pcbRead);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void UCOMIStream_Revert()
        {
            // The code from Revert is not checked here, so this form returns normally.
            this.Revert();
        }

        void System.Runtime.InteropServices.UCOMIStream.Revert()
        {
            this.UCOMIStream_Revert();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void UCOMIStream_Seek(long dlibMove, int dwOrigin, System.IntPtr plibNewPosition)
        {
            ThrowIfFailed(this.Seek(dlibMove, dwOrigin, plibNewPosition));
        }

        void System.Runtime.InteropServices.UCOMIStream.Seek(long dlibMove, int dwOrigin, System.IntPtr plibNewPosition)
        {
            this.UCOMIStream_Seek(dlibMove, dwOrigin, plibNewPosition);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void UCOMIStream_SetSize(long libNewSize)
        {
            ThrowIfFailed(this.SetSize(libNewSize));
        }

        void System.Runtime.InteropServices.UCOMIStream.SetSize(long libNewSize)
        {
            this.UCOMIStream_SetSize(libNewSize);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void UCOMIStream_Stat(out System.Runtime.InteropServices.STATSTG pstatstg, int grfStatFlag)
        {
            tagSTATSTG stat;
            // The two STATSTG types differ, so fields are copied one by one, with the FILETIME
            // parts cast to int.
            ThrowIfFailed(this.Stat(out stat, grfStatFlag));
            pstatstg.type = stat.dwType;
            pstatstg.cbSize = stat.cbSize;
            pstatstg.mtime.dwLowDateTime = (int) stat.mtime.dwLowDateTime;
            pstatstg.mtime.dwHighDateTime = (int) stat.mtime.dwHighDateTime;
            pstatstg.ctime.dwLowDateTime = (int) stat.ctime.dwLowDateTime;
            pstatstg.ctime.dwHighDateTime = (int) stat.ctime.dwHighDateTime;
            pstatstg.atime.dwLowDateTime = (int) stat.atime.dwLowDateTime;
            pstatstg.atime.dwHighDateTime = (int) stat.atime.dwHighDateTime;
            pstatstg.grfLocksSupported = stat.grfLocksSupported;
            pstatstg.pwcsName = stat.pwcsName;
            pstatstg.grfMode = stat.grfMode;
            pstatstg.clsid = stat.clsid;
            pstatstg.grfStateBits = stat.grfStateBits;
            pstatstg.reserved = stat.reserved;
        }

        void System.Runtime.InteropServices.UCOMIStream.Stat(out System.Runtime.InteropServices.STATSTG pstatstg, int grfStatFlag)
        {
            this.UCOMIStream_Stat(out pstatstg, grfStatFlag);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void UCOMIStream_UnlockRegion(long libOffset, long cb, int dwLockType)
        {
            ThrowIfFailed(this.UnlockRegion(libOffset, cb, dwLockType));
        }

        void System.Runtime.InteropServices.UCOMIStream.UnlockRegion(long libOffset, long cb, int dwLockType)
        {
            this.UCOMIStream_UnlockRegion(libOffset, cb, dwLockType);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void UCOMIStream_Write(byte[] pv, int cb, System.IntPtr pcbWritten)
        {
            ThrowIfFailed(this.Write(pv, cb, pcbWritten));
        }

        void System.Runtime.InteropServices.UCOMIStream.Write(byte[] pv, int cb, System.IntPtr pcbWritten)
        {
            this.UCOMIStream_Write(pv, cb, pcbWritten);
        }

        [System.ComponentModel.Browsable(false)]
        public TStream Stream
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return WrappedStream;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public TStreamOwnership StreamOwnership
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return Ownership;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                Ownership = value;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Free()
        {
            TObjectHelper.Free(this);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [return: TAliasType(typeof(ComponentClassType))]
        public ComponentClassType ClassType()
        {
            return TObjectHelper.ClassType(this);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [TMethodAttribute(4)]
        public static string ClassName(TStreamAdapter.StreamAdapterClassInfo Self)
        {
            return TObjectHelper.ClassName(Self);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [TMethodAttribute(4)]
        public static bool ClassNameIs(TStreamAdapter.StreamAdapterClassInfo Self, [System.Runtime.InteropServices.In] string Name)
        {
            return TObjectHelper.ClassNameIs(Self, Name);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [TMethodAttribute(4)]
        [return: TAliasType(typeof(ComponentClassType))]
        public static ComponentClassType ClassParent(TStreamAdapter.StreamAdapterClassInfo Self)
        {
            return TObjectHelper.ClassParent(Self);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [TMethodAttribute(4)]
        public static System.Type ClassInfo(TStreamAdapter.StreamAdapterClassInfo Self)
        {
            return TObjectHelper.ClassInfo(Self);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [TMethodAttribute(4)]
        public static bool InheritsFrom(TStreamAdapter.StreamAdapterClassInfo Self, ComponentClassType AClass)
        {
            return TObjectHelper.InheritsFrom(Self, AClass);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [TMethodAttribute(4)]
        public static MemberInfo MethodAddress(TStreamAdapter.StreamAdapterClassInfo Self, [System.Runtime.InteropServices.In] string AName)
        {
            return TObjectHelper.MethodAddress(Self, AName);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [TMethodAttribute(4)]
        public static string MethodName(TStreamAdapter.StreamAdapterClassInfo Self, MemberInfo ACode)
        {
            return TObjectHelper.MethodName(Self, ACode);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public object FieldAddress([System.Runtime.InteropServices.In] string AName)
        {
            return TObjectHelper.FieldAddress(this, AName);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Dispatch(ref object Message)
        {
            TObjectHelper.Dispatch(this, ref Message);
        }

        /// <summary>
        /// Forces the Classes unit's initialization before the adapter is first used.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static TStreamAdapter()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
        }

        [CLSCompliant(false)]
        [System.Runtime.InteropServices.ComVisible(false)]
        public class StreamAdapterClassInfo : ComponentClassType
        {
            public static TStreamAdapter.StreamAdapterClassInfo SharedInstance;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public StreamAdapterClassInfo()
            {
                FInstanceTypeHandle = typeof(TStreamAdapter).TypeHandle;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            static StreamAdapterClassInfo()
            {
                // SharedInstance is set before the class constructor of TStreamAdapter is forced
                // to run.
                SharedInstance = new TStreamAdapter.StreamAdapterClassInfo();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TStreamAdapter).TypeHandle);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public virtual object CreateInstance(TStream Stream, [System.Runtime.InteropServices.DefaultParameterValue(TStreamOwnership.soReference)] TStreamOwnership Ownership)
            {
                object result = new TStreamAdapter(Stream, Ownership);
                return result;
            }
        }

        /// <summary>
        /// Lets CopyStreamChunked write to either stream interface. The chosen writer casts target
        /// to the interface it expects.
        /// </summary>
        internal delegate void ChunkWriter(object target, byte[] buffer, int count, System.IntPtr written);
    }
}

namespace ImageListResourceTypes
{
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 1, Size = 1)]
    internal struct ImageIndexMapB
    {
        /// <summary>
        /// readonly protects only the reference. The entries can still be changed and are shared by
        /// all readers.
        /// </summary>
        internal static readonly int[] IndexMap;

        [MethodImpl(MethodImplOptions.NoInlining)]
        static ImageIndexMapB()
        {
            // Unit initialization is forced before the table is built.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ImgList).TypeHandle);
            IndexMap = new int[] {0, 2, 1};
        }
    }
}
