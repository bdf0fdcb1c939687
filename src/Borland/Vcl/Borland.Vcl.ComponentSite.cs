using Borland.Delphi;
using du=System;
using dv=System.Runtime.InteropServices;
using dw=System.ComponentModel;
using dz=System.Reflection;
using ea=System.Runtime.CompilerServices;
namespace Borland.Vcl
{
  [TUnitName("Borland.Vcl.Classes")]
  public partial class TComponentSite : dw.ISite, du.IDisposable, dw.IContainer, du.IServiceProvider
  {
    [ea.MethodImpl(ea.MethodImplOptions.NoInlining)]
    internal dw.IContainer get_Container()
    {
      dw.IContainer result;
      // The container is the owner's site, not this object. It is null when there is no owner or
      // when the owner's site is not an IContainer.
      if (this.FOwner != null && this.FOwner.Site is dw.IContainer)
      {
        result = (dw.IContainer) this.FOwner.Site;
        return result;
      }
      result = default(dw.IContainer);
      return result;
    }
    
    [ea.MethodImpl(ea.MethodImplOptions.NoInlining)]
    internal bool get_DesignMode()
    {
      bool result;
      // Design mode is true whenever the csDesigning flag is set in FState, whatever other state
      // flags are set.
      result = (this.FState & TComponentState.csDesigning) != 0;
      return result;
    }
    
    [ea.MethodImpl(ea.MethodImplOptions.NoInlining)]
    protected internal void Dispose()
    {
    }
    
    void du.IDisposable.Dispose()
    {
      this.Dispose();
    }
    
    [ea.MethodImpl(ea.MethodImplOptions.NoInlining)]
    protected internal dw.IComponent get_Component()
    {
      dw.IComponent result;
      result = this.FInstance;
      return result;
    }
    
    [ea.MethodImpl(ea.MethodImplOptions.NoInlining)]
    protected internal string get_Name()
    {
      string result;
      result = this.FName;
      return result;
    }
    
    [ea.MethodImpl(ea.MethodImplOptions.NoInlining)]
    protected internal void set_Name(string Value)
    {
      this.FName = Value;
    }
    
    [ea.MethodImpl(ea.MethodImplOptions.NoInlining)]
    protected internal object GetService(du.Type serviceType)
    {
      object result;
      // Every service request yields null, so callers get no services through this provider.
      result = null;
      return result;
    }
    
    object du.IServiceProvider.GetService(du.Type serviceType)
    {
      return this.GetService(serviceType);
    }
    
    [ea.MethodImpl(ea.MethodImplOptions.NoInlining)]
    protected internal void Add(dw.IComponent Component)
    {
      // Components that are not System.ComponentModel.Component are passed on as null.
      TComponentHelper.InsertComponent(this.FInstance, Component as dw.Component);
    }
    
    void dw.IContainer.Add(dw.IComponent Component)
    {
      this.Add(Component);
    }
    
    [ea.MethodImpl(ea.MethodImplOptions.NoInlining)]
    protected internal void Add(dw.IComponent Component, string Name)
    {
      // The name is applied before the component is inserted, so it already carries that name when
      // it is added.
      dw.Component LComponent = Component as dw.Component;
      (Borland.Delphi.Units.System.ObjectAsHelper(LComponent, typeof(TComponentHelper)) as IVclComponent).set_Name(Name);
      this.Add(Component);
    }
    
    void dw.IContainer.Add(dw.IComponent Component, string Name)
    {
      this.Add(Component, Name);
    }
    
    [ea.MethodImpl(ea.MethodImplOptions.NoInlining)]
    protected internal void Remove(dw.IComponent Component)
    {
      TComponentHelper.RemoveComponent(this.FInstance, Component as dw.Component);
    }
    
    void dw.IContainer.Remove(dw.IComponent Component)
    {
      this.Remove(Component);
    }
    
    dw.ComponentCollection dw.IContainer.Components
    {
      [ea.MethodImpl(ea.MethodImplOptions.NoInlining)]
      get
      {
        dw.ComponentCollection result;
        int LIndex;
        int LUpperBound;
        dw.IComponent[] LComponentsArray = null;
        // A null array resized to the count gives a new array of that length. A count of zero
        // gives an empty array and an empty collection.
        du.Array.Resize<dw.IComponent>(ref LComponentsArray, this.FSite.Count);
        {
          LUpperBound = this.FSite.Count - 1;
          LIndex = 0;
          // This guard is needed because a do-while runs its body at least once. With zero
          // entries, that first pass would index past the end.
          if (LUpperBound >= LIndex)
          {
            // The bound becomes the count, so the loop stops after the last index. With 3 entries
            // it goes 2 to 3 and copies indexes 0, 1 and 2.
            LUpperBound++;
            do
            {
              // Each entry is cast directly, so an entry that is not an IComponent throws rather
              // than being skipped.
              LComponentsArray[LIndex] = (dw.IComponent) this.FSite[LIndex];
              LIndex++;
            } while (!(LIndex == LUpperBound));
          }
        }
        // The array is rebuilt on every read, so the collection shows the entries at the moment of
        // the call.
        result = new dw.ComponentCollection(LComponentsArray);
        return result;
      }
    }
    
    [ea.MethodImpl(ea.MethodImplOptions.NoInlining)]
    public void Free()
    {
      TObjectHelper.Free(this);
    }
    
    [ea.MethodImpl(ea.MethodImplOptions.NoInlining)]
    [return : TAliasType(typeof(ComponentClassType))]
    public ComponentClassType ClassType()
    {
      ComponentClassType result;
      result = TObjectHelper.ClassType(this);
      return result;
    }
    
    [ea.MethodImpl(ea.MethodImplOptions.NoInlining)]
    [TMethod(4u)]
    public static string ClassName(ComponentSiteFactory Self)
    {
      string result;
      result = TObjectHelper.ClassName(Self);
      return result;
    }
    
    [ea.MethodImpl(ea.MethodImplOptions.NoInlining)]
    [TMethod(4u)]
    public static bool ClassNameIs(ComponentSiteFactory Self, [dv.In] string Name)
    {
      bool result;
      result = TObjectHelper.ClassNameIs(Self, Name);
      return result;
    }
    
    [ea.MethodImpl(ea.MethodImplOptions.NoInlining)]
    [TMethod(4u)]
    [return : TAliasType(typeof(ComponentClassType))]
    public static ComponentClassType ClassParent(ComponentSiteFactory Self)
    {
      ComponentClassType result;
      result = TObjectHelper.ClassParent(Self);
      return result;
    }
    
    [ea.MethodImpl(ea.MethodImplOptions.NoInlining)]
    [TMethod(4u)]
    public static du.Type ClassInfo(ComponentSiteFactory Self)
    {
      du.Type result;
      result = TObjectHelper.ClassInfo(Self);
      return result;
    }
    
    [ea.MethodImpl(ea.MethodImplOptions.NoInlining)]
    [TMethod(4u)]
    public static bool InheritsFrom(ComponentSiteFactory Self, ComponentClassType AClass)
    {
      bool result;
      result = TObjectHelper.InheritsFrom(Self, AClass);
      return result;
    }
    
    [ea.MethodImpl(ea.MethodImplOptions.NoInlining)]
    [TMethod(4u)]
    public static dz.MemberInfo MethodAddress(ComponentSiteFactory Self, [dv.In] string AName)
    {
      dz.MemberInfo result;
      result = TObjectHelper.MethodAddress(Self, AName);
      return result;
    }
    
    [ea.MethodImpl(ea.MethodImplOptions.NoInlining)]
    [TMethod(4u)]
    public static string MethodName(ComponentSiteFactory Self, dz.MemberInfo ACode)
    {
      string result;
      result = TObjectHelper.MethodName(Self, ACode);
      return result;
    }
    
    [ea.MethodImpl(ea.MethodImplOptions.NoInlining)]
    public object FieldAddress([dv.In] string AName)
    {
      object result;
      result = TObjectHelper.FieldAddress(this, AName);
      return result;
    }
    
    [ea.MethodImpl(ea.MethodImplOptions.NoInlining)]
    public void Dispatch(ref object Message)
    {
      TObjectHelper.Dispatch(this, ref Message);
    }

    [du.CLSCompliant(false)]
    [dv.ComVisible(false)]
    public class ComponentSiteFactory : ComponentClassType
    {
      public static ComponentSiteFactory Instance;

      [ea.MethodImpl(ea.MethodImplOptions.NoInlining)]
      public ComponentSiteFactory() : base()
      {
        FInstanceTypeHandle = typeof (TComponentSite).TypeHandle;
      }
      
      [ea.MethodImpl(ea.MethodImplOptions.NoInlining)]
      public virtual object CreateInstance(dw.Component AInstance, dw.Component AOwner)
      {
        object result;
        // Each call builds a new site for the given instance and owner.
        result = new TComponentSite(AInstance, AOwner);
        return result;
      }
      
      [ea.MethodImpl(ea.MethodImplOptions.NoInlining)]
      static ComponentSiteFactory()
      {
        // Runs once, before the first use of the factory type, storing one shared factory in Instance.
        Instance = new ComponentSiteFactory();
      }
    }
  }
}
