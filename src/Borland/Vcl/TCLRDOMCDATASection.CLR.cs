/*
 * Supplies the factory that turns a System.Xml.XmlNode into a TCLRDOMCDATASection wrapper. A
 * single shared instance is built in the static constructor, which then also forces
 * TCLRDOMCDATASection's own class constructor to run. Each factory instance records the wrapper's
 * type handle and links to the text factory as its parent, and CreateNode does the wrapping.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Xml;
using System.Xml.Schema;
using Borland.Vcl;
using Borland.Delphi;

namespace Borland.Vcl
{
    using System;
   
    
	#pragma warning disable 1591
    
	public partial class TCLRDOMCDATASection
	{
		[ComVisible(false)]
		[CLSCompliant(false)]
		public class CDATASectionFactory : TCLRDOMText.TextFactory
		{
			/// <summary>
			/// Shared factory instance; it stays null until the static constructor below assigns
			/// it.
			/// </summary>
			public static TCLRDOMCDATASection.CDATASectionFactory Instance120 = default(TCLRDOMCDATASection.CDATASectionFactory);
			
			#region De/Constructors
			static CDATASectionFactory()
			{
				Instance120 = new TCLRDOMCDATASection.CDATASectionFactory();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TCLRDOMCDATASection).TypeHandle);
			}

	        [MethodImpl(MethodImplOptions.NoInlining)]
			public CDATASectionFactory() : base()
			{
				// Type handle of the wrapper class this factory produces, paired with the parent
				// factory link on the next line.
				FInstanceTypeHandle = typeof(TCLRDOMCDATASection).TypeHandle;
				FClassParent = TCLRDOMText.TextFactory.Instance119;
			}
			#endregion

	        #region Override TClass
	        [MethodImpl(MethodImplOptions.NoInlining)]
	        public override System.Object CreateNode(System.Xml.XmlNode ANode)
	        {
	            // Wraps ANode in a new TCLRDOMCDATASection and returns it typed as object; no
	            // node-type check is made here, so the caller decides which XmlNode reaches this
	            // factory.
	            System.Object result = new TCLRDOMCDATASection(ANode);
	            return result;
	        }
			#endregion
		}
	}
	
	#pragma warning restore 1591
}
