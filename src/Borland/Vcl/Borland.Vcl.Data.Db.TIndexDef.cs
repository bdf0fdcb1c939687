using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.ComponentModel;
using Borland.Delphi;
using Borland.Vcl;

namespace Borland.Vcl
{
	[TUnitName("Borland.Vcl.Db")]
	public partial class TIndexDef : TNamedItem
	{
		internal String source;

		/// <summary>
		/// Holds either a semicolon-separated field list or, when Options has ixExpression, an
		/// index expression. Fields and Expression each expose it only in their own mode.
		/// </summary>
		internal String fields;

		internal String descFields;

		internal String caseInsFields;

		internal TIndexOptions options;

		internal Int32 groupingLevel;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal String GetExpression()
		{
			String tmpResult371;
			// Example: with ixExpression set and fields "A+B", Expression gives "A+B" and
			// GetFields gives "". Without ixExpression the two results swap.
			if ((Options & TIndexOptions.ixExpression) != 0)
				tmpResult371 = fields;
			else
				tmpResult371 = "";
			return tmpResult371;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal String GetFields()
		{
			String tmpResult372;
			if ((Options & TIndexOptions.ixExpression) != 0)
				tmpResult372 = "";
			else
				tmpResult372 = fields;
			return tmpResult372;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void SetOptions(TIndexOptions AValue)
		{
			// Only a real change calls Changed(false), so assigning the same options again raises
			// no notification.
			if (AValue != options)
			{
				options = AValue;
				Changed(false);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void SetSource([In] String AValue)
		{
			if (Borland.Delphi.Units.System.CompareStrings(AValue, source) != 0)
			{
				source = AValue;
				Changed(false);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override String GetDisplayName()
		{
			String tmpResult507 = base.GetDisplayName();
			// An unnamed primary index shows a resource-string name instead of an empty one.
			if (Borland.Delphi.Units.System.CompareStrings(tmpResult507, "") == 0 && (options & TIndexOptions.ixPrimary) != 0)
				tmpResult507 = Strings.ResourceStrings.ResolveString(21408);
			return tmpResult507;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void Assign(MarshalByRefObject ASource)
		{
			if (ASource is TIndexDef)
			{
				// BeginUpdate groups the notifications from the setters below into one update. The
				// finally block pairs it with EndUpdate even when a setter throws.
				if (Collection != null)
					Collection.BeginUpdate();
				try
				{
					TIndexDef tmpASource = (TIndexDef)ASource;
					// Options is copied first because Expression and Fields both read the one
					// fields value and choose between it and an empty string by ixExpression.
					Options = tmpASource.Options;
					Name = tmpASource.Name;
					Source = tmpASource.Source;
					Expression = tmpASource.Expression;
					this.Fields = tmpASource.Fields;
					GroupingLevel = tmpASource.GroupingLevel;
					DescFields = tmpASource.DescFields;
					CaseInsFields = tmpASource.CaseInsFields;
				}
				finally
				{
					if (Collection != null)
						Collection.EndUpdate();
				}
			}
			else
				base.Assign(ASource);
		}

		/// <summary>
		/// Returns fields as stored, whatever ixExpression says.
		/// </summary>
		[Browsable(false)]
		public String FieldExpression
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return fields;
			}
		}

		[Browsable(true)]
		public String CaseInsFields
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return caseInsFields;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			[param: In]
			set
			{
				SetCaseInsFields(value);
			}
		}

		[Browsable(true)]
		public String DescFields
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return descFields;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			[param: In]
			set
			{
				SetDescFields(value);
			}
		}

		[Browsable(true)]
		public String Expression
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return GetExpression();
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			[param: In]
			set
			{
				SetExpression(value);
			}
		}

		[Browsable(true)]
		public String Fields
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return GetFields();
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			[param: In]
			set
			{
				SetFields(value);
			}
		}

		[Browsable(true)]
		[DefaultValue((Int16)0)]
		public TIndexOptions Options
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return options;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				SetOptions(value);
			}
		}

		[Browsable(true)]
		public String Source
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return source;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			[param: In]
			set
			{
				SetSource(value);
			}
		}

		[DefaultValue(0)]
		[Browsable(true)]
		public Int32 GroupingLevel
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return groupingLevel;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				groupingLevel = value;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static TIndexDef()
		{
			// Makes sure the Db unit's class constructor has run before this type is used.
			Bootstrap.RuntimeInitializer.Initialize();
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Db).TypeHandle);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public TIndexDef(TCollection Collection) : base(Collection)
		{
			Bootstrap.RuntimeInitializer.Initialize();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public TIndexDef(TIndexDefs Owner, [In] String Name, [In] String Fields, TIndexOptions Options) : base(Owner)
		{
			Bootstrap.RuntimeInitializer.Initialize();
			// Writes the backing fields directly, so this constructor raises no Changed
			// notification for them.
			DisplayNameValue = Name;
			fields = Fields;
			options = Options;
		}

		[CLSCompliant(false)]
		[ComVisible(false)]
		public class IndexDefFactory : TNamedItem.NamedItemFactory
		{
			public static IndexDefFactory Instance175;
			[MethodImpl(MethodImplOptions.NoInlining)]
			public IndexDefFactory()
			{
				Bootstrap.RuntimeInitializer.Initialize();
				FInstanceTypeHandle = typeof (TIndexDef).TypeHandle;
				FClassParent = TNamedItem.NamedItemFactory.Instance161;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual Object CreateInstance(TIndexDefs Owner, [In] String Name, [In] String Fields, TIndexOptions Options)
			{
				Object tmpResult382 = new TIndexDef(Owner, Name, Fields, Options);
				return tmpResult382;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override Object CreateInstance(TCollection Collection)
			{
				Object tmpResult383 = new TIndexDef(Collection);
				return tmpResult383;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			static IndexDefFactory()
			{
				Bootstrap.RuntimeInitializer.Initialize();
				// The shared factory instance is created once, when the factory type is first
				// initialized.
				Instance175 = new IndexDefFactory();
				RuntimeHelpers.RunClassConstructor(typeof (TIndexDef).TypeHandle);
			}
		}
	}
}
