using System;

using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Borland.Data
{
	[Borland.Delphi.TUnitName("Borland.Data.DBXTableStorage")]
	public class TDBXDefaultRowStorage : TDBXRowStorage
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		static TDBXDefaultRowStorage()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor( typeof( Borland.Data.Units.DBXTableStorage ).TypeHandle );
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public TDBXDefaultRowStorage()
		: base()
		{
		}

		[ComVisibleAttribute( false )]
		[CLSCompliantAttribute( false )]
		public class DefaultRowStorageFactory : TDBXRowStorage.RowStorageClassInfo
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			public DefaultRowStorageFactory()
			: base()
			{
				FInstanceTypeHandle = typeof( TDBXDefaultRowStorage ).TypeHandle;
				// Reads the base factory's static Instance, which runs the base type's static
				// initialisation if it has not yet happened, so the parent link is set up when
				// this object is built.
				FClassParent = Borland.Data.TDBXRowStorage.RowStorageClassInfo.Instance;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			static DefaultRowStorageFactory()
			{
				Instance = new Borland.Data.TDBXDefaultRowStorage.DefaultRowStorageFactory();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor( typeof( TDBXDefaultRowStorage ).TypeHandle );
			}

			public static DefaultRowStorageFactory Instance;

			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual Object CreateInstance()
			{
				Object Result = new TDBXDefaultRowStorage();
				return Result;
			}
		}

		[System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
		public override TDBXColumnDescriptor[] CopyColumns()
		{
			int i;
			int count;
			TDBXColumnDescriptor[] Result;
			TDBXColumnDescriptor[] FColumns = Columns;
			// Columns is read once into a local so the count and the loop use the same array, even
			// if the property would build a new one on each read.
			count = FColumns != null ? FColumns.Length : 0;
			TDBXColumnDescriptor[] copy = new TDBXColumnDescriptor[count];
			for( i = 0; i < count; i++ )
			{
				copy[i] = new TDBXColumnDescriptor( FColumns[i] );
			}

			Result = copy;
			return Result;
		}

		[System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
		public override int FindOrdinal( [System.Runtime.InteropServices.In] string ColumnName )
		{
			throw new System.Exception(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXPlatformUtil), Strings.ResourceStrings.ResolveString(79618)));
		}

		[System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
		public override void CopyTo( [System.Runtime.InteropServices.In] int Ordinal, [System.Runtime.InteropServices.In] TDBXRowStorage Target, [System.Runtime.InteropServices.In] int TargetOrdinal )
		{
			// A null source becomes a null target for every column type, including types the
			// switch below rejects, so null copies never throw on the type.
			if( IsNull(Ordinal) )
			{
				Target.SetNull(TargetOrdinal);
			}
			else
			{
				// Only these five column types can be copied. Any other type throws, even when
				// source and target share that type.
				switch( Target.Columns[TargetOrdinal].ColumnType )
				{
					case 4:
						Target.SetBoolean(TargetOrdinal, GetAsBoolean(Ordinal));
						break;
					case 5:
						Target.SetInt16(TargetOrdinal, GetAsInt16(Ordinal));
						break;
					case 6:
						Target.SetInt32(TargetOrdinal, GetAsInt32(Ordinal));
						break;
					case 18:
						Target.SetInt64(TargetOrdinal, GetAsInt64(Ordinal));
						break;
					case 26:
						Target.SetString(TargetOrdinal, GetAsString(Ordinal));
						break;
					default:
						throw new System.Exception(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXPlatformUtil), Strings.ResourceStrings.ResolveString(79722)));
				}
			}
		}

		[System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
		public override bool EqualTo( [System.Runtime.InteropServices.In] int Ordinal, [System.Runtime.InteropServices.In] TDBXRowStorage Target, [System.Runtime.InteropServices.In] int TargetOrdinal )
		{
			object Source = GetObject(Ordinal);
			bool Result; if (Source == null)
			{
				Result = Target.IsNull(TargetOrdinal);
			}
			else
			{
				Result = Borland.Data.Units.DBXPlatformUtil.ObjectEquals(Source, Target.GetObject(TargetOrdinal));
			}

			return Result;
		}

		[System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
		public override byte GetByte( int Ordinal )
		{
			throw new System.Exception(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXPlatformUtil), Strings.ResourceStrings.ResolveString(79826)));
		}

		[System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
		public override byte GetByte( int Ordinal, byte DefaultValue )
		{
			byte Result;
			if( IsNull(Ordinal) )
			{
				Result = DefaultValue;
			}
			else
			{
				Result = GetByte(Ordinal);
			}

			return Result;
		}

		[System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
		public override byte GetAsByte( int Ordinal )
		{
			return GetByte(Ordinal);
		}

		[System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
		public override void SetByte( int Ordinal, byte Value )
		{
			throw new System.Exception(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXPlatformUtil), Strings.ResourceStrings.ResolveString(79930)));
		}

		[System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
		public override short GetUnsignedByte( int Ordinal )
		{
			throw new System.Exception(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXPlatformUtil), Strings.ResourceStrings.ResolveString(80034)));
		}

		[System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
		public override short GetUnsignedByte( int Ordinal, short DefaultValue )
		{
			short Result;
			if( IsNull(Ordinal) )
			{
				Result = DefaultValue;
			}
			else
			{
				Result = GetUnsignedByte(Ordinal);
			}

			return Result;
		}

		[System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
		public override short GetAsUnsignedByte( int Ordinal )
		{
			return GetUnsignedByte(Ordinal);
		}

		[System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
		public override void SetUnsignedByte( int Ordinal, short Value )
		{
			throw new System.Exception(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXPlatformUtil), Strings.ResourceStrings.ResolveString(80138)));
		}

		[System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
		public override short GetInt16( int Ordinal )
		{
			throw new System.Exception(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXPlatformUtil), Strings.ResourceStrings.ResolveString(80242)));
		}

		[System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
		public override short GetInt16( int Ordinal, short DefaultValue )
		{
			short Result;
			if( IsNull(Ordinal) )
			{
				Result = DefaultValue;
			}
			else
			{
				Result = GetInt16(Ordinal);
			}

			return Result;
		}

		[System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
		public override short GetAsInt16( int Ordinal )
		{
			return GetInt16(Ordinal);
		}

		[System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
		public override void SetInt16( int Ordinal, short Value )
		{
			throw new System.Exception(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXPlatformUtil), Strings.ResourceStrings.ResolveString(80346)));
		}

		[System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
		public override int GetInt32( int Ordinal )
		{
			throw new System.Exception(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXPlatformUtil), Strings.ResourceStrings.ResolveString(80450)));
		}

		[System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
		public override int GetInt32( int Ordinal, int DefaultValue )
		{
			int Result;
			if( IsNull(Ordinal) )
			{
				Result = DefaultValue;
			}
			else
			{
				Result = GetInt32(Ordinal);
			}

			return Result;
		}

		[System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
		public override int GetAsInt32( int Ordinal )
		{
			return GetInt32(Ordinal);
		}

		[System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
		public override void SetInt32( int Ordinal, int Value )
		{
			throw new System.Exception(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXPlatformUtil), Strings.ResourceStrings.ResolveString(80554)));
		}

		[System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
		public override long GetInt64( int Ordinal )
		{
			throw new System.Exception(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXPlatformUtil), Strings.ResourceStrings.ResolveString(80658)));
		}

		[System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
		public override long GetInt64( int Ordinal, long DefaultValue )
		{
			long Result;
			if( IsNull(Ordinal) )
			{
				Result = DefaultValue;
			}
			else
			{
				Result = GetInt64(Ordinal);
			}

			return Result;
		}

		[System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
		public override long GetAsInt64( int Ordinal )
		{
			return GetInt64(Ordinal);
		}

		[System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
		public override void SetInt64( int Ordinal, long Value )
		{
			throw new System.Exception(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXPlatformUtil), Strings.ResourceStrings.ResolveString(80762)));
		}

		[System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
		public override bool GetBoolean( int Ordinal )
		{
			throw new System.Exception(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXPlatformUtil), Strings.ResourceStrings.ResolveString(80866)));
		}

		[System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
		public override bool GetBoolean( int Ordinal, bool DefaultValue )
		{
			bool Result;
			if( IsNull(Ordinal) )
			{
				Result = DefaultValue;
			}
			else
			{
				Result = GetBoolean(Ordinal);
			}

			return Result;
		}

		[System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
		public override bool GetAsBoolean( int Ordinal )
		{
			return GetBoolean(Ordinal);
		}

		[System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
		public override void SetBoolean( int Ordinal, bool Value )
		{
			throw new System.Exception(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXPlatformUtil), Strings.ResourceStrings.ResolveString(80970)));
		}

		[System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
		public override float GetFloat( int Ordinal )
		{
			throw new System.Exception(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXPlatformUtil), Strings.ResourceStrings.ResolveString(81074)));
		}

		[System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
		public override float GetFloat( int Ordinal, float DefaultValue )
		{
			float Result;
			if( IsNull(Ordinal) )
			{
				Result = DefaultValue;
			}
			else
			{
				Result = GetFloat(Ordinal);
			}

			return Result;
		}

		[System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
		public override float GetAsFloat( int Ordinal )
		{
			return GetFloat(Ordinal);
		}

		[System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
		public override void SetFloat( int Ordinal, float Value )
		{
			throw new System.Exception(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXPlatformUtil), Strings.ResourceStrings.ResolveString(81178)));
		}

		[System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
		public override double GetDouble( int Ordinal )
		{
			throw new System.Exception(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXPlatformUtil), Strings.ResourceStrings.ResolveString(81282)));
		}

		[System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
		public override double GetDouble( int Ordinal, double DefaultValue )
		{
			double Result;
			if( IsNull(Ordinal) )
			{
				Result = DefaultValue;
			}
			else
			{
				Result = GetDouble(Ordinal);
			}

			return Result;
		}

		[System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
		public override double GetAsDouble( int Ordinal )
		{
			return GetDouble(Ordinal);
		}

		[System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
		public override void SetDouble( int Ordinal, double Value )
		{
			throw new System.Exception(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXPlatformUtil), Strings.ResourceStrings.ResolveString(81386)));
		}

		[System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
		public override string GetString( int Ordinal )
		{
			throw new System.Exception(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXPlatformUtil), Strings.ResourceStrings.ResolveString(81490)));
		}

		[System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
		public override string GetString( int Ordinal, [System.Runtime.InteropServices.In] string DefaultValue )
		{
			string Result;
			if( IsNull(Ordinal) )
			{
				Result = DefaultValue;
			}
			else
			{
				Result = GetString(Ordinal);
			}

			return Result;
		}

		[System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
		public override string GetAsString( int Ordinal )
		{
			return GetString(Ordinal);
		}

		[System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
		public override void SetString( int Ordinal, [System.Runtime.InteropServices.In] string Value )
		{
			throw new System.Exception(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXPlatformUtil), Strings.ResourceStrings.ResolveString(81594)));
		}

		[System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
		public override object GetDecimal( int Ordinal )
		{
			throw new System.Exception(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXPlatformUtil), Strings.ResourceStrings.ResolveString(81698)));
		}

		[System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
		public override object GetDecimal( int Ordinal, object DefaultValue )
		{
			object Result;
			if( IsNull(Ordinal) )
			{
				Result = DefaultValue;
			}
			else
			{
				Result = GetDecimal(Ordinal);
			}

			return Result;
		}

		[System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
		public override object GetAsDecimal( int Ordinal )
		{
			return GetDecimal(Ordinal);
		}

		[System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
		public override void SetDecimal( int Ordinal, object Value )
		{
			throw new System.Exception(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXPlatformUtil), Strings.ResourceStrings.ResolveString(81802)));
		}

		[System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
		public override object GetTimestamp( int Ordinal )
		{
			throw new System.Exception(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXPlatformUtil), Strings.ResourceStrings.ResolveString(81906)));
		}

		[System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
		public override object GetAsTimestamp( int Ordinal )
		{
			return GetTimestamp(Ordinal);
		}

		[System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
		public override void SetTimestamp( int Ordinal, object Value )
		{
			throw new System.Exception(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXPlatformUtil), Strings.ResourceStrings.ResolveString(82010)));
		}

		[System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
		public override object GetStream( int Ordinal )
		{
			throw new System.Exception(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXPlatformUtil), Strings.ResourceStrings.ResolveString(82114)));
		}

		[System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
		public override object GetAsStream( int Ordinal )
		{
			return GetStream(Ordinal);
		}

		[System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
		public override void SetStream( int Ordinal, object Value )
		{
			throw new System.Exception(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXPlatformUtil), Strings.ResourceStrings.ResolveString(82218)));
		}

		[System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
		public override byte[] GetByteArray( int Ordinal )
		{
			throw new System.Exception(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXPlatformUtil), Strings.ResourceStrings.ResolveString(82322)));
		}

		[System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
		public override byte[] GetAsByteArray( int Ordinal )
		{
			return GetByteArray(Ordinal);
		}

		[System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
		public override void SetByteArray( int Ordinal, byte[] Value )
		{
			throw new System.Exception(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXPlatformUtil), Strings.ResourceStrings.ResolveString(82426)));
		}

		[System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
		public override object GetObject( int Ordinal )
		{
			throw new System.Exception(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXPlatformUtil), Strings.ResourceStrings.ResolveString(82530)));
		}

		[System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
		public override object GetObject( int Ordinal, object DefaultValue )
		{
			object Result;
			if( IsNull(Ordinal) )
			{
				Result = DefaultValue;
			}
			else
			{
				Result = GetObject(Ordinal);
			}

			return Result;
		}

		[System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
		public override void SetObject( int Ordinal, object Value )
		{
			throw new System.Exception(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXPlatformUtil), Strings.ResourceStrings.ResolveString(82634)));
		}

		[System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
		public override bool IsNull( int Ordinal )
		{
			throw new System.Exception(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXPlatformUtil), Strings.ResourceStrings.ResolveString(82738)));
		}

		[System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
		public override void SetNull( int Ordinal )
		{
			throw new System.Exception(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXPlatformUtil), Strings.ResourceStrings.ResolveString(82842)));
		}

		[System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
		public override bool IsAssignedNull( int Ordinal )
		{
			throw new System.Exception(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXPlatformUtil), Strings.ResourceStrings.ResolveString(82946)));
		}

		[System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
		public override bool IsUnassignedNull( int Ordinal )
		{
			throw new System.Exception(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXPlatformUtil), Strings.ResourceStrings.ResolveString(83050)));
		}

		[System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
		protected internal override TDBXColumnDescriptor[] GetColumns()
		{
			throw new System.Exception(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXPlatformUtil), Strings.ResourceStrings.ResolveString(83154)));
		}

		[System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
		protected internal override void SetColumns( [System.Runtime.InteropServices.In] TDBXColumnDescriptor[] Columns )
		{
			throw new System.Exception(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXPlatformUtil), Strings.ResourceStrings.ResolveString(83258)));
		}

		[System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
		protected internal override string GetMetaDataCollectionName()
		{
			throw new System.Exception(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXPlatformUtil), Strings.ResourceStrings.ResolveString(83362)));
		}

		[System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
		protected internal override int GetMetaDataCollectionIndex()
		{
			throw new System.Exception(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXPlatformUtil), Strings.ResourceStrings.ResolveString(83466)));
		}

		[System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
		protected internal override TDBXRowStorage GetOriginalRow()
		{
			throw new System.Exception(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXPlatformUtil), Strings.ResourceStrings.ResolveString(83570)));
		}

		[System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
		protected internal override void SetAssignedNull( int Ordinal )
		{
			throw new System.Exception(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXPlatformUtil), Strings.ResourceStrings.ResolveString(83674)));
		}

		[System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
		protected internal override void SetUnassignedNull( int Ordinal )
		{
			throw new System.Exception(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXPlatformUtil), Strings.ResourceStrings.ResolveString(83778)));
		}
	}
}
