/*
 * Backs a combo box's item list by sending the text straight to the control's window handle. Add
 * returns the index the control reports, and Insert places text at a given position. Either one
 * raises EOutOfResources when the control answers with a negative value. A nested factory creates
 * instances through a singleton.
 */
#region Using directives
using System;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using Bootstrap;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Delphi.Units;
using Borland.Vcl.Units;
using ComboBoxStyleTables;
#endregion

namespace ComboBoxes {
    internal class ComboBoxStringList : TCustomComboBoxStrings
    {
        static ComboBoxStringList() {
            RuntimeInitializer.Initialize();
            RuntimeHelpers.RunClassConstructor(typeof(StdCtrls).TypeHandle);
        }
        
        public ComboBoxStringList() {
            RuntimeInitializer.Initialize();
        }
        
        /// <summary>
        /// Sends message 323 with the text to the combo box handle; the control's reply is the new
        /// item's index.
        /// </summary>
        public override int Add(string value) {
            int index;
            if ((value == null)) {
                // A null value is sent as an empty string, so it still adds an item.
                index = (int)(Borland.Vcl.Units.Messages.SendTextMessage(ComboBox.Handle, 323, ((IntPtr)0), ""));
            }
            else {
                index = (int)(Borland.Vcl.Units.Messages.SendTextMessage(ComboBox.Handle, 323, ((IntPtr)0), value));
            }
            // A negative reply means the control could not store the item; it is reported as an
            // out-of-resources error.
            if ((index < 0)) {
                throw new EOutOfResources(Borland.Delphi.Units.System.LoadResStringForType(typeof(Consts), (Strings.ResourceStrings.ResolveString(627424))));
            }
            return index;
        }
        
        /// <summary>
        /// Uses message 330 with the target index in the wParam slot. Any nonnegative reply counts
        /// as success and is discarded.
        /// </summary>
        public override void Insert(int index, string value) {
            int result;
            if ((value == null)) {
                result = (int)(Borland.Vcl.Units.Messages.SendTextMessage(ComboBox.Handle, 330, ((IntPtr)index), ""));
            }
            else {
                result = (int)(Borland.Vcl.Units.Messages.SendTextMessage(ComboBox.Handle, 330, ((IntPtr)index), value));
            }
            if ((result < 0)) {
                throw new EOutOfResources(Borland.Delphi.Units.System.LoadResStringForType(typeof(Consts), (Strings.ResourceStrings.ResolveString(627498))));
            }
        }
        
        [CLSCompliant(false)]
        [ComVisible(false)]
        public class ComboBoxStringListFactory : TCustomComboBoxStrings.ComboBoxStringsClassInfo
        {
            
            public static ComboBoxStringList.ComboBoxStringListFactory Instance;
            
            public ComboBoxStringListFactory() {
                RuntimeInitializer.Initialize();
                FInstanceTypeHandle = typeof(ComboBoxStringList).TypeHandle;
                FClassParent = TCustomComboBoxStrings.ComboBoxStringsClassInfo.ComboBoxStringsClassInstance;
            }
            
            /// <summary>
            /// Builds the singleton before running ComboBoxStringList's class constructor.
            /// </summary>
            static ComboBoxStringListFactory() {
                RuntimeInitializer.Initialize();
                Instance = new ComboBoxStringListFactory();
                RuntimeHelpers.RunClassConstructor(typeof(ComboBoxStringList).TypeHandle);
            }
            
            public override object CreateInstance() {
                object result = new ComboBoxStringList();
                return result;
            }
        }
    }
}
