using System;
using System.Windows.Forms;
using LorlaRel.NDK;

namespace LorlaRel.Example
{
	/// <summary>
	/// The example program: a map viewer with its legend on the left and its scale bar below,
	/// showing each shapefile named on the command line (none: an empty map).
	/// </summary>
	public class ExampleForm : System.Windows.Forms.Form
	{
		private DRAROVEL_ViewerWnd viewer;
		private DRAROVEL_ControlLegend legend;
		private DRAROVEL_ControlScale scale;

		private void InitializeComponent()
		{
			this.viewer = new DRAROVEL_ViewerWnd();
			this.legend = new DRAROVEL_ControlLegend();
			this.scale = new DRAROVEL_ControlScale();
			this.SuspendLayout();
			this.viewer.Dock = DockStyle.Fill;
			this.legend.Dock = DockStyle.Left;
			this.legend.Width = 180;
			this.legend.GIS_Viewer = this.viewer;
			this.scale.Dock = DockStyle.Bottom;
			this.scale.GIS_Viewer = this.viewer;
			// the viewer is added first, so it fills what the legend and the scale bar leave
			this.Controls.Add(this.viewer);
			this.Controls.Add(this.legend);
			this.Controls.Add(this.scale);
			this.ClientSize = new System.Drawing.Size(800, 600);
			this.Text = "LorlaRel example";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		public ExampleForm(string[] _paths)
		{
			InitializeComponent();
			foreach (string path in _paths) {
				// the layer registry can't pick a class from the extension here (its extensions
				// are hidden strings), so the class is named
				DRAROVEL_LayerSHP layer = new DRAROVEL_LayerSHP();
				layer.Path = path;
				viewer.Add(layer);
			}
			viewer.FullExtent();
		}

		[STAThread]
		public static void Main(string[] _args)
		{
			Application.Run(new ExampleForm(_args));
		}
	}
}
