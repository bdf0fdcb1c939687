/*
 * Describes one field's span inside a record's raw byte data (a definition plus a start offset and
 * a length) and finds subfields and counts repeated instances within that span. Initialize sets
 * the span. GetSubfieldData and GetRepeatCount then walk the subfields in definition order: each
 * subfield's ScanFieldEnd reports how many bytes it takes, and an offset moves forward by that
 * amount. The offsets returned are positions in the record's data array, not copies of the bytes.
 * FieldMetaclass and the static class-level members give the type Delphi class-reference behaviour
 * by forwarding to TObjectHelper.
 */
namespace LorlaRel.NDK {
    using System;
    using System.ComponentModel;
    using System.Reflection;
    using Borland.Delphi;
    using System.Runtime.InteropServices;
    using LorlaRel.NDK.Units;

    [Borland.Delphi.TUnitName("LorlaRel.NDK.GisFile8211")]
    public class DRAROVEL_DDFField
    {
        /// <summary>
        /// Definition that supplies the subfield order, FixedWidth, the repeating flag, and the
        /// module whose current record is read when ownerRecord is null.
        /// </summary>
        internal DRAROVEL_DDFFieldDefn fieldDefn;
        /// <summary>
        /// Number of bytes the field spans, counted from dataOffset.
        /// </summary>
        internal int dataLength;
        /// <summary>
        /// Start index of the field within the record's data byte array; it is a position, not a
        /// copy of the bytes.
        /// </summary>
        internal int dataOffset;
        /// <summary>
        /// Record whose data this field lies in; null means the module's current record.
        /// </summary>
        internal DRAROVEL_DDFRecord ownerRecord;

        public DRAROVEL_DDFField()
        {
        }
        /// <summary>
        /// Returns the start offset, not the bytes; callers index the record's data array with it.
        /// </summary>
        [Browsable(false)]
        public int Data
        {
            get { return dataOffset; }
        }

        [Browsable(false)]
        public int DataSize
        {
            get { return dataLength; }
        }

        [Browsable(false)]
        public DRAROVEL_DDFFieldDefn FieldDefn
        {
            get { return fieldDefn; }
        }

        /// <summary>
        /// Class-reference object for DRAROVEL_DDFField, letting the Delphi runtime create instances by
        /// type through the parameterless constructor.
        /// </summary>
        [ComVisible(false)]
        [CLSCompliant(false)]
        public class FieldMetaclass : Borland.Delphi.ComponentClassType
        {
            /// <summary>
            /// Single shared class reference for this type.
            /// </summary>
            public static FieldMetaclass Instance = new FieldMetaclass();

            public FieldMetaclass()
            {
                FInstanceTypeHandle = typeof(DRAROVEL_DDFField).TypeHandle;
            }

            /// <summary>
            /// Builds an uninitialized field; Initialize must be called before its offsets mean
            /// anything.
            /// </summary>
            public virtual object CreateInstance()
            {
                var result = new DRAROVEL_DDFField();
                return result;
            }
        }

        /// <summary>
        /// Sets the span and definition but leaves ownerRecord untouched, so a field set up only
        /// here reads from the module's current record.
        /// </summary>
        public void Initialize(
          [System.Runtime.InteropServices.In()] DRAROVEL_DDFFieldDefn _poDefnIn,
          [System.Runtime.InteropServices.In()] int _pachDataIn,
          [System.Runtime.InteropServices.In()] int _nDataSizeIn
        )
        {
            dataOffset = _pachDataIn;
            dataLength = _nDataSizeIn;
            fieldDefn = _poDefnIn;
        }

        /// <summary>
        /// Returns the record-data offset where the given subfield of repeat instance
        /// _subfieldIndex starts, and sets _pnMaxBytes to the bytes left in the field from there.
        /// It returns 0 and leaves _pnMaxBytes unchanged when _poSFDefn is null or never matches.
        /// </summary>
        public int GetSubfieldData(
          [System.Runtime.InteropServices.In()] DRAROVEL_DDFSubfieldDefn _poSFDefn,
          ref int _pnMaxBytes,
          [System.Runtime.InteropServices.In()] [DefaultParameterValue(0)] int _subfieldIndex
        )
        {
            int offset;
            var subfield = default(DRAROVEL_DDFSubfieldDefn);
            int endIndex, index;
            int result = 0;

            offset = 0;
            int bytesConsumed;
            int repeatIndex = _subfieldIndex;

            bytesConsumed = 0;

            if (_poSFDefn != null)
            {

                // Fixed-width instances are skipped by arithmetic: with FixedWidth 12 and index 3,
                // scanning starts at offset 36 and only that instance is walked.
                if (repeatIndex > 0 && fieldDefn.FixedWidth > 0)
                {
                    offset = fieldDefn.FixedWidth * repeatIndex;
                    repeatIndex = 0;
                }

                // Otherwise each earlier instance is walked subfield by subfield, counting
                // repeatIndex down to 0 so a match is taken only on the requested instance; a
                // negative index returns 0.
                if (repeatIndex >= 0)
                {
                    do
                    {
                        endIndex = fieldDefn.SubfieldCount - 1;
                        index = 0;
                        if (endIndex >= index)
                        {

                            // endIndex becomes SubfieldCount, so the do-while visits indexes 0 to
                            // SubfieldCount - 1; a definition with no subfields skips the pass.
                            endIndex++;
                            do
                            {
                                subfield = fieldDefn.GetSubfield(index);
                                if (object.Equals(subfield, _poSFDefn))
                                {
                                    // Matches in earlier instances are ignored, and scanning goes
                                    // on past the match either way.
                                    if (repeatIndex == 0)
                                    {
                                        _pnMaxBytes = dataLength - offset;
                                        result = dataOffset + offset;
                                    }
                                }

                                // Scanning needs the bytes from the current offset to the field
                                // end, taken from the owner record or, when none is set, the
                                // module's current record.
                                var _aptrData = (byte[])Borland.Delphi.Units.System.SubArray((ownerRecord ?? fieldDefn.module.record).data, typeof(byte).TypeHandle, dataOffset + offset - 0, dataLength - offset);
                                subfield.ScanFieldEnd(_aptrData, dataLength - offset, ref bytesConsumed);
                                // ScanFieldEnd reported the subfield's byte length, so offset now
                                // points at the next subfield.
                                offset += bytesConsumed;

                                index++;
                            } while (index != endIndex);
                        }

                        repeatIndex--;
                    } while (repeatIndex >= 0);
                }
            }

            return result;
        }

        /// <summary>
        /// Counts instances of the field's subfield group; _record must be the record holding this
        /// field's bytes, since its Data is what gets scanned.
        /// </summary>
        public int GetRepeatCount(
          [System.Runtime.InteropServices.In()] DRAROVEL_DDFRecord _record
        )
        {
            if (!fieldDefn.repeating)
            {
                return 1;
            }

            int bytesConsumed = default(int);
            int offset,
                endIndex, index,
                repeatCount;
            DRAROVEL_DDFSubfieldDefn subfield;

            // Fixed width counts by truncated division: 50 bytes with width 12 gives 4, and the
            // trailing partial bytes are dropped.
            if (fieldDefn.FixedWidth > 0)
            {
                return (int)Borland.Delphi.Units.System.TruncToInt64(1.0 * dataLength / fieldDefn.FixedWidth);
            }

            offset = 0;
            repeatCount = 1;
            while (true)
            {
                endIndex = fieldDefn.SubfieldCount - 1;
                index = 0;
                if (endIndex >= index)
                {

                    endIndex++;
                    do
                    {
                        subfield = fieldDefn.GetSubfield(index);
                        // When a subfield's declared width exceeds the bytes left, that width is
                        // taken as consumed, which pushes offset past dataLength so the incomplete
                        // instance is not counted.
                        if (subfield.Width > dataLength - offset)
                        {
                            bytesConsumed = subfield.Width;
                        }
                        else
                        {
                            subfield.ScanFieldEnd((byte[])Borland.Delphi.Units.System.SubArray(_record.Data, typeof(byte).TypeHandle, dataOffset + offset - 0, Int32.MaxValue), dataLength - offset, ref bytesConsumed);
                        }

                        offset += bytesConsumed;
                        if (offset > dataLength)
                        {
                            // An instance that runs past the field end is partial, so only the
                            // completed ones are counted.
                            return repeatCount - 1;
                        }

                        index++;
                    } while (index != endIndex);
                }

                // After a full pass, the count ends if at most one byte is left unread: with
                // dataLength 21 and 10 bytes per instance, offset 10 leads to a second pass, then
                // offset 20 exceeds 19 and 2 is returned.
                if (offset > dataLength - 2)
                {
                    return repeatCount;
                }

                repeatCount++;
            }
        }

        /// <summary>
        /// The remaining members carry Delphi TObject behaviour, forwarding to TObjectHelper with
        /// this instance or, for the static ones, the class reference as Self.
        /// </summary>
        public void Free()
        {
            TObjectHelper.Free(this);
        }

        [return: TAliasType(typeof(ComponentClassType))]
        public ComponentClassType ClassType()
        {
            return TObjectHelper.ClassType(this);
        }

        [TMethod(4)]
        public static string ClassName(FieldMetaclass Self)
        {
            return TObjectHelper.ClassName(Self);
        }

        [TMethod(4)]
        public static bool ClassNameIs(FieldMetaclass Self, [System.Runtime.InteropServices.In()] string Name)
        {
            return TObjectHelper.ClassNameIs(Self, Name);
        }

        [return: TAliasType(typeof(ComponentClassType))]
        [TMethod(4)]
        public static ComponentClassType ClassParent(FieldMetaclass Self)
        {
            return TObjectHelper.ClassParent(Self);
        }

        [TMethod(4)]
        public static Type ClassInfo(FieldMetaclass Self)
        {
            return TObjectHelper.ClassInfo(Self);
        }

        [TMethod(4)]
        public static bool InheritsFrom(FieldMetaclass Self, ComponentClassType AClass)
        {
            return TObjectHelper.InheritsFrom(Self, AClass);
        }

        [TMethod(4)]
        public static MemberInfo MethodAddress(
          FieldMetaclass Self,
          [System.Runtime.InteropServices.In()] string AName
        )
        {
            return TObjectHelper.MethodAddress(Self, AName);
        }

        [TMethod(4)]
        public static string MethodName(
          FieldMetaclass Self,
          MemberInfo ACode
        )
        {
            return TObjectHelper.MethodName(Self, ACode);
        }

        public object FieldAddress(
          [System.Runtime.InteropServices.In()] string AName
        )
        {
            return TObjectHelper.FieldAddress(this, AName);
        }

        public void Dispatch(ref object Message)
        {
            TObjectHelper.Dispatch(this, ref Message);
        }

    } // class DRAROVEL_DDFField
} // namespace
