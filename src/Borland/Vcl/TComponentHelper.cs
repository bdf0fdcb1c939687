using System;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl.Units;

namespace Borland.Vcl
{
	/// <summary>
	/// The Delphi TComponent API over System.ComponentModel.Component. The state of a component
	/// (owner, name, owned components, component state and style, tag, free notifications) lives in
	/// its TComponentSite, which GetSiteObject creates and assigns as the component's Site on first
	/// use. Components that implement IVclComponent get their overridden members called; others are
	/// wrapped in a TComponentHelper instance.
	/// </summary>
	[ComVisible(false)]
	[TClassHelper(typeof(Component), typeof(IVclComponent))]
	[CLSCompliant(false)]
	[TUnitName("Borland.Vcl.Classes")]
	public class TComponentHelper : TPersistentHelper, IVclComponent, IPersistentComponent
	{
		/// <summary>Sites of components whose Site is already taken by another ISite.</summary>
		private static readonly ConditionalWeakTable<Component, TComponentSite> ForeignSites = new ConditionalWeakTable<Component, TComponentSite>();

		public TComponentHelper()
		{
		}

		/// <summary>The component itself when it implements IVclComponent, otherwise a helper wrapping it.</summary>
		internal static IVclComponent AsVcl(Component AComponent)
		{
			IVclComponent Result = AComponent as IVclComponent;
			if (Result == null)
			{
				TComponentHelper LHelper = new TComponentHelper();
				LHelper.FInstance = AComponent;
				Result = LHelper;
			}
			return Result;
		}

		/// <summary>The site of Self without creating one; null when Self has none yet.</summary>
		internal static TComponentSite FindSite(Component Self)
		{
			TComponentSite Result = null;
			if (Self != null)
			{
				Result = Self.Site as TComponentSite;
				if (Result == null && Self.Site != null)
					ForeignSites.TryGetValue(Self, out Result);
			}
			return Result;
		}

		/// <summary>
		/// Returns the site that holds the component's Delphi state, creating it on first use. The
		/// design flags set by Classes.CreateDesignComponent go into the new site's state.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static TComponentSite GetSiteObject(Component Self)
		{
			TComponentSite Result = FindSite(Self);
			if (Result == null && Self != null)
			{
				Result = new TComponentSite(Self, null);
				Result.FStyle = TComponentStyle.csInheritable;
				if (Classes.DesigningCreation)
					Result.FState |= TComponentState.csDesigning;
				if (Classes.InlineCreation)
					Result.FState |= TComponentState.csInline;
				if (Classes.DesignInstanceCreation)
					Result.FState |= TComponentState.csDesignInstance;
				if (Self.Site == null)
					Self.Site = Result;
				else
					ForeignSites.Add(Self, Result);
				Self.Disposed += delegate(object Sender, EventArgs Args) { HandleDisposed(Self, Sender, Args); };
			}
			return Result;
		}

		/// <summary>TComponent.Create: sets up the site and inserts Self into AOwner.</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void Create(Component Self, Component AOwner)
		{
			GetSiteObject(Self);
			if (AOwner != null)
				InsertComponent(AOwner, Self);
		}

		/// <summary>
		/// The class reference's Create(AOwner): builds an instance of Self's class through its
		/// owner-taking constructor, or through the parameterless one followed by an insert into
		/// AOwner.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static Component Create([TAliasType(typeof(ComponentClassType))] ComponentClassType Self, Component AOwner)
		{
			Component Result;
			Type LType = TObjectHelper.ClassInfo(Self);
			ConstructorInfo LConstructor = LType.GetConstructor(new Type[] { typeof(Component) });
			if (LConstructor != null)
				Result = LConstructor.Invoke(new object[] { AOwner }) as Component;
			else
			{
				Result = Activator.CreateInstance(LType) as Component;
				GetSiteObject(Result);
				if (AOwner != null && Result != null)
					InsertComponent(AOwner, Result);
			}
			return Result;
		}

		/// <summary>Handler of the component's Disposed event: the TComponent destructor.</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void HandleDisposed(Component Self, object Sender, EventArgs Args)
		{
			Destroying(Self);
			RemoveFreeNotifications(Self);
			DestroyComponents(Self);
			Component LOwner = get_Owner(Self);
			if (LOwner != null)
				RemoveComponent(LOwner, Self);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethod(4u)]
		public static void UpdateRegistry([TAliasType(typeof(ComponentClassType))] ComponentClassType Self, bool Register, [In] string ClassID, [In] string ProgID)
		{
		}

		// ---- Owner, name, components ------------------------------------------------------------

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static Component get_Owner(Component Self)
		{
			TComponentSite LSite = FindSite(Self);
			return LSite != null ? LSite.FOwner : null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static MarshalByRefObject GetOwner(Component Self)
		{
			return get_Owner(Self);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[return: TComponentName]
		public static string get_Name(Component Self)
		{
			TComponentSite LSite = FindSite(Self);
			return LSite != null ? LSite.FName : "";
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[return: TComponentName]
		public static string GetName(Component Self)
		{
			return get_Name(Self);
		}

		/// <summary>Name is not stored as a property: it is written as the component's name.</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool stored_Name(Component Self)
		{
			return false;
		}

		/// <summary>
		/// A new name must be a valid identifier (or empty) and is validated by the owner (or by
		/// Self when there is none); the owner's field of that name follows the component.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void SetName(Component Self, [In][TComponentName] string NewName)
		{
			string LName = get_Name(Self);
			if (Borland.Delphi.Units.System.CompareStrings(LName, NewName) != 0)
			{
				if (!string.IsNullOrEmpty(NewName) && !SysUtils.IsValidIdent(NewName, false))
					throw ExceptionHelper.CreateFmt(new EComponentError.EComponentErrorClass(), Borland.Delphi.Units.System.LoadResStringForType(typeof(RTLConsts), SInvalidName), new object[] { NewName });
				Component LOwner = get_Owner(Self);
				if (LOwner != null)
					AsVcl(LOwner).ValidateRename(Self, LName, NewName);
				else
					AsVcl(Self).ValidateRename(null, LName, NewName);
				SetReference(Self, false);
				ChangeName(Self, NewName);
				SetReference(Self, true);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void ChangeName(Component Self, [In][TComponentName] string NewName)
		{
			GetSiteObject(Self).FName = NewName;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void ChangeComponentName(Component Instance, [In] string NewName)
		{
			ChangeName(Instance, NewName);
		}

		/// <summary>Points the owner's public field named like Self at Self (or clears it).</summary>
		internal static void SetReference(Component Self, bool Enable)
		{
			Component LOwner = get_Owner(Self);
			if (LOwner != null)
			{
				FieldInfo LField = TObjectHelper.FieldAddress(LOwner, get_Name(Self)) as FieldInfo;
				if (LField != null && LField.FieldType.IsInstanceOfType(Self))
					LField.SetValue(LOwner, Enable ? Self : null);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static int get_ComponentCount(Component Self)
		{
			TComponentSite LSite = FindSite(Self);
			return LSite != null && LSite.FSite != null ? LSite.FSite.Count : 0;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static Component get_Components(Component Self, int Index)
		{
			TComponentSite LSite = FindSite(Self);
			if (LSite == null || LSite.FSite == null)
				throw new ArgumentOutOfRangeException("Index");
			return LSite.FSite[Index] as Component;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static int get_ComponentIndex(Component Self)
		{
			TComponentSite LOwnerSite = FindSite(get_Owner(Self));
			return LOwnerSite != null && LOwnerSite.FSite != null ? LOwnerSite.FSite.IndexOf(Self) : -1;
		}

		/// <summary>Moves Self within its owner's list; the index is clipped to the list.</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void set_ComponentIndex(Component Self, int Value)
		{
			TComponentSite LOwnerSite = FindSite(get_Owner(Self));
			if (LOwnerSite != null && LOwnerSite.FSite != null)
			{
				int I = LOwnerSite.FSite.IndexOf(Self);
				if (I >= 0)
				{
					int LCount = LOwnerSite.FSite.Count;
					if (Value < 0)
						Value = 0;
					if (Value >= LCount)
						Value = LCount - 1;
					if (Value != I)
					{
						LOwnerSite.FSite.Delete(I);
						LOwnerSite.FSite.Insert(Value, Self);
					}
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static Component FindComponent(Component Self, [In] string AName)
		{
			TComponentSite LSite = FindSite(Self);
			if (!string.IsNullOrEmpty(AName) && LSite != null && LSite.FSite != null)
			{
				for (int I = 0; I < LSite.FSite.Count; I++)
				{
					Component LResult = LSite.FSite[I] as Component;
					if (string.Equals(get_Name(LResult), AName, StringComparison.OrdinalIgnoreCase))
						return LResult;
				}
			}
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static TComponentEnumerator GetEnumerator(Component Self)
		{
			return new TComponentEnumerator(Self);
		}

		internal static void Insert(Component Self, Component AComponent)
		{
			GetSiteObject(Self).FSite.Add(AComponent);
			GetSiteObject(AComponent).FOwner = Self;
		}

		internal static void Remove(Component Self, Component AComponent)
		{
			TComponentSite LSite = FindSite(Self);
			if (LSite != null && LSite.FSite != null)
				LSite.FSite.Remove(AComponent);
			TComponentSite LChild = FindSite(AComponent);
			if (LChild != null)
				LChild.FOwner = null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void InsertComponent(Component Self, Component AComponent)
		{
			AsVcl(AComponent).ValidateContainer(Self);
			AsVcl(Self).ValidateRename(AComponent, "", get_Name(AComponent));
			Insert(Self, AComponent);
			SetReference(AComponent, true);
			if ((get_ComponentState(Self) & TComponentState.csDesigning) != 0)
				SetDesigning(AComponent, true, true);
			AsVcl(Self).Notification(AComponent, TOperation.opInsert);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void RemoveComponent(Component Self, Component AComponent)
		{
			AsVcl(Self).ValidateRename(AComponent, get_Name(AComponent), "");
			AsVcl(Self).Notification(AComponent, TOperation.opRemove);
			SetReference(AComponent, false);
			Remove(Self, AComponent);
		}

		/// <summary>
		/// Frees the owned components, last first. A component that asked for free notification
		/// (or any, in an inline designed root) is removed with notification, the others silently.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void DestroyComponents(Component Self)
		{
			TComponentSite LSite = FindSite(Self);
			while (LSite != null && LSite.FSite != null && LSite.FSite.Count > 0)
			{
				Component LInstance = LSite.FSite.Last() as Component;
				if ((get_ComponentState(LInstance) & TComponentState.csFreeNotification) != 0
					|| (LSite.FState & (TComponentState.csDesigning | TComponentState.csInline)) == (TComponentState.csDesigning | TComponentState.csInline))
					RemoveComponent(Self, LInstance);
				else
					Remove(Self, LInstance);
				TObjectHelper.Free(LInstance);
			}
		}

		/// <summary>Marks Self and everything it owns as being destroyed (once).</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void Destroying(Component Self)
		{
			TComponentSite LSite = FindSite(Self);
			if (LSite != null && (LSite.FState & TComponentState.csDestroying) == 0)
			{
				LSite.FState |= TComponentState.csDestroying;
				if (LSite.FSite != null)
					for (int I = 0; I < LSite.FSite.Count; I++)
						Destroying(LSite.FSite[I] as Component);
			}
		}

		// ---- Notifications -----------------------------------------------------------------------

		/// <summary>
		/// On removal, forgets AComponent's free notification; then passes the notification to the
		/// owned components, last first, allowing them to leave the list meanwhile.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void Notification(Component Self, Component AComponent, TOperation Operation)
		{
			if (Operation == TOperation.opRemove && AComponent != null)
				RemoveFreeNotification(Self, AComponent);
			TComponentSite LSite = FindSite(Self);
			if (LSite != null && LSite.FSite != null)
			{
				int I = LSite.FSite.Count - 1;
				while (I >= 0)
				{
					AsVcl(LSite.FSite[I] as Component).Notification(AComponent, Operation);
					I--;
					if (I >= LSite.FSite.Count)
						I = LSite.FSite.Count - 1;
				}
			}
		}

		/// <summary>
		/// Asks to be told when AComponent is destroyed; both sides get notified. Components with
		/// the same owner are already notified through the owner.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void FreeNotification(Component Self, Component AComponent)
		{
			TComponentSite LSite = GetSiteObject(Self);
			if (LSite.FOwner == null || get_Owner(AComponent) != LSite.FOwner)
			{
				if (LSite.FFreeNotifies == null)
					LSite.FFreeNotifies = new TList();
				if (LSite.FFreeNotifies.IndexOf(AComponent) < 0)
				{
					LSite.FFreeNotifies.Add(AComponent);
					FreeNotification(AComponent, Self);
				}
			}
			LSite.FState |= TComponentState.csFreeNotification;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void RemoveFreeNotification(Component Self, Component AComponent)
		{
			RemoveNotification(Self, AComponent);
			RemoveNotification(AComponent, Self);
		}

		internal static void RemoveNotification(Component Self, Component AComponent)
		{
			TComponentSite LSite = FindSite(Self);
			if (LSite != null && LSite.FFreeNotifies != null)
			{
				LSite.FFreeNotifies.Remove(AComponent);
				if (LSite.FFreeNotifies.Count == 0)
				{
					LSite.FFreeNotifies = null;
					LSite.FState &= ~TComponentState.csFreeNotification;
				}
			}
		}

		/// <summary>Tells every component that asked for it that Self goes away.</summary>
		internal static void RemoveFreeNotifications(Component Self)
		{
			TComponentSite LSite = FindSite(Self);
			if (LSite != null)
			{
				while (LSite.FFreeNotifies != null && LSite.FFreeNotifies.Count > 0)
					AsVcl(LSite.FFreeNotifies[LSite.FFreeNotifies.Count - 1] as Component).Notification(Self, TOperation.opRemove);
				LSite.FFreeNotifies = null;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool IsImplementorOf(Component Self, [In][IInterface] object I)
		{
			return I != null && object.ReferenceEquals(I, Self);
		}

		/// <summary>Hooks (opInsert) or unhooks free notification with the component behind I.</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool ReferenceInterface(Component Self, [In][IInterface] object I, TOperation Operation)
		{
			Component LComponent = I as Component;
			bool Result = LComponent != null;
			if (Result)
			{
				if (Operation == TOperation.opInsert)
					FreeNotification(LComponent, Self);
				else
					RemoveFreeNotification(LComponent, Self);
			}
			return Result;
		}

		// ---- State and style ---------------------------------------------------------------------

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static TComponentState get_ComponentState(Component Self)
		{
			TComponentSite LSite = FindSite(Self);
			return LSite != null ? LSite.FState : 0;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void SetComponentState(Component Self, TComponentState Value)
		{
			GetSiteObject(Self).FState = Value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static TComponentState get_FComponentState(Component Self)
		{
			return get_ComponentState(Self);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void set_FComponentState(Component Self, TComponentState Value)
		{
			SetComponentState(Self, Value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static TComponentStyle get_ComponentStyle(Component Self)
		{
			TComponentSite LSite = FindSite(Self);
			return LSite != null ? LSite.FStyle : TComponentStyle.csInheritable;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static TComponentStyle get_FComponentStyle(Component Self)
		{
			return get_ComponentStyle(Self);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void set_FComponentStyle(Component Self, TComponentStyle Value)
		{
			GetSiteObject(Self).FStyle = Value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void SetSubComponent(Component Self, bool IsSubComponent)
		{
			TComponentSite LSite = GetSiteObject(Self);
			if (IsSubComponent)
				LSite.FStyle |= TComponentStyle.csSubComponent;
			else
				LSite.FStyle &= ~TComponentStyle.csSubComponent;
		}

		private static void SetStateFlag(Component Self, TComponentState Flag, bool Value)
		{
			TComponentSite LSite = GetSiteObject(Self);
			if (Value)
				LSite.FState |= Flag;
			else
				LSite.FState &= ~Flag;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void SetAncestor(Component Self, bool Value)
		{
			SetStateFlag(Self, TComponentState.csAncestor, Value);
			for (int I = 0; I < get_ComponentCount(Self); I++)
				SetAncestor(get_Components(Self, I), Value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void SetDesigning(Component Self, bool Value, bool SetChildren = true)
		{
			SetStateFlag(Self, TComponentState.csDesigning, Value);
			if (SetChildren)
				for (int I = 0; I < get_ComponentCount(Self); I++)
					SetDesigning(get_Components(Self, I), Value, true);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void SetInline(Component Self, bool Value)
		{
			SetStateFlag(Self, TComponentState.csInline, Value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void SetDesignInstance(Component Self, bool Value)
		{
			SetStateFlag(Self, TComponentState.csDesignInstance, Value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void Updating(Component Self)
		{
			SetStateFlag(Self, TComponentState.csUpdating, true);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void Updated(Component Self)
		{
			SetStateFlag(Self, TComponentState.csUpdating, false);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void Loaded(Component Self)
		{
			SetStateFlag(Self, TComponentState.csLoading, false);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void PaletteCreated(Component Self)
		{
		}

		// ---- Tag and design info -----------------------------------------------------------------

		[MethodImpl(MethodImplOptions.NoInlining)]
		[return: Variant]
		public static object GetTag(Component Self)
		{
			TComponentSite LSite = FindSite(Self);
			return LSite != null ? LSite.FTag : null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void SetTag(Component Self, [Variant] object Value)
		{
			GetSiteObject(Self).FTag = Value;
		}

		/// <summary>Low word: Left, high word: Top of a non-visual component on its form.</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static int get_DesignInfo(Component Self)
		{
			TComponentSite LSite = FindSite(Self);
			return LSite != null ? LSite.FDesignInfo : 0;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void set_DesignInfo(Component Self, int Value)
		{
			GetSiteObject(Self).FDesignInfo = Value;
		}

		// ---- Streaming ---------------------------------------------------------------------------

		/// <summary>
		/// Left and Top (the two halves of DesignInfo) are written when they differ from the
		/// ancestor's.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void DefineProperties(Component Self, TFiler Filer)
		{
			Component LAncestor = Filer.Ancestor as Component;
			int LTemp = LAncestor != null ? get_DesignInfo(LAncestor) : 0;
			int LInfo = get_DesignInfo(Self);
			Filer.DefineProperty("Left",
				delegate(TReader Reader) { set_DesignInfo(Self, (int)((uint)get_DesignInfo(Self) & 0xFFFF0000u) | (Reader.ReadInteger() & 0xFFFF)); },
				delegate(TWriter Writer) { Writer.WriteInteger((short)(get_DesignInfo(Self) & 0xFFFF)); },
				(LInfo & 0xFFFF) != (LTemp & 0xFFFF));
			Filer.DefineProperty("Top",
				delegate(TReader Reader) { set_DesignInfo(Self, (get_DesignInfo(Self) & 0xFFFF) | (Reader.ReadInteger() << 16)); },
				delegate(TWriter Writer) { Writer.WriteInteger((short)((uint)get_DesignInfo(Self) >> 16)); },
				((uint)LInfo >> 16) != ((uint)LTemp >> 16));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void ReadState(Component Self, TReader Reader)
		{
			Reader.ReadData(Self);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void WriteState(Component Self, TWriter Writer)
		{
			Writer.WriteData(Self);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void GetChildren(Component Self, TGetChildProc Proc, Component Root)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static Component GetChildOwner(Component Self)
		{
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static Component GetChildParent(Component Self)
		{
			return Self;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void SetChildOrder(Component Self, Component Child, int Order)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string GetNamePath(Component Self)
		{
			return get_Name(Self);
		}

		// ---- Parent, validation, actions -----------------------------------------------------------

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static Component GetParentComponent(Component Self)
		{
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool HasParent(Component Self)
		{
			return false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void SetParentComponent(Component Self, Component Value)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void SetComponentParent(Component Instance, Component Parent)
		{
			AsVcl(Instance).SetParentComponent(Parent);
		}

		/// <summary>
		/// A name may not be taken by another component of Self; while designing, Self's owner
		/// validates too.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void ValidateRename(Component Self, Component AComponent, [In] string CurName, [In] string NewName)
		{
			if (AComponent != null && !string.Equals(CurName, NewName, StringComparison.OrdinalIgnoreCase)
				&& get_Owner(AComponent) == Self && FindComponent(Self, NewName) != null)
				throw ExceptionHelper.CreateFmt(new EComponentError.EComponentErrorClass(), Borland.Delphi.Units.System.LoadResStringForType(typeof(RTLConsts), SDuplicateName), new object[] { NewName });
			Component LOwner = get_Owner(Self);
			if ((get_ComponentState(Self) & TComponentState.csDesigning) != 0 && LOwner != null)
				AsVcl(LOwner).ValidateRename(AComponent, CurName, NewName);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void ValidateContainer(Component Self, Component AComponent)
		{
			AsVcl(AComponent).ValidateInsert(Self);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void ValidateInsert(Component Self, Component AComponent)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool ExecuteAction(Component Self, TBasicAction Action)
		{
			if (Action.HandlesTarget(Self))
			{
				Action.ExecuteTarget(Self);
				return true;
			}
			return false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool UpdateAction(Component Self, TBasicAction Action)
		{
			if (Action.HandlesTarget(Self))
			{
				Action.UpdateTarget(Self);
				return true;
			}
			return false;
		}

		/// <summary>Resource keys of the two naming errors (RTLConsts).</summary>
		internal const string SDuplicateName = "Borland.Vcl.RTLConsts:SDuplicateName";
		internal const string SInvalidName = "Borland.Vcl.RTLConsts:SInvalidName";

		// ---- IVclComponent / IPersistentComponent for wrapped components ----------------------------

		private Component Instance
		{
			get { return this.FInstance as Component; }
		}

		void IVclComponent.set_Name(string NewName) { SetName(Instance, NewName); }
		void IVclComponent.SetName(string NewName) { SetName(Instance, NewName); }
		bool IVclComponent.UpdateAction(TBasicAction Action) { return UpdateAction(Instance, Action); }
		void IVclComponent.SetParentComponent(Component Value) { SetParentComponent(Instance, Value); }
		bool IVclComponent.HasParent() { return HasParent(Instance); }
		Component IVclComponent.GetParentComponent() { return GetParentComponent(Instance); }
		bool IVclComponent.ExecuteAction(TBasicAction Action) { return ExecuteAction(Instance, Action); }
		void IVclComponent.WriteState(TWriter Writer) { WriteState(Instance, Writer); }
		void IVclComponent.ValidateInsert(Component AComponent) { ValidateInsert(Instance, AComponent); }
		void IVclComponent.ValidateContainer(Component AComponent) { ValidateContainer(Instance, AComponent); }
		void IVclComponent.ValidateRename(Component AComponent, string CurName, string NewName) { ValidateRename(Instance, AComponent, CurName, NewName); }
		void IVclComponent.Updated() { Updated(Instance); }
		void IVclComponent.Updating() { Updating(Instance); }
		void IVclComponent.SetChildOrder(Component Child, int Order) { SetChildOrder(Instance, Child, Order); }
		void IVclComponent.ReadState(TReader Reader) { ReadState(Instance, Reader); }
		void IVclComponent.PaletteCreated() { PaletteCreated(Instance); }
		void IVclComponent.Notification(Component AComponent, TOperation Operation) { Notification(Instance, AComponent, Operation); }
		void IVclComponent.Loaded() { Loaded(Instance); }
		Component IVclComponent.GetChildParent() { return GetChildParent(Instance); }
		Component IVclComponent.GetChildOwner() { return GetChildOwner(Instance); }
		void IVclComponent.GetChildren(TGetChildProc Proc, Component Root) { GetChildren(Instance, Proc, Root); }

		MarshalByRefObject IPersistentComponent.GetOwner() { return GetOwner(Instance); }
		string IPersistentComponent.GetNamePath() { return GetNamePath(Instance); }
		void IPersistentComponent.DefineProperties(TFiler Filer) { DefineProperties(Instance, Filer); }
		IDesignerNotify IPersistentComponent.GetRootDesigner() { return GetRootDesigner(Instance); }
		void IPersistentComponent.Assign(MarshalByRefObject Source) { Assign(Instance, Source); }
		void IPersistentComponent.AssignTo(MarshalByRefObject Dest) { AssignTo(Instance, Dest); }
	}
}
