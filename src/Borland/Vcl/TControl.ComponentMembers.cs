using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.ComponentModel;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using App.Bounds;
using App.Filing;
using DragObjectModels;

namespace Borland.Vcl
{

public partial class TControl : System.ComponentModel.Component, IControl, IPersistentComponent, IVclComponent
{
    /// <summary>
    /// Metaclass for TControl. CreateInstance builds a TControl for the given owner, and Instance
    /// is the one shared object of this class.
    /// </summary>
    [CLSCompliant (false)]
    [ComVisible(false)]
    public class ControlMetaclass : Borland.Delphi.ComponentClassType   
    {
        public static TControl.ControlMetaclass Instance;
        
        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        public virtual System.Object CreateInstance(System.ComponentModel.Component AOwner)
        {
            System.Object Result = new TControl(AOwner);
            return Result;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        public ControlMetaclass() 
            : base()
        {
            FInstanceTypeHandle = typeof(TControl).TypeHandle;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        static ControlMetaclass() 
        {
            // Instance is assigned before TControl's class constructor is forced to run. That
            // constructor, and anything it triggers, therefore already finds Instance set.
            Instance = new TControl.ControlMetaclass();
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TControl).TypeHandle); // Initialize all class variables.
        }//cctor
        
        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void UpdateRegistry(System.Boolean Register, [In] System.String ClassID, [In] System.String ProgID)
        {
            TComponentHelper.UpdateRegistry(this,Register,ClassID,ProgID);
        }
    }//TControlClass

    [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
    [return: TAliasType(typeof(ComponentClassType))]
    public ComponentClassType ClassType()
    {
        return TObjectHelper.ClassType(this);
    }

    /// <summary>
    /// These static methods take the metaclass as Self and pass it straight to TObjectHelper.
    /// </summary>
    [Borland.Delphi.TMethodAttribute(4)]
    [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
    public static System.String ClassName(TControl.ControlMetaclass Self)
    {
        return TObjectHelper.ClassName(Self);
    }

    [Borland.Delphi.TMethodAttribute(4)]
    [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
    public static System.Boolean ClassNameIs(TControl.ControlMetaclass Self, [In] System.String Name)
    {
        return TObjectHelper.ClassNameIs(Self,Name);
    }

    [Borland.Delphi.TMethodAttribute(4)]
    [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
    [return: TAliasType(typeof(ComponentClassType))]
    public static ComponentClassType ClassParent(TControl.ControlMetaclass Self)
    {
        return TObjectHelper.ClassParent(Self);
    }

    [Borland.Delphi.TMethodAttribute(4)]
    [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
    public static System.Type ClassInfo(TControl.ControlMetaclass Self)
    {
        return TObjectHelper.ClassInfo(Self);
    }

    [Borland.Delphi.TMethodAttribute(4)]
    [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
    public static System.Boolean InheritsFrom(TControl.ControlMetaclass Self, ComponentClassType AClass)
    {
        return TObjectHelper.InheritsFrom(Self,AClass);
    }

    [Borland.Delphi.TMethodAttribute(4)]
    [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
    public static System.Reflection.MemberInfo MethodAddress(TControl.ControlMetaclass Self, [In] System.String AName)
    {
        return TObjectHelper.MethodAddress(Self,AName);
    }

    [Borland.Delphi.TMethodAttribute(4)]
    [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
    public static System.String MethodName(TControl.ControlMetaclass Self, System.Reflection.MemberInfo ACode)
    {
        return TObjectHelper.MethodName(Self,ACode);
    }

    [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
    public System.Object FieldAddress([In] System.String AName)
    {
        return TObjectHelper.FieldAddress(this,AName);
    }

    /// <summary>
    /// The component chores from here on hold no logic of their own. Each passes this control to
    /// TComponentHelper, TPersistentHelper or TObjectHelper.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
    public void Destroying()
    {
        TComponentHelper.Destroying(this);
    }

    [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
    public void DestroyComponents()
    {
        TComponentHelper.DestroyComponents(this);
    }

    [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
    public virtual System.Boolean ExecuteAction(TBasicAction Action)
    {
        return TComponentHelper.ExecuteAction(this,Action);
    }

    [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
    public System.ComponentModel.Component FindComponent([In] System.String AName)
    {
        return TComponentHelper.FindComponent(this,AName);
    }

    [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
    public void FreeNotification(System.ComponentModel.Component AComponent)
    {
        TComponentHelper.FreeNotification(this,AComponent);
    }

    [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
    public TComponentEnumerator GetEnumerator()
    {
        return TComponentHelper.GetEnumerator(this);
    }

    [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
    public virtual System.String GetNamePath()
    {
        return TComponentHelper.GetNamePath(this);
    }

    [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
    public void InsertComponent(System.ComponentModel.Component AComponent)
    {
        TComponentHelper.InsertComponent(this,AComponent);
    }

    [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
    public System.Boolean IsImplementorOf([In] [IInterface] System.Object I)
    {
        return TComponentHelper.IsImplementorOf(this,I);
    }

    [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
    public void RemoveComponent(System.ComponentModel.Component AComponent)
    {
        TComponentHelper.RemoveComponent(this,AComponent);
    }

    [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
    public void RemoveFreeNotification(System.ComponentModel.Component AComponent)
    {
        TComponentHelper.RemoveFreeNotification(this,AComponent);
    }

    [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
    public virtual IDesignerNotify GetRootDesigner()
    {
        return TPersistentHelper.GetRootDesigner(this);
    }

    [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
    public System.Boolean ReferenceInterface([In] [IInterface] System.Object I, TOperation Operation)
    {
        return TComponentHelper.ReferenceInterface(this,I,Operation);
    }

    [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
    public static void ChangeComponentName(System.ComponentModel.Component Instance, [In] System.String NewName)
    {
        TComponentHelper.ChangeComponentName(Instance,NewName);
    }

    [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
    public static void SetComponentParent(System.ComponentModel.Component Instance, System.ComponentModel.Component Parent)
    {
        TComponentHelper.SetComponentParent(Instance,Parent);
    }

    [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
    public void SetSubComponent(System.Boolean IsSubComponent)
    {
        TComponentHelper.SetSubComponent(this,IsSubComponent);
    }

    [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
    public virtual System.Boolean UpdateAction(TBasicAction Action)
    {
        return TComponentHelper.UpdateAction(this,Action);
    }

    [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
    public virtual void Assign(System.MarshalByRefObject Source)
    {
        TPersistentHelper.Assign(this,Source);
    }

    [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
    public void Dispatch(ref System.Object Message)
    {
        TObjectHelper.Dispatch(this,ref Message);
    }

    [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
    public void Free()
    {
        TObjectHelper.Free(this);
    }

    [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
    protected internal virtual void ValidateInsert(System.ComponentModel.Component AComponent)
    {
        TComponentHelper.ValidateInsert(this,AComponent);
    }

    /// <summary>
    /// Interface calls go through the protected virtual method. An override in a subclass therefore
    /// also applies when the call comes in through IVclComponent.
    /// </summary>
    void IVclComponent.ValidateInsert(System.ComponentModel.Component AComponent)
    {
        this.ValidateInsert(AComponent);
    }

    [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
    protected internal virtual void WriteState(TWriter Writer)
    {
        TComponentHelper.WriteState(this,Writer);
    }

    void IVclComponent.WriteState(TWriter Writer)
    {
        this.WriteState(Writer);
    }
    
    [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
    static TControl()
    {
        // Forces the Controls unit's class constructor to run, so its class variables are set
        // before any TControl member uses them.
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle); // Initialize all class variables.
    }
    
    /// <summary>
    /// True only when one visible csOpaque sibling alone contains the whole of bounds.Rectangle, so
    /// that their intersection equals the rectangle. Several siblings that cover it only between
    /// them do not count.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
    static Boolean IsCoveredByOpaqueSibling([In]ref BoundsHolder bounds,[In]TControl control)
    {
        TControl AControl;
        Int32 AIndex;
        Borland.Vcl.TList siblings;
        siblings = control.ParentControl.graphicControls;
        // Only siblings at lower indices than the control in ControlList are checked. An index of
        // 0 or -1 skips the loop and gives false.
        AIndex = siblings.IndexOf(control);
        if (AIndex > 0)
        {
            do
            {
                AIndex -= 1;
                AControl = siblings[AIndex] as TControl;
                if (AControl.Visible && (AControl.ControlStyle & TControlStyle.csOpaque) != 0)
                {
                    TRect lClientRect;
                    Borland.Vcl.Units.Types.IntersectRect(out lClientRect,bounds.Rectangle,AControl.BoundsRect);
                    if (Borland.Vcl.Units.Types.EqualRect(lClientRect,bounds.Rectangle)) return true;
                }
            } while(! (AIndex <= 0));
        }
        return false;
    }

    /// <summary>
    /// With an ancestor, true when the ancestor's IsControl differs from the control's. With no
    /// ancestor, the result is the control's own IsControl.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
    static Boolean IsAncestorControlMismatch([In]TControl control,[In]ref FilerHolder holder)
    {
        Boolean Result;
        if (holder.Filer.Ancestor != null)
        {
            Result = (holder.Filer.Ancestor as TControl).IsControl != control.IsControl;
        }
        else
        {
            Result = control.IsControl;
        }
        return Result;
    }

    /// <summary>The edge of the explicit bounds that NeedsExplicitBound checks.</summary>
    internal enum ExplicitBoundsEdge
    {
        Left,
        Top,
        Width,
        Height
    }

    /// <summary>
    /// Decides whether an explicit edge value must be saved. With an ancestor, the value is saved
    /// only when it differs from the ancestor's explicit value. With no ancestor, it is skipped
    /// when the control is unaligned and anchored on that side, or when it equals the current
    /// bound. Any other edge gives false.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
    static Boolean NeedsExplicitBound([In]TControl control,[In]ref FilerHolder holder,ExplicitBoundsEdge edge)
    {
        Boolean Result;
        switch (edge)
        {
        case ExplicitBoundsEdge.Left:
            if ((holder.Filer.Ancestor != null && (holder.Filer.Ancestor as TControl).ExplicitLeft == control.FExplicitLeft) || (holder.Filer.Ancestor == null && ((TAlign.alNone == control.Align && (control.Anchors & TAnchors.akLeft) != 0) || control.FExplicitLeft == control.boundsLeft))){
                Result = false;
            } else
            {
                Result = true;
            }
            break;
        case ExplicitBoundsEdge.Top:
            if ((holder.Filer.Ancestor != null && (holder.Filer.Ancestor as TControl).ExplicitTop == control.FExplicitTop) || (holder.Filer.Ancestor == null && ((TAlign.alNone == control.Align && (control.Anchors & TAnchors.akTop) != 0) || control.FExplicitTop == control.boundsTop))){
                Result = false;
            } else
            {
                Result = true;
            }
            break;
        case ExplicitBoundsEdge.Width:
            // Unlike Left and Top, the width and height tests skip the value when an unaligned
            // control lacks both opposite anchors, not when it has one of them.
            if ((holder.Filer.Ancestor != null && (holder.Filer.Ancestor as TControl).ExplicitWidth == control.FExplicitWidth) || (holder.Filer.Ancestor == null && ((TAlign.alNone == control.Align && (control.Anchors & (TAnchors.akLeft | TAnchors.akRight)) != (TAnchors.akLeft | TAnchors.akRight)) || control.FExplicitWidth == control.boundsWidth))){
                Result = false;
            } else
            {
                Result = true;
            }
            break;
        case ExplicitBoundsEdge.Height:
            if ((holder.Filer.Ancestor != null && (holder.Filer.Ancestor as TControl).ExplicitHeight == control.FExplicitHeight) || (holder.Filer.Ancestor == null && ((TAlign.alNone == control.Align && (control.Anchors & (TAnchors.akTop | TAnchors.akBottom)) != (TAnchors.akTop | TAnchors.akBottom)) || control.FExplicitHeight == control.boundsHeight))){
                Result = false;
            } else
            {
                Result = true;
            }
            break;
        default:
            Result = false;
            break;
        }
        return Result;
    }

    [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
    static void SetColor([In]TControl control,TColor color)
    {
        // Nothing happens when the colour is unchanged, so repeated assignments send no message.
        if (control.ColorStorage != color)
        {
            control.ColorStorage = color;
            // The stored colour and the valid flag are both updated before Perform runs. A handler
            // that reads them sees the new colour and a cache marked stale.
            control.ColorValid = false;
            control.Perform(45069u,System.IntPtr.Zero,System.IntPtr.Zero);
        }
    }

    /// <summary>
    /// Moves and resizes the parent so the control lands on DockRect. The control's offset inside
    /// the parent is kept, and so are the parent's extra width and height beyond the control's.
    /// Example: take DockRect (100,50)-(300,250), parent Left 10, control at screen X 18, parent
    /// Width 220 and control Width 200. The parent's Left becomes 100+10-18 = 92 and its Width
    /// becomes 200+220-200 = 220.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
    static void AdjustParentBoundsForDock([In]ref DragObjectHolder holder,[In]TControl control)
    {
        // Despite its name, this holds the control's own top-left, taken in the parent's client
        // space and converted to screen coordinates.
        TPoint lCurrentParentPosition = control.Parent.ClientToScreen(Borland.Vcl.Units.Types.Point(control.Left,control.Top));
        TRect lResizeRect = holder.DragObject.DockRect;
        control.Parent.BoundsRect = TRect.Bounds(lResizeRect.Left + control.Parent.Left - lCurrentParentPosition.X,lResizeRect.Top + control.Parent.Top - lCurrentParentPosition.Y,lResizeRect.Right - lResizeRect.Left + control.Parent.Width - control.Width,lResizeRect.Bottom - lResizeRect.Top + control.Parent.Height - control.Height);
    }

    /// <summary>
    /// Returns the index of the smallest value. On ties the first one wins, because the test is
    /// strict. Null, empty and one-element input all give 0. Example: {3, 1, 1} gives 1.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
    static Int32 IndexOfMinimum([In]params System.Double[] Data)
    {
        Int32 Result, I, EndIndex;
        Result = 0;
        EndIndex = ((Data != null) ? Data.Length : 0) - 1;
        I = 1;
        if (EndIndex >= I)
        {
            // EndIndex becomes Data.Length, so the loop stops after the last element has been
            // checked.
            EndIndex += 1;
            do
            {
                // Any comparison with NaN is false. So a NaN after index 0 is never chosen, and a
                // NaN at index 0 is never replaced.
                if (Data[I] < Data[Result])
                {
                    Result = I;
                }
                I += 1;
            } while(I != EndIndex);
        }
        return Result;
    }
}
}
