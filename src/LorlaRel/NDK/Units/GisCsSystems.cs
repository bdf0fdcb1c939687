/*
 * Keeps assembly-wide static references to a geographic and a projected coordinate system list and
 * an unknown coordinate system, and calls EnsureInitialized from the static constructor.
 */
namespace LorlaRel.NDK.Units
{
    using System;
    using Borland.Delphi;
    using Borland.Vcl;
    using System.Diagnostics.CodeAnalysis;
    using System.Drawing.Imaging;
    using System.Security;
    using System.Security.Permissions;
    using System.Security.Policy;
    using System.Windows.Forms;

    using Math = System.Math;

    
    
    
    public sealed partial class GisCsSystems { 

        
        
        
        /// <summary>
        /// These three fields are static, so every user within the assembly shares one copy of
        /// each.
        /// </summary>
        internal static DRAROVEL_CSGeographicCoordinateSystemList GeographicCoordinateSystems;
        internal static DRAROVEL_CSProjectedCoordinateSystemList ProjectedCoordinateSystems;
        internal static DRAROVEL_CSUnknownCoordinateSystem UnknownCoordinateSystem;
    
        
        
        
        /// <summary>
        /// The runtime runs this once, before any static member is first accessed.
        /// </summary>
        static GisCsSystems() {
            EnsureInitialized();
        }

    }
    
}
