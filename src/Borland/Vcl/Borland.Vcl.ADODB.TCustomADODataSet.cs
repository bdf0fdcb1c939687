using System;
using System.Runtime.CompilerServices;
using Borland.Delphi;

namespace Borland.Vcl
{
  public partial class TCustomADODataSet : TDataSet, RecordsetEventsVt
  {
    #region Nested classes, ifaces

    [System.CLSCompliant(false)]
    [System.Runtime.InteropServices.ComVisible(false)]
    public class ClassFactory : TDataSet.DataSetClassRef
    {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public ClassFactory()
      {
        // Links this factory to the dataset type and chains to the base dataset factory.
        FInstanceTypeHandle = typeof(Borland.Vcl.TCustomADODataSet).TypeHandle;
        FClassParent = TDataSet.DataSetClassRef.SharedInstance;
      }

      public static TCustomADODataSet.ClassFactory Instance;

      /// <summary>
      /// Creates the shared instance and makes sure the dataset type's own class constructor has
      /// run.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      static ClassFactory()
      {
        Instance = new TCustomADODataSet.ClassFactory();
        RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.TCustomADODataSet).TypeHandle);
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override Object CreateNestedDataSetInstance(System.ComponentModel.Component AOwner)
      {
        Object Result = new Borland.Vcl.TCustomADODataSet(AOwner);
        return Result;
      }
    }

    #endregion

    #region Callback/Assist methods

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private static void AddFieldDef([System.Runtime.InteropServices.In] ref App.FieldDefFlags.FlagHolder flags, [System.Runtime.InteropServices.In] TCustomADODataSet dataSet, Field adoField, TFieldDefs fieldDefs)
    {
      TFieldType fieldType = Borland.Vcl.Units.ADODB.FieldTypeFromAdoType(adoField.Type_, dataSet.EnableBCD);
      if (fieldType != TFieldType.ftUnknown)
      {
        int size = 0;
        int precision = 0;
        TFieldDef fieldDef = fieldDefs.AddFieldDef();
        // FieldNo is the count after the add, so field numbers are 1-based and follow recordset
        // order. Columns of unknown type are skipped and take no number.
        fieldDef.FieldNo = fieldDefs.Count;
        int suffix = 0;
        string name = adoField.Name;
        // Empty names and names already taken get a numbered name. The suffix grows until the
        // result is unique, so two unnamed columns never collide.
        while (Borland.Delphi.Units.System.CompareStrings(name, "") == 0 || fieldDefs.IndexOf(name) >= 0)
        {
          suffix = suffix + 1;
          if (Borland.Delphi.Units.System.CompareStrings(adoField.Name, "") == 0)
          {
            name = Borland.Vcl.Units.SysUtils.Format(Strings.ResourceStrings.ResolveString(641078), new object[] { suffix });
          }
          else
          {
            name = Borland.Vcl.Units.SysUtils.Format(Strings.ResourceStrings.ResolveString(641098), new object[] { adoField.Name, suffix });
          }
        }

        fieldDef.Name = name;
        // ADO numeric (131) with scale 0 and fewer than 10 digits always fits in 32 bits, so it is
        // mapped to an integer field.
        if (adoField.Type_ == 131u && adoField.NumericScale == 0 && adoField.Precision < 10u)
        {
          fieldType = TFieldType.ftInteger;
        }

        switch (fieldType)
        {
          case TFieldType.ftString:
          case TFieldType.ftBytes:
          case TFieldType.ftVarBytes:
          case TFieldType.ftFixedChar:
          case TFieldType.ftWideString:
          case TFieldType.ftFixedWideChar:
            size = adoField.DefinedSize;
            break;
          case TFieldType.ftInteger:
            // An integer column is treated as auto-increment only when the flag is on and the
            // column property named by Constants.StringConstants.Text is true.
            if (flags.IsEnabled && OleVariantHelper.op_Equality(adoField.Properties[Constants.StringConstants.Text].Value, true))
            {
              fieldType = TFieldType.ftAutoInc;
            }

            break;
          case TFieldType.ftBCD:
            precision = adoField.Precision;
            // NumericScale is read as a signed byte. A negative scale falls back to a size of 4.
            size = (sbyte)adoField.NumericScale;
            if (size < 0)
            {
              size = 4;
            }

            break;
          case TFieldType.ftGuid:
            size = 38;
            break;
        }

        // Row-ID columns (256) become hidden and fixed-length columns (16) get faFixed.
        if ((256 & adoField.Attributes) != 0)
        {
          fieldDef.Attributes = fieldDef.Attributes | TFieldAttributes.faHiddenCol;
        }

        if ((16 & adoField.Attributes) != 0)
        {
          fieldDef.Attributes = fieldDef.Attributes | TFieldAttributes.faFixed;
        }

        // A column with neither updatable bit (mask 12) is read-only, and so is every
        // auto-increment field.
        if ((12 & adoField.Attributes) == 0 || fieldType == TFieldType.ftAutoInc)
        {
          fieldDef.Attributes = fieldDef.Attributes | TFieldAttributes.faReadonly;
        }

        fieldDef.DataType = fieldType;
        fieldDef.Size = size;
        fieldDef.Precision = precision;
        // A dataset-typed column with no persistent fields switches the dataset to object view.
        if (fieldDef.DataType == TFieldType.ftDataSet && dataSet.Fields.Count == 0)
        {
          dataSet.ObjectView = true;
        }
      }
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private static void FillColumnBinding(ref DBBINDING binding, [System.Runtime.InteropServices.In] DBCOLUMNINFO columnInfo, ref uint offset)
    {
      binding = default(DBBINDING);
      // 7 requests the value, length and status parts. Each column's slot holds the status at
      // offset, the length at offset + 4 and the value at offset + 8.
      binding.dwPart = 7u;
      binding.iOrdinal = columnInfo.iOrdinal;
      binding.wType = columnInfo.wType;
      binding.obStatus = offset;
      binding.obLength = offset + 4u;
      binding.obValue = offset + 8u;
      // Wide-string (DBTYPE_WSTR) sizes are in characters, so they are doubled to bytes. The ~0
      // size is kept as is rather than shifted.
      if (binding.wType == 130 && columnInfo.ulColumnSize != uint.MaxValue)
      {
        binding.cbMaxLen = columnInfo.ulColumnSize << 1;
      }
      else
      {
        binding.cbMaxLen = columnInfo.ulColumnSize;
      }

      // Advances past the 8-byte status/length header plus the value, rounded up to a multiple of
      // 8. For example, cbMaxLen 10 gives (10 + 15) & ~7 = 24, and cbMaxLen 0 still reserves 8.
      offset = offset + ((binding.cbMaxLen + 15u) & 4294967288u);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private static void CreateColumnAccessor([System.Runtime.InteropServices.In] TCustomADODataSet dataSet)
    {
      uint columnCount = 0u;
      System.IntPtr stringsBuffer = System.IntPtr.Zero;
      // The column info is copied into a table sized to the reported column count.
      DBCOLUMNINFO[] columnInfos;
      IColumnsInfo columnsInfo = (IColumnsInfo)dataSet.Rowset;
      System.IntPtr columnInfoBuffer;
      Borland.Vcl.Units.ComObj.OleCheck(columnsInfo.GetColumnInfo(ref columnCount, out columnInfoBuffer, out stringsBuffer));
      try
      {
        uint rowSize = 0u;
        columnInfos = new DBCOLUMNINFO[columnCount];
        Array.Copy(Borland.Vcl.Units.WinUtils.NativeBufToArray(columnInfoBuffer, columnInfos) as DBCOLUMNINFO[], columnInfos, (int)columnCount);
        DBBINDING[] bindings = new DBBINDING[columnCount];
        for (uint index = 0u; index < columnCount; index++)
        {
          FillColumnBinding(ref bindings[index], columnInfos[index], ref rowSize);
        }

        // Creates one row accessor (2, row data) over all columns. The total slot size becomes the
        // dataset's record buffer size.
        Borland.Vcl.Units.ComObj.OleCheck(dataSet.Accessor.CreateAccessor(2u, columnCount, bindings, rowSize, ref dataSet.AccessorHandle, System.IntPtr.Zero));
        dataSet.BufferSize = (int)rowSize;
      }
      finally
      {
        // Both provider-allocated buffers are freed even when building the accessor fails.
        Borland.Vcl.Units.ADODB.Allocator.Free(stringsBuffer);
        Borland.Vcl.Units.ADODB.Allocator.Free(columnInfoBuffer);
      }
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private static bool HasSameDesignerData([System.Runtime.InteropServices.In] TCustomADODataSet dataSet, [System.Runtime.InteropServices.In] ref App.Streams.FilerSlot filerSlot)
    {
      bool result;
      if (filerSlot.Filer.Ancestor != null)
      {
        result = Borland.Delphi.Units.System.CompareStrings((filerSlot.Filer.Ancestor as TCustomADODataSet).DesignerData, dataSet.DesignerData) != 0;
      }
      else
      {
        result = Borland.Delphi.Units.System.CompareStrings(dataSet.DesignerData, "") != 0;
      }

      return result;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private static bool MasterValuesChanged([System.Runtime.InteropServices.In] TCustomADODataSet dataSet)
    {
      bool result = false;
      if (dataSet.MasterDataLink.DataSource != null)
      {
        int fieldCount = dataSet.MasterDataLink.Fields.Count;
        for (int index = 0; index < fieldCount; index++)
        {
          TField field = dataSet.MasterDataLink.Fields[index] as TField;
          if (VariantHelper.op_Inequality(dataSet.Parameters.ParamByName(field.FieldName).Value, field.Value))
          {
            result = true;
            break;
          }
        }
      }

      return result;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private static void WriteFieldToBuffer([System.Runtime.InteropServices.In] TCustomADODataSet dataSet, [System.Runtime.InteropServices.In] ref App.Data.FieldBinding binding)
    {
      object value;
      byte[] bytes;
      System.IntPtr buffer;
      decimal amount;
      switch (binding.Field.DataType)
      {
        case TFieldType.ftString:
        case TFieldType.ftFixedChar:
        case TFieldType.ftGuid:
          bytes = Borland.Delphi.Units.System.BytesOf(System.Runtime.InteropServices.Marshal.PtrToStringBSTR(binding.VarData.bStrVal) + Strings.ResourceStrings.ResolveString(641112));
          System.Runtime.InteropServices.Marshal.Copy(bytes, 0, binding.Offset, (bytes != null) ? bytes.Length : 0);
          break;
        case TFieldType.ftWideString:
        case TFieldType.ftFixedWideChar:
          bytes = Borland.Delphi.Units.System.WideBytesOf(System.Runtime.InteropServices.Marshal.PtrToStringBSTR(binding.VarData.bStrVal) + Strings.ResourceStrings.ResolveString(641118));
          System.Runtime.InteropServices.Marshal.Copy(bytes, 0, binding.Offset, (bytes != null) ? bytes.Length : 0);
          break;
        case TFieldType.ftSmallint:
          // A one-byte variant (type 17) is widened from its byte field. Any other variant is read
          // as a 16-bit value.
          if (binding.VarData.VariantType == 17)
          {
            System.Runtime.InteropServices.Marshal.WriteInt16(binding.Offset, binding.VarData.cVal);
          }
          else
          {
            System.Runtime.InteropServices.Marshal.WriteInt16(binding.Offset, binding.VarData.iVal);
          }

          break;
        case TFieldType.ftWord:
          if (binding.VarData.VariantType == 17)
          {
            System.Runtime.InteropServices.Marshal.WriteInt16(binding.Offset, binding.VarData.bVal);
          }
          else
          {
            System.Runtime.InteropServices.Marshal.WriteInt16(binding.Offset, (short)binding.VarData.uiVal);
          }

          break;
        case TFieldType.ftInteger:
        case TFieldType.ftAutoInc:
          System.Runtime.InteropServices.Marshal.WriteInt32(binding.Offset, binding.VarData.lVal);
          break;
        case TFieldType.ftFloat:
        case TFieldType.ftCurrency:
          // A double variant (type 5) is stored as its raw 8 bytes. Any other type is converted to
          // double through a managed object first.
          if (binding.VarData.VariantType == 5)
          {
            System.Runtime.InteropServices.Marshal.WriteInt64(binding.Offset, binding.VarData.dblVal);
          }
          else
          {
            value = System.Runtime.InteropServices.Marshal.GetObjectForNativeVariant(binding.Size);
            System.Runtime.InteropServices.Marshal.WriteInt64(binding.Offset, System.BitConverter.DoubleToInt64Bits(System.Convert.ToDouble(value)));
          }

          break;
        case TFieldType.ftBCD:
          // A currency variant (type 6) is written directly. Other types pass through decimal and
          // are stored as an 8-byte OLE currency.
          if (binding.VarData.VariantType == 6)
          {
            // Read-only bindings convert through a temporary 8-byte buffer into the field's native
            // format instead of writing the raw value.
            if (binding.IsReadOnly)
            {
              buffer = System.Runtime.InteropServices.Marshal.AllocHGlobal(8);
              try
              {
                System.Runtime.InteropServices.Marshal.WriteInt64(buffer, binding.VarData.cyVal);
                dataSet.DataConvert(binding.Field, buffer, binding.Offset, true);
              }
              finally
              {
                System.Runtime.InteropServices.Marshal.FreeHGlobal(buffer);
              }
            }
            else
            {
              System.Runtime.InteropServices.Marshal.WriteInt64(binding.Offset, binding.VarData.cyVal);
            }
          }
          else
          {
            value = System.Runtime.InteropServices.Marshal.GetObjectForNativeVariant(binding.Size);
            if (value is decimal)
            {
              amount = (decimal)value;
            }
            else
            {
              amount = System.Convert.ToDecimal(value);
            }

            if (binding.IsReadOnly)
            {
              buffer = System.Runtime.InteropServices.Marshal.AllocHGlobal(8);
              try
              {
                System.Runtime.InteropServices.Marshal.WriteInt64(buffer, decimal.ToOACurrency(amount));
                dataSet.DataConvert(binding.Field, buffer, binding.Offset, true);
              }
              finally
              {
                System.Runtime.InteropServices.Marshal.FreeHGlobal(buffer);
              }
            }
            else
            {
              System.Runtime.InteropServices.Marshal.WriteInt64(binding.Offset, decimal.ToOACurrency(amount));
            }
          }

          break;
        case TFieldType.ftBoolean:
          System.Runtime.InteropServices.Marshal.WriteInt16(binding.Offset, (short)binding.VarData.vBool);
          break;
        case TFieldType.ftDate:
        case TFieldType.ftTime:
        case TFieldType.ftDateTime:
          if (binding.IsReadOnly)
          {
            buffer = System.Runtime.InteropServices.Marshal.AllocHGlobal(8);
            try
            {
              System.Runtime.InteropServices.Marshal.WriteInt64(buffer, binding.VarData.vDate);
              dataSet.DataConvert(binding.Field, buffer, binding.Offset, true);
            }
            finally
            {
              System.Runtime.InteropServices.Marshal.FreeHGlobal(buffer);
            }
          }
          else
          {
            System.Runtime.InteropServices.Marshal.WriteInt64(binding.Offset, binding.VarData.vDate);
          }

          break;
        case TFieldType.ftBytes:
        case TFieldType.ftVarBytes:
          if (binding.IsReadOnly)
          {
            // The array data stays locked only for the conversion. Unaccess runs even if
            // DataConvert throws.
            Borland.Vcl.Units.WinUtils.SafeArrayCheck(ComInterop.OleNativeMethods.SafeArrayAccessData(binding.VarData.pArray, out buffer));
            try
            {
              dataSet.DataConvert(binding.Field, buffer, binding.Offset, true);
            }
            finally
            {
              Borland.Vcl.Units.WinUtils.SafeArrayCheck(ComInterop.OleNativeMethods.SafeArrayUnaccessData(binding.VarData.pArray));
            }
          }
          else
          {
            bytes = System.Runtime.InteropServices.Marshal.GetObjectForNativeVariant(binding.Size) as byte[];
            System.Runtime.InteropServices.Marshal.Copy(bytes, 0, binding.Offset, (bytes != null) ? bytes.Length : 0);
          }

          break;
        case TFieldType.ftLargeint:
          System.Runtime.InteropServices.Marshal.WriteInt64(binding.Offset, binding.VarData.int64Val);
          break;
        case TFieldType.ftBlob:
        case TFieldType.ftMemo:
        case TFieldType.ftGraphic:
        case TFieldType.ftFmtMemo:
        case TFieldType.ftParadoxOle:
        case TFieldType.ftDBaseOle:
        case TFieldType.ftTypedBinary:
        case TFieldType.ftVariant:
        case TFieldType.ftWideMemo:
          // Blob-like and variant fields store the whole variant structure in place.
          System.Runtime.InteropServices.Marshal.StructureToPtr((object)binding.VarData, binding.Offset, false);
          break;
        default:
          // Any other field type raises a database error naming the type and the field.
          Borland.Vcl.Units.Db.DatabaseErrorFmt(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.ADOConst), Strings.ResourceStrings.ResolveString(641124)), new object[] { Borland.Vcl.Units.Db.FieldTypeNames[(int)binding.Field.DataType], binding.Field.DisplayName }, null);
          break;
      }
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private static void ResyncCursor([System.Runtime.InteropServices.In] TCustomADODataSet dataSet)
    {
      // The field hash is stored before the cursor is re-synced.
      dataSet.Reserved = Borland.Vcl.Units.ADODB.FieldsHash(dataSet);
      dataSet.UpdateCursorPos();
      dataSet.Resync(default(TResyncMode));
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private static unsafe void ReadFieldToVariant([System.Runtime.InteropServices.In] TCustomADODataSet dataSet, [System.Runtime.InteropServices.In] ref App.Binding.FieldSlot slot, ref TOleVarData variant)
    {
      // The variant type comes from the field-type table first. The blob, BCD and byte cases may
      // then overwrite the whole variant.
      variant.VariantType = (short)Borland.Vcl.Units.ADODB.FieldTypeCodes[(int)slot.Field.DataType];
      System.IntPtr buffer;
      byte[] bytes;
      decimal amount;
      switch (slot.Field.DataType)
      {
        case TFieldType.ftString:
        case TFieldType.ftFixedChar:
        case TFieldType.ftGuid:
          variant.bStrVal = System.Runtime.InteropServices.Marshal.StringToBSTR(System.Runtime.InteropServices.Marshal.PtrToStringAnsi(slot.Offset));
          break;
        case TFieldType.ftWideString:
        case TFieldType.ftFixedWideChar:
          variant.bStrVal = System.Runtime.InteropServices.Marshal.StringToBSTR(System.Runtime.InteropServices.Marshal.PtrToStringUni(slot.Offset));
          break;
        case TFieldType.ftInteger:
        case TFieldType.ftAutoInc:
          variant.intVal = System.Runtime.InteropServices.Marshal.ReadInt32(slot.Offset);
          break;
        case TFieldType.ftSmallint:
          variant.iVal = System.Runtime.InteropServices.Marshal.ReadInt16(slot.Offset);
          break;
        case TFieldType.ftWord:
          variant.uiVal = (ushort)System.Runtime.InteropServices.Marshal.ReadInt16(slot.Offset);
          break;
        case TFieldType.ftBoolean:
          // Any nonzero stored value becomes -1, so true is always all bits set.
          variant.vBool = (Borland.Delphi.WordBool)(short)(System.Runtime.InteropServices.Marshal.ReadInt16(slot.Offset) != 0 ? -1 : 0);
          break;
        case TFieldType.ftFloat:
        case TFieldType.ftCurrency:
          variant.int64Val = System.Runtime.InteropServices.Marshal.ReadInt64(slot.Offset);
          break;
        case TFieldType.ftBlob:
        case TFieldType.ftMemo:
        case TFieldType.ftGraphic:
        case TFieldType.ftVariant:
        case TFieldType.ftWideMemo:
          variant = (TOleVarData)System.Runtime.InteropServices.Marshal.PtrToStructure(slot.Offset, typeof(TOleVarData));
          break;
        case TFieldType.ftDate:
        case TFieldType.ftTime:
        case TFieldType.ftDateTime:
          if (slot.IsReadOnly)
          {
            // Read-only slots go through DataConvert into a temporary buffer, which is freed even
            // if the conversion throws.
            buffer = System.Runtime.InteropServices.Marshal.AllocHGlobal(sizeof(Borland.Delphi.TDateTime));
            try
            {
              dataSet.DataConvert(slot.Field, slot.Offset, buffer, false);
              variant.vDate = System.Runtime.InteropServices.Marshal.ReadInt64(buffer);
            }
            finally
            {
              System.Runtime.InteropServices.Marshal.FreeHGlobal(buffer);
            }
          }
          else
          {
            variant.vDate = System.Runtime.InteropServices.Marshal.ReadInt64(slot.Offset);
          }

          break;
        case TFieldType.ftBCD:
          if (slot.IsReadOnly)
          {
            buffer = System.Runtime.InteropServices.Marshal.AllocHGlobal(8);
            try
            {
              dataSet.DataConvert(slot.Field, slot.Offset, buffer, false);
              variant.cyVal = System.Runtime.InteropServices.Marshal.ReadInt64(buffer);
            }
            finally
            {
              System.Runtime.InteropServices.Marshal.FreeHGlobal(buffer);
            }
          }
          else
          {
            // The buffer holds an 8-byte currency value, which is rebuilt as a decimal and
            // marshalled into a full native variant.
            amount = decimal.FromOACurrency(System.Runtime.InteropServices.Marshal.ReadInt64(slot.Offset));
            buffer = System.Runtime.InteropServices.Marshal.AllocHGlobal(sizeof(TOleVarData));
            try
            {
              System.Runtime.InteropServices.Marshal.GetNativeVariantForObject((object)amount, buffer);
              variant = (TOleVarData)System.Runtime.InteropServices.Marshal.PtrToStructure(buffer, typeof(TOleVarData));
            }
            finally
            {
              System.Runtime.InteropServices.Marshal.FreeHGlobal(buffer);
            }
          }

          break;
        case TFieldType.ftBytes:
        case TFieldType.ftVarBytes:
          // The byte count is two less than DataSize and never negative. For example, a DataSize
          // of 1 gives an empty array.
          int length = slot.Field.DataSize - 2;
          if (length < 0)
          {
            length = 0;
          }

          bytes = new byte[length];
          if (slot.IsReadOnly)
          {
            buffer = System.Runtime.InteropServices.Marshal.AllocHGlobal(bytes.Length);
            try
            {
              dataSet.DataConvert(slot.Field, slot.Offset, buffer, false);
              System.Runtime.InteropServices.Marshal.Copy(buffer, bytes, 0, bytes.Length);
            }
            finally
            {
              System.Runtime.InteropServices.Marshal.FreeHGlobal(buffer);
            }
          }
          else
          {
            System.Runtime.InteropServices.Marshal.Copy(slot.Offset, bytes, 0, bytes.Length);
          }

          buffer = System.Runtime.InteropServices.Marshal.AllocHGlobal(sizeof(TOleVarData));
          try
          {
            System.Runtime.InteropServices.Marshal.GetNativeVariantForObject((object)bytes, buffer);
            variant = (TOleVarData)System.Runtime.InteropServices.Marshal.PtrToStructure(buffer, typeof(TOleVarData));
          }
          finally
          {
            System.Runtime.InteropServices.Marshal.FreeHGlobal(buffer);
          }

          break;
        case TFieldType.ftLargeint:
          variant.int64Val = System.Runtime.InteropServices.Marshal.ReadInt64(slot.Offset);
          break;
        default:
          Borland.Vcl.Units.Db.DatabaseErrorFmt(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.ADOConst), Strings.ResourceStrings.ResolveString(641210)), new object[] { Borland.Vcl.Units.Db.FieldTypeNames[(int)slot.Field.DataType], slot.Field.DisplayName }, null);
          break;
      }
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private static unsafe void FlushBufferToRecordset([System.Runtime.InteropServices.In] TCustomADODataSet dataSet)
    {
      try
      {
        int fieldCount = dataSet.BoundFields.Count;
        for (int index = 0; index < fieldCount; index++)
        {
          TField field = dataSet.BoundFields[index] as TField;
          System.IntPtr activeBuffer = dataSet.ActiveBuffer();
          // Each field's variant sits after the packet header at a slot chosen by field.Index, not
          // FieldNo.
          System.IntPtr valuePointer = new System.IntPtr(activeBuffer.ToInt64() + sizeof(VarPackets.OleVarPacket) + field.Index * sizeof(TOleVarData));
          TOleVarData value = (TOleVarData)System.Runtime.InteropServices.Marshal.PtrToStructure(valuePointer, typeof(TOleVarData));
          // Empty variants (type 0) are skipped, and only columns with an updatable attribute bit
          // (mask 12) are assigned. FieldNo is 1-based and recordset fields are 0-based.
          if (value.VariantType != 0 && (12 & dataSet.Recordset.Fields[field.FieldNo - 1].Attributes) != 0)
          {
            dataSet.Recordset.Fields[field.FieldNo - 1].Value = value;
          }
        }

        // 3 is odd, so the product is nonzero exactly when EditMode is nonzero. Update is only
        // called while the recordset holds a pending edit or add.
        if ((dataSet.Recordset.EditMode * 3u) != 0u)
        {
          dataSet.Recordset.Update(Borland.Vcl.Units.ADODB.EmptyParam, Borland.Vcl.Units.ADODB.EmptyParam);
        }

        dataSet.ReleaseLock();
      }
      catch (System.Exception exception)
      {
        Borland.Delphi.Units.System.ExceptionObject = exception;
        dataSet.CursorPosChanged();
        dataSet.Recordset.CancelUpdate();
        throw;
      }
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private static void RestoreCursorPosition([System.Runtime.InteropServices.In] TCustomADODataSet dataSet)
    {
      if (dataSet.BookmarkSize > 0)
      {
        try
        {
          // Assigning the current bookmark to itself repositions the recordset on the current row.
          dataSet.Recordset.Bookmark = dataSet.Recordset.Bookmark;
          // If that lands on EOF or BOF, steps back one row when the provider supports
          // MovePrevious (512) and the cursor is not already at BOF, then re-syncs the dataset
          // cursor.
          if (dataSet.Recordset.EOF != 0 || dataSet.Recordset.BOF != 0)
          {
            if (dataSet.Recordset.BOF == 0 && dataSet.Recordset.Supports(512u) != 0)
            {
              dataSet.Recordset.MovePrevious();
            }

            dataSet.CursorPosChanged();
            dataSet.UpdateCursorPos();
          }
        }
        catch (System.Exception exception)
        {
          Borland.Delphi.Units.System.ExceptionObject = exception;
          dataSet.CursorPosChanged();
          Borland.Delphi.Units.System.ExceptionObject = null;
        }
      }
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private static TIndexDef FindIndexByOption([System.Runtime.InteropServices.In] TCustomADODataSet dataSet, TIndexOption option)
    {
      TIndexDef result = null;
      // Option ordinals of 8 or more give an empty mask, so no index matches.
      int optionMask = ((byte)option < 8u) ? 1 << (byte)option : 0;
      int indexCount = dataSet.IndexDefs.Count;
      for (int index = 0; index < indexCount; index++)
      {
        if (((byte)dataSet.IndexDefs[index].Options & optionMask) != 0)
        {
          // The first index whose fields all resolve is returned. An index that names a missing
          // field is skipped and the search goes on, and null is returned if none fits.
          try
          {
            result = dataSet.IndexDefs[index];
            dataSet.GetFieldList(null, result.Fields);
            Borland.Delphi.Units.System.ExceptionObject = null;
            break;
          }
          catch (System.Exception exception)
          {
            Borland.Delphi.Units.System.ExceptionObject = exception;
            result = null;
            Borland.Delphi.Units.System.ExceptionObject = null;
          }
        }
      }

      return result;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private static bool InTransaction()
    {
      bool result = false;
      try
      {
        IObjectContext context = ObjectContextInterop.ContextInterop.CreateCurrentObjectContext();
        if (context != null)
        {
          result = context.IsInTransaction() != 0;
        }
      }
      catch (System.Exception exception)
      {
        Borland.Delphi.Units.System.ExceptionObject = exception;
        Borland.Delphi.Units.System.ExceptionObject = null;
      }

      return result;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private static void ApplyLookupFilter([System.Runtime.InteropServices.In] ref ParamsHolderModels.ParamsHolder holder, [System.Runtime.InteropServices.In] TCustomADODataSet dataSet)
    {
      // The dataset is opened first so FieldByName can resolve each parameter's field.
      dataSet.Open();
      string filter = null;
      int paramCount = holder.Params.Count;
      for (int index = 0; index < paramCount; index++)
      {
        string condition = Borland.Vcl.Units.ADODB.BuildFieldCondition(dataSet.FieldByName(holder.Params[index].Name), holder.Params[index].Value, false);
        // The first condition starts the filter and later ones are appended after the separator.
        // With no parameters the filter stays null.
        if (Borland.Delphi.Units.System.CompareStrings(filter, "") != 0)
        {
          filter = filter + Strings.ResourceStrings.ResolveString(641296) + condition;
        }
        else
        {
          filter = condition;
        }
      }

      dataSet.ActivateTextFilter(filter);
      // The filter is activated before moving to the first row so that First lands on a matching
      // record.
      dataSet.First();
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private static bool AddFieldByName([System.Runtime.InteropServices.In] string fieldName, TDataSet dataSet, TList fields)
    {
      TField field = dataSet.FindField(fieldName);
      if (field != null)
      {
        fields.Add(field);
      }

      return field != null;
    }

    #endregion
  }
}
