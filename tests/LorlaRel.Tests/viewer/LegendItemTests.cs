using Borland.Vcl;
using LorlaRel.NDK;
using Xunit;

namespace LorlaRel.Tests
{
	/// <summary>
	/// Legend items find the layer they stand for among the viewer's layers. Needs a display
	/// (Xvfb).
	/// </summary>
	public class LegendItemTests
	{
		[Fact]
		public void ASublayerIsFoundThoughALaterItemIsAProject()
		{
			DRAROVEL_ViewerBmp viewer = new DRAROVEL_ViewerBmp(100, 100);
			DRAROVEL_LayerVector sub = new DRAROVEL_LayerVector { Name = "sub" };
			DRAROVEL_LayerVector parent = new DRAROVEL_LayerVector { Name = "parent" };
			parent.SubLayers = new TObjectList(false);
			parent.SubLayers.Add(sub);
			viewer.Add(parent);
			DRAROVEL_LayerProject project = new DRAROVEL_LayerProject();
			project.Name = "project";
			project.Viewer = viewer;
			project.Add(new DRAROVEL_LayerVector { Path = System.IO.Path.Combine("a", "other.ttkgp") });
			viewer.Add(project);
			Assert.Same(parent, viewer.Items[0]);
			DRAROVEL_ControlLegend legend = new DRAROVEL_ControlLegend();
			legend.GIS_Viewer = viewer;

			LayerLegend.LegendItem item = new LayerLegend.LegendItem(legend, null, sub);

			Assert.Same(sub, item.ResolvedLayer);
		}
	}
}
