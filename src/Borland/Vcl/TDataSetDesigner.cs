/*
 * A designer object attaches itself to one dataset and lets callers close that dataset for
 * design-time changes and then put it back as it was. The constructor stores the designer in the
 * dataset's dataSetDesigner field, and Dispose clears that link once. BeginDesign records whether
 * the dataset was open and closes it if so. EndDesign reopens it and returns it to browse state
 * only when BeginDesign found it open, so each EndDesign must follow a BeginDesign on the same
 * designer. The nested metaclass keeps a shared Instance and builds designers for a dataset, and
 * the remaining class-info members pass straight through to TObjectHelper.
 */
using System;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl.Units;
using Borland.Vcl;

namespace Borland.Vcl
{
    [TUnitName("Borland.Vcl.Db")]
    public class TDataSetDesigner : System.IDisposable
    {
        [CLSCompliant(false)]
        [System.Runtime.InteropServices.ComVisible(false)]
        public class DataSetDesignerMetaclass : ComponentClassType
        {
            public static DataSetDesignerMetaclass Instance;

            static DataSetDesignerMetaclass()
            {
                Bootstrap.RuntimeInitializer.Initialize();
                Instance = new DataSetDesignerMetaclass();
                // Running TDataSetDesigner's static constructor here ensures its class-level
                // setup, which runs the Db unit's class constructor in turn, has happened by the
                // time the shared metaclass instance exists.
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor((typeof(TDataSetDesigner)).TypeHandle);
            }

            public DataSetDesignerMetaclass()
            {
                Bootstrap.RuntimeInitializer.Initialize();
                FInstanceTypeHandle = (typeof(TDataSetDesigner)).TypeHandle;
            }

            public virtual Object CreateInstance(TDataSet DataSet)
            {
                Object Result = new TDataSetDesigner(DataSet);
                return Result;
            }
        }

        /// <summary>
        /// The dataset being designed. It is set only in the constructor, and both Dispose and the
        /// design methods dereference it, so it must not be null.
        /// </summary>
        internal TDataSet ownerDataSet;

        /// <summary>
        /// Written by BeginDesign and read by EndDesign, which clears it after a successful reopen.
        /// </summary>
        internal bool wasActive;

        /// <summary>
        /// Makes Dispose run its work once; later calls do nothing.
        /// </summary>
        protected internal bool Disposed_ = false;

    #region Constructors

        public TDataSetDesigner(TDataSet DataSet)
        {
            Bootstrap.RuntimeInitializer.Initialize();
            ownerDataSet = DataSet;
            // The back-reference lets the dataset find its designer; TObjectField.SetFieldKind
            // checks this field to choose between the designer path and CheckInactive. Building a
            // second designer for the same dataset overwrites the link.
            ownerDataSet.dataSetDesigner = this;
        }

    #endregion

    #region Destructors

        public virtual void Dispose()
        {
            if (!Disposed_)
            {
                // Detaches the dataset so it no longer reports a designer.
                ownerDataSet.dataSetDesigner = null;
                Disposed_ = true;
            }
        }
    #endregion

    #region Methods

        public void BeginDesign()
        {
            // The open state is captured before anything is closed, so EndDesign knows whether to
            // reopen; a dataset that was already closed is left alone.
            wasActive = ownerDataSet.Active;
            if (wasActive)
            {
                // The dataset is marked inactive first and its cursor closed afterwards.
                ownerDataSet.SetState(TDataSetState.dsInactive);
                ownerDataSet.CloseCursor();
            }
        }

        /// <summary>
        /// Receives dataset events; in this class it ignores all of them.
        /// </summary>
        public virtual void DataEvent(TDataEvent Event, System.Object Info)
        {
        }

        public void EndDesign()
        {
            if (wasActive)
            {
                try
                {
                    // Reopening passes false to OpenCursor, then restores browse state.
                    ownerDataSet.OpenCursor(false);
                    ownerDataSet.SetState(TDataSetState.dsBrowse);
                }
                catch (System.Exception E)
                {
                    // The exception is recorded in the runtime's ExceptionObject, and the dataset
                    // is closed again so it is not left half-open before the exception is
                    // rethrown. Because throw skips the reset below, wasActive stays true after a
                    // failed reopen.
                    Borland.Delphi.Units.System.ExceptionObject = E;
                    ownerDataSet.SetState(TDataSetState.dsInactive);
                    ownerDataSet.CloseCursor();
                    throw;
                }
            }
            // Clearing the flag means a second EndDesign without a new BeginDesign does nothing.
            wasActive = false;
        }
    #endregion

        [System.ComponentModel.Browsable(false)]
        public TDataSet DataSet
        {
            get
            {
                return ownerDataSet;
            }
        }

    #region Static Methods

        public void Free()
        {
            // Free and the class-info members below only forward to TObjectHelper with this
            // instance or the metaclass.
            TObjectHelper.Free(this);
        }

        [return: TAliasType(typeof(ComponentClassType))]
        public ComponentClassType ClassType()
        {
            return TObjectHelper.ClassType(this);
        }

        [TMethod(4u)]
        public static String ClassName(DataSetDesignerMetaclass Self)
        {
            return TObjectHelper.ClassName(Self);
        }

        [TMethod(4u)]
        public static bool ClassNameIs(DataSetDesignerMetaclass Self, [In] String Name)
        {
            return TObjectHelper.ClassNameIs(Self, Name);
        }

        [TMethod(4u)]
        [return: TAliasType(typeof(ComponentClassType))]
        public static ComponentClassType ClassParent(DataSetDesignerMetaclass Self)
        {
            return TObjectHelper.ClassParent(Self);
        }

        [TMethod(4u)]
        public static System.Type ClassInfo(DataSetDesignerMetaclass Self)
        {
            return TObjectHelper.ClassInfo(Self);
        }

        [TMethod(4u)]
        public static bool InheritsFrom(DataSetDesignerMetaclass Self, ComponentClassType AClass)
        {
            return TObjectHelper.InheritsFrom(Self, AClass);
        }

        [TMethod(4u)]
        public static System.Reflection.MemberInfo MethodAddress(DataSetDesignerMetaclass Self, [In] String AName)
        {
            return TObjectHelper.MethodAddress(Self, AName);
        }

        [TMethod(4u)]
        public static String MethodName(DataSetDesignerMetaclass Self, System.Reflection.MemberInfo ACode)
        {
            return TObjectHelper.MethodName(Self, ACode);
        }

        public object FieldAddress([In] String AName)
        {
            return TObjectHelper.FieldAddress(this, AName);
        }

        public void Dispatch(ref object Message)
        {
            TObjectHelper.Dispatch(this, ref Message);
        }

    #endregion

        static TDataSetDesigner()
        {
            Bootstrap.RuntimeInitializer.Initialize();
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor((typeof(Borland.Vcl.Units.Db)).TypeHandle);
        }
    }
}
