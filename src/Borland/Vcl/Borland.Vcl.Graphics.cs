using System;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using System.Security.Permissions;

using Borland.Delphi;
using FilerHolderModels;

namespace Borland.Vcl
{
	[Borland.Delphi.TUnitName("Borland.Vcl.Graphics")]
	public abstract class TGraphic : MarshalByRefObject, IStreamPersist, IPersistentComponent
	{
		internal TNotifyEvent changeHandler;

		internal TProgressEvent progressHandler;

		internal bool modified;

		internal bool transparent;

		internal bool paletteModified;

		protected internal abstract void Draw(TCanvas ACanvas, [In] TRect Rect);
		protected internal abstract bool GetEmpty();

		protected internal abstract int GetHeight();

		protected internal abstract int GetWidth();

		protected internal abstract void SetHeight(int Value);

		protected internal abstract void SetWidth(int Value);

		public abstract void LoadFromStream(TStream Stream);

		public abstract void SaveToStream(TStream Stream);
		public abstract void LoadFromClipboardFormat(ushort AFormat, [THandle] IntPtr AData, [THandle] IntPtr APalette);

		public abstract void SaveToClipboardFormat(ref ushort AFormat, [THandle] ref IntPtr AData, [THandle] ref IntPtr APalette);

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void SetModified(bool value)
		{
			// Setting true goes through Changed, so OnChange fires. Setting false only clears the
			// flag and notifies no one.
			if (value)
			{
				Changed(this);
			}
			else
			{
				modified = false;
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void Changed(object Sender)
		{
			// The flag is set before the handler runs, so a handler that reads Modified sees true.
			modified = true;
			if (changeHandler != null)
			{
				this.changeHandler(this);
			}
		}
		[SecurityPermission(SecurityAction.Assert, UnmanagedCode = true)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void DefineProperties(TFiler Filer)
		{
			FilerWrapper wrapper;
			wrapper.Filer = Filer;
			// The final argument decides whether the binary data is written. ReadData and
			// WriteData simply forward to LoadFromStream and SaveToStream.
			wrapper.Filer.DefineBinaryProperty(Strings.ResourceStrings.ResolveString(12762), new TStreamProc(this.ReadData), new TStreamProc(this.WriteData), HasDataToStore(this, ref wrapper));
		}

		void IPersistentComponent.DefineProperties(TFiler Filer)
		{
			this.DefineProperties(Filer);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual bool Equals(TGraphic Graphic)
		{
			int num;
			// A null argument or a different runtime class starts the result as false.
			if (Graphic == null || !object.Equals(ClassType(), Graphic.ClassType()))
			{
				num = 0;
			}
			else
			{
				num = 1;
			}
			bool flag2 = num != 0;
			// If either side is empty, the result is true only when both are empty, and this check
			// comes before the class test. So two empty graphics of different classes compare
			// equal.
			if (Graphic != null && (Empty || Graphic.Empty))
			{
				flag2 = Empty && Graphic.Empty;
			}
			else if (flag2)
			{
				// Equality is judged on the serialized bytes from WriteData, not on fields. Both
				// streams are freed in finally blocks, even when WriteData throws.
				TMemoryStream ownData = new TMemoryStream();
				try
				{
					WriteData(ownData);
					TMemoryStream otherData = new TMemoryStream();
					try
					{
						Graphic.WriteData(otherData);
						int num2;
						// Sizes are compared first, so the byte comparison only runs on buffers of
						// equal length; the size is cast to int.
						if (ownData.Size != otherData.Size || !Units.Graphics.SameBytes(ownData.Memory, otherData.Memory, (int)ownData.Size))
						{
							num2 = 0;
						}
						else
						{
							num2 = 1;
						}
						flag2 = num2 != 0;
					}
					finally
					{
						otherData.Free();
					}
				}
				finally
				{
					ownData.Free();
				}
			}
			return flag2;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		[return: THandle]
		protected internal virtual IntPtr GetPalette()
		{
			// The base class has no palette. Subclasses that keep one override this and
			// SetPalette.
			return IntPtr.Zero;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual bool GetTransparent()
		{
			return this.transparent;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void Progress(object Sender, TProgressStage Stage, byte PercentDone, bool RedrawNow, [In] TRect R, [In] string Msg)
		{
			// With no handler attached, progress reports are dropped.
			if (progressHandler != null)
			{
				progressHandler(Sender, Stage, PercentDone, RedrawNow, R, Msg);
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void ReadData(TStream Stream)
		{
			LoadFromStream(Stream);
		}
		/// <summary>
		/// The base class ignores palette assignments.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void SetPalette([THandle] IntPtr Value)
		{
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void SetTransparent(bool Value)
		{
			// OnChange fires only on a real change; assigning the current value does nothing.
			if (Value != this.transparent)
			{
				this.transparent = Value;
				Changed(this);
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void WriteData(TStream Stream)
		{
			SaveToStream(Stream);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public TGraphic()
		{
			// Registers this object with the persistence helper that Assign, AssignTo, GetOwner
			// and GetNamePath delegate to.
			Bootstrap.RuntimeInitializer.Initialize();
			TPersistentHelper.Create(this);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void LoadFromFile([In] string Filename)
		{
			// The stream is freed in the finally block, even if loading throws.
			TStream tStream = new TFileStream(Filename, 32);
			try
			{
				LoadFromStream(tStream);
			}
			finally
			{
				tStream.Free();
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void SaveToFile([In] string Filename)
		{
			// The file stream is freed even if SaveToStream throws.
			TStream tStream = new TFileStream(Filename, 0xFFFF);
			try
			{
				SaveToStream(tStream);
			}
			finally
			{
				tStream.Free();
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void SetSize(int AWidth, int AHeight)
		{
			// Width is set before Height. Each goes through the subclass setter, so a subclass
			// sees two separate updates.
			Width = AWidth;
			Height = AHeight;
		}

		[Browsable(false)]
		public bool Empty
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return GetEmpty();
			}
		}

		[Browsable(false)]
		public int Height
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return GetHeight();
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				SetHeight(value);
			}
		}

		[Browsable(false)]
		public bool Modified
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.modified;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				SetModified(value);
			}
		}

		[THandle]
		[Browsable(false)]
		public IntPtr Palette
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			[return: THandle]
			get
			{
				return GetPalette();
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			[param: THandle]
			set
			{
				SetPalette(value);
			}
		}

		[Browsable(false)]
		public bool PaletteModified
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.paletteModified;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				// Unlike Modified and Transparent, this setter raises no OnChange.
				this.paletteModified = value;
			}
		}

		[Browsable(false)]
		public bool Transparent
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return GetTransparent();
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				SetTransparent(value);
			}
		}

		[Browsable(false)]
		public int Width
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return GetWidth();
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				SetWidth(value);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public TNotifyEvent get_OnChange()
		{
			return this.changeHandler;
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public void set_OnChange(TNotifyEvent Value)
		{
			this.changeHandler = Value;
		}

		/// <summary>
		/// Holds a single handler. Add replaces any earlier handler rather than chaining it.
		/// </summary>
		[Browsable(false)]
		public event TNotifyEvent OnChange
		{
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			add
			{
				set_OnChange(value);
			}
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			remove
			{
				// Remove clears the handler only if it is the same one that is stored. Any other
				// value leaves it in place.
				if (this.changeHandler == value)
				{
					set_OnChange(null);
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public TProgressEvent get_OnProgress()
		{
			return this.progressHandler;
		}
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public void set_OnProgress(TProgressEvent Value)
		{
			this.progressHandler = Value;
		}

		/// <summary>
		/// Single-handler event with the same replace-on-add and match-on-remove rules as OnChange.
		/// </summary>
		[Browsable(false)]
		public event TProgressEvent OnProgress
		{
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			add
			{
				set_OnProgress(value);
			}
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			remove
			{
				if (this.progressHandler == value)
				{
					set_OnProgress(null);
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void AssignTo(MarshalByRefObject Dest)
		{
			TPersistentHelper.AssignTo(this, Dest);
		}

		void IPersistentComponent.AssignTo(MarshalByRefObject Dest)
		{
			this.AssignTo(Dest);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual MarshalByRefObject GetOwner()
		{
			return TPersistentHelper.GetOwner(this);
		}

		MarshalByRefObject IPersistentComponent.GetOwner()
		{
			return this.GetOwner();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void Assign(MarshalByRefObject Source)
		{
			TPersistentHelper.Assign(this, Source);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string GetNamePath()
		{
			return TPersistentHelper.GetNamePath(this);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual IDesignerNotify GetRootDesigner()
		{
			return TPersistentHelper.GetRootDesigner(this);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Free()
		{
			TObjectHelper.Free(this);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		[return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.ComponentClassType))]
		public Borland.Delphi.ComponentClassType ClassType()
		{
			return TObjectHelper.ClassType(this);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethod(4u)]
		public static string ClassName(GraphicClassRef Self)
		{
			return TObjectHelper.ClassName(Self);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethod(4u)]
		public static bool ClassNameIs(GraphicClassRef Self, [In] string Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethod(4u)]
		[return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.ComponentClassType))]
		public static Borland.Delphi.ComponentClassType ClassParent(GraphicClassRef Self)
		{
			return TObjectHelper.ClassParent(Self);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethod(4u)]
		public static Type ClassInfo(GraphicClassRef Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethod(4u)]
		public static bool InheritsFrom(GraphicClassRef Self, Borland.Delphi.ComponentClassType AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethod(4u)]
		public static MemberInfo MethodAddress(GraphicClassRef Self, [In] string AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethod(4u)]
		public static string MethodName(GraphicClassRef Self, MemberInfo ACode)
		{
			return TObjectHelper.MethodName(Self, ACode);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public object FieldAddress([In] string AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		static TGraphic()
		{
			Bootstrap.RuntimeInitializer.Initialize();
			RuntimeHelpers.RunClassConstructor(typeof(Units.Graphics).TypeHandle);
		}
		/// <summary>
		/// Tells the filer whether WriteData runs. With an ancestor, data is stored only when the
		/// ancestor is not a TGraphic or differs by Equals. With no ancestor, data is stored only
		/// when the graphic is not empty.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static bool HasDataToStore([In] TGraphic graphic, [In] ref FilerWrapper wrapper)
		{
			int num;
			bool result;
			if (wrapper.Filer.Ancestor != null)
			{
				if (wrapper.Filer.Ancestor is TGraphic && graphic.Equals(wrapper.Filer.Ancestor as TGraphic))
				{
					num = 0;
				}
				else
				{
					num = 1;
				}
				if (num != 0)
				{
					result = true;
				}
				else
				{
					result = false;
				}
			}
			else if (!graphic.Empty)
			{
				result = true;
			}
			else
			{
				result = false;
			}
			return result;
		}
		[CLSCompliant(false)]
		[ComVisible(false)]
		public class GraphicClassRef : Borland.Delphi.ComponentClassType
		{
			public static GraphicClassRef Instance;
			[MethodImpl(MethodImplOptions.NoInlining)]
			public GraphicClassRef()
			{
				Bootstrap.RuntimeInitializer.Initialize();
				FInstanceTypeHandle = typeof(TGraphic).TypeHandle;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			static GraphicClassRef()
			{
				// Instance is created before TGraphic's static constructor is forced to run.
				Bootstrap.RuntimeInitializer.Initialize();
				Instance = new GraphicClassRef();
				RuntimeHelpers.RunClassConstructor(typeof(TGraphic).TypeHandle);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual object NewInstance()
			{
				// TGraphic is abstract, so the base class reference creates no instance.
				return null;
			}
		}
	}
}
