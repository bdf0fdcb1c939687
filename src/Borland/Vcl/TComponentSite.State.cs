namespace Borland.Vcl
{
	using System.ComponentModel;

	public partial class TComponentSite
	{
		/// <summary>The component this site belongs to.</summary>
		internal Component FInstance;
		/// <summary>The owner of the component; its site is the container of this one.</summary>
		internal Component FOwner;
		internal string FName;
		internal TComponentState FState;
		/// <summary>The components this site contains (owns).</summary>
		internal TList FSite;

		public TComponentSite(Component AInstance, Component AOwner)
		{
			FInstance = AInstance;
			FOwner = AOwner;
			FName = "";
			FSite = new TList();
		}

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
