/*
 * Keeps 3D points in an object list by wrapping each point in a small PointWrapper object, and
 * sets up COM-based SAX objects for XML reading and writing. DRAROVEL_Point3DList wraps each
 * DRAROVEL_Point3D in a new PointWrapper on Add and Insert, hands back a copy on read, and on
 * write copies fields into the wrapper already stored. CoSAXAttributes creates an IMXAttributes
 * COM object, while DRAROVEL_XML owns a SAX reader tied to a caller's content handler, plus a
 * content writer chained to a document writer. Each class has a nested metaclass whose static
 * constructor builds a singleton and then forces the described class's static constructor, which
 * first forces a unit class (GisDefs, XmlConstants or GisXML) to initialize. Every constructor
 * here calls Bootstrap.RuntimeInitializer.Initialize() before touching any field.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System;
using System.ComponentModel;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using Microsoft.Win32;
using Borland.Delphi;
using Borland.Vcl;

namespace LorlaRel.NDK
{
	[Borland.Delphi.TUnitName("LorlaRel.NDK.GisDefs")]
	public class DRAROVEL_Point3DList
		: TObjectList
	{
		[ComVisible(false)]
		[CLSCompliant(false)]
		public class PointListClass
			: Borland.Vcl.TObjectList.ObjectListMetaclass
		{
			/// <summary>
			/// Singleton, assigned once by the static constructor below.
			/// </summary>
			public static DRAROVEL_Point3DList.PointListClass instance;
			[MethodImpl(MethodImplOptions.NoInlining)]
			public PointListClass()
				: base()
			{
				Bootstrap.RuntimeInitializer.Initialize();
				// Ties this metaclass to the list type, and the next line makes TObjectList's
				// metaclass its class parent, so parent queries step to the base list.
				FInstanceTypeHandle = typeof(DRAROVEL_Point3DList).TypeHandle;
				FClassParent = Borland.Vcl.TObjectList.ObjectListMetaclass.Instance;
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			static PointListClass()
			{
				Bootstrap.RuntimeInitializer.Initialize();
				// The singleton is assigned first; RunClassConstructor then makes sure the list's
				// static constructor, and through it GisDefs, has run, and it does nothing if that
				// already happened.
				instance = new DRAROVEL_Point3DList.PointListClass();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DRAROVEL_Point3DList).TypeHandle);
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual object CreateInstance()
			{
				object result = default(object);
				result = new DRAROVEL_Point3DList();
				return result;
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual object CreateInstance(bool AOwnsObjects)
			{
				object result = default(object);
				// AOwnsObjects goes unchanged to the list constructor with the same signature.
				result = new DRAROVEL_Point3DList(AOwnsObjects);
				return result;
			}
		}
		
		/// <summary>
		/// Fetches the wrapper at _index and returns its point; if that slot holds something other
		/// than a PointWrapper, reading .point throws NullReferenceException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal DRAROVEL_Point3D getItem([In] int _index)
		{
			DRAROVEL_Point3D result = default(DRAROVEL_Point3D);
			// DRAROVEL_Point3D is a value type, since PointWrapper assigns its fields without creating
			// it, so this returns a copy. Changing X on the result leaves the list untouched;
			// write the point back through the indexer instead.
			result = (base[_index] as PointWrappers.PointWrapper).point;
			return result;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal void setItem([In] int _index, [In] DRAROVEL_Point3D _val)
		{
			// Takes the wrapper already in the list; the list keeps the same wrapper object and
			// only its contents change.
			PointWrappers.PointWrapper obj = base[_index] as PointWrappers.PointWrapper;
			// obj is a reference and point is a field on it, so these four assignments write
			// straight into the stored wrapper.
			obj.point.X = _val.X;
			obj.point.Y = _val.Y;
			obj.point.Z = _val.Z;
			obj.point.M = _val.M;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void Dispose()
		{
			// Guard makes a second Dispose a no-op.
			if (!Disposed_)
			{
				// The list is emptied before the base list is disposed.
				Clear();
				base.Dispose();
				Disposed_ = true;
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public int Add([In] DRAROVEL_Point3D _val)
		{
			int result = default(int);
			// Overload resolution sends the wrapper to the inherited Add taking an object. Each
			// call allocates a fresh wrapper holding a copy of _val, so adding one point twice
			// gives two independent entries: setting index 0 later leaves index 1 unchanged.
			result = Add(new PointWrappers.PointWrapper(_val));
			return result;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Insert([In] int _index, [In] DRAROVEL_Point3D _val)
		{
			// As in Add, a new wrapper holding a copy of _val goes to the inherited Insert that
			// takes an object.
			Insert(_index, new PointWrappers.PointWrapper(_val));
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		static DRAROVEL_Point3DList()
		{
			Bootstrap.RuntimeInitializer.Initialize();
			// Forces GisDefs to initialize before the list type is first used.
			RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisDefs).TypeHandle);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public DRAROVEL_Point3DList()
			: base()
		{
			Bootstrap.RuntimeInitializer.Initialize();
		}
		
		/// <summary>
		/// AOwnsObjects is passed to the base list unchanged.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public DRAROVEL_Point3DList([In] bool AOwnsObjects)
			: base(AOwnsObjects)
		{
			Bootstrap.RuntimeInitializer.Initialize();
		}
		
		[System.ComponentModel.Browsable(false)]
		[IndexerName("Items")]
		public DRAROVEL_Point3D this[[In] int _index]
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				DRAROVEL_Point3D result = default(DRAROVEL_Point3D);
				result = getItem(_index);
				return result;
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			[param: In]
			set
			{
				setItem(_index, value);
			}
		}
	}
}

namespace PointWrappers
{
	/// <summary>
	/// Reference-type holder for one point, so points can live in an object list.
	/// </summary>
	internal class PointWrapper
	{
		[ComVisible(false)]
		[CLSCompliant(false)]
		public class PointWrapperClass
			: Borland.Delphi.ComponentClassType
		{
			/// <summary>
			/// Singleton, assigned once by the static constructor below.
			/// </summary>
			public static PointWrapper.PointWrapperClass instance;
			[MethodImpl(MethodImplOptions.NoInlining)]
			public PointWrapperClass()
				: base()
			{
				Bootstrap.RuntimeInitializer.Initialize();
				FInstanceTypeHandle = typeof(PointWrapper).TypeHandle;
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			static PointWrapperClass()
			{
				Bootstrap.RuntimeInitializer.Initialize();
				instance = new PointWrapper.PointWrapperClass();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(PointWrapper).TypeHandle);
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual object CreateInstance([In] LorlaRel.NDK.DRAROVEL_Point3D source)
			{
				object result = default(object);
				result = new PointWrapper(source);
				return result;
			}
		}
		
		/// <summary>
		/// The wrapped point; the list's setItem changes it in place, and getItem reads it back.
		/// </summary>
		public LorlaRel.NDK.DRAROVEL_Point3D point;
		[MethodImpl(MethodImplOptions.NoInlining)]
		public PointWrapper([In] LorlaRel.NDK.DRAROVEL_Point3D source)
			: base()
		{
			Bootstrap.RuntimeInitializer.Initialize();
			// Copies X, Y, Z and M from source one field at a time into the embedded point.
			point.X = source.X;
			point.Y = source.Y;
			point.Z = source.Z;
			point.M = source.M;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void DestroyInstance()
		{
			TObjectHelper.Free(this);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.ComponentClassType))]
		public Borland.Delphi.ComponentClassType GetClassType()
		{
			return TObjectHelper.ClassType(this);
		}
		
		/// <summary>
		/// This and the following static class-level methods take the metaclass as self, forward to
		/// the TObjectHelper method of the same name, and return its result unchanged.
		/// </summary>
		[Borland.Delphi.TMethod(4u)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string ClassName(PointWrapper.PointWrapperClass self)
		{
			string result = default(string);
			result = TObjectHelper.ClassName(self);
			return result;
		}
		
		[Borland.Delphi.TMethod(4u)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool ClassNameIs(PointWrapper.PointWrapperClass self, [In] string name)
		{
			bool result = default(bool);
			result = TObjectHelper.ClassNameIs(self, name);
			return result;
		}
		
		[Borland.Delphi.TMethod(4u)]
		[return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.ComponentClassType))]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static Borland.Delphi.ComponentClassType ClassParent(PointWrapper.PointWrapperClass self)
		{
			Borland.Delphi.ComponentClassType result = default(Borland.Delphi.ComponentClassType);
			result = TObjectHelper.ClassParent(self);
			return result;
		}
		
		[Borland.Delphi.TMethod(4u)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static System.Type ClassInfo(PointWrapper.PointWrapperClass self)
		{
			System.Type result = default(System.Type);
			result = TObjectHelper.ClassInfo(self);
			return result;
		}
		
		[Borland.Delphi.TMethod(4u)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool InheritsFrom(PointWrapper.PointWrapperClass self, Borland.Delphi.ComponentClassType ancestor)
		{
			bool result = default(bool);
			result = TObjectHelper.InheritsFrom(self, ancestor);
			return result;
		}
		
		[Borland.Delphi.TMethod(4u)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static System.Reflection.MemberInfo MethodAddress(PointWrapper.PointWrapperClass self, [In] string name)
		{
			System.Reflection.MemberInfo result = default(System.Reflection.MemberInfo);
			result = TObjectHelper.MethodAddress(self, name);
			return result;
		}
		
		[Borland.Delphi.TMethod(4u)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string MethodName(PointWrapper.PointWrapperClass self, System.Reflection.MemberInfo code)
		{
			string result = default(string);
			result = TObjectHelper.MethodName(self, code);
			return result;
		}
		
		/// <summary>
		/// FieldAddress and DispatchMessage act on the instance, passing this to TObjectHelper.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public object FieldAddress([In] string name)
		{
			object result = default(object);
			result = TObjectHelper.FieldAddress(this, name);
			return result;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void DispatchMessage(ref object message)
		{
			TObjectHelper.Dispatch(this, ref message);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		static PointWrapper()
		{
			Bootstrap.RuntimeInitializer.Initialize();
			// Forces GisDefs to initialize before a wrapper is first created.
			RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisDefs).TypeHandle);
		}
	}
}

namespace LorlaRel.Sys.Xml
{
	[Borland.Delphi.TUnitName("LorlaRel.Sys.Xml.Int")]
	public class CoSAXAttributes
	{
		[ComVisible(false)]
		[CLSCompliant(false)]
		public class CoSAXAttributesClass
			: Borland.Delphi.ComponentClassType
		{
			public static CoSAXAttributes.CoSAXAttributesClass instance;
			[MethodImpl(MethodImplOptions.NoInlining)]
			public CoSAXAttributesClass()
				: base()
			{
				Bootstrap.RuntimeInitializer.Initialize();
				FInstanceTypeHandle = typeof(CoSAXAttributes).TypeHandle;
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			static CoSAXAttributesClass()
			{
				Bootstrap.RuntimeInitializer.Initialize();
				instance = new CoSAXAttributes.CoSAXAttributesClass();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CoSAXAttributes).TypeHandle);
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual object CreateInstance()
			{
				object result = default(object);
				result = new CoSAXAttributes();
				return result;
			}
		}
		
		/// <summary>
		/// The class id comes from resource string 323546, which the Guid constructor parses and
		/// throws FormatException on if malformed. The created object is cast to IMXAttributes,
		/// which throws InvalidCastException if it lacks that interface. Self is not read.
		/// </summary>
		[Borland.Delphi.TMethod(4u)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static IMXAttributes _Create(CoSAXAttributes.CoSAXAttributesClass Self)
		{
			IMXAttributes result = default(IMXAttributes);
			result = (IMXAttributes)Borland.Vcl.Units.ComObj.CreateComObject(new Guid(Strings.ResourceStrings.ResolveString(323546)));
			return result;
		}

		/// <summary>
		/// Same as _Create, but creates the object on MachineName and takes its class id from a
		/// separate resource string.
		/// </summary>
		[Borland.Delphi.TMethod(4u)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static IMXAttributes CreateRemote(CoSAXAttributes.CoSAXAttributesClass Self, [In] string MachineName)
		{
			IMXAttributes result = default(IMXAttributes);
			result = (IMXAttributes)Borland.Vcl.Units.ComObj.CreateRemoteComObject(MachineName, new Guid(Strings.ResourceStrings.ResolveString(323626)));
			return result;
		}
		
		/// <summary>
		/// Free and the instance and class methods below forward to TObjectHelper, with this or the
		/// metaclass.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Free()
		{
			TObjectHelper.Free(this);
		}
		
		[return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.ComponentClassType))]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Borland.Delphi.ComponentClassType ClassType()
		{
			return TObjectHelper.ClassType(this);
		}
		
		[Borland.Delphi.TMethod(4u)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string ClassName(CoSAXAttributes.CoSAXAttributesClass Self)
		{
			return TObjectHelper.ClassName(Self);
		}
		
		[Borland.Delphi.TMethod(4u)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool ClassNameIs(CoSAXAttributes.CoSAXAttributesClass Self, [In] string Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}
		
		[Borland.Delphi.TMethod(4u)]
		[return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.ComponentClassType))]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static Borland.Delphi.ComponentClassType ClassParent(CoSAXAttributes.CoSAXAttributesClass Self)
		{
			Borland.Delphi.ComponentClassType result = default(Borland.Delphi.ComponentClassType);
			result = TObjectHelper.ClassParent(Self);
			return result;
		}
		
		[Borland.Delphi.TMethod(4u)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static System.Type ClassInfo(CoSAXAttributes.CoSAXAttributesClass Self)
		{
			System.Type result = default(System.Type);
			result = TObjectHelper.ClassInfo(Self);
			return result;
		}
		
		[Borland.Delphi.TMethod(4u)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool InheritsFrom(CoSAXAttributes.CoSAXAttributesClass Self, Borland.Delphi.ComponentClassType AClass)
		{
			bool result = default(bool);
			result = TObjectHelper.InheritsFrom(Self, AClass);
			return result;
		}
		
		[Borland.Delphi.TMethod(4u)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static System.Reflection.MemberInfo MethodAddress(CoSAXAttributes.CoSAXAttributesClass Self, [In] string AName)
		{
			System.Reflection.MemberInfo result = default(System.Reflection.MemberInfo);
			result = TObjectHelper.MethodAddress(Self, AName);
			return result;
		}
		
		[Borland.Delphi.TMethod(4u)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string MethodName(CoSAXAttributes.CoSAXAttributesClass Self, System.Reflection.MemberInfo ACode)
		{
			string result = default(string);
			result = TObjectHelper.MethodName(Self, ACode);
			return result;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public object FieldAddress([In] string AName)
		{
			object result = default(object);
			result = TObjectHelper.FieldAddress(this, AName);
			return result;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		static CoSAXAttributes()
		{
			Bootstrap.RuntimeInitializer.Initialize();
			// Forces XmlConstants to initialize before this class is used.
			RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.Sys.Xml.Units.XmlConstants).TypeHandle);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public CoSAXAttributes()
			: base()
		{
			Bootstrap.RuntimeInitializer.Initialize();
		}
	}
}

namespace LorlaRel.NDK
{
	[Borland.Delphi.TUnitName("LorlaRel.NDK.GisXML")]
	public class DRAROVEL_XML
		: System.IDisposable
	{
		[ComVisible(false)]
		[CLSCompliant(false)]
		public class DRAROVEL_XMLClass
			: Borland.Delphi.ComponentClassType
		{
			public static DRAROVEL_XML.DRAROVEL_XMLClass instance;
			[MethodImpl(MethodImplOptions.NoInlining)]
			public DRAROVEL_XMLClass()
				: base()
			{
				Bootstrap.RuntimeInitializer.Initialize();
				FInstanceTypeHandle = typeof(DRAROVEL_XML).TypeHandle;
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			static DRAROVEL_XMLClass()
			{
				Bootstrap.RuntimeInitializer.Initialize();
				instance = new DRAROVEL_XML.DRAROVEL_XMLClass();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DRAROVEL_XML).TypeHandle);
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual object CreateInstance([In] T_SaxHandler _handler)
			{
				object result = default(object);
				result = new DRAROVEL_XML(_handler);
				return result;
			}
		}
		
		/// <summary>
		/// Null after Dispose.
		/// </summary>
		internal LorlaRel.Sys.Xml.IVBSAXXMLReader saxReader;
		/// <summary>
		/// Also reachable as contentWriter.DocumentWriter, which is the path Dispose uses to free
		/// it.
		/// </summary>
		internal T_SAXDocumentWriter documentWriter;
		internal T_SAXContentWriter contentWriter;
		protected internal bool Disposed_;
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal string getErrorMessage()
		{
			string result = default(string);
			// Static unit field, so every DRAROVEL_XML instance reports the same value.
			result = LorlaRel.NDK.Units.GisXML.xmlIndentLevel;
			return result;
		}
		
		/// <summary>
		/// Like getErrorMessage, this reads a unit-level static (GisXML.xmlNodeCount), so it
		/// reflects whatever last set that field, not anything tied to this instance.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal int getErrorLine()
		{
			int result = default(int);
			result = LorlaRel.NDK.Units.GisXML.xmlNodeCount;
			return result;
		}
		
		/// <summary>
		/// Order matters: the reader must exist before handlers are attached, and the document
		/// writer must be built and given its encoding before the content writer is chained to it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public DRAROVEL_XML([In] T_SaxHandler _handler)
			: base()
		{
			Bootstrap.RuntimeInitializer.Initialize();
			saxReader = LorlaRel.Sys.Xml.CoSAXXMLReader._Create(LorlaRel.Sys.Xml.CoSAXXMLReader.SaxXmlReaderFactoryMetaclass.Instance);
			// Throws before any handler or writer is created, so a failed construction leaves no
			// writers behind.
			if (saxReader == null)
			{
				throw new EGIS_Exception(LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_FILEREAD, Strings.ResourceStrings.ResolveString(323706), 0);
			}

			// The caller's handler receives parse events; each instance gets its own
			// SaxErrorHandler.
			saxReader.contentHandler = _handler;
			saxReader.errorHandler = new Handlers.SaxErrorHandler();
			// The document writer takes this object as its owner, and its encoding comes from a
			// resource string.
			documentWriter = new T_SAXDocumentWriter(this);
			documentWriter.Encoding = Strings.ResourceStrings.ResolveString(323734);
			contentWriter = new T_SAXContentWriter();
			// Chains the two writers: content written through Writer goes on to documentWriter.
			contentWriter.DocumentWriter = documentWriter;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void Dispose()
		{
			if (!Disposed_)
			{
				if (contentWriter != null)
				{
					// The document writer is freed through the content writer's reference before
					// the content writer itself is freed.
					contentWriter.DocumentWriter.Free();
					object writer = contentWriter;
					// FreeObject takes a ref object, so the field is copied to a local and
					// whatever FreeObject leaves there is cast back into contentWriter.
					LorlaRel.NDK.Units.GisDefs.FreeObject(ref writer);
					contentWriter = writer as T_SAXContentWriter;
				}

				if (saxReader != null)
				{
					// Both handler references are cleared before the reader is dropped, so the
					// reader no longer holds the handler objects.
					saxReader.contentHandler = null;
					saxReader.errorHandler = null;
					saxReader = null;
				}

				// Set only after cleanup finishes.
				Disposed_ = true;
			}
		}

		[System.ComponentModel.Browsable(false)]
		public LorlaRel.Sys.Xml.IVBSAXXMLReader SAX
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				LorlaRel.Sys.Xml.IVBSAXXMLReader result = default(LorlaRel.Sys.Xml.IVBSAXXMLReader);
				result = saxReader;
				return result;
			}
		}
		
		[System.ComponentModel.Browsable(false)]
		public T_SAXContentWriter Writer
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				T_SAXContentWriter result = default(T_SAXContentWriter);
				result = contentWriter;
				return result;
			}
		}
		
		[System.ComponentModel.Browsable(false)]
		public string ErrorMessage
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				string result = default(string);
				result = getErrorMessage();
				return result;
			}
		}
		
		[System.ComponentModel.Browsable(false)]
		public int ErrorLine
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				int result = default(int);
				result = getErrorLine();
				return result;
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Free()
		{
			TObjectHelper.Free(this);
		}
		
		[return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.ComponentClassType))]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Borland.Delphi.ComponentClassType ClassType()
		{
			return TObjectHelper.ClassType(this);
		}
		
		[Borland.Delphi.TMethod(4u)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string ClassName(DRAROVEL_XML.DRAROVEL_XMLClass Self)
		{
			return TObjectHelper.ClassName(Self);
		}
		
		[Borland.Delphi.TMethod(4u)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool ClassNameIs(DRAROVEL_XML.DRAROVEL_XMLClass Self, [In] string Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}
		
		[Borland.Delphi.TMethod(4u)]
		[return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.ComponentClassType))]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static Borland.Delphi.ComponentClassType ClassParent(DRAROVEL_XML.DRAROVEL_XMLClass Self)
		{
			Borland.Delphi.ComponentClassType result = default(Borland.Delphi.ComponentClassType);
			result = TObjectHelper.ClassParent(Self);
			return result;
		}
		
		[Borland.Delphi.TMethod(4u)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static System.Type ClassInfo(DRAROVEL_XML.DRAROVEL_XMLClass Self)
		{
			System.Type result = default(System.Type);
			result = TObjectHelper.ClassInfo(Self);
			return result;
		}
		
		[Borland.Delphi.TMethod(4u)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool InheritsFrom(DRAROVEL_XML.DRAROVEL_XMLClass Self, Borland.Delphi.ComponentClassType AClass)
		{
			bool result = default(bool);
			result = TObjectHelper.InheritsFrom(Self, AClass);
			return result;
		}
		
		[Borland.Delphi.TMethod(4u)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static System.Reflection.MemberInfo MethodAddress(DRAROVEL_XML.DRAROVEL_XMLClass Self, [In] string AName)
		{
			System.Reflection.MemberInfo result = default(System.Reflection.MemberInfo);
			result = TObjectHelper.MethodAddress(Self, AName);
			return result;
		}
		
		[Borland.Delphi.TMethod(4u)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string MethodName(DRAROVEL_XML.DRAROVEL_XMLClass Self, System.Reflection.MemberInfo ACode)
		{
			string result = default(string);
			result = TObjectHelper.MethodName(Self, ACode);
			return result;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public object FieldAddress([In] string AName)
		{
			object result = default(object);
			result = TObjectHelper.FieldAddress(this, AName);
			return result;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		static DRAROVEL_XML()
		{
			Bootstrap.RuntimeInitializer.Initialize();
			// Forces GisXML to initialize before first use, including the statics that
			// ErrorMessage and ErrorLine read.
			RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisXML).TypeHandle);
		}
	}
}
