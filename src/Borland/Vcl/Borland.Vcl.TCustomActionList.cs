namespace Borland.Vcl
{
	using System;
	using System.ComponentModel;
	using System.ComponentModel.Design.Serialization;
	using System.Linq;
	using System.Reflection;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	using Borland.Delphi;

	using Borland.Vcl;

	[TUnitName("Borland.Vcl.ActnList")]
	[RootDesignerSerializer("", "", false)]
	public class TCustomActionList : Component, IDisposable, IVclComponent, IPersistentComponent
	{
		internal TList ActionItems;
		/// <summary>
		/// Interface to get change notifications from the image list.
		/// </summary>
		internal TChangeLink ChangeLink;
		/// <summary>
		/// Private storage for property Images.
		/// </summary>
		internal TCustomImageList ImageList;
		/// <summary>
		/// Private storage for event OnChange.
		/// </summary>
		internal TNotifyEvent ChangeHandler;
		/// <summary>
		/// Private storage for event OnExecute.
		/// </summary>
		internal TActionEvent ExecuteHandler;
		/// <summary>
		/// Private storage for event OnUpdate.
		/// </summary>
		internal TActionEvent UpdateHandler;
		/// <summary>
		/// Private storage for property State.
		/// </summary>
		internal TActionListState StateValue;
		/// <summary>
		/// Private storage for event OnStateChange.
		/// </summary>
		internal TNotifyEvent StateChangeHandler;
		protected internal bool Disposed_;

		// protected
		/// <summary>
		/// GetAction
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal TContainedAction GetAction(int _index)
		{
			TContainedAction Result = null;
			// Yields null when the stored item is not a TContainedAction.
			Result = this.ActionItems[_index] as TContainedAction;
			return Result;
		}// GetAction

		/// <summary>
		/// GetActionCount
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal int GetActionCount()
		{
			int Result = 0;
			Result = this.ActionItems.Count;
			return Result;
		}// GetActionCount

		/// <summary>
		/// SetAction
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void SetAction(int _index, TContainedAction Value)
		{
			(this.ActionItems[_index] as TContainedAction).Assign(Value);
		}// SetAction



		/// <summary>
		/// Handle change notifications from the image list.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void OnChangeLinkChanged(object Sender)
		{
			// Change notices from anything other than the current Images are ignored.
			if (object.Equals(Sender, this.Images))
			{
				this.Change();
			} // if
		} // OnChangeLinkChanged












		/// <summary>
		/// Adds a non-visual action component to the action list.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal void AddAction(TContainedAction Action)
		{
			// There is no duplicate check, so adding the same action twice stores it twice.
			this.ActionItems.Add(Action);
			Action.parentActionList = this;
			// Asks to be told when the action is freed. That notice reaches Notification, which
			// takes the action out of the list.
			Action.FreeNotification(this);
		}// AddAction

		/// <summary>
		/// Removes a non-visual action component from the action list.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal void RemoveAction(TContainedAction Action)
		{
			// TList.Remove returns -1 when the action is not in the list. parentActionList is
			// cleared only for an action that was actually removed.
			if (this.ActionItems.Remove(Action) >= 0)
			{
				Action.parentActionList = null;
			} // if
		}// RemoveAction

		/// <summary>
		/// Notify of changes to the associated image list and update registered client
		/// actions. 
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void Change()
		{
			// OnChange runs before the contained actions are told about the change.
			if (this.ChangeHandler != null)
			{
				this.ChangeHandler(this);
			} // if

			// The loop covers every item in list order. Each item is cast to TContainedAction
			// before its Change is called.
			for (int i = 0, stop__1 = (this.ActionItems.Count - 1); i <= stop__1; i++)
			{
				(this.ActionItems.List[i] as TContainedAction).Change();
			}

			// The owning form is marked modified only at design time, and only when the owner is a
			// form with a designer. At run time the loop above is the whole effect.
			if ((TComponentHelper.get_ComponentState(this) & TComponentState.csDesigning) != 0 && (TComponentHelper.get_Owner(this) is TForm) && (TComponentHelper.get_Owner(this) as TForm).Designer != null)
			{
				(TComponentHelper.get_Owner(this) as TForm).Designer.Modified();
			} // if
		}// Change

		/// <summary>
		/// Reacts to free notification on components belonging to the collection (using 
		///<see cref="M:Borland.Vcl.TCustomActionList.AddAction(Borland.Vcl.TContainedAction)" /> ).
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void Notification(Component AComponent, TOperation Operation)
		{
			// The inherited handling runs first, and then the list drops its own references to the
			// removed component.
			TComponentHelper.Notification(this, AComponent, Operation);
			if (Operation == TOperation.opRemove)
			{
				if (object.Equals(AComponent, this.Images))
				{
					// This goes through SetImages, which also unregisters the change link from the
					// image list being removed.
					this.Images = null;
				}
				else if (AComponent is TContainedAction)
				{
					// Keeps ActionItems free of actions that are being freed.
					this.RemoveAction(AComponent as TContainedAction);
				} // if
			} // if
		} // Notification

		void IVclComponent.Notification(Component AComponent, TOperation Operation)
		{ this.Notification(AComponent, Operation); }
		/// <summary>
		/// Moves an action that belongs to this list to the position given by Order.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void SetChildOrder(Component Component, int Order)
		{
			// Components this list does not hold are ignored. For an action it does hold, the
			// action's Index setter does the move.
			if (this.ActionItems.IndexOf(Component) >= 0)
			{
				(Component as TContainedAction).Index = Order;
			} // if
		}// SetChildOrder

		void IVclComponent.SetChildOrder(Component Component, int Order)
		{ this.SetChildOrder(Component, Order); }
		/// <summary>
		/// Configure and use the associated image list.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void SetImages(TCustomImageList Value)
		{
			// The old image list is unregistered before the field changes, so it stops sending
			// change notices here. Assigning the same image list again unregisters it and then
			// registers it again.
			if (this.Images != null)
			{
				this.Images.UnRegisterChanges(this.ChangeLink);
			} // if

			// Null is accepted here. In that case nothing is registered, and Images reads back as
			// null.
			this.ImageList = Value;
			if (this.Images != null)
			{
				this.Images.RegisterChanges(this.ChangeLink);
				// The free notification lets Notification clear Images when that image list is
				// freed.
				this.Images.FreeNotification(this);
			} // if
		}// SetImages

		/// <summary>
		/// Change the <see cref="P:Borland.Vcl.TCustomActionList.State" /> of the action
		/// list <br />  - <see cref="P:Borland.Vcl.TCustomActionList.OnStateChange" /> is
		/// triggered on change of state.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void SetState([In] TActionListState Value)
		{
			// Assigning the current state again does nothing, and OnStateChange is not raised.
			if (this.StateValue != Value)
			{
				TActionListState OldState = this.StateValue;
				this.StateValue = Value;
				// Entering asSuspended only stores the new state. Every action is left untouched
				// and OnStateChange is not raised.
				if (this.State != TActionListState.asSuspended)
				{
					for (int i = 0, stop__1 = (this.ActionItems.Count - 1); i <= stop__1; i++)
					{
						// Items that are not TCustomAction come out null here, so they skip the
						// saving and restoring of Enabled.
						TCustomAction Action = this.ActionItems.List[i] as TCustomAction;
						switch (Value)
						{
							case TActionListState.asNormal:
								// Saved enabled states are restored only when the list comes
								// straight from asSuspendedEnabled. For example,
								// asSuspendedEnabled, then asSuspended, then asNormal restores
								// nothing: at the last step the old state is asSuspended.
								if (Action != null && OldState == TActionListState.asSuspendedEnabled)
								{
									Action.Enabled = Action.SavedEnabledState;
								} // if

								(this.ActionItems.List[i] as TContainedAction).Update();
								break;
							case TActionListState.asSuspendedEnabled:
								if (Action != null && Value == TActionListState.asSuspendedEnabled)
								{
									// Enabled is saved before it is forced to true, so the later
									// return to asNormal can put it back.
									Action.SavedEnabledState = Action.Enabled;
									Action.Enabled = true;
								} // if

								break;
						}
					}

					// OnStateChange fires only after every action has been adjusted, so handlers
					// see the new enabled states.
					if (this.StateChangeHandler != null)
					{
						this.StateChangeHandler(this);
					} // if
				} // if
			} // if
		}// SetState

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		protected internal TNotifyEvent get_OnChange() { return this.ChangeHandler; }
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		protected internal void set_OnChange(TNotifyEvent Value) { this.ChangeHandler = Value; }
		/// <summary>
		/// Raised when the action list changes.
		/// </summary>
		[Browsable(false)]
		protected internal event TNotifyEvent OnChange
		{
			// Each of these events holds a single handler. Adding a handler replaces the one
			// already set, and removing clears the event only when given the handler currently
			// set. The accessors are Synchronized, so they lock on this instance.
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			add { set_OnChange(value); }
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			remove { if (this.ChangeHandler == value) set_OnChange(null); }
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		protected internal TActionEvent get_OnExecute() { return this.ExecuteHandler; }
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		protected internal void set_OnExecute(TActionEvent Value) { this.ExecuteHandler = Value; }
		/// <summary>
		/// Raised when an action of the list is executed.
		/// </summary>
		[Browsable(false)]
		protected internal event TActionEvent OnExecute
		{
			// The same single-handler rule applies: a second handler added replaces the first.
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			add { set_OnExecute(value); }
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			remove { if (this.ExecuteHandler == value) set_OnExecute(null); }
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		protected internal TActionEvent get_OnUpdate() { return this.UpdateHandler; }
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		protected internal void set_OnUpdate(TActionEvent Value) { this.UpdateHandler = Value; }
		/// <summary>
		/// Raised when an action of the list is updated.
		/// </summary>
		[Browsable(false)]
		protected internal event TActionEvent OnUpdate
		{
			// The same single-handler rule applies: a second handler added replaces the first.
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			add { set_OnUpdate(value); }
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			remove { if (this.UpdateHandler == value) set_OnUpdate(null); }
		}



		#region IL_INIT support
		[MethodImpl(MethodImplOptions.NoInlining)]
		static TCustomActionList()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ActnList).TypeHandle);
			// This runs after the unit's class constructor. Reading ActionListFactory.Instance
			// here triggers the factory's class constructor, which sets Instance before this line
			// gets the value.
			Borland.Vcl.Units.Classes.GroupDescendentsWith(TCustomActionList.ActionListFactory.Instance, TControl.ControlMetaclass.Instance);
		}

		#endregion // IL_INIT support

		#region TCustomActionList

		/// <summary>
		/// Creates the action list with an empty set of actions in the normal state.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public TCustomActionList(Component AOwner)
		{
			TComponentHelper.Create(this, AOwner);
			this.ActionItems = new TList();
			this.ChangeLink = new TChangeLink();
			// Routes image-list change notices to OnChangeLinkChanged. Until Images is set, the
			// link is registered with no image list.
			this.ChangeLink.set_OnChange(new TNotifyEvent(this.OnChangeLinkChanged));
			// A new list starts in asNormal, so the first switch to a suspended state has a normal
			// state to come back to.
			this.StateValue = TActionListState.asNormal;
		}// Create

		/// <summary>
		/// Frees the change link, all contained actions and the internal list.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		virtual public void Dispose()
		{
			// Disposed_ turns a second call into a no-op. It is set only after base.Dispose
			// returns, so if that call throws, the flag stays false.
			if (!this.Disposed_)
			{
				this.ChangeLink.Free();
				// Each pass frees the last action, but nothing in this loop removes it from
				// ActionItems. The loop ends only because freeing an action takes it out of the
				// list, through the free notification asked for in AddAction and the RemoveAction
				// call in Notification.
				while (this.ActionItems.Count > 0)
				{
					(this.ActionItems.Last() as TContainedAction).Free();
				}

				this.ActionItems.Free();

				base.Dispose();
				this.Disposed_ = true;
			} // if
		}// Destroy

		/// <summary>
		/// Override this method to respond to attempts to execute an action. <br />
		///<br />
		/// If the OnExecute event handler is not assigned, override this method. Set <i>
		///Handled </i>to true when your override of this method handles the action. If you
		/// do not override this method, or <i>Handled </i>is false, the TAction honors its
		/// own Execute method, which dispatches its own OnExecute event. Set Handled to
		/// false so that any other TActionList components can attempt to honor the action.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		virtual public bool ExecuteAction(TBasicAction Action)
		{
			// The result stays false when no OnExecute handler is set. The handler can set it to
			// true through the ref argument to report the action as handled.
			bool Result = false;
			if (this.ExecuteHandler != null)
			{
				this.ExecuteHandler(Action, ref Result);
			} // if

			return Result;
		}// ExecuteAction

		/// <summary>
		/// GetChildren calls Proc once for each action owned by Root. Root is the
		/// component that owns this action list. If Root owns any other components such as
		/// the forms components, these components are not passed to Proc.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		virtual public void GetChildren(TGetChildProc Proc, Component Root)
		{
			for (int i = 0, stop__1 = (this.ActionItems.Count - 1); i <= stop__1; i++)
			{
				TContainedAction Action = this.ActionItems.List[i] as TContainedAction;
				// Only actions owned by Root are passed to Proc. Items owned by another component,
				// and items that are not actions, are skipped.
				if (Action != null && object.Equals(TComponentHelper.get_Owner(Action), Root))
				{
					Proc(Action);
				} // if
			}
		}// GetChildren

		/// <summary>
		/// TCustomActionList.GetEnumerator()
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public TActionListEnumerator GetEnumerator()
		{
			TActionListEnumerator Result = null;
			// Every call creates a new enumerator over this list.
			Result = new TActionListEnumerator(this);
			return Result;
		}// GetEnumerator

		/// <summary>
		/// Called to check for shortcut keystrokes. When a shortcut key is pressed, call
		/// IsShortCut to check for, and if necessary, dispatch the corresponding action.
		/// <br /> <br /> - Called on a keypress message to check for a valid shortcut.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[System.Security.Permissions.UIPermissionAttribute(System.Security.Permissions.SecurityAction.LinkDemand, Window=System.Security.Permissions.UIPermissionWindow.AllWindows)]
		public bool IsShortCut(ref TWMKey Message)
		{
			// The shift keys are taken from the message's key data. Together with CharCode they
			// make up the shortcut value compared below.
			TShiftState Shift = Borland.Vcl.Units.Forms.KeyDataToShiftState((int)THandleHelper.op_Implicit(Message.KeyData));
			bool Result;
			TShortCut ShortCutKey = Borland.Vcl.Units.Menus.ShortCut(Message.CharCode, Shift);
			// Zero means no shortcut, and no action is searched for it.
			if (ShortCutKey != 0)
			{
				// Actions are checked in list order, and the first action whose primary or
				// secondary shortcut matches wins. Its HandleShortCut result is returned even when
				// it is false, so later actions with the same shortcut are never tried.
				for (int I = 0, stop__1 = (this.ActionItems.Count - 1); I <= stop__1; I++)
				{
					TCustomAction Action = this.ActionItems.List[I] as TCustomAction;
					if (Action is TCustomAction)
					{
						// The backing field is tested before the property, so an action without a
						// secondary shortcut list skips the lookup. IndexOfShortCut gives -1 when
						// the key is absent.
						if (Action.ShortCut == ShortCutKey || (Action.FSecondaryShortCuts != null && Action.SecondaryShortCuts.IndexOfShortCut(ShortCutKey) != -1))
						{
							Result = Action.HandleShortCut();
							return Result;
						} // if
					} // if
				}
			} // if

			// Reached when the key makes no shortcut or when no action matches it.
			Result = false;
			return Result;
		}// IsShortCut

		/// <summary>
		/// Override this method to respond to attempts to update an action in the list.
		/// <br /> <br /> If the OnUpdate event handler is not assigned, override this
		/// method. Set Handled to true when the method call handles the update. Set
		/// Handled to false to let the action be updated elsewhere.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		virtual public bool UpdateAction(TBasicAction Action)
		{
			// The result stays false when no OnUpdate handler is set. The handler reports the
			// update as handled by setting it to true.
			bool Result = false;
			if (this.UpdateHandler != null)
			{
				this.UpdateHandler(Action, ref Result);
			} // if

			return Result;
		}// UpdateAction

		/// <summary>
		/// Indexed access to all the <see cref="T:Borland.Vcl.TContainedAction" /> -based
		/// "Actions" in the list.
		/// </summary>
		[IndexerName("Actions")]
		[Browsable(false)]
		public TContainedAction this[int Index]
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				{
					TContainedAction Result = default(TContainedAction);
					Result = this.GetAction(Index);
					return Result;
				}
			}// GetAction

			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				{
					// Copies Value into the action already at Index through Assign. The stored
					// object itself is not replaced.
					this.SetAction(Index, value);
				}
			}// SetAction

		}// Actions

		/// <summary>
		/// Returns the count of items in the internal collection.
		/// </summary>
		[Browsable(false)]
		public int ActionCount
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				{
					int Result = default(int);
					Result = this.GetActionCount();
					return Result;
				}
			}// GetActionCount

		}// ActionCount

		/// <summary>
		/// "Images" property allows the action list to specify a specific imagelist
		/// 
		///component to be associated with the <see cref="T:Borland.Vcl.TAction" />
		/// -managed graphics (in a similar way to a <see cref="T:Borland.Vcl.TMenu" />
		/// -<see cref="T:Borland.Vcl.TImageList" /> combination). When "Images" is assigned
		/// an image list, the action list will register with the image list to be notified
		/// of any changes to that image list. If the size of the images in the image list
		/// changes, all the actions from that list will show the new images.
		/// </summary>
		[Browsable(false)]
		public TCustomImageList Images
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				{
					TCustomImageList Result = default(TCustomImageList);
					Result = this.ImageList;
					return Result;
				}
			}// GetImages

			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				{
					this.SetImages(value);
				}
			}// SetImages

		}// Images

		/// <summary>
		/// "State" is an enumeration property (that takes one of three values).
		/// <br /> <br /> - <see cref="F:Borland.Vcl.TActionListState.asNormal" /> - the
		/// default state of the <see cref="T:Borland.Vcl.TCustomActionList" />. Actions
		/// are updated when the list returns to this state.
		/// 
		///<br /> - <see cref="F:Borland.Vcl.TActionListState.asSuspended" /> - the actions
		/// are left untouched and no state change is reported.
		/// <br /> - <see cref="F:Borland.Vcl.TActionListState.asSuspendedEnabled" /> - the
		/// actions are enabled and their previous enabled state is saved.
		/// <br /> <br /> - The <see cref="E:Borland.Vcl.TCustomActionList.OnStateChange" />
		/// event is triggered by changes in this property.
		/// </summary>
		[Browsable(false)]
		public TActionListState State
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				{
					TActionListState Result = default(TActionListState);
					Result = this.StateValue;
					return Result;
				}
			}// GetState

			[MethodImpl(MethodImplOptions.NoInlining)]
			[param: In]
			set
			{
				{
					this.SetState(value);
				}
			}// SetState

		}// State

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public TNotifyEvent get_OnStateChange() { return this.StateChangeHandler; }
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public void set_OnStateChange(TNotifyEvent Value) { this.StateChangeHandler = Value; }
		/// <summary>
		/// Raised after the <see cref="P:Borland.Vcl.TCustomActionList.State" /> of the
		/// action list has changed.
		/// </summary>
		[Browsable(false)]
		public event TNotifyEvent OnStateChange
		{
			// The same single-handler rule applies: a second handler added replaces the first.
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			add { set_OnStateChange(value); }
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			remove { if (this.StateChangeHandler == value) set_OnStateChange(null); }
		}


		#region TComponent

		[MethodImpl(MethodImplOptions.NoInlining)]
		[return: TComponentName]
		protected internal string GetName()
		{
			return TComponentHelper.GetName(this);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[return: TComponentName]
		public string get_Name()
		{
			{
				string Result = default(string);
				Result = this.GetName();
				return Result;
			}
		}// GetName

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void SetName([In] [TComponentName] string NewName)
		{
			TComponentHelper.SetName(this, NewName);
		}

		void IVclComponent.SetName(string NewName)
		{ this.SetName(NewName); }
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void set_Name([In] [TComponentName] string NewName)
		{
			this.SetName(NewName);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool stored_Name() { return TComponentHelper.stored_Name(this); }
		[MethodImpl(MethodImplOptions.NoInlining)]
		[return: Variant]
		protected internal object GetTag()
		{
			return TComponentHelper.GetTag(this);
		}

		[Variant]
		[Browsable(true)]
		public object Tag
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			[return: Variant]
			get
			{
				{
					object Result = default(object);
					Result = this.GetTag();
					return Result;
				}
			}// GetTag

			[MethodImpl(MethodImplOptions.NoInlining)]
			[param: Variant]
			set
			{
				{
					this.SetTag(value);
				}
			}// SetTag

		}// Tag

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal void SetTag([Variant] object Value)
		{
			TComponentHelper.SetTag(this, Value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal void ChangeName([In] [TComponentName] string NewName)
		{
			TComponentHelper.ChangeName(this, NewName);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void DefineProperties(TFiler Filer)
		{
			TComponentHelper.DefineProperties(this, Filer);
		}

		void IPersistentComponent.DefineProperties(TFiler Filer)
		{ this.DefineProperties(Filer); }

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual Component GetChildOwner()
		{
			return TComponentHelper.GetChildOwner(this);
		}

		Component IVclComponent.GetChildOwner()
		{ return this.GetChildOwner(); }
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual Component GetChildParent()
		{
			return TComponentHelper.GetChildParent(this);
		}

		Component IVclComponent.GetChildParent()
		{ return this.GetChildParent(); }
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual MarshalByRefObject GetOwner()
		{
			return TComponentHelper.GetOwner(this);
		}

		MarshalByRefObject IPersistentComponent.GetOwner()
		{ return this.GetOwner(); }
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal TComponentSite GetSiteObject()
		{
			return TComponentHelper.GetSiteObject(this);
		}

		/// <summary>
		/// TCustomActionList.HandleDisposed
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal void HandleDisposed(object Sender, System.EventArgs Args)
		{
			TComponentHelper.HandleDisposed(this, Sender, Args);
		}// HandleDisposed

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void Loaded()
		{
			TComponentHelper.Loaded(this);
		}

		void IVclComponent.Loaded()
		{ this.Loaded(); }
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void PaletteCreated()
		{
			TComponentHelper.PaletteCreated(this);
		}

		void IVclComponent.PaletteCreated()
		{ this.PaletteCreated(); }
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void ReadState(TReader Reader)
		{
			TComponentHelper.ReadState(this, Reader);
		}

		void IVclComponent.ReadState(TReader Reader)
		{ this.ReadState(Reader); }
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal void SetAncestor(bool Value)
		{
			TComponentHelper.SetAncestor(this, Value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal void SetDesigning(bool Value, [Optional] [DefaultParameterValue(true)] bool SetChildren)
		{
			TComponentHelper.SetDesigning(this, Value, SetChildren);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal void SetInline(bool Value)
		{
			TComponentHelper.SetInline(this, Value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal void SetDesignInstance(bool Value)
		{
			TComponentHelper.SetDesignInstance(this, Value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void Updating()
		{
			TComponentHelper.Updating(this);
		}

		void IVclComponent.Updating()
		{ this.Updating(); }
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void Updated()
		{
			TComponentHelper.Updated(this);
		}

		void IVclComponent.Updated()
		{ this.Updated(); }
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void ValidateRename(Component AComponent, [In] string CurName, [In] string NewName)
		{
			TComponentHelper.ValidateRename(this, AComponent, CurName, NewName);
		}

		void IVclComponent.ValidateRename(Component AComponent, string CurName, string NewName)
		{ this.ValidateRename(AComponent, CurName, NewName); }
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void ValidateContainer(Component AComponent)
		{
			TComponentHelper.ValidateContainer(this, AComponent);
		}

		void IVclComponent.ValidateContainer(Component AComponent)
		{ this.ValidateContainer(AComponent); }
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void ValidateInsert(Component AComponent)
		{
			TComponentHelper.ValidateInsert(this, AComponent);
		}

		void IVclComponent.ValidateInsert(Component AComponent)
		{ this.ValidateInsert(AComponent); }
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void WriteState(TWriter Writer)
		{
			TComponentHelper.WriteState(this, Writer);
		}

		void IVclComponent.WriteState(TWriter Writer)
		{ this.WriteState(Writer); }
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void DestroyComponents()
		{
			TComponentHelper.DestroyComponents(this);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Destroying()
		{
			TComponentHelper.Destroying(this);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public Component FindComponent([In] string AName)
		{
			return TComponentHelper.FindComponent(this, AName);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void FreeNotification(Component AComponent)
		{
			TComponentHelper.FreeNotification(this, AComponent);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void RemoveFreeNotification(Component AComponent)
		{
			TComponentHelper.RemoveFreeNotification(this, AComponent);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		virtual public Component GetParentComponent()
		{
			return TComponentHelper.GetParentComponent(this);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		virtual public string GetNamePath()
		{
			return TComponentHelper.GetNamePath(this);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		virtual public bool HasParent()
		{
			return TComponentHelper.HasParent(this);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void InsertComponent(Component AComponent)
		{
			TComponentHelper.InsertComponent(this, AComponent);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void RemoveComponent(Component AComponent)
		{
			TComponentHelper.RemoveComponent(this, AComponent);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		virtual public void SetParentComponent(Component Value)
		{
			TComponentHelper.SetParentComponent(this, Value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetSubComponent(bool IsSubComponent)
		{
			TComponentHelper.SetSubComponent(this, IsSubComponent);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool IsImplementorOf([In] [IInterface] object I)
		{
			return TComponentHelper.IsImplementorOf(this, I);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool ReferenceInterface([In] [IInterface] object I, TOperation Operation)
		{
			return TComponentHelper.ReferenceInterface(this, I, Operation);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static public void ChangeComponentName(Component Instance, [In] string NewName)
		{
			TComponentHelper.ChangeComponentName(Instance, NewName);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static public void SetComponentParent(Component Instance, Component Parent)
		{
			TComponentHelper.SetComponentParent(Instance, Parent);
		}

		#endregion // TComponent

		#region TPersistent

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void AssignTo(MarshalByRefObject Dest)
		{
			TPersistentHelper.AssignTo(this, Dest);
		}

		void IPersistentComponent.AssignTo(MarshalByRefObject Dest)
		{ this.AssignTo(Dest); }
		[MethodImpl(MethodImplOptions.NoInlining)]
		virtual public void Assign(MarshalByRefObject Source)
		{
			TPersistentHelper.Assign(this, Source);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		virtual public IDesignerNotify GetRootDesigner()
		{
			return TPersistentHelper.GetRootDesigner(this);
		}

		#endregion // TPersistent

		#region TObject

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Free() { TObjectHelper.Free(this); }
		[MethodImpl(MethodImplOptions.NoInlining)]
		[return: TAliasType(typeof(ComponentClassType))]
		public ComponentClassType ClassType()
		{
			return TObjectHelper.ClassType(this);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethod(4u)]
		static public string ClassName(ActionListFactory Self)
		{
			return TObjectHelper.ClassName(Self);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethod(4u)]
		static public bool ClassNameIs(ActionListFactory Self, [In] string Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethod(4u)]
		[return: TAliasType(typeof(ComponentClassType))]
		static public ComponentClassType ClassParent(ActionListFactory Self)
		{
			return TObjectHelper.ClassParent(Self);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethod(4u)]
		static public System.Type ClassInfo(ActionListFactory Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethod(4u)]
		static public bool InheritsFrom(ActionListFactory Self, ComponentClassType AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethod(4u)]
		static public MemberInfo MethodAddress(ActionListFactory Self, [In] string AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethod(4u)]
		static public string MethodName(ActionListFactory Self, MemberInfo ACode)
		{
			return TObjectHelper.MethodName(Self, ACode);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public object FieldAddress([In] string AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}

		#endregion // TObject

		#endregion // TCustomActionList

		#region TClass

		[ComVisible(false)]
		[CLSCompliant(false)]
		public class ActionListFactory : ComponentClassType
		{
			public static TCustomActionList.ActionListFactory Instance;

			[MethodImpl(MethodImplOptions.NoInlining)]
			static ActionListFactory()
			{
				Instance = new TCustomActionList.ActionListFactory();
				// Instance is set before the outer class constructor is run, because that
				// constructor passes ActionListFactory.Instance to GroupDescendentsWith. Swapping
				// these two lines would hand it null.
				RuntimeHelpers.RunClassConstructor(typeof(TCustomActionList).TypeHandle);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public ActionListFactory()
			{
				FInstanceTypeHandle = typeof(TCustomActionList).TypeHandle;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			virtual public object CreateInstance(Component AOwner)
			{
				return new TCustomActionList(AOwner);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			protected internal virtual void UpdateRegistry(bool Register, [In] string ClassID, [In] string ProgID)
			{
				TComponentHelper.UpdateRegistry(this, Register, ClassID, ProgID);
			}

		}// ActionListFactory
		#endregion // TClass
	}
}
