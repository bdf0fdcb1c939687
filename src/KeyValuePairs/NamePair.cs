/*
 * Stores a single key and value string, both left null until a caller assigns them. A nested
 * metaclass singleton stands for the type, and CreateInstance on it returns a new, empty pair. The
 * static helpers take that metaclass and the instance helpers take this, each passing its query on
 * to TObjectHelper. GisLayer creates one pair per layer and frees it through FreeInstance.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using Borland.Delphi;

namespace KeyValuePairs
{
	internal class NamePair
	{
		public class NamePairMetaclass : ComponentClassType
		{
			
			public static NamePairMetaclass Instance;
			
			public NamePairMetaclass()
			{
				FInstanceTypeHandle = typeof(NamePair).TypeHandle;
			}
			
			static NamePairMetaclass()
			{
				Instance = new NamePairMetaclass();
			}
			
			public virtual object CreateInstance()
			{
				object result = new NamePair();
				return result;
			}
		}
		public string Key;
		public string Value;
		/// <summary>
		/// Releases the pair by handing it to TObjectHelper.Free; GisLayer.Dispose calls this for
		/// the pair it owns.
		/// </summary>
		public void FreeInstance()
		{
			TObjectHelper.Free(this);
		}
		
		public ComponentClassType GetClassType()
		{
			return TObjectHelper.ClassType(this);
		}
		
		[TMethod(4u)]
		public static string GetClassName(NamePairMetaclass metaclass)
		{
			return TObjectHelper.ClassName(metaclass);
		}
		
		[TMethod(4u)]
		public static bool IsClassNamed(NamePairMetaclass metaclass, string name)
		{
			return TObjectHelper.ClassNameIs( metaclass, name );
		}
		
		[TMethod(4u)]
		public static ComponentClassType GetClassParent(NamePairMetaclass metaclass)
		{
			return TObjectHelper.ClassParent(metaclass);
		}
		
		[TMethod(4u)]
		public static Type GetClassInfo(NamePairMetaclass metaclass)
		{
			return TObjectHelper.ClassInfo(metaclass);
		}
		
		[TMethod(4u)]
		public static bool IsSubclassOf(NamePairMetaclass metaclass, ComponentClassType ancestor)
		{
			return TObjectHelper.InheritsFrom( metaclass, ancestor );
		}
		
		[TMethod(4u)]
		public static MemberInfo GetMethodAddress(NamePairMetaclass metaclass, string name)
		{
			return TObjectHelper.MethodAddress( metaclass, name );
		}
		
		[TMethod(4u)]
		public static string GetMethodName(NamePairMetaclass metaclass, MemberInfo method)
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
		
		/// <summary>
		/// Forces the GisFileWMS type initializer to run before NamePair is first used.
		/// </summary>
		static NamePair()
		{
			RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisFileWMS).TypeHandle);
		}
	}
}
