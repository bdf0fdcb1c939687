/*
 * Keeps a registry of help viewers and routes help requests to them. RegisterViewer wraps each
 * viewer in a HelpViewerAdapter tagged with a numeric id and stores it in viewerEntries; viewers
 * that also support IExtendedHelpViewer go into extendedEntries as well. Keyword, context, topic
 * and table-of-contents requests scan these lists and ask each viewer whether it can handle the
 * request. When several viewers qualify, an optional selector picks one; without it, each path
 * falls back to a fixed choice. Hook maps numeric commands onto these paths, and Release and
 * Dispose free the adapters.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Vcl;
using Borland.Delphi;
using HelpModels;
using HelpViewers;

namespace HelpSystem
{
	internal class HelpViewerHost : IHelpSystem, IHelpViewerRegistry, IHelpSystem2, IDisposable, IHelpManager
	{
		/// <summary>
		/// Optional; when null, the paths that find several candidates show a default choice, or
		/// fail, instead of asking.
		/// </summary>
		internal IHelpSelector helpSelector;
		/// <summary>
		/// One adapter per registered viewer, in registration order; this list owns the adapters,
		/// which Release and Dispose free.
		/// </summary>
		internal TList viewerEntries;
		/// <summary>
		/// Holds the same adapter objects as viewerEntries, limited to extended viewers; it never
		/// frees them itself, and Release removes entries from both lists.
		/// </summary>
		internal TList extendedEntries;
		/// <summary>
		/// Id handed to the next registered viewer; it starts at 1 and only increases, so ids are
		/// never reused.
		/// </summary>
		internal int nextViewerId;
		internal int handleValue;
		/// <summary>
		/// Last non-empty file name passed to any request; the empty string until then.
		/// </summary>
		internal string helpFile;
		/// <summary>
		/// Lets Dispose run its cleanup only once.
		/// </summary>
		protected internal bool disposed;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void SoftShutDownAll()
		{
			// Calls SoftShutDown on every registered viewer in order; with no viewers it does
			// nothing.
			int last = this.viewerEntries.Count - 1;
			for (int index = 0; index <= last; index++)
			{
				(this.viewerEntries[index] as HelpViewerAdapter).Viewer.SoftShutDown();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void ShowTableOfContentsCore()
		{
			// Pairs each viewer name with its adapter, so an index into the list still finds its
			// viewer after sorting.
			TStringList names = new TStringList();
			ICustomHelpViewer selectedViewer = null;
			try
			{
				int last = this.viewerEntries.Count - 1;
				for (int index = 0; index <= last; index++)
				{
					HelpViewerAdapter entry = this.viewerEntries[index] as HelpViewerAdapter;
					if (entry.Viewer.CanShowTableOfContents())
					{
						names.AddObject(entry.Viewer.GetViewerName(), entry);
					}
				}
				// A single capable viewer is used without asking the selector; with none, or with
				// several and no selector, selectedViewer stays null and the exception below is
				// thrown.
				if (names.Count == 1)
				{
					selectedViewer = (names.get_Objects(0) as HelpViewerAdapter).Viewer;
				}
				else if ((names.Count > 0) & (this.helpSelector != null))
				{
					// Sorted so the selector sees names alphabetically; the index it returns
					// refers to this sorted order.
					names.Sort();
					int selected = this.helpSelector.TableOfContents(names);
					selectedViewer = (names.get_Objects(selected) as HelpViewerAdapter).Viewer;
				}
			}
			finally
			{
				// Freeing the list does not free the adapters it points to, so the chosen viewer
				// is still usable below.
				names.Free();
			}
			if (selectedViewer != null)
			{
				selectedViewer.ShowTableOfContents();
			}
			else
			{
				throw new EHelpSystemException(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.RTLConsts), Strings.ResourceStrings.ResolveString(28474)));
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal bool CallWinHelp(int handle, [In] string fileName, ushort command, int data)
		{
			bool result = false;
			// An empty file name keeps the previously stored help file.
			if (Borland.Delphi.Units.System.CompareStrings(fileName, "") != 0)
			{
				this.helpFile = fileName;
			}
			int last = this.viewerEntries.Count - 1;
			for (int index = 0; index <= last; index++)
			{
				ICustomHelpViewer viewer = (this.viewerEntries[index] as HelpViewerAdapter).Viewer;
				object supported;
				// Only the first viewer supporting ISpecialWinHelpViewer gets the call; the result
				// is false if no viewer supports it.
				if (Borland.Vcl.Units.SysUtils.Supports(viewer, typeof(ISpecialWinHelpViewer).TypeHandle, out supported))
				{
					result = (supported as ISpecialWinHelpViewer).CallWinHelp(handle, fileName, command, data);
					break;
				}
			}
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public HelpViewerHost()
		{
			Bootstrap.RuntimeInitializer.Initialize();
			this.viewerEntries = new TList();
			this.extendedEntries = new TList();
			this.helpFile = "";
			// Ids start at 1, so the first registered viewer gets 1 and the second gets 2.
			this.nextViewerId = 1;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void Dispose()
		{
			if (this.disposed == false)
			{
				// remaining counts down from the entry count, so the body runs once per registered
				// entry.
				int remaining = this.viewerEntries.Count;
				if (remaining > 0)
				{
					do
					{
						HelpViewerAdapter entry = this.viewerEntries[this.viewerEntries.Count - 1] as HelpViewerAdapter;
						entry.Viewer.ShutDown();
						entry.Free();
						remaining--;
					}
					while (remaining != 0);
				}
				if (this.helpSelector != null)
				{
					this.helpSelector = null;
				}
				// Only the list is freed here; its adapters are the same objects handled through
				// viewerEntries above.
				this.extendedEntries.Free();
				this.viewerEntries.Free();
				// Set last, so a second call to Dispose skips all the cleanup.
				this.disposed = true;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public IHelpManager RegisterViewer([In] ICustomHelpViewer viewer)
		{
			HelpViewerAdapter entry = new HelpViewerAdapter(viewer);
			// Release matches on this id. For example, registering two viewers gives them ids 1
			// and 2, and nextViewerId becomes 3.
			entry.HelpContext = this.nextViewerId;
			this.viewerEntries.Add(entry);
			viewer.NotifyID(this.nextViewerId);
			object extended;
			if (Borland.Vcl.Units.SysUtils.Supports(viewer, typeof(IExtendedHelpViewer).TypeHandle, out extended))
			{
				this.extendedEntries.Add(entry);
			}
			this.nextViewerId++;
			// Returned as IHelpManager so the viewer can call back into GetHandle, GetHelpFile and
			// Release.
			return this;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ShowHelp([In] string keyword, [In] string fileName)
		{
			if (Borland.Delphi.Units.System.CompareStrings(fileName, "") != 0)
			{
				this.HelpFile = fileName;
			}
			// With no viewers at all the call returns quietly; the no-match exception is raised
			// only when viewers exist.
			if (this.viewerEntries.Count > 0)
			{
				TList matches = new TList();
				try
				{
					int last = this.viewerEntries.Count - 1;
					for (int index = 0; index <= last; index++)
					{
						HelpViewerAdapter entry = this.viewerEntries[index] as HelpViewerAdapter;
						// A positive count from the viewer counts as a match.
						if (entry.Viewer.UnderstandsKeyword(keyword) > 0)
						{
							matches.Add(entry);
						}
					}
					if (matches.Count == 0)
					{
						throw EHelpSystemException.CreateFmt(EHelpSystemException.EHelpSystemExceptionClass.Instance, Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.RTLConsts), Strings.ResourceStrings.ResolveString(28558)), new object[] { keyword });
					}
					else if (matches.Count == 1)
					{
						(matches[0] as HelpViewerAdapter).Viewer.ShowHelp(keyword);
					}
					else
					{
						// Each matching viewer may add several strings, each tagged with its
						// adapter. For example, A giving two strings and B giving one makes a list
						// of three.
						TStringList helpStrings = new TStringList();
						try
						{
							int lastMatch = matches.Count - 1;
							for (int matchIndex = 0; matchIndex <= lastMatch; matchIndex++)
							{
								HelpViewerAdapter match = matches[matchIndex] as HelpViewerAdapter;
								TStringList viewerStrings = match.Viewer.GetHelpStrings(keyword);
								if (viewerStrings != null)
								{
									try
									{
										int lastString = viewerStrings.Count - 1;
										for (int stringIndex = 0; stringIndex <= lastString; stringIndex++)
										{
											helpStrings.AddObject(viewerStrings.get_Strings(stringIndex), match);
										}
									}
									finally
									{
										// The string list returned by the viewer is freed here
										// after copying; a null return is skipped.
										viewerStrings.Free();
									}
								}
							}
							if (this.helpSelector != null)
							{
								helpStrings.Sort();
								// The selector returns an index into the sorted list; a negative
								// result means nothing is shown.
								int selected = this.helpSelector.SelectKeyword(helpStrings);
								if (selected >= 0)
								{
									object selectedEntry = helpStrings.get_Objects(selected);
									string selectedKeyword = helpStrings.get_Strings(selected);
									(selectedEntry as HelpViewerAdapter).Viewer.ShowHelp(selectedKeyword);
								}
							}
							else
							{
								// Without a selector, the first string in unsorted collection
								// order is shown, so the earliest registered matching viewer wins.
								object firstEntry = helpStrings.get_Objects(0);
								string firstKeyword = helpStrings.get_Strings(0);
								(firstEntry as HelpViewerAdapter).Viewer.ShowHelp(firstKeyword);
							}
						}
						finally
						{
							helpStrings.Free();
						}
					}
				}
				finally
				{
					matches.Free();
				}
			}
		}

		/// <summary>
		/// The explicit interface members below all forward to the matching public method.
		/// </summary>
		void
		IHelpSystem.ShowHelp(string keyword, string fileName)
		{
			this.ShowHelp(keyword, fileName);
		}

		void
		IHelpSystem2.ShowHelp(string keyword, string fileName)
		{
			this.ShowHelp(keyword, fileName);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ShowContextHelp([In] int context, [In] string fileName)
		{
			// match.Count holds the index in extendedEntries of the last viewer that accepted the
			// context.
			CountHolder match = default(CountHolder);
			int matchCount = 0;
			if (Borland.Delphi.Units.System.CompareStrings(fileName, "") != 0)
			{
				this.HelpFile = fileName;
			}
			// Raised when no extended viewer is registered, before any viewer is asked.
			if (this.extendedEntries.Count == 0)
			{
				throw EHelpSystemException.CreateFmt(EHelpSystemException.EHelpSystemExceptionClass.Instance, Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.RTLConsts), Strings.ResourceStrings.ResolveString(28632)), new object[] { context });
			}
			int last = this.extendedEntries.Count - 1;
			for (int index = 0; index <= last; index++)
			{
				ICustomHelpViewer viewer = (this.extendedEntries[index] as HelpViewerAdapter).Viewer;
				// The cast relies on RegisterViewer putting only IExtendedHelpViewer viewers into
				// extendedEntries.
				if (((IExtendedHelpViewer)(viewer)).UnderstandsContext(context, fileName))
				{
					matchCount++;
					// For example, if entries 0 and 2 accept, matchCount ends as 2 and match.Count
					// as 2.
					match.Count = index;
				}
			}
			if (matchCount == 0)
			{
				throw EHelpSystemException.CreateFmt(EHelpSystemException.EHelpSystemExceptionClass.Instance, Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.RTLConsts), Strings.ResourceStrings.ResolveString(28710)), new object[] { context });
			}
			else if (matchCount == 1)
			{
				HelpViewerHost.DisplayMatchedContext(ref match, this, context, fileName);
			}
			else
			{
				if (this.helpSelector != null)
				{
					// The selector must also support IHelpSelector2; otherwise the last matching
					// viewer is used.
					IHelpSelector2 selector = (this.helpSelector as IHelpSelector2);
					if (selector != null)
					{
						TStringList names = new TStringList();
						try
						{
							int lastEntry = this.extendedEntries.Count - 1;
							for (int entryIndex = 0; entryIndex <= lastEntry; entryIndex++)
							{
								HelpViewerAdapter entry = (this.extendedEntries[entryIndex] as HelpViewerAdapter);
								ICustomHelpViewer candidate = entry.Viewer;
								// Viewers are asked again to build the name list, which, unlike
								// the table-of-contents list, is not sorted.
								if (((IExtendedHelpViewer)(candidate)).UnderstandsContext(context, fileName))
								{
									names.AddObject(entry.Viewer.GetViewerName(), entry);
								}
							}
							int selected = selector.SelectContext(names);
							if (selected >= 0)
							{
								object selectedEntry = names.get_Objects(selected);
								ICustomHelpViewer selectedViewer = (selectedEntry as HelpViewerAdapter).Viewer;
								((IExtendedHelpViewer)(selectedViewer)).DisplayHelpByContext(context, fileName);
							}
							else
							{
								// A negative selection falls back to the last matching viewer
								// rather than showing nothing.
								HelpViewerHost.DisplayMatchedContext(ref match, this, context, fileName);
							}
						}
						finally
						{
							names.Free();
						}
					}
					else
					{
						HelpViewerHost.DisplayMatchedContext(ref match, this, context, fileName);
					}
				}
				else
				{
					HelpViewerHost.DisplayMatchedContext(ref match, this, context, fileName);
				}
			}
		}

		void
		IHelpSystem2.ShowContextHelp(int context, string fileName)
		{
			this.ShowContextHelp(context, fileName);
		}

		void
		IHelpSystem.ShowContextHelp(int context, string fileName)
		{
			this.ShowContextHelp(context, fileName);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ShowTableOfContents()
		{
			this.ShowTableOfContentsCore();
		}

		void
		IHelpSystem2.ShowTableOfContents()
		{
			this.ShowTableOfContents();
		}

		void
		IHelpSystem.ShowTableOfContents()
		{
			this.ShowTableOfContents();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ShowTopicHelp([In] string topic, [In] string fileName)
		{
			if (Borland.Delphi.Units.System.CompareStrings(fileName, "") != 0)
			{
				this.HelpFile = fileName;
			}
			// Raised when no extended viewer exists; if viewers exist but none accepts the topic,
			// the method returns without showing anything.
			if (this.extendedEntries.Count == 0)
			{
				throw new EHelpSystemException(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.RTLConsts), Strings.ResourceStrings.ResolveString(28788)));
			}
			int last = this.extendedEntries.Count - 1;
			for (int index = 0; index <= last; index++)
			{
				ICustomHelpViewer viewer = (this.extendedEntries[index] as HelpViewerAdapter).Viewer;
				IExtendedHelpViewer extendedViewer = (IExtendedHelpViewer)(viewer);
				// Only the first viewer, in registration order, that accepts the topic displays
				// it.
				if (extendedViewer.UnderstandsTopic(topic))
				{
					extendedViewer.DisplayTopic(topic);
					break;
				}
			}
		}

		void
		IHelpSystem2.ShowTopicHelp(string topic, string fileName)
		{
			this.ShowTopicHelp(topic, fileName);
		}

		void
		IHelpSystem.ShowTopicHelp(string topic, string fileName)
		{
			this.ShowTopicHelp(topic, fileName);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void AssignHelpSelector([In] IHelpSelector selector)
		{
			// Passing null removes the selector, so later multi-match requests use their fallback.
			this.helpSelector = selector;
		}

		void
		IHelpSystem2.AssignHelpSelector(IHelpSelector selector)
		{
			this.AssignHelpSelector(selector);
		}

		void
		IHelpSystem.AssignHelpSelector(IHelpSelector selector)
		{
			this.AssignHelpSelector(selector);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool Hook(int handle, [In] string fileName, ushort command, int data)
		{
			if (Borland.Delphi.Units.System.CompareStrings(fileName, "") != 0)
			{
				this.HelpFile = fileName;
			}
			// Commands 1 and 8 both pass data as the context number; 2 soft-shuts-down all
			// viewers; 3 shows the table of contents; any other command goes to CallWinHelp, whose
			// result is dropped.
			switch (command)
			{
				case 1:
				{
					this.ShowContextHelp(data, fileName);
					break;
				}
				case 8:
				{
					this.ShowContextHelp(data, fileName);
					break;
				}
				case 2:
				{
					this.SoftShutDownAll();
					break;
				}
				case 3:
				{
					this.ShowTableOfContentsCore();
					break;
				}
				default:
				{
					this.CallWinHelp(handle, fileName, command, data);
					break;
				}
			}
			// Always true once dispatch returns; exceptions from the called paths propagate
			// instead.
			return true;
		}

		bool
		IHelpSystem2.Hook(int handle, string fileName, ushort command, int data)
		{
			return this.Hook(handle, fileName, command, data);
		}

		bool
		IHelpSystem.Hook(int handle, string fileName, ushort command, int data)
		{
			return this.Hook(handle, fileName, command, data);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool UnderstandsKeyword([In] string keyword, [In] string fileName)
		{
			bool understood = false;
			bool useDefaultTopic = false;
			if (Borland.Delphi.Units.System.CompareStrings(fileName, "") != 0)
			{
				this.HelpFile = fileName;
			}
			// Shared across the loop so the finally block can restore the flag on the viewer just
			// queried.
			IHelpSystemFlags flags = null;
			int last = this.viewerEntries.Count - 1;
			for (int index = 0; index <= last; index++)
			{
				ICustomHelpViewer viewer = (this.viewerEntries[index] as HelpViewerAdapter).Viewer;
				try
				{
					object supported;
					bool hasFlags = Borland.Vcl.Units.SysUtils.Supports(viewer, typeof(IHelpSystemFlags).TypeHandle, out supported);
					flags = supported as IHelpSystemFlags;
					if (hasFlags)
					{
						// The viewer's default-topic setting is saved and switched off so the
						// query reports only real keyword matches.
						useDefaultTopic = flags.GetUseDefaultTopic();
						flags.SetUseDefaultTopic(false);
					}
					if (viewer.UnderstandsKeyword(keyword) > 0)
					{
						understood = true;
						Borland.Delphi.Units.System.ExceptionObject = null;
						break;
					}
				}
				finally
				{
					if (flags != null)
					{
						// Runs even on the break after a match, so every queried viewer gets its
						// saved setting back.
						flags.SetUseDefaultTopic(useDefaultTopic);
					}
				}
			}
			// False when there are no viewers or none understands the keyword.
			return understood;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public int GetHandle()
		{
			// Handle is only changed through its setter, so this is 0 until a caller assigns it.
			return this.Handle;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public string GetHelpFile()
		{
			return this.HelpFile;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Release([In] int viewerId)
		{
			// The id is removed from extendedEntries first, without freeing, and the adapter is
			// freed only after it leaves viewerEntries. Lists are searched from the end and only
			// one entry is removed; an unknown id changes nothing.
			for (int index = this.extendedEntries.Count - 1; index >= 0; index--)
			{
				if ((this.extendedEntries[index] as HelpViewerAdapter).HelpContext == viewerId)
				{
					this.extendedEntries.Delete(index);
					break;
				}
			}
			for (int index = this.viewerEntries.Count - 1; index >= 0; index--)
			{
				HelpViewerAdapter entry = this.viewerEntries[index] as HelpViewerAdapter;
				if (entry.HelpContext == viewerId)
				{
					this.viewerEntries.Delete(index);
					entry.Free();
					break;
				}
			}
		}

		[Browsable(false)]
		public int Handle
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.handleValue;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.handleValue = value;
			}
		}

		[Browsable(false)]
		public string HelpFile
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.helpFile;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.helpFile = value;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Destroy()
		{
			// Tear-down is left to TObjectHelper.Free.
			TObjectHelper.Free(this);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[return: TAliasType(typeof(ComponentClassType))]
		public ComponentClassType GetClassType()
		{
			return TObjectHelper.ClassType(this);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethodAttribute(4u)]
		public static string GetClassName(HelpViewerHostClass classRef)
		{
			return TObjectHelper.ClassName(classRef);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethodAttribute(4u)]
		public static bool IsClassNamed(HelpViewerHostClass classRef, [In] string name)
		{
			return TObjectHelper.ClassNameIs(classRef, name);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethodAttribute(4u)]
		[return: TAliasType(typeof(ComponentClassType))]
		public static ComponentClassType GetClassParent(HelpViewerHostClass classRef)
		{
			return TObjectHelper.ClassParent(classRef);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethodAttribute(4u)]
		public static Type GetClassInfo(HelpViewerHostClass classRef)
		{
			return TObjectHelper.ClassInfo(classRef);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethodAttribute(4u)]
		public static bool InheritsFromClass(HelpViewerHostClass classRef, ComponentClassType ancestor)
		{
			return TObjectHelper.InheritsFrom(classRef, ancestor);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethodAttribute(4u)]
		public static MemberInfo GetMethodAddress(HelpViewerHostClass classRef, [In] string name)
		{
			return TObjectHelper.MethodAddress(classRef, name);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethodAttribute(4u)]
		public static string GetMethodName(HelpViewerHostClass classRef, MemberInfo method)
		{
			return TObjectHelper.MethodName(classRef, method);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public object GetFieldAddress([In] string name)
		{
			return TObjectHelper.FieldAddress(this, name);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Dispatch(ref object message)
		{
			TObjectHelper.Dispatch(this, ref message);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static HelpViewerHost()
		{
			// Makes sure the runtime and the HelpIntfs unit's static constructor have run before
			// any instance is used.
			Bootstrap.RuntimeInitializer.Initialize();
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.HelpIntfs).TypeHandle);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void DisplayMatchedContext([In] ref CountHolder match, [In] HelpViewerHost host, [In] int context, [In] string fileName)
		{
			// match.Count must be a valid index into extendedEntries, as set by the scan in
			// ShowContextHelp.
			ICustomHelpViewer viewer = (host.extendedEntries[match.Count] as HelpViewerAdapter).Viewer;
			((IExtendedHelpViewer)(viewer)).DisplayHelpByContext(context, fileName);
		}

		[CLSCompliant(false)]
		[ComVisible(false)]
		public class HelpViewerHostClass : ComponentClassType
		{
			/// <summary>
			/// The single class-reference object for HelpViewerHost, created in the static
			/// constructor below.
			/// </summary>
			public static HelpViewerHostClass Instance;

			[MethodImpl(MethodImplOptions.NoInlining)]
			public HelpViewerHostClass()
			{
				Bootstrap.RuntimeInitializer.Initialize();
				// Ties this class reference to HelpViewerHost, so type queries through it describe
				// that class.
				this.FInstanceTypeHandle = typeof(HelpViewerHost).TypeHandle;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			static HelpViewerHostClass()
			{
				Bootstrap.RuntimeInitializer.Initialize();
				HelpViewerHostClass.Instance = new HelpViewerHostClass();
				// Also runs HelpViewerHost's static constructor, so runtime setup is done
				// whichever type is touched first.
				RuntimeHelpers.RunClassConstructor(typeof(HelpViewerHost).TypeHandle);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual object CreateInstance()
			{
				// Creates a host through the parameterless constructor, with empty lists and ids
				// starting at 1.
				return new HelpViewerHost();
			}
		}
	}
}
