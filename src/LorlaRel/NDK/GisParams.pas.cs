/*
 * Holds one attribute-field binding for a vector parameter set: a field name, a numeric factor and
 * a scalable flag, which default to an empty name, factor 1 and not scalable. The Field, Factor
 * and Scalable setters go through setFieldName, setFactor and setScalable. Each of these stores a
 * value only when it differs from the current one, and then, if the field has a parent
 * DRAROVEL_ParamsVector, touches the feature object returned by the parent's prepareParams().
 * Assign, ReadFromIni and WriteToIni copy, load and save the three values directly, against either
 * a default instance or the built-in defaults, and send no notification. The nested
 * FieldParamsClass is the Delphi class reference that builds instances through CreateInstance, and
 * the static members near the end pass class-level queries to TObjectHelper.
 */
using System;

namespace LorlaRel.NDK
{
    using Borland.Delphi;
    using System.ComponentModel;
    using LorlaRel.NDK.Units;

    #region DRAROVEL_ParamsField

    /// <summary>
    ///   Parameters for attribute field.
    /// </summary>
    [Borland.Delphi.TUnitName("LorlaRel.NDK.GisParams")]
    public class DRAROVEL_ParamsField : IDisposable
    {
        #region .FieldParamsClass

        #region DRAROVEL_ParamsField.FieldParamsClass

        /// <exclude />
        [System.Runtime.InteropServices.ComVisible(false)]
        [System.CLSCompliant(false)]
        public class FieldParamsClass
            : Borland.Delphi.ComponentClassType
        {
            /// <exclude />
            public static DRAROVEL_ParamsField.FieldParamsClass Instance;

            /// <exclude />
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public FieldParamsClass() :base()
            {
                // Binds this class reference to DRAROVEL_ParamsField, so ClassName, InheritsFrom and
                // similar calls resolve against that type.
                this.FInstanceTypeHandle = typeof(LorlaRel.NDK.DRAROVEL_ParamsField).TypeHandle;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            static FieldParamsClass()
            {
                // Instance is created once per AppDomain, in the static constructor, and is the
                // shared class reference for DRAROVEL_ParamsField.
                Instance = new LorlaRel.NDK.DRAROVEL_ParamsField.FieldParamsClass();
                // Forces DRAROVEL_ParamsField's own static constructor, and with it the GisParams unit
                // set-up, to run before the class reference is handed out.
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.DRAROVEL_ParamsField).TypeHandle);
            }

            /// <summary>
            /// Builds a new field bound to _params and returns it typed as object. The new field
            /// starts from the constructor defaults, so a null _params gives a field whose setters
            /// store values but never notify a parent.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public virtual object CreateInstance([System.Runtime.InteropServices.In] DRAROVEL_ParamsVector _params
            )
            {
                Object Result;
                Result = new DRAROVEL_ParamsField(
                _params
                    );
                return Result;
            }
        }

        #endregion DRAROVEL_ParamsField.FieldParamsClass

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static DRAROVEL_ParamsField()
        {
            // Running the GisParams unit's class constructor first ensures its initialization has
            // finished before any DRAROVEL_ParamsField member is used.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisParams).TypeHandle);
        }

        #endregion .FieldParamsClass

        #region Private
        /// <summary>
        ///   Field name.
        /// </summary>
        internal string fieldName;
        /// <summary>
        ///   Factor value.
        /// </summary>
        internal double factor;
        /// <summary>
        ///   If scalable.
        /// </summary>
        internal bool scalable;
        /// <summary>
        ///   Parent params.
        /// </summary>
        internal LorlaRel.NDK.DRAROVEL_ParamsVector paramsVector;

        /// <summary>
        ///   Destructor was called.
        /// </summary>
        protected internal bool Disposed_;
        #endregion

        #region Friend
        /// <summary>
        ///   Set a new field name.
        /// </summary>
        /// <param name="_value">
        ///   new name
        /// </param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal void setFieldName([System.Runtime.InteropServices.In] string _value)
        {
            // A result of 0 means the names match, so assigning the current name again changes
            // nothing and triggers no redraw. For example, setting "A" when the name is already
            // "A" returns here without touching the parent.
            if (Borland.Delphi.Units.System.CompareStrings(this.fieldName, _value) != 0)
            {
                this.fieldName = _value;
                // A field with no parent vector keeps the new value without notifying anyone. With
                // a parent, its prepareParams() result is cast to DRAROVEL_ParamsFeature and touched
                // so the style redraws.
                if (this.paramsVector != null)
                    (this.paramsVector.prepareParams() as DRAROVEL_ParamsFeature).Touch();
            }
        }

        /// <summary>
        ///   Factor source value.
        /// </summary>
        /// <param name="_value">
        ///   new value
        /// </param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal void setFactor([System.Runtime.InteropServices.In] double _value)
        {
            // This is an exact floating-point comparison. Setting 1.0 over 1.0 does nothing, while
            // 1.0 to 1.0000001 stores the value and notifies the parent. Because NaN != NaN is
            // true, assigning NaN over NaN still counts as a change.
            if (this.factor != _value)
            {
                this.factor = _value;
                if (this.paramsVector != null)
                    (this.paramsVector.prepareParams() as DRAROVEL_ParamsFeature).Touch();
            }
        }
        
        /// <summary>
        ///   True if field is scalable.
        /// </summary>
        /// <param name="_value">
        ///   new value
        /// </param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal void setScalable([System.Runtime.InteropServices.In] bool _value)
        {
            // Only a real flip of the flag, false to true or true to false, stores the value and
            // reaches the parent's feature object.
            if (this.scalable != _value)
            {
                this.scalable = _value;
                if (this.paramsVector != null)
                    (this.paramsVector.prepareParams() as DRAROVEL_ParamsFeature).Touch();
            }
        }
        #endregion

        #region Public
        /// <summary>
        ///   Create a new instance of parameters field.
        /// </summary>
        /// <param name="_params">
        ///   parent params object
        /// </param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public DRAROVEL_ParamsField([System.Runtime.InteropServices.In] DRAROVEL_ParamsVector _params)
        {
            // The parent is stored without any notification. The three defaults set below are the
            // same ones that Assign(null) and ReadFromIni/WriteToIni use when no default instance
            // is given.
            this.paramsVector = _params;
            this.fieldName = "";
            this.factor = 1d;
            this.scalable = false;
            ;
        }

        /// <summary>
        ///   Clear the stoage.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual void Dispose()
        {
            // A repeated call returns at once. Disposing only sets the flag: it leaves
            // paramsVector and the stored values as they were.
            if (this.Disposed_)
                return;
            this.Disposed_ = true;
            ;
        }

        
        /// <summary>
        ///   Reinitialize this object with other instance data.
        /// </summary>
        /// <param name="_src">
        ///   source to assign
        /// </param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Assign([System.Runtime.InteropServices.In] DRAROVEL_ParamsField _src)
        {
            // Values are copied straight into the fields rather than through the setters, so the
            // parent feature is not touched and paramsVector keeps pointing at this object's own
            // parent, not the source's.
            if (_src != null)
            {
                this.fieldName = _src.fieldName;
                this.factor = _src.factor;
                this.scalable = _src.scalable;
            }
            else
            {
                // A null source resets the field to the constructor defaults: empty name, factor
                // 1, not scalable.
                this.fieldName = "";
                this.factor = 1d;
                this.scalable = false;
            }
        }

        /// <summary>
        ///   Read data from inifile.
        /// </summary>
        /// <param name="_ini">
        ///   ini file object
        /// </param>
        /// <param name="_key">
        ///   indicator
        /// </param>
        /// <param name="_def">
        ///   defaults
        /// </param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void ReadFromIni([System.Runtime.InteropServices.In] DRAROVEL_Ini _ini, [System.Runtime.InteropServices.In] string _key, [System.Runtime.InteropServices.In] DRAROVEL_ParamsField _def)
        {
            // Each entry is keyed as _key followed by a suffix taken from the resource strings.
            // When _def is given, its values are the fallbacks for entries the ini does not hold.
            // The results are written straight into the fields, so loading does not touch the
            // parent.
            if (_def != null)
            {
                this.fieldName = _ini.ReadString((string)(_key + Strings.ResourceStrings.ResolveString(40752)), (string)(_def.fieldName));
                this.factor = _ini.ReadFloat((string)(_key + Strings.ResourceStrings.ResolveString(40768)), (double)(_def.factor));
                this.scalable = _ini.ReadBoolean((string)(_key + Strings.ResourceStrings.ResolveString(40786)), (bool)(_def.scalable));
            }
            else
            {
                // Without a default instance, the built-in defaults apply: a missing name reads as
                // empty, a missing factor as 1 and a missing flag as false.
                this.fieldName = _ini.ReadString((string)(_key + Strings.ResourceStrings.ResolveString(40808)), "");
                this.factor = _ini.ReadFloat((string)(_key + Strings.ResourceStrings.ResolveString(40824)), (double)(1d));
                this.scalable = _ini.ReadBoolean((string)(_key + Strings.ResourceStrings.ResolveString(40842)), (bool)(false));
            }
        }
        
        /// <summary>
        ///   Write data to inifile.
        /// </summary>
        /// <param name="_ini">
        ///   ini file object
        /// </param>
        /// <param name="_key">
        ///   indicator
        /// </param>
        /// <param name="_def">
        ///   defaults
        /// </param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void WriteToIni([System.Runtime.InteropServices.In] DRAROVEL_Ini _ini, [System.Runtime.InteropServices.In] string _key, [System.Runtime.InteropServices.In] DRAROVEL_ParamsField _def)
        {
            // Each current value is passed together with its counterpart from _def as the third
            // argument. The keys follow the same _key-plus-suffix pattern that ReadFromIni reads.
            if (_def != null)
            {
                _ini.WriteString((string)(_key + Strings.ResourceStrings.ResolveString(40864)), (string)(this.fieldName), (string)(_def.fieldName));
                _ini.WriteFloat((string)(_key + Strings.ResourceStrings.ResolveString(40880)), (double)(this.factor), (double)(_def.factor));
                _ini.WriteBoolean((string)(_key + Strings.ResourceStrings.ResolveString(40898)), (bool)(this.scalable), (bool)(_def.scalable));
            }
            else
            {
                // With no default instance, the built-in defaults ("", 1, false) are passed as the
                // third argument instead.
                _ini.WriteString((string)(_key + Strings.ResourceStrings.ResolveString(40920)), (string)(this.fieldName), "");
                _ini.WriteFloat((string)(_key + Strings.ResourceStrings.ResolveString(40936)), (double)(this.factor), (double)(1d));
                _ini.WriteBoolean((string)(_key + Strings.ResourceStrings.ResolveString(40954)), (bool)(this.scalable), (bool)(false));
            }
        }
        
        /// <summary>
        ///   Check if paramater objects are not equal.
        /// </summary>
        /// <param name="_src">
        ///   source to compare
        /// </param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool IsDifferent([System.Runtime.InteropServices.In] DRAROVEL_ParamsField _src)
        {
            bool Result;
            // A null source always counts as different. Otherwise any mismatch in name, factor or
            // flag gives true. For example, name "A", factor 1, false against the same three
            // values gives false. paramsVector is not compared.
            Result = _src == null || Borland.Delphi.Units.System.CompareStrings(this.fieldName, (string)(_src.fieldName)) != 0 || (this.factor != (double)(_src.factor)) || (this.scalable != (bool)(_src.scalable));
            return Result;
        }

        /// <summary>
        ///   Name of a field from vector layer.
        /// </summary>
        [Browsable(false)]
        public string Field
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                string Result;
                Result = this.fieldName;
                return Result;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [param: System.Runtime.InteropServices.In]
            set
            {
                // Routing through setFieldName means that assigning an equal name causes no redraw
                // of the parent feature.
                setFieldName(value);
            }
        }

        /// <summary>
        ///   Factor value is used for calculations (field value is multiplied
        ///   by thisvalue).
        /// </summary>
        [Browsable(false)]
        public double Factor
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                double Result;
                Result = this.factor;
                return Result;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [param: System.Runtime.InteropServices.In]
            set
            {
                // Goes through setFactor, so only a changed value reaches the parent.
                setFactor(value);
            }
        }

        /// <summary>
        ///   Value of field is determiated by size of shape.
        /// </summary>
        [Browsable(false)]
        public bool Scalable
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                bool Result;
                Result = this.scalable;
                return Result;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [param: System.Runtime.InteropServices.In]
            set
            {
                // Goes through setScalable, so only a changed flag reaches the parent.
                setScalable(value);
            }
        }

        /// <exclude/>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Free()
        {
            // Delphi-style Free. The release work is handled by TObjectHelper with this object
            // passed as the instance.
            Borland.Delphi.TObjectHelper.Free(this);
        }
        #endregion

        #region Delphi Intrinsic

        /// <exclude/>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.ComponentClassType))]
        public Borland.Delphi.ComponentClassType ClassType()
        {
            // Returns the class reference for the runtime type of this object, which may be a
            // descendant of DRAROVEL_ParamsField.
            return Borland.Delphi.TObjectHelper.ClassType(this);
        }

        /// <exclude/>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [Borland.Delphi.TMethodAttribute(4u)]
        public static string ClassName(DRAROVEL_ParamsField.FieldParamsClass Self)
        {
            // The class-level helpers below are static and take the class reference explicitly as
            // Self, for example FieldParamsClass.Instance, instead of an object instance.
            return Borland.Delphi.TObjectHelper.ClassName(Self);
        }

        /// <exclude/>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [Borland.Delphi.TMethodAttribute(4u)]
        public static bool ClassNameIs(DRAROVEL_ParamsField.FieldParamsClass Self, [System.Runtime.InteropServices.In] string Name)
        {
            // Compares Name with the class name resolved from Self, letting a caller check a type
            // by name without holding the type itself.
            return Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
        }

        /// <exclude/>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [Borland.Delphi.TMethodAttribute(4u)]
        [return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.ComponentClassType))]
        public static Borland.Delphi.ComponentClassType ClassParent(DRAROVEL_ParamsField.FieldParamsClass Self)
        {
            // Gives the class reference of the parent class of the type behind Self.
            return Borland.Delphi.TObjectHelper.ClassParent(Self);
        }

        /// <exclude/>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [Borland.Delphi.TMethodAttribute(4u)]
        public static System.Type ClassInfo(DRAROVEL_ParamsField.FieldParamsClass Self)
        {
            // On .NET the class information is returned as a System.Type.
            return Borland.Delphi.TObjectHelper.ClassInfo(Self);
        }

        /// <exclude/>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [Borland.Delphi.TMethodAttribute(4u)]
        public static bool InheritsFrom(DRAROVEL_ParamsField.FieldParamsClass Self, Borland.Delphi.ComponentClassType AClass)
        {
            // Tests whether the type behind Self is AClass or derives from it.
            return Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
        }

        /// <exclude/>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [Borland.Delphi.TMethodAttribute(4u)]
        public static System.Reflection.MemberInfo MethodAddress(DRAROVEL_ParamsField.FieldParamsClass Self, [System.Runtime.InteropServices.In] string AName)
        {
            // The lookup by name returns reflection MemberInfo rather than a code address.
            return Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
        }

        /// <exclude/>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [Borland.Delphi.TMethodAttribute(4u)]
        public static string MethodName(DRAROVEL_ParamsField.FieldParamsClass Self, System.Reflection.MemberInfo ACode)
        {
            // The reverse of MethodAddress: it maps a MemberInfo back to its method name.
            return Borland.Delphi.TObjectHelper.MethodName(Self, ACode);
        }
        /// <exclude/>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public object FieldAddress([System.Runtime.InteropServices.In] string AName)
        {
            // Looks up a field of this instance by name, returning it as object.
            return Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
        }

        /// <exclude/>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Dispatch(ref object Message)
        {
            // Message is passed by reference, so a handler reached through TObjectHelper can
            // change what the caller sees afterwards.
            Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
        }



        #endregion Delphi Intrinsic

    }
    #endregion DRAROVEL_ParamsField

}
