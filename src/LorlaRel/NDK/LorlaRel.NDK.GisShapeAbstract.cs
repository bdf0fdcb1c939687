/*
 * Base type for shapes that carries three tag slots for callers: an integer Tag, an object
 * TagPointer and an integer TagInternal. Each property passes straight through to its own field
 * with no checks, so the slots are independent, hold whatever was last written, and start at zero
 * or null. The static constructor makes the GisViewer unit initialize first. A nested metaclass
 * records this type and links it to the base object metaclass so instances can be created through
 * it.
 */
#region Using directives
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.Versioning;
using Borland.Delphi.Units;
using Borland.Delphi;
using LorlaRel.NDK.Units;
#endregion

namespace LorlaRel.NDK
{
	using GisViewer = LorlaRel.NDK.Units.GisViewer;
	/// <summary>
	/// <para>Root prototype of all shapes.</para>
	/// </summary>
	[TUnitName("LorlaRel.NDK.GisViewer")]
	public class DRAROVEL_ShapeAbstract : DRAROVEL_BaseObject
	{
		#region creator

		
		/// <summary>
		/// Backing field for Tag; only getTag and setTag touch it in this class, so it stays 0
		/// until a caller sets it.
		/// </summary>
		internal int tagValue;
		#region methods
		
		/// <summary>
		/// <para>
		/// Create an instance.
		/// </para>
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public DRAROVEL_ShapeAbstract() {}
		
				
		[MethodImpl(MethodImplOptions.NoInlining)]
		static DRAROVEL_ShapeAbstract() {
			// Forces the GisViewer unit's static initialization before any shape is created.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisViewer).TypeHandle);
		}
		#endregion
		#endregion

		#region properties set/get methods
		/// <summary>
		/// Backing field for TagPointer; it holds whatever reference the caller stores and starts
		/// null.
		/// </summary>
		internal object tagObject;
		#region Tag



		[MethodImpl(MethodImplOptions.NoInlining)]
		private int getTag() {
			
			return tagValue;
		}



		[MethodImpl(MethodImplOptions.NoInlining)]
		private void setTag(
			int _value
		)
		{
			tagValue = _value;
		}
		#endregion Tag
		#region TagPointer



		[MethodImpl(MethodImplOptions.NoInlining)]
		private object getTagPointer() {
			
			return tagObject;
		}



		[MethodImpl(MethodImplOptions.NoInlining)]
		private void setTagPointer(
			object _value
		)
		{
			tagObject = _value;
		}
		#endregion TagPointer
		/// <summary>
		/// Backing field for TagInternal, kept separate from tagValue so writing one tag never
		/// changes the other.
		/// </summary>
		internal int internalTag;
		#region TagInternal
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		private int getTagInternal() {
			
			return internalTag;
		}



		[MethodImpl(MethodImplOptions.NoInlining)]
		private void setTagInternal(
			int _value
		)
		{
			internalTag = _value;
		}
		#endregion TagInternal
		
		#region Tag
		/// <summary>
		/// <para>
		/// User-defined value.
		/// </para>
		/// </summary>
		[Browsable(false)]
		public int Tag { [MethodImpl(MethodImplOptions.NoInlining)] get { return getTag(); } [MethodImpl(MethodImplOptions.NoInlining)] set {  setTag( value ) ; } }
		#endregion Tag

		#region TagPointer
		/// <summary>
		/// <para>
		/// User-defined object.
		/// </para>
		/// </summary>
		[Browsable(false)]
		public object TagPointer { [MethodImpl(MethodImplOptions.NoInlining)] get { return getTagPointer(); } [MethodImpl(MethodImplOptions.NoInlining)] set {  setTagPointer( value ) ; } }
		#endregion TagPointer

		#region TagInternal
		/// <summary>
		/// <para>
		/// Internal tag value.
		/// </para>
		/// </summary>
		[Browsable(false)]
		public int TagInternal { [MethodImpl(MethodImplOptions.NoInlining)] get { return getTagInternal(); } [MethodImpl(MethodImplOptions.NoInlining)] set {  setTagInternal( value ) ; } }
		#endregion TagInternal

		#endregion properties set/get methods
		
		#region Nested Classes
		/// <summary>
		/// Metaclass whose FInstanceTypeHandle names the shape type and whose FClassParent is the
		/// base object metaclass instance, which links this metaclass to its parent.
		/// </summary>
		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public class ShapeAbstractClass : DRAROVEL_BaseObject.BaseObjectClassInfo {
			public static ShapeAbstractClass ClassInstance = new ShapeAbstractClass()
			;
			[MethodImpl(MethodImplOptions.NoInlining)]
			public ShapeAbstractClass() : base() {
				FInstanceTypeHandle = typeof( DRAROVEL_ShapeAbstract ).TypeHandle;
				FClassParent = DRAROVEL_BaseObject.BaseObjectClassInfo.BaseObjectClassInstance
				;
			}
			/// <summary>
			/// Touching the metaclass runs DRAROVEL_ShapeAbstract's static constructor, which in turn
			/// initializes the GisViewer unit.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			static ShapeAbstractClass() {
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof( DRAROVEL_ShapeAbstract ).TypeHandle);
			}
			/// <summary>
			/// Always builds a plain DRAROVEL_ShapeAbstract. A derived metaclass must override this to
			/// produce its own type.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual object CreateInstance(
			) {
				object result = new DRAROVEL_ShapeAbstract() ;
				return result ;
			}
		}
		#endregion Nested Classes
	}
}
