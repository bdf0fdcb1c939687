/*
 * Keeps the captions of a header control as a string list, where each entry is a StringItem
 * holding its text, a pixel width and an attached object, stored in a TList. Entry widths come
 * from measuring the text on the header's canvas plus 8, or are 75 when no header is attached.
 * Each edit that changes text, objects or entries invalidates the header. Entries are streamed
 * through a custom property whose strings can carry a width prefix. Items are created through
 * ExtCtrls.CreateItemData and must be handed to ExtCtrls.ReleaseItem when removed, so every
 * removal path releases before dropping the reference.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using DelphiSystem = Borland.Delphi.Units.System;
#pragma warning disable 0169,0219
namespace HeaderControls
{
   internal class HeaderStrings: TStrings, IDisposable
   {
      /// <summary>
      /// Class-info object for HeaderStrings: it records HeaderStrings as the instance type and the
      /// generic strings class info as its parent, and CreateInstance builds a new empty
      /// HeaderStrings.
      /// </summary>
      [CLSCompliant(false)]
      [ComVisible(false)]
      public class HeaderStringsFactory: TStrings.StringsClassInfo
      {
         public HeaderStringsFactory() : base()
         {
            Bootstrap.RuntimeInitializer.Initialize();
            FInstanceTypeHandle=typeof(HeaderStrings).TypeHandle;
            FClassParent=TStrings.StringsClassInfo.StringsClassInstance;
         }
         static HeaderStringsFactory()
         {
            Bootstrap.RuntimeInitializer.Initialize();
            Instance=new HeaderStringsFactory();
            RuntimeHelpers.RunClassConstructor(typeof(HeaderStrings).TypeHandle);
         }
         public static HeaderStringsFactory Instance;
         public virtual Object CreateInstance()
         {
            Object result=new HeaderStrings();
            return result;
         }
      }
      /// <summary>
      /// Replaces all entries with the streamed list. A string starting with char 0 carries a width
      /// between that char and the next char 0. For example, "\0120\0Name" stops the scan at b=5,
      /// copies 3 chars "120" as the width and deletes the first 5 chars, leaving "Name". Strings
      /// without the prefix, or with a width that does not parse, get width 75.
      /// </summary>
      internal void ReadItems(TReader a)
      {
         a.ReadListBegin();
         Clear();
         {
            int b;
            while (!a.EndOfList())
            {
               string c=a.ReadString();
               int f=75;
               b=1;
               if (!string.IsNullOrEmpty(c) && c[0]==0)
               {
                  int d;
                  int e;
                  // If no second char 0 exists, the scan stops at b = Length+1, so the rest of the
                  // string is parsed as the width and the whole string is deleted.
                  do
                  {
                     b++;
                     d=b;
                     e=((c==null)?0:c.Length);
                  }
                  while (d<=e && c[b-1]!=0);
                  f=SysUtils.StrToIntDef(DelphiSystem.CopyStringPart(c,2,b-2),75);
                  DelphiSystem.DeleteFromString(ref c,1,b);
               }
               items.Expand().Insert(items.Count,ExtCtrls.CreateItemData(c,f,null));
            }
         }
         a.ReadListEnd();
      }
      /// <summary>
      /// Writes one string per entry, formatting each entry through a resource format string with
      /// the width and then the text as arguments.
      /// </summary>
      internal void WriteItems(TWriter a)
      {
         a.WriteListBegin();
         {
            int b=0;
            int g;
            int f=Count-1;
            int h=b;
            if (f>=h)
            {
               g=f+1;
               do
               {
                  StringItems.StringItem item;
                  item=items[h] as StringItems.StringItem;
                  a.WriteString(SysUtils.Format(global::Strings.ResourceStrings.ResolveString(627026),new Object[]{item.Width,item.Text}));
                  h++;
               }
               while (!(h==g));
            }
         }
         a.WriteListEnd();
      }
      /// <summary>
      /// The inherited properties are only defined while reading. The custom item property is
      /// always defined, but its HasData flag is Count&gt;0, so an empty list stores nothing for
      /// it.
      /// </summary>
      protected internal override void DefineProperties(TFiler a)
      {
         if ((a) is TReader)
         {
            base.DefineProperties(a);
         }
         a.DefineProperty(global::Strings.ResourceStrings.ResolveString(627042),new TReaderProc(ReadItems),new TWriterProc(WriteItems),Count>0);
      }
      protected internal override string Get(int a)
      {
         return (items[a] as StringItems.StringItem).Text;
      }
      protected internal override int GetCount()
      {
         return items.Count;
      }
      protected internal override Object GetObject(int a)
      {
         return (items[a] as StringItems.StringItem).Data;
      }
      /// <summary>
      /// Builds a fresh item with the new text and a remeasured width, keeps the old object, then
      /// releases the old item after the new one is in place.
      /// </summary>
      protected internal override void Put(int a,
string b)
      {
         StringItems.StringItem c=items[a] as StringItems.StringItem;
         int d;
         if (header!=null)
         {
            d=header.Canvas.TextWidth(b)+8;
         }
         else
         {
            d=75;
         }
         items[a]=ExtCtrls.CreateItemData(b,d,c.Data);
         ExtCtrls.ReleaseItem(c);
         if (header!=null)
         {
            header.Invalidate();
         }
      }
      protected internal override void PutObject(int a,
Object b)
      {
         (items[a] as StringItems.StringItem).Data=b;
         if (header!=null)
         {
            header.Invalidate();
         }
      }
      /// <summary>
      /// Calls the control with a flag of 0 when an update starts and 1 when it ends. Once the
      /// update ends it also refreshes the header, so edits made in between appear at once.
      /// </summary>
      protected internal override void SetUpdateState(bool a)
      {
         if (header!=null)
         {
            Interop.NativeMethods.SendMessage(header.Handle,11u,(IntPtr)((a==false)?1:0),IntPtr.Zero);
            if (!a)
            {
               header.Refresh();
            }
         }
      }
      /// <summary>
      /// Control whose canvas measures entry widths and which is invalidated on change. It may be
      /// null, and then widths default to 75.
      /// </summary>
      internal THeader header;
      /// <summary>
      /// Holds the StringItem objects. This list is their only owner, so removal paths release them
      /// through ExtCtrls.ReleaseItem.
      /// </summary>
      internal TList items;
      protected internal bool disposed;
      public HeaderStrings() : base()
      {
         Bootstrap.RuntimeInitializer.Initialize();
         items=new TList();
      }
      /// <summary>
      /// Releases all items, frees the list and leaves items holding what FreeAndNil put back in
      /// the local copy. The disposed flag makes later calls do nothing.
      /// </summary>
      public virtual void Dispose()
      {
         if (!disposed)
         {
            Object itemList=items;
            if (itemList!=null)
            {
               Clear();
               SysUtils.FreeAndNil(ref itemList);
               items=((itemList) as TList);
            }
            disposed=true;
         }
      }
      /// <summary>
      /// Merges another string list into this one while keeping the widths of entries whose text
      /// survives. For example, own [A,B,C] and source [A,C,D]: the first pass deletes B; the
      /// second pass keeps A and C with their widths and creates a measured item for D. Other
      /// source types go to the inherited Assign.
      /// </summary>
      public override void Assign(MarshalByRefObject a)
      {
         if ((a) is TStrings)
         {
            int b;
            int c;
            int e;
            bool f;
            TStrings g=((a) as TStrings);
            BeginUpdate();
            try
            {
               TList l=new TList();
               try
               {
                  StringItems.StringItem m;
                  string n;
                  // First pass, walking backwards so that deleting an entry cannot shift indexes
                  // not yet visited. It removes each own entry whose text has no case-sensitive
                  // match anywhere in the source.
                  e=items.Count-1;
                  f=false;
                  {
                     if (e>=0)
                     {
                        do
                        {
                           n=Get(e);
                           int z=0;
                           c=g.Count-1;
                           b=z;
                           if (c>=b)
                           {
                              c++;
                              do
                              {
                                 string r=g.Get(b);
                                 int s=SysUtils.WideCompareStr(r,n);
                                 f=s==0;
                                 if (f)
                                 {
                                    break;
                                 }
                                 b++;
                              }
                              while (!(b==c));
                           }
                           if (!f)
                           {
                              Delete(e);
                           }
                           e--;
                        }
                        while (!(e<0));
                     }
                  }
                  // Second pass, walking the source in order with e as a cursor into the surviving
                  // own entries. A match at the cursor copies that entry's text, width and object
                  // and advances the cursor. Any other source string gets a new item measured on
                  // the header canvas, carrying the source object.
                  e=0;
                  {
                     int o;
                     int start=0;
                     o=g.Count-1;
                     b=start;
                     if (o>=b)
                     {
                        o++;
                        do
                        {
                           if (e<items.Count)
                           {
                              string t=g.Get(b);
                              string w=Get(e);
                              int x=SysUtils.WideCompareStr(t,w);
                              f=x==0;
                           }
                           else
                           {
                              f=false;
                           }
                           if (f)
                           {
                              m=ExtCtrls.CreateItemData(Get(e),(items[e] as StringItems.StringItem).Width,GetObject(e));
                              e++;
                           }
                           else
                           {
                              m=ExtCtrls.CreateItemData(g.Get(b),header.Canvas.TextWidth(g.Get(b))+8,g.GetObject(b));
                           }
                           l.Add(m);
                           b++;
                        }
                        while (!(b==o));
                     }
                  }
                  // The old items are released and the old list freed only after the new list is
                  // fully built, then the new list takes its place.
                  Clear();
                  items.Free();
                  items=l;
                  header.Invalidate();
               }
               catch (Exception by)
               {
                  // On failure, every item already built into the new list is released and that
                  // list is freed before rethrowing. The old entries stay unchanged.
                  Exception az=by;
                  {
                     DelphiSystem.ExceptionObject=az;
                     {
                        int bc=0;
                        int p=l.Count-1;
                        e=bc;
                        if (p>=e)
                        {
                           p++;
                           do
                           {
                              ExtCtrls.ReleaseItem(l[e] as StringItems.StringItem);
                              e++;
                           }
                           while (!(e==p));
                        }
                     }
                     l.Free();
                     throw;
                  }
               }
            }
            finally
            {
               EndUpdate();
            }
         }
         else
         {
            base.Assign(a);
         }
      }
      /// <summary>
      /// Releases the item before removing it from the list, since the list holds the only
      /// reference.
      /// </summary>
      public override void Delete(int a)
      {
         ExtCtrls.ReleaseItem(items[a] as StringItems.StringItem);
         items.Delete(a);
         if (header!=null)
         {
            header.Invalidate();
         }
      }
      /// <summary>
      /// New entries start with no attached object.
      /// </summary>
      public override void Insert(int a,
string b)
      {
         int c;
         if (header!=null)
         {
            c=header.Canvas.TextWidth(b)+8;
         }
         else
         {
            c=75;
         }
         items.Expand().Insert(a,ExtCtrls.CreateItemData(b,c,null));
         if (header!=null)
         {
            header.Invalidate();
         }
      }
      /// <summary>
      /// Releases every item, then empties the list. Unlike Delete and Insert, it does not
      /// invalidate the header.
      /// </summary>
      public override void Clear()
      {
         {
            int c=0;
            int b;
            int a=items.Count-1;
            int d=c;
            if (a>=d)
            {
               b=a+1;
               do
               {
                  ExtCtrls.ReleaseItem(items[d] as StringItems.StringItem);
                  d++;
               }
               while (!(d==b));
            }
         }
         items.Clear();
      }
      /// <summary>
      /// Runs the ExtCtrls class constructor first, so its item helpers are ready before any list
      /// is used.
      /// </summary>
      static HeaderStrings()
      {
         Bootstrap.RuntimeInitializer.Initialize();
         RuntimeHelpers.RunClassConstructor(typeof(ExtCtrls).TypeHandle);
      }
   }
}
namespace StringItems
{
   /// <summary>
   /// Plain record for one entry: the caption text, its pixel width and an attached object. The
   /// static members forward class-type queries to TObjectHelper.
   /// </summary>
   internal class StringItem
   {
      /// <summary>
      /// Class-info object for StringItem: it records StringItem as the instance type, and
      /// CreateInstance builds a blank item.
      /// </summary>
      [CLSCompliant(false)]
      [ComVisible(false)]
      public class StringItemClass: ComponentClassType
      {
         public StringItemClass() : base()
         {
            Bootstrap.RuntimeInitializer.Initialize();
            FInstanceTypeHandle=typeof(StringItem).TypeHandle;
         }
         static StringItemClass()
         {
            Bootstrap.RuntimeInitializer.Initialize();
            Instance=new StringItemClass();
            RuntimeHelpers.RunClassConstructor(typeof(StringItem).TypeHandle);
         }
         public static StringItemClass Instance;
         public virtual Object CreateInstance()
         {
            Object result=new StringItem();
            return result;
         }
      }
      public Object Data;
      public int Width;
      public string Text;
      public void FreeItem()
      {
         TObjectHelper.Free(this);
      }
      [return: TAliasType(typeof(ComponentClassType))]
      public ComponentClassType GetClassType()
      {
         return TObjectHelper.ClassType(this);
      }
      [TMethodAttribute(4u)]
      public static string GetClassName(StringItem.StringItemClass a)
      {
         return TObjectHelper.ClassName(a);
      }
      [TMethodAttribute(4u)]
      public static bool ClassNameIs(StringItem.StringItemClass a,
string b)
      {
         return TObjectHelper.ClassNameIs(a,b);
      }
      [TMethodAttribute(4u)]
      [return: TAliasType(typeof(ComponentClassType))]
      public static ComponentClassType GetClassParent(StringItem.StringItemClass a)
      {
         return TObjectHelper.ClassParent(a);
      }
      [TMethodAttribute(4u)]
      public static System.Type GetClassInfo(StringItem.StringItemClass a)
      {
         return TObjectHelper.ClassInfo(a);
      }
      [TMethodAttribute(4u)]
      public static bool InheritsFrom(StringItem.StringItemClass a,
ComponentClassType b)
      {
         return TObjectHelper.InheritsFrom(a,b);
      }
      [TMethodAttribute(4u)]
      public static System.Reflection.MemberInfo FindMethodAddress(StringItem.StringItemClass a,
string b)
      {
         return TObjectHelper.MethodAddress(a,b);
      }
      [TMethodAttribute(4u)]
      public static string GetMethodName(StringItem.StringItemClass a,
System.Reflection.MemberInfo b)
      {
         return TObjectHelper.MethodName(a,b);
      }
      public Object GetFieldAddress(
string a)
      {
         return TObjectHelper.FieldAddress(this,a);
      }
      public void Dispatch(ref Object a)
      {
         TObjectHelper.Dispatch(this,ref a);
      }
      static StringItem()
      {
         Bootstrap.RuntimeInitializer.Initialize();
         RuntimeHelpers.RunClassConstructor(typeof(ExtCtrls).TypeHandle);
      }
      public StringItem()
      {
         Bootstrap.RuntimeInitializer.Initialize();
      }
   }
}
namespace FloatMasks
{
   /// <summary>
   /// One-byte struct whose only content is a static two-value uint table, filled after the
   /// ExtCtrls class constructor has run.
   /// </summary>
   [StructLayout(LayoutKind.Sequential,Pack=1,Size=1)]
   internal struct MaskConstants
   {
      internal static readonly uint[] Masks;
      static MaskConstants()
      {
         Bootstrap.RuntimeInitializer.Initialize();
         RuntimeHelpers.RunClassConstructor(typeof(ExtCtrls).TypeHandle);
         Masks=new uint[]{0,8388608};
      }
   }
}
