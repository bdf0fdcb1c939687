/*
 * Shares one reference-counted copy of each distinct resource-data value among graphics objects,
 * using a table that maps equal values to a single live instance. TAtomicValues keys a Hashtable
 * by hash code and keeps a chain of WeakEntry nodes per key, each holding a weak reference, so
 * equal values resolve to the stored one that is still alive. ResourceCache sits on top of it.
 * Acquire looks up the canonical instance and raises its RefCount, Release lowers the count and at
 * zero removes the instance from the table and frees it, and SetResource swaps an object's data
 * through both. TResData is the abstract base for the shared data and owns a native handle that
 * Dispose deletes.
 */
using System;
using Borland.Delphi;
using Borland.Vcl;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Reflection;
namespace HandleStore
{
		/// <summary>
		/// Two locks are in play: ResourceCache locks itself around reference counts, and
		/// TAtomicValues locks itself around its chains. Monitor locks are re-entrant, so
		/// SetResource can call Acquire and Release while it already holds the cache lock.
		/// </summary>
		internal class ResourceCache
		{
			/// <summary>
			/// Holds only weak references, so the RefCount kept on each value decides when a value
			/// is freed, not the presence of the value in this table.
			/// </summary>
			public TAtomicValues AtomicValues;
			/// <summary>
			/// Returns the instance already stored for a value equal to a, or a itself if none is
			/// stored, and counts one more holder on the returned instance. Callers must keep the
			/// returned object rather than a. For example, if x is stored with RefCount 2 and an
			/// equal y is passed, x comes back with RefCount 3 and y's count is left alone.
			/// </summary>
			public Borland.Vcl.TResData Acquire(TResData a)
			{
				Lock();
				TResData b;
				
				try
				{
					b = (TResData)AtomicValues.GetAtomicValueOf(a);
					b.RefCount++;
				}
				finally
				{
					Unlock();
				}
				return b;
			}
			
			/// <summary>
			/// Replaces a's data with the shared instance equal to b and drops a's hold on its old
			/// data. Acquire runs before Release so that when b equals the old data the count goes
			/// from n to n+1 and back to n. It never passes through zero, which would free the
			/// instance a is about to keep.
			/// </summary>
			public void SetResource(TGraphicsObject a, TResData b)
			{
				Lock();
				
				try
				{
					TResData c = a.ResourceData;
					a.ResourceData = Acquire(b);
					// Changed fires only when the new shared instance differs by Equals from the
					// previous one, so assigning an equal value again sends no notification.
					if (!(a.ResourceData.Equals(c)))
					{
						a.Changed();
					}
					Release(c);
				}
				finally
				{
					Unlock();
				}
			}
			
			/// <summary>
			/// Gives up one hold on a. At zero the instance is first unlinked from the table, so a
			/// later Acquire of an equal value cannot hand back the object being freed, and then it
			/// is freed. Pass the instance Acquire returned, since that is the one carrying the
			/// count.
			/// </summary>
			public void Release(TResData a)
			{
				Lock();
				
				try
				{
					a.RefCount--;
					if (a.RefCount == 0)
					{
						AtomicValues.RemoveAtomicValueOf(a);
						a.Free();
					}
				}
				finally
				{
					Unlock();
				}
			}
			
			/// <summary>
			/// Every Lock must be matched by Unlock on the same thread, as the try/finally blocks
			/// in this class do.
			/// </summary>
			public void Lock()
			{
				System.Threading.Monitor.Enter(this);
			}
			
			public void Unlock()
			{
				System.Threading.Monitor.Exit(this);
			}
			
			/// <summary>
			/// Runs the runtime bootstrap before creating the empty table that later Acquire calls
			/// use.
			/// </summary>
			public ResourceCache()
			{
				Bootstrap.RuntimeInitializer.Initialize();
				AtomicValues = new TAtomicValues();
			}
			
			/// <summary>
			/// This and the members down to DispatchMessage forward to TObjectHelper, with this
			/// instance or the given metaclass as the receiver.
			/// </summary>
			public void FreeSelf()
			{
				TObjectHelper.Free(this);
			}
			
			[return:Borland.Delphi.TAliasType(typeof(ComponentClassType))]
			public ComponentClassType GetClassType()
			{
				return TObjectHelper.ClassType(this);
			}
			
			[TMethodAttribute(4U)]
			public static string GetClassName(ResourceCache.ResourceCacheMetaclass a)
			{
				return TObjectHelper.ClassName(a);
			}
			
			[TMethodAttribute(4U)]
			public static bool HasClassName(ResourceCache.ResourceCacheMetaclass a, [In] string  b)
			{
				return TObjectHelper.ClassNameIs(a, b);
			}
			
			[TMethodAttribute(4U)]
			[return:Borland.Delphi.TAliasType(typeof(ComponentClassType))]
			public static ComponentClassType GetClassParent(ResourceCache.ResourceCacheMetaclass a)
			{
				return TObjectHelper.ClassParent(a);
			}
			
			[TMethodAttribute(4U)]
			public static Type GetClassInfo(ResourceCache.ResourceCacheMetaclass a)
			{
				return TObjectHelper.ClassInfo(a);
			}
			
			[TMethodAttribute(4U)]
			public static bool InheritsFromClass(ResourceCache.ResourceCacheMetaclass a, ComponentClassType b)
			{
				return TObjectHelper.InheritsFrom(a, b);
			}
			
			[TMethodAttribute(4U)]
			public static MemberInfo GetMethodAddress(ResourceCache.ResourceCacheMetaclass a, [In] string  b)
			{
				return TObjectHelper.MethodAddress(a, b);
			}
			
			[TMethodAttribute(4U)]
			public static string GetMethodName(ResourceCache.ResourceCacheMetaclass a, MemberInfo b)
			{
				return TObjectHelper.MethodName(a, b);
			}
			
			public object GetFieldAddress([In] string  a)
			{
				return TObjectHelper.FieldAddress(this, a);
			}
			
			public void DispatchMessage(ref object a)
			{
				TObjectHelper.Dispatch(this, ref a);
			}
			
			/// <summary>
			/// Forces the Graphics unit's class constructor to run before this type is used.
			/// </summary>
			static ResourceCache()
			{
				Bootstrap.RuntimeInitializer.Initialize();
				RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
			}
			
			[ComVisible(false)]
			[CLSCompliant(false)]
			public class ResourceCacheMetaclass : ComponentClassType
			{
				public static ResourceCache.ResourceCacheMetaclass Instance;
				public ResourceCacheMetaclass()
				{
					Bootstrap.RuntimeInitializer.Initialize();
					FInstanceTypeHandle = typeof(ResourceCache).TypeHandle;
				}
				
				static ResourceCacheMetaclass()
				{
					Bootstrap.RuntimeInitializer.Initialize();
					Instance = new ResourceCache.ResourceCacheMetaclass();
					// Runs ResourceCache's static constructor right after Instance is set, so the
					// owning type is initialised as soon as the metaclass is touched.
					RuntimeHelpers.RunClassConstructor(typeof(ResourceCache).TypeHandle);
				}
				
				
				public virtual object CreateInstance()
				{
					object  a = new ResourceCache();
					return a;
				}
				
			}
		}
}
namespace Borland.Vcl
{
		/// <summary>
		/// RefCount is raised by ResourceCache.Acquire and lowered by Release under the cache's
		/// lock. Subclasses supply the native handle through GetHandle and ClearHandle.
		/// </summary>
		[TUnitName("Borland.Vcl.Graphics")]
		public abstract class TResData : IDisposable
		{
			public int RefCount;
			/// <summary>
			/// Set once Dispose has run, so any further call does nothing.
			/// </summary>
			protected internal bool Disposed_;
			[return:Borland.Vcl.THandle]
			protected internal abstract IntPtr GetHandle();
			
			protected internal abstract void ClearHandle();
			
			/// <summary>
			/// Deletes the native object behind Handle with DeleteObject and then calls
			/// ClearHandle. A zero handle skips the delete. In either case finalization is
			/// suppressed and the instance is marked disposed, so later calls return at once.
			/// </summary>
			public virtual void Dispose()
			{
				if (!Disposed_)
				{
					GC.SuppressFinalize(this);
					IntPtr a = this.Handle;
					if (a != IntPtr.Zero)
					{
						Interop.NativeMethods.DeleteObject(a);
						ClearHandle();
					}
					Disposed_ = true;
				}
			}
			
			/// <summary>
			/// Makes a shallow copy that does not keep the source's handle and starts with RefCount
			/// 0. For example, cloning data with RefCount 3 gives a copy with RefCount 0 while the
			/// source keeps 3, and disposing the copy does not delete the source's native object.
			/// </summary>
			public TResData Clone()
			{
				TResData a = (TResData)MemberwiseClone();
				a.ClearHandle();
				a.RefCount = 0;
				return a;
			}
			
				[System.ComponentModel.Browsable(false)]
			[THandle]
			public IntPtr  Handle
			{
				[return:Borland.Vcl.THandle]
				get
				{
					return this.GetHandle();
				}
			}
			
			public void Free()
			{
				TObjectHelper.Free(this);
			}
			
			[return:Borland.Delphi.TAliasType(typeof(ComponentClassType))]
			public ComponentClassType ClassType()
			{
				return TObjectHelper.ClassType(this);
			}
			
			[TMethodAttribute(4U)]
			public static string ClassName(TResData.TResDataMetaclass Self)
			{
				return TObjectHelper.ClassName(Self);
			}
			
			[TMethodAttribute(4U)]
			public static bool ClassNameIs(TResData.TResDataMetaclass Self, [In] string  Name)
			{
				return TObjectHelper.ClassNameIs(Self, Name);
			}
			
			[TMethodAttribute(4U)]
			[return:Borland.Delphi.TAliasType(typeof(ComponentClassType))]
			public static ComponentClassType ClassParent(TResData.TResDataMetaclass Self)
			{
				return TObjectHelper.ClassParent(Self);
			}
			
			[TMethodAttribute(4U)]
			public static Type ClassInfo(TResData.TResDataMetaclass Self)
			{
				return TObjectHelper.ClassInfo(Self);
			}
			
			[TMethodAttribute(4U)]
			public static bool InheritsFrom(TResData.TResDataMetaclass Self, ComponentClassType AClass)
			{
				return TObjectHelper.InheritsFrom(Self, AClass);
			}
			
			[TMethodAttribute(4U)]
			public static MemberInfo MethodAddress(TResData.TResDataMetaclass Self, [In] string  AName)
			{
				return TObjectHelper.MethodAddress(Self, AName);
			}
			
			[TMethodAttribute(4U)]
			public static string MethodName(TResData.TResDataMetaclass Self, MemberInfo ACode)
			{
				return TObjectHelper.MethodName(Self, ACode);
			}
			
			public object FieldAddress([In] string  AName)
			{
				return TObjectHelper.FieldAddress(this, AName);
			}
			
			public void Dispatch(ref object Message)
			{
				TObjectHelper.Dispatch(this, ref Message);
			}
			
			static TResData()
			{
				Bootstrap.RuntimeInitializer.Initialize();
				RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
			}
			
			public TResData()
			{
				Bootstrap.RuntimeInitializer.Initialize();
			}
			
			[ComVisible(false)]
			[CLSCompliant(false)]
			public class TResDataMetaclass : ComponentClassType
			{
				public static TResData.TResDataMetaclass Instance;
				public TResDataMetaclass()
				{
					Bootstrap.RuntimeInitializer.Initialize();
					FInstanceTypeHandle = typeof(TResData).TypeHandle;
				}
				
				static TResDataMetaclass()
				{
					Bootstrap.RuntimeInitializer.Initialize();
					Instance = new TResData.TResDataMetaclass();
					RuntimeHelpers.RunClassConstructor(typeof(TResData).TypeHandle);
				}
				
				
				/// <summary>
				/// Returns null because TResData is abstract and cannot be constructed.
				/// </summary>
				public virtual object CreateInstance()
				{
					return null;
				}
				
			}
			
		}
}
namespace WeakValues
{
		/// <summary>
		/// Node of a per-hash-code chain in TAtomicValues. Next links to the next node with the
		/// same hash, and Reference points to the value without keeping it alive.
		/// </summary>
		internal class WeakEntry
		{
			public WeakEntry Next;
			public System.WeakReference Reference;
			public void FreeEntry()
			{
				TObjectHelper.Free(this);
			}
			
			[return:Borland.Delphi.TAliasType(typeof(ComponentClassType))]
			public ComponentClassType GetClassType()
			{
				return TObjectHelper.ClassType(this);
			}
			
			[TMethodAttribute(4U)]
			public static string GetClassName(WeakEntry.WeakEntryMetaclass a)
			{
				return TObjectHelper.ClassName(a);
			}
			
			[TMethodAttribute(4U)]
			public static bool HasClassName(WeakEntry.WeakEntryMetaclass a, [In] string  b)
			{
				return TObjectHelper.ClassNameIs(a, b);
			}
			
			[TMethodAttribute(4U)]
			[return:Borland.Delphi.TAliasType(typeof(ComponentClassType))]
			public static ComponentClassType GetClassParent(WeakEntry.WeakEntryMetaclass a)
			{
				return TObjectHelper.ClassParent(a);
			}
			
			[TMethodAttribute(4U)]
			public static Type GetClassInfo(WeakEntry.WeakEntryMetaclass a)
			{
				return TObjectHelper.ClassInfo(a);
			}
			
			[TMethodAttribute(4U)]
			public static bool InheritsFromClass(WeakEntry.WeakEntryMetaclass a, ComponentClassType b)
			{
				return TObjectHelper.InheritsFrom(a, b);
			}
			
			[TMethodAttribute(4U)]
			public static MemberInfo GetMethodAddress(WeakEntry.WeakEntryMetaclass a, [In] string  b)
			{
				return TObjectHelper.MethodAddress(a, b);
			}
			
			[TMethodAttribute(4U)]
			public static string GetMethodName(WeakEntry.WeakEntryMetaclass a, MemberInfo b)
			{
				return TObjectHelper.MethodName(a, b);
			}
			
			public object GetFieldAddress([In] string  a)
			{
				return TObjectHelper.FieldAddress(this, a);
			}
			
			public void DispatchMessage(ref object a)
			{
				TObjectHelper.Dispatch(this, ref a);
			}
			
			static WeakEntry()
			{
				Bootstrap.RuntimeInitializer.Initialize();
				// Makes sure the Classes unit's class constructor has run first.
				RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
			}
			
			public WeakEntry()
			{
				Bootstrap.RuntimeInitializer.Initialize();
			}
			
			[ComVisible(false)]
			[CLSCompliant(false)]
			public class WeakEntryMetaclass : ComponentClassType
			{
				public static WeakEntry.WeakEntryMetaclass Instance;
				public WeakEntryMetaclass()
				{
					Bootstrap.RuntimeInitializer.Initialize();
					FInstanceTypeHandle = typeof(WeakEntry).TypeHandle;
				}
				
				static WeakEntryMetaclass()
				{
					Bootstrap.RuntimeInitializer.Initialize();
					Instance = new WeakEntry.WeakEntryMetaclass();
					RuntimeHelpers.RunClassConstructor(typeof(WeakEntry).TypeHandle);
				}
				
				
				public virtual object CreateInstance()
				{
					object  a = new WeakEntry();
					return a;
				}
				
			}
			
		}
}
namespace Borland.Vcl
{
		/// <summary>
		/// Interning table in which Entries maps a boxed hash code to the head WeakEntry of a
		/// chain. Distinct values can share a hash, so they are told apart with Equals along the
		/// chain. A stored value must keep its hash code and equality stable, or lookups and
		/// removals go to a different chain.
		/// </summary>
		[TUnitName("Borland.Vcl.Classes")]
		public class TAtomicValues : System.Collections.IEnumerable
		{
			internal System.Collections.Hashtable Entries;
			/// <summary>
			/// Walks the chain for Value's hash under the table's lock and returns the first live
			/// target that equals Value. If none matches, a new node for Value is pushed at the
			/// head and Value itself is returned. Example: after x is stored, asking for an equal y
			/// returns x; asking for z with the same hash but not equal puts z's node in front of
			/// x's.
			/// </summary>
			public object GetAtomicValueOf(object Value)
			{
				object a = null;
				System.Threading.Monitor.Enter(this);
				try
				{
					int b = Value.GetHashCode();
					WeakValues.WeakEntry d = null;
					WeakValues.WeakEntry e = (WeakValues.WeakEntry)Entries[(b)];
					// f tracks the chain head as it changes, and g keeps the original head so the
					// Hashtable is written only when the head has moved.
					WeakValues.WeakEntry f = e;
					WeakValues.WeakEntry g = e;
					if (e != null)
					{
						do
						{
							// A node whose target was collected is spliced out: at the head by
							// moving f past it, further along by linking the previous node past
							// it.
							if (!(e.Reference.IsAlive))
							{
								if (d == null)
								{
									f = e.Next;
								}
								else
								{
									d.Next = e.Next;
									// Stepping e back to d makes the d = e, e = e.Next below
									// continue from the node before the removed one.
									e = d;
								}
							}
							else
							{
								a = e.Reference.Target;
								// a may hold a target that is not equal here. It is replaced with
								// Value below if the walk ends without a match.
								if ((a != null) && a.Equals(Value))
								{
									break;
								}
							}
							d = e;
							e = e.Next;
						}
						while (e != null);
					}
					// e is null only when the walk ran off the end without a match, which includes
					// an empty chain.
					if (e == null)
					{
						a = Value;
						e = new WeakValues.WeakEntry();
						e.Reference = new System.WeakReference(Value);
						e.Next = f;
						f = e;
					}
					if (!object.Equals(f, g))
					{
						Entries[(b)] = f;
					}
				}
				finally
				{
					System.Threading.Monitor.Exit(this);
				}
				return a;
			}
			
			/// <summary>
			/// Reads the value from one Hashtable entry as produced by GetEnumerator. It returns
			/// the target of the chain's head node if that target is still alive, and null
			/// otherwise, including when Entry.Value is not a WeakEntry. Later nodes in the same
			/// chain are not reached through this call.
			/// </summary>
			public object GetAtomicValueFromEntry(System.Collections.DictionaryEntry Entry)
			{
				WeakValues.WeakEntry a;
				object  b = null;
				if ((Entry.Value is WeakValues.WeakEntry))
				{
					a = (WeakValues.WeakEntry)Entry.Value;
					if ((a != null) && a.Reference.IsAlive)
					{
						b = a.Reference.Target;
					}
				}
				return b;
			}
			
			/// <summary>
			/// Unlinks the first node in Value's chain whose live target equals Value, then stops.
			/// Collected nodes have a null Target, so they are skipped rather than removed. If the
			/// match was the only node, the hash key is removed from Entries. If it was the head,
			/// the next node becomes the head. No match leaves the table unchanged.
			/// </summary>
			public void RemoveAtomicValueOf(object Value)
			{
				System.Threading.Monitor.Enter(this);
				try
				{
					int a = Value.GetHashCode();
					WeakValues.WeakEntry d = null;
					WeakValues.WeakEntry c = (WeakValues.WeakEntry)Entries[(a)];
					while (c != null)
					{
						object b = c.Reference.Target;
						if ((b != null) && Value.Equals(b))
						{
							if (d == null)
							{
								if (c.Next == null)
								{
									Entries.Remove(a);
								}
								else
								{
									Entries[(a)] = c.Next;
								}
							}
							else
							{
								d.Next = c.Next;
							}
							break;
						}
						d = c;
						c = c.Next;
					}
				}
				finally
				{
					System.Threading.Monitor.Exit(this);
				}
			}
			
			/// <summary>
			/// Enumerates the raw Hashtable, yielding DictionaryEntry items whose Key is a hash
			/// code and whose Value is a chain head. Pass each item to GetAtomicValueFromEntry to
			/// get the stored value.
			/// </summary>
			public System.Collections.IEnumerator GetEnumerator()
			{
				System.Collections.IEnumerator a = Entries.GetEnumerator();
				return a;
			}
			
			/// <summary>
			/// Starts with an empty Hashtable, so the first lookup for any hash finds no chain and
			/// stores the value it was given.
			/// </summary>
			public TAtomicValues()
			{
				Bootstrap.RuntimeInitializer.Initialize();
				Entries = new System.Collections.Hashtable();
			}
			
			public void Free()
			{
				TObjectHelper.Free(this);
			}
			
			[return:Borland.Delphi.TAliasType(typeof(ComponentClassType))]
			public ComponentClassType ClassType()
			{
				return TObjectHelper.ClassType(this);
			}
			
			[TMethodAttribute(4U)]
			public static string ClassName(TAtomicValues.AtomicValuesMetaclass Self)
			{
				return TObjectHelper.ClassName(Self);
			}
			
			[TMethodAttribute(4U)]
			public static bool ClassNameIs(TAtomicValues.AtomicValuesMetaclass Self, [In] string  Name)
			{
				return TObjectHelper.ClassNameIs(Self, Name);
			}
			
			[TMethodAttribute(4U)]
			[return:Borland.Delphi.TAliasType(typeof(ComponentClassType))]
			public static ComponentClassType ClassParent(TAtomicValues.AtomicValuesMetaclass Self)
			{
				return TObjectHelper.ClassParent(Self);
			}
			
			[TMethodAttribute(4U)]
			public static Type ClassInfo(TAtomicValues.AtomicValuesMetaclass Self)
			{
				return TObjectHelper.ClassInfo(Self);
			}
			
			[TMethodAttribute(4U)]
			public static bool InheritsFrom(TAtomicValues.AtomicValuesMetaclass Self, ComponentClassType AClass)
			{
				return TObjectHelper.InheritsFrom(Self, AClass);
			}
			
			[TMethodAttribute(4U)]
			public static MemberInfo MethodAddress(TAtomicValues.AtomicValuesMetaclass Self, [In] string  AName)
			{
				return TObjectHelper.MethodAddress(Self, AName);
			}
			
			[TMethodAttribute(4U)]
			public static string MethodName(TAtomicValues.AtomicValuesMetaclass Self, MemberInfo ACode)
			{
				return TObjectHelper.MethodName(Self, ACode);
			}
			
			public object FieldAddress([In] string  AName)
			{
				return TObjectHelper.FieldAddress(this, AName);
			}
			
			public void Dispatch(ref object Message)
			{
				TObjectHelper.Dispatch(this, ref Message);
			}
			
			static TAtomicValues()
			{
				Bootstrap.RuntimeInitializer.Initialize();
				RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
			}
			
			[ComVisible(false)]
			[CLSCompliant(false)]
			public class AtomicValuesMetaclass : ComponentClassType
			{
				public static TAtomicValues.AtomicValuesMetaclass Instance;
				public AtomicValuesMetaclass()
				{
					Bootstrap.RuntimeInitializer.Initialize();
					FInstanceTypeHandle = typeof(TAtomicValues).TypeHandle;
				}
				
				static AtomicValuesMetaclass()
				{
					Bootstrap.RuntimeInitializer.Initialize();
					// The single metaclass Instance exists before TAtomicValues' own static
					// constructor is forced to run on the next line.
					Instance = new TAtomicValues.AtomicValuesMetaclass();
					RuntimeHelpers.RunClassConstructor(typeof(TAtomicValues).TypeHandle);
				}
				
				
				public virtual object CreateInstance()
				{
					object  a = new TAtomicValues();
					return a;
				}
				
			}
			
		}
}
