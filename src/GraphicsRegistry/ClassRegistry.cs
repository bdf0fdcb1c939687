/*
 * Keeps a registry that maps 16-bit ids to VCL graphic class references. They are stored as two
 * parallel TLists, where Classes[i] belongs to Ids[i]. The constructor seeds ids 3 and 14 with the
 * metafile metaclass and id 2 with the bitmap class info. Register, FindClass and Unregister all
 * keep the two lists the same length and in the same order. The nested metaclass exposes a shared
 * Instance whose CreateInstance builds a seeded registry, and the remaining members forward class
 * and method queries to TObjectHelper.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.XPath;
using System.Xml.Serialization;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
namespace GraphicsRegistry
{
	internal class ClassRegistry : IDisposable
	{
		#region Borland VCL  

		[CLSCompliant(false)]
		[ComVisible(false)]
		public class RegistryMetaclass : Borland.Delphi.ComponentClassType
		{
			[MethodImpl(MethodImplOptions.NoInlining)] 
			public RegistryMetaclass()
			{
				Bootstrap.RuntimeInitializer.Initialize();
				FInstanceTypeHandle = typeof(ClassRegistry).TypeHandle;
			}
			public static RegistryMetaclass Instance;
			[MethodImpl(MethodImplOptions.NoInlining)] 
			static RegistryMetaclass()
			{
				Bootstrap.RuntimeInitializer.Initialize();
				Instance = new RegistryMetaclass();
				// Runs ClassRegistry's static constructor after Instance is set, so the Graphics
				// unit is initialized by the time the metaclass is in use.
				RuntimeHelpers.RunClassConstructor(typeof(GraphicsRegistry.ClassRegistry).TypeHandle);
			}

			[MethodImpl(MethodImplOptions.NoInlining)] 
			public virtual object CreateInstance() 
			{
				// The new registry already holds the three entries added by the constructor.
				object a = new ClassRegistry();
				return a;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)] 
		static ClassRegistry()
		{
			Bootstrap.RuntimeInitializer.Initialize();
			// Runs the Graphics unit's class constructor before any registry is built, since the
			// constructor reads the metafile and bitmap class infos.
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
		}

		protected internal bool IsDisposed;

		internal Borland.Vcl.TList Classes;
		internal Borland.Vcl.TList Ids;

		[MethodImpl(MethodImplOptions.NoInlining)] 
		public ClassRegistry()
		{
			Bootstrap.RuntimeInitializer.Initialize();
		    Classes = new Borland.Vcl.TList();
			Ids = new Borland.Vcl.TList();
			// Ids 3 and 14 both map to the same metafile metaclass, and any id registered again
			// later shadows these entries because FindClass searches from the end.
			Register(3, Borland.Vcl.TMetafile.MetafileMetaclass.Instance);
		    Register(14, Borland.Vcl.TMetafile.MetafileMetaclass.Instance);
		    Register(2, Borland.Vcl.TBitmap.BitmapClassInfo.Instance110);
		}

		[MethodImpl(MethodImplOptions.NoInlining)] 
		public virtual void Dispose()
		{
			// The flag makes a second Dispose do nothing instead of freeing the lists twice.
			if (!IsDisposed)
			{
				Borland.Delphi.TObjectHelper.Free(Classes);
				Classes = null;
				Borland.Delphi.TObjectHelper.Free(Ids);
				Ids = null;
				IsDisposed = true;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)] 
		public void Register(System.UInt16 a, [Borland.Delphi.TAliasType(typeof(Borland.Vcl.TGraphic.GraphicClassRef))] Borland.Vcl.TGraphic.GraphicClassRef AClass)
		{
			int jcn;
		    // jcn is the index where the class was added, kept so it can be removed again if
		    // adding the id fails.
		    jcn = Classes.Add(AClass);
			try 
			{
				Ids.Add((System.Int32) a );
			}
			catch (System.Exception e) 
			{
				System.Object vj7;
		        vj7 = e;
		        // Records the exception in the Delphi runtime's ExceptionObject, then deletes the
		        // class at jcn so both lists stay equal in length before the original exception is
		        // rethrown.
		        Borland.Delphi.Units.System.ExceptionObject = vj7;
		        Classes.Delete(jcn);
		        throw;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)] 
		[return: Borland.Delphi.TAliasType(typeof(Borland.Vcl.TGraphic.GraphicClassRef))]
		public Borland.Vcl.TGraphic.GraphicClassRef FindClass(System.UInt16 a)
		{
			Borland.Vcl.TGraphic.GraphicClassRef Result = null;
			int i;
			// Scans from the last entry down, so the most recent registration of an id wins. For
			// example, registering id 2 again after the constructor makes FindClass(2) return the
			// new class. When no id matches, Result stays null.
			for (i = Ids.Count - 1; i >= 0; i--)
			{
				if (((System.Int32) Ids[i]) == a)
				{
					// The as cast yields null if the stored entry's class info is not a
					// GraphicClassRef.
					Result = Borland.Delphi.Units.System.GetObjectClassInfo(Classes[i]) as Borland.Vcl.TGraphic.GraphicClassRef;
					break;
				}
			}
			return Result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)] 
		public void Unregister([Borland.Delphi.TAliasType(typeof(Borland.Vcl.TGraphic.GraphicClassRef))] Borland.Vcl.TGraphic.GraphicClassRef AClass)
		{
			int i;
			// Walks backwards so deleting index i never shifts entries still to be visited. Every
			// entry whose class inherits from AClass is removed, not just an exact match, and both
			// lists are deleted at the same index to keep them paired.
			for (i = Classes.Count - 1; i >= 0; i--)
			{
				if (Borland.Vcl.TGraphic.InheritsFrom(Borland.Delphi.Units.System.GetObjectClassInfo(Classes[i]) as Borland.Vcl.TGraphic.GraphicClassRef, AClass))
				{
					Classes.Delete(i);
					Ids.Delete(i);
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)] 
		public void DestroyObject()
		{
			Borland.Delphi.TObjectHelper.Free(this);
		}

		[MethodImpl(MethodImplOptions.NoInlining)] 
		[return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.ComponentClassType))]
		public Borland.Delphi.ComponentClassType GetClassType()
		{
			Borland.Delphi.ComponentClassType Result;
			Result = Borland.Delphi.TObjectHelper.ClassType(this);
			return Result;
		}

		/// <summary>
		/// This and the following static helpers pass the metaclass a straight to the matching
		/// TObjectHelper query and return its result unchanged.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)] 
		[Borland.Delphi.TMethodAttribute(4u)]
		public static System.String GetClassName(RegistryMetaclass a)
		{
			System.String Result;
			Result = Borland.Delphi.TObjectHelper.ClassName(a);
			return Result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)] 
		[Borland.Delphi.TMethodAttribute(4u)]
		public static bool IsClassNamed(RegistryMetaclass a, [System.Runtime.InteropServices.In] System.String b)
		{
			bool Result;
			Result = Borland.Delphi.TObjectHelper.ClassNameIs(a, b);
			return Result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)] 
		[Borland.Delphi.TMethodAttribute(4u)]
		[return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.ComponentClassType))]
		public static Borland.Delphi.ComponentClassType GetClassParent(RegistryMetaclass a)
		{
			Borland.Delphi.ComponentClassType Result;
			Result = Borland.Delphi.TObjectHelper.ClassParent(a);
			return Result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)] 
		[Borland.Delphi.TMethodAttribute(4u)]
		public static Type GetClassInfo(RegistryMetaclass a)
		{
			Type Result;
			Result = Borland.Delphi.TObjectHelper.ClassInfo(a);
			return Result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)] 
		[Borland.Delphi.TMethodAttribute(4u)]
		public static bool InheritsFromClass(RegistryMetaclass a, Borland.Delphi.ComponentClassType b)
		{
			bool Result;
			Result = Borland.Delphi.TObjectHelper.InheritsFrom(a, b);
			return Result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)] 
		[Borland.Delphi.TMethodAttribute(4u)]
		public static MemberInfo GetMethodAddress(RegistryMetaclass a, [System.Runtime.InteropServices.In] System.String b)
		{
			MemberInfo Result;
			Result = Borland.Delphi.TObjectHelper.MethodAddress(a, b);
			return Result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)] 
		[Borland.Delphi.TMethodAttribute(4u)]
		public static System.String GetMethodName(RegistryMetaclass a, MemberInfo b)
		{
			System.String Result;
			Result = Borland.Delphi.TObjectHelper.MethodName(a, b);
			return Result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)] 
		public object GetFieldAddress([System.Runtime.InteropServices.In] System.String a)
		{
			object Result;
			// Looks up the field named a on this instance through TObjectHelper.
			Result = Borland.Delphi.TObjectHelper.FieldAddress(this, a);
			return Result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)] 
		public void DispatchMessage(ref System.Object a)
		{
			// The message object is passed by reference, so whatever Dispatch reaches can replace
			// it for the caller.
			Borland.Delphi.TObjectHelper.Dispatch(this, ref a);
		}

		#endregion  
	}
}
