/*
 * Wraps a map viewer as a designable component that opens a print preview window, shows a printer
 * dialog, or prints directly. One PrintDocument is created in the constructor and kept for the
 * component's life. PrinterSetup edits its settings, Preview hands it to a preview form, IsPrinter
 * checks it, and ReleaseDocument frees it once on either dispose path. The window caption, size,
 * position and state live in fields and are copied onto a new preview form on every Preview call;
 * that form is freed before Preview returns. The remaining members forward naming, streaming,
 * ownership and class queries to TComponentHelper, TPersistentHelper and TObjectHelper, and a
 * nested factory builds instances for that component framework.
 */
namespace LorlaRel.NDK
{
	#region Using Directives
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;
	using System.Reflection;
	using System.Xml;
	using System.Drawing.Printing;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	#endregion

	#region DRAROVEL_ControlPrintPreview

		#region XMLDoc

					/// <summary>
					/// <para>This control displays print preview of the map. Also offers basic printiong utilies.</para>
					/// </summary>
		#endregion
		[Borland.Delphi.TUnitName("LorlaRel.NDK.GisControlPrintPreview")]
		public class DRAROVEL_ControlPrintPreviewSimple :
			System.ComponentModel.Component,
			IDisposable,
			Borland.Vcl.IVclComponent,
			Borland.Vcl.IPersistentComponent
		{
			#region structures
			/// <summary>
			/// Class reference for DRAROVEL_ControlPrintPreviewSimple. The static ClassName,
			/// ClassNameIs and related methods of the outer class take it as their Self argument,
			/// and the framework can build instances through it without naming the type directly.
			/// </summary>
			[CLSCompliant(false)]
			[ComVisible(false)]
			public class ControlClassFactory : Borland.Delphi.ComponentClassType
			{
				/// <summary>
				/// Single shared factory, assigned once by the static constructor below. Code that
				/// reads Instance gets this object rather than creating its own.
				/// </summary>
				public static ControlClassFactory Instance;

				/// <summary>
				/// Creates the shared instance first, then forces the outer class's static
				/// constructor to run. The outer type is therefore fully initialised before
				/// anything is created through the factory.
				/// </summary>
				[MethodImpl(MethodImplOptions.NoInlining)]
				static ControlClassFactory()
				{
					Instance = new ControlClassFactory();
					RuntimeHelpers.RunClassConstructor(typeof(DRAROVEL_ControlPrintPreviewSimple).TypeHandle);
				}

				/// <summary>
				/// Records the handle of the type this factory produces, so the base class can
				/// report which component type it stands for.
				/// </summary>
				[MethodImpl(MethodImplOptions.NoInlining)]
				public ControlClassFactory()
				{
					FInstanceTypeHandle = typeof(DRAROVEL_ControlPrintPreviewSimple).TypeHandle;
				}

				/// <summary>
				/// Builds an instance with no owner, using the parameterless constructor and its
				/// default window settings.
				/// </summary>
				[MethodImpl(MethodImplOptions.NoInlining)]
				public virtual object CreateInstance() {return new DRAROVEL_ControlPrintPreviewSimple() ;	}

				/// <summary>
				/// Registry work is handed to TComponentHelper together with the class and program
				/// identifiers, so this factory holds no registry logic of its own.
				/// </summary>
				[MethodImpl(MethodImplOptions.NoInlining)]
				protected internal virtual void UpdateRegistry( bool Register, string ClassID, string ProgID ) =>
				   Borland.Vcl.TComponentHelper.UpdateRegistry( this, Register, ClassID, ProgID );

				/// <summary>
				/// Builds an instance attached to an owner. This runs the owner constructor, which
				/// applies the same defaults and then registers the new component with that owner.
				/// </summary>
				[MethodImpl(MethodImplOptions.NoInlining)]
				public virtual object CreateInstance( System.ComponentModel.Component _AOwner_ ) {return new DRAROVEL_ControlPrintPreviewSimple(_AOwner_) ;	}}
			#endregion

			#pragma warning disable 1591

				/// <summary>Object to print.</summary>
				internal PrintDocument printDocument;

				/// <summary>
				/// Backing field for GIS_Viewer. Change it through SetViewer rather than directly,
				/// or the free-notification links to the old and new viewer fall out of step.
				/// </summary>
				internal DRAROVEL_Viewer gisViewer;

				/// <summary>
				/// Viewer to print.
				/// </summary>
				[Browsable( true)]
				public DRAROVEL_Viewer GIS_Viewer
				{
					[MethodImpl(MethodImplOptions.NoInlining)]
					get { return gisViewer; }
					[MethodImpl( MethodImplOptions.NoInlining)]
					set { SetViewer(value); }
				}

				/// <summary>window text.</summary>
				internal string previewTitle;

				/// <summary>
				/// Window caption.
				/// </summary>
				[Browsable( true)]
				public string Text
				{
					[MethodImpl(MethodImplOptions.NoInlining)]
					get { return previewTitle; }
					[MethodImpl(MethodImplOptions.NoInlining)]
					set 
					{ 
						previewTitle = value; 
					}
				}

				/// <summary>
				/// Copied onto the preview form as its WindowState; the constructor defaults it to
				/// Maximized.
				/// </summary>
				internal FormWindowState windowState;

				/// <summary>
				/// State of window.
				/// </summary>
				[Browsable( true)]
				public FormWindowState WindowState
				{
					[MethodImpl(MethodImplOptions.NoInlining)]
					get { return windowState; }
					[MethodImpl(MethodImplOptions.NoInlining)]
					set 
					{ 
						windowState = value; 
					}
				}

				/// <summary>
				/// Copied onto the form's StartPosition. When the value is Manual, Preview centres
				/// the form itself, and WindowLeft and WindowTop then have no effect on where it
				/// appears.
				/// </summary>
				internal FormStartPosition windowPosition;

				/// <summary>
				/// Window start position.
				/// </summary>
				[Browsable( true)]
				public FormStartPosition WindowPosition
				{
					[MethodImpl(MethodImplOptions.NoInlining)]
					get { return windowPosition; }
					[MethodImpl(MethodImplOptions.NoInlining)]
					set 
					{ 
						windowPosition = value; 
					}
				}

				/// <summary>
				/// Left, top, width and height are plain stored values with no validation; Preview
				/// copies them onto the form on each call.
				/// </summary>
				internal int windowLeft;

				/// <summary>
				/// Window start left position.
				/// </summary>
				[Browsable( true)]
				public int WindowLeft
				{
					[MethodImpl(MethodImplOptions.NoInlining)]
					get { return windowLeft; }
					[MethodImpl(MethodImplOptions.NoInlining)]
					set 
					{ 
						windowLeft = value; 
					}
				}

				internal int windowTop;

				/// <summary>
				/// Window start top position.
				/// </summary>
				[Browsable( true)]
				public int WindowTop
				{
					[MethodImpl(MethodImplOptions.NoInlining)]
					get { return windowTop; }
					[MethodImpl(MethodImplOptions.NoInlining)]
					set 
					{ 
						windowTop = value; 
					}
				}

				internal int windowWidth;

				/// <summary>
				/// Window width.
				/// </summary>
				[Browsable( true)]
				public int WindowWidth
				{
					[MethodImpl(MethodImplOptions.NoInlining)]
					get { return windowWidth; }
					[MethodImpl(MethodImplOptions.NoInlining)]
					set 
					{ 
						windowWidth = value; 
					}
				}

				internal int windowHeight;

				/// <summary>
				/// Window height.
				/// </summary>
				[Browsable( true)]
				public int WindowHeight
				{
					[MethodImpl(MethodImplOptions.NoInlining)]
					get { return windowHeight; }
					[MethodImpl(MethodImplOptions.NoInlining)]
					set 
					{ 
						windowHeight = value; 
					}
				}

					/// <summary>
					/// Event raised when Help button is clicked
					/// or F1 pressed.
					/// </summary>
					public event DRAROVEL_HelpEvent Help
					{ 
					   // Add and remove are synchronized, so handlers attached from several
					   // threads combine into FOnHelp one at a time without losing any.
					   [MethodImpl(MethodImplOptions.Synchronized)]
					   add     { FOnHelp = (DRAROVEL_HelpEvent)Delegate.Combine(FOnHelp, value); }
					   [MethodImpl(MethodImplOptions.Synchronized)]
					   remove  { FOnHelp = (DRAROVEL_HelpEvent)Delegate.Remove(FOnHelp, value); }
					}
				/// <summary>
				/// Combined Help handlers. Preview attaches them to the form while it is open and
				/// detaches them in its finally block.
				/// </summary>
				protected internal DRAROVEL_HelpEvent FOnHelp;
					
			/// <summary>
			/// Set by ReleaseDocument. Both Dispose paths check it, so the print document is freed
			/// only once even when both paths run.
			/// </summary>
			internal bool documentReleased;
			
			/// <summary>
			/// Guards the public Dispose so that a second call does nothing.
			/// </summary>
			protected internal bool Disposed_;

			
			#region utils

				/// <summary>
				/// Swaps the viewer and keeps free notification registered only on the current
				/// viewer. Assigning the same viewer again does nothing.
				/// </summary>
				[MethodImpl(MethodImplOptions.NoInlining)]
				internal void SetViewer( DRAROVEL_Viewer viewer )
				{
					if( !object.Equals( gisViewer, viewer ) )
					{
						// The old viewer's registration is removed before the field changes, while
						// the old reference is still available. This is skipped in design mode and
						// when there was no viewer.
						if( !DesignMode && ( gisViewer != null ) )
							Borland.Vcl.TComponentHelper.RemoveFreeNotification( gisViewer, this );
						gisViewer = viewer;
						// The new viewer is registered only at run time and only if it is not
						// null, so assigning null simply leaves nothing registered.
						if( !DesignMode && ( gisViewer != null ) )
							Borland.Vcl.TComponentHelper.FreeNotification( gisViewer, this );
					}
				}

			#endregion utils


			#region windows
				/// <summary>
				/// Returns true only when the system reports at least one installed printer and the
				/// document's selected printer settings are valid. One installed printer with an
				/// invalid selection gives false.
				/// </summary>
				[MethodImpl(MethodImplOptions.NoInlining)]
				internal bool CheckPrinterInstalled()
				{
					bool retV = default(bool);
					if ((System.Drawing.Printing.PrinterSettings.InstalledPrinters.Count > 0) && (printDocument.PrinterSettings.IsValid))
						retV = true;
					else
						retV = false;
					return retV;
				}
			#endregion windows

			#region destructors
				/// <summary>
				/// Sets the flag before freeing, so a repeated Dispose call skips this method.
				/// </summary>
				[MethodImpl(MethodImplOptions.NoInlining)]
				internal void ReleaseDocument()
				{
					documentReleased = true;
					// The field is passed by reference through an object variable because the
					// helper takes a ref object. The helper may replace it.
					object o = printDocument;
					LorlaRel.NDK.Units.GisDefs.FreeObject(ref o);
					// Writes the helper's result back. The `as` cast leaves null if the result is
					// not a PrintDocument.
					printDocument = o as PrintDocument;
				}
			#endregion destructors

			#region constructors

			/// <summary>
			/// Forces the static constructor of the LorlaRel.NDK.Units.GisControlPrintPreview type
			/// to run before this class is used, so whatever it sets up, such as the resource
			/// string read below, is ready first.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			static DRAROVEL_ControlPrintPreviewSimple()
			{
				RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisControlPrintPreview).TypeHandle);
			}

			#region XMLDoc

							/// <summary>
							/// Standard constructor.
							/// </summary>
			#endregion
			[MethodImpl(MethodImplOptions.NoInlining)]
				public DRAROVEL_ControlPrintPreviewSimple()
				{
					// The document is created here rather than on demand. Preview, PrinterSetup,
					// Document and IsPrinter therefore all work on the same object until it is
					// released.
					printDocument = new PrintDocument();
					gisViewer = null;
					// The default caption comes from a resource string; the Text property can
					// replace it.
					previewTitle = LorlaRel.NDK.Units.GisResource.GIS_RS_PREVIEW_DLG;
					// Defaults to a maximized form with a manual start position. The 640 by 480
					// size set below applies when the form is not maximized.
					windowState = FormWindowState.Maximized;
					windowPosition = FormStartPosition.Manual;
					windowLeft = 0;
					windowTop = 0;
					windowWidth = 640;
					windowHeight = 480;
					// A new document has not been released yet, so both Dispose paths will free
					// it.
					documentReleased = false;
				}

			#region XMLDoc

							/// <summary>
							/// Standard constructor.
							/// </summary>
							/// <param name="_AOwner_">owner component</param>
			#endregion
			[MethodImpl(MethodImplOptions.NoInlining)]
				public DRAROVEL_ControlPrintPreviewSimple(System.ComponentModel.Component _AOwner_ ) : this()
				{
					// Runs after this() has applied all the defaults; only then is the component
					// registered with its owner.
					Borland.Vcl.TComponentHelper.Create(this, _AOwner_);
				}
			#endregion constructors

			#region disposers

			#region XMLDoc

							/// <summary>
							/// Releases unmanaged and - optionally - managed resources.
							/// </summary>
			#endregion

				[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual void Dispose()
			{
				// Without this guard a repeated call would call base.Dispose again and could raise
				// Disposed a second time.
				if (!Disposed_)
				{
					// The document is freed before base.Dispose. Component.Dispose then calls
					// Dispose(true) below, which sees documentReleased already true and skips a
					// second release.
					if (!documentReleased)
						ReleaseDocument();
					base.Dispose();
					// Set only after base.Dispose returns, so an exception during disposal leaves
					// the flag clear and a later call tries again.
					Disposed_ = true;
				}
			}

			/// <summary>
			/// Reached from base.Dispose(), or from the finalizer with false. Either way it frees
			/// the print document unless that has already been done.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			protected override void Dispose(bool _disposing)
			{
				if (!documentReleased)
					ReleaseDocument();
				base.Dispose(_disposing);
			}

			#endregion disposers

			#region public

			#region XMLDoc

							/// <summary>
							/// Open Print Preview dialog for desired DRAROVEL_Viewer.
							/// </summary>
			#endregion

				[MethodImpl(MethodImplOptions.NoInlining)]
			public void Preview()
			{
				// A new form is built for each call and freed in the finally block, so no form
				// state carries over between previews.
				DRAROVEL_ControlPrintPreviewFrm frm = new DRAROVEL_ControlPrintPreviewFrm() ;
				try
				{
					frm.Text        = previewTitle;
					frm.GIS_Viewer = gisViewer;
					// Adding FOnHelp while it is null adds no handler, so the form's Help event
					// stays empty when nobody has subscribed here.
					frm.Help       += FOnHelp;
					frm.Left        = windowLeft;
					frm.Top         = windowTop;
					frm.Width       = windowWidth;
					frm.Height      = windowHeight;
					// StartPosition is set before WindowState so the form has its position rule
					// before the state change is applied.
					frm.StartPosition = windowPosition;
					frm.WindowState = windowState;
					// A Manual start replaces the Left and Top set above with a centred position.
					// For example, a 1920 by 1040 working area and a 640 by 480 form give (640,
					// 280); if the form is larger than the area, the coordinates go negative.
					if (frm.StartPosition == FormStartPosition.Manual)
						frm.Location = new Point((Screen.PrimaryScreen.WorkingArea.Width - frm.Width) / 2, (Screen.PrimaryScreen.WorkingArea.Height - frm.Height) / 2);
					// Passes the shared document, including any choices made in PrinterSetup, to
					// the form, which then shows the preview.
					frm.Preview( printDocument ) ;
				}
				finally
				{
					// Detached even if Preview throws, so the freed form keeps no reference to
					// these handlers.
					frm.Help -= FOnHelp;
					// Frees the form through the same ref-object helper used for the document,
					// then casts the result back.
					object o = frm;
					LorlaRel.NDK.Units.GisDefs.FreeObject(ref o);
					frm = o as DRAROVEL_ControlPrintPreviewFrm;
				} // finally
			}

			#region XMLDoc

							/// <summary>
							/// Direct print of the map.
							/// </summary>
			#endregion

				[MethodImpl(MethodImplOptions.NoInlining)]
			public void Print()
			{
				// Printing goes through the viewer's own Print method. printDocument is not
				// passed, and a viewer must already be assigned.
				GIS_Viewer.Print(); 
			}

			#region XMLDoc

							/// <summary>
							/// Setup the printer.
							/// </summary>
			#endregion

				[MethodImpl(MethodImplOptions.NoInlining)]
			public void PrinterSetup()
			{
				// A new dialog on each call, freed in the finally block.
				System.Windows.Forms.PrintDialog ppd = new System.Windows.Forms.PrintDialog() ;
				// The dialog is bound to the shared document, so the printer chosen here affects
				// Preview and IsPrinter. The return value of ShowDialog is not checked.
				ppd.Document = printDocument;
				try
				{
					ppd.ShowDialog();
				}
				finally
				{
					object o = ppd;
					LorlaRel.NDK.Units.GisDefs.FreeObject(ref o);
					ppd = o as System.Windows.Forms.PrintDialog;
				} // finally
			}

			#endregion public

			#region properties

			#region XMLDoc

								/// <summary>
								/// Printer availibiulity.
								/// </summary>
			#endregion

					[Browsable( false)]
					public bool IsPrinter
					{
						// No cached value: each read asks the system again.
						[MethodImpl(MethodImplOptions.NoInlining)]
						get { return CheckPrinterInstalled(); }
					}

			#region XMLDoc

								/// <summary>
								/// Object to print.
								/// </summary>
			#endregion

					[Browsable( false)]
					public PrintDocument Document
					{
						// Read-only access to the shared document. After disposal it holds
						// whatever ReleaseDocument left behind.
						[MethodImpl(MethodImplOptions.NoInlining)]
						get { return printDocument; }
					}
				
			#endregion properties

			#region component

			/// <summary>
			/// The component's name is kept by TComponentHelper, not in a field of this class;
			/// GetName and SetName are thin wrappers over it.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			[return: Borland.Vcl.TComponentName]
			protected internal string GetName()
			{
				return Borland.Vcl.TComponentHelper.GetName(this);
			}

			/// <summary>
			/// get_Name and set_Name are public accessor-style entry points that route to GetName
			/// and the virtual SetName.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			[return: Borland.Vcl.TComponentName]
			public string get_Name()
			{
				return GetName();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			protected internal virtual void SetName([Borland.Vcl.TComponentName] string NewName)
			{
				Borland.Vcl.TComponentHelper.SetName(this, NewName);
			}

			/// <summary>
			/// The interface implementations forward to the protected virtual methods, so an
			/// override in a subclass also takes effect when the framework calls through the
			/// interface.
			/// </summary>
			void Borland.Vcl.IVclComponent.SetName(string NewName)
			{
				this.SetName(NewName);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public void set_Name([Borland.Vcl.TComponentName] string NewName)
			{
				SetName(NewName);
			}

			/// <summary>
			/// Asks TComponentHelper whether the name should be written when the component is
			/// streamed.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public bool stored_Name()
			{
				return Borland.Vcl.TComponentHelper.stored_Name(this);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[return: Borland.Vcl.Variant]
			protected internal object GetTag()
			{
				return Borland.Vcl.TComponentHelper.GetTag(this);
			}

			/// <summary>
			/// Tag is read and written through TComponentHelper, so its value is not held in a
			/// field here.
			/// </summary>
			[Borland.Vcl.Variant]
			[Browsable( true)]
			public object Tag
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get { return GetTag(); }
				[MethodImpl(MethodImplOptions.NoInlining)]
				set { SetTag(value); }
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			protected internal void SetTag([Borland.Vcl.Variant] object Value)
			{
				Borland.Vcl.TComponentHelper.SetTag(this, Value);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			protected internal void ChangeName([Borland.Vcl.TComponentName] string NewName)
			{
				Borland.Vcl.TComponentHelper.ChangeName(this, NewName);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			protected internal virtual void DefineProperties(Borland.Vcl.TFiler Filer)
			{
				Borland.Vcl.TComponentHelper.DefineProperties(this, Filer);
			}

			/// <summary>
			/// Forwards to the virtual DefineProperties, so subclasses can add streamed properties
			/// by overriding it.
			/// </summary>
			void Borland.Vcl.IPersistentComponent.DefineProperties(Borland.Vcl.TFiler Filer)
			{
				this.DefineProperties(Filer);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			protected internal virtual void GetChildren(Borland.Vcl.TGetChildProc Proc, System.ComponentModel.Component Root)
			{
				Borland.Vcl.TComponentHelper.GetChildren(this, Proc, Root);
			}

			void Borland.Vcl.IVclComponent.GetChildren(Borland.Vcl.TGetChildProc Proc, System.ComponentModel.Component Root)
			{
				this.GetChildren(Proc, Root);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			protected internal virtual System.ComponentModel.Component GetChildOwner()
			{
				return Borland.Vcl.TComponentHelper.GetChildOwner(this);
			}

			System.ComponentModel.Component Borland.Vcl.IVclComponent.GetChildOwner()
			{
				return this.GetChildOwner();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			protected internal virtual System.ComponentModel.Component GetChildParent()
			{
				return Borland.Vcl.TComponentHelper.GetChildParent(this);
			}

			System.ComponentModel.Component Borland.Vcl.IVclComponent.GetChildParent()
			{
				return this.GetChildParent();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			protected internal virtual MarshalByRefObject GetOwner()
			{
				return Borland.Vcl.TComponentHelper.GetOwner(this);
			}

			MarshalByRefObject Borland.Vcl.IPersistentComponent.GetOwner()
			{
				return this.GetOwner();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			protected internal Borland.Vcl.TComponentSite GetSiteObject()
			{
				return Borland.Vcl.TComponentHelper.GetSiteObject(this);
			}

			/// <summary>
			/// Disposal bookkeeping for this component is done entirely by TComponentHelper.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			protected internal void HandleDisposed(object Sender, EventArgs Args)
			{
				Borland.Vcl.TComponentHelper.HandleDisposed(this, Sender, Args);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			protected internal virtual void Loaded()
			{
				Borland.Vcl.TComponentHelper.Loaded(this);
			}

			void Borland.Vcl.IVclComponent.Loaded()
			{
				this.Loaded();
			}

			/// <summary>
			/// Override point for owner and free notifications. This is the call a registration
			/// made by SetViewer leads back to.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			protected internal virtual void Notification(System.ComponentModel.Component AComponent, Borland.Vcl.TOperation Operation)
			{
				Borland.Vcl.TComponentHelper.Notification(this, AComponent, Operation);
			}

			void Borland.Vcl.IVclComponent.Notification(System.ComponentModel.Component AComponent, Borland.Vcl.TOperation Operation)
			{
				this.Notification(AComponent, Operation);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			protected internal virtual void PaletteCreated()
			{
				Borland.Vcl.TComponentHelper.PaletteCreated(this);
			}

			void Borland.Vcl.IVclComponent.PaletteCreated()
			{
				this.PaletteCreated();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			protected internal virtual void ReadState(Borland.Vcl.TReader Reader)
			{
				Borland.Vcl.TComponentHelper.ReadState(this, Reader);
			}

			void Borland.Vcl.IVclComponent.ReadState(Borland.Vcl.TReader Reader)
			{
				this.ReadState(Reader);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			protected internal void SetAncestor(bool Value)
			{
				Borland.Vcl.TComponentHelper.SetAncestor(this, Value);
			}

			/// <summary>
			/// SetChildren defaults to true, so by default the design flag is passed on to child
			/// components.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			protected internal void SetDesigning(bool Value, bool SetChildren = true)
			{
				Borland.Vcl.TComponentHelper.SetDesigning(this, Value, SetChildren);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			protected internal void SetInline(bool Value)
			{
				Borland.Vcl.TComponentHelper.SetInline(this, Value);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			protected internal void SetDesignInstance(bool Value)
			{
				Borland.Vcl.TComponentHelper.SetDesignInstance(this, Value);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			protected internal virtual void SetChildOrder(System.ComponentModel.Component Child, int Order)
			{
				Borland.Vcl.TComponentHelper.SetChildOrder(this, Child, Order);
			}

			void Borland.Vcl.IVclComponent.SetChildOrder(System.ComponentModel.Component Child, int Order)
			{
				this.SetChildOrder(Child, Order);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			protected internal virtual void Updating()
			{
				Borland.Vcl.TComponentHelper.Updating(this);
			}

			void Borland.Vcl.IVclComponent.Updating()
			{
				this.Updating();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			protected internal virtual void Updated()
			{
				Borland.Vcl.TComponentHelper.Updated(this);
			}

			void Borland.Vcl.IVclComponent.Updated()
			{
				this.Updated();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			protected internal virtual void ValidateRename(System.ComponentModel.Component AComponent, string CurName, string NewName)
			{
				Borland.Vcl.TComponentHelper.ValidateRename(this, AComponent, CurName, NewName);
			}

			void Borland.Vcl.IVclComponent.ValidateRename(System.ComponentModel.Component AComponent, string CurName, string NewName)
			{
				this.ValidateRename(AComponent, CurName, NewName);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			protected internal virtual void ValidateContainer(System.ComponentModel.Component AComponent)
			{
				Borland.Vcl.TComponentHelper.ValidateContainer(this, AComponent);
			}

			void Borland.Vcl.IVclComponent.ValidateContainer(System.ComponentModel.Component AComponent)
			{
				this.ValidateContainer(AComponent);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			protected internal virtual void ValidateInsert(System.ComponentModel.Component AComponent)
			{
				Borland.Vcl.TComponentHelper.ValidateInsert(this, AComponent);
			}

			void Borland.Vcl.IVclComponent.ValidateInsert(System.ComponentModel.Component AComponent)
			{
				this.ValidateInsert(AComponent);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			protected internal virtual void WriteState(Borland.Vcl.TWriter Writer)
			{
				Borland.Vcl.TComponentHelper.WriteState(this, Writer);
			}

			void Borland.Vcl.IVclComponent.WriteState(Borland.Vcl.TWriter Writer)
			{
				this.WriteState(Writer);
			}

			/// <summary>
			/// The ownership operations from here on, such as destroying, finding, inserting and
			/// removing components and free-notification links, are done by TComponentHelper on
			/// this instance.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public void DestroyComponents()
			{
				Borland.Vcl.TComponentHelper.DestroyComponents(this);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public void Destroying()
			{
				Borland.Vcl.TComponentHelper.Destroying(this);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual bool ExecuteAction(Borland.Vcl.TBasicAction Action)
			{
				return Borland.Vcl.TComponentHelper.ExecuteAction(this, Action);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public System.ComponentModel.Component FindComponent(string AName)
			{
				return Borland.Vcl.TComponentHelper.FindComponent(this, AName);
			}

			/// <summary>
			/// This class also uses the static form TComponentHelper.FreeNotification(gisViewer,
			/// this) inside SetViewer.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public void FreeNotification(System.ComponentModel.Component AComponent)
			{
				Borland.Vcl.TComponentHelper.FreeNotification(this, AComponent);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public void RemoveFreeNotification(System.ComponentModel.Component AComponent)
			{
				Borland.Vcl.TComponentHelper.RemoveFreeNotification(this, AComponent);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public Borland.Vcl.TComponentEnumerator GetEnumerator()
			{
				return Borland.Vcl.TComponentHelper.GetEnumerator(this);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual System.ComponentModel.Component GetParentComponent()
			{
				return Borland.Vcl.TComponentHelper.GetParentComponent(this);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual string GetNamePath()
			{
				return Borland.Vcl.TComponentHelper.GetNamePath(this);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual bool HasParent()
			{
				return Borland.Vcl.TComponentHelper.HasParent(this);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public void InsertComponent(System.ComponentModel.Component AComponent)
			{
				Borland.Vcl.TComponentHelper.InsertComponent(this, AComponent);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public void RemoveComponent(System.ComponentModel.Component AComponent)
			{
				Borland.Vcl.TComponentHelper.RemoveComponent(this, AComponent);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual void SetParentComponent(System.ComponentModel.Component Value)
			{
				Borland.Vcl.TComponentHelper.SetParentComponent(this, Value);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public void SetSubComponent(bool IsSubComponent)
			{
				Borland.Vcl.TComponentHelper.SetSubComponent(this, IsSubComponent);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual bool UpdateAction(Borland.Vcl.TBasicAction Action)
			{
				return Borland.Vcl.TComponentHelper.UpdateAction(this, Action);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public bool IsImplementorOf([Borland.Delphi.IInterface] object I)
			{
				return Borland.Vcl.TComponentHelper.IsImplementorOf(this, I);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public bool ReferenceInterface([Borland.Delphi.IInterface] object I, Borland.Vcl.TOperation Operation)
			{
				return Borland.Vcl.TComponentHelper.ReferenceInterface(this, I, Operation);
			}

			/// <summary>
			/// Static helpers that act on any component passed in, not on this instance.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public static void ChangeComponentName(System.ComponentModel.Component Instance, string NewName)
			{
				Borland.Vcl.TComponentHelper.ChangeComponentName(Instance, NewName);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public static void SetComponentParent(System.ComponentModel.Component Instance, System.ComponentModel.Component Parent)
			{
				Borland.Vcl.TComponentHelper.SetComponentParent(Instance, Parent);
			}

			/// <summary>
			/// Copying state to and from other objects is done by TPersistentHelper.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			protected internal virtual void AssignTo(MarshalByRefObject Dest)
			{
				Borland.Vcl.TPersistentHelper.AssignTo(this, Dest);
			}

			void Borland.Vcl.IPersistentComponent.AssignTo(MarshalByRefObject Dest)
			{
				this.AssignTo(Dest);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual void Assign(MarshalByRefObject Source)
			{
				Borland.Vcl.TPersistentHelper.Assign(this, Source);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual Borland.Vcl.IDesignerNotify GetRootDesigner()
			{
				return Borland.Vcl.TPersistentHelper.GetRootDesigner(this);
			}

			/// <summary>
			/// Frees through TObjectHelper. This is a separate entry point from the Dispose methods
			/// above.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public void Free()
			{
				Borland.Delphi.TObjectHelper.Free(this);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.ComponentClassType))]
			public Borland.Delphi.ComponentClassType ClassType()
			{
				return Borland.Delphi.TObjectHelper.ClassType(this);
			}

			/// <summary>
			/// The class queries take the ControlClassFactory as Self and return results about the
			/// class, not about one instance.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			[Borland.Delphi.TMethodAttribute(4u)]
			public static string ClassName(ControlClassFactory Self)
			{
				return Borland.Delphi.TObjectHelper.ClassName(Self);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[Borland.Delphi.TMethodAttribute(4u)]
			public static bool ClassNameIs(ControlClassFactory Self, string Name)
			{
				return Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[Borland.Delphi.TMethodAttribute(4u)]
			[return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.ComponentClassType))]
			public static Borland.Delphi.ComponentClassType ClassParent(ControlClassFactory Self)
			{
				return Borland.Delphi.TObjectHelper.ClassParent(Self);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[Borland.Delphi.TMethodAttribute(4u)]
			public static Type ClassInfo(ControlClassFactory Self)
			{
				return Borland.Delphi.TObjectHelper.ClassInfo(Self);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[Borland.Delphi.TMethodAttribute(4u)]
			public static bool InheritsFrom(ControlClassFactory Self, Borland.Delphi.ComponentClassType AClass)
			{
				return Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[Borland.Delphi.TMethodAttribute(4u)]
			public static MemberInfo MethodAddress(ControlClassFactory Self, string AName)
			{
				return Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[Borland.Delphi.TMethodAttribute(4u)]
			public static string MethodName(ControlClassFactory Self, MemberInfo ACode)
			{
				return Borland.Delphi.TObjectHelper.MethodName(Self, ACode);
			}

			/// <summary>
			/// Looks up a field by name through TObjectHelper; the name must match a member of this
			/// class.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public object FieldAddress(string AName)
			{
				return Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
			}

			/// <summary>
			/// Message is passed by reference, so the handler TObjectHelper dispatches to can
			/// replace it.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public void Dispatch(ref object Message)
			{
				Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
			}

			#endregion component
			#pragma warning restore 1591
		}
	#endregion
}
