namespace LorlaRel.NDK
{
	#region Unit GisSaxHandler

	using System;
	using System.Windows.Forms;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	using Borland.Delphi;
	using LorlaRel.Sys.Xml;

	/// <summary>
	///  SAX XML content handler.
	/// </summary>
	[TUnitName("LorlaRel.NDK.GisXML")]
	public class T_SaxHandler : System.Object, IVBSAXContentHandler
	{
		/// <summary>
		/// The locator is discarded here, so a subclass that needs line or column positions must
		/// override this method and keep it.
		/// </summary>
		public virtual void _Set_documentLocator([In] IVBSAXLocator _param)
		{
			return;
		}

		/// <summary>
		///  Document Handler Methods
		/// </summary>
		public virtual void startDocument()
		{
			return;
		}

		public virtual void endDocument()
		{
			return;
		}

		/// <summary>
		///  Namespace Handler Methods
		/// </summary>
		public virtual void startPrefixMapping(ref string _strprefix, ref string _struri)
		{
			// string.Concat treats a null argument as empty, so a null prefix comes back to the
			// caller as an empty string, while any other prefix keeps its text.
			_strprefix = string.Concat(_strprefix, "");
		}

		public virtual void endPrefixMapping(ref string _strprefix)
		{
			return;
		}

		/// <summary>
		///  Element events
		/// </summary>
		public virtual void startElement(ref string _strnamespaceuri, ref string _strlocalname, ref string _strqname, [In] IVBSAXAttributes _oattributes)
		{
			return;
		}

		public virtual void endElement(ref string _strnamespaceuri, ref string _strlocalname, ref string _strqname)
		{
			return;
		}

		public virtual void characters(ref string _strchars)
		{
			return;
		}

		public virtual void ignorableWhitespace(ref string _strchars)
		{
			return;
		}

		public virtual void processingInstruction(ref string _strtarget, ref string _strdata)
		{
			return;
		}

		public virtual void skippedEntity(ref string _strname)
		{
			return;
		}

		/// <summary>
		///  Removes control characters; tabs and line feeds become spaces.
		/// </summary>
		public string remove_whites_fast([In] string _str)
		{
			// Each input character yields at most one output character, so ii never passes len and
			// the buffer cannot overflow.
			int i  = 0;
			int ii = 0;
			int len = (_str == null) ? 0 : _str.Length;
			System.Char[] __fastTmp = new char[len];
			int first = LorlaRel.NDK.Units.GisDefs.StringFirst();
			int last = LorlaRel.NDK.Units.GisDefs.StringLast((_str));
			for (i = first; i <= last; i++)
			{
				// Indexing with i - 1 treats the bounds from StringFirst and StringLast as
				// one-based.
				char c = _str[i - 1];
				// The space character and everything above it is kept unchanged.
				if (c >= ' ')
				{
					__fastTmp[ii] = c;
					ii++;
				}
				else
				{
					// Only tab and line feed survive, as spaces, and carriage returns and other
					// control characters are dropped. For "a\tb\r\n" (5 chars) the kept characters
					// are 'a', ' ', 'b', ' ', and ii ends at 4.
					if ((c == '\t') || (c == '\n'))
					{
						__fastTmp[ii] = ' ';
						ii++;
					}
				}
			}

			// Only the ii characters kept make the result; the rest of the buffer is unused.
			return new string(__fastTmp, 0, ii);
		}

		/// <summary>
		///  Escapes text for an XML element or attribute: the five special characters become
		///  their entities, so "a<b & 'c'" comes back as "a&lt;b &amp; &apos;c&apos;".
		/// </summary>
		public string escape_text([In] string _str)
		{
			if (string.IsNullOrEmpty(_str))
				return "";
			System.Text.StringBuilder sb = new System.Text.StringBuilder(_str.Length + 16);
			foreach (char c in _str)
			{
				switch (c)
				{
					case '&': sb.Append("&amp;"); break;
					case '<': sb.Append("&lt;"); break;
					case '>': sb.Append("&gt;"); break;
					case '"': sb.Append("&quot;"); break;
					case '\'': sb.Append("&apos;"); break;
					default: sb.Append(c); break;
				}
			}
			return sb.ToString();
		}


		/// <summary>
		///  Free the instance.
		/// </summary>
		public void Free()
		{
			TObjectHelper.Free(this);
		}


		/// <summary>
		///  Wrapper for <see cref="System.Object.GetType" />
		/// </summary>
		[return: TAliasType(typeof(ComponentClassType))]
		public ComponentClassType ClassType()
		{
			return TObjectHelper.ClassType(this);
		}

		/// <summary>
		///  Wrapper for <see cref="System.Type.Name" />
		/// </summary>
		[TMethod(0x4)]
		public static string ClassName(T_SaxHandler.SaxHandlerMetaclass Self)
		{
			// Class-level methods receive the metaclass as Self in place of a Type and forward to
			// TObjectHelper.
			return TObjectHelper.ClassName(Self);
		}

		/// <summary>
		///  Checks if object is of given ClassName.
		/// </summary>
		[TMethod(0x4)]
		public static bool ClassNameIs(T_SaxHandler.SaxHandlerMetaclass Self, [In] string Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}

		/// <summary>
		///  Returns the parent class.
		/// </summary>
		[TMethod(0x4)]
		[return: TAliasType(typeof(ComponentClassType))]
		public static ComponentClassType ClassParent(T_SaxHandler.SaxHandlerMetaclass Self)
		{
			return TObjectHelper.ClassParent(Self);
		}

		/// <summary>
		///  Pascal ClassInfo Method.
		/// </summary>
		[TMethod(0x4)]
		public static System.Type ClassInfo(T_SaxHandler.SaxHandlerMetaclass Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}

		/// <summary>
		///  Returns true if class inherits from given class.
		/// </summary>
		[TMethod(0x4)]
		public static bool InheritsFrom(T_SaxHandler.SaxHandlerMetaclass Self, ComponentClassType AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}

		/// <summary>
		///  Pascal MethodAddress Method.
		/// </summary>
		[TMethod(0x4)]
		public static System.Reflection.MemberInfo MethodAddress(T_SaxHandler.SaxHandlerMetaclass Self, [In] string AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}

		/// <summary>
		///  Pascal MethodName Method.
		/// </summary>
		[TMethod(0x4)]
		public static string MethodName(T_SaxHandler.SaxHandlerMetaclass Self, System.Reflection.MemberInfo ACode)
		{
			return TObjectHelper.MethodName(Self, ACode);
		}

		/// <summary>
		///  Pascal FieldAddress Method.
		/// </summary>
		public object FieldAddress([In] string AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}

		/// <summary>
		///  Pascal Dispatch Method.
		/// </summary>
		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}

		/// <summary>
		///  Create a class with replaced constructor.
		/// </summary>
		[ComVisible(false)]
		[CLSCompliant(false)]
		public class SaxHandlerMetaclass : ComponentClassType
		{
			public static SaxHandlerMetaclass Instance;
			
			public virtual object CreateInstance()
			{
				object result = new T_SaxHandler();
				return result;
			}
			
			static SaxHandlerMetaclass()
			{
				// Instance is assigned before the class constructors below run, so code they
				// trigger already finds it set.
				SaxHandlerMetaclass.Instance = new SaxHandlerMetaclass();
				RuntimeHelpers.RunClassConstructor(typeof(T_SaxHandler).TypeHandle);
			}
			
			public SaxHandlerMetaclass() : base()
			{
				// Records which type this metaclass stands for, so the helper calls made with it
				// as Self resolve to T_SaxHandler.
				FInstanceTypeHandle = typeof(T_SaxHandler).TypeHandle;
			}
		}

		/// <summary>
		/// Forces the GisXML unit's initialization to run before any handler is constructed or
		/// used.
		/// </summary>
		static T_SaxHandler()
		{
			RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisXML).TypeHandle);
		}

		public T_SaxHandler() : base()
		{
		}
	}

	#endregion
}
