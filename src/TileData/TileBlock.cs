/*
 * Holds one raster tile's description and storage: integer, extent and scaling fields, a jagged
 * float array of samples and a raw byte buffer. ResizeSamples and ResizeBuffer reallocate these
 * two stores, keep whatever prefix of the old data still fits and zero-fill the rest. The Extent,
 * Buffer and SampleRows properties hand out Bounds, RawBuffer and Samples by reference. The
 * class-level and object helpers forward to TObjectHelper. The TileBlockClass metaclass creates
 * blank instances whose arrays stay null until they are resized or assigned.
 */
namespace TileData
{
	using System;
    using System.ComponentModel;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
	using LorlaRel.NDK;
    using Borland.Delphi;

	internal class TileBlock
	{
	    internal int Width;
	    internal int Height;
	    internal int BandCount;
	    internal int BitsPerSample;
	    internal int Stride;
	    internal int Offset;
	    internal int Flags;
	    internal DRAROVEL_Point TileOrigin;
	    internal double CellSizeX;
	    internal double CellSizeY;
	    internal double MinValue;
	    internal double MaxValue;
	    internal byte[] RawBlock;
	    internal byte[] CompressedBlock;
	    internal byte[] ExtraBlock;
	    internal DRAROVEL_CompressionType Compression;
	    internal int Pitch;
	    internal int BlockIndex;
	    internal int Level;
	    internal int Quality;
	    internal int Alignment;
	    internal int PageCount;
	    internal int Version;
	    internal int Checksum;
	    internal DRAROVEL_Extent Bounds;
	    /// <summary>
	    /// This byte store is sized by ResizeBuffer and exposed through Buffer.
	    /// </summary>
	    internal byte[] RawBuffer;
	    /// <summary>
	    /// ResizeSamples replaces the outer array on every call, so a reference to the old array
	    /// does not see later changes.
	    /// </summary>
	    internal float[][] Samples;
	    internal float Scale;

	      [MethodImpl(MethodImplOptions.NoInlining)]
	      public void SetBounds([In] DRAROVEL_Extent aExtent) 
	     {
	       // This has the same effect as assigning the Extent property.
	       Bounds = aExtent;
	     }


	      [MethodImpl(MethodImplOptions.NoInlining)]
	      public void ResizeSamples
	      ([In] int aRowCount, [In] int aColCount) 
	     {
	       float[][] oldRows = this.Samples;
	       // A negative row count is treated as 0, which leaves Samples as an empty, non-null
	       // array.
	       float[][] newRows = new float[aRowCount < 0 ? 0 : aRowCount][];
	      if (aRowCount > 0)  
	       {
	        if (oldRows != null)  
	         {
	          int count = oldRows.Length;
	          // Only rows that exist in both arrays are kept; shrinking from 3 rows to 2 keeps
	          // rows 0 and 1 and drops row 2.
	          if (count > aRowCount) count = aRowCount;
	          if (count > 0)
	           {
	            // Only row references are copied here, and the loop below replaces each one with a
	            // fresh array, so the old rows are never modified.
	            Array.Copy(oldRows, newRows, count);
	           }
	         }
	        for (int row = 0; row < aRowCount; row++) 
	         {
	           // Rows past the old length are null at this point and become zero-filled arrays.
	           float[] oldRow = newRows[row];
	           // Every row is reallocated even if its length does not change, and a negative
	           // column count gives empty rows.
	           float[] newRow = new float[(aColCount < 0) ? 0 : aColCount];
	           // Each kept row copies min(old, new) values; a 4-value row resized to 6 columns
	           // keeps its 4 values and gains two zeros, while resizing it to 3 columns keeps the
	           // first 3.
	           if ((aColCount > 0) && (oldRow != null))  
	            {
	             int count = oldRow.Length;
	             if (count > aColCount) count = aColCount;
	             if (count > 0)
	              {
	               Array.Copy(oldRow, newRow, count);
	              }
	            }
	           newRows[row] = newRow;
	         }
	       }
	      this.Samples = newRows;
	     }

	      [MethodImpl(MethodImplOptions.NoInlining)]
	      public void ResizeBuffer([In] int height) 
	     {
	       byte[] oldBuffer = this.RawBuffer;
	       // The parameter is a length in bytes, and a negative value gives an empty array.
	       byte[] newBuffer = new byte[height < 0 ? 0 : height];
	      if (height > 0 && oldBuffer != null) 
	       {
	        int count = oldBuffer.Length;
	        // For example, a 10-byte buffer resized to 4 keeps bytes 0 to 3; resized to 16, it
	        // keeps all 10 and the last 6 are zero.
	        if (count > height) count = height;
	        if (count > 0)
	         {
	          Array.Copy(oldBuffer, newBuffer, count);
	         }
	       }
	      this.RawBuffer = newBuffer;
	     }

	      [Browsable(false)]
	      public DRAROVEL_Extent Extent 
	      {
	        [MethodImpl(MethodImplOptions.NoInlining)]
	        get 
	        {
	            return Bounds;
	        }
	        [MethodImpl(MethodImplOptions.NoInlining)]
	        set 
	        {
	          Bounds = value  ;
	        }

	      }


	      [Browsable(false)]
	      public byte[] Buffer 
	      {
	        [MethodImpl(MethodImplOptions.NoInlining)]
	        get 
	        {
	            return RawBuffer;
	        }
	        [MethodImpl(MethodImplOptions.NoInlining)]
	        set 
	        {
	          // The setter stores the caller's array itself, so the caller's later writes through
	          // that reference show up in RawBuffer.
	          RawBuffer = value  ;
	        }

	      }


	      [Browsable(false)]
	      public float[][] SampleRows 
	      {
	        [MethodImpl(MethodImplOptions.NoInlining)]
	        get 
	        {
	          // Although the property is read-only, it returns the live array, so callers can
	          // still change its rows and values.
	          return Samples;
	        }
	      }


	      [MethodImpl(MethodImplOptions.NoInlining)]
	      public void Release() 
	     {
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
	      public static string GetClassName
	      (TileBlockClass x) 
	     {
	       return TObjectHelper.ClassName(x);
	     }


	      [MethodImpl(MethodImplOptions.NoInlining)]
	      [TMethodAttribute(4u)]
	      public static bool ClassNameIs
	      (TileBlockClass x, [In] string className) 
	     {
	       return TObjectHelper.ClassNameIs(x, className);
	     }


	      [MethodImpl(MethodImplOptions.NoInlining)]
	      [TMethodAttribute(4u)]
	      [return: TAliasType(typeof(ComponentClassType))]
	      public static ComponentClassType GetClassParent
	      (TileBlockClass x) 
	     {
	       return TObjectHelper.ClassParent(x);
	     }


	      [MethodImpl(MethodImplOptions.NoInlining)]
	      [TMethodAttribute(4u)]
	      public static Type GetClassInfo
	      (TileBlockClass x) 
	     {
	       return TObjectHelper.ClassInfo(x);
	     }


	      [MethodImpl(MethodImplOptions.NoInlining)]
	      [TMethodAttribute(4u)]
	      public static bool InheritsFrom
	      (TileBlockClass x, ComponentClassType classType) 
	     {
	       return TObjectHelper.InheritsFrom(x, classType);
	     }


	      [MethodImpl(MethodImplOptions.NoInlining)]
	      [TMethodAttribute(4u)]
	      public static MemberInfo GetMethodAddress
	      (TileBlockClass x, [In] string methodName) 
	     {
	       return TObjectHelper.MethodAddress(x, methodName);
	     }


	      [MethodImpl(MethodImplOptions.NoInlining)]
	      [TMethodAttribute(4u)]
	      public static string GetMethodName
	      (TileBlockClass x, MemberInfo @method) 
	     {
	       return TObjectHelper.MethodName(x, @method);
	     }


	      [MethodImpl(MethodImplOptions.NoInlining)]
	      public object GetFieldAddress([In] string fieldName) 
	     {
	       return TObjectHelper.FieldAddress(this, fieldName);
	     }


	      [MethodImpl(MethodImplOptions.NoInlining)]
	      public void Dispatch(ref object message) 
	     {
	       TObjectHelper.Dispatch(this, ref message);
	     }


	      [MethodImpl(MethodImplOptions.NoInlining)]
	      static TileBlock() { RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisLayerSDERaster).TypeHandle); }


	    [ComVisible(false), CLSCompliant(false)]
	    public class TileBlockClass : ComponentClassType
	    {
	      public  static TileBlockClass Instance;


	      [MethodImpl(MethodImplOptions.NoInlining)]
	      public TileBlockClass() 
	     {
	      this.FInstanceTypeHandle = typeof(TileBlock).TypeHandle ;
	     }


	      [MethodImpl(MethodImplOptions.NoInlining)]
	      static TileBlockClass() 
	     {
	     // The shared metaclass is created before TileBlock's class constructor is forced.
	     Instance = new TileBlockClass();
	     RuntimeHelpers.RunClassConstructor(typeof(TileBlock).TypeHandle);
	     }


	      [MethodImpl(MethodImplOptions.NoInlining)]
	      public virtual object CreateInstance() 
	     {
	       // This returns a new block with every field at its default value.
	       return new TileBlock();
	     }

	    }

	}
}
