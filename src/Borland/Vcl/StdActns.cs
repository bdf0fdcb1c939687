using System;
using System.ComponentModel;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
namespace Borland.Vcl
{
/// <summary>
/// This is the base for the MDI window commands. The target is an MDI parent form, either the
/// linked Form or any MDI TForm.
/// </summary>
[Borland.Delphi.TUnitName("Borland.Vcl.StdActns")]
public class TWindowAction : TAction
{
    [System.Runtime.InteropServices.ComVisible(false)]
    [System.CLSCompliant(false)]
    public class WindowActionFactory : TAction.ActionFactory
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public WindowActionFactory() 
        {
            // The factory records the exact type it builds. FClassParent chains it to the parent
            // class's factory, so the factory chain mirrors the class chain.
            FInstanceTypeHandle = typeof(TWindowAction).TypeHandle;
            FClassParent = TAction.ActionFactory.ActionFactoryInstance;
        } /* Constructor */
        public static TWindowAction.WindowActionFactory Instance;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static WindowActionFactory() 
        {
            Instance = new TWindowAction.WindowActionFactory();
            // This forces TWindowAction's static constructor, and through it the StdActns unit
            // setup, to run before the factory is used.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TWindowAction).TypeHandle);
        } /* Constructor */
    
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override object CreateInstance(System.ComponentModel.Component AOwner)
        {
            // The factory builds only its own class. Each subclass factory overrides this so it
            // returns its own type.
            object Result = new  TWindowAction( AOwner );
            
            return Result;
        } /* CreateInstance */
    
    } /* compiled class type */
    /// <summary>
    /// This field backs Form. Write through SetForm so the free-notification registration stays in
    /// step with the link.
    /// </summary>
    internal TCustomForm LinkedForm;
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal void SetForm( TCustomForm a )
    {
        // Only a changed form is stored and registered, so assigning the same form again registers
        // nothing twice. Assigning null clears the link without any registration.
        if( !System.Object.Equals( a, LinkedForm ) )
        {
            LinkedForm = a;
            (a)?.FreeNotification( this );
        } /* if */
    } /* SetForm */
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal virtual TForm GetForm( object Target )
    {
        TForm Result=default( TForm );
        
        // This is a direct cast, so callers rely on HandlesTarget having accepted the target. A
        // non-TForm target throws InvalidCastException, and a null target yields null.
        Result = ((TForm)(Target));
        
        return Result;
    } /* GetForm */
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal override void Notification( System.ComponentModel.Component AComponent, TOperation Operation )
    {
        base.Notification( AComponent, Operation );
        // When the linked form is being removed, the link is cleared so Form never refers to a
        // freed form. HandlesTarget then falls back to accepting any MDI TForm.
        if( Operation == TOperation.opRemove )
            if( System.Object.Equals( AComponent, Form ) )
                Form = null;
    } /* Notification */
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public TWindowAction( System.ComponentModel.Component AOwner ) : base( AOwner )
    {
        // Lacking an OnExecute handler must not disable the action, since its work is done through
        // ExecuteTarget.
        DisableIfNoHandler = false;
        // Enabled starts true only at design time. At run time the action stays disabled until an
        // UpdateTarget call enables it for a matching form.
        Enabled = ( TComponentHelper.get_ComponentState(this) & TComponentState.csDesigning ) != 0;
    } /* Constructor */
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public override bool HandlesTarget( object Target )
    {
        bool Result=false;
        
        // A linked Form restricts the action to that one form. With no Form, any TForm qualifies.
        // Either way the form must have FormStyle fsMDIForm, so non-MDI forms and non-form targets
        // are refused. The && short-circuits, so the "as TForm" read happens only after one of the
        // first two tests has passed.
        Result = ( ( ( Form != null ) && System.Object.Equals( Target, Form ) ) || ( ( Form == null ) && ( Target is TForm ) ) ) && ( ( Target as TForm ).FormStyle == TFormStyle.fsMDIForm );
        
        return Result;
    } /* HandlesTarget */
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public override void UpdateTarget( object Target )
    {
        // The action is enabled only while at least one MDI child exists, so zero children
        // disables it. TWindowClose overrides this with the stricter active-child rule.
        Enabled = ( GetForm( Target ).MDIChildCount > 0 );
    } /* UpdateTarget */
    
    /// <summary>
    /// This property is hidden from the designer's property grid, so it is assigned from code.
    /// </summary>
    [System.ComponentModel.Browsable(false)]
    public TCustomForm Form
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    get
        {
            TCustomForm Result;
            Result = LinkedForm;
            return Result;
        } /* Getter */
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    set
        {
            SetForm( value );
        } /* Setter */
    } /* Property */
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    static TWindowAction() 
    {
        // This runs the StdActns unit's static setup before any TWindowAction member is used.
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdActns).TypeHandle);
    } /* Constructor */
} /* compiled class type */

/// <summary>
/// This closes the active MDI child of the target form. It is enabled only while a child is active.
/// </summary>
[Borland.Delphi.TUnitName("Borland.Vcl.StdActns")]
public class TWindowClose : TWindowAction
{
    [System.Runtime.InteropServices.ComVisible(false)]
    [System.CLSCompliant(false)]
    public class WindowCloseFactory : TWindowAction.WindowActionFactory
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public WindowCloseFactory() 
        {
            FInstanceTypeHandle = typeof(TWindowClose).TypeHandle;
            // Reading the parent factory's Instance runs that factory's static constructor first,
            // so the parent link is never null here.
            FClassParent = TWindowAction.WindowActionFactory.Instance;
        } /* Constructor */
        public static TWindowClose.WindowCloseFactory Instance219;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static WindowCloseFactory() 
        {
            Instance219 = new TWindowClose.WindowCloseFactory();
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TWindowClose).TypeHandle);
        } /* Constructor */
    
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override object CreateInstance(System.ComponentModel.Component AOwner)
        {
            object Result = new  TWindowClose( AOwner );
            
            return Result;
        } /* CreateInstance */
    
    } /* compiled class type */
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public override void ExecuteTarget( object Target )
    {
        TForm f = GetForm( Target );
        // This check makes Execute do nothing when no child is active, instead of calling Close on
        // null.
        if( f.ActiveMDIChild != null )
            f.ActiveMDIChild.Close();
    } /* ExecuteTarget */
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public override void UpdateTarget( object Target )
    {
        // The action is enabled only when a child is active, because ExecuteTarget has nothing to
        // close otherwise. Open children with none active still leave it disabled.
        Enabled = ( GetForm( Target ).ActiveMDIChild != null );
    } /* UpdateTarget */
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    static TWindowClose() 
    {
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdActns).TypeHandle);
    } /* Constructor */
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public TWindowClose( System.ComponentModel.Component AOwner ) : base( AOwner )
    {
    } /* Constructor */
} /* compiled class type */

/// <summary>
/// This cascades the MDI children. It keeps the inherited rule of being enabled while at least one
/// child exists.
/// </summary>
[Borland.Delphi.TUnitName("Borland.Vcl.StdActns")]
public class TWindowCascade : TWindowAction
{
    [System.CLSCompliant(false)]
    [System.Runtime.InteropServices.ComVisible(false)]
    public class WindowCascadeFactory : TWindowAction.WindowActionFactory
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public WindowCascadeFactory() 
        {
            FInstanceTypeHandle = typeof(TWindowCascade).TypeHandle;
            FClassParent = TWindowAction.WindowActionFactory.Instance;
        } /* Constructor */
        public static TWindowCascade.WindowCascadeFactory Instance218;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static WindowCascadeFactory() 
        {
            Instance218 = new TWindowCascade.WindowCascadeFactory();
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TWindowCascade).TypeHandle);
        } /* Constructor */
    
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override object CreateInstance(System.ComponentModel.Component AOwner)
        {
            object Result = new  TWindowCascade( AOwner );
            
            return Result;
        } /* CreateInstance */
    
    } /* compiled class type */
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public override void ExecuteTarget( object Target )
    {
        // Cascade runs only on a form that passed HandlesTarget, so the target is an MDI parent.
        GetForm( Target ).Cascade();
    } /* ExecuteTarget */
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    static TWindowCascade() 
    {
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdActns).TypeHandle);
    } /* Constructor */
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public TWindowCascade( System.ComponentModel.Component AOwner ) : base( AOwner )
    {
    } /* Constructor */
} /* compiled class type */

/// <summary>
/// This tiles the MDI children through the unit helper using the horizontal tile mode. It is
/// enabled while at least one child exists.
/// </summary>
[Borland.Delphi.TUnitName("Borland.Vcl.StdActns")]
public class TWindowTileHorizontal : TWindowAction
{
    [System.Runtime.InteropServices.ComVisible(false)]
    [System.CLSCompliant(false)]
    public class WindowTileHorizontalFactory : TWindowAction.WindowActionFactory
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public WindowTileHorizontalFactory() 
        {
            FInstanceTypeHandle = typeof(TWindowTileHorizontal).TypeHandle;
            FClassParent = TWindowAction.WindowActionFactory.Instance;
        } /* Constructor */
        public static TWindowTileHorizontal.WindowTileHorizontalFactory Instance221;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static WindowTileHorizontalFactory() 
        {
            Instance221 = new TWindowTileHorizontal.WindowTileHorizontalFactory();
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TWindowTileHorizontal).TypeHandle);
        } /* Constructor */
    
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override object CreateInstance(System.ComponentModel.Component AOwner)
        {
            object Result = new  TWindowTileHorizontal( AOwner );
            
            return Result;
        } /* CreateInstance */
    
    } /* compiled class type */
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public override void ExecuteTarget( object Target )
    {
        Borland.Vcl.Units.StdActns.TileMdiChildren( GetForm( Target ), TTileMode.tbHorizontal );
    } /* ExecuteTarget */
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    static TWindowTileHorizontal() 
    {
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdActns).TypeHandle);
    } /* Constructor */
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public TWindowTileHorizontal( System.ComponentModel.Component AOwner ) : base( AOwner )
    {
    } /* Constructor */
} /* compiled class type */

/// <summary>
/// This is the same as TWindowTileHorizontal but passes the vertical tile mode.
/// </summary>
[Borland.Delphi.TUnitName("Borland.Vcl.StdActns")]
public class TWindowTileVertical : TWindowAction
{
    [System.CLSCompliant(false)]
    [System.Runtime.InteropServices.ComVisible(false)]
    public class WindowTileVerticalFactory : TWindowAction.WindowActionFactory
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public WindowTileVerticalFactory() 
        {
            FInstanceTypeHandle = typeof(TWindowTileVertical).TypeHandle;
            FClassParent = TWindowAction.WindowActionFactory.Instance;
        } /* Constructor */
        public static TWindowTileVertical.WindowTileVerticalFactory Instance222;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static WindowTileVerticalFactory() 
        {
            Instance222 = new TWindowTileVertical.WindowTileVerticalFactory();
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TWindowTileVertical).TypeHandle);
        } /* Constructor */
    
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override object CreateInstance(System.ComponentModel.Component AOwner)
        {
            object Result = new  TWindowTileVertical( AOwner );
            
            return Result;
        } /* CreateInstance */
    
    } /* compiled class type */
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public override void ExecuteTarget( object Target )
    {
        Borland.Vcl.Units.StdActns.TileMdiChildren( GetForm( Target ), TTileMode.tbVertical );
    } /* ExecuteTarget */
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    static TWindowTileVertical() 
    {
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdActns).TypeHandle);
    } /* Constructor */
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public TWindowTileVertical( System.ComponentModel.Component AOwner ) : base( AOwner )
    {
    } /* Constructor */
} /* compiled class type */

/// <summary>
/// This minimizes every MDI child of the target form. It is enabled while at least one child
/// exists.
/// </summary>
[Borland.Delphi.TUnitName("Borland.Vcl.StdActns")]
public class TWindowMinimizeAll : TWindowAction
{
    [System.Runtime.InteropServices.ComVisible(false)]
    [System.CLSCompliant(false)]
    public class WindowMinimizeAllFactory : TWindowAction.WindowActionFactory
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public WindowMinimizeAllFactory() 
        {
            FInstanceTypeHandle = typeof(TWindowMinimizeAll).TypeHandle;
            FClassParent = TWindowAction.WindowActionFactory.Instance;
        } /* Constructor */
        public static TWindowMinimizeAll.WindowMinimizeAllFactory Instance220;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static WindowMinimizeAllFactory() 
        {
            Instance220 = new TWindowMinimizeAll.WindowMinimizeAllFactory();
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TWindowMinimizeAll).TypeHandle);
        } /* Constructor */
    
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override object CreateInstance(System.ComponentModel.Component AOwner)
        {
            object Result = new  TWindowMinimizeAll( AOwner );
            
            return Result;
        } /* CreateInstance */
    
    } /* compiled class type */
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public override void ExecuteTarget( object Target )
    {
        int I;
        
        TForm f = GetForm( Target );
        // The loop walks from the highest index down to 0. For example, with 3 children it visits
        // 2, 1, 0. With MDIChildCount 0 it starts at -1 and the body never runs.
        for( I = f.MDIChildCount - 1; I >= 0; I-- )
            f[I].WindowState = TWindowState.wsMinimized;
    } /* ExecuteTarget */
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    static TWindowMinimizeAll() 
    {
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdActns).TypeHandle);
    } /* Constructor */
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public TWindowMinimizeAll( System.ComponentModel.Component AOwner ) : base( AOwner )
    {
    } /* Constructor */
} /* compiled class type */

/// <summary>
/// This arranges the MDI children's icons. It is enabled while at least one child exists.
/// </summary>
[Borland.Delphi.TUnitName("Borland.Vcl.StdActns")]
public class TWindowArrange : TWindowAction
{
    [System.Runtime.InteropServices.ComVisible(false)]
    [System.CLSCompliant(false)]
    public class WindowArrangeFactory : TWindowAction.WindowActionFactory
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public WindowArrangeFactory() 
        {
            FInstanceTypeHandle = typeof(TWindowArrange).TypeHandle;
            FClassParent = TWindowAction.WindowActionFactory.Instance;
        } /* Constructor */
        public static TWindowArrange.WindowArrangeFactory Instance217;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static WindowArrangeFactory() 
        {
            Instance217 = new TWindowArrange.WindowArrangeFactory();
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TWindowArrange).TypeHandle);
        } /* Constructor */
    
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override object CreateInstance(System.ComponentModel.Component AOwner)
        {
            object Result = new  TWindowArrange( AOwner );
            
            return Result;
        } /* CreateInstance */
    
    } /* compiled class type */
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public override void ExecuteTarget( object Target )
    {
        // ArrangeIcons runs only on a form that passed HandlesTarget, so the target is an MDI
        // parent.
        GetForm( Target ).ArrangeIcons();
    } /* ExecuteTarget */
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    static TWindowArrange() 
    {
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdActns).TypeHandle);
    } /* Constructor */
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public TWindowArrange( System.ComponentModel.Component AOwner ) : base( AOwner )
    {
    } /* Constructor */
} /* compiled class type */

/// <summary>
/// This is the base for the help commands. The commands act on Application rather than on the
/// target, so any target is accepted.
/// </summary>
[Borland.Delphi.TUnitName("Borland.Vcl.StdActns")]
public class THelpAction : TAction
{
    [System.CLSCompliant(false)]
    [System.Runtime.InteropServices.ComVisible(false)]
    public class HelpActionFactory : TAction.ActionFactory
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public HelpActionFactory() 
        {
            FInstanceTypeHandle = typeof(THelpAction).TypeHandle;
            FClassParent = TAction.ActionFactory.ActionFactoryInstance;
        } /* Constructor */
        public static THelpAction.HelpActionFactory Instance;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static HelpActionFactory() 
        {
            Instance = new THelpAction.HelpActionFactory();
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(THelpAction).TypeHandle);
        } /* Constructor */
    
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override object CreateInstance(System.ComponentModel.Component AOwner)
        {
            object Result = new  THelpAction( AOwner );
            
            return Result;
        } /* CreateInstance */
    
    } /* compiled class type */
    
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public THelpAction( System.ComponentModel.Component AOwner ) : base( AOwner )
    {
        // The action must not be disabled for lacking an OnExecute handler, since ExecuteTarget
        // does the work.
        DisableIfNoHandler = false;
        // As in TWindowAction, the action is enabled at design time only, so at run time
        // UpdateTarget decides its state.
        Enabled = ( TComponentHelper.get_ComponentState(this) & TComponentState.csDesigning ) != 0;
    } /* Constructor */
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public override bool HandlesTarget( object Target )
    {
        // This always returns true, whatever the target, including null, because the help commands
        // never read Target.
        return true;
    } /* HandlesTarget */
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public override void UpdateTarget( object Target )
    {
        // The action is enabled only when an Application exists and its CurrentHelpFile is
        // non-empty. The && keeps CurrentHelpFile from being read when Application is null.
        Enabled = ( Borland.Vcl.Units.Forms.Application != null ) && ( Borland.Delphi.Units.System.CompareStrings( Borland.Vcl.Units.Forms.Application.CurrentHelpFile, "" ) != 0 );
    } /* UpdateTarget */

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    static THelpAction() 
    {
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdActns).TypeHandle);
    } /* Constructor */
} /* compiled class type */

/// <summary>
/// This opens the help contents through Application. It is enabled only when a help file is set.
/// </summary>
[Borland.Delphi.TUnitName("Borland.Vcl.StdActns")]
public class THelpContents : THelpAction
{
    [System.CLSCompliant(false)]
    [System.Runtime.InteropServices.ComVisible(false)]
    public class HelpContentsFactory : THelpAction.HelpActionFactory
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public HelpContentsFactory() 
        {
            FInstanceTypeHandle = typeof(THelpContents).TypeHandle;
            FClassParent = THelpAction.HelpActionFactory.Instance;
        } /* Constructor */
        public static THelpContents.HelpContentsFactory Instance171;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static HelpContentsFactory() 
        {
            Instance171 = new THelpContents.HelpContentsFactory();
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(THelpContents).TypeHandle);
        } /* Constructor */
    
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override object CreateInstance(System.ComponentModel.Component AOwner)
        {
            object Result = new  THelpContents( AOwner );
            
            return Result;
        } /* CreateInstance */
    
    } /* compiled class type */
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public override void ExecuteTarget( object Target )
    {
        // No string block is passed here, only 0 as data. THelpTopicSearch sends the partial-key
        // command with a pointer instead.
        Borland.Vcl.Units.Forms.Application.HelpCommand( 11, 0 );
    } /* ExecuteTarget */
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    static THelpContents() 
    {
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdActns).TypeHandle);
    } /* Constructor */
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public THelpContents( System.ComponentModel.Component AOwner ) : base( AOwner )
    {
    } /* Constructor */
} /* compiled class type */

/// <summary>
/// This opens help topic search. It passes a pointer to an unmanaged string as the command data.
/// </summary>
[Borland.Delphi.TUnitName("Borland.Vcl.StdActns")]
public class THelpTopicSearch : THelpAction
{
    [System.CLSCompliant(false)]
    [System.Runtime.InteropServices.ComVisible(false)]
    public class HelpTopicSearchFactory : THelpAction.HelpActionFactory
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public HelpTopicSearchFactory() 
        {
            FInstanceTypeHandle = typeof(THelpTopicSearch).TypeHandle;
            FClassParent = THelpAction.HelpActionFactory.Instance;
        } /* Constructor */
        public static THelpTopicSearch.HelpTopicSearchFactory Instance173;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static HelpTopicSearchFactory() 
        {
            Instance173 = new THelpTopicSearch.HelpTopicSearchFactory();
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(THelpTopicSearch).TypeHandle);
        } /* Constructor */
    
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override object CreateInstance(System.ComponentModel.Component AOwner)
        {
            object Result = new  THelpTopicSearch( AOwner );
            
            return Result;
        } /* CreateInstance */
    
    } /* compiled class type */
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public override void ExecuteTarget( object Target )
    {
        // This allocates an unmanaged copy of the string for the help call. The finally frees it
        // even if HelpCommand throws, so each execution allocates and releases exactly one block.
        IntPtr p = System.Runtime.InteropServices.Marshal.StringToHGlobalAuto( "" );
        try
        {
            // The pointer travels through HelpCommand's int data parameter. The block must stay
            // allocated until this call returns, which is why it is freed only in finally.
            Borland.Vcl.Units.Forms.Application.HelpCommand( 0x0105, (int)p );
        }
        finally
        {
            System.Runtime.InteropServices.Marshal.FreeHGlobal( p );
        }
    } /* ExecuteTarget */
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    static THelpTopicSearch() 
    {
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdActns).TypeHandle);
    } /* Constructor */
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public THelpTopicSearch( System.ComponentModel.Component AOwner ) : base( AOwner )
    {
    } /* Constructor */
} /* compiled class type */

/// <summary>
/// This opens help-on-help. Like THelpTopicSearch, it passes an unmanaged string pointer that is
/// freed after the call.
/// </summary>
[Borland.Delphi.TUnitName("Borland.Vcl.StdActns")]
public class THelpOnHelp : THelpAction
{
    [System.CLSCompliant(false)]
    [System.Runtime.InteropServices.ComVisible(false)]
    public class HelpOnHelpFactory : THelpAction.HelpActionFactory
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public HelpOnHelpFactory() 
        {
            FInstanceTypeHandle = typeof(THelpOnHelp).TypeHandle;
            FClassParent = THelpAction.HelpActionFactory.Instance;
        } /* Constructor */
        public static THelpOnHelp.HelpOnHelpFactory Instance172;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static HelpOnHelpFactory() 
        {
            Instance172 = new THelpOnHelp.HelpOnHelpFactory();
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(THelpOnHelp).TypeHandle);
        } /* Constructor */
    
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override object CreateInstance(System.ComponentModel.Component AOwner)
        {
            object Result = new  THelpOnHelp( AOwner );
            
            return Result;
        } /* CreateInstance */
    
    } /* compiled class type */
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public override void ExecuteTarget( object Target )
    {
        // As in THelpTopicSearch, this allocates an unmanaged string block that must outlive the
        // HelpCommand call. The finally releases it on every path.
        IntPtr p = System.Runtime.InteropServices.Marshal.StringToHGlobalAuto( "" );
        try
        {
            Borland.Vcl.Units.Forms.Application.HelpCommand( 4, (int)p );
        }
        finally
        {
            System.Runtime.InteropServices.Marshal.FreeHGlobal( p );
        }
    } /* ExecuteTarget */
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    static THelpOnHelp() 
    {
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdActns).TypeHandle);
    } /* Constructor */
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public THelpOnHelp( System.ComponentModel.Component AOwner ) : base( AOwner )
    {
    } /* Constructor */
} /* compiled class type */

} /* namespace */
