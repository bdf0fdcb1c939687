/*
 * Holds an extent value together with a text label, and gives the type a class-reference object
 * through the nested metaclass singleton. The static helpers take that metaclass, the instance
 * helpers take this, and each hands its call straight to TObjectHelper, so class name, parent,
 * inheritance and method lookups all come from there. Touching the type first forces the
 * GisFileWMS unit's class constructor to run.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using Borland.Delphi;

namespace ExtentRecords
{
	internal class ExtentRecord
	{
		/// <summary>
		/// Singleton class reference whose FInstanceTypeHandle points at ExtentRecord, so
		/// TObjectHelper queries on it describe ExtentRecord; CreateInstance builds a fresh record
		/// with a null label.
		/// </summary>
		public class ExtentRecordMetaclass : ComponentClassType
		{
			
			public static ExtentRecordMetaclass Instance;
			
			public ExtentRecordMetaclass()
			{
				FInstanceTypeHandle = typeof(ExtentRecord).TypeHandle;
			}
			
			static ExtentRecordMetaclass()
			{
				Instance = new ExtentRecordMetaclass();
			}
			
			public virtual object CreateInstance()
			{
				object result = new ExtentRecord();
				return result;
			}
		}
		public LorlaRel.NDK.DRAROVEL_Extent Extent;
		public string Label;
		public void FreeInstance()
		{
			TObjectHelper.Free(this);
		}
		
		public ComponentClassType GetClassType()
		{
			return TObjectHelper.ClassType(this);
		}
		
		[TMethod(4u)]
		public static string GetClassName(ExtentRecordMetaclass metaclass)
		{
			return TObjectHelper.ClassName(metaclass);
		}
		
		[TMethod(4u)]
		public static bool IsClassNamed(ExtentRecordMetaclass metaclass, string name)
		{
			return TObjectHelper.ClassNameIs( metaclass, name );
		}
		
		[TMethod(4u)]
		public static ComponentClassType GetClassParent(ExtentRecordMetaclass metaclass)
		{
			return TObjectHelper.ClassParent(metaclass);
		}
		
		[TMethod(4u)]
		public static Type GetClassInfo(ExtentRecordMetaclass metaclass)
		{
			return TObjectHelper.ClassInfo(metaclass);
		}
		
		[TMethod(4u)]
		public static bool IsSubclassOf(ExtentRecordMetaclass metaclass, ComponentClassType ancestor)
		{
			return TObjectHelper.InheritsFrom( metaclass, ancestor );
		}
		
		[TMethod(4u)]
		public static MemberInfo GetMethodAddress(ExtentRecordMetaclass metaclass, string name)
		{
			return TObjectHelper.MethodAddress( metaclass, name );
		}
		
		[TMethod(4u)]
		public static string GetMethodName(ExtentRecordMetaclass metaclass, MemberInfo method)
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
		/// Runs the GisFileWMS type initializer before any ExtentRecord static member or instance
		/// is used; RunClassConstructor does nothing if that initializer has already run.
		/// </summary>
		static ExtentRecord()
		{
			RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisFileWMS).TypeHandle);
		}
	}
}
