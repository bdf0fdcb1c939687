/*
 * Models one node of a layer tree: each layer carries an order, a parent reference, hidden and
 * locked flags, a name, a path, tags, an extent, child layers, features and one name pair. The
 * constructor creates the four owned containers, and Dispose frees those same four once; the
 * parent and extent are not freed here. As in the other record types, the nested metaclass
 * singleton and the static helpers route class queries through TObjectHelper. The static
 * constructor forces the GisFileWMS unit's initializer to run first.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Vcl;

namespace GisLayers
{
	internal class GisLayer : IDisposable
	{
		public class GisLayerMetaclass : ComponentClassType
		{
			
			public static GisLayerMetaclass Instance;
			
			public GisLayerMetaclass()
			{
				FInstanceTypeHandle = typeof(GisLayer).TypeHandle;
			}
			
			static GisLayerMetaclass()
			{
				Instance = new GisLayerMetaclass();
			}
			
			public virtual object CreateInstance()
			{
				object result = new GisLayer();
				return result;
			}
		}
		internal int Order;
		/// <summary>
		/// Link back to the containing layer; nothing in this class sets it, so a layer stays
		/// without a parent until a caller assigns one.
		/// </summary>
		internal GisLayer Parent;
		internal bool IsHidden;
		internal bool IsLocked;
		internal string Name;
		internal string Path;
		internal TStringList Tags;
		internal LorlaRel.NDK.DRAROVEL_Extent Extent;
		internal TObjectList Children;
		internal TObjectList Features;
		internal KeyValuePairs.NamePair Pair;
		/// <summary>
		/// Guards Dispose so that a second call skips the frees; it is set only after all four
		/// owned objects have been released.
		/// </summary>
		protected internal bool Disposed;
		public GisLayer()
		{
			Children = new TObjectList();
			Features = new TObjectList();
			Pair = new KeyValuePairs.NamePair();
			Tags = new TStringList();
		}
		
		public virtual void Dispose()
		{
			if ( ! Disposed )
			{
				Children.Free();
				Features.Free();
				// NamePair declares no Free method, so it is released through FreeInstance, which
				// passes it on to TObjectHelper.Free.
				Pair.FreeInstance();
				Tags.Free();
				Disposed = true;
			}
		}
		
		public void FreeInstance()
		{
			TObjectHelper.Free(this);
		}
		
		public ComponentClassType GetClassType()
		{
			return TObjectHelper.ClassType(this);
		}
		
		[TMethod(4u)]
		public static string GetClassName(GisLayerMetaclass metaclass)
		{
			return TObjectHelper.ClassName(metaclass);
		}
		
		[TMethod(4u)]
		public static bool IsClassNamed(GisLayerMetaclass metaclass, string name)
		{
			return TObjectHelper.ClassNameIs( metaclass, name );
		}
		
		[TMethod(4u)]
		public static ComponentClassType GetClassParent(GisLayerMetaclass metaclass)
		{
			return TObjectHelper.ClassParent(metaclass);
		}
		
		[TMethod(4u)]
		public static Type GetClassInfo(GisLayerMetaclass metaclass)
		{
			return TObjectHelper.ClassInfo(metaclass);
		}
		
		[TMethod(4u)]
		public static bool IsSubclassOf(GisLayerMetaclass metaclass, ComponentClassType ancestor)
		{
			return TObjectHelper.InheritsFrom( metaclass, ancestor );
		}
		
		[TMethod(4u)]
		public static MemberInfo GetMethodAddress(GisLayerMetaclass metaclass, string name)
		{
			return TObjectHelper.MethodAddress( metaclass, name );
		}
		
		[TMethod(4u)]
		public static string GetMethodName(GisLayerMetaclass metaclass, MemberInfo method)
		{
			return TObjectHelper.MethodName( metaclass, method );
		}
		
		public object GetFieldAddress(string name)
		{
			return TObjectHelper.FieldAddress( this, name );
		}
		
		public void DispatchMessage(ref object message)
		{
			TObjectHelper.Dispatch( this, ref message );
		}
		
		static GisLayer()
		{
			RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisFileWMS).TypeHandle);
		}
	}
}
