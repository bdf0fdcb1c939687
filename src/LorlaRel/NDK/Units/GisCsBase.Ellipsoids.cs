/*
 * Fills a DRAROVEL_CSEllipsoidList with ellipsoid entries. Each Add call passes a numeric code, a
 * localized name from ResourceStrings.ResolveString, and two double values. build_EllipsoidsList
 * puts the caller's list into an EllipsoidHolder, runs RegisterEpsgEllipsoids to add the main
 * entries and their alternate names, and then runs AddEpsgAlias to link code 7031 to 7030. That
 * order is required, because the link names two codes that only the first step adds.
 * PopulateCustomEllipsoids does the same for codes 905002 to 905005, using EllipsoidListHolder and
 * RegisterCustomEllipsoids, and it has no alias step. The code here only calls Add, AddAlias and
 * Alias on the lists.
 */
using System.Runtime.InteropServices ;
using System.Runtime.CompilerServices ;

using LorlaRel.NDK ;
using EllipsoidModels ;
using App.EllipsoidLists ;

using ResourceStrings = Strings.ResourceStrings ;

namespace LorlaRel.NDK.Units
{
    /// <summary>
    /// Basic shared operations on Coordinates System.
    /// </summary>
    public sealed partial class GisCsBase
    {
        //#doc-nodoc
        #region internal

        /// <summary>
        /// Build list of Ellipsoids
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        internal static void  RegisterEpsgEllipsoids( [In] ref EllipsoidHolder  _holder )
        {

            // Each Add passes the code, the resolved name and then two doubles. Codes are not
            // added in ascending order: 7006 comes after 7046, and 7055 comes before 7054.
            // Anything that relies on insertion order sees this sequence, not a sorted one.
            _holder.EllipsoidList.Add(1024 ,  ResourceStrings.ResolveString(683030) ,  6378137.0  ,  298.257222101 ) ;
            _holder.EllipsoidList.Add(7001 ,  ResourceStrings.ResolveString(683050) ,  6377563.396  ,  299.3249646 ) ;
            _holder.EllipsoidList.Add(7002 ,  ResourceStrings.ResolveString(683072) ,  6377340.189  ,  299.3249646 ) ;
            _holder.EllipsoidList.Add(7003 ,  ResourceStrings.ResolveString(683102) ,  6378160.0  ,  298.25 ) ;
            // AddAlias passes -1 where Add passes a code, and its last argument is a target code.
            // Every target in this method is a code added by an earlier Add, here 7003 on the line
            // above. Keep each alias below the Add of its target.
            _holder.EllipsoidList.AddAlias(-1 ,  ResourceStrings.ResolveString(683126) , 7003 ) ;
            _holder.EllipsoidList.AddAlias(-1 ,  ResourceStrings.ResolveString(683136) , 7003 ) ;
            _holder.EllipsoidList.Add(7004 ,  ResourceStrings.ResolveString(683196) ,  6377397.155  ,  299.1528128 ) ;
            _holder.EllipsoidList.Add(7005 ,  ResourceStrings.ResolveString(683222) ,  6377492.018  ,  299.1528128 ) ;
            _holder.EllipsoidList.Add(7007 ,  ResourceStrings.ResolveString(683256) ,  6378293.639  ,  294.2606764 ) ;

            _holder.EllipsoidList.Add(7008 ,  ResourceStrings.ResolveString(683282) ,  6378206.4  ,  294.9786982 ) ;
            _holder.EllipsoidList.Add(7009 ,  ResourceStrings.ResolveString(683308) ,  6378450.047  ,  294.978684677 ) ;
            _holder.EllipsoidList.Add(7010 ,  ResourceStrings.ResolveString(683352) ,  6378300.79  ,  293.4662346 ) ;
            _holder.EllipsoidList.Add(7011 ,  ResourceStrings.ResolveString(683392) ,  6378249.2  ,  293.46602 ) ;
            _holder.EllipsoidList.Add(7012 ,  ResourceStrings.ResolveString(683426) ,  6378249.145  ,  293.465 ) ;
            // This alias and the two below follow the same pattern, each naming a code added on an
            // earlier line (7012 and 7013).
            _holder.EllipsoidList.AddAlias(-1 ,  ResourceStrings.ResolveString(683460) , 7012 ) ;

            _holder.EllipsoidList.Add(7013 ,  ResourceStrings.ResolveString(683504) ,  6378249.145  ,  293.4663077 ) ;
            _holder.EllipsoidList.AddAlias(-1 ,  ResourceStrings.ResolveString(683538) , 7013 ) ;
            _holder.EllipsoidList.AddAlias(-1 ,  ResourceStrings.ResolveString(683574) , 7013 ) ;
            _holder.EllipsoidList.Add(7014 ,  ResourceStrings.ResolveString(683644) ,  6378249.2  ,  293.46598 ) ;
            _holder.EllipsoidList.Add(7015 ,  ResourceStrings.ResolveString(683678) ,  6377276.345  ,  300.8017 ) ;
            _holder.EllipsoidList.AddAlias(-1 ,  ResourceStrings.ResolveString(683728) , 7015 ) ;
            _holder.EllipsoidList.Add(7016 ,  ResourceStrings.ResolveString(683778) ,  6377298.556  ,  300.8017 ) ;
            _holder.EllipsoidList.Add(7018 ,  ResourceStrings.ResolveString(683828) ,  6377304.063  ,  300.8017 ) ;

            // 7019 carries the same two values as 1024 on the first Add line. They remain two
            // separate codes, each added by its own call.
            _holder.EllipsoidList.Add(7019 ,  ResourceStrings.ResolveString(683874) ,  6378137  ,  298.257222101 ) ;
            _holder.EllipsoidList.AddAlias(-1 ,  ResourceStrings.ResolveString(683894) , 7019 ) ;
            _holder.EllipsoidList.Add(7020 ,  ResourceStrings.ResolveString(683934) ,  6378200  ,  298.3 ) ;
            _holder.EllipsoidList.Add(7021 ,  ResourceStrings.ResolveString(683962) ,  6378160  ,  298.247 ) ;
            _holder.EllipsoidList.Add(7022 ,  ResourceStrings.ResolveString(683986) ,  6378388  ,  297.0 ) ;
            _holder.EllipsoidList.AddAlias(-1 ,  ResourceStrings.ResolveString(684026) , 7022 ) ;
            _holder.EllipsoidList.Add(7023 ,  ResourceStrings.ResolveString(684054) ,  6378160  ,  298.25 ) ;
            _holder.EllipsoidList.Add(7024 ,  ResourceStrings.ResolveString(684094) ,  6378245  ,  298.3 ) ;
            _holder.EllipsoidList.Add(7025 ,  ResourceStrings.ResolveString(684126) ,  6378145  ,  298.25 ) ;

            // The target 7025 is added on the last line of the block above, so the alias still
            // follows its Add.
            _holder.EllipsoidList.AddAlias(-1 ,  ResourceStrings.ResolveString(684146) , 7025 ) ;
            _holder.EllipsoidList.Add(7027 ,  ResourceStrings.ResolveString(684162) ,  6376523.0  ,  308.64 ) ;
            _holder.EllipsoidList.Add(7028 ,  ResourceStrings.ResolveString(684190) ,  6378298.3  ,  294.73 ) ;
            _holder.EllipsoidList.Add(7029 ,  ResourceStrings.ResolveString(684216) ,  6378300  ,  296.0 ) ;
            _holder.EllipsoidList.AddAlias(-1 ,  ResourceStrings.ResolveString(684240) , 7029 ) ;
            _holder.EllipsoidList.Add(7030 ,  ResourceStrings.ResolveString(684264) ,  6378137  ,  298.257223563 ) ;
            _holder.EllipsoidList.AddAlias(-1 ,  ResourceStrings.ResolveString(684284) , 7030 ) ;
            _holder.EllipsoidList.AddAlias(-1 ,  ResourceStrings.ResolveString(684300) , 7030 ) ;
            // 7031 repeats the values of 7030. AddEpsgAlias later links 7031 to 7030, and that
            // call can only run after both have been added here.
            _holder.EllipsoidList.Add(7031 ,  ResourceStrings.ResolveString(684314) ,  6378137  ,  298.257223563 ) ;
            _holder.EllipsoidList.Add(7032 ,  ResourceStrings.ResolveString(684332) ,  6378136.2  ,  298.257223563 ) ;

            _holder.EllipsoidList.Add(7033 ,  ResourceStrings.ResolveString(684350) ,  6378136.3  ,  298.257223563 ) ;
            _holder.EllipsoidList.Add(7034 ,  ResourceStrings.ResolveString(684368) ,  6378249.138 ,  293.4663077 ) ;
            // 7035 passes 0.0 as its last value, and so do 7048, 7052, 7057 and 7059. Every other
            // Add in this method passes a value near 300 there.
            _holder.EllipsoidList.Add(7035 ,  ResourceStrings.ResolveString(684394) ,  6371000.0  ,  0.0 ) ;
            _holder.EllipsoidList.Add(7036 ,  ResourceStrings.ResolveString(684410) ,  6378160.0  ,  298.247167427 ) ;
            _holder.EllipsoidList.Add(7041 ,  ResourceStrings.ResolveString(684430) ,  6378135.0  ,  298.257 ) ;
            _holder.EllipsoidList.Add(7042 ,  ResourceStrings.ResolveString(684450) ,  6377299.36  ,  300.8017 ) ;
            _holder.EllipsoidList.Add(7043 ,  ResourceStrings.ResolveString(684478) ,  6378135.0  ,  298.26 ) ;

            // The target 7043 is added on the last line of the previous block, so the alias still
            // follows its Add.
            _holder.EllipsoidList.AddAlias(-1 ,  ResourceStrings.ResolveString(684498) , 7043 ) ;
            _holder.EllipsoidList.Add(7044 ,  ResourceStrings.ResolveString(684516) ,  6377301.243  ,  300.8017255 ) ;
            _holder.EllipsoidList.Add(7045 ,  ResourceStrings.ResolveString(684566) ,  6377299.151  ,  300.8017255 ) ;
            _holder.EllipsoidList.Add(7046 ,  ResourceStrings.ResolveString(684616) ,  6377483.865  ,  299.1528128 ) ;
            // 7006 has exactly the same values as 7046 and is added right after it, out of numeric
            // order.
            _holder.EllipsoidList.Add(7006 ,  ResourceStrings.ResolveString(684656) ,  6377483.865  ,  299.1528128 ) ;
            _holder.EllipsoidList.Add(7048 ,  ResourceStrings.ResolveString(684688) ,  6371007.0  ,  0.0 ) ;
            _holder.EllipsoidList.Add(7049 ,  ResourceStrings.ResolveString(684740) ,  6378140.0  ,  298.257 ) ;

            _holder.EllipsoidList.Add(7050 ,  ResourceStrings.ResolveString(684762) ,  6378160.0  ,  298.25 ) ;
            _holder.EllipsoidList.AddAlias(-1 ,  ResourceStrings.ResolveString(684782) , 7050 ) ;
            _holder.EllipsoidList.AddAlias(-1 ,  ResourceStrings.ResolveString(684822) , 7050 ) ;
            _holder.EllipsoidList.Add(7051 ,  ResourceStrings.ResolveString(684854) ,  6377019.27  ,  300.0 ) ;

            // The two aliases below both target 7052, which is added on this line.
            _holder.EllipsoidList.Add(7052 ,  ResourceStrings.ResolveString(684880) ,  6370997.0  ,  0.0 ) ;
            _holder.EllipsoidList.AddAlias(-1 ,  ResourceStrings.ResolveString(684938) , 7052 ) ;
            _holder.EllipsoidList.AddAlias(-1 ,  ResourceStrings.ResolveString(684972) , 7052 ) ;
            _holder.EllipsoidList.Add(7053 ,  ResourceStrings.ResolveString(685010) ,  6378270.0  ,  297.0 ) ;
            // 7055 is added before 7054, so the numeric order is broken here too.
            _holder.EllipsoidList.Add(7055 ,  ResourceStrings.ResolveString(685034) ,  6378306.3696 ,  293.4663077 ) ;
            _holder.EllipsoidList.Add(7054 ,  ResourceStrings.ResolveString(685098) ,  6378136.0  ,  298.257839303 ) ;
            _holder.EllipsoidList.Add(7056 ,  ResourceStrings.ResolveString(685112) ,  6377295.664  ,  300.8017 ) ;
            _holder.EllipsoidList.Add(7057 ,  ResourceStrings.ResolveString(685158) ,  6371228.0  ,  0.0 ) ;

            _holder.EllipsoidList.Add(7058 ,  ResourceStrings.ResolveString(685228) ,  6378273.0  ,  298.27941 ) ;
            // 7059 passes 0.0 as its last value and is the final entry of the standard set.
            _holder.EllipsoidList.Add(7059 ,  ResourceStrings.ResolveString(685252) ,  6378137.00  ,  0.0 ) ;


        }//end()
        
        /// <summary>
        /// Refresh list of Ellipsoids
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        internal static void  AddEpsgAlias( [In] ref EllipsoidHolder  _holder )
        {
            // Alias takes two codes rather than a name. Both 7031 and 7030 are added by
            // RegisterEpsgEllipsoids, so this method is only meaningful after that call, which is
            // the order build_EllipsoidsList uses.
            _holder.EllipsoidList.Alias( 7031 ,  7030 ) ;
        }//end()
        
        /// <summary>
        /// Build list of Ellipsoids
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        internal static void  build_EllipsoidsList( [In] DRAROVEL_CSEllipsoidList  _ellipsoids )
        {
            // EllipsoidHolder is a struct, because this local is only definitely assigned once its
            // fields are set. That holds only while EllipsoidList stays its only field.
            EllipsoidHolder holder ;
            // The caller's list goes into the holder's one field. The two calls below add to it
            // through holder.EllipsoidList and pass the holder by reference.
            holder.EllipsoidList = _ellipsoids ;
            RegisterEpsgEllipsoids( ref holder ) ;
            // This runs second because its Alias call names codes that the previous call adds.
            AddEpsgAlias( ref holder );
        }//end()
        
        /// <summary>
        /// Build list of additional Ellipsoids
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        internal static void  RegisterCustomEllipsoids( [In] ref EllipsoidListHolder  _holder )
        {

            // These custom codes, 905002 to 905005, do not overlap any code added in
            // RegisterEpsgEllipsoids. This method adds no aliases and calls no Alias.
            _holder.Ellipsoids.Add(905002 ,  ResourceStrings.ResolveString(685312) ,  6378166  ,  298.3 ) ;
            _holder.Ellipsoids.Add(905003 ,  ResourceStrings.ResolveString(685340) ,  6378150  ,  298.3 ) ;
            _holder.Ellipsoids.Add(905004 ,  ResourceStrings.ResolveString(685368) ,  6378155  ,  298.3 ) ;
            _holder.Ellipsoids.Add(905005 ,  ResourceStrings.ResolveString(685404) ,  6376896  ,  302.78 ) ;
        }//end()
        
        /// <summary>
        /// Build list of additional Ellipsoids
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        internal static void  PopulateCustomEllipsoids( [In] DRAROVEL_CSEllipsoidList  _ellipsoids )
        {
            // holder is assigned only through its Ellipsoids field before it is passed by ref.
            // That compiles only while EllipsoidListHolder is a struct and that field is its only
            // one, the same rule noted for EllipsoidHolder.
            EllipsoidListHolder holder ;
            holder.Ellipsoids = _ellipsoids ;
            // Unlike build_EllipsoidsList, no alias step follows, so the custom entries are left
            // exactly as they were added.
            RegisterCustomEllipsoids( ref holder ) ;
        }//end()
        
        #endregion internal
    }
}
