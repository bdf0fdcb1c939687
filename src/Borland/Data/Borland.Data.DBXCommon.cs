using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Data;
using Borland.Delphi.Units;
using Borland.Vcl.Units;
using Borland.Data.Units;


namespace Borland.Data
{
	[TUnitName("Borland.Data.DBXCommon")]
	public class TDBXProperties : IDisposable
	{
		internal TDBXContext DbxContext;
		internal TStrings entries;
		protected internal bool Disposed_;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal string ReadValue([In]string a)
		{
			string b = default(string);
			b = entries.get_Values(a);
			return b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void WriteValue([In]string a, [In]string b)
		{
			entries.set_Values(a, b);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal TDBXProperties(TDBXContext DBXContext)
		{ unchecked {
			DbxContext = DBXContext;
			entries = new TStringList();
		}}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public TDBXProperties()
		{ unchecked {
			entries = new TStringList();
		}}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static TDBXProperties()
		{
			// The DBXCommon unit's static setup runs before this type is used.
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.Units.DBXCommon).TypeHandle);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool GetBoolean([In]string Name)
		{ unchecked {
			bool result = default(bool);
			string V = default(string);
			result = false;
			V = this[Name];
			if (Borland.Delphi.Units.System.CompareStrings(V, "") != 0)
			{
				// Only a leading 't' or 'T' counts as true, so "True", "t" and "TRUE" give true,
				// while "yes", "1" and a missing setting give false.
				if ((V[0] == 't') || (V[0] == 'T'))
				{
					result = true;
				}
			}
			return result;
		}}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public int GetInteger([In]string Name)
		{ unchecked {
			int result = default(int);
			string V = default(string);
			// A missing or empty setting returns -1, which cannot be told apart from a stored -1.
			// A non-numeric value makes StrToInt raise.
			result = -1;
			V = this[Name];
			if (Borland.Delphi.Units.System.CompareStrings(V, "") != 0)
			{
				result = Borland.Vcl.Units.SysUtils.StrToInt(V);
			}
			return result;
		}}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public string GetRequiredValue([In]string Name)
		{ unchecked {
			string result = default(string);
			string LMsg = default(string);
			result = entries.get_Values(Name);
			// An empty value is treated as missing, the same as an absent name.
			if (Borland.Delphi.Units.System.CompareStrings(result, "") == 0)
			{
				string LFormat = Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXCommon), global::Strings.ResourceStrings.ResolveString(66738));
				LMsg = Borland.Vcl.Units.SysUtils.WideFormat(LFormat, new object[] {Name});
				// With a context, the error is reported through it. Without one, TDBXError with
				// code 29 is thrown here.
				if (DbxContext != null)
				{
					DbxContext.Error(29, LMsg);
				}
				else
				{
					throw new TDBXError(29, LMsg);
				}
			}
			return result;
		}}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void Dispose()
		{ unchecked {
			// The flag makes a second Dispose do nothing.
			if (!Disposed_)
			{
				int LLast = entries.Count - 1;
				// Objects attached to entries are freed before the list itself, because they
				// cannot be reached once the list is gone.
				for (int LIndex = 0; LIndex <= LLast; LIndex += 1)
				{
					TObjectHelper.Free(entries.get_Objects(LIndex));
				}
				// FreeAndNil needs a ref object variable, so the list goes through a local and
				// entries ends up null.
				object _o = entries;
				Borland.Vcl.Units.SysUtils.FreeAndNil(ref _o);
				entries = _o as TStrings;
				Disposed_ = true;
			}
		}}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public TDBXProperties Clone()
		{ unchecked {
			TDBXProperties result = default(TDBXProperties);
			// The copy has no context, and objects attached to entries are not carried over.
			result = new TDBXProperties();
			result.AddProperties(this.Properties);
			return result;
		}}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void AddProperties(TStrings List)
		{ unchecked {
			int LLast = List.Count - 1;
			for (int LIndex = 0; LIndex <= LLast; LIndex += 1)
			{
				// The value part is trimmed of surrounding spaces. Entries are appended, so
				// existing names are not replaced.
				entries.Add(string.Concat(List.get_Names(LIndex), global::Strings.ResourceStrings.ResolveString(66822), Borland.Vcl.Units.SysUtils.Trim(List.get_ValueFromIndex(LIndex))));
			}
		}}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetProperties([In]string ConnectionString)
		{ unchecked {
			// Delimiter and StrictDelimiter must be set before DelimitedText, because they control
			// how the text is split. With StrictDelimiter, only ';' separates entries, so
			// "HostName=my host;Database=x" gives two entries and keeps the space. Assigning
			// DelimitedText replaces all existing entries.
			entries.Delimiter = ';';
			entries.StrictDelimiter = true;
			entries.DelimitedText = ConnectionString;
		}}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Add([In]string Name, [In]string Value)
		{ unchecked {
			// This appends without checking for the name, so a duplicate can be added. Reading by
			// name returns the first match.
			entries.Add(((Name + global::Strings.ResourceStrings.ResolveString(66828)) + Value));
		}}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void GetLists(ref string[] Names, ref string[] Values)
		{ unchecked {
			int LCount = entries.Count;
			// Both arrays are resized to the entry count whatever length they had before.
			Array.Resize(ref Names, LCount);
			Array.Resize(ref Values, LCount);
			for (int LIndex = 0; LIndex <= LCount - 1; LIndex += 1)
			{
				Names[LIndex] = entries.get_Names(LIndex);
				Values[LIndex] = entries.get_ValueFromIndex(LIndex);
			}
		}}

		[IndexerName("Values")]
		[Browsable(false)]
		public string this[[In]string Name]
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{ unchecked {
							string result = default(string);
							result = ReadValue(Name);
							return result;
			}}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[param: In]
			set
			{ unchecked {
							// Through TStrings, an empty value removes the named entry instead of
							// storing it.
							WriteValue(Name, value);
			}}
		}

		[Browsable(false)]
		public TStrings Properties
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{ unchecked {
							TStrings result = default(TStrings);
							// This is the live list rather than a copy, so changes to it change
							// this object.
							result = entries;
							return result;
			}}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Free()
		{
			TObjectHelper.Free(this);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[return: TAliasType(typeof(ComponentClassType))]
		public ComponentClassType ClassType()
		{
			return TObjectHelper.ClassType(this);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethod(Borland.Delphi.TMethodKind.mkClassFunction)]
		public static string ClassName(PropertiesClass Self)
		{
			return TObjectHelper.ClassName(Self);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethod(Borland.Delphi.TMethodKind.mkClassFunction)]
		public static bool ClassNameIs(PropertiesClass Self, [In]string Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethod(Borland.Delphi.TMethodKind.mkClassFunction)]
		[return: TAliasType(typeof(ComponentClassType))]
		public static ComponentClassType ClassParent(PropertiesClass Self)
		{
			return TObjectHelper.ClassParent(Self);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethod(Borland.Delphi.TMethodKind.mkClassFunction)]
		public static Type ClassInfo(PropertiesClass Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethod(Borland.Delphi.TMethodKind.mkClassFunction)]
		public static bool InheritsFrom(PropertiesClass Self, ComponentClassType AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethod(Borland.Delphi.TMethodKind.mkClassFunction)]
		public static MemberInfo MethodAddress(PropertiesClass Self, [In]string AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethod(Borland.Delphi.TMethodKind.mkClassFunction)]
		public static string MethodName(PropertiesClass Self, MemberInfo ACode)
		{
			return TObjectHelper.MethodName(Self, ACode);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public object FieldAddress([In]string AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}
		[CLSCompliant(false)]
		[ComVisible(false)]
		public class PropertiesClass : ComponentClassType
		{
			public PropertiesClass()
			{
				this.FInstanceTypeHandle = typeof(TDBXProperties).TypeHandle;
			}

			public static TDBXProperties.PropertiesClass Instance = null;

			static PropertiesClass()
			{ unchecked {
				// One shared metaclass instance is created when the class is first used.
				TDBXProperties.PropertiesClass.Instance = new PropertiesClass();
				RuntimeHelpers.RunClassConstructor(typeof(TDBXProperties).TypeHandle);
			}}

			[MethodImpl(MethodImplOptions.NoInlining)]
			protected internal virtual object CreateInstance(TDBXContext DBXContext)
			{ unchecked {
				object result = default(object);
				result = new TDBXProperties(DBXContext);
				return result;
			}}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual object CreateInstance()
			{ unchecked {
				object result = default(object);
				result = new TDBXProperties();
				return result;
			}}
		}
	}
}
