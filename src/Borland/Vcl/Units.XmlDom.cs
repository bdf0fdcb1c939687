/*
 * Keeps a registry of DOM vendors, where each vendor supplies a description and an
 * IDOMImplementation. TDOMVendorList holds vendors in an array that grows by one slot on each Add
 * and shrinks by one on each Remove. Add rejects a vendor whose description matches one already
 * registered. Find looks vendors up by description. Both classes route Free, ClassType, ClassName
 * and the other object-model members to TObjectHelper. Each class has a nested metaclass with a
 * shared instance that records its type handle; the vendor metaclass creates no instance.
 */
namespace Borland.Vcl {
	using System;
	using System.Reflection;

	using Borland.Delphi;
	using Borland.Vcl.Units;
    using System.ComponentModel;
	// 
	// Borland.Vcl.XmlDom
	//

	[TUnitName("Borland.Vcl.XmlDom")]
	public class TDOMVendorList {
		/// <summary>
		/// Null until the first Add, and Count and Add both treat null as empty. Removing the last
		/// vendor leaves a zero-length array, not null.
		/// </summary>
		internal TDOMVendor[] VendorArray;

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal TDOMVendor GetVendors(int Index) {
			// There is no range check here, so an index outside 0..Count()-1 throws from the array
			// access, or a null reference exception if nothing was ever added.
			return VendorArray[Index];
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void Add([System.Runtime.InteropServices.In] TDOMVendor Vendor) {
			// Duplicates are judged by description through Find, not by object identity. The
			// exception message is a resource format string filled with the clashing description.
			if (Find(Vendor.Description()) != null)
				throw ExceptionHelper.CreateFmt(Borland.Delphi.Units.System.GetClassInfo(typeof(System.Exception).TypeHandle), Borland.Delphi.Units.System.LoadResStringForType(typeof(Units.XmlConst), global::Strings.ResourceStrings.ResolveString(403820)), new object[] {Vendor.Description()});
			// Array.Resize also works on a null array, so the first Add creates a one-element
			// array. For example, with two vendors the array is resized to 3 and the new vendor
			// lands at index 2.
			int counter = (VendorArray == null) ? 0 : VendorArray.Length;
			Array.Resize(ref VendorArray, counter + 1);
			VendorArray[counter] = Vendor;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public int Count() {
			int result;
			result = (VendorArray == null) ? 0 : VendorArray.Length;
			return result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public TDOMVendor Find([System.Runtime.InteropServices.In] string VendorDesc) {
			TDOMVendor result = null;
			int i;
			int stop;
			i = 0;
			// The loop covers indices 0 to Count()-1. For an empty list stop is -1, so the loop is
			// skipped and null is returned.
			stop = Count() - 1;
			if (stop >= i) {
				do {
					// Description() is called on each stored vendor as the loop passes it, and the
					// first match wins.
					if (Borland.Delphi.Units.System.CompareStrings(VendorDesc, VendorArray[i].Description()) == 0) {
						result = VendorArray[i];
						break;
					}
					i++;
				} while (i != stop + 1);
			}

			return result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void Remove([System.Runtime.InteropServices.In] TDOMVendor Vendor) {
			int j;
			int i;
			int stop;
			int stop2;
			// j starts at Count() to mean "not found". If no element matches, j keeps that value
			// and the removal step below is skipped.
			j = Count();
			i = 0;
			stop = Count() - 1;
			if (stop >= i) {
				stop++;
				do {
					// object.Equals compares by reference unless the vendor type overrides Equals.
					if (object.Equals(Vendor, VendorArray[i])) {
						j = i;
						break;
					}
					i++;
				} while (i != stop);
			}

			// The elements after j are shifted down one place. For example, with 4 vendors and j =
			// 1, stop2 is 2, so [2] moves to [1] and [3] moves to [2], and the array is then cut
			// to 3. When j is the last index, no copy runs and the resize simply drops it.
			if (j < Count()) {
				stop2 = Count() - 2;
				i = j;
				if (stop2 >= i) {
					stop2++;
					do {
						VendorArray[i] = VendorArray[i + 1];
						i++;
					} while (i != stop2);
				}

				// Count() is still the old length at this point, because the resize that shrinks
				// the array happens in this same call.
				Array.Resize(ref VendorArray, Count() - 1);

			}

		}

		/// <summary>
		/// Read-only access to items. 
		/// </summary>
		[System.Runtime.CompilerServices.IndexerName("Vendors")]
        [Browsable(false)]
		public TDOMVendor this[int Index] {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return GetVendors(Index);
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void Free() {
			TObjectHelper.Free(this);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[return: TAliasType(typeof(Borland.Delphi.ComponentClassType))]
		public ComponentClassType ClassType() {
			return TObjectHelper.ClassType(this);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[TMethod(Borland.Delphi.TMethodKind.ClassMethod)]
		public static string ClassName(VendorListMetaclass Self) {
			return TObjectHelper.ClassName(Self);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[TMethod(Borland.Delphi.TMethodKind.ClassMethod)]
		public static bool ClassNameIs(VendorListMetaclass Self, [System.Runtime.InteropServices.In] string Name) {
			return TObjectHelper.ClassNameIs(Self, Name);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[TMethod(Borland.Delphi.TMethodKind.ClassMethod)]
		[return: TAliasType(typeof(Borland.Delphi.ComponentClassType))]
		public static ComponentClassType ClassParent(VendorListMetaclass Self) {
			return TObjectHelper.ClassParent(Self);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[TMethod(Borland.Delphi.TMethodKind.ClassMethod)]
		public static Type ClassInfo(VendorListMetaclass Self) {
			Type result;
			result = TObjectHelper.ClassInfo(Self);
			return result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[TMethod(Borland.Delphi.TMethodKind.ClassMethod)]
		public static bool InheritsFrom(VendorListMetaclass Self, ComponentClassType AClass) {
			return TObjectHelper.InheritsFrom(Self, AClass);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[TMethod(Borland.Delphi.TMethodKind.ClassMethod)]
		public static MemberInfo MethodAddress(VendorListMetaclass Self, [System.Runtime.InteropServices.In] string AName) {
			return TObjectHelper.MethodAddress(Self, AName);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[TMethod(Borland.Delphi.TMethodKind.ClassMethod)]
		public static string MethodName(VendorListMetaclass Self, MemberInfo ACode) {
			return TObjectHelper.MethodName(Self, ACode);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public object FieldAddress([System.Runtime.InteropServices.In] string AName) {
			return TObjectHelper.FieldAddress(this, AName);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void Dispatch(ref object Message) {
			TObjectHelper.Dispatch(this, ref Message);
		}

		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public class VendorListMetaclass : ComponentClassType {
			public static VendorListMetaclass SharedInstance = new VendorListMetaclass();

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public VendorListMetaclass() {
				FInstanceTypeHandle = typeof(TDOMVendorList).TypeHandle;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public virtual object CreateInstance() {
				object result;
				result = new TDOMVendorList();
				return result;
			}
		}

	}

	/// <summary>
	/// Descendants must implement Description and DOMImplementation. Description is the key that
	/// TDOMVendorList uses to find vendors and to reject duplicates.
	/// </summary>
	[TUnitName("Borland.Vcl.XmlDom")]
	public abstract class TDOMVendor {

		/// <summary>
		/// Friendly DOM Vendor description
		/// </summary>
		public abstract string Description();

		/// <summary>
		/// Returns a DOMImplementation object.
		/// </summary>
		public abstract IDOMImplementation DOMImplementation();

		/// <summary>
		/// Delegates to TObjectHelper, the same way TDOMVendorList.Free does.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void Free() {
			TObjectHelper.Free(this);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[return: TAliasType(typeof(Borland.Delphi.ComponentClassType))]
		public ComponentClassType ClassType() {
			return TObjectHelper.ClassType(this);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[TMethod(Borland.Delphi.TMethodKind.ClassMethod)]
		public static string ClassName(VendorMetaclass Self) {
			return TObjectHelper.ClassName(Self);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[TMethod(Borland.Delphi.TMethodKind.ClassMethod)]
		public static bool ClassNameIs(VendorMetaclass Self, [System.Runtime.InteropServices.In] string Name) {
			return TObjectHelper.ClassNameIs(Self, Name);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[TMethod(Borland.Delphi.TMethodKind.ClassMethod)]
		[return: TAliasType(typeof(Borland.Delphi.ComponentClassType))]
		public static ComponentClassType ClassParent(VendorMetaclass Self) {
			return TObjectHelper.ClassParent(Self);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[TMethod(Borland.Delphi.TMethodKind.ClassMethod)]
		public static Type ClassInfo(VendorMetaclass Self) {
			Type result;
			result = TObjectHelper.ClassInfo(Self);
			return result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[TMethod(Borland.Delphi.TMethodKind.ClassMethod)]
		public static bool InheritsFrom(VendorMetaclass Self, ComponentClassType AClass) {
			return TObjectHelper.InheritsFrom(Self, AClass);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[TMethod(Borland.Delphi.TMethodKind.ClassMethod)]
		public static MemberInfo MethodAddress(VendorMetaclass Self, [System.Runtime.InteropServices.In] string AName) {
			return TObjectHelper.MethodAddress(Self, AName);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[TMethod(Borland.Delphi.TMethodKind.ClassMethod)]
		public static string MethodName(VendorMetaclass Self, MemberInfo ACode) {
			return TObjectHelper.MethodName(Self, ACode);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public object FieldAddress([System.Runtime.InteropServices.In] string AName) {
			return TObjectHelper.FieldAddress(this, AName);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void Dispatch(ref object Message) {
			TObjectHelper.Dispatch(this, ref Message);
		}

		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public class VendorMetaclass : ComponentClassType {
			public static VendorMetaclass SharedInstance = new VendorMetaclass();

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public VendorMetaclass() {
				FInstanceTypeHandle = typeof(TDOMVendor).TypeHandle;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public virtual object CreateInstance() {
				// Returns null because TDOMVendor is abstract and cannot be created directly.
				object result;
				result = null;
				return result;
			}
		}

	}
}
