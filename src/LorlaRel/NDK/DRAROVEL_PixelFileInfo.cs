/*
 * Holds four plain values for pixel data: bits per pixel, band count and two flags, along with a
 * class reference that creates instances. A new object leaves every field at its default, which is
 * 0, 0, false and false. The static constructors are chained, so the first use of the class
 * reference runs DRAROVEL_PixelFileInfo's type initializer and, through it, the GisLayerPixel
 * unit's initializer. The instance and static helper methods only forward to TObjectHelper.
 */
namespace LorlaRel.NDK
{
	using Borland.Delphi;
	using Borland.Vcl;
   using Borland.Vcl.Units;
	using System;
	using System.Reflection;
   using System.Runtime.CompilerServices;
   using System.Runtime.InteropServices;
	using LorlaRel.NDK.Units;
	using LorlaRel.NDK;

    /// <summary>
    /// Names the unit this type belongs to, which is the same GisLayerPixel unit whose initializer
    /// the static constructor forces.
    /// </summary>
    [TUnitNameAttribute("LorlaRel.NDK.GisLayerPixel")]
    public class DRAROVEL_PixelFileInfo 
	{
       #region Nested Classes
		/// <summary>
		/// Class reference for DRAROVEL_PixelFileInfo. CreateInstance returns a new object with the
		/// default field values.
		/// </summary>
		[ComVisible(false)]
		[CLSCompliant(false)]
		public class PixelFileInfoClass : Borland.Delphi.ComponentClassType
		{
			#region static
			/// <summary>
			/// In C#, this field initializer runs before the static constructor body, so Instance
			/// already exists and is bound to DRAROVEL_PixelFileInfo by the time the type
			/// initializer is forced.
			/// </summary>
			public static PixelFileInfoClass Instance = new PixelFileInfoClass();
			static PixelFileInfoClass()
			{
				// Forces DRAROVEL_PixelFileInfo's type initializer, and through it the GisLayerPixel
				// unit's, before this class reference is used.
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DRAROVEL_PixelFileInfo).TypeHandle);
			}
			#endregion
			public PixelFileInfoClass()
			{
			  // Binds this reference to DRAROVEL_PixelFileInfo so the helper calls act on that type.
			  FInstanceTypeHandle = typeof(DRAROVEL_PixelFileInfo).TypeHandle;
			}
            #region Refl_LorlaRel.NDK.DRAROVEL_PixelFileInfo
            public virtual object CreateInstance()
            {
               object o = new DRAROVEL_PixelFileInfo();
               return o;
            }
            #endregion
         }
         #endregion
        #region default
        /// <summary>
        /// These fields have no initializers, and nothing in this type assigns them, so values come
        /// only from callers setting them after creation.
        /// </summary>
        public int BitsPerPixel;
        public int BandsNumber;
        public bool GridImage;
        public bool GrayScaleImage;
        #region common
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Free() { TObjectHelper.Free(this); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        [return: TAliasType(typeof(ComponentClassType))]
        public ComponentClassType ClassType() { return TObjectHelper.ClassType(this); }
        #endregion
        #region static
		#region common static
		/// <summary>
		/// Each static helper passes the class reference as Self to the matching TObjectHelper
		/// routine, while the instance helpers pass this.
		/// </summary>
		[TMethodAttribute(4u)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string ClassName(PixelFileInfoClass Self) { return TObjectHelper.ClassName(Self); }
		[TMethodAttribute(4u)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool ClassNameIs(PixelFileInfoClass Self, [In] string Name) { return TObjectHelper.ClassNameIs(Self,Name); }
		[TMethodAttribute(4u)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[return: TAliasType(typeof(ComponentClassType))]
		public static ComponentClassType ClassParent(PixelFileInfoClass Self) { return TObjectHelper.ClassParent(Self); }
		[TMethodAttribute(4u)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static Type ClassInfo(PixelFileInfoClass Self) { return TObjectHelper.ClassInfo(Self); }
		[TMethodAttribute(4u)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool InheritsFrom(PixelFileInfoClass Self, ComponentClassType AClass) { return TObjectHelper.InheritsFrom(Self,AClass); }
		[TMethodAttribute(4u)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static MemberInfo MethodAddress(PixelFileInfoClass Self, [In] string AName) { return TObjectHelper.MethodAddress(Self,AName); }
		[TMethodAttribute(4u)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string MethodName(PixelFileInfoClass Self, MemberInfo ACode) { return TObjectHelper.MethodName(Self,ACode); }
		#endregion
        [MethodImpl(MethodImplOptions.NoInlining)]
        public object FieldAddress([In] string AName) { return TObjectHelper.FieldAddress(this,AName); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Dispatch(ref object Message) { TObjectHelper.Dispatch(this,ref Message); }
        static DRAROVEL_PixelFileInfo()
        {
            // Makes sure the GisLayerPixel unit is initialized before any member of this type is
            // first used; DelimitedReader's static constructor forces the same unit.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Units.GisLayerPixel).TypeHandle);
        }
        #endregion
	    #endregion
        /// <summary>
        /// The empty body leaves all four fields at their defaults, which is what CreateInstance
        /// hands back.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DRAROVEL_PixelFileInfo()
        {
		}
	}
}
