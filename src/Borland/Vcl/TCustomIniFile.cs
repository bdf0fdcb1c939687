namespace Borland.Vcl
{
    using System;
    
    
    /// <summary>
    /// This is an abstract settings store that is addressed by section and key. Derived classes
    /// supply the string storage, and the typed reads and writes here convert to and from that
    /// text.
    /// </summary>
    [Borland.Delphi.TUnitNameAttribute("Borland.Vcl.IniFiles")]
    public abstract class TCustomIniFile
    {
        
        internal string fileName;
        
        public abstract string ReadString([System.Runtime.InteropServices.In()] string Section, [System.Runtime.InteropServices.In()] string Ident, [System.Runtime.InteropServices.In()] string Default);
        
        public abstract void WriteString([System.Runtime.InteropServices.In()] string Section, [System.Runtime.InteropServices.In()] string Ident, [System.Runtime.InteropServices.In()] string Value);
        
        public abstract void ReadSection([System.Runtime.InteropServices.In()] string Section, Borland.Vcl.TStrings Strings);
        
        public abstract void ReadSections(Borland.Vcl.TStrings Strings);
        
        public abstract void ReadSectionValues([System.Runtime.InteropServices.In()] string Section, Borland.Vcl.TStrings Strings);
        
        public abstract void EraseSection([System.Runtime.InteropServices.In()] string Section);
        
        public abstract void DeleteKey([System.Runtime.InteropServices.In()] string Section, [System.Runtime.InteropServices.In()] string Ident);
        
        public abstract void UpdateFile();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public TCustomIniFile([System.Runtime.InteropServices.In()] string FileName)
        {
            Bootstrap.RuntimeInitializer.Initialize();
            // Only the name is stored here; no file is opened or read.
            this.fileName = FileName;
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool SectionExists([System.Runtime.InteropServices.In()] string Section)
        {
            Borland.Vcl.TStrings local_Strings = new Borland.Vcl.TStringList();
            this.ReadSection(@Section, local_Strings);
            // This only checks that ReadSection returned entries, so a section with no keys counts
            // as absent.
            return (local_Strings.Count > 0);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual int ReadInteger([System.Runtime.InteropServices.In()] string Section, [System.Runtime.InteropServices.In()] string Ident, int Default)
        {
            int local_Result = 0;
            string local_IntStr;
            local_IntStr = this.ReadString(Section, Ident, @"");
            if (((local_IntStr != null) ? local_IntStr.Length : 0) > 2 && (local_IntStr[0] == '0'))
            {
                if ((local_IntStr[1] == 'X' | local_IntStr[1] == 'x'))
                {
                    // A value of more than two characters that begins with 0x or 0X has those two
                    // characters replaced by the resource prefix, and the digits from the third
                    // character on are kept. For example, "0x1F" becomes the prefix followed by
                    // "1F". Text of exactly "0x" is left as it is.
                    local_IntStr = global::Strings.ResourceStrings.ResolveString(35832) + Borland.Delphi.Units.System.CopyStringPart(@local_IntStr, 3, int.MaxValue);
                }
            }
            // Text that does not parse gives Default, and so does a missing key, because it reads
            // as an empty string. This makes an unparsable value look the same as an absent one.
            local_Result = Borland.Vcl.Units.SysUtils.StrToIntDef(local_IntStr, Default);
            return local_Result;
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual void WriteInteger([System.Runtime.InteropServices.In()] string Section, [System.Runtime.InteropServices.In()] string Ident, int Value)
        {
            // This always writes decimal text. A hex value is only accepted when reading.
            this.WriteString(Section, Ident, Convert.ToString(Value));
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual bool ReadBool([System.Runtime.InteropServices.In()] string Section, [System.Runtime.InteropServices.In()] string Ident, bool Default)
        {
            bool local_Result = false;
            // The default is passed on as 1 or 0, so a missing or unparsable value returns
            // Default. Any nonzero integer reads as true.
            local_Result = (this.ReadInteger(Section, Ident, Default ? 1 : 0) != 0);
            return local_Result;
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual void WriteBool([System.Runtime.InteropServices.In()] string Section, [System.Runtime.InteropServices.In()] string Ident, bool Value)
        {
            // ReadBool reads this back through ReadInteger, so the marker text must parse as an
            // integer for the value to round-trip.
            this.WriteString(Section, @Ident, Borland.Vcl.Units.IniFiles.IniMarkers[Value ? 1 : 0]);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual int ReadBinaryStream([System.Runtime.InteropServices.In()] string Section, [System.Runtime.InteropServices.In()] string Name, Borland.Vcl.TStream Value)
        {
            int local_Result = 0;
            string local_Text;
            local_Text = this.ReadString(Section, Name, @"");
            if (Borland.Delphi.Units.System.CompareStrings(@local_Text, @"") != 0)
            {
                Borland.Vcl.TMemoryStream local_MemStream = default(Borland.Vcl.TMemoryStream);
                // A memory stream passed in is filled in place. Any other stream is filled through
                // a temporary memory stream.
                if (Value is Borland.Vcl.TMemoryStream)
                {
                    local_MemStream = Value as Borland.Vcl.TMemoryStream;
                }
                else
                {
                    local_MemStream = new Borland.Vcl.TMemoryStream();
                }
                try
                {
                    int local_Pos = 0;
                    local_Pos = ((int)(local_MemStream.Position));
                    // Each pair of hex characters gives one byte, so a text of length n grows the
                    // stream by n/2 bytes. For example, "0A1B" adds 2 bytes. With an odd length
                    // the last character is ignored.
                    local_MemStream.SetSize(local_MemStream.Size + (((local_Text != null) ? local_Text.Length : 0) / 2));
                    Borland.Vcl.Units.Classes.HexToBin(Borland.Delphi.Units.System.BytesOf(@local_Text), 0, local_MemStream.Memory, ((int)(local_MemStream.Position)), ((local_Text != null) ? local_Text.Length : 0) / 2);
                    // Position is put back to where decoding began, so CopyFrom below and the
                    // caller both read the new bytes from their start.
                    local_MemStream.Position = local_Pos;
                    if (!object.Equals(Value, local_MemStream))
                    {
                        Value.CopyFrom(local_MemStream, ((local_Text != null) ? local_Text.Length : 0) / 2);
                    }
                    // For a temporary stream this is n/2, the number of bytes decoded.
                    local_Result = ((int)((@local_MemStream.Size - local_Pos)));
                }
                finally
                {
                    // Only the temporary stream is freed here. A memory stream passed in by the
                    // caller stays alive and keeps the decoded bytes.
                    if (!object.Equals(Value, local_MemStream))
                    {
                        local_MemStream.Free();
                    }
                }
            }
            else
            {
                local_Result = 0;
            }
            return local_Result;
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual Borland.Delphi.TDateTime ReadDate([System.Runtime.InteropServices.In()] string Section, [System.Runtime.InteropServices.In()] string Name, Borland.Delphi.TDateTime Default)
        {
            Borland.Delphi.TDateTime local_Result = new Borland.Delphi.TDateTime();
            string local_DateStr;
            local_DateStr = this.ReadString(Section, Name, @"");
            local_Result = Default;
            // An empty or missing value keeps Default without trying to parse it.
            if (Borland.Delphi.Units.System.CompareStrings(@local_DateStr, @"") != 0)
            {
                try
                {
                    local_Result = Borland.Vcl.Units.SysUtils.StrToDate(@local_DateStr);
                }
                catch (Borland.Delphi.EConvertError local_EConvertError)
                {
                    Borland.Delphi.Units.System.ExceptionObject = local_EConvertError;
                    Borland.Delphi.Units.System.ExceptionObject = null;
                }
                catch (Exception local__ex_5)
                {
                    Exception E = local__ex_5;
                    Borland.Delphi.Units.System.ExceptionObject = E;
                    throw;
                }
            }
            return local_Result;
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual Borland.Delphi.TDateTime ReadDateTime([System.Runtime.InteropServices.In()] string Section, [System.Runtime.InteropServices.In()] string Name, Borland.Delphi.TDateTime Default)
        {
            Borland.Delphi.TDateTime local_Result = new Borland.Delphi.TDateTime();
            string local_DateStr;
            local_DateStr = this.ReadString(Section, Name, @"");
            local_Result = Default;
            if (Borland.Delphi.Units.System.CompareStrings(@local_DateStr, @"") != 0)
            {
                try
                {
                    local_Result = Borland.Vcl.Units.SysUtils.StrToDateTime(@local_DateStr);
                }
                catch (Borland.Delphi.EConvertError local_EConvertError)
                {
                    Borland.Delphi.Units.System.ExceptionObject = local_EConvertError;
                    Borland.Delphi.Units.System.ExceptionObject = null;
                }
                catch (Exception local__ex_5)
                {
                    Exception E = local__ex_5;
                    Borland.Delphi.Units.System.ExceptionObject = E;
                    throw;
                }
            }
            return local_Result;
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual double ReadFloat([System.Runtime.InteropServices.In()] string Section, [System.Runtime.InteropServices.In()] string Name, double Default)
        {
            double local_Result = 0;
            string local_FloatStr;
            local_FloatStr = this.ReadString(Section, Name, @"");
            local_Result = Default;
            if (Borland.Delphi.Units.System.CompareStrings(@local_FloatStr, @"") != 0)
            {
                try
                {
                    local_Result = Borland.Vcl.Units.SysUtils.StrToFloat(@local_FloatStr);
                }
                catch (Borland.Delphi.EConvertError local_EConvertError)
                {
                    Borland.Delphi.Units.System.ExceptionObject = local_EConvertError;
                    Borland.Delphi.Units.System.ExceptionObject = null;
                }
                catch (Exception local__ex_5)
                {
                    Exception E = local__ex_5;
                    Borland.Delphi.Units.System.ExceptionObject = E;
                    throw;
                }
            }
            return local_Result;
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual Borland.Delphi.TDateTime ReadTime([System.Runtime.InteropServices.In()] string Section, [System.Runtime.InteropServices.In()] string Name, Borland.Delphi.TDateTime Default)
        {
            Borland.Delphi.TDateTime local_Result = new Borland.Delphi.TDateTime();
            string local_DateStr;
            local_DateStr = this.ReadString(Section, Name, @"");
            local_Result = Default;
            if (Borland.Delphi.Units.System.CompareStrings(@local_DateStr, @"") != 0)
            {
                try
                {
                    local_Result = Borland.Vcl.Units.SysUtils.StrToTime(@local_DateStr);
                }
                catch (Borland.Delphi.EConvertError local_EConvertError)
                {
                    Borland.Delphi.Units.System.ExceptionObject = local_EConvertError;
                    Borland.Delphi.Units.System.ExceptionObject = null;
                }
                catch (Exception local__ex_5)
                {
                    Exception E = local__ex_5;
                    Borland.Delphi.Units.System.ExceptionObject = E;
                    throw;
                }
            }
            return local_Result;
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual void WriteBinaryStream([System.Runtime.InteropServices.In()] string Section, [System.Runtime.InteropServices.In()] string Name, Borland.Vcl.TStream Value)
        {
            string local_Text = null;
            Borland.Vcl.TMemoryStream local_MemStream = default(Borland.Vcl.TMemoryStream);
            byte[] local_Buffer = null;
            // The hex text is twice the number of bytes from the current position to the end. For
            // example, 3 remaining bytes give 6 characters. That product must fit in an int.
            local_Text = new string(' ', ((int)(((Value.Size - Value.Position) * 2))));
            if (((local_Text != null) ? local_Text.Length : 0) > 0)
            {
                if (Value is Borland.Vcl.TMemoryStream)
                {
                    local_MemStream = Value as Borland.Vcl.TMemoryStream;
                }
                else
                {
                    local_MemStream = new Borland.Vcl.TMemoryStream();
                }
                try
                {
                    // A stream that is not a memory stream is copied from its position to the end.
                    // The copy is then rewound so that encoding starts at its first byte, and this
                    // copy advances Value to its end.
                    if (!object.Equals(local_MemStream, Value))
                    {
                        local_MemStream.CopyFrom(Value, Value.Size - Value.Position);
                        local_MemStream.Position = 0;
                    }
                    int local_BufferLength = ((int)((local_MemStream.Size - local_MemStream.Position) * 2));
                    local_Buffer = new byte[(local_BufferLength < 0) ? 0 : local_BufferLength];
                    Borland.Vcl.Units.Classes.BinToHex(local_MemStream.Memory, ((int)(local_MemStream.Position)), ref @local_Buffer, 0, ((int)((local_MemStream.Size - local_MemStream.Position))));
                    local_Text = Borland.Delphi.Units.System.StringOf(@local_Buffer);
                }
                finally
                {
                    if (!object.Equals(Value, local_MemStream))
                    {
                        local_MemStream.Free();
                    }
                }
            }
            // When nothing is left after the position, the key is written with a zero-length text,
            // and ReadBinaryStream reads that back as 0 bytes.
            this.WriteString(Section, Name, local_Text);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual void WriteDate([System.Runtime.InteropServices.In()] string Section, [System.Runtime.InteropServices.In()] string Name, Borland.Delphi.TDateTime Value)
        {
            string local_DateStr = default(string);
            // The text follows the current short date format. A value written under one format
            // setting may fail to parse under another, and ReadDate then returns Default.
            Borland.Vcl.Units.SysUtils.DateTimeToString(ref @local_DateStr, Borland.Vcl.Units.SysUtils.ShortDateFormat, Value);
            this.WriteString(Section, Name, @local_DateStr);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual void WriteDateTime([System.Runtime.InteropServices.In()] string Section, [System.Runtime.InteropServices.In()] string Name, Borland.Delphi.TDateTime Value)
        {
            this.WriteString(Section, Name, Borland.Vcl.Units.SysUtils.DateTimeToStr(Value));
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual void WriteFloat([System.Runtime.InteropServices.In()] string Section, [System.Runtime.InteropServices.In()] string Name, double Value)
        {
            // General format with 15 significant digits. For example, 1/3 is stored as
            // 0.333333333333333, using the current decimal separator. Digits beyond the fifteenth
            // are lost.
            this.WriteString(Section, Name, Borland.Vcl.Units.SysUtils.FloatToStrF(Value, Borland.Vcl.TFloatFormat.ffGeneral, 15, 0));
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual void WriteTime([System.Runtime.InteropServices.In()] string Section, [System.Runtime.InteropServices.In()] string Name, Borland.Delphi.TDateTime Value)
        {
            string local_TimeStr = default(string);
            // The text follows the current long time format. ReadTime parses it with the current
            // settings.
            Borland.Vcl.Units.SysUtils.DateTimeToString(ref @local_TimeStr, Borland.Vcl.Units.SysUtils.LongTimeFormat, Value);
            this.WriteString(Section, Name, @local_TimeStr);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual void ReadSections([System.Runtime.InteropServices.In()] string Section, Borland.Vcl.TStrings Strings)
        {
            this.ReadSections(Strings);
            int I = Strings.Count - 1;
            if (I >= 0)
            {
                do
                {
                    bool local_TempExpr_37 = false;
                    string local_S;
                    // A section is kept when its leading characters equal Section, ignoring case.
                    // For example, Section "Win" keeps "Window" and "WINDOWS" and drops "Wi". An
                    // empty Section keeps every entry.
                    local_S = Borland.Delphi.Units.System.CopyStringPart(Strings.get_Strings(I), 1, ((Section != null) ? Section.Length : 0));
                    local_TempExpr_37 = (Borland.Vcl.Units.SysUtils.CompareText(@Section, @local_S) == 0);
                    if (!local_TempExpr_37)
                    {
                        Strings.Delete(I);
                    }
                    I = I - 1;
                }
                while (I != -1);
            }
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual bool ValueExists([System.Runtime.InteropServices.In()] string Section, [System.Runtime.InteropServices.In()] string Ident)
        {
            Borland.Vcl.TStrings local_Strings = new Borland.Vcl.TStringList();
            this.ReadSection(@Section, local_Strings);
            // IndexOf on a default TStringList matches without regard to case.
            return (local_Strings.IndexOf(@Ident) > -1);
        }
        
        /// <summary>
        /// This is read-only and holds the name given to the constructor. The attribute hides it
        /// from the designer's property grid.
        /// </summary>
        [System.ComponentModel.BrowsableAttribute(false)]
        public string FileName
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                string local_Result = @"";
                local_Result = this.fileName;
                return local_Result;
            }
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Free()
        {
            Borland.Delphi.TObjectHelper.Free(this);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [return: Borland.Delphi.TAliasTypeAttribute(typeof(Borland.Delphi.ComponentClassType))]
        public Borland.Delphi.ComponentClassType ClassType()
        {
            return Borland.Delphi.TObjectHelper.ClassType(this);
        }
        
        /// <summary>
        /// These class-level helpers take the metaclass as Self in place of an instance.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [Borland.Delphi.TMethodAttribute(4)]
        public static string ClassName(Borland.Vcl.TCustomIniFile.CustomIniFileClass Self)
        {
            return Borland.Delphi.TObjectHelper.ClassName(Self);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [Borland.Delphi.TMethodAttribute(4)]
        public static bool ClassNameIs(Borland.Vcl.TCustomIniFile.CustomIniFileClass Self, [System.Runtime.InteropServices.In()] string Name)
        {
            return Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [Borland.Delphi.TMethodAttribute(4)]
        [return: Borland.Delphi.TAliasTypeAttribute(typeof(Borland.Delphi.ComponentClassType))]
        public static Borland.Delphi.ComponentClassType ClassParent(Borland.Vcl.TCustomIniFile.CustomIniFileClass Self)
        {
            return Borland.Delphi.TObjectHelper.ClassParent(Self);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [Borland.Delphi.TMethodAttribute(4)]
        public static Type ClassInfo(Borland.Vcl.TCustomIniFile.CustomIniFileClass Self)
        {
            return Borland.Delphi.TObjectHelper.ClassInfo(Self);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [Borland.Delphi.TMethodAttribute(4)]
        public static bool InheritsFrom(Borland.Vcl.TCustomIniFile.CustomIniFileClass Self, Borland.Delphi.ComponentClassType AClass)
        {
            return Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [Borland.Delphi.TMethodAttribute(4)]
        public static System.Reflection.MemberInfo MethodAddress(Borland.Vcl.TCustomIniFile.CustomIniFileClass Self, [System.Runtime.InteropServices.In()] string AName)
        {
            return Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [Borland.Delphi.TMethodAttribute(4)]
        public static string MethodName(Borland.Vcl.TCustomIniFile.CustomIniFileClass Self, System.Reflection.MemberInfo ACode)
        {
            return Borland.Delphi.TObjectHelper.MethodName(Self, ACode);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public object FieldAddress([System.Runtime.InteropServices.In()] string AName)
        {
            return Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Dispatch(ref object Message)
        {
            Borland.Delphi.TObjectHelper.Dispatch(this, ref @Message);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static TCustomIniFile()
        {
            Bootstrap.RuntimeInitializer.Initialize();
            // This runs the IniFiles unit initialization first, so that IniMarkers is set up
            // before WriteBool uses it.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.IniFiles).TypeHandle);
        }
        
        [System.CLSCompliant(false)]
        [System.Runtime.InteropServices.ComVisibleAttribute(false)]
        public class CustomIniFileClass : Borland.Delphi.ComponentClassType
        {
            
            public static Borland.Vcl.TCustomIniFile.CustomIniFileClass Instance;
            
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            static CustomIniFileClass()
            {
                Bootstrap.RuntimeInitializer.Initialize();
                Instance = new TCustomIniFile.CustomIniFileClass();
                // This makes sure the TCustomIniFile type, and through it the IniFiles unit, is
                // initialized whenever the metaclass is used first.
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.TCustomIniFile).TypeHandle);
            }
            
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public CustomIniFileClass()
            {
                Bootstrap.RuntimeInitializer.Initialize();
                this.FInstanceTypeHandle = typeof(TCustomIniFile).TypeHandle;
            }
            
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public virtual object CreateInstance([System.Runtime.InteropServices.In()] string FileName)
            {
                object local_Result = ((null));
                return local_Result;
            }
        }
    }
}
