namespace Borland.Vcl
{
    using BlobFormat;
    using System;

    /// <summary>
    /// Blob field whose content is read and written through a stream from DataSet.CreateBlobStream
    /// on every access; the field itself holds no content bytes. openRecord and blobOpen together
    /// track whether the active record has an open blob.
    /// </summary>
    [Borland.Delphi.TUnitName("Borland.Vcl.Db")]
    public class TBlobField : TField
    {
        internal int openRecord;
        internal bool blobOpen;
        internal bool graphicHeader;
        internal bool transliterate;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal TBlobType ReadBlobType()
        {
            return (TBlobType)(DataType);
        }

        /// <summary>
        /// True only while a blob is open and was opened for the record that is active now. Moving
        /// to another record makes this read false without clearing blobOpen.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal bool IsModified()
        {
            int b;
{
                if (!(blobOpen) || (openRecord != (DataSet.ActiveRecord)))
{
                    b = 0;
                }

                else
{
                    b = 1;
                }

            }
            return (b != 0);
        }


        /// <summary>
        /// Copies the other field's stored bytes as they are; no graphic header is added or
        /// removed.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void CopyFromBlob(TBlobField a)
        {
            TStream b = DataSet.CreateBlobStream(this, TBlobStreamMode.bmWrite);
{
                try
{
                    a.SaveToStream(b);
                }

                finally
{
                    b.Free();
                }

            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void SaveFromStrings(TStrings a)
        {
            TStream b = DataSet.CreateBlobStream(this, TBlobStreamMode.bmWrite);
{
                try
{
                    a.SaveToStream(b);
                }

                finally
{
                    b.Free();
                }

            }
        }

        /// <summary>
        /// Writes an image-like object into the blob, optionally preceded by a BlobHeader.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal unsafe void WriteWithGraphicHeader(IStreamPersist a)
        {
            TStream b = DataSet.CreateBlobStream(this, TBlobStreamMode.bmWrite);
{
                try
{
                    if (GraphicHeader && ((DataType == TFieldType.ftGraphic) || (DataType == TFieldType.ftTypedBinary)))
{
                        // The header is written twice. The first copy has DataSize 0 as a
                        // placeholder, and the second is written at position 0 once the payload
                        // length is known, so the blob stream must allow seeking back.
                        BlobHeader c;
                        c.Version = 1;
                        c.Flags = 256;
                        c.DataSize = 0;
                        byte[] e = Borland.Vcl.Units.Db.RecordHeaderToBytes(c);
                        b.Write(e, (sizeof(BlobHeader)));
                        a.SaveToStream(b);
                        // Payload length is everything written after the header. With a header of
                        // H bytes and an image that writes 5000 bytes, Position is H + 5000 and
                        // DataSize becomes 5000.
                        c.DataSize = (int) ((b.Position) - (uint)((sizeof(BlobHeader))));
                        b.Position = 0;
                        e = Borland.Vcl.Units.Db.RecordHeaderToBytes(c);
                        b.Write(e, (sizeof(BlobHeader)));
                    }

                    else
{
                        a.SaveToStream(b);
                    }

                }

                finally
{
                    b.Free();
                }

            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal virtual void SaveToStrings(TStrings Strings)
        {
            TStream a = DataSet.CreateBlobStream(this, TBlobStreamMode.bmRead);
{
                try
{
                    Strings.LoadFromStream(a);
                }

                finally
{
                    a.Free();
                }

            }
        }

        /// <summary>
        /// Reads the blob into an image-like object and skips a leading BlobHeader when one is
        /// recognised. This check runs whatever GraphicHeader and DataType are.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal unsafe void LoadWithGraphicHeader(IStreamPersist a)
        {
            TStream b = DataSet.CreateBlobStream(this, TBlobStreamMode.bmRead);
            int c;
            BlobHeader e;
            byte[] f = default(byte[]);
{
                try
{
                    c = (int) (b.Size);
                    // A blob shorter than a header cannot carry one, so it is loaded from its
                    // first byte.
                    if (c >= (sizeof(BlobHeader)))
{
                        byte[] o = f;
                        uint h = (uint) ((sizeof(BlobHeader)));
                        byte[] i = o;
                        uint p = h;
                        if ((int)h < 0)
                        {
                            p = 0;
                        }

                        byte[] r = new byte[(int)p];
                        byte[] l = r;
                        if (((int)h > 0) && (i != default(byte[])))
{
                            int n;
                            if ((n = ((i.Length))) > ((int)h))
                            {
                                n = (int)h;
                            }

                            if (n > 0)
{
                                System.Array.Copy(i, l, n);
                            }

                        }

                        f = r;
                        b.Read(ref f, (sizeof(BlobHeader)));
                        e = Borland.Vcl.Units.Db.BytesToRecordHeader(f);
                        // A header is accepted only if Version is 1, Flags is 256 and DataSize
                        // equals the bytes that follow it. For example, a 1000-byte blob matches
                        // only when DataSize is 1000 - H. Any mismatch rewinds to 0, so the bytes
                        // just read are passed on as image data.
                        if ((e.Version != 1) || (e.Flags != 256) || (e.DataSize != ((c - (sizeof(BlobHeader))))))
{
                            b.Position = 0;
                        }

                    }

                    // Position here is either just past an accepted header or 0.
                    a.LoadFromStream(b);
                }

                finally
{
                    b.Free();
                }

            }
        }

        /// <summary>
        /// Goes through SetFieldType, so blob types outside its accepted range are silently
        /// ignored.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void SetBlobType(TBlobType a)
        {
            SetFieldType(((TFieldType)a));
        }

        /// <summary>
        /// Setting false clears blobOpen but leaves openRecord as it was. IsModified checks
        /// blobOpen first, so the stale record index is never consulted.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void SetModified(bool a)
        {
            blobOpen = a;
            if (blobOpen)
{
                openRecord = DataSet.ActiveRecord;
            }

        }

        /// <summary>
        /// Returns false for null or for an object that does not implement IStreamPersist, and
        /// leaves b untouched in that case.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal bool TryGetStreamPersist([System.Runtime.InteropServices.In] System.MarshalByRefObject a, ref IStreamPersist b)
        {
            int e;
{
                if (((a == default(System.MarshalByRefObject)) || !((a is IStreamPersist))))
{
                    e = 0;
                }

                else
{
                    e = 1;
                }

            }
            bool c = (e != 0);
{
                if (c)
{
                    b = ((IStreamPersist)(object)(a));
                }

            }
            return c;
        }

        /// <summary>
        /// Strings are tested before IStreamPersist, so an object that is both receives plain text
        /// lines with no header handling.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal override void AssignTo(System.MarshalByRefObject Dest)
        {
            IStreamPersist a = default(IStreamPersist);
            if ((Dest is TStrings))
{
                SaveToStrings((object)Dest as TStrings);
            }

            else
            {
                if (TryGetStreamPersist(Dest, ref a))
{
                    LoadWithGraphicHeader(a);
                }

                else
{
                    base.AssignTo(Dest);
                }

            }

        }

        /// <summary>
        /// Resets blobOpen after closing so that a second call does not close the blob again.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal override void FreeBuffers()
        {
            if (blobOpen)
{
                DataSet.CloseBlob(this);
                blobOpen = false;
            }

        }

        /// <summary>
        /// Reads the whole blob and converts its bytes with StringOf. An empty blob gives a
        /// zero-length byte array, which is converted the same way.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal override string GetAsString()
        {
            TStream a = DataSet.CreateBlobStream(this, TBlobStreamMode.bmRead);
            int b;
            string c;
            byte[] e = default(byte[]);
{
                try
{
                    b = (int) (a.Size);
                    byte[] f = e;
                    int l = b;
                    if (b < 0)
                    {
                        l = 0;
                    }

                    byte[] n = new byte[l];
                    byte[] h = n;
                    if (b > 0 && (f != default(byte[])))
{
                        int i;
                        if ((i = ((f.Length))) > b)
                        {
                            i = b;
                        }

                        if (i > 0)
{
                            System.Array.Copy(f, h, i);
                        }

                    }

                    e = n;
                    // Requests exactly b bytes, which matches the length of the array just
                    // allocated.
                    a.ReadBuffer(e, b);
                    c = Borland.Delphi.Units.System.StringOf(e);
                }

                finally
{
                    a.Free();
                }

            }
            return c;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [return: Variant]
        protected internal override object GetAsVariant()
        {
            return VariantHelper.op_Implicit(GetAsString());
        }

        /// <summary>
        /// Opens and frees a read stream on each call. BlobSize goes through here, so every read of
        /// that property touches the dataset.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal virtual int GetBlobSize()
        {
            TStream a = DataSet.CreateBlobStream(this, TBlobStreamMode.bmRead);
{
                try
{
                    return ((int)(a.Size));
                }

                finally
{
                    a.Free();
                }

            }
        }

        /// <summary>
        /// The description is a resource format filled with the name of the field type. For a
        /// non-null field the result is upper-cased, so the case of the text shows whether the blob
        /// holds data.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal override string GetClassDesc()
        {
            string e = Strings.ResourceStrings.ResolveString(22234);
            string a, b;
            object[] c = new object[1];
            c[ 0] = Borland.Vcl.Units.Db.FieldTypeNames[((byte)(DataType))];
            a = Borland.Vcl.Units.SysUtils.Format(e, c);
{
                if (!(IsNull))
{
                        if ((Borland.Delphi.Units.System.CompareStrings(a, default(string))) != 0)
{
                            b = a.ToUpper();
                        }

                        else
{
                            b = System.String.Empty;
                        }

                        a = b;
                }

            }
            return a;
        }

        /// <summary>
        /// While a blob is open on the active record, emptiness of its stream decides the result.
        /// Otherwise the base check applies.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal override bool GetIsNull()
        {
            TStream a;
            bool b;
{
                if (Modified)
{
                    a = DataSet.CreateBlobStream(this, TBlobStreamMode.bmRead);
{
                        try
{
                            b = (a.Size) == 0;
                        }

                        finally
{
                            a.Free();
                        }

                    }
                }

                else
{
                    b = base.GetIsNull();
                }

            }
            return b;
        }

        /// <summary>
        /// Calls the base GetAsString rather than this class's override, so producing display text
        /// never reads the blob stream.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal override void GetText(ref string Text, bool DisplayText)
        {
            Text = base.GetAsString();
        }

        /// <summary>
        /// Text is stored as the bytes from BytesOf; a null array writes zero bytes.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal override void SetAsString([System.Runtime.InteropServices.In] string Value)
        {
            TStream a = DataSet.CreateBlobStream(this, TBlobStreamMode.bmWrite);
{
                try
{
                    byte[] b = Borland.Delphi.Units.System.BytesOf(Value);
                    a.WriteBuffer(b, (b != default(byte[])) ? b.Length : 0);
                }

                finally
{
                    a.Free();
                }

            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal override void SetText([System.Runtime.InteropServices.In] string Value)
        {
            base.SetText(Value);
        }

        /// <summary>
        /// Variants are converted to string first, so they take the same byte path as SetAsString.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal override void SetVarValue([System.Runtime.InteropServices.In] [Variant] object Value)
        {
            SetAsString(VariantHelper.op_Implicit(Value));
        }

        /// <summary>
        /// GraphicHeader starts true, so by default Assign from a graphic object writes the header
        /// for ftGraphic fields.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public TBlobField(System.ComponentModel.Component AOwner)
: base(AOwner)
        {
            SetDataType(TFieldType.ftBlob);
            graphicHeader = true;
        }

        /// <summary>
        /// Tests run in a fixed order. Another blob field is copied raw, then strings are handled,
        /// then any IStreamPersist source with header handling; anything else goes to the base
        /// class.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void Assign(System.MarshalByRefObject Source)
        {
            IStreamPersist a = default(IStreamPersist);
            if ((Source is TBlobField))
{
                CopyFromBlob((object)Source as TBlobField);
            }

            else
            {
                if ((Source is TStrings))
{
                    SaveFromStrings((object)Source as TStrings);
                }

                else
                {
                    if (TryGetStreamPersist(Source, ref a))
{
                        WriteWithGraphicHeader(a);
                    }

                    else
{
                        base.Assign(Source);
                    }

                }

            }

        }

        /// <summary>
        /// Opening a write stream and freeing it without writing anything is how the content is
        /// emptied.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void Clear()
        {
            DataSet.CreateBlobStream(this, TBlobStreamMode.bmWrite).Free();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void LoadFromFile([System.Runtime.InteropServices.In] string FileName)
        {
            TStream a = new TFileStream(FileName, 0);
{
                try
{
                    LoadFromStream(a);
                }

                finally
{
                    a.Free();
                }

            }
        }

        /// <summary>
        /// CopyFrom with a count of 0 copies the whole source stream from its start, replacing the
        /// blob content.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void LoadFromStream(TStream Stream)
        {
            TStream a = DataSet.CreateBlobStream(this, TBlobStreamMode.bmWrite);
{
                try
{
                    a.CopyFrom(Stream, 0);
                }

                finally
{
                    a.Free();
                }

            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SaveToFile([System.Runtime.InteropServices.In] string FileName)
        {
            TStream a = new TFileStream(FileName, 65535);
{
                try
{
                    SaveToStream(a);
                }

                finally
{
                    a.Free();
                }

            }
        }

        /// <summary>
        /// Raw copy, so any BlobHeader stored in the blob is written out along with the data.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SaveToStream(TStream Stream)
        {
            TStream a = DataSet.CreateBlobStream(this, TBlobStreamMode.bmRead);
{
                try
{
                    Stream.CopyFrom(a, 0);
                }

                finally
{
                    a.Free();
                }

            }
        }

        /// <summary>
        /// Only values from 15 up to 39 inclusive are accepted. Anything else leaves DataType
        /// unchanged and raises no error.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void SetFieldType(TFieldType Value)
        {
            if (((byte)(Value)) >= 15 && (((byte)(Value)) < 40))
{
                SetDataType(Value);
            }

        }

        [System.ComponentModel.Browsable(false)]
        public int BlobSize
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return GetBlobSize();
            }

        }

        [System.ComponentModel.Browsable(false)]
        public bool Modified
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return IsModified();
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                SetModified(value);
            }
        }

        [System.ComponentModel.Browsable(false)]
        public string Value
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return GetAsString();
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [param: System.Runtime.InteropServices.In]
            set
            {
                SetAsString(value);
            }
        }

        [System.ComponentModel.Browsable(false)]
        public bool Transliterate
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return transliterate;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                transliterate = value;
            }
        }

        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DefaultValue((short)15)]
        public TBlobType BlobType
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ReadBlobType();
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                SetBlobType(value);
            }
        }

        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DefaultValue((short)(-1))]
        public bool GraphicHeader
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return graphicHeader;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                graphicHeader = value;
            }
        }

        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DefaultValue(0)]
        public new int Size
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return (base.Size);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                base.Size = value;
            }
        }

        #region Nested type: BlobFieldFactory

        /// <summary>
        /// Registers TBlobField for creation by field type. The static constructor also forces
        /// TBlobField's own class constructor to run.
        /// </summary>
        [System.Runtime.InteropServices.ComVisible(false), System.CLSCompliant(false)]
        public class BlobFieldFactory : Borland.Vcl.TField.FieldClassType
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public BlobFieldFactory()
            {
                FInstanceTypeHandle = typeof(TBlobField).TypeHandle;
                FClassParent = Borland.Vcl.TField.FieldClassType.SharedInstance;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            static BlobFieldFactory()
            {
                Instance = new Borland.Vcl.TBlobField.BlobFieldFactory();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TBlobField).TypeHandle);
            }
            public static new Borland.Vcl.TBlobField.BlobFieldFactory Instance;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override object CreateInstance(System.ComponentModel.Component AOwner)
            {
                object a = new Borland.Vcl.TBlobField(AOwner);
                return a;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override bool IsBlob()
            {
                return true;
            }
        }

        #endregion
    }
}

namespace BlobFormat
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Field order and packing in memory are left to the runtime. The stored bytes come from
    /// RecordHeaderToBytes and are read back with BytesToRecordHeader, and sizeof gives the header
    /// length H used in both directions.
    /// </summary>
    [StructLayout(LayoutKind.Auto)]
    internal struct BlobHeader
    {
        public ushort Version;
        public ushort Flags;
        public int DataSize;
    }
}
