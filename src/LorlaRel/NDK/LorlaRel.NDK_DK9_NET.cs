/*
 * Three persistable data classes for an editor and a progress event. DRAROVEL_EditorStyle holds
 * one brush-and-pen setup (style, color and width) in plain fields behind properties.
 * DRAROVEL_EditorEditingPointsStyle creates five such styles and a font in its constructor,
 * exposes them as replaceable properties and frees them once in Dispose. DRAROVEL_BusyEventArgs
 * carries a start and end position plus an abort flag, and only the flag can change after
 * construction. The two style classes forward their persistence and object-model calls to Borland
 * helper classes, passing themselves. Each class has a nested metaclass with a single static
 * Instance and CreateInstance methods, and its static constructors force a unit class (GisEditor
 * or GisDefs) to initialize first.
 */
using System;
using System.Runtime.InteropServices;
using Borland.Vcl;
using Borland.Delphi;
namespace LorlaRel.NDK
{
   /// <summary>
   /// One brush-and-pen drawing setup. No constructor sets the five values, so a new object has
   /// default enums, Color.Empty for both colors and a pen width of 0 until the properties are
   /// assigned.
   /// </summary>
   [Borland.Delphi.TUnitName("LorlaRel.NDK.GisEditor")]
   public class DRAROVEL_EditorStyle : System.MarshalByRefObject, Borland.Vcl.IPersistentComponent
   {
      /// <summary>
      /// Backing fields read and written directly by the properties below. Because they are
      /// internal, other code in the assembly can also change them without going through the
      /// setters.
      /// </summary>
      internal DRAROVEL_BrushStyle brushStyle;
      internal System.Drawing.Color brushColor;
      internal DRAROVEL_PenStyle penStyle;
      internal System.Drawing.Color penColor;
      /// <summary>
      /// Pen width kept as a plain int. The PenWidth setter stores any value, including 0 or a
      /// negative number, without checking it.
      /// </summary>
      internal int penWidth;
      /// <summary>
      /// Browsable(true) lists the property in a property grid. Both accessors are straight field
      /// reads and writes with no change notification.
      /// </summary>
      [System.ComponentModel.Browsable(true)]
      public DRAROVEL_BrushStyle BrushStyle
      {
         [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
         get
         {
            return brushStyle;
         }
         [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
         set
         {
            brushStyle = value;
         }
      }
      [System.ComponentModel.Browsable(true)]
      public System.Drawing.Color BrushColor
      {
         [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
         get
         {
            return brushColor;
         }
         [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
         set
         {
            brushColor = value;
         }
      }
      [System.ComponentModel.Browsable(true)]
      public DRAROVEL_PenStyle PenStyle
      {
         [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
         get
         {
            return penStyle;
         }
         [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
         set
         {
            penStyle = value;
         }
      }
      [System.ComponentModel.Browsable(true)]
      public System.Drawing.Color PenColor
      {
         [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
         get
         {
            return penColor;
         }
         [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
         set
         {
            penColor = value;
         }
      }
      /// <summary>
      /// No range check happens here. For example, setting -3 stores -3 and the getter then returns
      /// -3.
      /// </summary>
      [System.ComponentModel.Browsable(true)]
      public int PenWidth
      {
         [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
         get
         {
            return penWidth;
         }
         [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
         set
         {
            penWidth = value;
         }
      }
      /// <summary>
      /// Copying to another object is handed to TPersistentHelper with this object as the source. A
      /// subclass can override this virtual method to copy its own fields.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      protected internal virtual void AssignTo(System.MarshalByRefObject Dest)
      {
         Borland.Vcl.TPersistentHelper.AssignTo(this,Dest);
      }
      /// <summary>
      /// The explicit interface member calls the virtual method, so callers that use
      /// IPersistentComponent also reach any subclass override.
      /// </summary>
      void Borland.Vcl.IPersistentComponent.AssignTo(System.MarshalByRefObject Dest)
      {
         this.AssignTo(Dest);
      }
      /// <summary>
      /// Describes extra stream data to a filer through TPersistentHelper. The IPersistentComponent
      /// route below reaches this virtual method the same way AssignTo does.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      protected internal virtual void DefineProperties(Borland.Vcl.TFiler Filer)
      {
         Borland.Vcl.TPersistentHelper.DefineProperties(this,Filer);
      }
      void Borland.Vcl.IPersistentComponent.DefineProperties(Borland.Vcl.TFiler Filer)
      {
         this.DefineProperties(Filer);
      }
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      protected internal virtual System.MarshalByRefObject GetOwner()
      {
         return Borland.Vcl.TPersistentHelper.GetOwner(this);
      }
      System.MarshalByRefObject Borland.Vcl.IPersistentComponent.GetOwner()
      {
         return this.GetOwner();
      }
      /// <summary>
      /// Registers the new object with TPersistentHelper before the object is used. No style fields
      /// are set here.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public DRAROVEL_EditorStyle()
      {
         Borland.Vcl.TPersistentHelper.Create(this);
      }
      /// <summary>
      /// Copying from Source goes through TPersistentHelper. The methods in this class do not copy
      /// the five fields themselves.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public virtual void Assign(System.MarshalByRefObject Source)
      {
         Borland.Vcl.TPersistentHelper.Assign(this,Source);
      }
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public virtual string GetNamePath()
      {
         return Borland.Vcl.TPersistentHelper.GetNamePath(this);
      }
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public virtual Borland.Vcl.IDesignerNotify GetRootDesigner()
      {
         return Borland.Vcl.TPersistentHelper.GetRootDesigner(this);
      }
      /// <summary>
      /// Releases the object through TObjectHelper. DRAROVEL_EditorEditingPointsStyle.Dispose calls
      /// this on each of its five styles.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public void Free()
      {
         Borland.Delphi.TObjectHelper.Free(this);
      }
      /// <summary>
      /// Returns the metaclass value for this object's runtime type. The static class-level methods
      /// below take that kind of object as Self.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      [return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.ComponentClassType))]
      public Borland.Delphi.ComponentClassType ClassType()
      {
         return Borland.Delphi.TObjectHelper.ClassType(this);
      }
      /// <summary>
      /// Class-level queries take the metaclass object as Self instead of an instance and forward
      /// it unchanged to TObjectHelper.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      [Borland.Delphi.TMethodAttribute(4)]
      public static string ClassName(DRAROVEL_EditorStyle.EditorStyleMeta Self)
      {
         return Borland.Delphi.TObjectHelper.ClassName(Self);
      }
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      [Borland.Delphi.TMethodAttribute(4)]
      public static bool ClassNameIs(DRAROVEL_EditorStyle.EditorStyleMeta Self, [System.Runtime.InteropServices.In() ] string Name)
      {
         return Borland.Delphi.TObjectHelper.ClassNameIs(Self,Name);
      }
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      [Borland.Delphi.TMethodAttribute(4)]
      [return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.ComponentClassType))]
      public static Borland.Delphi.ComponentClassType ClassParent(DRAROVEL_EditorStyle.EditorStyleMeta Self)
      {
         return Borland.Delphi.TObjectHelper.ClassParent(Self);
      }
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      [Borland.Delphi.TMethodAttribute(4)]
      public static System.Type ClassInfo(DRAROVEL_EditorStyle.EditorStyleMeta Self)
      {
         return Borland.Delphi.TObjectHelper.ClassInfo(Self);
      }
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      [Borland.Delphi.TMethodAttribute(4)]
      public static bool InheritsFrom(DRAROVEL_EditorStyle.EditorStyleMeta Self, Borland.Delphi.ComponentClassType AClass)
      {
         return Borland.Delphi.TObjectHelper.InheritsFrom(Self,AClass);
      }
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      [Borland.Delphi.TMethodAttribute(4)]
      public static System.Reflection.MemberInfo MethodAddress(DRAROVEL_EditorStyle.EditorStyleMeta Self, [System.Runtime.InteropServices.In() ] string AName)
      {
         return Borland.Delphi.TObjectHelper.MethodAddress(Self,AName);
      }
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      [Borland.Delphi.TMethodAttribute(4)]
      public static string MethodName(DRAROVEL_EditorStyle.EditorStyleMeta Self, System.Reflection.MemberInfo ACode)
      {
         return Borland.Delphi.TObjectHelper.MethodName(Self,ACode);
      }
      /// <summary>
      /// Looks up a field by name through TObjectHelper and returns it as an object.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public object FieldAddress([System.Runtime.InteropServices.In() ] string AName)
      {
         return Borland.Delphi.TObjectHelper.FieldAddress(this,AName);
      }
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public void Dispatch(ref object Message)
      {
         Borland.Delphi.TObjectHelper.Dispatch(this,ref Message);
      }
      /// <summary>
      /// Forces the GisEditor unit class's static constructor to run before first use of this type.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      static DRAROVEL_EditorStyle()
      {
         System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisEditor).TypeHandle);
      }
      /// <summary>
      /// Metaclass for DRAROVEL_EditorStyle, used to create instances and answer class-level
      /// queries without an existing object.
      /// </summary>
      [System.Runtime.InteropServices.ComVisible(false)]
      [System.CLSCompliant(false)]
      public class EditorStyleMeta : Borland.Delphi.ComponentClassType
      {
         /// <summary>
         /// Shared metaclass object, assigned once by the static constructor below.
         /// </summary>
         public static DRAROVEL_EditorStyle.EditorStyleMeta Instance;
         [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
         public EditorStyleMeta()
         {
            // Records which type this metaclass describes, so class-level helpers given this
            // object work on DRAROVEL_EditorStyle.
            FInstanceTypeHandle=typeof (LorlaRel.NDK.DRAROVEL_EditorStyle).TypeHandle;
         }
         /// <summary>
         /// Instance is assigned first and the outer class's static constructor runs afterwards. As
         /// a result, touching the metaclass also initializes the GisEditor unit through that
         /// constructor.
         /// </summary>
         [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
         static EditorStyleMeta()
         {
            Instance=new LorlaRel.NDK.DRAROVEL_EditorStyle.EditorStyleMeta();
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.DRAROVEL_EditorStyle).TypeHandle);
         }
         [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
         public virtual object CreateInstance()
         {
            // Builds through the parameterless constructor, so the result starts in the same state
            // as new DRAROVEL_EditorStyle().
            object a=new LorlaRel.NDK.DRAROVEL_EditorStyle();
            return a;
         }
      }
   }
   /// <summary>
   /// Groups the visual settings for editing points: five separate styles and one font. This object
   /// creates them all and frees them in Dispose.
   /// </summary>
   [Borland.Delphi.TUnitName("LorlaRel.NDK.GisEditor")]
   public class DRAROVEL_EditorEditingPointsStyle : System.MarshalByRefObject, System.IDisposable, Borland.Vcl.IPersistentComponent
   {
      /// <summary>
      /// Font for point labels, created in the constructor and freed in Dispose.
      /// </summary>
      internal DRAROVEL_Font pointsFont;
      /// <summary>
      /// Five independent style objects, each created new in the constructor, so changing one never
      /// changes another unless a setter later assigns the same object to two fields.
      /// </summary>
      internal LorlaRel.NDK.DRAROVEL_EditorStyle activePoints;
      internal LorlaRel.NDK.DRAROVEL_EditorStyle inactivePoints;
      internal LorlaRel.NDK.DRAROVEL_EditorStyle selectedPoints;
      internal LorlaRel.NDK.DRAROVEL_EditorStyle points3D;
      internal LorlaRel.NDK.DRAROVEL_EditorStyle trackingPoints;
      /// <summary>
      /// Marks that Dispose has already freed the owned objects, so a second call does nothing.
      /// </summary>
      protected internal bool Disposed_;
      /// <summary>
      /// The helper registration comes first, then the five styles and the font are created. After
      /// construction none of the six fields is null.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public DRAROVEL_EditorEditingPointsStyle()
      {
         Borland.Vcl.TPersistentHelper.Create(this);
         this.activePoints=new LorlaRel.NDK.DRAROVEL_EditorStyle();
         this.inactivePoints=new LorlaRel.NDK.DRAROVEL_EditorStyle();
         this.selectedPoints=new LorlaRel.NDK.DRAROVEL_EditorStyle();
         this.points3D=new LorlaRel.NDK.DRAROVEL_EditorStyle();
         this.trackingPoints=new LorlaRel.NDK.DRAROVEL_EditorStyle();
         this.pointsFont=new LorlaRel.NDK.DRAROVEL_Font();
      }
      /// <summary>
      /// Frees the five styles and then the font, in field order. The flag is set only after all
      /// six Free calls return, so if one of them throws, Disposed_ stays false and a later call
      /// starts again from activePoints.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public virtual void Dispose()
      {
         if (!(Disposed_))
         {
            activePoints.Free();
            inactivePoints.Free();
            selectedPoints.Free();
            points3D.Free();
            trackingPoints.Free();
            pointsFont.Free();
            Disposed_=true;
         }
      }
      /// <summary>
      /// The setter replaces the reference without freeing the previous font. Dispose later frees
      /// whatever font the field holds at that time.
      /// </summary>
      [System.ComponentModel.Browsable(true)]
      public DRAROVEL_Font PointsFont
      {
         [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
         get
         {
            return pointsFont;
         }
         [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
         set
         {
            pointsFont = value;
         }
      }
      /// <summary>
      /// Assigning replaces the held style but does not free the old one. Dispose then calls Free
      /// on whatever object the field holds, including a style that the caller passed in. The other
      /// four style properties follow the same rule.
      /// </summary>
      [System.ComponentModel.Browsable(true)]
      public LorlaRel.NDK.DRAROVEL_EditorStyle ActivePoints
      {
         [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
         get
         {
            return activePoints;
         }
         [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
         set
         {
            activePoints=value;
         }
      }
      [System.ComponentModel.Browsable(true)]
      public LorlaRel.NDK.DRAROVEL_EditorStyle InactivePoints
      {
         [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
         get
         {
            return inactivePoints;
         }
         [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
         set
         {
            inactivePoints=value;
         }
      }
      [System.ComponentModel.Browsable(true)]
      public LorlaRel.NDK.DRAROVEL_EditorStyle SelectedPoints
      {
         [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
         get
         {
            return selectedPoints;
         }
         [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
         set
         {
            selectedPoints=value;
         }
      }
      [System.ComponentModel.Browsable(true)]
      public LorlaRel.NDK.DRAROVEL_EditorStyle Points3D
      {
         [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
         get
         {
            return points3D;
         }
         [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
         set
         {
            points3D=value;
         }
      }
      [System.ComponentModel.Browsable(true)]
      public LorlaRel.NDK.DRAROVEL_EditorStyle TrackingPoints
      {
         [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
         get
         {
            return trackingPoints;
         }
         [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
         set
         {
            trackingPoints=value;
         }
      }
      /// <summary>
      /// Same routing as DRAROVEL_EditorStyle: TPersistentHelper does the work, and the explicit
      /// interface member below calls this virtual method.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      protected internal virtual void AssignTo(System.MarshalByRefObject Dest)
      {
         Borland.Vcl.TPersistentHelper.AssignTo(this,Dest);
      }
      void Borland.Vcl.IPersistentComponent.AssignTo(System.MarshalByRefObject Dest)
      {
         this.AssignTo(Dest);
      }
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      protected internal virtual void DefineProperties(Borland.Vcl.TFiler Filer)
      {
         Borland.Vcl.TPersistentHelper.DefineProperties(this,Filer);
      }
      void Borland.Vcl.IPersistentComponent.DefineProperties(Borland.Vcl.TFiler Filer)
      {
         this.DefineProperties(Filer);
      }
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      protected internal virtual System.MarshalByRefObject GetOwner()
      {
         return Borland.Vcl.TPersistentHelper.GetOwner(this);
      }
      System.MarshalByRefObject Borland.Vcl.IPersistentComponent.GetOwner()
      {
         return this.GetOwner();
      }
      /// <summary>
      /// Assign is handed entirely to TPersistentHelper. This method does not itself walk the five
      /// nested styles or the font.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public virtual void Assign(System.MarshalByRefObject Source)
      {
         Borland.Vcl.TPersistentHelper.Assign(this,Source);
      }
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public virtual string GetNamePath()
      {
         return Borland.Vcl.TPersistentHelper.GetNamePath(this);
      }
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public virtual Borland.Vcl.IDesignerNotify GetRootDesigner()
      {
         return Borland.Vcl.TPersistentHelper.GetRootDesigner(this);
      }
      /// <summary>
      /// Free forwards only this object to TObjectHelper. The nested styles and font are released
      /// by Dispose, which this method does not call.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public void Free()
      {
         Borland.Delphi.TObjectHelper.Free(this);
      }
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      [return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.ComponentClassType))]
      public Borland.Delphi.ComponentClassType ClassType()
      {
         return Borland.Delphi.TObjectHelper.ClassType(this);
      }
      /// <summary>
      /// Class-level queries take the EditingPointsStyleMeta object as Self and forward it to
      /// TObjectHelper.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      [Borland.Delphi.TMethodAttribute(4)]
      public static string ClassName(DRAROVEL_EditorEditingPointsStyle.EditingPointsStyleMeta Self)
      {
         return Borland.Delphi.TObjectHelper.ClassName(Self);
      }
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      [Borland.Delphi.TMethodAttribute(4)]
      public static bool ClassNameIs(DRAROVEL_EditorEditingPointsStyle.EditingPointsStyleMeta Self, [System.Runtime.InteropServices.In() ] string Name)
      {
         return Borland.Delphi.TObjectHelper.ClassNameIs(Self,Name);
      }
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      [Borland.Delphi.TMethodAttribute(4)]
      [return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.ComponentClassType))]
      public static Borland.Delphi.ComponentClassType ClassParent(DRAROVEL_EditorEditingPointsStyle.EditingPointsStyleMeta Self)
      {
         return Borland.Delphi.TObjectHelper.ClassParent(Self);
      }
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      [Borland.Delphi.TMethodAttribute(4)]
      public static System.Type ClassInfo(DRAROVEL_EditorEditingPointsStyle.EditingPointsStyleMeta Self)
      {
         return Borland.Delphi.TObjectHelper.ClassInfo(Self);
      }
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      [Borland.Delphi.TMethodAttribute(4)]
      public static bool InheritsFrom(DRAROVEL_EditorEditingPointsStyle.EditingPointsStyleMeta Self, Borland.Delphi.ComponentClassType AClass)
      {
         return Borland.Delphi.TObjectHelper.InheritsFrom(Self,AClass);
      }
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      [Borland.Delphi.TMethodAttribute(4)]
      public static System.Reflection.MemberInfo MethodAddress(DRAROVEL_EditorEditingPointsStyle.EditingPointsStyleMeta Self, [System.Runtime.InteropServices.In() ] string AName)
      {
         return Borland.Delphi.TObjectHelper.MethodAddress(Self,AName);
      }
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      [Borland.Delphi.TMethodAttribute(4)]
      public static string MethodName(DRAROVEL_EditorEditingPointsStyle.EditingPointsStyleMeta Self, System.Reflection.MemberInfo ACode)
      {
         return Borland.Delphi.TObjectHelper.MethodName(Self,ACode);
      }
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public object FieldAddress([System.Runtime.InteropServices.In() ] string AName)
      {
         return Borland.Delphi.TObjectHelper.FieldAddress(this,AName);
      }
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public void Dispatch(ref object Message)
      {
         Borland.Delphi.TObjectHelper.Dispatch(this,ref Message);
      }
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      static DRAROVEL_EditorEditingPointsStyle()
      {
         // Forces the GisEditor unit's class constructor before first use of this type, as
         // DRAROVEL_EditorStyle does.
         System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisEditor).TypeHandle);
      }
      /// <summary>
      /// Metaclass for DRAROVEL_EditorEditingPointsStyle, built the same way as EditorStyleMeta.
      /// </summary>
      [System.Runtime.InteropServices.ComVisible(false)]
      [System.CLSCompliant(false)]
      public class EditingPointsStyleMeta : Borland.Delphi.ComponentClassType
      {
         public static DRAROVEL_EditorEditingPointsStyle.EditingPointsStyleMeta Instance;
         [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
         public EditingPointsStyleMeta()
         {
            // Ties this metaclass to DRAROVEL_EditorEditingPointsStyle, so class-level helpers
            // given it act on that type.
            FInstanceTypeHandle=typeof (LorlaRel.NDK.DRAROVEL_EditorEditingPointsStyle).TypeHandle;
         }
         [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
         static EditingPointsStyleMeta()
         {
            // Creating Instance first and then running the outer static constructor also brings up
            // the GisEditor unit.
            Instance=new LorlaRel.NDK.DRAROVEL_EditorEditingPointsStyle.EditingPointsStyleMeta();
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.DRAROVEL_EditorEditingPointsStyle).TypeHandle);
         }
         [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
         public virtual object CreateInstance()
         {
            // The result owns freshly created styles and font, exactly as after new
            // DRAROVEL_EditorEditingPointsStyle(). The caller must dispose it.
            object a=new LorlaRel.NDK.DRAROVEL_EditorEditingPointsStyle();
            return a;
         }
      }
   }
   /// <summary>
   /// Event data for a long-running operation, declared under the GisDefs unit. Position and end
   /// are fixed at construction, while Abort can still be set afterwards.
   /// </summary>
   [Borland.Delphi.TUnitName("LorlaRel.NDK.GisDefs")]
   public class DRAROVEL_BusyEventArgs : System.EventArgs
   {
      /// <summary>
      /// Two positions set only by the constructors, plus the one field that the Abort setter can
      /// change.
      /// </summary>
      internal int startPosition;
      internal int endPosition;
      internal bool abortFlag;
      /// <summary>
      /// Abort starts false. For example, new DRAROVEL_BusyEventArgs(10, 100) gives Pos 10, EndPos
      /// 100 and Abort false. Nothing checks that _pos is at most _end.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public DRAROVEL_BusyEventArgs(int _pos, int _end)
      {
         startPosition=_pos;
         endPosition=_end;
         abortFlag=false;
      }
      /// <summary>
      /// Same as the two-argument form, but the caller chooses the starting Abort value.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public DRAROVEL_BusyEventArgs(int _pos, int _end, bool _abort)
      {
         startPosition=_pos;
         endPosition=_end;
         abortFlag=_abort;
      }
      /// <summary>
      /// Read-only: there is no setter, so Pos keeps the constructor's value. Browsable(false)
      /// hides it from property grids.
      /// </summary>
      [System.ComponentModel.Browsable(false)]
      public int Pos
      {
         [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
         get
         {
            return startPosition;
         }
      }
      [System.ComponentModel.Browsable(false)]
      public int EndPos
      {
         [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
         get
         {
            return endPosition;
         }
      }
      /// <summary>
      /// The only value a receiver of these arguments can change. Whatever was last stored is what
      /// the getter returns.
      /// </summary>
      [System.ComponentModel.Browsable(false)]
      public bool Abort
      {
         [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
         get
         {
            return abortFlag;
         }
         [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
         set
         {
            abortFlag=value;
         }
      }
      /// <summary>
      /// Forces the GisDefs unit class to initialize, unlike the style classes, which force
      /// GisEditor.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      static DRAROVEL_BusyEventArgs()
      {
         System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisDefs).TypeHandle);
      }
      /// <summary>
      /// Leaves every field at its default: Pos 0, EndPos 0 and Abort false.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public DRAROVEL_BusyEventArgs()
      {
      }
      /// <summary>
      /// Metaclass for DRAROVEL_BusyEventArgs, with one CreateInstance overload for each public
      /// constructor.
      /// </summary>
      [System.Runtime.InteropServices.ComVisible(false)]
      [System.CLSCompliant(false)]
      public class BusyEventArgsMeta : Borland.Delphi.ComponentClassType
      {
         public static DRAROVEL_BusyEventArgs.BusyEventArgsMeta Instance;
         [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
         public BusyEventArgsMeta()
         {
            FInstanceTypeHandle=typeof (LorlaRel.NDK.DRAROVEL_BusyEventArgs).TypeHandle;
         }
         [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
         static BusyEventArgsMeta()
         {
            // Instance is assigned before the outer static constructor runs, which in turn
            // initializes GisDefs.
            Instance=new LorlaRel.NDK.DRAROVEL_BusyEventArgs.BusyEventArgsMeta();
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.DRAROVEL_BusyEventArgs).TypeHandle);
         }
         /// <summary>
         /// Builds the object through the two-argument constructor, so Abort starts false.
         /// </summary>
         [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
         public virtual object CreateInstance(int _pos, int _end)
         {
            object a=new LorlaRel.NDK.DRAROVEL_BusyEventArgs(_pos,_end);
            return a;
         }
         [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
         public virtual object CreateInstance(int _pos, int _end, bool _abort)
         {
            object a=new LorlaRel.NDK.DRAROVEL_BusyEventArgs(_pos,_end,_abort);
            return a;
         }
         /// <summary>
         /// Builds the object through the parameterless constructor, so Pos, EndPos and Abort all
         /// start at their defaults.
         /// </summary>
         [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
         public virtual object CreateInstance()
         {
            object a=new LorlaRel.NDK.DRAROVEL_BusyEventArgs();
            return a;
         }
      }
   }
}
