/*
 * Splits a comma-separated string into items and reads them back as floating-point values, with an
 * optional trailing marker token. The constructor runs a DRAROVEL_Tokenizer over the text, then
 * compares the last token, ignoring case, with two resource strings. A match removes that token
 * from Count and sets IsPositive. ReadFloat reads the tokenizer's Result list directly, so it has
 * to be called before Dispose frees the tokenizer.
 */
namespace DelimitedValues
{
	using Borland.Delphi;
	using System;
	using System.ComponentModel;
	using System.Reflection;
   using System.Runtime.CompilerServices;
   using System.Runtime.InteropServices;
	using LorlaRel.NDK;
	using LorlaRel.NDK.Units;
			
	internal class DelimitedReader : IDisposable
	{
		/// <summary>
		/// The tokenizer's item count, minus one when a trailing marker was recognised; Count
		/// returns this value.
		/// </summary>
		internal int itemCount;
		/// <summary>
		/// Stays true unless the last token matched the second resource string, including when
		/// there is no marker or the text gives no tokens.
		/// </summary>
		internal bool positive;
		internal DRAROVEL_Tokenizer tokenizer;
		/// <summary>
		/// Set once the tokenizer has been freed, so a second Dispose call does nothing.
		/// </summary>
		protected internal bool disposed;
		[MethodImpl(MethodImplOptions.NoInlining)] 
		public DelimitedReader([In] string text)
		{
			positive = true;
			tokenizer = new DRAROVEL_Tokenizer();
			tokenizer.ExecuteEx(text,',');
			// With zero tokens the marker check below is skipped and Count stays 0.
			itemCount = tokenizer.Result.Count;
			if (itemCount > 0)
			{
				// Example: for tokens ["1.5", "2", m], an m that matches the first resource string
				// gives itemCount 2 and positive true. An m that matches the second gives
				// itemCount 2 and positive false. If m matches neither, itemCount stays 3 and
				// positive stays true.
				if (Borland.Vcl.Units.SysUtils.CompareText(tokenizer.Result[itemCount - 1],Strings.ResourceStrings.ResolveString(60288)) == 0)
				{
					positive = true;
					itemCount--;
				}
				else	if (Borland.Vcl.Units.SysUtils.CompareText(tokenizer.Result[itemCount - 1],Strings.ResourceStrings.ResolveString(60298)) == 0)
				{
					positive = false;
					itemCount--;
				}
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)] 
		public virtual void Dispose()
		{
			if (!disposed)
			{
				// FreeObject takes an object by reference, hence the temporary. The as-cast stores
				// null if what comes back is not a DRAROVEL_Tokenizer.
				object tempRef_tokenizer = tokenizer;
				LorlaRel.NDK.Units.GisDefs.FreeObject(ref tempRef_tokenizer);
				tokenizer = tempRef_tokenizer as DRAROVEL_Tokenizer;
				disposed = true;
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)] 
		public double ReadFloat([In] int index)
		{
			// The index goes straight into the tokenizer's full Result list, so valid indexes run
			// from 0 to Count - 1. A dropped marker token is still held in Result at position
			// Count.
			return LorlaRel.NDK.Units.GisDefs.DotStrToFloat(tokenizer.Result[index]);
		}
		/// <summary>
		/// Returns the number of strings.
		/// </summary>
		[Browsable(false)]
		public int Count
		{
			[MethodImpl(MethodImplOptions.NoInlining)] 
			get
			{
				return itemCount;
			}
		}
		[Browsable(false)]
		public bool IsPositive
		{
			[MethodImpl(MethodImplOptions.NoInlining)] 
			get
			{
				return positive;
			}
		}
		#region default
		[ComVisible(false)]
		[CLSCompliant(false)]
		public class DelimitedReaderClass : Borland.Delphi.ComponentClassType
		{
			#region static
			public static DelimitedReaderClass Instance;
			static DelimitedReaderClass()
			{
				Instance = new DelimitedReaderClass();
				// Instance is assigned first. Then DelimitedReader's type initializer is forced,
				// and it runs the GisLayerPixel unit's initializer.
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DelimitedReader).TypeHandle);
			}
			#endregion
			public DelimitedReaderClass()
			{
			  // Ties this class reference to DelimitedReader, so TObjectHelper calls made with it
			  // act on that type.
			  FInstanceTypeHandle = typeof(DelimitedReader).TypeHandle;
			}
            #region Refl_LorlaRel.NDK.DRAROVEL_Tokenizer
            public virtual object CreateInstance([In] string text)
            {
               object reader = new DelimitedReader(text);
               return reader;
            }
            #endregion
         }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Free() { TObjectHelper.Free(this); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        [return: TAliasType(typeof(ComponentClassType))]
        public ComponentClassType GetClassType() { return TObjectHelper.ClassType(this); }
        #region static
		#region common static
		/// <summary>
		/// Each static helper hands the class reference unchanged to the matching TObjectHelper
		/// routine.
		/// </summary>
		[TMethodAttribute(4u)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string GetTypeName(DelimitedReaderClass classType) { return TObjectHelper.ClassName(classType); }
		[TMethodAttribute(4u)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool IsNamed(DelimitedReaderClass classType, [In] string name) { return TObjectHelper.ClassNameIs(classType,name); }
		[TMethodAttribute(4u)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[return: TAliasType(typeof(ComponentClassType))]
		public static ComponentClassType GetParentClass(DelimitedReaderClass classType) { return TObjectHelper.ClassParent(classType); }
		[TMethodAttribute(4u)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static Type GetClassInfo(DelimitedReaderClass classType) { return TObjectHelper.ClassInfo(classType); }
		[TMethodAttribute(4u)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool DerivesFrom(DelimitedReaderClass classType, ComponentClassType parentClass) { return TObjectHelper.InheritsFrom(classType,parentClass); }
		[TMethodAttribute(4u)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static MemberInfo GetMethodAddress(DelimitedReaderClass classType, [In] string name) { return TObjectHelper.MethodAddress(classType,name); }
		[TMethodAttribute(4u)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string GetMethodName(DelimitedReaderClass classType, MemberInfo member) { return TObjectHelper.MethodName(classType,member); }
		#endregion
		[MethodImpl(MethodImplOptions.NoInlining)]
		public object GetFieldAddress([In] string name) { return TObjectHelper.FieldAddress(this,name); }
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Dispatch(ref object message) { TObjectHelper.Dispatch(this,ref message); }
		static DelimitedReader()
		{
		    // This forces the same unit initializer as DRAROVEL_PixelFileInfo does, before a reader is
		    // used.
		    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisLayerPixel).TypeHandle);
		}
		#endregion
		#endregion
	}
	
}
