using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using LorlaRel.NDK.Units;

namespace LorlaRel.NDK
{
	/// <summary>
	/// Parameters of one kind (line, area, marker, pixel...) that belong to a parameters section.
	/// </summary>
	[TUnitName("LorlaRel.NDK.GisParams")]
	public abstract class DRAROVEL_ParamsSpecific : DRAROVEL_ParamsAbstract
	{
		[CLSCompliant(false), ComVisible(false)]
		public class SpecificTypeInfo : DRAROVEL_ParamsAbstract.ParamsAbstractMeta
		{
			public static DRAROVEL_ParamsSpecific.SpecificTypeInfo Instance;

			public SpecificTypeInfo()
			{
				FInstanceTypeHandle = typeof(DRAROVEL_ParamsSpecific).TypeHandle;
				FClassParent = DRAROVEL_ParamsAbstract.ParamsAbstractMeta.instance;
			}

			static SpecificTypeInfo()
			{
				Instance = new DRAROVEL_ParamsSpecific.SpecificTypeInfo();
				RuntimeHelpers.RunClassConstructor(typeof(DRAROVEL_ParamsSpecific).TypeHandle);
			}

			/// <summary>
			/// The class is abstract, so it makes no instance itself.
			/// </summary>
			public override object CreateInstance()
			{
				return null;
			}
		}

		/// <summary>
		/// The section these parameters belong to; null for a free-standing object.
		/// </summary>
		internal DRAROVEL_ParamsSection parentSection;

		static DRAROVEL_ParamsSpecific()
		{
			RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisParams).TypeHandle);
		}

		/// <summary>
		/// The section these parameters belong to.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public DRAROVEL_ParamsSection Parent
		{
			get { return parentSection; }
			set { parentSection = value; }
		}

		/// <summary>
		/// The section that holds the layer-wide settings: the first section of the list the
		/// parent section belongs to, else the parent section itself.
		/// </summary>
		internal DRAROVEL_ParamsSection GetRoot()
		{
			DRAROVEL_ParamsSection result = parentSection;
			if ((result != null) && (result.paramsList != null) && (result.paramsList.Count > 0))
				result = result.paramsList[0];
			return result;
		}
	}

	/// <summary>
	/// Common base of the vector parameters. A change made through a section that serves one
	/// shape goes to that shape's own copy of the parameters (see prepareParams).
	/// </summary>
	[TUnitName("LorlaRel.NDK.GisParams")]
	public class DRAROVEL_ParamsVector : DRAROVEL_ParamsSpecific
	{
		[CLSCompliant(false), ComVisible(false)]
		public class VectorTypeInfo : DRAROVEL_ParamsSpecific.SpecificTypeInfo
		{
			public static DRAROVEL_ParamsVector.VectorTypeInfo Instance422;

			public VectorTypeInfo()
			{
				FInstanceTypeHandle = typeof(DRAROVEL_ParamsVector).TypeHandle;
				FClassParent = DRAROVEL_ParamsSpecific.SpecificTypeInfo.Instance;
			}

			static VectorTypeInfo()
			{
				Instance422 = new DRAROVEL_ParamsVector.VectorTypeInfo();
				RuntimeHelpers.RunClassConstructor(typeof(DRAROVEL_ParamsVector).TypeHandle);
			}

			public override object CreateInstance()
			{
				return new DRAROVEL_ParamsVector();
			}
		}

		/// <summary>
		/// The object that a change must be written to. The plain vector parameters have no copy
		/// of their own, so this is the object itself; each kind of parameters overrides it.
		/// </summary>
		internal virtual DRAROVEL_ParamsVector prepareParams()
		{
			return this;
		}

		/// <summary>
		/// The section of the shape the parent section serves, when it serves one: the shape's own
		/// section, made from a copy of the layer's parameters when the shape had none yet.
		/// </summary>
		internal DRAROVEL_ParamsSectionVector ResolveCodePage()
		{
			DRAROVEL_ParamsSectionVector section = parentSection as DRAROVEL_ParamsSectionVector;
			DRAROVEL_Shape shape = (section != null) ? section.shape as DRAROVEL_Shape : null;
			if (shape == null)
				return section;
			if (!shape.getLocalParams())
				shape.setLocalParams(true);
			return shape.LocalParams2;
		}

		/// <summary>
		/// Copies the values of _source. The values of this level are only the ones every
		/// subclass copies itself, so what is left here is marking the change.
		/// </summary>
		internal virtual void assignInternal(System.MarshalByRefObject _source)
		{
			base.Assign(_source);
		}

		/// <summary>
		/// Assigns through prepareParams, as the property setters do.
		/// </summary>
		public override void Assign(System.MarshalByRefObject _source)
		{
			prepareParams().assignInternal(_source);
		}

		/// <summary>
		/// The plain vector parameters have no values of their own in the ini file; each kind of
		/// parameters reads its own.
		/// </summary>
		public override void LoadFromIni([In] DRAROVEL_Ini _ini)
		{
		}

		/// <summary>
		/// The plain vector parameters have no values of their own in the ini file; each kind of
		/// parameters writes its own.
		/// </summary>
		public override void SaveToIni([In] DRAROVEL_Ini _ini)
		{
		}
	}
}
