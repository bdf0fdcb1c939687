namespace Elrevia.Vcl
{
	using System.ComponentModel;

	public partial class TComponentSite
	{
		IComponent ISite.Component
		{
			get { return this.get_Component(); }
		}

		IContainer ISite.Container
		{
			get { return this.get_Container(); }
		}

		bool ISite.DesignMode
		{
			get { return this.get_DesignMode(); }
		}

		string ISite.Name
		{
			get { return this.get_Name(); }
			set { this.set_Name(value); }
		}
	}
}
