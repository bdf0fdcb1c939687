using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Xml.Serialization;
using sf = System.Reflection.Emit;
using sc = System.ComponentModel;
using scg = System.Collections.Generic;
using Borland.Vcl;
using Borland.Delphi;
using LorlaRel.NDK;
using App.FlagValues;
using App.TextHolders;
using HierarchyIndexes;
using NameAliases;

namespace LorlaRel.NDK
{
		using RTTI = System.Reflection;
		
		using sy = System;
		using sw = System.Windows.Forms;
		using sd = System.Drawing;

		[Borland.Delphi.TUnitName("LorlaRel.NDK.GisHierarchy")]
		public class DRAROVEL_HierarchyManager
		    : DRAROVEL_ThreadClass
		{
			[System.CLSCompliant(false)]
			[System.Runtime.InteropServices.ComVisible(false)]
			public class ManagerFactory : DRAROVEL_ThreadClass.ThreadClassFactory 
		    {
		        public static LorlaRel.NDK.DRAROVEL_HierarchyManager.ManagerFactory Instance = new LorlaRel.NDK.DRAROVEL_HierarchyManager.ManagerFactory();
			    
			    public ManagerFactory()
			    {
			        FInstanceTypeHandle = typeof(LorlaRel.NDK.DRAROVEL_HierarchyManager).TypeHandle;
			        FClassParent = LorlaRel.NDK.DRAROVEL_ThreadClass.ThreadClassFactory.Instance;
			    }

			    static ManagerFactory()
			    {
			        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof( LorlaRel.NDK.DRAROVEL_HierarchyManager ).TypeHandle);
			    }
			    
			    /// <inheritdoc/> 
			    public virtual object CreateInstance()
			    {
			        
			        var result = new DRAROVEL_HierarchyManager();return result;
			    }
			}
		
		
		#region ivars
			internal Borland.Vcl.TList groups;
			internal object viewer;
			internal bool modified;
			internal Borland.Vcl.TObjectList layerItems;
		#endregion ivars
		#region Private

			internal void AddGroupPath( string _path, string _layers )
			{
			    // var
				int i;
				DRAROVEL_HierarchyGroup group;
				int last;
				DRAROVEL_Tokenizer tokenizer;
				
				tokenizer = new DRAROVEL_Tokenizer(  );
				
				try
				{
					tokenizer.ExecuteEx( _path, '\\' );

					group = null;

					for ( i = 0, last = tokenizer.Result.Count - 1 ; i <= last ; i++ )
					{
						if ( !LorlaRel.NDK.Units.GisDefs.IsStringEmpty( tokenizer.Result.get_Strings( i ) ) )
						{
							if ( group != null )
							{
								group = group.CreateGroup( tokenizer.Result.get_Strings( i ) );
							}
							else
							{
								group =  CreateGroup( tokenizer.Result.get_Strings( i ) );
							}

							if ( i == tokenizer.Result.Count - 1 )
							{
								addGroupLayers( group, _layers );
							}
						}
					}
				}
				finally
				{
					Object o;
					o = tokenizer;
					LorlaRel.NDK.Units.GisDefs.FreeObject( ref o );
					tokenizer = o as DRAROVEL_Tokenizer;
				}
			}


			internal void NotifyModified( bool _val )
			{
				modified = true;

				if ( ( viewer != null ) && _val )
				{
					( viewer as DRAROVEL_Viewer ).MarkModified(  );
				}
			}
		#endregion Private
		#region Protected

		    // T_GIS_HierarchyGroup findGroup( const _name)
			protected internal DRAROVEL_HierarchyGroup findGroup( string _name )
			{
			    // var
				int i;
				int last;
				DRAROVEL_HierarchyGroup group;
				
				group = null;

				for ( i = 0, last = groups.Count - 1 ; i <= last ; i++ )
				{
					if ( Borland.Delphi.Units.System.CompareStrings( ( groups[i] as DRAROVEL_HierarchyGroup ).FName, _name ) == 0 )
					{
						group = groups[i] as DRAROVEL_HierarchyGroup;
					}
					else
					{
						group = ( groups[i] as DRAROVEL_HierarchyGroup ).findGroup( _name );
					}

					if ( group != null )
					{
						break;
					}
				}

				return group;
			}


			// Integer getGroupsCount;
			protected internal int getGroupsCount(  )
			{
			    // var
				int count;
				count = groups.Count;
				return count;
			}


			// T_GIS_HierarchyGroup getGroup( const _index)
			protected internal DRAROVEL_HierarchyGroup getGroup( int _index )
			{
				if ( ( _index >= 0 ) && ( _index < groups.Count ) )
				{
					return groups[_index] as DRAROVEL_HierarchyGroup;
				}
				else
				{
					return null;
				}
			}


			// void addGroupLayers( const _group, const _layers)
			protected internal void addGroupLayers( DRAROVEL_HierarchyGroup _group, string _layers )
			{
			    // var
				int i;
				int last;
				DRAROVEL_LayerAbstract layer;
				DRAROVEL_Tokenizer tokenizer;
				
				tokenizer = new DRAROVEL_Tokenizer(  );
				
				try
				{
					tokenizer.ExecuteEx( _layers, ';' );

					for ( i = 0, last = tokenizer.Result.Count - 1 ; i <= last ; i++ )
					{
						if ( !LorlaRel.NDK.Units.GisDefs.IsStringEmpty( tokenizer.Result.get_Strings( i ) ) && ( viewer != null ) )
						{
							layer = ( viewer as DRAROVEL_Viewer ).Get( tokenizer.Result.get_Strings( i ) );

							if ( layer != null )
							{
								_group.AddLayer( layer );
							}
						}
					}
				}
				finally
				{
					Object o;
					o = tokenizer;
					LorlaRel.NDK.Units.GisDefs.FreeObject( ref o );
					tokenizer = o as DRAROVEL_Tokenizer;
				}
			}


			// void setIsModified( const _val)
			protected internal void setIsModified( bool _val )
			{
			    // var
				FlagHolder state = new FlagHolder();

				state.IsEnabled = _val;

				LockThread();
				
				try
				{
					modified = state.IsEnabled;

					if ( !state.IsEnabled )
					{
						{
							int i;
							DRAROVEL_HierarchyGroup group;
							for ( i = 0; i < groups.Count; i++ ) 
							{
								group = groups[i] as DRAROVEL_HierarchyGroup;
								SetGroupsModified( ref state, group );
							}
						}
					}
				}
				finally
				{
					UnlockThread();
				}
			}


			// void buildGroups
			protected internal void buildGroups(  )
			{
			    // var
				int i;
				int last;
				DRAROVEL_HierarchyGroup group;
				
				LockThread();
				
				try
				{
					for ( i = 0, last = groups.Count - 1 ; i <= last ; i++ )
					{
						group = groups[i] as DRAROVEL_HierarchyGroup;
						BuildLayerGroup( this, group );
					}
				}
				finally
				{
					UnlockThread();
				}
			}
		#endregion Protected

		    // constructor Create
		#if GIS_XNET
		    /// <summary>
		    /// Create object
		    /// </summary>
		#endif
		public 
		    DRAROVEL_HierarchyManager(  )
		    : base(  )
		    
			{
				
				groups  = new Borland.Vcl.TList(  );
				
				modified  = false;
				
				layerItems  = new Borland.Vcl.TObjectList(  );
				
			}

		static DRAROVEL_HierarchyManager()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof( LorlaRel.NDK.Units.GisHierarchy ).TypeHandle);
		}
			
		    
		    
		// destructor Destroy;
		
		#if GIS_XNET
		    /// <summary>
		    /// Releases all resource used by this object.
		    /// </summary>
		#endif
		public override void 
		    Dispose(  )
		{
			
			if ( !Disposed_ ) 
			{

				
				{
					Object o;
					o = groups;
					LorlaRel.NDK.Units.GisDefs.FreeObject( ref o );
					groups = o as Borland.Vcl.TList;
				}
				
				{
					Object o;
					o = layerItems;
					LorlaRel.NDK.Units.GisDefs.FreeObject( ref o );
					layerItems = o as Borland.Vcl.TObjectList;
				}
				
				
				
				base.Dispose();



				Disposed_ = true;
				
			}
		}
		
		
		

		    // Borland.Delphi.System.T_GIS_HierarchyGroup CreateGroup( const _name);
		#if GIS_XNET
		    /// <summary>
		    /// Create new group or return reference to existing one.
		    /// </summary>
		    /// <param name="_name">
		    /// name of the group (can be path)
		    /// </param>
		    /// <returns>
		    /// reference to the newly created group
		    /// </returns>
		#endif
		public DRAROVEL_HierarchyGroup 
		    CreateGroup( string _name )
		{
			LockThread();

			DRAROVEL_HierarchyGroup group;
			
			try
			{
				group = findGroup( _name );

				if ( group == null )
				{
					group = new DRAROVEL_HierarchyGroup(_name);

					groups.Add( group );

					NotifyModified( true );
				}
			}
			finally
			{
				UnlockThread();
			}
			
			return group;
		}
		
		

		    // void ClearGroups;
		#if GIS_XNET
		    /// <summary>
		    /// Clear all groups.
		    /// </summary>
		#endif
		public void 
		    ClearGroups(  )
		{
			
			LockThread();
			
			try
			{
				{
					int i;

					for ( i = 0 ; i <= groups.Count - 1 ; i++ )
					{
						DRAROVEL_HierarchyGroup group = groups[i] as DRAROVEL_HierarchyGroup;
						if (group != null) 
						{
							Object oo;
							oo = group;
							LorlaRel.NDK.Units.GisDefs.FreeObject( ref oo );
							group = oo as DRAROVEL_HierarchyGroup;
						}
					}
				}

				groups.Clear();

				layerItems.Clear(  );

				NotifyModified( true );
			}
			finally
			{
				UnlockThread();
			}
		}
		
		

		    // void DeleteGroup( const _name);
		#if GIS_XNET
		    /// <summary>
		    /// Delete group.
		    /// </summary>
		    /// <param name="_name">
		    /// name of the group
		    /// </param>
		#endif
		public void 
		    DeleteGroup( string _name )
		{
			// var
				int i;
				int last;

			LockThread();
			
			try
			{
				for ( i = 0, last = groups.Count - 1 ; i <= last ; i++ )
				{
					 DRAROVEL_HierarchyGroup group = groups[i] as DRAROVEL_HierarchyGroup;
					
					if ( Borland.Delphi.Units.System.CompareStrings( group.Name, _name ) == 0 )
					{
						groups.Delete( i );

						
						{
							
							Object oo;
							oo = group;
							LorlaRel.NDK.Units.GisDefs.FreeObject( ref oo );
							group = oo as DRAROVEL_HierarchyGroup;
						}

						NotifyModified( true );

						break;
					}
					else
					{
						group.DeleteGroup( _name );

						NotifyModified( true );
					}
				}
			}
			finally
			{
				UnlockThread();
			}
		}
		
		

		    // void MoveGroup( const _source, const _target);
		#if GIS_XNET
		    /// <summary>
		    /// Move group.
		    /// </summary>
		    /// <param name="_source">
		    /// name of the source group
		    /// </param>
		    /// <param name="_target">
		    /// name of the target group
		    /// </param>
		#endif
		public void 
		    MoveGroup( string _source, string _target )
		{
			 
			LockThread();
			
			try
			{
				 DRAROVEL_HierarchyGroup source = findGroup( _source );

				 DRAROVEL_HierarchyGroup target = findGroup( _target );

				if ( ( source != null ) && ( target != null ) && !IsGroupInSubtree( source, target ) )
				{
					if ( source.parentGroup != null )
					{
						source.parentGroup.groupList.Remove( source );
					}
					else
					{
						groups.Remove( source );
					}

					target.AddGroup( source );

					NotifyModified( true );
				}
				else if ( ( source != null ) && ( target == null ) )
				{
					if ( source.parentGroup != null )
					{
						source.parentGroup.groupList.Remove( source );
					}
					else
					{
						groups.Remove( source );
					}

					AddGroup( source );
				}
			}
			finally
			{
				UnlockThread();
			}
		}


		    // void AddGroup( const _group);
		#if GIS_XNET
		    /// <summary>
		    /// Add existing group.
		    /// </summary>
		    /// <param name="_group">
		    /// class instance
		    /// </param>
		    /// <example>
		    /// <code>
		    /// hier.AddGroup( CreateGroup( "Base" ) );
		    /// </code>
		    /// </example>
		#endif
		public void 
		    AddGroup( DRAROVEL_HierarchyGroup _group )
		{
			_group.parentGroup = null;

			groups.Add( _group );

			NotifyModified( true );
		}



		    // void InsertGroup( const _group, const _index);
		#if GIS_XNET
		    /// <summary>
		    /// Insert group under specific index. If index is invalid group will be added on the end.
		    /// </summary>
		    /// <param name="_group">
		    /// class instance
		    /// </param>
		    /// <param name="_index">
		    /// index
		    /// </param>
		#endif
		public void 
		    InsertGroup( DRAROVEL_HierarchyGroup _group, int _index )
		{
			_group.parentGroup = null;

			if ( ( _index < 0 ) || ( _index > groups.Count ) )
			{
				AddGroup( _group );
			}
			else
			{
				groups.Insert( _index, _group );
			}

			NotifyModified( true );
		}
		
		

		    // void AddLayer( const _layer);
		#if GIS_XNET
		    /// <summary>
		    /// Add existing layer to a main group.
		    /// </summary>
		    /// <param name="_layer">
		    /// class instance
		    /// </param>
		    /// <example>
		    /// <code>
		    /// hier.AddLayer( HierarchyManager.Viewer.Get( "Base" ) );
		    /// </code>
		    /// </example>
		#endif
		public void 
		    AddLayer( object _layer )
		{
			if ( _layer == null )
			{
				return;
			}

			{
				int i;

				for ( i = 0 ; i <= groups.Count - 1 ; i++ )
				{
					( groups[i] as DRAROVEL_HierarchyGroup ).AddLayer( _layer );
				}
			}

			NotifyModified(  ( _layer as DRAROVEL_LayerAbstract ).IsPersistent );
		}
		
		

		    // void InsertLayer( const _layer, const _index);
		#if GIS_XNET
		    /// <summary>
		    /// Insert layer under specific index. If index is invalid layer will be added on the end.
		    /// </summary>
		    /// <param name="_layer">
		    /// class instance
		    /// </param>
		    /// <param name="_index">
		    /// index
		    /// </param>
		#endif
		public void 
		    InsertLayer( object _layer, int _index )
		{
		
			if ( _layer == null )
			{
				return;
			}

			{
				int i;

				for ( i = 0 ; i <= groups.Count - 1 ; i++ )
				{
					( groups[i] as DRAROVEL_HierarchyGroup ).InsertLayer( _layer, _index );
				}
			}

			NotifyModified(  ( _layer as DRAROVEL_LayerAbstract ).IsPersistent );
		}
		

		    // void DeleteLayer( const _layer);
		#if GIS_XNET
		    /// <summary>
		    /// Delete existing layer.
		    /// </summary>
		    /// <param name="_layer">
		    /// class instance
		    /// </param>
		#endif
		public void 
		    DeleteLayer( object _layer )
		{
		   
			LockThread();
			
			try
			{
				{
					int i;

					for ( i = 0 ; i <= groups.Count - 1 ; i++ )
					{
						( groups[i] as DRAROVEL_HierarchyGroup ).DeleteLayer( _layer );
					}
				}

				NotifyModified(  ( _layer as DRAROVEL_LayerAbstract ).IsPersistent );
			}
			finally
			{
				UnlockThread();
			}

		}
		
		

		    // void MoveLayer( const _from, const _to, const _layer);
		#if GIS_XNET
		    /// <summary>
		    /// Move layer.
		    /// </summary>
		    /// <param name="_from">
		    /// name of the source group
		    /// </param>
		    /// <param name="_to">
		    /// name of the target group
		    /// </param>
		    /// <param name="_layer">
		    /// layer instance
		    /// </param>
		#endif
		public void 
		    MoveLayer( string _from, string _to, object _layer )
		{
			if ( _layer == null )
			{
				return;
			}

			LockThread();
			
			try
			{
				 DRAROVEL_HierarchyGroup source = findGroup( _from );

				 DRAROVEL_HierarchyGroup target = findGroup( _to );

				if ( ( source != null ) && ( target != null ) )
				{
					source.DeleteLayer( _layer );

					target.AddLayer( _layer );

					NotifyModified(  ( _layer as DRAROVEL_LayerAbstract ).IsPersistent );
				}
			}
			finally
			{
				UnlockThread();
			}
		}
		
		

		    // void AddOtherLayers;
		#if GIS_XNET
		    /// <summary>
		    /// Add all missing layers in a viewer to "Others" group.
		    /// </summary>
		#endif
		public void 
		    AddOtherLayers(  )
		{
			// var
				IndexHolder index = new IndexHolder();
				int last;
				 DRAROVEL_HierarchyGroup group;

			group = null;
			
			if ( viewer != null )
			{
				for ( index.Index = 0, last = ( viewer as DRAROVEL_Viewer ).Items.Count - 1 ; index.Index <= last ; index.Index++ )
				{
					if ( !IsLayerInGroups( ref index, this, ( viewer as DRAROVEL_Viewer ).Items[index.Index] ) && ( ( viewer as DRAROVEL_Viewer ).Items[index.Index] as DRAROVEL_LayerAbstract ).IsPersistent )
					{
						if ( group == null )
						{
							group = CreateGroup( LorlaRel.NDK.Units.GisResource.GIS_RS_LEGEND_OTHER );
						}

						group.AddLayer( (viewer as DRAROVEL_Viewer).Items[index.Index] );
					}
				}
			}
		}
		
		


		    // void ParseHierarchy( const _hierarchy);
		#if GIS_XNET
		    /// <summary>
		    /// Build all groups based on a description string.
		    /// </summary>
		    /// <param name="_hierarchy">
		    /// list of groups and layers
		    /// </param>
		#endif
		public void 
		    ParseHierarchy( string _hierarchy )
		{
			Borland.Vcl.TStrings lines;
			
			lines = new Borland.Vcl.TStringList(  );
			
			try
			{
				lines.Text = _hierarchy;

				ParseHierarchy( lines );
			}
			finally
			{
				Object o;
				o = lines;
				LorlaRel.NDK.Units.GisDefs.FreeObject( ref o );
				lines = o as Borland.Vcl.TStrings;
			}
		}
		
		

		    // void ParseHierarchy( const _hierarchy);
		#if GIS_XNET
		    /// <summary>
		    /// Build all groups based on a stringlist.
		    /// </summary>
		    /// <param name="_hierarchy">
		    /// stringlist
		    /// </param>
		#endif
		public void 
		    ParseHierarchy( Borland.Vcl.TStrings _hierarchy )
		{
			
			LockThread();

			AliasRecord entry = default( AliasRecord );
			
			try
			{
				// var
				int i, last;
				
				for ( i = 0, last = _hierarchy.Count - 1 ; i <= last ; i++ )
				{
					if ( SplitEntry( ref entry, _hierarchy.get_Strings( i ) ) )
					{
						AddGroupPath( entry.Name, entry.Alias );
					}
				}
			}
			finally
			{
				UnlockThread();
			}
		}


		    // string GetHierarchy;
		#if GIS_XNET
		    /// <summary>
		    /// Return hierarchy string.
		    /// </summary>
		    /// <returns>
		    /// hierarchy string;
		    /// </returns>
		#endif
		public string 
		    GetHierarchy(  )
		{
			
			LockThread();

			// var
			TextValueHolder text = new TextValueHolder();
			
			DRAROVEL_HierarchyGroup group;
			
			int i, last;
			string result;
			
			try
			{
				text.Value = "";
				for ( i = 0, last = groups.Count - 1 ; i <= last ; i++ )
				{
					string path;
					bool done = false;

					group = groups[i] as DRAROVEL_HierarchyGroup;

					path = group.Name;

					AppendGroupHierarchy( ref text, group, ref path, ref done );

					if ( !done )
					{
						done = true;

						text.Value = text.Value + Borland.Vcl.Units.SysUtils.Format( Strings.ResourceStrings.ResolveString( 33962 )

						, new object[] { path, GetLayerNames( group ) }
						) + Strings.ResourceStrings.ResolveString( 33976 );
					}
				}
				
				result = text.Value;
			}

			finally
			{
				UnlockThread();
			}

			return result;
		}

		#if GIS_XNET
		    /// <summary>
		    /// Return list of existing layer groups.
		    /// </summary>
		#endif
		public string 
		    GetGroups()
		{
			
			LockThread();

			// var
			int i, last;
			string w;
			
			try
			{
				w = @"";
				
				buildGroups();

				for ( i = 0, last = layerItems.Count - 1 ; i <= last ; i++ )
				{
					w =  w + Borland.Vcl.Units.SysUtils.Format( Strings.ResourceStrings.ResolveString( 33984 )

					, new object[] { Strings.ResourceStrings.ResolveString( 34000 ), i + 1 }
					) + Strings.ResourceStrings.ResolveString( 34032 );

					w =  w + Borland.Vcl.Units.SysUtils.Format( Strings.ResourceStrings.ResolveString( 34040 )

					, new object[] { Strings.ResourceStrings.ResolveString( 34054 ), ( layerItems[i] as DRAROVEL_LayerAbstract ).Name }
					) + Strings.ResourceStrings.ResolveString( 34066 );
				}
			}
			finally
			{
				UnlockThread();
			}
			return w;
		}
		#region Properties
		/// <summary>
			/// List of groups by their path/name.
			/// <example>
			/// <code>
			/// hier.Groups["Theme"] == hier.Groups["General\Theme"] == hier.Groups["General"].Groups["Theme"];
			/// </code>
			/// </example>
		/// <param name="_name">
			/// name of the group 
		/// </param>
		/// <value>
			/// instance of an existing group or null
		/// </value>
			/// </summary>
		// T_GIS_HierarchyGroup GetGroup( const _name);
		[System.Runtime.CompilerServices.IndexerName("Groups")]
		[System.ComponentModel.Browsable(false)]
		public DRAROVEL_HierarchyGroup this[string _name]
		{
			get {
				 return findGroup( _name );
			}
		}
		#endregion Properties
		/// <summary>
				/// Access to groups by their index. Use 'GroupsCount' to obtain number of available groups.
			/// </summary>
			/// <param name="_index">
				/// index of the group
			/// </param>
			/// <value>
				/// instance of an existing group or null
			/// </value>
		#region Properties
		// T_GIS_HierarchyGroup GetGroup( const _index);
		[System.Runtime.CompilerServices.SpecialName]
		public DRAROVEL_HierarchyGroup get_Group(int _index)
		{
			 return getGroup( _index );
		}
		#endregion Properties
		#region Properties
			/// <summary>
				/// Number of existing groups.
			/// </summary>
		// Integer GetGroupsCount;
		[System.ComponentModel.Browsable(false)]
		public int GroupsCount
		{
			get {
				 return getGroupsCount();
			}
		}
		#endregion Properties

		#region Properties
			/// <summary>
				/// Reference to the viewer this object is attached to.
			/// </summary>
		// DRAROVEL_Viewer FViewer;
		[System.ComponentModel.Browsable(false)]
		public object Viewer
		{
			get
				{
					 return viewer;
				}
			set
				{
					viewer = value;
				}
		}
		#endregion Properties
		#region Properties
			/// <summary>
				/// True if modified.
			/// </summary>
		// Boolean FIsModified;
		[System.ComponentModel.Browsable(false)]
		public bool IsModified
		{
			get
				{
					return modified;
				}
			set
				{
					setIsModified(value);
				}
		}
		#endregion Properties
		#region Properties
			/// <summary>
				/// List of all groups. For internal use only.
			/// </summary>
		// GIS_ObjectList FLayers;
		[System.ComponentModel.Browsable(false)]
		public Borland.Vcl.TObjectList Layers
		{
			get
				{
					return layerItems;
				}
		}
		#endregion Properties



			private static bool GroupContainsLayer( DRAROVEL_HierarchyGroup _group, object _layer)
			{
				// var
				int i, m;
				bool result;

				result = false;

				for ( i = 0, m = _group.LayersCount - 1 ; i <= m ; i++ )
				{

					if ( object.Equals( _group.get_Layer( i ), _layer ) )
					{
						result = true;

						break;
					}
				}

				if ( !result )
				{
					for ( i = 0, m = _group.GroupsCount - 1 ; i <= m ; i++ )
					{
						result = GroupContainsLayer( _group.get_Group( i ), _layer );

						if ( result )
						{
							break;
						}
					}
				}

				return result;
			}
			
			private static bool IsGroupInSubtree( DRAROVEL_HierarchyGroup _root, DRAROVEL_HierarchyGroup _group )
			{
				if ( object.ReferenceEquals( _root, _group ) )
				{
					return true;
				}

				for ( int i = 0 ; i <= _root.GroupsCount - 1 ; i++ )
				{
					if ( IsGroupInSubtree( _root.get_Group( i ), _group ) )
					{
						return true;
					}
				}

				return false;
			}

			private static bool IsLayerInGroups( ref IndexHolder _index, DRAROVEL_HierarchyManager _manager, object _layer)
			{
				// var
				int i, m;
				bool result;

				result = false;

				for ( i = 0, m = _manager.GroupsCount - 1 ; i <= m ; i++ )
				{
					if ( GroupContainsLayer( _manager.get_Group( i ), ( _manager.viewer as DRAROVEL_Viewer ).Items[_index.Index] ) )
					{
						result = true;

						break;
					}
				}

				return result;
			}
			
			private static bool SplitEntry( ref AliasRecord _entry, string _line)
			{
				int i;

				i = Borland.Delphi.Units.System.Pos( Strings.ResourceStrings.ResolveString( 34074 ), _line );
				if (  i > 0  )
				{
					_entry.Name = Borland.Vcl.Units.SysUtils.TrimRight( Borland.Delphi.Units.System.CopyStringPart( _line, 1, i - 1 ));
					_entry.Alias = Borland.Vcl.Units.SysUtils.TrimLeft( Borland.Delphi.Units.System.CopyStringPart( _line, i + 1, int.MaxValue ));
				}
				return i > 0;
			}
			
			private static string GetLayerNames( DRAROVEL_HierarchyGroup _group)
			{
				// var
				string names;
				int i, m;

				names = "";

				for ( i = 0, m = _group.layerList.Count - 1 ; i <= m ; i++ )
				{
					names = names + ( _group.layerList[i] as DRAROVEL_LayerAbstract ).Name;

					if ( i < _group.layerList.Count - 1 )
					{
						names = names + Strings.ResourceStrings.ResolveString( 34080 );
					}
				}

				return names;
			}
			
			private static void AppendGroupHierarchy( ref TextValueHolder _text, DRAROVEL_HierarchyGroup _group, ref string _path, ref bool _done)
			{
			    // var
				DRAROVEL_HierarchyGroup child;
				int i, m;
				string childPath;

				if ( !_done && ( _group.layerList.Count > 0 ) )
				{
					_done = true;

					_text.Value = _text.Value + Borland.Vcl.Units.SysUtils.Format( Strings.ResourceStrings.ResolveString( 34086 )

					, new object[] { _path, GetLayerNames( _group ) }
					) + Strings.ResourceStrings.ResolveString( 34100 );
				}

				for ( i = 0, m = _group.groupList.Count - 1 ; i <= m ; i++ )
				{
					_done = false;

					child = _group.groupList[i] as DRAROVEL_HierarchyGroup;

					childPath = _path + Strings.ResourceStrings.ResolveString( 34108 ) + child.Name;

					AppendGroupHierarchy( ref _text, child, ref childPath, ref _done );

					if ( !_done )
					{
						_done = true;

						_text.Value = _text.Value + Borland.Vcl.Units.SysUtils.Format( Strings.ResourceStrings.ResolveString( 34114 )

						, new object[] { childPath, GetLayerNames( child ) }
						) + Strings.ResourceStrings.ResolveString( 34128 );
					}
				}
			}


			private static void SetGroupsModified( ref FlagHolder _state, DRAROVEL_HierarchyGroup _group )
			{
			    // var
				int i;
				
				for ( i = 0 ; i <= _group.groupList.Count - 1 ; i++ )
				{
					( _group.groupList[i] as DRAROVEL_HierarchyGroup ).isModified = _state.IsEnabled;

					SetGroupsModified( ref _state, _group.groupList[i] as DRAROVEL_HierarchyGroup );
				}
			}


			private static void BuildLayerGroup( DRAROVEL_HierarchyManager _object, DRAROVEL_HierarchyGroup _group )
			{
			    // var
				int i, h;
				bool found;
				DRAROVEL_LayerGroup layerGroup;
				
				found = false;
				
				for ( i = 0, h = _object.layerItems.Count - 1 ; i <= h ; i++ )
				{
					if ( Borland.Delphi.Units.System.CompareStrings( (_object.layerItems[i] as DRAROVEL_LayerGroup).Name, _group.Name ) == 0 )
					{
						found = true;

						break;
					}
				}
				
				if ( !found )
				{
					layerGroup = new LorlaRel.NDK.DRAROVEL_LayerGroup(  );
					
					layerGroup.Caption = _group.Caption;

					layerGroup.Name = _group.Name;

					_object.layerItems.Add( layerGroup );
				}
				
				for ( i = 0, h = _group.groupList.Count - 1 ; i <= h ; i++ )
				{
					BuildLayerGroup( _object, _group.groupList[i] as DRAROVEL_HierarchyGroup );
				}
			}
		}
	

	 
}
