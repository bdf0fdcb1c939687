/*
 * Fills an area list with numeric codes, each paired with a GisResource entry. Each entry point
 * wraps the given list in a local AreaListHolder and passes that holder by reference to a
 * registration method, which adds entries through the holder's AreaList field. RegisterAreaList
 * drives RegisterEpsgResources, and SubmitAreaList hands the holder to RegisterEpsgNames instead.
 */
using System.Windows.Forms;
using System.Web.UI;
using System.Security.Cryptography;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
namespace LorlaRel.NDK.Units
{
	public sealed partial class GisCsBase
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SubmitAreaList([In] DRAROVEL_CSAreaList areaList)
		{
			// The holder is declared without new and filled by setting AreaList. That compiles
			// only because AreaListHolder is a struct whose fields are all assigned before it is
			// passed by ref, and the holder lasts only for this call.
			AreaLists.AreaListHolder context;
			context.AreaList = areaList;
			RegisterEpsgNames(ref context);
		}

		/// <summary>
		/// Adds 25 code/resource pairs in a fixed order, and each code maps to the GisResource
		/// member carrying the same number.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void RegisterEpsgResources([In] ref AreaLists.AreaListHolder holder)
		{
			holder.AreaList.Add(907024, GisResource.GIS_RS_EPSG_907024);
			holder.AreaList.Add(907025, GisResource.GIS_RS_EPSG_907025);
			holder.AreaList.Add(907026, GisResource.GIS_RS_EPSG_907026);
			holder.AreaList.Add(907027, GisResource.GIS_RS_EPSG_907027);
			holder.AreaList.Add(907028, GisResource.GIS_RS_EPSG_907028);
			holder.AreaList.Add(907029, GisResource.GIS_RS_EPSG_907029);
			holder.AreaList.Add(907030, GisResource.GIS_RS_EPSG_907030);
			holder.AreaList.Add(907031, GisResource.GIS_RS_EPSG_907031);
			holder.AreaList.Add(907032, GisResource.GIS_RS_EPSG_907032);
			holder.AreaList.Add(907033, GisResource.GIS_RS_EPSG_907033);
			holder.AreaList.Add(907034, GisResource.GIS_RS_EPSG_907034);
			holder.AreaList.Add(907035, GisResource.GIS_RS_EPSG_907035);
			holder.AreaList.Add(907036, GisResource.GIS_RS_EPSG_907036);
			holder.AreaList.Add(907037, GisResource.GIS_RS_EPSG_907037);
			holder.AreaList.Add(907038, GisResource.GIS_RS_EPSG_907038);
			holder.AreaList.Add(907039, GisResource.GIS_RS_EPSG_907039);
			holder.AreaList.Add(907040, GisResource.GIS_RS_EPSG_907040);
			holder.AreaList.Add(907041, GisResource.GIS_RS_EPSG_907041);
			holder.AreaList.Add(907042, GisResource.GIS_RS_EPSG_907042);
			holder.AreaList.Add(907043, GisResource.GIS_RS_EPSG_907043);
			holder.AreaList.Add(901044, GisResource.GIS_RS_EPSG_901044);
			holder.AreaList.Add(907045, GisResource.GIS_RS_EPSG_907045);
			holder.AreaList.Add(907046, GisResource.GIS_RS_EPSG_907046);
			holder.AreaList.Add(907047, GisResource.GIS_RS_EPSG_907047);
			holder.AreaList.Add(907048, GisResource.GIS_RS_EPSG_907048);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void RegisterAreaList([In] DRAROVEL_CSAreaList areaList)
		{
			// Uses the same wrapping as SubmitAreaList, but hands the holder to
			// RegisterEpsgResources.
			AreaLists.AreaListHolder holder;
			holder.AreaList = areaList;
			RegisterEpsgResources(ref holder);
		}
	}
}
