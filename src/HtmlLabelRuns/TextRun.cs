/*
 * Measures one piece of label text against a DRAROVEL_GDI canvas and keeps the numbers a line
 * layout needs to place it. The constructor copies the canvas font and reads its text metrics. It
 * then sorts the text into one of three cases: a resource-string marker for an empty run, another
 * marker for a horizontal rule, or ordinary text measured both with and without trailing spaces.
 * The resulting extents, height and ascent are public fields that callers read afterwards. The
 * nested TextRunMeta class holds a singleton class reference whose CreateInstance forwards to the
 * constructor, and the static helpers answer class-name and inheritance queries through
 * TObjectHelper.
 */
using System;
using System.Reflection;
using LorlaRel.NDK;
using Borland.Delphi;
using Borland.Vcl;

namespace HtmlLabelRuns
{
    internal class TextRun : System.IDisposable
    {
        /// <summary>
        /// Canvas given at construction; every measurement in the constructor is taken from it, and
        /// drawing code reaches the canvas through this field.
        /// </summary>
        public DRAROVEL_GDI Canvas;
        /// <summary>
        /// A private copy of the canvas font taken at construction, owned by this run and freed in
        /// Dispose.
        /// </summary>
        public DRAROVEL_Font Font;
        public string Text;
        /// <summary>
        /// Full measured size including trailing spaces; for italic text it is widened by half the
        /// default-character width.
        /// </summary>
        public Borland.Vcl.TSize Extent;
        /// <summary>
        /// Width with trailing spaces removed; it equals Extent when the text does not end in a
        /// space.
        /// </summary>
        public Borland.Vcl.TSize TrimmedExtent;
        /// <summary>
        /// DefaultChar, Height, Ascent and IsItalic are filled by Canvas.GetTextMetrics in the
        /// constructor; the rule case later overrides Height and Ascent.
        /// </summary>
        public char DefaultChar;
        public int Height;
        public int Ascent;
        public bool IsLine;
        public bool IsEmpty;
        public bool IsUnderlined;
        public bool IsItalic;
        /// <summary>
        /// Set by Dispose so that a second call does not free Font again.
        /// </summary>
        protected internal bool IsDisposed;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] 
        static TextRun()
        {
            // Runs the shared runtime setup and forces the GisHtmlLabel class constructor to run
            // before any TextRun is used.
            Bootstrap.RuntimeInitializer.Initialize();
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisHtmlLabel).TypeHandle);
        }
        
        /// <summary>
        ///   Creates a text run and measures it with the given gdi context.
        /// </summary>
        /// <param name="AGdi">gdi context</param>
        /// <param name="AText">assigned text</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] 
        public TextRun([System.Runtime.InteropServices.In] DRAROVEL_GDI AGdi, [System.Runtime.InteropServices.In] string AText, [System.Runtime.InteropServices.In] bool ABreakable)
        {
            Bootstrap.RuntimeInitializer.Initialize();
            Canvas = AGdi;
            // The font is created at the canvas resolution and then assigned from the canvas font,
            // so this run keeps the font that is current now even if the canvas font changes
            // later.
            Font = new LorlaRel.NDK.DRAROVEL_Font(Canvas.Font.PixelsPerInch);
            Font.Assign(Canvas.Font);
            // Metrics come from the canvas's current font, which is the same font that was just
            // copied into Font.
            Canvas.GetTextMetrics(ref DefaultChar, ref Height, ref Ascent, ref IsItalic);
            // Text form of the default character; it is measured below to size the italic
            // widening.
            string defaultCharText = Borland.Delphi.Units.System.CharToString(DefaultChar);
            Text = AText;
            IsLine = false;
            IsEmpty = false;
            IsUnderlined = false;
            // Text equal to the resource string with id 312844 becomes an empty run: no text, zero
            // width, but the full font height, so it still takes up one line of vertical space.
            if (Borland.Delphi.Units.System.CompareStrings(AText, Strings.ResourceStrings.ResolveString(312844)) == 0)
            {
                Text = "";
                Extent.ExtentX = 0;
                Extent.ExtentY = Height;
                IsEmpty = true;
            }
            else
            {
                // Text equal to the resource string with id 312850 becomes a rule: no text, zero
                // width, a fixed height of 3 with zero ascent, and IsLine set so the layout draws
                // a line instead of text.
                if (Borland.Delphi.Units.System.CompareStrings(AText, Strings.ResourceStrings.ResolveString(312850)) == 0)
                {
                    Text = "";
                    Extent.ExtentX = 0;
                    Extent.ExtentY = 3;
                    Ascent = 0;
                    Height = 3;
                    IsLine = true;
                }
                else
                {
                    // Ordinary text is measured as given, trailing spaces included.
                    Extent = Canvas.GetTextExtent(Text);
                    string measuredText = Text;
                    int length = measuredText != null ? measuredText.Length : 0;
                    // A second measurement is taken only when the final character is a space. For
                    // empty text, length is 0 and the short-circuit && keeps the index from being
                    // evaluated.
                    if (length >= 1 && Text[(length - 1)+ LorlaRel.NDK.Units.GisDefs.StringFirst() - 1] == ' ')
                    {
                        TrimmedExtent = Canvas.GetTextExtent(Borland.Vcl.Units.SysUtils.TrimRight(Text));
                    }
                    else
                    {
                        TrimmedExtent = Extent;
                    }
                    
                    // Measured for every ordinary run, but its width is used only in the italic
                    // branch below.
                    TSize defaultCharExtent = Canvas.GetTextExtent(defaultCharText);
                    // Underline is flagged only when the whole text equals the resource string
                    // with id 312856, not for a partial match.
                    if (Borland.Delphi.Units.System.CompareStrings(Text, Strings.ResourceStrings.ResolveString(312856)) == 0)
                    {
                        IsUnderlined = true;
                    }
                    
                    // The italic test reads the canvas font style, not the IsItalic flag from the
                    // metrics. For example, a default-character width of 8 adds 4 to both widths;
                    // a width of 7 adds 3 because of integer division.
                    if ((Canvas.Font.Style & Borland.Vcl.TFontStyles.fsItalic) != 0)
                    {
                        Extent.ExtentX = Extent.ExtentX + defaultCharExtent.ExtentX / 2;
                        TrimmedExtent.ExtentX = TrimmedExtent.ExtentX + defaultCharExtent.ExtentX / 2;
                    }
                    
                }
                
            }
            
        }
        
        /// <summary>
        ///   Destructor.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] 
        public virtual void Dispose()
        {
            // Frees only the font copy; Canvas is not freed here.
            if (!IsDisposed)
            {
                Font.Free();
                IsDisposed = true;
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
        public static string GetClassName(TextRun.TextRunMeta ADummy)
        {
            // The static class helpers take the TextRunMeta class reference and forward to the
            // matching TObjectHelper call.
            return Borland.Delphi.TObjectHelper.ClassName(ADummy);
        }
        
        /// <summary>
        ///   Tests if the class is of the given name.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] 
        [TMethod(0x4)] 
        public static bool IsClassNamed(TextRun.TextRunMeta ADummy, [System.Runtime.InteropServices.In] string AClassName)
        {
            return Borland.Delphi.TObjectHelper.ClassNameIs(ADummy, AClassName);
        }
        
        /// <summary>
        ///   Returns an instance of the class's parent class.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] 
        [return: Borland.Delphi.TAliasType(typeof(ComponentClassType))] 
        [TMethod(0x4)] 
        public static ComponentClassType GetClassParent(TextRun.TextRunMeta ADummy)
        {
            return Borland.Delphi.TObjectHelper.ClassParent(ADummy);
        }
        
        /// <summary>
        ///   Returns a class type.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] 
        [TMethod(0x4)] 
        public static System.Type GetClassInfo(TextRun.TextRunMeta ADummy)
        {
            return Borland.Delphi.TObjectHelper.ClassInfo(ADummy);
        }
        
        /// <summary>
        ///   Tests if the class inherits from another class by checking class-type.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] 
        [TMethod(0x4)] 
        public static bool IsSubclassOf(TextRun.TextRunMeta ADummy, ComponentClassType AParent)
        {
            return Borland.Delphi.TObjectHelper.InheritsFrom(ADummy, AParent);
        }
        
        /// <summary>
        ///   Returns a MethodAddress of the class.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] 
        [TMethod(0x4)] 
        public static MemberInfo FindMethod(TextRun.TextRunMeta ADummy, [System.Runtime.InteropServices.In] string AMethodName)
        {
            return Borland.Delphi.TObjectHelper.MethodAddress(ADummy, AMethodName);
        }
        
        /// <summary>
        ///   Returns a name of a method.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] 
        [TMethod(0x4)] 
        public static string GetMethodName(TextRun.TextRunMeta ADummy, MemberInfo AAddress)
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
        
        [System.CLSCompliant(false)]
        [System.Runtime.InteropServices.ComVisible(false)]
        public class TextRunMeta : ComponentClassType
        {
            
            /// <summary>
            /// Singleton class reference, set once by the static constructor below.
            /// </summary>
            public static TextRun.TextRunMeta Instance;
            
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] 
            public TextRunMeta()
            {
                Bootstrap.RuntimeInitializer.Initialize();
                // Ties this class reference to the TextRun type.
                FInstanceTypeHandle = typeof(TextRun).TypeHandle;
            }
            
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] 
            static TextRunMeta()
            {
                Bootstrap.RuntimeInitializer.Initialize();
                // Instance is assigned before TextRun's own class constructor is forced to run.
                TextRun.TextRunMeta.Instance = new TextRun.TextRunMeta();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TextRun).TypeHandle);
            }
            
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] 
            public virtual object CreateInstance([System.Runtime.InteropServices.In] DRAROVEL_GDI a, [System.Runtime.InteropServices.In] string b, [System.Runtime.InteropServices.In] bool c)
            {
                // The arguments are passed unchanged, in order, to the TextRun constructor.
                object instance = new TextRun(a, b, c);
                return instance;
            }
        }
    }
}
