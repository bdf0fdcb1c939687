namespace LorlaRel.NDK
{
	public abstract partial class DRAROVEL_CSAbstractList
	{
		/// <summary>
		///   Splits a text made unique by uniqueWkt into its base and its counter: a text that ends
		///   in the separator and a number gives the part before the separator and that number,
		///   any other text gives itself and 1, the first counter uniqueWkt tries.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void splitUniqueWkt(
			ref App.UniqueWktKeys.WktHolder _holder ,
			ref string              _base   ,
			ref int                 _counter
		)
		{
			string sep = Strings.ResourceStrings.ResolveString( 48070 ) ;
			string wkt = _holder.Key ?? "" ;
			int    pos = string.IsNullOrEmpty( sep ) ? -1 : wkt.LastIndexOf( sep, System.StringComparison.Ordinal ) ;
			int    num ;

			if ( pos >= 0 &&
			     int.TryParse( wkt.Substring( pos + sep.Length ), System.Globalization.NumberStyles.None,
			                   System.Globalization.CultureInfo.InvariantCulture, out num ) )
			{
				_base    = wkt.Substring( 0, pos ) ;
				_counter = num ;
			}
			else
			{
				_base    = wkt ;
				_counter = 1 ;
			}
		}

		/// <summary>
		///   Class reference of DRAROVEL_CSAbstractList; the factories of the concrete lists name
		///   it as their parent.
		/// </summary>
		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public class AbstractListMetaclass : DRAROVEL_ThreadClass.ThreadClassFactory
		{
			public static DRAROVEL_CSAbstractList.AbstractListMetaclass Instance;

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public AbstractListMetaclass()
			{
				FInstanceTypeHandle = typeof(DRAROVEL_CSAbstractList).TypeHandle;
				FClassParent = DRAROVEL_ThreadClass.ThreadClassFactory.Instance;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			static AbstractListMetaclass()
			{
				Instance = new DRAROVEL_CSAbstractList.AbstractListMetaclass();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DRAROVEL_CSAbstractList).TypeHandle);
			}

			/// <summary>
			///   The list class is abstract, so there is no instance to make.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override object CreateInstance()
			{
				return null;
			}
		}
	}
}
