using System;
using System.Text;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl.Units;

namespace Borland.Vcl
{
    /// <summary>
    /// Packs an expression tree into one byte block: a 10-byte header of five 16-bit words, then
    /// the node area, then the data area. Each new node is inserted at the end of the node area,
    /// which pushes all data down. Data offsets stay valid because they count from the start of the
    /// data area, not of the buffer.
    /// </summary>
    [TUnitName("Borland.Vcl.DBCommon")]
    public class TFilterExpr : System.IDisposable
    {
        internal TDataSet LinkedDataSet;
        internal byte[]   FieldTypeMap;
        internal TFilterOptions Options;
        internal TParserOptions ParseOptions;
        internal TExprNode FirstNode;
        internal byte[]   FilterBuffer;
        internal int BufferSize;
        internal int NodeOffset;
        internal int DataOffset;
        internal string SourceFieldName;
        internal TBits DependentFields;
        protected internal bool Disposed_;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void WriteBytes(ref int offset, byte[] data)
        {
            int last;
            int index;
            int first;

            first = 0;

            // Null data writes nothing and leaves offset unchanged.
            if (data == null)
            {
                last = 0 - 1;
            }
            else
            {
                last = ((data.Length) - 1);
            }

            for (index = first; index <= last; index++)
            {
                FilterBuffer[offset + index] = data[index];
            }

            if (data != null)
            {
                offset = offset + data.Length;
            }
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        internal TField ResolveField(TExprNode node)
        {
            TField result = default(TField);
            string message;

            result = FindField(Variants.VarToStr(node.FData));

            // Only data fields and internally calculated fields can be filtered on. Any other kind
            // raises an error naming the field.
            switch (result.FieldKind)
            {
                case TFieldKind.fkData:
                    break;

                case TFieldKind.fkInternalCalc:
                    break;

                default:
                    message = Borland.Delphi.Units.System.LoadResStringForType(typeof(DBConsts), Strings.ResourceStrings.ResolveString(621894));
                    Db.DatabaseErrorFmt(message, new object[] { result.FieldName }, null);
                    break;
            }

            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal int InsertBytes(int position, int count)
        {
            byte[] previous = FilterBuffer;
            int newSize, copyCount, index;

            newSize = BufferSize + count;
            byte[] resized = new byte[System.Math.Max(newSize, 0)];

            if ((newSize > 0) && (previous != null))
            {
                copyCount = System.Math.Min(previous.Length, newSize);

                if (copyCount > 0)
                {
                    System.Array.Copy(previous, resized, copyCount);
                }
            }

            FilterBuffer = resized;

            // Copies from the top down so the overlapping move never overwrites bytes it has not
            // moved yet. The gap at position still holds the bytes shifted out of it, so callers
            // must overwrite every byte of it. When position equals BufferSize nothing moves, and
            // the gap is the new zeroed tail.
            for (index = BufferSize - 1; index >= position; index--)
            {
                FilterBuffer[index + count] = FilterBuffer[index];
            }

            BufferSize = BufferSize + count;

            return position;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        internal int CreateBcdNode([Variant][In] object Value, int scale)
        {
            int result;
            TBcd bcd;

            bcd = TBcd.op_Implicit(Value);

            bcd.cmu();

            bcd = bcd.Normalize(32, (ushort) scale);

            bcd.cmu();

            result = CreateValueNode(TFieldType.ftBCD, TBcd.ToBytes(bcd), 18);

            return result;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        internal int CreateFmtBcdNode([Variant][In] object Value, int scale)
        {
            return CreateValueNode(TFieldType.ftBCD, TBcd.ToBytes(TBcd.op_Implicit(Value)), 18);
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        internal int CreateBooleanNode([Variant][In] object Value)
        {
            return CreateValueNode(TFieldType.ftBoolean, System.BitConverter.GetBytes((ushort) (((bool) VariantHelper.op_Implicit(Value)) ? 1 : 0)), 2);
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        internal int CreateDateNode([Variant][In] object Value)
        {
            int result;
            TTimeStamp timeStamp = default(TTimeStamp);

            TDateTime dateTime = VariantHelper.op_Implicit(Value);

            // Only the date part of the timestamp is stored, as 4 bytes.
            timeStamp = SysUtils.DateTimeToTimeStamp(dateTime);
            result = CreateValueNode(TFieldType.ftDate, System.BitConverter.GetBytes(timeStamp.Date), 4);

            return result;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        internal int CreateDateTimeNode([Variant][In] object Value)
        {
            long milliseconds;
            int result;

            TDateTime dateTime = VariantHelper.op_Implicit(Value);

            // Date and time are stored together as one 8-byte millisecond count.
            milliseconds = SysUtils.TimeStampToMSecs(SysUtils.DateTimeToTimeStamp(dateTime));

            result = CreateValueNode(TFieldType.ftDateTime, System.BitConverter.GetBytes(milliseconds), 8);

            return result;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        internal int CreateTimeStampNode([Variant][In] object Value)
        {
            return CreateValueNode(TFieldType.ftTimeStamp, TSQLTimeStamp.ToBytes(TSQLTimeStamp.op_Implicit(Value)), 16);
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        internal int CreateFloatNode([Variant][In] object Value)
        {
            double number = VariantHelper.op_Implicit(Value);
            return CreateValueNode(TFieldType.ftFloat, System.BitConverter.GetBytes(number), 8);
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        internal int CreateIntegerNode(TFieldType fieldType, [Variant][In] object Value)
        {
            int result;
            int number, size;

            number = (int) VariantHelper.op_Implicit(Value);
            size = 2;

            switch (fieldType)
            {
                case TFieldType.ftSmallint:
                    // Smallint and Word constants are range-checked because only 2 of the 4 bytes
                    // are kept; on a little-endian machine these are the low 16 bits. All other
                    // integer types keep all 4 bytes.
                    if ((number < -32768) || (number > 32767))
                    {
                        Db.DatabaseError(Borland.Delphi.Units.System.LoadResStringForType(typeof(DBConsts), Strings.ResourceStrings.ResolveString(621966)), null);
                    }
                    break;

                case TFieldType.ftWord:
                    if ((number < 0) || (number > 65535))
                    {
                        Db.DatabaseError(Borland.Delphi.Units.System.LoadResStringForType(typeof(DBConsts), Strings.ResourceStrings.ResolveString(622042)), null);
                    }
                    break;

                default:
                    size = 4;
                    break;
            }

            result = CreateValueNode(fieldType, System.BitConverter.GetBytes(number), size);
            return result;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        internal int CreateLargeIntNode(TFieldType fieldType, [Variant][In] object Value)
        {
            int result;
            long number = (long) VariantHelper.op_Implicit(Value);
            result = CreateValueNode(fieldType, System.BitConverter.GetBytes(number), 8);
            return result;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        internal int CreateValueNode(TFieldType fieldType, byte[] data, int size)
        {
            int result;
            int node;

            // A constant node has three operands: the mapped type code, the byte size and the data
            // offset.
            node = AllocNode(NODEClass.nodeCONST, TCANOperator.coCONST2, 3);
            // FieldTypeMap turns the TFieldType ordinal into the type code written to the block,
            // so every type passed here must have an ordinal below 42.
            WriteNodeValue(node, 0, FieldTypeMap[(int) fieldType]);
            WriteNodeValue(node, 1, size);
            WriteNodeValue(node, 2, AppendData(data, size));
            result = node;

            return result;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        internal int CreateStringNode([In] string text)
        {
            int result;
            string value;

            // Text of 256 characters or more is cut to its first 255 before the suffix is added,
            // so 300 characters keep 255.
            if ((((text == null) ? 0 : text.Length)) >= 256)
            {
                value = Borland.Delphi.Units.System.CopyStringPart(text, 1, 255);
            }
            else
            {
                value = text;
            }

            value = value + Strings.ResourceStrings.ResolveString(622118);
            LinkedDataSet.Translate(value, ref value, true);

            byte[] bytes = Borland.Delphi.Units.System.BytesOf(value);

            // The stored size is the byte count after translation, including the suffix.
            result = CreateValueNode(TFieldType.ftString, bytes, ((bytes == null) ? 0 : bytes.Length));

            return result;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        internal int CreateTimeNode([Variant][In] object Value)
        {
            int node, result;

            int varType = Variants.VarType(Value);

            TDateTime time;

            // A variant of type 8 is parsed as text with StrToTime; any other type is converted
            // directly.
            if (varType == 8)
            {
                time = SysUtils.StrToTime(Variants.VarToStr(Value));
            }
            else
            {
                time = VariantHelper.op_Implicit(Value);
            }

            TTimeStamp timeStamp = SysUtils.DateTimeToTimeStamp(time);

            // Only the time part of the timestamp is stored, as 4 bytes.
            node = CreateValueNode(TFieldType.ftTime, System.BitConverter.GetBytes(timeStamp.Time), 4);

            result = node;

            return result;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        internal int AppendData(byte[] data, int size)
        {
            int index, last;
            int position = InsertBytes(BufferSize, size);

            for (index = 0, last = size - 1; index <= last; index++)
            {
                FilterBuffer[position + index] = data[index];
            }

            // Returns the data-relative offset before advancing it. The bytes went to the end of
            // the buffer, which is always the tail of the data area. data needs at least size
            // bytes; any bytes past size are dropped.
            int result = DataOffset;
            DataOffset += size;

            return result;
        }


        /// <summary>
        /// Emits one expression node and returns its node offset. parentOperator tells a field node
        /// whether it stands alone as a condition.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal int BuildExprNode(TExprNode node, TCANOperator parentOperator)
        {
            int result = 0;
            int listNode, index, lastListNode;

            TField field;
            TExprNode left, right, swap;
            int leftNode, rightNode;
            TCANOperator op;

            int caseInsensitive, textLength, partialLength, lastIndex;
            string text;
            byte[] nameBytes;

            switch (node.FKind)
            {
                case TExprNodeKind.enField:
                    field = ResolveField(node);

                    // A bare Boolean field used as the whole condition, or directly under NOT, AND
                    // or OR, is rewritten as the comparison field <> DBCommon.BoolFalse.
                    if (((parentOperator == TCANOperator.coNOTDEFINED) || (parentOperator == TCANOperator.coNOT) || (parentOperator == TCANOperator.coAND) || (parentOperator == TCANOperator.coOR))
                    && (field.DataType == TFieldType.ftBoolean))
                    {
                        result = AllocNode(NODEClass.nodeBINARY, TCANOperator.coNE, 2);

                        WriteNodeValue(result, 0, CreateFieldNode(field, node));

                        byte[] constantBytes = System.BitConverter.GetBytes(DBCommon.BoolFalse);

                        WriteNodeValue(result, 1, CreateValueNode(TFieldType.ftBoolean, constantBytes, 2));
                    }
                    else
                    {
                        result = CreateFieldNode(field, node);
                    }

                    break;

                case TExprNodeKind.enConst:
                    result = CreateConstantNode(node);
                    break;

                case TExprNodeKind.enOperator:
                    op = node.FOperator;

                    switch (op)
                    {
                        case TCANOperator.coIN:
                            result = AllocNode(NODEClass.nodeBINARY, TCANOperator.coIN, 2);
                            WriteNodeValue(result, 0, BuildExprNode(node.FLeft, node.FOperator));

                            // Each list element holds a value and the offset of the next element,
                            // and 0 ends the list. 0 is never a real successor, since the IN node
                            // was allocated before any element. FArgs is read without a null
                            // check, so an IN node needs an argument list.
                            listNode = AllocNode(NODEClass.nodeLISTELEM, TCANOperator.coLISTELEM2, 2);
                            WriteNodeValue(result, 1, listNode);
                            lastListNode = listNode;

                            lastIndex = node.FArgs.Count - 1;
                            for (index = 0; index <= lastIndex; index++)
                            {
                                leftNode = BuildExprNode(node.FArgs[index] as TExprNode, node.FOperator);

                                if (index == 0)
                                {
                                    WriteNodeValue(lastListNode, 0, leftNode);
                                    WriteNodeValue(lastListNode, 1, 0);
                                }
                                else
                                {
                                    listNode = AllocNode(NODEClass.nodeLISTELEM, TCANOperator.coLISTELEM2, 2);
                                    WriteNodeValue(listNode, 0, leftNode);
                                    WriteNodeValue(listNode, 1, 0);
                                    WriteNodeValue(lastListNode, 1, listNode);

                                    lastListNode = listNode;
                                }
                            }

                            break;

                        case TCANOperator.coISBLANK:
                        case TCANOperator.coNOTBLANK:
                        case TCANOperator.coNOT:
                            result = AllocNode(NODEClass.nodeUNARY, node.FOperator, 1);
                            WriteNodeValue(result, 0, BuildExprNode(node.FLeft, node.FOperator));
                            break;

                        case TCANOperator.coEQ:
                        case TCANOperator.coNE:
                        case TCANOperator.coGT:
                        case TCANOperator.coLT:
                        case TCANOperator.coGE:
                        case TCANOperator.coLE:
                        case TCANOperator.coAND:
                        case TCANOperator.coOR:
                        case TCANOperator.coADD:
                        case TCANOperator.coSUB:
                        case TCANOperator.coMUL:
                        case TCANOperator.coDIV:
                        case TCANOperator.coLIKE:
                        case TCANOperator.coASSIGN:
                            op = node.FOperator;
                            left = node.FLeft;
                            right = node.FRight;

                            // A comparison with the field on the right is turned around so the
                            // field comes first. The replacement operator is read from
                            // ComparisonOperators at op minus 3, which ties that table's order to
                            // the enum values from coEQ to coLE.
                            if ((op >= TCANOperator.coEQ && op <= TCANOperator.coLE)
                            && (right.FKind == TExprNodeKind.enField)
                            && (left.FKind != TExprNodeKind.enField))
                            {
                                swap = left;
                                left = right;
                                right = swap;
                                op = DBCommon.ComparisonOperators[(int) op - 3];
                            }

                            result = 0;

                            if (left.FKind == TExprNodeKind.enField)
                            {
                                if (right.FKind == TExprNodeKind.enConst)
                                {
                                    // The tests below use the operator as parsed, not the possibly
                                    // replaced op.
                                    if ((node.FOperator == TCANOperator.coEQ) || (node.FOperator == TCANOperator.coNE) || (node.FOperator == TCANOperator.coLIKE))
                                    {
                                        // A comparison with a null constant becomes a blank test.
                                        // = NULL gives ISBLANK, <> NULL gives NOTBLANK, and LIKE
                                        // NULL raises an error.
                                        if (Variants.VarIsNull(right.FData))
                                        {
                                            if (node.FOperator == TCANOperator.coEQ)
                                            {
                                                op = TCANOperator.coISBLANK;
                                            }
                                            else if (node.FOperator == TCANOperator.coNE)
                                            {
                                                op = TCANOperator.coNOTBLANK;
                                            }
                                            else
                                            {
                                                Db.DatabaseError(Borland.Delphi.Units.System.LoadResStringForType(typeof(DBConsts), Strings.ResourceStrings.ResolveString(622124)), null);
                                            }

                                            result = AllocNode(NODEClass.nodeUNARY, op, 1);
                                            WriteNodeValue(result, 0, BuildExprNode(left, node.FOperator));
                                        }
                                        else if ((right.FDataType == TFieldType.ftString) || (right.FDataType == TFieldType.ftFixedChar) || (right.FDataType == TFieldType.ftWideString) || (right.FDataType == TFieldType.ftGuid))
                                        {
                                            text = Variants.VarToStr(right.FData);

                                            textLength = (((text == null) ? 0 : text.Length));

                                            // An empty string skips the special form and falls
                                            // through to a plain binary comparison.
                                            if (textLength != 0)
                                            {
                                                caseInsensitive = 0;
                                                partialLength = 0;

                                                if ((Options & TFilterOptions.foCaseInsensitive) != 0)
                                                {
                                                    caseInsensitive = 1;
                                                }

                                                if (node.FPartial == true)
                                                {
                                                    partialLength = textLength;
                                                }
                                                else
                                                {
                                                    // A trailing '*' asks for a prefix match unless
                                                    // foNoPartialCompare is set. For example, "Sm*"
                                                    // becomes "Sm" with partial length 2. A lone "*"
                                                    // stays literal text, because the length must exceed
                                                    // 1.
                                                    if (!((Options & TFilterOptions.foNoPartialCompare) != 0) && (textLength > 1) && (text[textLength - 1] == '*'))
                                                    {
                                                        Borland.Delphi.Units.System.DeleteFromString(ref text, textLength, 1);
                                                        partialLength = textLength - 1;
                                                    }
                                                }

                                                // The four-operand compare node is used only when
                                                // case folding or a prefix length applies; otherwise
                                                // the plain binary node below is built.
                                                if ((caseInsensitive != 0) || (partialLength != 0))
                                                {
                                                    result = AllocNode(NODEClass.nodeCOMPARE, op, 4);
                                                    WriteNodeValue(result, 0, caseInsensitive);
                                                    WriteNodeValue(result, 1, partialLength);
                                                    WriteNodeValue(result, 2, BuildExprNode(left, node.FOperator));
                                                    WriteNodeValue(result, 3, CreateStringNode(text));
                                                }
                                            }
                                        }
                                    }
                                }
                            }

                            if (result == 0)
                            {
                                if (op == TCANOperator.coISBLANK || op == TCANOperator.coNOTBLANK)
                                {
                                    result = AllocNode(NODEClass.nodeUNARY, op, 1);
                                    leftNode = BuildExprNode(left, node.FOperator);
                                    WriteNodeValue(result, 0, leftNode);
                                }
                                else
                                {
                                    result = AllocNode(NODEClass.nodeBINARY, op, 2);
                                    leftNode = BuildExprNode(left, node.FOperator);
                                    rightNode = BuildExprNode(right, node.FOperator);
                                    WriteNodeValue(result, 0, leftNode);
                                    WriteNodeValue(result, 1, rightNode);
                                }
                            }

                            break;
                    }

                    break;

                case TExprNodeKind.enFunc:
                    result = AllocNode(NODEClass.nodeFUNC, TCANOperator.coFUNC2, 2);

                    text = Variants.VarToStr(node.FData);

                    // The function name is stored in the data area with the resource suffix
                    // appended, and operand 0 holds its data offset.
                    nameBytes = Borland.Delphi.Units.System.BytesOf(text + Strings.ResourceStrings.ResolveString(622202));


                    WriteNodeValue(result, 0, AppendData(nameBytes, ((nameBytes == null) ? 0 : nameBytes.Length)));

                    // Function arguments use the same linked list as IN. With no argument list,
                    // operand 1 is 0.
                    if (node.FArgs != null)
                    {
                        listNode = AllocNode(NODEClass.nodeLISTELEM, TCANOperator.coLISTELEM2, 2);
                        WriteNodeValue(result, 1, listNode);
                        lastListNode = listNode;

                        lastIndex = node.FArgs.Count - 1;
                        for (index = 0; index <= lastIndex; index++)
                        {
                            leftNode = BuildExprNode(node.FArgs[index] as TExprNode, node.FOperator);

                            if (index == 0)
                            {
                                WriteNodeValue(lastListNode, 0, leftNode);
                                WriteNodeValue(lastListNode, 1, 0);
                            }
                            else
                            {
                                listNode = AllocNode(NODEClass.nodeLISTELEM, TCANOperator.coLISTELEM2, 2);
                                WriteNodeValue(listNode, 0, leftNode);
                                WriteNodeValue(listNode, 1, 0);
                                WriteNodeValue(lastListNode, 1, listNode);

                                lastListNode = listNode;
                            }
                        }
                    }
                    else
                    {
                        WriteNodeValue(result, 1, 0);
                    }

                    break;
            }

            return result;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        internal int CreateFieldNode(TField field, TExprNode node)
        {
            int result;
            string name = null;

            // With poFieldNameGiven the name comes from the resolved field; otherwise the name as
            // it appears in the expression is used. Both are translated first.
            if ((ParseOptions & TParserOptions.poFieldNameGiven) != 0)
            {
                LinkedDataSet.Translate(field.FieldName, ref name, true);
            }
            else
            {
                LinkedDataSet.Translate(Variants.VarToStr(node.FData), ref name, true);
            }

            name = name + Strings.ResourceStrings.ResolveString(622208);
            result = AllocNode(NODEClass.nodeFIELD, TCANOperator.coFIELD2, 2);
            // Operand 0 is the field number, and operand 1 is the data offset of the translated
            // name with its suffix.
            WriteNodeValue(result, 0, field.FieldNo);
            byte[] bytes = Borland.Delphi.Units.System.BytesOf(name);
            WriteNodeValue(result, 1, AppendData(bytes, ((bytes == null) ? 0 : bytes.Length)));
            return result;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        internal int AllocNode(NODEClass nodeClass, TCANOperator op, int operandCount)
        {
            int result, size, position;

            // Eight bytes hold the class and the operator as two 4-byte ints, plus a 16-bit slot
            // per operand. A binary node therefore takes 8 + 2*2 = 12 bytes.
            size = 8 + (operandCount << 1);
            // Inserting at 10 + NodeOffset puts the node right after the previous one and ahead of
            // the data area. The returned offset is relative to the node area, so the first node
            // of a block is at 0. Its operand slots are not cleared, so each must be written with
            // WriteNodeValue.
            position = InsertBytes(10 + NodeOffset, size);
            WriteBytes(ref position, System.BitConverter.GetBytes((int) nodeClass));
            WriteBytes(ref position, System.BitConverter.GetBytes((int) op));

            result = NodeOffset;
            NodeOffset += size;

            return result;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void WriteNodeValue(int node, int index, int value)
        {
            // Skips the 10-byte block header and the 8-byte node header. For example, operand 1 of
            // node 12 lands at 10 + 12 + 8 + 2 = 32. Values are stored as 16 bits, so offsets and
            // sizes must stay below 65536.
            int position = 10 + node + 8 + (index << 1);
            WriteBytes(ref position, System.BitConverter.GetBytes((ushort) value));
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        internal int CreateConstantNode(TExprNode node)
        {
            int result = 0;

            switch (node.FDataType)
            {
                case TFieldType.ftSmallint:
                case TFieldType.ftInteger:
                case TFieldType.ftWord:
                case TFieldType.ftAutoInc:
                    result = CreateIntegerNode(node.FDataType, node.FData);
                    break;

                case TFieldType.ftFloat:
                case TFieldType.ftCurrency:
                    result = CreateFloatNode(node.FData);
                    break;

                case TFieldType.ftString:
                case TFieldType.ftFixedChar:
                case TFieldType.ftWideString:
                case TFieldType.ftGuid:
                    result = CreateStringNode(Variants.VarToStr(node.FData));
                    break;

                case TFieldType.ftDate:
                    result = CreateDateNode(node.FData);
                    break;

                case TFieldType.ftTime:
                    result = CreateTimeNode(node.FData);
                    break;

                case TFieldType.ftDateTime:
                    result = CreateDateTimeNode(node.FData);
                    break;

                case TFieldType.ftTimeStamp:
                    result = CreateTimeStampNode(node.FData);
                    break;

                case TFieldType.ftBoolean:
                    result = CreateBooleanNode(node.FData);
                    break;

                case TFieldType.ftBCD:
                    // FDataSize is passed as the scale; NewCompareNode fills it from the field's
                    // Size.
                    result = CreateBcdNode(node.FData, node.FDataSize);
                    break;

                case TFieldType.ftFMTBcd:
                    result = CreateFmtBcdNode(node.FData, node.FDataSize);
                    break;

                case TFieldType.ftLargeint:
                    result = CreateLargeIntNode(node.FDataType, node.FData);
                    break;

                default:
                    string message = Borland.Delphi.Units.System.LoadResStringForType(typeof(DBConsts), Strings.ResourceStrings.ResolveString(622214));
                    Db.DatabaseErrorFmt(message, new object[] { node.FData }, null);
                    break;
            }

            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal TField FindField(string name)
        {
            TFieldInfo fieldInfo = default(TFieldInfo);
            TField result = null;
            string originalName;
            int index, lastIndex;
            TField candidate;

            // With poFieldNameGiven every lookup returns the field named by SourceFieldName,
            // whatever name is passed.
            if ((ParseOptions & TParserOptions.poFieldNameGiven) != 0)
            {
                result = LinkedDataSet.FieldByName(SourceFieldName);
            }
            else if ((ParseOptions & TParserOptions.poUseOrigNames) != 0)
            {
                lastIndex = LinkedDataSet.FieldCount - 1;
                for (index = 0; index <= lastIndex; index++)
                {
                    candidate = LinkedDataSet.Fields[index];

                    // Matches the original name taken from Origin with a case-sensitive compare.
                    // The first hit returns at once, so the checks below run only for fields found
                    // by name.
                    if (DBCommon.GetFieldInfo(candidate.Origin, ref fieldInfo))
                    {
                        originalName = fieldInfo.OriginalFieldName;

                        if (SysUtils.WideCompareStr(name, originalName) == 0)
                        {
                            return candidate;
                        }
                    }
                }
            }


            if (result == null)
            {
                result = LinkedDataSet.FieldByName(name);
            }

            // Calculated fields are refused in aggregate expressions.
            if (result != null && (result.FieldKind == TFieldKind.fkCalculated) && ((ParseOptions & TParserOptions.poAggregate) != 0))
            {
                string message = Borland.Delphi.Units.System.LoadResStringForType(typeof(DBConsts), Strings.ResourceStrings.ResolveString(622286));
                Db.DatabaseErrorFmt(message, new object[] { result.FieldName }, null);
            }

            if ((ParseOptions & TParserOptions.poFieldDepend) != 0)
            {
                if (result != null && DependentFields != null)
                {
                    // FieldNo starts at 1, so field 3 sets bit 2.
                    DependentFields[result.FieldNo - 1] = true;
                }
            }

            return result;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        static TFilterExpr()
        {
            Bootstrap.RuntimeInitializer.Initialize();
            // Runs DBCommon's class constructor first, because the builder reads its tables such
            // as ComparisonOperators.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.DBCommon).TypeHandle);

        }
        #region Procedures

        [MethodImpl(MethodImplOptions.NoInlining)]
        public TFilterExpr(TDataSet DataSet, TFilterOptions Options, TParserOptions ParseOptions, [In] string FieldName, TBits DepFields, byte[] FieldMap)
        {
            Bootstrap.RuntimeInitializer.Initialize();

            if (FieldMap != null)
            {
                FieldMap = (byte[]) FieldMap.Clone();
            }

            // Only the first 42 entries are kept. FieldMap must be non-null and at least 42 long,
            // or Array.Copy throws.
            byte[] fieldMapCopy = new byte[42];

            System.Array.Copy(FieldMap, fieldMapCopy, 42);

            FieldTypeMap = fieldMapCopy;

            LinkedDataSet = DataSet;
            this.Options = Options;
            SourceFieldName = FieldName;
            this.ParseOptions = ParseOptions;
            DependentFields = DepFields;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void Dispose()
        {
            if (!Disposed_)
            {
                TExprNode node;

                FilterBuffer = new byte[0];

                // Frees the nodes and their argument lists through the FirstNode chain. Disposed_
                // makes a second call do nothing.
                while (FirstNode != null)
                {
                    node = FirstNode;
                    FirstNode = node.FNext;

                    if (node.FArgs != null)
                    {
                        node.FArgs.Free();
                    }

                    node.Free();
                }

                Disposed_ = true;
            }
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public TExprNode NewCompareNode(TField Field, TCANOperator Operator, [Variant][In] object Value)
        {
            // The constant takes the field's type and size so it is encoded like the field; a BCD
            // constant, for example, gets the field's Size as its scale.
            TExprNode result = NewNode(TExprNodeKind.enConst, TCANOperator.coNOTDEFINED, Value, null, null);
            result.FDataType = Field.DataType;
            result.FDataSize = Field.Size;
            result = NewNode(TExprNodeKind.enOperator, Operator, Variants.Unassigned(), NewNode(TExprNodeKind.enField, TCANOperator.coNOTDEFINED, VariantHelper.op_Implicit(Field.FieldName), null, null), result);
            return result;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public TExprNode NewNode(TExprNodeKind Kind, TCANOperator Operator, [Variant][In] object Data, TExprNode Left, TExprNode Right)
        {
            TExprNode result = new TExprNode();
            // Each new node is pushed onto FirstNode so Dispose can free every node this instance
            // made, including nodes never linked into the tree.
            result.FNext = FirstNode;
            result.FKind = Kind;
            result.FPartial = false;
            result.FOperator = Operator;
            result.FData = Data;
            result.FLeft = Left;
            result.FRight = Right;
            FirstNode = result;
            TField field;

            FirstNode.FArgs = null;

            // Field nodes are resolved at once to record the field's type and size. An unknown
            // name raises an error.
            if (Kind == TExprNodeKind.enField)
            {
                field = FindField(Variants.VarToStr(Data));

                if (field == null)
                {
                    string message = Borland.Delphi.Units.System.LoadResStringForType(typeof(DBConsts), Strings.ResourceStrings.ResolveString(622366));
                    Db.DatabaseErrorFmt(message, new object[] { Data }, null);
                }

                result.FDataType = field.DataType;
                result.FDataSize = field.Size;
            }

            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public byte[] GetFilterData(TExprNode Root)
        {
            // Only the 10-byte header is reserved here; nodes and data are inserted behind it
            // while building.
            BufferSize = 10;
            byte[] previous = FilterBuffer;

            byte[] resized = new byte[BufferSize];

            if (previous != null)
            {
                System.Array.Copy(previous, resized, System.Math.Min(previous.Length, BufferSize));
            }

            FilterBuffer = resized;

            BuildExprNode(Root, TCANOperator.coNOTDEFINED);

            int position = 0;

            // The header can only be written now, because BufferSize and NodeOffset are final only
            // after the tree is built. The fourth word is the node-area start (10) and the fifth
            // is the data-area start. For example, one 12-byte node and 6 data bytes give a total
            // of 28 and a data start of 22.
            WriteBytes(ref position, System.BitConverter.GetBytes((ushort) 2));
            WriteBytes(ref position, System.BitConverter.GetBytes((ushort) BufferSize));
            WriteBytes(ref position, System.BitConverter.GetBytes((ushort) 65535));
            WriteBytes(ref position, System.BitConverter.GetBytes((ushort) 10));
            WriteBytes(ref position, System.BitConverter.GetBytes((ushort) (NodeOffset + 10)));

            return FilterBuffer;
        }
        #endregion

        #region Properties

        [System.ComponentModel.Browsable(false)]
        public TDataSet DataSet
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { LinkedDataSet = value; }
        }
        #endregion

        #region Inherited Procedures

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Free()
        {
            TObjectHelper.Free(this);
        }


        [return: TAliasType(typeof(Borland.Delphi.ComponentClassType))]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Borland.Delphi.ComponentClassType ClassType()
        {
            return TObjectHelper.ClassType(this);
        }


        [TMethod(MethodKind.mkClassFunction)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ClassName(FilterExprMetaClass Self)
        {
            return TObjectHelper.ClassName(Self);
        }


        [TMethod(MethodKind.mkClassFunction)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool ClassNameIs(FilterExprMetaClass Self, [In] string Name)
        {
            return TObjectHelper.ClassNameIs(Self, Name);
        }


        [TMethod(MethodKind.mkClassFunction)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        [return: TAliasType(typeof(Borland.Delphi.ComponentClassType))]
        public static Borland.Delphi.ComponentClassType ClassParent(FilterExprMetaClass Self)
        {
            return TObjectHelper.ClassParent(Self);
        }


        [TMethod(MethodKind.mkClassFunction)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static System.Type ClassInfo(FilterExprMetaClass Self)
        {
            return TObjectHelper.ClassInfo(Self);
        }


        [TMethod(MethodKind.mkClassFunction)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool InheritsFrom(FilterExprMetaClass Self, Borland.Delphi.ComponentClassType AClass)
        {
            return TObjectHelper.InheritsFrom(Self, AClass);
        }


        [TMethod(MethodKind.mkClassFunction)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static System.Reflection.MemberInfo MethodAddress(FilterExprMetaClass Self, [In] string AName)
        {
            return TObjectHelper.MethodAddress(Self, AName);
        }


        [TMethod(MethodKind.mkClassFunction)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string MethodName(FilterExprMetaClass Self, System.Reflection.MemberInfo ACode)
        {
            return TObjectHelper.MethodName(Self, ACode);
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public object FieldAddress([In] string AName)
        {
            return TObjectHelper.FieldAddress(this, AName);
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Dispatch(ref object Message)
        {
            TObjectHelper.Dispatch(this, ref Message);
        }

        #endregion

        [System.Runtime.InteropServices.ComVisible(false)]
        [System.CLSCompliant(false)]
        public class FilterExprMetaClass : Borland.Delphi.ComponentClassType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            public FilterExprMetaClass()
            {
                Bootstrap.RuntimeInitializer.Initialize();

                FInstanceTypeHandle = typeof(TFilterExpr).TypeHandle;
            }



            [MethodImpl(MethodImplOptions.NoInlining)]
            public virtual object CreateInstance(TDataSet DataSet, TFilterOptions Options, TParserOptions ParseOptions, [In] string FieldName, TBits DepFields, byte[] FieldMap)
            {
                if (FieldMap != null)
                {
                    // The constructor copies the map into a fresh array, so the caller's array is
                    // never kept.
                    FieldMap = (byte[]) FieldMap.Clone();
                }

                object result = new TFilterExpr(DataSet, Options, ParseOptions, FieldName, DepFields, FieldMap);

                return result;
            }
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            static FilterExprMetaClass()
            {
                Bootstrap.RuntimeInitializer.Initialize();
                // One shared metaclass instance; TFilterExpr's class constructor is run
                // afterwards.
                Instance = new TFilterExpr.FilterExprMetaClass();

                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.TFilterExpr).TypeHandle);

            }
            public static TFilterExpr.FilterExprMetaClass Instance;
        }
    }
}
