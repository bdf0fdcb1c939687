/*
 * Registers a layer class with GisRegistredLayers and sets up the static startup chain around
 * that. Registration passes three resolved resource strings and the LayerVpfClass singleton,
 * marked as vector, local-format and read. The nested UnitMetaclass holds a singleton whose static
 * constructor forces this class's static constructor, which in turn forces GisLayerVPF's. The
 * other members forward type and object queries to TObjectHelper, passing either this or the
 * metaclass.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Borland.Delphi;
using LorlaRel.NDK;
using LorlaRel.NDK.Units;
namespace LorlaRel.NDK
{
    [Borland.Delphi.TUnitName("LorlaRel.NDK.GisLayerVPF")]
	public class Unit_GisLayerVPF
	{
		[CLSCompliant(false), ComVisible(false)]
		public class UnitMetaclass : ComponentClassType
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			public UnitMetaclass()
			{
				// Stores the outer type's handle, so the metaclass describes Unit_GisLayerVPF and
				// not itself.
				FInstanceTypeHandle = typeof(Unit_GisLayerVPF).TypeHandle;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			static UnitMetaclass()
			{
				// Instance is assigned before the outer type initializer runs, so anything reached
				// from that initializer that reads Instance finds it set rather than null.
				Instance = new UnitMetaclass();
				RuntimeHelpers.RunClassConstructor(typeof(Unit_GisLayerVPF).TypeHandle);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual object CreateInstance()
			{
				// Each call builds a fresh object; nothing is cached.
				object result = new Unit_GisLayerVPF();
				return result;
			}

			/// <summary>
			/// Set once, by the static constructor above.
			/// </summary>
			public static UnitMetaclass Instance;
		}

		/// <summary>
		/// Self is not read here; only the constant arguments below reach the registry.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)][TMethod(4u)]
		public static void SelfRegisterLayer(UnitMetaclass Self)
		{
			// The strings are resolved from resource ids on each call; the layer class passed is
			// the VPF layer metaclass singleton.
			GisRegistredLayers.RegisterLayer(
			  Strings.ResourceStrings.ResolveString(357072),
			  Strings.ResourceStrings.ResolveString(357088),
			  DRAROVEL_LayerVPF.LayerVpfClass.Instance,
			  Strings.ResourceStrings.ResolveString(357142),
			  DRAROVEL_RegisteredLayerType.gisRegisteredLayerTypeVector,
			  DRAROVEL_RegisteredFormatType.gisRegisteredFormatTypeLocal,
			  DRAROVEL_RegisteredOperations.gisRegisteredOperationTypeRead,
			  false);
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

		/// <summary>
		/// Class-level queries take the metaclass as Self, while FieldAddress and Dispatch below
		/// pass the instance.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)][TMethod(4u)]
		public static String ClassName(UnitMetaclass Self)
		{
			return TObjectHelper.ClassName(Self);
		}

		[MethodImpl(MethodImplOptions.NoInlining)][TMethod(4u)]
		public static Boolean ClassNameIs(UnitMetaclass Self, [In] String Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}

		[MethodImpl(MethodImplOptions.NoInlining)][TMethod(4u)]
		[return: TAliasType(typeof(ComponentClassType))]
		public static ComponentClassType ClassParent(UnitMetaclass Self)
		{
			return TObjectHelper.ClassParent(Self);
		}

		[MethodImpl(MethodImplOptions.NoInlining)][TMethod(4u)]
		public static Type ClassInfo(UnitMetaclass Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}

		[MethodImpl(MethodImplOptions.NoInlining)][TMethod(4u)]
		public static Boolean InheritsFrom(UnitMetaclass Self, ComponentClassType AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}

		[MethodImpl(MethodImplOptions.NoInlining)][TMethod(4u)]
		public static MemberInfo MethodAddress(UnitMetaclass Self, [In] String AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}

		[MethodImpl(MethodImplOptions.NoInlining)][TMethod(4u)]
		public static String MethodName(UnitMetaclass Self, MemberInfo ACode)
		{
			return TObjectHelper.MethodName(Self, ACode);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public object FieldAddress([In] String AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static Unit_GisLayerVPF()
		{
			// Forces GisLayerVPF's static setup to run as part of this type's first
			// initialization.
			RuntimeHelpers.RunClassConstructor(typeof(GisLayerVPF).TypeHandle);
		}
	}
}
