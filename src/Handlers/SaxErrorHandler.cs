/*
 * Receives parse errors from a SAX reader and keeps the latest one in shared GisXML statics. error
 * and fatalError store the message and the locator's line number, then strip a trailing line break
 * from the stored text. ignorableWarning records nothing. Because the fields are shared and
 * overwritten, callers read GisXML.xmlIndentLevel and xmlNodeCount after parsing to see only the
 * last reported error, and the nested ErrorHandlerClass serves as a class reference for creating
 * handlers and for the static helpers, which all delegate to TObjectHelper.
 */
namespace Handlers {
	using System;
	using System.Reflection;
	using System.Runtime.InteropServices;
	using Borland.Delphi;
	using LorlaRel.Sys.Xml;
	using LorlaRel.NDK;
	using LorlaRel.NDK.Units;

	class SaxErrorHandler : IVBSAXErrorHandler
	{
		public void error(IVBSAXLocator locator,ref string message, int errorCode)
		{
			// Each call replaces the previous message and line number, so only the most recent
			// error survives.
			GisXML.xmlIndentLevel = message;
			GisXML.xmlNodeCount = locator.lineNumber;
			if (Borland.Delphi.Units.System.CompareStrings(GisXML.xmlIndentLevel, "") != 0)
			{
				// Strips at most one line feed and then at most one carriage return, in that
				// order, so a CRLF ending is fully removed: "Bad tag\r\n" becomes "Bad tag\r" and
				// then "Bad tag", while a "\n\r" ending keeps its line feed.
				if (GisXML.xmlIndentLevel[GisXML.xmlIndentLevel.Length - 1] == '\n')
				{
					int newLength = GisXML.xmlIndentLevel.Length - 1;
					if(GisXML.xmlIndentLevel == null)
						GisXML.xmlIndentLevel = String.Empty;
					if(newLength > GisXML.xmlIndentLevel.Length)
						GisXML.xmlIndentLevel = GisXML.xmlIndentLevel.PadRight(newLength);
					else
						GisXML.xmlIndentLevel = GisXML.xmlIndentLevel.Substring(0, newLength);
				}
				if (GisXML.xmlIndentLevel[GisXML.xmlIndentLevel.Length - 1] == '\r')
				{
					int trimmedLength = GisXML.xmlIndentLevel.Length - 1;
					if(GisXML.xmlIndentLevel == null)
						GisXML.xmlIndentLevel = String.Empty;
					if(trimmedLength > GisXML.xmlIndentLevel.Length)
						GisXML.xmlIndentLevel = GisXML.xmlIndentLevel.PadRight(trimmedLength);
					else
						GisXML.xmlIndentLevel = GisXML.xmlIndentLevel.Substring(0, trimmedLength);
				}
			}
		}


		/// <summary>
		/// Treats fatal errors exactly as error does, so the stored fields do not show which kind
		/// was reported.
		/// </summary>
		public void fatalError(IVBSAXLocator locator,ref string message, int errorCode)
		{
			GisXML.xmlIndentLevel = message;
			GisXML.xmlNodeCount = locator.lineNumber;
			if (Borland.Delphi.Units.System.CompareStrings(GisXML.xmlIndentLevel, "") != 0)
			{
				if (GisXML.xmlIndentLevel[GisXML.xmlIndentLevel.Length - 1] == '\n')
				{
					int newLength = GisXML.xmlIndentLevel.Length - 1;
					if(GisXML.xmlIndentLevel == null)
						GisXML.xmlIndentLevel = String.Empty;
					if(newLength > GisXML.xmlIndentLevel.Length)
						GisXML.xmlIndentLevel = GisXML.xmlIndentLevel.PadRight(newLength);
					else
						GisXML.xmlIndentLevel = GisXML.xmlIndentLevel.Substring(0, newLength);
				}
				if (GisXML.xmlIndentLevel[GisXML.xmlIndentLevel.Length - 1] == '\r')
				{
					int trimmedLength = GisXML.xmlIndentLevel.Length - 1;
					if(GisXML.xmlIndentLevel == null)
						GisXML.xmlIndentLevel = String.Empty;
					if(trimmedLength > GisXML.xmlIndentLevel.Length)
						GisXML.xmlIndentLevel = GisXML.xmlIndentLevel.PadRight(trimmedLength);
					else
						GisXML.xmlIndentLevel = GisXML.xmlIndentLevel.Substring(0, trimmedLength);
				}
			}
		}


		/// <summary>
		/// Warnings are dropped, leaving any earlier error's message and line number untouched.
		/// </summary>
		public void ignorableWarning(IVBSAXLocator locator,ref string message, int errorCode)
		{
		}


		public void ReleaseInstance()
		{
			TObjectHelper.Free(this);
		}

		public ComponentClassType GetClassType()
		{
			return TObjectHelper.ClassType(this);
		}

		/// <summary>
		/// These helpers take an ErrorHandlerClass reference rather than an instance, so name,
		/// parent, type info and method lookups need no handler object.
		/// </summary>
		public static string GetClassName(ErrorHandlerClass classRef)
		{
			return TObjectHelper.ClassName(classRef);
		}

		public static bool IsClassNamed(ErrorHandlerClass classRef,string name)
		{
			return TObjectHelper.ClassNameIs(classRef, name);
		}

		public static ComponentClassType GetClassParent(ErrorHandlerClass classRef)
		{
			return TObjectHelper.ClassParent(classRef);
		}

		public static System.Type GetClassInfo(ErrorHandlerClass classRef)
		{
			return TObjectHelper.ClassInfo(classRef);
		}

		public static bool InheritsFromClass(ErrorHandlerClass classRef,ComponentClassType parent)
		{
			return TObjectHelper.InheritsFrom(classRef, parent);
		}

		public static MemberInfo GetMethodAddress(ErrorHandlerClass classRef,string name)
		{
			return TObjectHelper.MethodAddress(classRef, name);
		}

		public static string GetMethodName(ErrorHandlerClass classRef, MemberInfo method)
		{
			return TObjectHelper.MethodName(classRef, method);
		}

		public object GetFieldAddress(string name)
		{
			return TObjectHelper.FieldAddress(this, name);
		}

		public void DispatchMessage(ref object message)
		{
			TObjectHelper.Dispatch(this, ref message);
		}

		[CLSCompliant(false)]
		[ComVisible(false)]
		public class ErrorHandlerClass : ComponentClassType
		{
			public ErrorHandlerClass()
			{
				this.FInstanceTypeHandle = typeof(SaxErrorHandler).TypeHandle;
			}
			public static ErrorHandlerClass Instance;
			/// <summary>
			/// Creates the shared Instance, then forces SaxErrorHandler's static constructor, which
			/// in turn runs GisXML's, so the statics the handler writes are set up before handlers
			/// are made from this reference.
			/// </summary>
			static ErrorHandlerClass()
			{
				Instance = new ErrorHandlerClass();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SaxErrorHandler).TypeHandle);
			}

			/// <summary>
			/// Returns a new handler on each call, typed as object, so callers must cast it.
			/// </summary>
			public virtual object CreateInstance()
			{
				object handler = new SaxErrorHandler();
				return handler;
			}

		}
		/// <summary>
		/// Running GisXML's class constructor here ensures its static fields exist before error or
		/// fatalError assigns to them.
		/// </summary>
		static SaxErrorHandler()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisXML).TypeHandle);
		}

		public SaxErrorHandler()
		{
		}
	}
}
