/*
 * Pairs a help viewer interface reference with an integer help context, with a nested metaclass
 * whose virtual Create builds an adapter from a viewer. The viewer is fixed in the constructor and
 * exposed read-only, while HelpContext can be read and written freely. The remaining methods
 * forward to TObjectHelper, passing the metaclass as Self for class-level queries and this for
 * instance ones. Loading the metaclass creates its shared Instance and forces this class's
 * constructor, which forces the HelpIntfs unit's class constructor.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Vcl;
namespace HelpViewers
{
	internal class HelpViewerAdapter
	{
		/// <summary>
		/// Internal, so code elsewhere in the assembly can read or assign it directly, bypassing
		/// the read-only Viewer property.
		/// </summary>
		internal Borland.Vcl.ICustomHelpViewer viewer;
		/// <summary>
		/// Starts at 0, the default for int, until HelpContext is assigned; no range is checked on
		/// set.
		/// </summary>
		internal int helpContext;
		
		[CLSCompliant(false)]
		[ComVisible(false)]
		public class HelpViewerAdapterClass : Borland.Delphi.ComponentClassType
		{
			public static HelpViewerAdapterClass Instance;
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			public HelpViewerAdapterClass()
			{
				Bootstrap.RuntimeInitializer.Initialize();
				FInstanceTypeHandle = typeof(HelpViewerAdapter).TypeHandle;
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			static HelpViewerAdapterClass()
			{
				Bootstrap.RuntimeInitializer.Initialize();
				// Instance is set before this type's class constructor is forced, so code reached
				// from that call finds it non-null.
				Instance = new HelpViewerAdapterClass();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(HelpViewerAdapter).TypeHandle);
			}
			
			/// <summary>
			/// Returns object, so callers cast; the viewer is stored as given, including null,
			/// since the constructor does not check it.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual object Create([In] Borland.Vcl.ICustomHelpViewer aViewer)
			{
				object result = new HelpViewerAdapter(aViewer);
				return result;
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public HelpViewerAdapter([In] Borland.Vcl.ICustomHelpViewer aViewer)
		{
			Bootstrap.RuntimeInitializer.Initialize();
			viewer = aViewer;
		}
		
		[Browsable(false)]
		public Borland.Vcl.ICustomHelpViewer Viewer
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return viewer;
			}
		}
		
		/// <summary>
		/// Plain field access; setting it has no effect on the stored viewer.
		/// </summary>
		[Browsable(false)]
		public int HelpContext
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return helpContext;
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				helpContext = value;
			}
		}
		
		/// <summary>
		/// Free and the other helpers below hold no logic of their own; each forwards to the
		/// TObjectHelper method of the same name.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Free()
		{
			Borland.Delphi.TObjectHelper.Free(this);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.ComponentClassType))]
		public Borland.Delphi.ComponentClassType ClassType()
		{
			return Borland.Delphi.TObjectHelper.ClassType(this);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Borland.Delphi.TMethodAttribute(4u)]
		public static string ClassName(HelpViewerAdapterClass Self)
		{
			return Borland.Delphi.TObjectHelper.ClassName(Self);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Borland.Delphi.TMethodAttribute(4u)]
		public static bool ClassNameIs(HelpViewerAdapterClass Self, [In] string Name)
		{
			return Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Borland.Delphi.TMethodAttribute(4u)]
		[return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.ComponentClassType))]
		public static Borland.Delphi.ComponentClassType ClassParent(HelpViewerAdapterClass Self)
		{
			return Borland.Delphi.TObjectHelper.ClassParent(Self);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Borland.Delphi.TMethodAttribute(4u)]
		public static Type ClassInfo(HelpViewerAdapterClass Self)
		{
			return Borland.Delphi.TObjectHelper.ClassInfo(Self);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Borland.Delphi.TMethodAttribute(4u)]
		public static bool InheritsFrom(HelpViewerAdapterClass Self, Borland.Delphi.ComponentClassType AClass)
		{
			return Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Borland.Delphi.TMethodAttribute(4u)]
		public static MemberInfo MethodAddress(HelpViewerAdapterClass Self, [In] string AName)
		{
			return Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Borland.Delphi.TMethodAttribute(4u)]
		public static string MethodName(HelpViewerAdapterClass Self, MemberInfo ACode)
		{
			return Borland.Delphi.TObjectHelper.MethodName(Self, ACode);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public object FieldAddress([In] string AName)
		{
			return Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Dispatch(ref object Message)
		{
			Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
		}
		
		// Class constructor
		[MethodImpl(MethodImplOptions.NoInlining)]
		static HelpViewerAdapter()
		{
			Bootstrap.RuntimeInitializer.Initialize();
			// Forces the HelpIntfs unit's class constructor before this type is used.
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.HelpIntfs).TypeHandle);
		}
	} // HelpViewerAdapter
} // HelpViewers
