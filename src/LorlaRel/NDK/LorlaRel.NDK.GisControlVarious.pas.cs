/*
 * Implements a small button that sits beside a linked control and opens a dialog for choosing a
 * field name, a factor and a scalable flag. setFieldControl sizes a hidden bordered panel holding
 * a caption label to the linked control's bounds. CheckField then either shows that panel in place
 * of the linked control or restores the control, and stores the field settings. A click builds the
 * dialog from the stored fields list, units type and native flag, writes accepted values back into
 * the shared field object and raises CommitClick. FieldControl must be set before CheckField is
 * called.
 */
namespace LorlaRel.NDK
{
    using System.Runtime.CompilerServices;
    using System.Collections.Generic;
    using System.ComponentModel;
    using LorlaRel.NDK;
    using LorlaRel.NDK.Units;
    using System;
    using Borland.Delphi;
    using Borland.Vcl;
    using System.Runtime.InteropServices;


    /// <summary>
    /// Pop-up selection button. Must be used together with another TextBox component.
    /// </summary>
    [Borland.Delphi.TUnitName("LorlaRel.NDK.GisControlVarious")]
    [ToolboxItem(false)]
	public class DRAROVEL_FieldButton : System.Windows.Forms.Button, System.IDisposable
	{
		/// <summary>
		/// Runs the GisControlVarious unit class's static constructor before this button type is
		/// first used.
		/// </summary>
		static DRAROVEL_FieldButton()
		{
			RuntimeHelpers.RunClassConstructor( typeof( LorlaRel.NDK.Units.GisControlVarious ).TypeHandle );
		}

		[MethodImpl( MethodImplOptions.NoInlining )]
		public DRAROVEL_FieldButton() : base() 
		{
			{
				// The button starts as a 21 x 21 square; setFieldControl later moves it but keeps
				// this size.
				Width = 21;
				Height = 21;
				Text = Strings.ResourceStrings.ResolveString(614516);
				// The dialog opens on button click, from the mouse or the keyboard.
				Click += new System.EventHandler( fieldButtonClick);
				// The panel is parented to the button and hidden until CheckField moves it onto
				// the linked control's spot.
				editorPanel = new System.Windows.Forms.Panel();
				captionLabel = new System.Windows.Forms.Label();
				captionLabel.Top = 2;
				captionLabel.Text = Strings.ResourceStrings.ResolveString(614526);
				captionLabel.AutoSize = false;
				editorPanel.Controls.Add(captionLabel);
				editorPanel.Parent = this;
				editorPanel.Visible = false;
				// The button owns fieldParams and fieldNames, and doDestroy frees them.
				fieldParams = new DRAROVEL_ParamsField(null);
				fieldNames = new Borland.Vcl.TStringList();
				isDestroying = false;
			}
		}

		/// <summary>
		/// This panel is laid over the linked control's position and is visible only while
		/// CheckField shows the caption instead of the control.
		/// </summary>
		internal System.Windows.Forms.Panel editorPanel;
		internal System.Windows.Forms.Label captionLabel;
		internal System.EventHandler commitHandler;
		internal System.Windows.Forms.Control linkedControl;
		internal DRAROVEL_ParamsField fieldParams;
		internal Borland.Vcl.TStrings fieldNames;
		internal DRAROVEL_HelpEvent helpHandler;
		internal DRAROVEL_CSUnitsType unitsType;
		internal bool isNative;
		/// <summary>
		/// doDestroy sets this first, so the two Dispose paths run cleanup only once.
		/// </summary>
		internal bool isDestroying;
		protected internal bool Disposed_;

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal void doDestroy()
		{
			// This flag is set before anything is freed. Dispose() calls base.Dispose(), which for
			// a Component calls Dispose(true), and this flag makes that override skip doDestroy
			// the second time.
			isDestroying = true;
			// FreeObject takes its argument by ref, so each field goes through an object temporary
			// and is cast back afterwards.
			object __tmp0 = fieldParams;
			GisDefs.FreeObject( ref __tmp0 );
			fieldParams = __tmp0 as DRAROVEL_ParamsField;
			object __tmp1 = fieldNames;
			GisDefs.FreeObject( ref __tmp1 );
			fieldNames = __tmp1 as Borland.Vcl.TStrings;
			if (FieldControl != null)
			{
				// Assigning null through the property runs setFieldControl(null), which clears the
				// link and hides the panel.
				FieldControl = null;
			}
		}

        /// <summary>
        /// Link opponent control.
        /// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal void setFieldControl([In] System.Windows.Forms.Control _control)
		{
			linkedControl = _control;
			if (_control != null)
			{
				// The panel takes the linked control's exact bounds and tab index so it can stand
				// in for that control when shown.
				editorPanel.Left = _control.Left;
				editorPanel.Top = _control.Top;
				editorPanel.Width = _control.Width;
				editorPanel.Height = _control.Height;
				editorPanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
				editorPanel.TabIndex = _control.TabIndex;
				// The control must already have a Parent; the panel joins that parent as a sibling
				// of the control.
				_control.Parent.Controls.Add(editorPanel);

				// The button goes 2 px right of the control; for example, Left 10 and Width 100
				// put the button at Left 112.
				Left = _control.Left + _control.Width + 2;
				Top = _control.Top;
			}
			// The panel stays hidden whether or not a control was given; only CheckField makes it
			// visible.
			editorPanel.Visible = false;
		}

		private void fieldButtonClick( object _sender, System.EventArgs _e)
		{
			// Forwards to the dialog handler with no mouse arguments, which that handler never
			// reads.
			fieldButtonMouseUp( _sender, null );
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal void fieldButtonMouseUp( object _sender,  System.Windows.Forms.MouseEventArgs _e)
		{
			DRAROVEL_ControlFieldFactor form;

			form = new DRAROVEL_ControlFieldFactor(  );

			try
			{
				form.UnitsType = unitsType;
				form.IsNative = isNative;
				form.FillFields( fieldNames );
				// The combo is filled first so IndexOf can find the current field; if the field is
				// absent, IndexOf gives -1 and no item is selected.
				form.cmbFields.SelectedIndex = form.cmbFields.Items.IndexOf(fieldParams.Field);
				form.FillUnits(  );
				form.spnFactor.Value = fieldParams.Factor;
				form.chkScalable.Checked = fieldParams.Scalable;
				// Nothing changes unless the dialog returns OK; cancelling leaves fieldParams and
				// listeners untouched.
				if (form.Execute( helpHandler ) == System.Windows.Forms.DialogResult.OK)
				{
					// Field returns fieldParams itself, so the chosen values land in the same
					// object CheckField filled.
					Field.Field = form.cmbFields.Text;
					Field.Factor = form.spnFactor.Value;
					Field.Scalable = form.chkScalable.Checked;

					if (commitHandler != null)
					{
						// This is raised only after the new values are stored, so handlers read
						// the updated Field.
						commitHandler( this, System.EventArgs.Empty );
					}
				}
			}
			finally
			{
				// The form is freed even if filling or showing it throws.
				Borland.Delphi.TObjectHelper.Free( form );
			}
		}

        /// <summary>
        /// Enable or disable control according to ‘value’.
        /// </summary>
        /// <param name="_value">
        /// false to disable control
        /// </param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal void SetEnabled([In] bool  _value)
		{
			base.Enabled = _value;
			if (_value)
			{
				// The caption label's colour follows the state, since the label is what shows
				// while the linked control is hidden.
				captionLabel.ForeColor = System.Drawing.SystemColors.ControlText;
			}
			else
			{
				captionLabel.ForeColor = System.Drawing.SystemColors.InactiveBorder;
			}
		}

		[CLSCompliant(false)]
		[ComVisible(false)]
		public class FieldButtonFactory : Borland.Delphi.ComponentClassType
		{
			static FieldButtonFactory()
			{
				// Forces DRAROVEL_FieldButton's static constructor, and through it the unit's,
				// before the factory is used.
				RuntimeHelpers.RunClassConstructor( typeof( DRAROVEL_FieldButton ).TypeHandle );
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public FieldButtonFactory()
			{
				FInstanceTypeHandle = typeof( LorlaRel.NDK.DRAROVEL_FieldButton ).TypeHandle;
			}

			public virtual object CreateInstance()
			{
				object result = new DRAROVEL_FieldButton();

				return result;
			}

			public static DRAROVEL_FieldButton.FieldButtonFactory Instance = new DRAROVEL_FieldButton.FieldButtonFactory();
		}

		/// <summary>
		/// Destroy the instance.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void Dispose()
		{
			// Disposed_ makes repeated Dispose() calls do nothing; it is set only after the base
			// call returns.
			if (!Disposed_)
			{
				if (!isDestroying)
				{
					doDestroy();
				}

				base.Dispose();
				Disposed_ = true;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void Dispose(bool _disposing)
		{
			// This override is also reached when a container or parent disposes the button without
			// calling Dispose(); the flag keeps doDestroy from running twice.
			if (!isDestroying)
			{
				doDestroy();
			}

			base.Dispose(_disposing);
		}

        /// <summary>
        /// Refresh caption and generate FieldsList if required with default units settings.
        /// </summary>
        /// <param name="_field">
        /// field definition structure
        /// </param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void CheckField([In] DRAROVEL_ParamsField _field)
		{
			// Defaults to linear units with the native flag off.
			CheckField(_field, true, false);
		}

        /// <summary>
        /// Refresh caption and generate FieldsList if required.
        /// </summary>
        /// <param name="_field">
        /// field definition structure
        /// </param>
        /// <param name="_linear">
        /// True for linear units, False for angular
        /// </param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void CheckField([In] DRAROVEL_ParamsField _field, [In] bool  _linear)
		{
			CheckField(_field, _linear, false);
		}

        /// <summary>
        /// Refresh caption and generate FieldsList if required.
        /// </summary>
        /// <param name="_field">
        /// field definition structure
        /// </param>
        /// <param name="_linear">
        /// True for linear units, False for angular
        /// </param>
        /// <param name="_native">
        /// If True returns units always as native
        /// </param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void CheckField([In] DRAROVEL_ParamsField _field, [In] bool  _linear, [In] bool  _native)
		{
			// The units type and native flag are only stored here; they take effect on the next
			// dialog opened by a click.
			if (_linear)
			{
				unitsType = DRAROVEL_CSUnitsType.gisCSUnitsTypeLinear;
			}
			else
			{
				unitsType = DRAROVEL_CSUnitsType.gisCSUnitsTypeAngular;
			}
			isNative = _native;
			captionLabel.Text = Borland.Vcl.Units.SysUtils.Format( Strings.ResourceStrings.ResolveString(614538), new object[]{ _field.Field } );
			// If the field name differs from the compared resource string, the panel replaces the
			// linked control on the parent. Otherwise the panel returns hidden inside the button
			// and the control shows again. Both branches use linkedControl.
			if (Borland.Delphi.Units.System.CompareStrings(_field.Field,Strings.ResourceStrings.ResolveString(614560))!=0)
			{
				editorPanel.Parent = Parent;
				editorPanel.Visible = true;
				linkedControl.Visible = false;
			}
			else
			{
				editorPanel.Parent = this;
				editorPanel.Visible = false;
				linkedControl.Visible = true;
			}
			// The field is assigned into fieldParams after the layout switch; fieldParams is the
			// object Field returns and the dialog edits.
			fieldParams.Assign( _field );
		}

        /// <summary>
        /// Current field structure name and factor.
        /// </summary>
		[Browsable(false)]
		public DRAROVEL_ParamsField Field
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// Returns the owned instance itself, so callers changing it change what the next
				// dialog shows.
				return fieldParams;
			}
		}

        /// <summary>
        /// List of available fields.
        /// </summary>
		[Browsable(false)]
		public Borland.Vcl.TStrings FieldsList
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// Callers fill this list, and each click passes it to the dialog's FillFields.
				return fieldNames;
			}
		}

        /// <summary>
        /// Event fired when user committed selection.
        /// </summary>
		public event System.EventHandler CommitClick
		{
			[MethodImpl(MethodImplOptions.Synchronized|MethodImplOptions.NoInlining)]
			add
			{
				// Handlers combine, so several may listen to CommitClick.
				commitHandler += value;
			}

			[MethodImpl(MethodImplOptions.Synchronized|MethodImplOptions.NoInlining)]
			remove
			{
				commitHandler -= value;
			}
		}

        /// <summary>
        /// Get or set a opponent control.
        /// </summary>
		[Browsable(true)]
		public System.Windows.Forms.Control FieldControl
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return linkedControl;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[param: In]
			set
			{
				setFieldControl( value );
			}
		}

        /// <summary>
        /// Gets or sets a value indicating whether the a control is enabled.
        /// </summary>
		[Browsable(true)]
		public new bool Enabled
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				// The setter goes through SetEnabled so the caption colour follows the state.
				SetEnabled( value );
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public DRAROVEL_HelpEvent get_OnHelp()
		{
			return helpHandler;
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public void set_OnHelp( DRAROVEL_HelpEvent Value )
		{
			helpHandler = Value;
		}

		/// <seealso cref="LorlaRel.NDK.DRAROVEL_FieldButton.get_OnHelp()"/>
		/// <seealso cref="LorlaRel.NDK.DRAROVEL_FieldButton.set_OnHelp(DRAROVEL_HelpEvent)"/>
		public event DRAROVEL_HelpEvent OnHelp
		{
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			add
			{
				// Unlike CommitClick, adding here replaces the stored handler, so only one help
				// handler is kept.
				set_OnHelp(value);
			}

			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			remove
			{
				// Removing clears the handler whichever delegate is passed.
				set_OnHelp(null);
			}
		}
	}
}
