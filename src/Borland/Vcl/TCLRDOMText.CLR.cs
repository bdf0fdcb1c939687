/*
 * Supplies the factory that turns a System.Xml.XmlNode into a TCLRDOMText wrapper. One shared
 * instance is built in the static constructor, which then forces TCLRDOMText's class constructor
 * to run. Each factory instance stores the wrapper's type handle and links to the character data
 * factory as its parent, and CreateNode performs the wrapping.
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
    
	public partial class TCLRDOMText
	{
		[ComVisible(false)]
		[CLSCompliant(false)]
		public class TextFactory : TCLRDOMCharacterData.CharacterDataFactory
		{
			/// <summary>
			/// Shared factory instance; it is null until the static constructor below assigns it.
			/// The CDATA section factory reads it as its parent link.
			/// </summary>
			public static TCLRDOMText.TextFactory Instance119 = default(TCLRDOMText.TextFactory);
			
			#region De/Constructors
			static TextFactory()
			{
				Instance119 = new TCLRDOMText.TextFactory();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TCLRDOMText).TypeHandle);
			}

	        [MethodImpl(MethodImplOptions.NoInlining)]
			public TextFactory() : base()
			{
				FInstanceTypeHandle = typeof(TCLRDOMText).TypeHandle;
				FClassParent = TCLRDOMCharacterData.CharacterDataFactory.Instance;
			}
			#endregion

	        #region Override TClass
	        [MethodImpl(MethodImplOptions.NoInlining)]
	        public override System.Object CreateNode(System.Xml.XmlNode ANode)
	        {
	            // Wraps ANode in a new TCLRDOMText without checking the node's type and returns it
	            // typed as object.
	            System.Object result = new TCLRDOMText(ANode);
	            return result;
	        }
			#endregion
		}
	}
	
	#pragma warning restore 1591
}
