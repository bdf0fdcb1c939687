namespace Borland.Vcl {
using Borland.Delphi;
using Borland.Vcl;

	using System;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	using System.Reflection.Emit;
	using System.ComponentModel;
	
	
	#pragma warning disable 1591
	
	[global::Borland.Delphi.TUnitName("Borland.Vcl.ExtCtrls")]
	public class TPage : TCustomControl
	{
	    #pragma warning restore 1591
	    
	    #region Nested Type NotebookPageFactory
	    
	    [ComVisible(false)]
	    [CLSCompliant(false)]
	    public class NotebookPageFactory : Borland.Vcl.TCustomControl.ControlClassInfo
	    {
	        public static TPage.NotebookPageFactory Instance;
	        
	        [MethodImpl(MethodImplOptions.NoInlining)]
	    static NotebookPageFactory()
	    {
	        Instance = new TPage.NotebookPageFactory();
	        // Forces TPage's static constructor to run, which in turn runs the ExtCtrls unit
	        // initializer, before the factory is used.
	        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.TPage).TypeHandle);
	    }
	
	    [MethodImpl(MethodImplOptions.NoInlining)]
	    public NotebookPageFactory () : base()
	    {
	        this.FInstanceTypeHandle = typeof(global::Borland.Vcl.TPage).TypeHandle;
	        this.FClassParent = Borland.Vcl.TCustomControl.ControlClassInfo.Instance;
	    }
	
	    [MethodImpl(MethodImplOptions.NoInlining)]
	    public override object CreateInstance(System.ComponentModel.Component AOwner)
	    {
	        // Each call returns a new page owned by AOwner.
	        return new global::Borland.Vcl.TPage(AOwner);
	    }
	
	    }
	    #endregion
		
		[MethodImpl(MethodImplOptions.NoInlining)]
	    static TPage()
	    {
	        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ExtCtrls).TypeHandle);
	    }
		
		
		
	    
	    #pragma warning disable 1591
	    
	    #region Properties				
		
		/// <summary>
		/// Caption is the one layout-free value still streamed, subject to the base rule.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
	    public bool stored_Caption()
	    {	    	
	        return base.stored_Caption();
	        
	    }
		
		/// <summary>
		/// This and the Visible, Width and TabOrder stored_ methods return false, so these values
		/// are never written to a saved form. On load they come from the constructor (hidden,
		/// client-aligned) or from whatever the container sets.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
	    public bool stored_Height()
	    {	    	
	        return false;
	        
	    }
		
		[MethodImpl(MethodImplOptions.NoInlining)]
	    public bool stored_TabOrder()
	    {	    	
	        return false;
	        
	    }
		
		[MethodImpl(MethodImplOptions.NoInlining)]
	    public bool stored_Visible()
	    {	    	
	        return false;
	        
	    }
		
		[MethodImpl(MethodImplOptions.NoInlining)]
	    public bool stored_Width()
	    {	    	
	        return false;
	        
	    }
		
		[TCaption]
		[global::System.ComponentModel.Browsable(true)]
	    public new string Caption
	    {
	        
	        [MethodImpl(MethodImplOptions.NoInlining)]
		    [return:TCaption]
	        get 
	        { 
	            return base.Caption;
	        }
	                    
	        [MethodImpl(MethodImplOptions.NoInlining)]
			[param:TCaption]
		    [param: System.Runtime.InteropServices.In] set 
	        { 
	            base.Caption = value;
	            
	        }
	    }
		
		[global::System.ComponentModel.Browsable(true)]
	    public new int Height
	    {
	        
	        [MethodImpl(MethodImplOptions.NoInlining)]
	        get 
	        { 
	            return base.Height;
	        }
	                    
	        [MethodImpl(MethodImplOptions.NoInlining)]
		    
		    set 
	        { 
	            base.Height = value;
	            
	        }
	    }
		
		[global::System.ComponentModel.Browsable(true)]
		[global::System.ComponentModel.DefaultValue((short)-1)]
	    public new TTabOrder TabOrder
	    {
	        
	        [MethodImpl(MethodImplOptions.NoInlining)]
	        get 
	        { 
	            return base.TabOrder;
	        }
	                    
	        [MethodImpl(MethodImplOptions.NoInlining)]
		    
		    set 
	        { 
	            base.TabOrder = value;
	            
	        }
	    }
		
		[global::System.ComponentModel.Browsable(true)]
		[global::System.ComponentModel.DefaultValue((short)-1)]
	    public new bool Visible
	    {
	        
	        [MethodImpl(MethodImplOptions.NoInlining)]
	        get 
	        { 
	            return base.Visible;
	        }
	                    
	        [MethodImpl(MethodImplOptions.NoInlining)]
		    
		    set 
	        { 
	            base.Visible = value;
	            
	        }
	    }
		
		[global::System.ComponentModel.Browsable(true)]
	    public new int Width
	    {
	        
	        [MethodImpl(MethodImplOptions.NoInlining)]
	        get 
	        { 
	            return base.Width;
	        }
	                    
	        [MethodImpl(MethodImplOptions.NoInlining)]
		    
		    set 
	        { 
	            base.Width = value;
	            
	        }
	    }
		#endregion
		
		#region Events
		
		/// <summary>
		/// Synchronized locks on this instance for each accessor.
		/// </summary>
		[MethodImpl(MethodImplOptions.Synchronized | MethodImplOptions.NoInlining)]
	    public TAlignInsertBeforeEvent get_OnAlignInsertBefore()
	    {
	        return base.get_OnAlignInsertBefore();
	    }
	
	    [MethodImpl(MethodImplOptions.Synchronized | MethodImplOptions.NoInlining)]
	    public new void set_OnAlignInsertBefore(TAlignInsertBeforeEvent Value)
	    {
	        base.set_OnAlignInsertBefore(Value);
	    }
	
	    public new event TAlignInsertBeforeEvent OnAlignInsertBefore
	    {
	        
	        [MethodImpl(MethodImplOptions.Synchronized | MethodImplOptions.NoInlining)]
	        add
	        {
				base.OnAlignInsertBefore += value;
	        }
	        
	        [MethodImpl(MethodImplOptions.Synchronized | MethodImplOptions.NoInlining)]
	        remove 
	        {
	        	base.OnAlignInsertBefore -= value;
	        }
	    }
		
		[MethodImpl(MethodImplOptions.Synchronized | MethodImplOptions.NoInlining)]
	    public new TAlignPositionEvent get_OnAlignPosition()
	    {
	        return base.get_OnAlignPosition();
	    }
	
	    [MethodImpl(MethodImplOptions.Synchronized | MethodImplOptions.NoInlining)]
	    public new void set_OnAlignPosition(TAlignPositionEvent Value)
	    {
	        base.set_OnAlignPosition(Value);
	    }
	
	    public new event TAlignPositionEvent OnAlignPosition
	    {
	        
	        [MethodImpl(MethodImplOptions.Synchronized | MethodImplOptions.NoInlining)]
	        add
	        {
				base.OnAlignPosition += value;
	        }
	        
	        [MethodImpl(MethodImplOptions.Synchronized | MethodImplOptions.NoInlining)]
	        remove 
	        {
	        	base.OnAlignPosition -= value;
	        }
	    }
	    #endregion
		
		#region Methods
		[MethodImpl(MethodImplOptions.NoInlining)]
	    protected internal override void Paint()
	    {				
	        TCanvas LCanvas;
	
	        base.Paint();
	        // The outline is drawn only at design time and after base.Paint, so it sits on top of
	        // the normal painting. A clear brush keeps the rectangle from filling the page.
	        if ((TComponentHelper.get_ComponentState(this) & TComponentState.csDesigning) != 0) 
	        {
	            LCanvas = this.Canvas;
	            LCanvas.Pen.Style = TPenStyle.psDash;
	            LCanvas.Brush.Style = TBrushStyle.bsClear;
	            LCanvas.Rectangle(0, 0, this.Width, this.Height);
	        }
	        
	    }

		[MethodImpl(MethodImplOptions.NoInlining)]
	    protected internal override void ReadState(TReader Reader)
	    {
	        // Registration happens before base.ReadState, so the page is already in the notebook's
	        // page list while its own properties and children are read. A page loaded under any
	        // other kind of parent is not added to any list.
	        if (Reader.Parent is TNotebook)
	            (Reader.Parent as TNotebook).pageList.Add(this);
	        base.ReadState(Reader);
	
	    }

		[MethodImpl(MethodImplOptions.NoInlining)]
	    [Borland.Delphi.MessageMethod(0x0084)]
	    public virtual void WMNCHitTest(ref TWMPosition Message)
	    {
	        // 0x0084 is WM_NCHITTEST. Outside the designer, -1 (HTTRANSPARENT) lets mouse hits
	        // fall through to the window underneath. In the designer the default handling runs so
	        // the page can still be picked.
	        if (!(((TComponentHelper.get_ComponentState(this) & TComponentState.csDesigning) != 0)))
	            Message.Result = -1;
	        else
	            base.WMNCHitTest(ref Message);
	        
	    }

	    #endregion
		#region Constructors and Destructors

		[MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public TPage(global::System.ComponentModel.Component AOwner) 
            : base(AOwner)
		{
            // Every page starts hidden, even one just loaded, because Visible is not streamed.
            this.Visible = false;
	        // The flags are ORed into the existing style, so base style bits are kept.
	        // csAcceptsControls lets other controls be dropped onto the page.
	        this.ControlStyle = this.ControlStyle
	            | TControlStyle.csAcceptsControls | TControlStyle.csNoDesignVisible 
	            | TControlStyle.csParentBackground;
	        // Client alignment sizes the page to its parent, which is why Width and Height need
	        // not be stored.
	        this.Align = TAlign.alClient;
            

		}
	    
	    
	    #endregion
	    #pragma warning restore 1591
	}
}
