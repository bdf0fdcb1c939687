/*
 * Publishes an image list component to designers. Each property and the change event forward
 * directly to the TDragImageList base, and attributes mark them browsable with the defaults a
 * designer compares against. A static constructor initializes the Units.Controls unit before first
 * use. The nested factory records TImageList's type handle, links to the drag-image-list factory
 * as its parent, and creates instances either from an owner or from a width, height and flag set.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Vcl;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl.Units;

namespace Borland.Vcl
{
    [TUnitName("Borland.Vcl.Controls")]
    public class TImageList : TDragImageList
    {
        /// <summary>
        /// Browsable(true) shows the inherited property in the designer's property grid.
        /// DefaultValue gives the value at which the designer treats it as unchanged and leaves it
        /// out of serialization. The same pairing is used on each property below. Getters and
        /// setters pass values straight to the base and add no checks of their own.
        /// </summary>
        [Browsable(true)]
        [DefaultValue(536870911)]
        public TColor BlendColor
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return base.BlendColor;
            }
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                base.BlendColor = value;
            }
        }
        
        [DefaultValue(536870911)]
        [Browsable(true)]
        public TColor BkColor
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return base.BkColor;
            }
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                base.BkColor = value;
            }
        }
        
        [DefaultValue(4)]
        [Browsable(true)]
        public int AllocBy
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return base.AllocBy;
            }
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                base.AllocBy = value;
            }
        }
        
        [Browsable(true)]
        [DefaultValue((short)2)]
        public TDrawingStyle DrawingStyle
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return base.DrawingStyle;
            }
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                base.DrawingStyle = value;
            }
        }
        
        /// <summary>
        /// Height and Width both declare 16 as their designer default, so an image list left at
        /// that size serializes neither dimension.
        /// </summary>
        [Browsable(true)]
        [DefaultValue(16)]
        public int Height
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return base.Height;
            }
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                base.Height = value;
            }
        }
        
        [DefaultValue((short)0)]
        [Browsable(true)]
        public TImageType ImageType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return base.ImageType;
            }
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                base.ImageType = value;
            }
        }
        
        [DefaultValue((short)(-1))]
        [Browsable(true)]
        public bool Masked
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return base.Masked;
            }
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                base.Masked = value;
            }
        }
        
        /// <summary>
        /// Synchronized makes the runtime lock on this instance for the call. Reading, replacing,
        /// adding or removing the OnChange handler are therefore serialized against each other
        /// across threads.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public TNotifyEvent get_OnChange()
        {
            return base.get_OnChange();
        }
        
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public void set_OnChange(TNotifyEvent Value)
        {
            base.set_OnChange(Value);
        }
        
        /// <summary>
        /// The accessors keep no delegate of their own; they forward subscriptions to the base
        /// event under the same instance lock.
        /// </summary>
        public event TNotifyEvent OnChange
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            add
            {
                base.OnChange += value;
            }
            
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            remove
            {
                base.OnChange -= value;
            }
        }
        
        [Browsable(true)]
        [DefaultValue((short)0)]
        public bool ShareImages
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return base.ShareImages;
            }
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                base.ShareImages = value;
            }
        }
        
        [Browsable(true)]
        [DefaultValue(16)]
        public int Width
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return base.Width;
            }
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                base.Width = value;
            }
        }
		
        /// <summary>
        /// Runs the Units.Controls class constructor at most once, so that unit is initialized
        /// before any TImageList is built or its static members are touched.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static TImageList()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Units.Controls).TypeHandle);
        }
		
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TImageList(System.ComponentModel.Component AOwner) : base(AOwner)
        {
        }
		
        /// <summary>
        /// Sized constructor, identified as CreateSize. Callers that honour DefaultParameterValue
        /// get default(CreateFlags) when they omit the flags.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [TIdentifier("CreateSize")]
        public TImageList(int AWidth, int AHeight, [In] [DefaultParameterValue(default(TCustomImageList.CreateFlags))] TCustomImageList.CreateFlags a) : base(AWidth, AHeight, a)
        {
        }
		
        /// <summary>
        /// Factory paired with TImageList. It derives from the drag-image-list factory, so it
        /// overrides the owner-based creation path and adds a sized one.
        /// </summary>
        [ComVisible(false)]
        [CLSCompliant(false)]
        public class ImageListFactory : TDragImageList.DragImageListFactoryBase
        {
            public static ImageListFactory Instance;
			
            /// <summary>
            /// Records TImageList as the produced type and points FClassParent at the
            /// drag-image-list factory's singleton. This mirrors the class inheritance one level
            /// up.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public ImageListFactory()
            {
                FInstanceTypeHandle = typeof(TImageList).TypeHandle;
                FClassParent = TDragImageList.DragImageListFactoryBase.Instance;
            }
			
            /// <summary>
            /// Instance is assigned before TImageList's class constructor is forced to run. Code
            /// reached from that constructor on this thread therefore already sees a non-null
            /// factory.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            static ImageListFactory()
            {
                Instance = new ImageListFactory();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TImageList).TypeHandle);
            }
			
            /// <summary>
            /// Overrides the base factory's owner-based creation, so creating through this factory
            /// yields a TImageList.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override object CreateInstance(System.ComponentModel.Component AOwner)
            {
                object a = new TImageList(AOwner);
                return a;
            }
			
            /// <summary>
            /// Entry point for the sized constructor, declared virtual so a factory derived from
            /// this one can return its own subclass.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public virtual object CreateSized(int AWidth, int AHeight, [In] [DefaultParameterValue(default(TCustomImageList.CreateFlags))] TCustomImageList.CreateFlags a)
            {
                object b = new TImageList(AWidth, AHeight, a);
                return b;
            }
        }
    }
}
