using System;
using System.ComponentModel;
using System.Drawing;

using Borland.Delphi;
using Interop;
using App.MdiTileModes;

#pragma warning disable 1591
namespace Borland.Vcl
{
    // -------------------------------------------------------------------------
	// TForm
	// -------------------------------------------------------------------------
	[TUnitName("Borland.Vcl.Forms")]
	public class TForm : TCustomForm
	{
		#region Constructors

		/// <summary>
		/// NoInlining appears on every member of this class, so each forwarding call keeps its own
		/// stack frame instead of being folded into its caller.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static TForm()
		{
			// Runs the class constructor of Borland.Vcl.Units.Forms before TForm is used, so that
			// unit's static state exists before any form is built. The runtime runs a class
			// constructor at most once, so this call does nothing if the unit has already run it.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
		}

		/// <summary>
		/// The owner is passed straight to the base constructor. This constructor adds no state of
		/// its own.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public TForm(System.ComponentModel.Component AOwner) : base(AOwner)
		{
		}

		/// <summary>
		/// Maps to the CreateNew identifier. In C#, DefaultParameterValue without OptionalAttribute
		/// does not make a parameter optional, so C# callers have to pass Dummy and Unnamed1
		/// explicitly. Both values are passed on to the base unchanged.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[Borland.Delphi.TIdentifier("CreateNew")]
		public TForm(System.ComponentModel.Component AOwner, [System.Runtime.InteropServices.DefaultParameterValue(0)] int Dummy, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.DefaultParameterValue(TCustomForm.CreateMode.None)] TCustomForm.CreateMode Unnamed1) : base(AOwner, Dummy, Unnamed1)
		{
		}

		#endregion Constructors

		#region Methods

        /// <inheritdoc/>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void ArrangeIcons()
		{
			// Only a multi-document parent window takes part in these window commands. For any
			// other form style the call returns without doing anything.
			if (currentFormStyle == TFormStyle.fsMDIForm)
			{
				// The client window handle is zero until that window exists. The message is sent
				// only once it exists, so calling this before then silently does nothing.
				if (ClientHandle != IntPtr.Zero)
				{
					// The result of SendMessage is discarded, so the caller cannot tell whether
					// the window acted on the request.
					NativeMethods.SendMessage(ClientHandle, 552u, IntPtr.Zero, IntPtr.Zero);
				}
			}
		}

        /// <inheritdoc/>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void Cascade()
		{
			// Same guard as in ArrangeIcons: the call does nothing unless the form is a
			// multi-document parent window.
			if (currentFormStyle == TFormStyle.fsMDIForm)
			{
				// Before the client window exists the cascade request is dropped and is not queued
				// for later.
				if (ClientHandle != IntPtr.Zero)
				{
					// Both message arguments are zero. Only the message code differs from
					// ArrangeIcons.
					NativeMethods.SendMessage(ClientHandle, 551u, IntPtr.Zero, IntPtr.Zero);
				}
			}
		}

        /// <inheritdoc/>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void Next()
		{
			// Same guards as the other window commands: a multi-document parent with a live client
			// window.
			if (currentFormStyle == TFormStyle.fsMDIForm)
			{
				if (ClientHandle != IntPtr.Zero)
				{
					// The last argument is zero, which is what distinguishes this call from
					// Previous. Both send the same message code.
					NativeMethods.SendMessage(ClientHandle, 548u, IntPtr.Zero, IntPtr.Zero);
				}
			}
		}

        /// <inheritdoc/>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void Previous()
		{
			// Previous tests the FormStyle property, while ArrangeIcons, Cascade, Next and Tile
			// test the currentFormStyle field.
			if (FormStyle == TFormStyle.fsMDIForm)
			{
				if (ClientHandle != IntPtr.Zero)
				{
					// Sends the same message code as Next and differs only in the last argument,
					// which is 1 here and zero in Next. Changing either argument changes which of
					// the two directions the call moves in.
					NativeMethods.SendMessage(ClientHandle, 548u, IntPtr.Zero, new IntPtr(1));
				}
			}
		}

        /// <inheritdoc/>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void Tile()
		{
			// Tiling is applied only to a multi-document parent that already has its client
			// window. Setting TileMode on its own never re-tiles the windows; Tile has to be
			// called.
			if (currentFormStyle == TFormStyle.fsMDIForm)
			{
				if (ClientHandle != IntPtr.Zero)
				{
					// The integer value of tileMode is used as an index into LayoutTableC.Codes,
					// and the entry found there is sent as the first message argument. Every
					// TTileMode value therefore needs an entry in that table. A value past the end
					// of the table throws IndexOutOfRangeException here, and that happens only
					// after both guards have passed.
					NativeMethods.SendMessage(ClientHandle, 550u, (IntPtr)LayoutTableC.Codes[(int)tileMode], IntPtr.Zero);
				}
			}
		}

		#endregion Methods

		#region Properties

		/// <summary>
		/// Hidden from the property grid because the active child only exists at run time and
		/// cannot be edited at design time.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public new TForm ActiveMDIChild
		{
			// This redeclaration hides the base property with the new keyword. Code holding a
			// TCustomForm reference calls the base member directly and skips this cast.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				TForm result;
				// The base value is cast to TForm. A null passes through as null. An active child
				// that is not a TForm throws InvalidCastException, so every child of this window
				// has to derive from TForm.
				result = base.ActiveMDIChild;
				return result;
			}
		}

		/// <summary>
		/// Runtime-only handle, kept out of the designer. It is IntPtr.Zero until the client window
		/// exists, which is why every window command tests it first.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		[THandle()]
		public new IntPtr ClientHandle
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[return: THandle()]
			get
			{
				IntPtr result;
				result = base.ClientHandle;
				return result;
			}
		}

		/// <summary>
		/// Kept out of the designer. Both reads and writes go straight through to the base
		/// property.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public new IDockManager DockManager
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				IDockManager result;
				result = base.DockManager;
				return result;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				base.DockManager = value;
			}
		}

		/// <summary>
		/// Runtime count of child windows. Valid indexes for the MDIChildren indexer run from 0 up
		/// to this count minus one.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public new int MDIChildCount
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				int result;
				result = base.MDIChildCount;
				return result;
			}
		}

        /// <inheritdoc/>
		[System.Runtime.CompilerServices.IndexerName("MDIChildren")]
		[System.ComponentModel.Browsable(false)]
		public TForm this[int I]
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				TForm result;
				result = base.get_MDIChildren(I);
				return result;
			}
		}

		/// <summary>
		/// Not browsable, even though it can be written. The value is only used when Tile is
		/// called.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public new TTileMode TileMode
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				TTileMode result;
				result = base.TileMode;
				return result;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				base.TileMode = value;
			}
		}

		/// <summary>
		/// Redeclared with the new keyword so the Browsable(true) attribute makes the property show
		/// in the designer. The value itself still lives in the base class.
		/// </summary>
		[System.ComponentModel.Browsable(true)]
		public new TBasicAction Action
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				TBasicAction result;
				result = base.Action;
				return result;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				base.Action = value;
			}
		}

		/// <summary>
		/// Exposed to the designer. The getter and setter forward unchanged, so any check on the
		/// assigned control is done by the base class.
		/// </summary>
		[System.ComponentModel.Browsable(true)]
		public new TWinControl ActiveControl
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				TWinControl result;
				result = base.ActiveControl;
				return result;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				base.ActiveControl = value;
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool stored_ActiveControl()
		{
			bool result;
			// The stored_ prefix pairs this check with the ActiveControl property. The answer
			// comes entirely from the base class.
			result = base.stored_ActiveControl();
			return result;
		}

        /// <inheritdoc/>
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.DefaultValue((short)0)]
		public new TAlign Align
		{
			// Align declares a default of zero, given as a short and not as a TAlign value.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				TAlign result;
				result = base.Align;
				return result;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				base.Align = value;
			}
		}

		/// <summary>
		/// AlphaBlend declares a default of zero, given as a short and not as a bool.
		/// </summary>
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.DefaultValue((short)0)]
		public new bool AlphaBlend
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				bool result;
				result = base.AlphaBlend;
				return result;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[param: System.Runtime.InteropServices.In()]
			set
			{
				// The In attribute on the setter parameter changes only marshalling metadata.
				// Within managed code the value is passed by value as usual.
				base.AlphaBlend = value;
			}
		}

		/// <summary>
		/// AlphaBlendValue is a byte, so only values from 0 to 255 fit. Its declared default of 255
		/// is the top of that range.
		/// </summary>
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.DefaultValue((short)255)]
		public new byte AlphaBlendValue
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				byte result;
				result = base.AlphaBlendValue;
				return result;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[param: System.Runtime.InteropServices.In()]
			set
			{
				base.AlphaBlendValue = value;
			}
		}

        /// <inheritdoc/>
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.DefaultValue((short)3)]
		public new TAnchors Anchors
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				TAnchors result;
				result = base.Anchors;
				return result;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				base.Anchors = value;
			}
		}

        /// <inheritdoc/>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool stored_Anchors()
		{
			bool result;
			// Whether Anchors is written out is decided only by the base class.
			result = base.stored_Anchors();
			return result;
		}

        /// <inheritdoc/>
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.DefaultValue((short)0)]
		public new bool AutoScroll
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				bool result;
				result = base.AutoScroll;
				return result;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				base.AutoScroll = value;
			}
		}

        /// <inheritdoc/>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool stored_AutoScroll()
		{
			bool result;
			result = base.stored_AutoScroll();
			return result;
		}

        /// <inheritdoc/>
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.DefaultValue((short)0)]
		public new bool AutoSize
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				bool result;
				result = base.AutoSize;
				return result;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				base.AutoSize = value;
			}
		}

        /// <inheritdoc/>
		[System.ComponentModel.Browsable(true)]
		public new TBiDiMode BiDiMode
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				TBiDiMode result;
				result = base.BiDiMode;
				return result;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				base.BiDiMode = value;
			}
		}

        /// <inheritdoc/>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool stored_BiDiMode()
		{
			bool result;
			result = base.stored_BiDiMode();
			return result;
		}

        /// <inheritdoc/>
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.DefaultValue((short)7)]
		public new TBorderIcons BorderIcons
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				TBorderIcons result;
				result = base.BorderIcons;
				return result;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				base.BorderIcons = value;
			}
		}

        /// <inheritdoc/>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool stored_BorderIcons()
		{
			bool result;
			result = base.stored_BorderIcons();
			return result;
		}

        /// <inheritdoc/>
		[System.ComponentModel.DefaultValue((short)2)]
		[System.ComponentModel.Browsable(true)]
		public new TFormBorderStyle BorderStyle
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				TFormBorderStyle result;
				result = base.BorderStyle;
				return result;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				base.BorderStyle = value;
			}
		}

        /// <inheritdoc/>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool stored_BorderStyle()
		{
			bool result;
			result = base.stored_BorderStyle();
			return result;
		}

        /// <inheritdoc/>
		[System.ComponentModel.DefaultValue(0)]
		[System.ComponentModel.Browsable(true)]
		public new TBorderWidth BorderWidth
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				TBorderWidth result;
				result = base.BorderWidth;
				return result;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				base.BorderWidth = value;
			}
		}

		/// <summary>
		/// The TCaption attribute is applied to the property, to its getter's return value and to
		/// its setter's parameter, so the marker is present on each of them.
		/// </summary>
		[TCaption()]
		[System.ComponentModel.Browsable(true)]
		public new string Caption
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[return: TCaption()]
			get
			{
				string result;
				result = base.Caption;
				return result;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[param: System.Runtime.InteropServices.In()]
			[param: TCaption()]
			set
			{
				// The setter forwards the value unchanged. Null and empty strings are handled by
				// the base class.
				base.Caption = value;
			}
		}

        /// <inheritdoc/>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool stored_Caption()
		{
			bool result;
			result = base.stored_Caption();
			return result;
		}

        /// <inheritdoc/>
		[System.ComponentModel.Browsable(true)]
		public new int ClientHeight
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				int result;
				result = base.ClientHeight;
				return result;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				// Writes forward to the base class, so ClientHeight and Height affect each other
				// only as far as the base class links them.
				base.ClientHeight = value;
			}
		}

        /// <inheritdoc/>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool stored_ClientHeight()
		{
			bool result;
			result = base.stored_ClientHeight();
			return result;
		}

        /// <inheritdoc/>
		[System.ComponentModel.Browsable(true)]
		public new int ClientWidth
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				int result;
				result = base.ClientWidth;
				return result;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				// The same forwarding rule as ClientHeight applies to the width.
				base.ClientWidth = value;
			}
		}

        /// <inheritdoc/>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool stored_ClientWidth()
		{
			bool result;
			result = base.stored_ClientWidth();
			return result;
		}

        /// <inheritdoc/>
		[System.ComponentModel.Browsable(true)]
		public new TColor Color
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				TColor result;
				result = base.Color;
				return result;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				base.Color = value;
			}
		}

        /// <inheritdoc/>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool stored_Color()
		{
			bool result;
			result = base.stored_Color();
			return result;
		}

        /// <inheritdoc/>
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.DefaultValue((short)0)]
		public new bool TransparentColor
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				bool result;
				result = base.TransparentColor;
				return result;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[param: System.Runtime.InteropServices.In()]
			set
			{
				base.TransparentColor = value;
			}
		}

		/// <summary>
		/// TransparentColorValue declares a default of the int 0.
		/// </summary>
		[System.ComponentModel.DefaultValue(0)]
		[System.ComponentModel.Browsable(true)]
		public new TColor TransparentColorValue
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				TColor result;
				result = base.TransparentColorValue;
				return result;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[param: System.Runtime.InteropServices.In()]
			set
			{
				base.TransparentColorValue = value;
			}
		}

		/// <summary>
		/// The property has a setter, but the value is handed to the base class as is. Whether the
		/// instance is replaced or its contents are copied is decided there.
		/// </summary>
		[System.ComponentModel.Browsable(true)]
		public new TSizeConstraints Constraints
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				TSizeConstraints result;
				result = base.Constraints;
				return result;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[param: System.Runtime.InteropServices.In()]
			set
			{
				base.Constraints = value;
			}
		}

        /// <inheritdoc/>
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.DefaultValue((short)(-1))]
		public new bool Ctl3D
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				bool result;
				result = base.Ctl3D;
				return result;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				base.Ctl3D = value;
			}
		}

        /// <inheritdoc/>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool stored_Ctl3D()
		{
			bool result;
			result = base.stored_Ctl3D();
			return result;
		}

        /// <inheritdoc/>
		[System.ComponentModel.DefaultValue((short)0)]
		[System.ComponentModel.Browsable(true)]
		public new bool UseDockManager
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				bool result;
				result = base.UseDockManager;
				return result;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				base.UseDockManager = value;
			}
		}

        /// <inheritdoc/>
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.DefaultValue((short)3)]
		public new TDefaultMonitor DefaultMonitor
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				TDefaultMonitor result;
				result = base.DefaultMonitor;
				return result;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				base.DefaultMonitor = value;
			}
		}

        /// <inheritdoc/>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool stored_DefaultMonitor()
		{
			bool result;
			result = base.stored_DefaultMonitor();
			return result;
		}

        /// <inheritdoc/>
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.DefaultValue((short)0)]
		public new bool DockSite
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				bool result;
				result = base.DockSite;
				return result;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				base.DockSite = value;
			}
		}

        /// <inheritdoc/>
		[System.ComponentModel.DefaultValue((short)0)]
		[System.ComponentModel.Browsable(true)]
		public new TDragKind DragKind
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				TDragKind result;
				result = base.DragKind;
				return result;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				base.DragKind = value;
			}
		}

        /// <inheritdoc/>
		[System.ComponentModel.DefaultValue((short)0)]
		[System.ComponentModel.Browsable(true)]
		public new TDragMode DragMode
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				TDragMode result;
				result = base.DragMode;
				return result;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				base.DragMode = value;
			}
		}

        /// <inheritdoc/>
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.DefaultValue((short)(-1))]
		public new bool Enabled
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				bool result;
				result = base.Enabled;
				return result;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				base.Enabled = value;
			}
		}

        /// <inheritdoc/>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool stored_Enabled()
		{
			bool result;
			result = base.stored_Enabled();
			return result;
		}

        /// <inheritdoc/>
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.DefaultValue((short)0)]
		public new bool ParentFont
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				bool result;
				result = base.ParentFont;
				return result;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				base.ParentFont = value;
			}
		}

		/// <summary>
		/// Font has its own stored_Font check below. ParentFont, which is declared just above, has
		/// none in this class.
		/// </summary>
		[System.ComponentModel.Browsable(true)]
		public new TFont Font
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				TFont result;
				result = base.Font;
				return result;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				base.Font = value;
			}
		}

        /// <inheritdoc/>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool stored_Font()
		{
			bool result;
			result = base.stored_Font();
			return result;
		}

        /// <inheritdoc/>
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.DefaultValue((short)0)]
		public new TFormStyle FormStyle
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				TFormStyle result;
				result = base.FormStyle;
				return result;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				// Changing FormStyle at run time changes whether ArrangeIcons, Cascade, Next,
				// Previous and Tile do anything at all.
				base.FormStyle = value;
			}
		}

        /// <inheritdoc/>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool stored_FormStyle()
		{
			bool result;
			result = base.stored_FormStyle();
			return result;
		}

        /// <inheritdoc/>
		[System.ComponentModel.Browsable(true)]
		public new TGlassFrame GlassFrame
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				TGlassFrame result;
				result = base.GlassFrame;
				return result;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[param: System.Runtime.InteropServices.In()]
			set
			{
				base.GlassFrame = value;
			}
		}

        /// <inheritdoc/>
		[System.ComponentModel.Browsable(true)]
		public new int Height
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				int result;
				result = base.Height;
				return result;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				base.Height = value;
			}
		}

        /// <inheritdoc/>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool stored_Height()
		{
			bool result;
			result = base.stored_Height();
			return result;
		}

        /// <inheritdoc/>
		[System.ComponentModel.Browsable(true)]
		public new string HelpFile
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				string result;
				result = base.HelpFile;
				return result;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				base.HelpFile = value;
			}
		}

		[System.ComponentModel.Browsable(true)]
		public new TControlScrollBar HorzScrollBar
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				TControlScrollBar result;
				result = base.HorzScrollBar;
				return result;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				base.HorzScrollBar = value;
			}
		}

        /// <inheritdoc/>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool stored_HorzScrollBar()
		{
			bool result;
			result = base.stored_HorzScrollBar();
			return result;
		}

        /// <inheritdoc/>
		[System.ComponentModel.Browsable(true)]
		public new TIcon Icon
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				TIcon result;
				result = base.Icon;
				return result;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				base.Icon = value;
			}
		}

        /// <inheritdoc/>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool stored_Icon()
		{
			bool result;
			result = base.stored_Icon();
			return result;
		}

        /// <inheritdoc/>
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.DefaultValue((short)0)]
		public new bool KeyPreview
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				bool result;
				result = base.KeyPreview;
				return result;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				base.KeyPreview = value;
			}
		}

        /// <inheritdoc/>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool stored_KeyPreview()
		{
			bool result;
			result = base.stored_KeyPreview();
			return result;
		}

		[System.ComponentModel.Browsable(true)]
		public new TPadding Padding
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				TPadding result;
				result = base.Padding;
				return result;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[param: System.Runtime.InteropServices.In()]
			set
			{
				base.Padding = value;
			}
		}

		[System.ComponentModel.Browsable(true)]
		public new TMainMenu Menu
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				TMainMenu result;
				result = base.Menu;
				return result;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				base.Menu = value;
			}
		}

        /// <inheritdoc/>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool stored_Menu()
		{
			bool result;
			result = base.stored_Menu();
			return result;
		}

		[System.ComponentModel.Browsable(true)]
		public new TMenuItem ObjectMenuItem
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				TMenuItem result;
				result = base.ObjectMenuItem;
				return result;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				base.ObjectMenuItem = value;
			}
		}

        /// <inheritdoc/>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool stored_ObjectMenuItem()
		{
			bool result;
			result = base.stored_ObjectMenuItem();
			return result;
		}

        /// <inheritdoc/>
		[System.ComponentModel.DefaultValue((short)(-1))]
		[System.ComponentModel.Browsable(true)]
		public new bool ParentBiDiMode
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				bool result;
				result = base.ParentBiDiMode;
				return result;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				base.ParentBiDiMode = value;
			}
		}

        /// <inheritdoc/>
		[System.ComponentModel.Browsable(true)]
		public new int PixelsPerInch
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				int result;
				result = base.PixelsPerInch;
				return result;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				// Forwarded unchanged. Any scaling that follows a change is done by the base
				// class.
				base.PixelsPerInch = value;
			}
		}

        /// <inheritdoc/>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool stored_PixelsPerInch()
		{
			bool result;
			result = base.stored_PixelsPerInch();
			return result;
		}

		[System.ComponentModel.Browsable(true)]
		public new TPopupMenu PopupMenu
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				TPopupMenu result;
				result = base.PopupMenu;
				return result;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				base.PopupMenu = value;
			}
		}

        /// <inheritdoc/>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool stored_PopupMenu()
		{
			bool result;
			result = base.stored_PopupMenu();
			return result;
		}

        /// <inheritdoc/>
		[System.ComponentModel.DefaultValue((short)0)]
		[System.ComponentModel.Browsable(true)]
		public new TPopupMode PopupMode
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				TPopupMode result;
				result = base.PopupMode;
				return result;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				base.PopupMode = value;
			}
		}

		[System.ComponentModel.Browsable(true)]
		public new TCustomForm PopupParent
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				TCustomForm result;
				result = base.PopupParent;
				return result;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				base.PopupParent = value;
			}
		}

        /// <inheritdoc/>
		[System.ComponentModel.DefaultValue((short)2)]
		[System.ComponentModel.Browsable(true)]
		public new TPosition Position
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				TPosition result;
				result = base.Position;
				return result;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				base.Position = value;
			}
		}

        /// <inheritdoc/>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool stored_Position()
		{
			bool result;
			result = base.stored_Position();
			return result;
		}

        /// <inheritdoc/>
		[System.ComponentModel.DefaultValue((short)1)]
		[System.ComponentModel.Browsable(true)]
		public new TPrintScale PrintScale
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				TPrintScale result;
				result = base.PrintScale;
				return result;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				base.PrintScale = value;
			}
		}

        /// <inheritdoc/>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool stored_PrintScale()
		{
			bool result;
			result = base.stored_PrintScale();
			return result;
		}

        /// <inheritdoc/>
		[System.ComponentModel.DefaultValue((short)(-1))]
		[System.ComponentModel.Browsable(true)]
		public new bool Scaled
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				bool result;
				result = base.Scaled;
				return result;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				base.Scaled = value;
			}
		}

        /// <inheritdoc/>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool stored_Scaled()
		{
			bool result;
			result = base.stored_Scaled();
			return result;
		}

        /// <inheritdoc/>
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.DefaultValue((short)0)]
		public new bool ScreenSnap
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				bool result;
				result = base.ScreenSnap;
				return result;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				base.ScreenSnap = value;
			}
		}

        /// <inheritdoc/>
		[System.ComponentModel.Browsable(true)]
		public new bool ShowHint
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				bool result;
				result = base.ShowHint;
				return result;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				base.ShowHint = value;
			}
		}

        /// <inheritdoc/>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool stored_ShowHint()
		{
			bool result;
			result = base.stored_ShowHint();
			return result;
		}

        /// <inheritdoc/>
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.DefaultValue(10)]
		public new int SnapBuffer
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				int result;
				result = base.SnapBuffer;
				return result;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				base.SnapBuffer = value;
			}
		}

        /// <inheritdoc/>
		[System.ComponentModel.Browsable(true)]
		public new TControlScrollBar VertScrollBar
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				TControlScrollBar result;
				result = base.VertScrollBar;
				return result;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				base.VertScrollBar = value;
			}
		}

        /// <inheritdoc/>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool stored_VertScrollBar()
		{
			bool result;
			result = base.stored_VertScrollBar();
			return result;
		}

        /// <inheritdoc/>
		[System.ComponentModel.DefaultValue((short)0)]
		[System.ComponentModel.Browsable(true)]
		public new bool Visible
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				bool result;
				result = base.Visible;
				return result;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				base.Visible = value;
			}
		}

        /// <inheritdoc/>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool stored_Visible()
		{
			bool result;
			result = base.stored_Visible();
			return result;
		}

        /// <inheritdoc/>
		[System.ComponentModel.Browsable(true)]
		public new int Width
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				int result;
				result = base.Width;
				return result;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				base.Width = value;
			}
		}

        /// <inheritdoc/>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool stored_Width()
		{
			bool result;
			result = base.stored_Width();
			return result;
		}

        /// <inheritdoc/>
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.DefaultValue((short)0)]
		public new TWindowState WindowState
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				TWindowState result;
				result = base.WindowState;
				return result;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				base.WindowState = value;
			}
		}

        /// <inheritdoc/>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool stored_WindowState()
		{
			bool result;
			result = base.stored_WindowState();
			return result;
		}

		/// <summary>
		/// Exposed to the designer, and it has its own stored check in stored_WindowMenu.
		/// </summary>
		[System.ComponentModel.Browsable(true)]
		public new TMenuItem WindowMenu
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				TMenuItem result;
				result = base.WindowMenu;
				return result;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				base.WindowMenu = value;
			}
		}

        /// <inheritdoc/>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool stored_WindowMenu()
		{
			bool result;
			result = base.stored_WindowMenu();
			return result;
		}

        /// <inheritdoc cref="OnActivate"/>
		public new event TNotifyEvent OnActivate
		{
			// Synchronized takes a lock on this form instance. Adding or removing handlers is
			// therefore serialized with every other Synchronized member of the same form. Outside
			// code that locks on the form can block these calls.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				// The handler is stored in the base event, so it is the same subscription seen
				// through a TCustomForm reference. Removing it through either type works.
				base.OnActivate += value;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				base.OnActivate -= value;
			}
		}

        /// <inheritdoc/>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new TNotifyEvent get_OnActivate()
		{
			// Like the event accessors, this locks on the form instance for the duration of the
			// read.
			TNotifyEvent result;
			result = base.get_OnActivate();
			return result;
		}

        /// <inheritdoc/>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new void set_OnActivate(TNotifyEvent Value)
		{
			// Forwards to the base setter under the instance lock, so it cannot interleave with an
			// add or remove on the same form.
			base.set_OnActivate(Value);
		}

        /// <inheritdoc/>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public bool stored_OnActivate()
		{
			// The stored check for the OnActivate handler is taken from the base class without
			// changes.
			bool result;
			result = base.stored_OnActivate();
			return result;
		}

        /// <inheritdoc cref="OnAlignInsertBefore"/>
		public new event TAlignInsertBeforeEvent OnAlignInsertBefore
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				base.OnAlignInsertBefore += value;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				base.OnAlignInsertBefore -= value;
			}
		}

        /// <inheritdoc/>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new TAlignInsertBeforeEvent get_OnAlignInsertBefore()
		{
			TAlignInsertBeforeEvent result;
			result = base.get_OnAlignInsertBefore();
			return result;
		}

        /// <inheritdoc/>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new void set_OnAlignInsertBefore(TAlignInsertBeforeEvent Value)
		{
			base.set_OnAlignInsertBefore(Value);
		}

        /// <inheritdoc cref="OnAlignPosition"/>
		public new event TAlignPositionEvent OnAlignPosition
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				base.OnAlignPosition += value;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				base.OnAlignPosition -= value;
			}
		}

        /// <inheritdoc/>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new TAlignPositionEvent get_OnAlignPosition()
		{
			TAlignPositionEvent result;
			result = base.get_OnAlignPosition();
			return result;
		}

        /// <inheritdoc/>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new void set_OnAlignPosition(TAlignPositionEvent Value)
		{
			base.set_OnAlignPosition(Value);
		}

        /// <inheritdoc cref="OnCanResize"/>
		public new event TCanResizeEvent OnCanResize
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				base.OnCanResize += value;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				base.OnCanResize -= value;
			}
		}

        /// <inheritdoc/>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new TCanResizeEvent get_OnCanResize()
		{
			TCanResizeEvent result;
			result = base.get_OnCanResize();
			return result;
		}

        /// <inheritdoc/>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new void set_OnCanResize(TCanResizeEvent Value)
		{
			base.set_OnCanResize(Value);
		}

        /// <inheritdoc/>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public bool stored_OnCanResize()
		{
			bool result;
			result = base.stored_OnCanResize();
			return result;
		}

        /// <inheritdoc cref="OnClick"/>
		public new event TNotifyEvent OnClick
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				base.OnClick += value;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				base.OnClick -= value;
			}
		}

        /// <inheritdoc/>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new TNotifyEvent get_OnClick()
		{
			TNotifyEvent result;
			result = base.get_OnClick();
			return result;
		}

        /// <inheritdoc/>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new void set_OnClick(TNotifyEvent Value)
		{
			base.set_OnClick(Value);
		}

        /// <inheritdoc/>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public bool stored_OnClick()
		{
			bool result;
			result = base.stored_OnClick();
			return result;
		}

        /// <inheritdoc cref="OnClose"/>
		public new event TCloseEvent OnClose
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				base.OnClose += value;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				base.OnClose -= value;
			}
		}

        /// <inheritdoc/>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new TCloseEvent get_OnClose()
		{
			TCloseEvent result;
			result = base.get_OnClose();
			return result;
		}

        /// <inheritdoc/>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new void set_OnClose(TCloseEvent Value)
		{
			base.set_OnClose(Value);
		}

        /// <inheritdoc/>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public bool stored_OnClose()
		{
			bool result;
			result = base.stored_OnClose();
			return result;
		}

        /// <inheritdoc cref="OnCloseQuery"/>
		public new event TCloseQueryEvent OnCloseQuery
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				base.OnCloseQuery += value;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				base.OnCloseQuery -= value;
			}
		}

        /// <inheritdoc/>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new TCloseQueryEvent get_OnCloseQuery()
		{
			TCloseQueryEvent result;
			result = base.get_OnCloseQuery();
			return result;
		}

        /// <inheritdoc/>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new void set_OnCloseQuery(TCloseQueryEvent Value)
		{
			base.set_OnCloseQuery(Value);
		}

        /// <inheritdoc/>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public bool stored_OnCloseQuery()
		{
			bool result;
			result = base.stored_OnCloseQuery();
			return result;
		}

        /// <inheritdoc cref="OnConstrainedResize"/>
		public new event TConstrainedResizeEvent OnConstrainedResize
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				base.OnConstrainedResize += value;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				base.OnConstrainedResize -= value;
			}
		}

        /// <inheritdoc/>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new TConstrainedResizeEvent get_OnConstrainedResize()
		{
			TConstrainedResizeEvent result;
			result = base.get_OnConstrainedResize();
			return result;
		}

        /// <inheritdoc/>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new void set_OnConstrainedResize(TConstrainedResizeEvent Value)
		{
			base.set_OnConstrainedResize(Value);
		}

        /// <inheritdoc cref="OnContextPopup"/>
		public new event TContextPopupEvent OnContextPopup
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				base.OnContextPopup += value;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				base.OnContextPopup -= value;
			}
		}

        /// <inheritdoc/>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new TContextPopupEvent get_OnContextPopup()
		{
			TContextPopupEvent result;
			result = base.get_OnContextPopup();
			return result;
		}

        /// <inheritdoc/>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new void set_OnContextPopup(TContextPopupEvent Value)
		{
			base.set_OnContextPopup(Value);
		}

        /// <inheritdoc cref="OnCreate"/>
		public new event TNotifyEvent OnCreate
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				base.OnCreate += value;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				base.OnCreate -= value;
			}
		}

        /// <inheritdoc/>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new TNotifyEvent get_OnCreate()
		{
			TNotifyEvent result;
			result = base.get_OnCreate();
			return result;
		}

        /// <inheritdoc/>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new void set_OnCreate(TNotifyEvent Value)
		{
			base.set_OnCreate(Value);
		}

        /// <inheritdoc/>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public bool stored_OnCreate()
		{
			bool result;
			result = base.stored_OnCreate();
			return result;
		}

        /// <inheritdoc cref="OnDblClick"/>
		public new event TNotifyEvent OnDblClick
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				base.OnDblClick += value;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				base.OnDblClick -= value;
			}
		}

        /// <inheritdoc/>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new TNotifyEvent get_OnDblClick()
		{
			TNotifyEvent result;
			result = base.get_OnDblClick();
			return result;
		}

        /// <inheritdoc/>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new void set_OnDblClick(TNotifyEvent Value)
		{
			base.set_OnDblClick(Value);
		}

        /// <inheritdoc/>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public bool stored_OnDblClick()
		{
			bool result;
			result = base.stored_OnDblClick();
			return result;
		}

        /// <inheritdoc cref="OnDestroy"/>
		public new event TNotifyEvent OnDestroy
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				base.OnDestroy += value;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				base.OnDestroy -= value;
			}
		}

        /// <inheritdoc/>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new TNotifyEvent get_OnDestroy()
		{
			TNotifyEvent result;
			result = base.get_OnDestroy();
			return result;
		}

        /// <inheritdoc/>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new void set_OnDestroy(TNotifyEvent Value)
		{
			base.set_OnDestroy(Value);
		}

        /// <inheritdoc/>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public bool stored_OnDestroy()
		{
			bool result;
			result = base.stored_OnDestroy();
			return result;
		}

        /// <inheritdoc cref="OnDeactivate"/>
		public new event TNotifyEvent OnDeactivate
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				base.OnDeactivate += value;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				base.OnDeactivate -= value;
			}
		}

        /// <inheritdoc/>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new TNotifyEvent get_OnDeactivate()
		{
			TNotifyEvent result;
			result = base.get_OnDeactivate();
			return result;
		}

        /// <inheritdoc/>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new void set_OnDeactivate(TNotifyEvent Value)
		{
			base.set_OnDeactivate(Value);
		}

        /// <inheritdoc/>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public bool stored_OnDeactivate()
		{
			bool result;
			result = base.stored_OnDeactivate();
			return result;
		}

        /// <inheritdoc cref="OnDockDrop"/>
		public new event TDockDropEvent OnDockDrop
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				base.OnDockDrop += value;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				base.OnDockDrop -= value;
			}
		}

        /// <inheritdoc/>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new TDockDropEvent get_OnDockDrop()
		{
			TDockDropEvent result;
			result = base.get_OnDockDrop();
			return result;
		}

        /// <inheritdoc/>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new void set_OnDockDrop(TDockDropEvent Value)
		{
			base.set_OnDockDrop(Value);
		}

        /// <inheritdoc cref="OnDockOver"/>
		public new event TDockOverEvent OnDockOver
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				base.OnDockOver += value;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				base.OnDockOver -= value;
			}
		}

        /// <inheritdoc/>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new TDockOverEvent get_OnDockOver()
		{
			TDockOverEvent result;
			result = base.get_OnDockOver();
			return result;
		}

        /// <inheritdoc/>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new void set_OnDockOver(TDockOverEvent Value)
		{
			base.set_OnDockOver(Value);
		}

        /// <inheritdoc cref="OnDragDrop"/>
		public new event TDragDropEvent OnDragDrop
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				base.OnDragDrop += value;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				base.OnDragDrop -= value;
			}
		}

        /// <inheritdoc/>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new TDragDropEvent get_OnDragDrop()
		{
			TDragDropEvent result;
			result = base.get_OnDragDrop();
			return result;
		}

        /// <inheritdoc/>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new void set_OnDragDrop(TDragDropEvent Value)
		{
			base.set_OnDragDrop(Value);
		}

        /// <inheritdoc/>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public bool stored_OnDragDrop()
		{
			bool result;
			result = base.stored_OnDragDrop();
			return result;
		}

        /// <inheritdoc cref="OnDragOver"/>
		public new event TDragOverEvent OnDragOver
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				base.OnDragOver += value;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				base.OnDragOver -= value;
			}
		}

        /// <inheritdoc/>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new TDragOverEvent get_OnDragOver()
		{
			TDragOverEvent result;
			result = base.get_OnDragOver();
			return result;
		}

        /// <inheritdoc/>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new void set_OnDragOver(TDragOverEvent Value)
		{
			base.set_OnDragOver(Value);
		}

        /// <inheritdoc/>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public bool stored_OnDragOver()
		{
			bool result;
			result = base.stored_OnDragOver();
			return result;
		}

        /// <inheritdoc cref="OnEndDock"/>
		public new event TEndDragEvent OnEndDock
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				base.OnEndDock += value;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				base.OnEndDock -= value;
			}
		}

        /// <inheritdoc/>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new TEndDragEvent get_OnEndDock()
		{
			TEndDragEvent result;
			result = base.get_OnEndDock();
			return result;
		}

        /// <inheritdoc/>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new void set_OnEndDock(TEndDragEvent Value)
		{
			base.set_OnEndDock(Value);
		}

        /// <inheritdoc cref="OnGetSiteInfo"/>
		public new event TGetSiteInfoEvent OnGetSiteInfo
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				base.OnGetSiteInfo += value;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				base.OnGetSiteInfo -= value;
			}
		}

        /// <inheritdoc/>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new TGetSiteInfoEvent get_OnGetSiteInfo()
		{
			TGetSiteInfoEvent result;
			result = base.get_OnGetSiteInfo();
			return result;
		}

        /// <inheritdoc/>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new void set_OnGetSiteInfo(TGetSiteInfoEvent Value)
		{
			base.set_OnGetSiteInfo(Value);
		}

        /// <inheritdoc cref="OnHide"/>
		public new event TNotifyEvent OnHide
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				base.OnHide += value;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				base.OnHide -= value;
			}
		}

        /// <inheritdoc/>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new TNotifyEvent get_OnHide()
		{
			TNotifyEvent result;
			result = base.get_OnHide();
			return result;
		}

        /// <inheritdoc/>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new void set_OnHide(TNotifyEvent Value)
		{
			base.set_OnHide(Value);
		}

        /// <inheritdoc/>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public bool stored_OnHide()
		{
			bool result;
			result = base.stored_OnHide();
			return result;
		}

        /// <inheritdoc cref="OnHelp"/>
		public new event THelpEvent OnHelp
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				base.OnHelp += value;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				base.OnHelp -= value;
			}
		}

        /// <inheritdoc/>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new THelpEvent get_OnHelp()
		{
			THelpEvent result;
			result = base.get_OnHelp();
			return result;
		}

        /// <inheritdoc/>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new void set_OnHelp(THelpEvent Value)
		{
			base.set_OnHelp(Value);
		}

        /// <inheritdoc cref="OnKeyDown"/>
		public new event TKeyEvent OnKeyDown
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				base.OnKeyDown += value;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				base.OnKeyDown -= value;
			}
		}

        /// <inheritdoc/>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new TKeyEvent get_OnKeyDown()
		{
			TKeyEvent result;
			result = base.get_OnKeyDown();
			return result;
		}

        /// <inheritdoc/>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new void set_OnKeyDown(TKeyEvent Value)
		{
			base.set_OnKeyDown(Value);
		}

        /// <inheritdoc/>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public bool stored_OnKeyDown()
		{
			bool result;
			result = base.stored_OnKeyDown();
			return result;
		}

        /// <inheritdoc cref="OnKeyPress"/>
		public new event TKeyPressEvent OnKeyPress
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				base.OnKeyPress += value;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				base.OnKeyPress -= value;
			}
		}

        /// <inheritdoc/>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new TKeyPressEvent get_OnKeyPress()
		{
			TKeyPressEvent result;
			result = base.get_OnKeyPress();
			return result;
		}

        /// <inheritdoc/>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new void set_OnKeyPress(TKeyPressEvent Value)
		{
			base.set_OnKeyPress(Value);
		}

        /// <inheritdoc/>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public bool stored_OnKeyPress()
		{
			bool result;
			result = base.stored_OnKeyPress();
			return result;
		}

        /// <inheritdoc cref="OnKeyUp"/>
		public new event TKeyEvent OnKeyUp
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				base.OnKeyUp += value;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				base.OnKeyUp -= value;
			}
		}

        /// <inheritdoc/>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new TKeyEvent get_OnKeyUp()
		{
			TKeyEvent result;
			result = base.get_OnKeyUp();
			return result;
		}

        /// <inheritdoc/>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new void set_OnKeyUp(TKeyEvent Value)
		{
			base.set_OnKeyUp(Value);
		}

        /// <inheritdoc/>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public bool stored_OnKeyUp()
		{
			bool result;
			result = base.stored_OnKeyUp();
			return result;
		}

        /// <inheritdoc cref="OnMouseActivate"/>
		public new event TMouseActivateEvent OnMouseActivate
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				base.OnMouseActivate += value;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				base.OnMouseActivate -= value;
			}
		}

        /// <inheritdoc/>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new TMouseActivateEvent get_OnMouseActivate()
		{
			TMouseActivateEvent result;
			result = base.get_OnMouseActivate();
			return result;
		}

        /// <inheritdoc/>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new void set_OnMouseActivate(TMouseActivateEvent Value)
		{
			base.set_OnMouseActivate(Value);
		}

        /// <inheritdoc/>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public bool stored_OnMouseActivate()
		{
			bool result;
			result = base.stored_OnMouseActivate();
			return result;
		}

        /// <inheritdoc cref="OnMouseDown"/>
		public new event TMouseEvent OnMouseDown
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				base.OnMouseDown += value;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				base.OnMouseDown -= value;
			}
		}

        /// <inheritdoc/>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new TMouseEvent get_OnMouseDown()
		{
			TMouseEvent result;
			result = base.get_OnMouseDown();
			return result;
		}

        /// <inheritdoc/>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new void set_OnMouseDown(TMouseEvent Value)
		{
			base.set_OnMouseDown(Value);
		}

        /// <inheritdoc/>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public bool stored_OnMouseDown()
		{
			bool result;
			result = base.stored_OnMouseDown();
			return result;
		}

        /// <inheritdoc cref="OnMouseEnter"/>
		public new event TNotifyEvent OnMouseEnter
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				base.OnMouseEnter += value;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				base.OnMouseEnter -= value;
			}
		}

        /// <inheritdoc/>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new TNotifyEvent get_OnMouseEnter()
		{
			TNotifyEvent result;
			result = base.get_OnMouseEnter();
			return result;
		}

        /// <inheritdoc/>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new void set_OnMouseEnter(TNotifyEvent Value)
		{
			base.set_OnMouseEnter(Value);
		}

        /// <inheritdoc cref="OnMouseLeave"/>
		public new event TNotifyEvent OnMouseLeave
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				base.OnMouseLeave += value;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				base.OnMouseLeave -= value;
			}
		}

        /// <inheritdoc/>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new TNotifyEvent get_OnMouseLeave()
		{
			TNotifyEvent result;
			result = base.get_OnMouseLeave();
			return result;
		}

        /// <inheritdoc/>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new void set_OnMouseLeave(TNotifyEvent Value)
		{
			base.set_OnMouseLeave(Value);
		}

        /// <inheritdoc cref="OnMouseMove"/>
		public new event TMouseMoveEvent OnMouseMove
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				base.OnMouseMove += value;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				base.OnMouseMove -= value;
			}
		}

        /// <inheritdoc/>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new TMouseMoveEvent get_OnMouseMove()
		{
			TMouseMoveEvent result;
			result = base.get_OnMouseMove();
			return result;
		}

        /// <inheritdoc/>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new void set_OnMouseMove(TMouseMoveEvent Value)
		{
			base.set_OnMouseMove(Value);
		}

        /// <inheritdoc/>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public bool stored_OnMouseMove()
		{
			bool result;
			result = base.stored_OnMouseMove();
			return result;
		}

        /// <inheritdoc cref="OnMouseUp"/>
		public new event TMouseEvent OnMouseUp
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				base.OnMouseUp += value;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				base.OnMouseUp -= value;
			}
		}

        /// <inheritdoc/>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new TMouseEvent get_OnMouseUp()
		{
			TMouseEvent result;
			result = base.get_OnMouseUp();
			return result;
		}

        /// <inheritdoc/>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new void set_OnMouseUp(TMouseEvent Value)
		{
			base.set_OnMouseUp(Value);
		}

        /// <inheritdoc/>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public bool stored_OnMouseUp()
		{
			bool result;
			result = base.stored_OnMouseUp();
			return result;
		}

        /// <inheritdoc cref="OnMouseWheel"/>
		public new event TMouseWheelEvent OnMouseWheel
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				base.OnMouseWheel += value;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				base.OnMouseWheel -= value;
			}
		}

        /// <inheritdoc/>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new TMouseWheelEvent get_OnMouseWheel()
		{
			TMouseWheelEvent result;
			result = base.get_OnMouseWheel();
			return result;
		}

        /// <inheritdoc/>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new void set_OnMouseWheel(TMouseWheelEvent Value)
		{
			base.set_OnMouseWheel(Value);
		}

        /// <inheritdoc cref="OnMouseWheelDown"/>
		public new event TMouseWheelUpDownEvent OnMouseWheelDown
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				base.OnMouseWheelDown += value;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				base.OnMouseWheelDown -= value;
			}
		}

        /// <inheritdoc/>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new TMouseWheelUpDownEvent get_OnMouseWheelDown()
		{
			TMouseWheelUpDownEvent result;
			result = base.get_OnMouseWheelDown();
			return result;
		}

        /// <inheritdoc/>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new void set_OnMouseWheelDown(TMouseWheelUpDownEvent Value)
		{
			base.set_OnMouseWheelDown(Value);
		}

        /// <inheritdoc cref="OnMouseWheelUp"/>
		public new event TMouseWheelUpDownEvent OnMouseWheelUp
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				base.OnMouseWheelUp += value;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				base.OnMouseWheelUp -= value;
			}
		}

        /// <inheritdoc/>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new TMouseWheelUpDownEvent get_OnMouseWheelUp()
		{
			TMouseWheelUpDownEvent result;
			result = base.get_OnMouseWheelUp();
			return result;
		}

        /// <inheritdoc/>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new void set_OnMouseWheelUp(TMouseWheelUpDownEvent Value)
		{
			base.set_OnMouseWheelUp(Value);
		}

        /// <inheritdoc cref="OnPaint"/>
		public new event TNotifyEvent OnPaint
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				base.OnPaint += value;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				base.OnPaint -= value;
			}
		}

        /// <inheritdoc/>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new TNotifyEvent get_OnPaint()
		{
			TNotifyEvent result;
			result = base.get_OnPaint();
			return result;
		}

        /// <inheritdoc/>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new void set_OnPaint(TNotifyEvent Value)
		{
			base.set_OnPaint(Value);
		}

        /// <inheritdoc/>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public bool stored_OnPaint()
		{
			bool result;
			result = base.stored_OnPaint();
			return result;
		}

        /// <inheritdoc cref="OnResize"/>
		public new event TNotifyEvent OnResize
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				base.OnResize += value;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				base.OnResize -= value;
			}
		}

        /// <inheritdoc/>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new TNotifyEvent get_OnResize()
		{
			TNotifyEvent result;
			result = base.get_OnResize();
			return result;
		}

        /// <inheritdoc/>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new void set_OnResize(TNotifyEvent Value)
		{
			base.set_OnResize(Value);
		}

        /// <inheritdoc/>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public bool stored_OnResize()
		{
			bool result;
			result = base.stored_OnResize();
			return result;
		}

        /// <inheritdoc cref="OnShortCut"/>
		public new event TShortCutEvent OnShortCut
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				base.OnShortCut += value;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				base.OnShortCut -= value;
			}
		}

        /// <inheritdoc/>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new TShortCutEvent get_OnShortCut()
		{
			TShortCutEvent result;
			result = base.get_OnShortCut();
			return result;
		}

        /// <inheritdoc/>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new void set_OnShortCut(TShortCutEvent Value)
		{
			base.set_OnShortCut(Value);
		}

        /// <inheritdoc cref="OnShow"/>
		public new event TNotifyEvent OnShow
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				base.OnShow += value;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				base.OnShow -= value;
			}
		}

        /// <inheritdoc/>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new TNotifyEvent get_OnShow()
		{
			TNotifyEvent result;
			result = base.get_OnShow();
			return result;
		}

        /// <inheritdoc/>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new void set_OnShow(TNotifyEvent Value)
		{
			base.set_OnShow(Value);
		}

        /// <inheritdoc/>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public bool stored_OnShow()
		{
			bool result;
			result = base.stored_OnShow();
			return result;
		}

        /// <inheritdoc cref="OnStartDock"/>
		public new event TStartDockEvent OnStartDock
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				base.OnStartDock += value;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				base.OnStartDock -= value;
			}
		}

        /// <inheritdoc/>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new TStartDockEvent get_OnStartDock()
		{
			TStartDockEvent result;
			result = base.get_OnStartDock();
			return result;
		}

        /// <inheritdoc/>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new void set_OnStartDock(TStartDockEvent Value)
		{
			base.set_OnStartDock(Value);
		}

        /// <inheritdoc cref="OnUnDock"/>
		public new event TUnDockEvent OnUnDock
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				base.OnUnDock += value;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				base.OnUnDock -= value;
			}
		}

        /// <inheritdoc/>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new TUnDockEvent get_OnUnDock()
		{
			TUnDockEvent result;
			result = base.get_OnUnDock();
			return result;
		}

        /// <inheritdoc/>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new void set_OnUnDock(TUnDockEvent Value)
		{
			base.set_OnUnDock(Value);
		}

		#endregion Properties

		#region NestedTypes

        /// <summary>
        /// Factory class
        /// </summary>
		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public class FormFactory : TCustomForm.FactoryBase
		{
			#region Static Fields

			/// <summary>
			/// This stays null until the static constructor below runs. Reading it forces that
			/// constructor to run first, so code outside this class always sees it set.
			/// </summary>
			public static TForm.FormFactory Instance;

			#endregion Static Fields

			#region Constructors

            /// <inheritdoc/>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public FormFactory()
			{
				// Records TForm as the type this factory produces. Both CreateInstance overloads
				// build TForm directly, so this handle and those two methods have to name the same
				// class.
				FInstanceTypeHandle = typeof(TForm).TypeHandle;
				// Links this factory to the parent entry TCustomForm.FactoryBase.Instance. Every
				// FormFactory instance is given the same parent.
				FClassParent = TCustomForm.FactoryBase.Instance;
			}

            /// <summary>
            /// Initializes static fields of the <see cref="TForm.FormFactory"/> class.
            /// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			static FormFactory()
			{
                // Instance is assigned before TForm's class constructor is forced to run, so
                // Instance is already set while that constructor and the Forms unit initialization
                // it triggers are running. Instance is a public, writable static, so any code can
                // replace it later.
                Instance = new TForm.FormFactory();
				// Forces TForm's static constructor to run, and through it the Forms unit
				// initialization, before the factory hands out any form. It is a no-op if TForm
				// has already been initialized.
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TForm).TypeHandle);
			}

			#endregion Constructors

			#region Methods

            /// <inheritdoc/>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override object CreateInstance(System.ComponentModel.Component AOwner)
			{
				object result;
				// Builds the form through the one-argument constructor. The result is returned
				// typed as object, so callers have to cast it back to TForm.
				result = new TForm(AOwner);
				return result;
			}

            /// <inheritdoc/>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override object CreateInstance(System.ComponentModel.Component AOwner, [System.Runtime.InteropServices.DefaultParameterValue(0)] int Dummy, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.DefaultParameterValue(TCustomForm.CreateMode.None)] TCustomForm.CreateMode Unnamed1)
			{
				object result;
				// Forwards all three arguments unchanged. Because the defaults declared here are
				// not optional for C# callers, overriding or calling code has to supply them.
				result = new TForm(AOwner, Dummy, Unnamed1);
				return result;
			}

			#endregion Methods
		}

		#endregion NestedTypes
	}
}
#pragma warning restore 1591
