/*
 * Builds one line of a label from measured TextRun objects, tracking the running width, the
 * tallest run and the largest ascent, and later paints those runs onto each run's canvas. Callers
 * add runs from left to right with AddRun, which merges a run into the previous one when their
 * fonts match. They then call DrawRuns or DrawRunsInColor with a position and a width. Both draw
 * methods place every text run on a shared baseline derived from MaxAscent and VerticalOffset, and
 * draw rule runs across the full given width. The nested RunBufferMeta class supplies a singleton
 * class reference, and the static helpers answer class queries through TObjectHelper.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using LorlaRel.NDK;
using Borland.Delphi;
using Borland.Vcl;
using HtmlLabelRuns;

namespace LabelLayout
{
    internal class NodeKind : System.IDisposable
    {
        
        /// <summary>
        /// Sum of the Extent widths of every run added so far, trailing spaces included.
        /// </summary>
        public int TotalWidth;
        /// <summary>
        /// Width up to the end of the last added run with that run's trailing spaces dropped;
        /// earlier runs count at their full width.
        /// </summary>
        public int TrimmedWidth;
        /// <summary>
        /// MaxHeight and MaxAscent are the largest Height and Ascent among the added runs; both
        /// start at 0.
        /// </summary>
        public int MaxHeight;
        public int MaxAscent;
        /// <summary>
        /// Extra vertical shift added to ATop when drawing; set to 0 here and not changed elsewhere
        /// in this class.
        /// </summary>
        public int VerticalOffset;
        /// <summary>
        /// Holds TextRun objects in drawing order; merged runs are never stored here.
        /// </summary>
        public TObjectList Runs;
        /// <summary>
        /// Starts true and stays true only while every added run reports IsItalic; the first run
        /// with IsItalic false clears it for good.
        /// </summary>
        public bool AllUpright;
        protected internal bool IsDisposed;
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] 
        static NodeKind()
        {
            Bootstrap.RuntimeInitializer.Initialize();
            // Forces the GisHtmlLabel class constructor to run before any line is created.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisHtmlLabel).TypeHandle);
        }
        
        /// <summary>
        ///   Internal constructor which initializes all local fields.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] 
        public NodeKind()
        {
            Bootstrap.RuntimeInitializer.Initialize();
            // By the Delphi TObjectList convention, false means the list does not own its items,
            // so freeing the list leaves the TextRun objects to whoever created them.
            Runs = new TObjectList(false);
            VerticalOffset = 0;
            AllUpright = true;
        }
        
        /// <summary>
        ///   Destroy all the objects related to the (con)rendering
        ///   Called automatically on FreeObject, but can be called earlier.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] 
        public virtual void Dispose()
        {
            if (!IsDisposed)
            {
                // Frees only the list, not the runs it refers to; the IsDisposed flag makes
                // repeated calls harmless.
                Runs.Free();
                IsDisposed = true;
            }
            
        }
        
        /// <summary>
        ///   True if the line holds no runs.
        /// </summary>
        [Browsable(false)] 
        public bool IsEmpty
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] 
            get
            {
                // Counts list entries, so runs merged into a neighbour count once, and a line
                // holding only an empty-marker run is not empty by this test.
                return HasNoRuns();
            }
            
        }
        
        /// <summary>
        ///   Returns true if a line is empty or false overwise.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] 
        internal bool HasNoRuns()
        {
            return Runs.Count == 0;
        }
        
        /// <summary>
        ///   Line width
        /// </summary>
        [Browsable(false)] 
        public int Width
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] 
            get
            {
                // Reports the full width, trailing spaces included, not TrimmedWidth.
                return TotalWidth;
            }
            
        }
        
        /// <summary>
        ///   True if line is RTL.
        /// </summary>
        [Browsable(false)] 
        public bool IsReversed
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] 
            get
            {
                // Always false, since IsBidi returns a constant.
                return IsBidi();
            }
            
        }
        
        /// <summary>
        ///   True if line is RTL.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] 
        internal bool IsBidi()
        {
            return false;
        }
        
        /// <summary>
        ///   Add a Fragment to a line.
        /// </summary>
        /// <param name="aFragment">fragment to be added</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] 
        public void AddRun([System.Runtime.InteropServices.In] TextRun aFragment)
        {
            // TrimmedWidth uses the old total plus the new run's trimmed width, and must be
            // computed before TotalWidth changes. For example, with TotalWidth 40, Extent 30 and
            // TrimmedExtent 24, TrimmedWidth becomes 64 and TotalWidth becomes 70.
            TrimmedWidth = TotalWidth + aFragment.TrimmedExtent.ExtentX;
            TotalWidth = TotalWidth + aFragment.Extent.ExtentX;
            TextRun fragment;
            if (Runs.Count > 0)
            {
                // Only the last stored run is a merge candidate, so runs merge only with their
                // direct predecessor.
                fragment = Runs[Runs.Count - 1] as TextRun;
                // A merge needs the same font name by CompareStrings and the same style, size and
                // color; any difference keeps the runs separate.
                if (Borland.Delphi.Units.System.CompareStrings(fragment.Font.Name, aFragment.Font.Name) == 0 && fragment.Font.Style == aFragment.Font.Style && fragment.Font.Size == aFragment.Font.Size && fragment.Font.Color == aFragment.Font.Color)
                {
                    // The stored run absorbs the new text and width. The line totals above already
                    // include the new run, so they are not adjusted again.
                    fragment.Text = fragment.Text + aFragment.Text;
                    fragment.Extent.ExtentX = fragment.Extent.ExtentX + aFragment.Extent.ExtentX;
                }
                else
                {
                    fragment = null;
                }
                
            }
            else
            {
                fragment = null;
            }
            
            // Only an unmerged run is stored; a merged run is left outside the list, which does
            // not own it anyway.
            if (fragment == null)
            {
                Runs.Add(aFragment);
            }
            
            // Height and ascent grow even when the run was merged. For example, with MaxAscent 12
            // and a run ascent of 15, MaxAscent becomes 15.
            int i = MaxAscent;
            int j = aFragment.Ascent;
            int maxAscent = System.Math.Max(i, j);
            MaxAscent = maxAscent;
            int k = MaxHeight;
            int l = aFragment.Height;
            int maxHeight = System.Math.Max(k, l);
            MaxHeight = maxHeight;
            int allUpright;
            // AllUpright stays set only if it was already set and this run reports IsItalic.
            if (!AllUpright || !aFragment.IsItalic)
            {
                allUpright = 0;
            }
            else
            {
                allUpright = 1;
            }
            
            AllUpright = allUpright != 0;
        }
        
        /// <summary>
        ///   Draw a single line
        /// </summary>
        /// <param name="ALeft">left position</param>
        /// <param name="ATop">top position</param>
        /// <param name="AIndent">horizontal offset of the text</param>
        /// <param name="AWidth">width of the line</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] 
        public void DrawRuns([System.Runtime.InteropServices.In] int ALeft, [System.Runtime.InteropServices.In] int ATop, [System.Runtime.InteropServices.In] int AIndent, [System.Runtime.InteropServices.In] int AWidth)
        {
            // x is the text offset within the line; it is added to ALeft when each run is drawn.
            int x = AIndent;
            int index;
            int last = Runs.Count - 1;
            index = 0;
            // Walks indexes 0 to Count-1: last is raised to Count so the do-while stops after the
            // final run, and an empty list skips the loop entirely.
            if (last >= index)
            {
                last++;
                do
                {
                    TextRun fragment = Runs[index] as TextRun;
                    if (fragment.IsLine)
                    {
                        // A copy of the current canvas pen, so the finally block can put it back
                        // after the rule is drawn.
                        DRAROVEL_Pen pen = new DRAROVEL_Pen();
                        object penObject;
                        try
                        {
                            pen.Assign(fragment.Canvas.Pen);
                            fragment.Canvas.Pen.Color = fragment.Font.Color;
                            DRAROVEL_Pen canvasPen = fragment.Canvas.Pen;
                            // Pen width scales with resolution using integer division: 96 dpi
                            // gives 1, 192 dpi gives 2, and 72 dpi gives 0, which the Max call
                            // raises to 1.
                            int scale = fragment.Font.PixelsPerInch / 96;
                            int penWidth = System.Math.Max(scale, 1);
                            canvasPen.Width = penWidth;
                            fragment.Canvas.Pen.Style = DRAROVEL_PenStyle.gisPsSolid;
                            // The rule starts at ALeft, not ALeft plus x, and spans AWidth, one
                            // pixel below the line top.
                            fragment.Canvas.MoveTo(ALeft, ATop + VerticalOffset + 1);
                            fragment.Canvas.LineTo(ALeft + AWidth, ATop + VerticalOffset + 1);
                        }
                        finally
                        {
                            // Restoring in finally returns the canvas pen to its earlier state
                            // even if drawing throws; the temporary copy is then freed.
                            fragment.Canvas.Pen.Assign(pen);
                            penObject = pen;
                            LorlaRel.NDK.Units.GisDefs.FreeObject(ref penObject);
                            pen = penObject as DRAROVEL_Pen;
                        }
                    }
                    else
                    {
                        // The canvas font is reset for each run, because neighbouring runs differ
                        // in font or they would have been merged.
                        fragment.Canvas.Font.Assign(fragment.Font);
                        // Runs share a baseline. For example, with MaxAscent 14 and a run ascent
                        // of 10, the run is drawn 4 pixels below the line top plus VerticalOffset.
                        fragment.Canvas.TextOut(ALeft + x, ATop + VerticalOffset + MaxAscent - fragment.Ascent, fragment.Text);
                        // Only text runs advance x here; rule runs have zero width anyway.
                        x = x + fragment.Extent.ExtentX;
                    }
                    
                    index++;
                }
                while (index != last);
            }
            
        }
        
        /// <summary>
        ///   Draw a single line
        /// </summary>
        /// <param name="ALeft">left position</param>
        /// <param name="ATop">top position</param>
        /// <param name="AIndent">horizontal offset of the text</param>
        /// <param name="AWidth">width of the line</param>
        /// <param name="AColor">text color</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] 
        public void DrawRunsInColor([System.Runtime.InteropServices.In] int ALeft, [System.Runtime.InteropServices.In] int ATop, [System.Runtime.InteropServices.In] int AIndent, [System.Runtime.InteropServices.In] int AWidth, [System.Runtime.InteropServices.In] Borland.Vcl.TColor AColor)
        {
            // Same walk as DrawRuns, but every run is painted in AColor instead of its own font
            // color.
            int x = AIndent;
            int index;
            int last = Runs.Count - 1;
            index = 0;
            if (last >= index)
            {
                last++;
                do
                {
                    TextRun fragment = Runs[index] as TextRun;
                    if (fragment.IsLine)
                    {
                        DRAROVEL_Pen pen = new DRAROVEL_Pen();
                        try
                        {
                            pen.Assign(fragment.Canvas.Pen);
                            // Unlike DrawRuns, the rule here is always 1 pixel wide whatever the
                            // resolution, and uses AColor.
                            fragment.Canvas.Pen.Color = LorlaRel.NDK.Units.GisDefs.ConvertColor(AColor);
                            fragment.Canvas.Pen.Width = 1;
                            fragment.Canvas.Pen.Style = DRAROVEL_PenStyle.gisPsSolid;
                            fragment.Canvas.MoveTo(ALeft, ATop + VerticalOffset + 1);
                            fragment.Canvas.LineTo(ALeft + AWidth, ATop + VerticalOffset + 1);
                        }
                        finally
                        {
                            fragment.Canvas.Pen.Assign(pen);
                        }
                    }
                    else
                    {
                        fragment.Canvas.Font.Assign(fragment.Font);
                        // The color override must come after Assign, because Assign replaces the
                        // canvas font color with the run's own color.
                        fragment.Canvas.Font.Color = LorlaRel.NDK.Units.GisDefs.ConvertColor(AColor);
                        fragment.Canvas.TextOut(ALeft + x, ATop + VerticalOffset + MaxAscent - fragment.Ascent, fragment.Text);
                    }
                    
                    // x advances for every run here; since rule runs have zero width, text
                    // positions match those from DrawRuns.
                    x = x + fragment.Extent.ExtentX;
                    index++;
                }
                while (index != last);
            }
            
        }
        
        /// <summary>
        ///   Frees the instance of the class.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] 
        public void Destroy()
        {
            // Delegates release to TObjectHelper.Free.
            Borland.Delphi.TObjectHelper.Free(this);
        }
        
        /// <summary>
        ///   Returns a Runtime Type Identifier of the instance of the class.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] 
        [return: Borland.Delphi.TAliasType(typeof(ComponentClassType))] 
        public ComponentClassType GetClassType()
        {
            return Borland.Delphi.TObjectHelper.ClassType(this);
        }
        
        /// <summary>
        ///   Retrieves a text name of the class.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] 
        [TMethod(0x4)] 
        public static string GetClassName(NodeKind.RunBufferMeta ADummy)
        {
            // The static class helpers take the RunBufferMeta class reference and forward to the
            // matching TObjectHelper call.
            return Borland.Delphi.TObjectHelper.ClassName(ADummy);
        }
        
        /// <summary>
        ///   Tests if the class is of the given name.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] 
        [TMethod(0x4)] 
        public static bool IsClassNamed(NodeKind.RunBufferMeta ADummy, [System.Runtime.InteropServices.In] string AClassName)
        {
            return Borland.Delphi.TObjectHelper.ClassNameIs(ADummy, AClassName);
        }
        
        /// <summary>
        ///   Returns an instance of the class's parent class.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] 
        [return: Borland.Delphi.TAliasType(typeof(ComponentClassType))] 
        [TMethod(0x4)] 
        public static ComponentClassType GetClassParent(NodeKind.RunBufferMeta ADummy)
        {
            return Borland.Delphi.TObjectHelper.ClassParent(ADummy);
        }
        
        /// <summary>
        ///   Returns a class type.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] 
        [TMethod(0x4)] 
        public static System.Type GetClassInfo(NodeKind.RunBufferMeta ADummy)
        {
            return Borland.Delphi.TObjectHelper.ClassInfo(ADummy);
        }
        
        /// <summary>
        ///   Tests if the class inherits from another class by checking class-type.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] 
        [TMethod(0x4)] 
        public static bool IsSubclassOf(NodeKind.RunBufferMeta ADummy, ComponentClassType AParent)
        {
            return Borland.Delphi.TObjectHelper.InheritsFrom(ADummy, AParent);
        }
        
        /// <summary>
        ///   Returns a MethodAddress of the class.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] 
        [TMethod(0x4)] 
        public static MemberInfo FindMethod(NodeKind.RunBufferMeta ADummy, [System.Runtime.InteropServices.In] string AMethodName)
        {
            return Borland.Delphi.TObjectHelper.MethodAddress(ADummy, AMethodName);
        }
        
        /// <summary>
        ///   Returns a name of a method.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] 
        [TMethod(0x4)] 
        public static string GetMethodName(NodeKind.RunBufferMeta ADummy, MemberInfo AAddress)
        {
            return Borland.Delphi.TObjectHelper.MethodName(ADummy, AAddress);
        }
        
        /// <summary>
        ///   Returns an address of a field.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] 
        public object GetFieldAddress([System.Runtime.InteropServices.In] string AFieldName)
        {
            return Borland.Delphi.TObjectHelper.FieldAddress(this, AFieldName);
        }
        
        /// <summary>
        ///   Invokes an event handler method.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] 
        public void DispatchMessage(ref object Message)
        {
            Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
        }
        
        [System.Runtime.InteropServices.ComVisible(false)] 
        [System.CLSCompliant(false)] 
        public class RunBufferMeta : ComponentClassType
        {
            
            /// <summary>
            /// Singleton class reference, set once by the static constructor below.
            /// </summary>
            public static NodeKind.RunBufferMeta Instance;
            
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] 
            public RunBufferMeta()
            {
                Bootstrap.RuntimeInitializer.Initialize();
                FInstanceTypeHandle = typeof(NodeKind).TypeHandle;
            }
            
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] 
            static RunBufferMeta()
            {
                Bootstrap.RuntimeInitializer.Initialize();
                // Instance is assigned before NodeKind's own class constructor is forced to run.
                NodeKind.RunBufferMeta.Instance = new NodeKind.RunBufferMeta();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(NodeKind).TypeHandle);
            }
            
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] 
            public virtual object CreateInstance()
            {
                // Returns a new empty line with a fresh run list and VerticalOffset 0.
                object instance = new NodeKind();
                return instance;
            }
        }
    }
}
