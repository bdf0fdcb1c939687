namespace LorlaRel.NDK.Units
{
    using System.Runtime.CompilerServices ;
    using System.Runtime.InteropServices ;

    /// <summary>
    /// Datum transformations to WGS 84 that the datums of the list name by code, read from the
    /// EPSG data file that the library embeds (Resources/EpsgDataset.tsv, lines of kind T). Shifts
    /// are in metres, rotations in radians and scale differences as ratios.
    /// </summary>
    public sealed partial class GisCsBase
    {
        /// <summary>
        /// Name of the embedded EPSG data file.
        /// </summary>
        private const string EPSG_DATASET = "LorlaRel.NDK.EpsgDataset.tsv" ;

        /// <summary>
        /// The lines of one kind (P: projected systems, T: transformations) of the EPSG data
        /// file, each split at its tabs; the first field is the kind.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        internal static System.Collections.Generic.IEnumerable<string[]> EpsgRecords( [In] string _kind )
        {
            string line ;
            using ( System.IO.StreamReader reader = new System.IO.StreamReader(
                      typeof( GisCsBase ).Assembly.GetManifestResourceStream( EPSG_DATASET ) ) )
            {
                while ( ( line = reader.ReadLine() ) != null )
                {
                    if ( line.StartsWith( _kind + "\t" ) )
                        yield return line.Split( '\t' ) ;
                }
            }
        }

        /// <summary>
        /// A number of the EPSG data file, written with a dot.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        internal static double EpsgValue( [In] string _text )
        {
            return double.Parse( _text, System.Globalization.CultureInfo.InvariantCulture ) ;
        }

        /// <summary>
        /// Adds the transformations of the data file whose method is (or, with _rotations false,
        /// is not) one of the seven-parameter methods 9606 and 9607.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        private static void addTransforms( [In] DRAROVEL_CSTransformList _list, [In] bool _rotations )
        {
            foreach ( string[] r in EpsgRecords( "T" ) )
            {
                if ( ( r[3] == "9606" || r[3] == "9607" ) != _rotations )
                    continue ;
                _list.Add( int.Parse( r[1] ), fnWKT( r[2] ), int.Parse( r[3] ), int.Parse( r[4] ),
                           int.Parse( r[5] ), int.Parse( r[6] ),
                           EpsgValue( r[7] ), EpsgValue( r[8] ), EpsgValue( r[9] ), EpsgValue( r[10] ),
                           EpsgValue( r[11] ), EpsgValue( r[12] ), EpsgValue( r[13] ), EpsgValue( r[14] ),
                           EpsgValue( r[15] ), EpsgValue( r[16] ) ) ;
            }
        }

        /// <summary>
        /// The geocentric translations (method 9603) and the geographic offsets (methods 9618 and
        /// 9619): code, name, method, ellipsoid, variant number, area and the shifts.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        internal static void LoadTransforms( [In] DRAROVEL_CSTransformList _list )
        {
            TransformListModels.TransformListHolder holder ;
            holder.TransformList = _list ;
            addTransforms( holder.TransformList, false ) ;
        }

        /// <summary>
        /// The seven-parameter transformations: position vector (method 9606) and coordinate
        /// frame rotation (method 9607).
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        internal static void RegisterTransforms( [In] DRAROVEL_CSTransformList _list )
        {
            App.Projection.ProjectionHolder holder ;
            holder.TransformList = _list ;
            addTransforms( holder.TransformList, true ) ;
        }
    }
}
