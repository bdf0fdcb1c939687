/*
 * Serializes a component tree into a binary stream in which each value is a one-byte type tag
 * followed by its payload. Bytes collect in an internal buffer that is flushed to the underlying
 * stream when it fills or on Dispose. WriteRootComponent and WriteDescendent write a signature and
 * then call WriteComponent, which asks the component to write its own state through WriteState.
 * WriteData writes one component's header, its reflected properties and its children, calling
 * WriteComponent again for each child. Ancestor, rootAncestor, namePrefix and the child-matching
 * fields are saved before each nested write and restored afterwards, so every level sees its own
 * context.
 */
using System;
using System.ComponentModel;
using System.Runtime;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;

namespace Borland.Vcl
{
  /// <summary>
  /// Writer half of the filer pair. Position is an absolute offset computed from the stream
  /// position plus the bytes still buffered, so it can be read and moved back while data is still
  /// pending.
  /// </summary>
  [Borland.Delphi.TUnitName("Borland.Vcl.Classes")]
  public class TWriter : TFiler, System.IDisposable
  {
    /// <summary>
    /// Root of the ancestor tree that inherited components are compared against. WriteData switches
    /// it to an inline ancestor for the length of a child write, and WriteComponent lets
    /// OnFindAncestor replace it.
    /// </summary>
    internal System.ComponentModel.Component rootAncestor;
    /// <summary>
    /// Prepended to every property name by WritePropName. WriteObjectProperty extends it with the
    /// member name and a separator while writing a nested object's properties inline, and
    /// WriteCollectionProperty clears it for collection items.
    /// </summary>
    internal string namePrefix;
    /// <summary>
    /// Children of the current ancestor, filled by AddChild during WriteData. It is null when no
    /// ancestor component is being matched; WriteComponent then skips the by-name lookup in
    /// FindAncestorChild.
    /// </summary>
    internal TList childComponents;
    /// <summary>
    /// Index into childComponents of the ancestor child expected next. It advances only when the
    /// written child has an ancestor, so it shows where the current order diverges from the
    /// ancestor's order.
    /// </summary>
    internal int childPosition;
    /// <summary>
    /// Count of children written at the current level while childComponents is set. WritePrefix
    /// writes it as the child position whenever the ffChildPos flag is set.
    /// </summary>
    internal int childOrder;
    /// <summary>
    /// Single handler for OnFindAncestor. Adding an event handler replaces it rather than chaining.
    /// </summary>
    internal TFindAncestorEvent findAncestorHandler;
    /// <summary>
    /// Single handler for OnFindMethodName, consulted first by FindMethodName.
    /// </summary>
    internal TFindMethodNameEvent findMethodNameHandler;
    /// <summary>
    /// When true, WriteData writes class names prefixed with the unit name.
    /// </summary>
    internal bool qualifiedNames;
    /// <summary>
    /// Set by the first Dispose so that later calls do not flush again.
    /// </summary>
    protected internal bool Disposed_;
    
    #region Methods

    /// <summary>
    /// Forces the static constructor of the Classes unit type to run before any TWriter is used.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    static TWriter()
    {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
    }
    
    /// <summary>
    /// The stream and buffer size go to TFiler, which owns the buffer, bufferLength and stream
    /// fields used throughout this class.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public TWriter(TStream Stream, int BufSize) : base(Stream, BufSize)
    {
    }
    
    /// <summary>
    /// Case-insensitive linear search, using the invariant locale, of the ancestor's children for
    /// one with the given name. Returns null when there is no match. Callers must ensure
    /// childComponents is not null.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private static System.ComponentModel.Component FindAncestorChild([System.Runtime.InteropServices.In] TWriter writer, [System.Runtime.InteropServices.In] string name)
    {
      int last = writer.childComponents.Count - 1;
      for (int index = 0; index <= last; index++)
      {
        System.ComponentModel.Component child = writer.childComponents[index] as System.ComponentModel.Component;
        if (Borland.Vcl.Units.SysUtils.SameText(TComponentHelper.get_Name(child), name, TLocaleOptions.loInvariantLocale))
        {
          return child;
        }
      }
      return null;
    }
    
    #endregion
    
    #region Methods

    /// <summary>
    /// Callback handed to the ancestor's GetChildren in WriteData. It collects the ancestor's
    /// children in their original order so they can be matched by position and by name.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal void AddChild(System.ComponentModel.Component child)
    {
      childComponents.Add(child);
    }
    
    /// <summary>
    /// Flushes the pending bytes when count more would overflow the buffer; afterwards bufferLength
    /// is 0. It never enlarges the buffer, and a null buffer counts as length 0.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal void EnsureCapacity(int count)
    {
      int required = bufferLength + count;
      byte[] currentBuffer = buffer;
      if (required > ((currentBuffer != null) ? currentBuffer.Length : 0))
      {
        FlushToStream();
      }
    }
    
    /// <summary>
    /// The stream has only received flushed bytes, so the logical offset is the stream position
    /// plus the buffered count: with the stream at 100 and 20 bytes buffered, the result is 120.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal int GetCurrentPosition()
    {
      return (int)(stream.Position + bufferLength);
    }
    
    /// <summary>
    /// Moves the logical write position. A target inside the buffered range only truncates
    /// bufferLength; any other target flushes first and then seeks the stream.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal void SeekWithinBuffer(int position)
    {
      int streamPosition = (int)stream.Position;
      // With the stream at 100 and 20 bytes buffered, 110 lies in range, so bufferLength becomes
      // 10 and the last 10 buffered bytes are discarded; 90 or 130 lie outside it and cause a
      // flush followed by a seek.
      if (position < streamPosition || position > streamPosition + bufferLength)
      {
        FlushToStream();
        stream.Position = position;
      }
      else
      {
        bufferLength = position - streamPosition;
      }
    }
    
    /// <summary>
    /// Writes exactly the buffered bytes and resets the count. Every path that needs room in the
    /// buffer goes through here.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal void FlushToStream()
    {
      stream.WriteBuffer(buffer, bufferLength);
      bufferLength = 0;
    }
    
    /// <summary>
    /// Writes one component: a flag prefix, the class name, the component name, the properties, a
    /// list end, the children, and a final list end. It may afterwards rewind to drop the entry
    /// entirely.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal virtual void WriteData([System.Runtime.InteropServices.In] System.ComponentModel.Component Instance)
    {
      TFilerFlags flags;
      int propertiesStart;
      TList oldChildComponents;
      int oldChildPosition, startPosition, oldChildOrder;
      System.ComponentModel.Component oldRootComponent, oldRootAncestor;
      byte[] currentBuffer = buffer;
      int freeSpace = ((currentBuffer != null) ? currentBuffer.Length : 0) - bufferLength;
      string className = Borland.Delphi.TObjectHelper.ClassName(Borland.Delphi.Units.System.GetObjectClassInfo(Instance));
      int classNameLength = (className != null) ? className.Length : 0;
      string name = TComponentHelper.get_Name(Instance);
      // Flushes early when the free space cannot hold both names plus nine more bytes. This keeps
      // the header, and startPosition, inside the buffer, so the final rewind can usually be done
      // by truncating bufferLength.
      if (freeSpace < classNameLength + ((name != null) ? name.Length : 0) + 1 + 5 + 3)
      {
        FlushToStream();
      }
      startPosition = Position;
      flags = 0;
      // An inline component gets ffInherited only when an ancestor is set, the component carries
      // csAncestor, and ancestor children are being matched; otherwise it is marked ffInline. A
      // non-inline component is marked ffInherited whenever an ancestor is set.
      if ((TComponentHelper.get_ComponentState(Instance) & TComponentState.csInline) != 0)
      {
        if (Ancestor != null && (TComponentHelper.get_ComponentState(Instance) & TComponentState.csAncestor) != 0 && childComponents != null)
        {
          flags |= TFilerFlags.ffInherited;
        }
        else
        {
          flags |= TFilerFlags.ffInline;
        }
      }
      else if (Ancestor != null)
      {
        flags |= TFilerFlags.ffInherited;
      }
      // ffChildPos is set when this child has no ancestor, or when the ancestor child expected at
      // childPosition is not this component's ancestor, meaning the order differs from the
      // ancestor's.
      if (childComponents != null && childPosition < childComponents.Count)
      {
        if (Ancestor == null || !object.Equals(childComponents[childPosition], Ancestor))
        {
          flags |= TFilerFlags.ffChildPos;
        }
      }
      // The child position argument is used only if ffChildPos is set.
      WritePrefix(flags, childOrder);
      if (UseQualifiedNames)
      {
        WriteStr(Borland.Vcl.Units.TypInfo.GetTypeData(Borland.Delphi.TObjectHelper.ClassInfo(Borland.Delphi.TObjectHelper.ClassType(Instance))).UnitName() + Strings.ResourceStrings.ResolveString(11444) + Borland.Delphi.TObjectHelper.ClassName(Borland.Delphi.Units.System.GetObjectClassInfo(Instance)));
      }
      else
      {
        WriteStr(Borland.Delphi.TObjectHelper.ClassName(Borland.Delphi.Units.System.GetObjectClassInfo(Instance)));
      }
      WriteStr(TComponentHelper.get_Name(Instance));
      // Offset where the property list begins, recorded so the end-of-write test can see whether
      // anything besides the two list-end markers was written.
      propertiesStart = Position;
      // The counters advance after the prefix has used childOrder, so the next sibling is written
      // with the next order value.
      if (childComponents != null && childPosition < childComponents.Count)
      {
        if (Ancestor != null)
        {
          childPosition++;
        }
        childOrder++;
      }
      WriteProperties(Instance);
      WriteListEnd();
      // The parent's child-matching context and roots are saved here and restored in the outer
      // finally, because the child writes below replace them.
      oldChildComponents = childComponents;
      oldChildPosition = childPosition;
      oldChildOrder = childOrder;
      oldRootComponent = rootComponent;
      oldRootAncestor = rootAncestor;
      try
      {
        // Children start with a fresh context. childComponents stays null unless an ancestor
        // component is available to list the expected children.
        childComponents = null;
        childPosition = 0;
        childOrder = 0;
        if (!IgnoreChildren)
        {
          try
          {
            // The ancestor's children are gathered through AddChild, and rootAncestor is switched
            // to the ancestor only when that ancestor is inline, so nested writes resolve against
            // the inline ancestor.
            if (ancestorObject != null && ancestorObject is System.ComponentModel.Component)
            {
              if (ancestorObject is System.ComponentModel.Component && (TComponentHelper.get_ComponentState((object)ancestorObject as System.ComponentModel.Component) & TComponentState.csInline) != 0)
              {
                rootAncestor = (object)ancestorObject as System.ComponentModel.Component;
              }
              childComponents = new TList();
              (Borland.Delphi.Units.System.ObjectAsHelper((object)ancestorObject as System.ComponentModel.Component, typeof(TComponentHelper)) as IVclComponent).GetChildren(new TGetChildProc(AddChild), rootAncestor);
            }
            // For an inline instance, the instance itself becomes the root passed to GetChildren,
            // which then calls WriteComponent for each child.
            if ((TComponentHelper.get_ComponentState(Instance) & TComponentState.csInline) != 0)
            {
              rootComponent = Instance;
            }
            (Borland.Delphi.Units.System.ObjectAsHelper(Instance, typeof(TComponentHelper)) as IVclComponent).GetChildren(new TGetChildProc(WriteComponent), rootComponent);
          }
          finally
          {
            // The temporary child list built above is released even if a child write throws.
            childComponents.Free();
          }
        }
      }
      finally
      {
        childComponents = oldChildComponents;
        childPosition = oldChildPosition;
        childOrder = oldChildOrder;
        rootComponent = oldRootComponent;
        rootAncestor = oldRootAncestor;
      }
      // Closes the children list. A component with no properties and no children has produced
      // exactly two list-end bytes since propertiesStart.
      WriteListEnd();
      // A non-root component whose flags are exactly ffInherited and which wrote only the two
      // list-end bytes matches its ancestor, so Position is moved back to startPosition and the
      // entry is dropped. Example: header at 50, properties starting at 60, end at 62 gives a
      // rewind to 50.
      if (!object.Equals(Instance, Root) && flags == TFilerFlags.ffInherited && Position == propertiesStart + 2)
      {
        Position = startPosition;
      }
    }
    
    /// <summary>
    /// Chooses the most compact string encoding. If the ANSI and UTF-8 bytes are identical it
    /// writes a short or long ANSI string; otherwise it writes UTF-8, or the wide form when UTF-8
    /// would take more than two bytes per character.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal void WriteStringValue([System.Runtime.InteropServices.In] string value)
    {
      int count;
      byte[] ansiBytes = Borland.Delphi.Units.System.AnsiEncoding.GetBytes(value);
      byte[] bytes = System.Text.Encoding.UTF8.GetBytes(value);
      // Identical byte arrays mean the text needs no multi-byte characters, so the ANSI form is
      // written.
      if (!BytesEqual(ansiBytes, bytes))
      {
        count = (bytes != null) ? bytes.Length : 0;
        // Example: two characters taking three UTF-8 bytes each give 6, which is more than 2 × 2,
        // so the wide bytes are written, with half their byte count as the length.
        if (count > ((value != null) ? value.Length : 0) << 1)
        {
          WriteValue(TValueType.vaWString);
          bytes = Borland.Delphi.Units.System.WideBytesOf(value);
          count = (bytes != null) ? bytes.Length : 0;
          Write(count / 2, 4);
        }
        else
        {
          WriteValue(TValueType.vaUTF8String);
          Write(count, 4);
        }
        Write(bytes, count);
      }
      else
      {
        // Up to 255 bytes use the vaString tag with a one-byte length; longer strings use
        // vaLString with a four-byte length.
        count = (ansiBytes != null) ? ansiBytes.Length : 0;
        if (count <= 255)
        {
          WriteValue(TValueType.vaString);
          Write(count, 1);
        }
        else
        {
          WriteValue(TValueType.vaLString);
          Write(count, 4);
        }
        Write(ansiBytes, count);
      }
    }
    
    /// <summary>
    /// Handed to IsDefaultPropertyValue as a callback, so the default check can see this writer's
    /// ancestor, root, lookup root and root ancestor.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal void GetLookupRoots(ref System.MarshalByRefObject ancestor, ref System.ComponentModel.Component root, ref System.ComponentModel.Component lookupRoot, ref System.ComponentModel.Component ancestorRoot)
    {
      ancestor = Ancestor;
      root = Root;
      lookupRoot = LookupRoot;
      ancestorRoot = RootAncestor;
    }
    
    /// <summary>
    /// Returns the name to store for an event handler. The OnFindMethodName handler is asked first
    /// and starts from an empty name.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal virtual string FindMethodName(Borland.Delphi.TMethod Method)
    {
      string name = "";
      if (findMethodNameHandler != null)
      {
        findMethodNameHandler(this, Method, ref name);
      }
      // If the handler left the name empty, or there is no handler, the name is looked up from the
      // code pointer on the class of the lookup root.
      if (Borland.Delphi.Units.System.CompareStrings(name, "") == 0)
      {
        name = Borland.Delphi.TObjectHelper.MethodName(Borland.Delphi.Units.System.GetObjectClassInfo(lookupRootComponent), Method.Code);
      }
      return name;
    }
    
    /// <summary>
    /// Keeps the lookup root equal to the new root, so component references and method names are
    /// resolved against it.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal override void SetRoot(System.ComponentModel.Component Value)
    {
      base.SetRoot(Value);
      lookupRootComponent = Value;
    }
    
    /// <summary>
    /// The callback writes into a temporary memory stream. Its size then becomes a four-byte length
    /// after the vaBinary tag, followed by the raw bytes. The memory stream is released even if the
    /// callback throws.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal void WriteBinary(TStreamProc WriteData)
    {
      TMemoryStream memoryStream = new TMemoryStream();
      try
      {
        WriteData(memoryStream);
        WriteValue(TValueType.vaBinary);
        int size = (int)memoryStream.Size;
        Write(size, 4);
        Write(memoryStream.Memory, size);
      }
      finally
      {
        memoryStream.Free();
      }
    }
    
    /// <summary>
    /// Nothing is written when no flags are set. Otherwise one byte carries the flags in its low
    /// bits with the high four bits set (240 | flags), followed by the child position as a tagged
    /// integer when ffChildPos is present.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal void WritePrefix(TFilerFlags Flags, int AChildPos)
    {
      if (Flags != 0)
      {
        byte prefix = (byte)(240 | (byte)Flags);
        Write(prefix, 1);
        if ((Flags & TFilerFlags.ffChildPos) != 0)
        {
          WriteInteger(AChildPos);
        }
      }
    }
    
    /// <summary>
    /// Writes a set as vaSet, then the enumeration name obtained for each set bit, lowest bit
    /// first, then an empty string as terminator. Example: value 5 (binary 101) produces names for
    /// masks 1 and 4, followed by the empty string.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private static void WriteSetValue([System.Runtime.InteropServices.In] ref MemberInfos.MemberInfoRecord info, [System.Runtime.InteropServices.In] TWriter writer, [System.Runtime.InteropServices.In] int value)
    {
      writer.WriteValue(TValueType.vaSet);
      int bit = 0;
      // A value of 0 writes only the tag and the terminator.
      if (value != 0)
      {
        do
        {
          if ((value & 1) != 0)
          {
            writer.WriteStr(Borland.Vcl.Units.TypInfo.GetEnumName(info.Type, 1 << bit));
          }
          // The unsigned shift brings in zeros, so a value with the top bit set still reaches 0
          // after 32 steps.
          value = (int)((uint)value >> 1);
          bit++;
        }
        while (value != 0);
      }
      writer.WriteStr("");
    }
    
    /// <summary>
    /// The name written here includes the current namePrefix.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private static void WriteMemberName([System.Runtime.InteropServices.In] ref MemberInfos.MemberInfoRecord info, [System.Runtime.InteropServices.In] TWriter writer)
    {
      writer.WritePropName(info.Member.Name);
    }
    
    /// <summary>
    /// Writes an identifier when a converter registered for the type maps the value to one;
    /// otherwise the value is written as a plain integer.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private static void WriteIntegerOrIdent([System.Runtime.InteropServices.In] TWriter writer, [System.Runtime.InteropServices.In] System.Type type, [System.Runtime.InteropServices.In] int value)
    {
      TIntToIdent intToIdent = Borland.Vcl.Units.Classes.FindIntToIdent(type);
      string ident = default(string);
      if (intToIdent != null && intToIdent(value, ref ident))
      {
        writer.WriteIdent(ident);
      }
      else
      {
        writer.WriteInteger(value);
      }
    }
    
    /// <summary>
    /// Clears namePrefix while the items are written, so item property names are not prefixed with
    /// the owning object's path, and restores it afterwards even on failure.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private static void WriteCollectionProperty([System.Runtime.InteropServices.In] TWriter writer, [System.Runtime.InteropServices.In] ref MemberInfos.MemberInfoRecord info, [System.Runtime.InteropServices.In] TCollection collection)
    {
      WriteMemberName(ref info, writer);
      string oldPrefix = writer.namePrefix;
      try
      {
        writer.namePrefix = "";
        writer.WriteCollection(collection);
      }
      finally
      {
        writer.namePrefix = oldPrefix;
      }
    }
    
    /// <summary>
    /// Reads the ordinal value before writing the name, then writes a form that depends on the type
    /// kind: integer or identifier, character string, set, or enumeration name. tkUnknown leaves
    /// only the name written.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private static void WriteOrdinalProperty([System.Runtime.InteropServices.In] TWriter writer, [System.Runtime.InteropServices.In] ref MemberInfos.MemberInfoRecord info)
    {
      int value = Borland.Vcl.Units.TypInfo.GetOrdProp(info.Owner, info.Member);
      WriteMemberName(ref info, writer);
      switch (TTypeInfoHelper.Kind(info.Type))
      {
        case TTypeKind.tkInteger:
          WriteIntegerOrIdent(writer, TPropInfoHelper.PropType(info.Member), value);
          break;
        case TTypeKind.tkChar:
          // Characters have no tag of their own; they are written as one-character strings, with
          // only the low byte of the value kept for the ANSI case.
          writer.WriteChar((Borland.Delphi.AnsiChar)(byte)value);
          break;
        case TTypeKind.tkWChar:
          writer.WriteChar((char)value);
          break;
        case TTypeKind.tkSet:
          WriteSetValue(ref info, writer, value);
          break;
        case TTypeKind.tkEnumeration:
          writer.WriteIdent(Borland.Vcl.Units.TypInfo.GetEnumName(info.Type, value));
          break;
        case TTypeKind.tkUnknown:
          break;
      }
    }
    
    /// <summary>
    /// Floats are written as tagged 8-byte doubles through WriteFloat.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private static void WriteFloatProperty([System.Runtime.InteropServices.In] TWriter writer, [System.Runtime.InteropServices.In] ref MemberInfos.MemberInfoRecord info)
    {
      double value = Borland.Vcl.Units.TypInfo.GetFloatProp(info.Owner, info.Member);
      WriteMemberName(ref info, writer);
      writer.WriteFloat(value);
    }
    
    /// <summary>
    /// WriteInt64 picks the smallest integer tag that can hold the value.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private static void WriteInt64Property([System.Runtime.InteropServices.In] TWriter writer, [System.Runtime.InteropServices.In] ref MemberInfos.MemberInfoRecord info)
    {
      long value = Borland.Vcl.Units.TypInfo.GetInt64Prop(info.Owner, info.Member);
      WriteMemberName(ref info, writer);
      writer.WriteInt64(value);
    }
    
    /// <summary>
    /// All string kinds are read as wide strings; WriteWideString then chooses the encoding from
    /// the content.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private static void WriteStringProperty([System.Runtime.InteropServices.In] TWriter writer, [System.Runtime.InteropServices.In] ref MemberInfos.MemberInfoRecord info)
    {
      string value = Borland.Vcl.Units.TypInfo.GetWideStrProp(info.Owner, info.Member);
      WriteMemberName(ref info, writer);
      writer.WriteWideString(value);
    }
    
    /// <summary>
    /// Builds the text used to refer to a component from another component's property. The empty
    /// string means no reference can be written, and the callers then skip the property.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private static string GetComponentValueName([System.Runtime.InteropServices.In] TWriter writer, [System.Runtime.InteropServices.In] System.ComponentModel.Component component)
    {
      string result;
      // A component owned directly by the lookup root is referred to by its bare name.
      if (object.Equals(TComponentHelper.get_Owner(component), writer.LookupRoot))
      {
        result = TComponentHelper.get_Name(component);
      }
      else if (object.Equals(component, writer.LookupRoot))
      {
        // The lookup root itself is written as a fixed resource identifier.
        result = Strings.ResourceStrings.ResolveString(11568);
      }
      else if (TComponentHelper.get_Owner(component) != null && Borland.Delphi.Units.System.CompareStrings(TComponentHelper.get_Name(TComponentHelper.get_Owner(component)), "") != 0 && Borland.Delphi.Units.System.CompareStrings(TComponentHelper.get_Name(component), "") != 0)
      {
        // When both the component and its owner are named, the name is qualified. If the owner
        // belongs to the lookup root, its own path is built recursively and joined with a
        // separator; otherwise only the owner's name is used as the qualifier.
        if (Borland.Vcl.Units.Classes.OwnedBy(TComponentHelper.get_Owner(component), writer.LookupRoot))
        {
          result = GetComponentValueName(writer, TComponentHelper.get_Owner(component)) + Strings.ResourceStrings.ResolveString(11582) + TComponentHelper.get_Name(component);
        }
        else
        {
          result = TComponentHelper.get_Name(TComponentHelper.get_Owner(component)) + Strings.ResourceStrings.ResolveString(11588) + TComponentHelper.get_Name(component);
        }
      }
      else if (Borland.Delphi.Units.System.CompareStrings(TComponentHelper.get_Name(component), "") != 0)
      {
        // A named component with no named owner gets its name plus a resource suffix.
        result = TComponentHelper.get_Name(component) + Strings.ResourceStrings.ResolveString(11594);
      }
      else
      {
        result = "";
      }
      return result;
    }
    
    /// <summary>
    /// Object properties are written in one of three ways: nil, a reference by name for ordinary
    /// components, or the object's own properties inline under a dotted name prefix for
    /// subcomponents and other objects. Values that are not MarshalByRefObject write nothing.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private static void WriteObjectProperty([System.Runtime.InteropServices.In] TWriter writer, [System.Runtime.InteropServices.In] ref MemberInfos.MemberInfoRecord info)
    {
      object value = Borland.Vcl.Units.TypInfo.GetObjectProp(info.Owner, info.Member, null);
      if (value == null)
      {
        WriteMemberName(ref info, writer);
        writer.WriteValue(TValueType.vaNil);
      }
      else if (value is System.MarshalByRefObject)
      {
        System.MarshalByRefObject oldAncestor;
        string oldPrefix;
        // Components without the csSubComponent style are independent objects, so only a reference
        // is written, and only if a usable name exists.
        if (value is System.ComponentModel.Component && (TComponentHelper.get_ComponentStyle(value as System.ComponentModel.Component) & TComponentStyle.csSubComponent) == 0)
        {
          string valueName = GetComponentValueName(writer, value as System.ComponentModel.Component);
          if (Borland.Delphi.Units.System.CompareStrings(valueName, "") != 0)
          {
            WriteMemberName(ref info, writer);
            writer.WriteIdent(valueName);
          }
        }
        else
        {
          oldAncestor = writer.Ancestor;
          oldPrefix = writer.namePrefix;
          try
          {
            // The nested object's properties are written under the member name plus a separator,
            // so a property Y inside property X is stored under a name built from X, the separator
            // and Y.
            writer.namePrefix = writer.namePrefix + info.Member.Name + Strings.ResourceStrings.ResolveString(11610);
            // When the ancestor is valid, the ancestor's value for the same property becomes the
            // Ancestor, so the nested properties are compared against it. Both Ancestor and the
            // prefix are restored in the finally block.
            if (info.IsStatic)
            {
              writer.Ancestor = Borland.Vcl.Units.TypInfo.GetObjectProp(writer.Ancestor, info.Member, null) as System.MarshalByRefObject;
            }
            writer.WriteProperties(value as System.MarshalByRefObject);
          }
          finally
          {
            writer.Ancestor = oldAncestor;
            writer.namePrefix = oldPrefix;
          }
          // A collection is also written as its items, unless the ancestor is valid and the
          // ancestor's collection compares equal to it.
          if (value is TCollection)
          {
            if (!info.IsStatic || !Borland.Vcl.Units.Classes.CollectionsEqual(value as TCollection, Borland.Vcl.Units.TypInfo.GetObjectProp(writer.Ancestor, info.Member, null) as TCollection, writer.lookupRootComponent, writer.rootAncestor))
            {
              WriteCollectionProperty(writer, ref info, value as TCollection);
            }
          }
        }
      }
    }
    
    /// <summary>
    /// An interface property is written as a component reference only when the value is a Component
    /// whose type implements an interface with the same name as the property type. In every other
    /// non-null case nothing is written.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private static void WriteInterfaceProperty([System.Runtime.InteropServices.In] TWriter writer, [System.Runtime.InteropServices.In] ref MemberInfos.MemberInfoRecord info)
    {
      System.ComponentModel.Component component;
      object value = Borland.Vcl.Units.TypInfo.GetInterfaceProp(info.Owner, info.Member);
      if (value == null)
      {
        WriteMemberName(ref info, writer);
        writer.WriteValue(TValueType.vaNil);
      }
      else if (value is System.ComponentModel.Component && (object)(value as System.ComponentModel.Component).GetType().GetInterface(TPropInfoHelper.PropType(info.Member).Name) != null)
      {
        component = value as System.ComponentModel.Component;
        string valueName = GetComponentValueName(writer, component);
        if (Borland.Delphi.Units.System.CompareStrings(valueName, "") != 0)
        {
          WriteMemberName(ref info, writer);
          writer.WriteIdent(valueName);
        }
      }
    }
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private static void WriteMethodProperty([System.Runtime.InteropServices.In] TWriter writer, [System.Runtime.InteropServices.In] ref MemberInfos.MemberInfoRecord info)
    {
      Borland.Delphi.TMethod method = Borland.Vcl.Units.TypInfo.GetMethodProp(info.Owner, info.Member);
      WriteMemberName(ref info, writer);
      // A method with no code is written as vaNil. Otherwise the method's name comes from
      // FindMethodName.
      if ((object)method.Code == null)
      {
        writer.WriteValue(TValueType.vaNil);
      }
      else
      {
        // The name goes through WriteIdent, so it is stored as an identifier unless it matches one
        // of the reserved identifiers.
        writer.WriteIdent(writer.FindMethodName(method));
      }
    }
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private static void WriteVariantProperty([System.Runtime.InteropServices.In] TWriter writer, [System.Runtime.InteropServices.In] ref MemberInfos.MemberInfoRecord info)
    {
      object value = Borland.Vcl.Units.TypInfo.GetVariantProp(info.Owner, info.Member);
      WriteMemberName(ref info, writer);
      writer.WriteVariant(value);
    }
    
    /// <summary>
    /// Null arrays count as length 0, so null and empty compare equal.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private static bool BytesEqual([System.Runtime.InteropServices.In] byte[] first, params byte[] second)
    {
      int firstLength = (first != null) ? first.Length : 0;
      if (firstLength != ((second != null) ? second.Length : 0))
      {
        return false;
      }
      for (int index = 0; index < firstLength; index++)
      {
        if (first[index] != second[index])
        {
          return false;
        }
      }
      return true;
    }
    
    /// <summary>
    /// Writes one property, if it qualifies, by dispatching on its type kind. Kinds without a case,
    /// and tkUnknown, write nothing.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal void WriteProperty([System.Runtime.InteropServices.In] System.MarshalByRefObject Instance, [System.Runtime.InteropServices.In] System.Reflection.MemberInfo PropInfo)
    {
      MemberInfos.MemberInfoRecord info = default(MemberInfos.MemberInfoRecord);
      info.Member = PropInfo;
      info.Owner = Instance;
      // A property must be readable. It must also be writable, or be a read-only class property
      // currently holding a subcomponent, whose state can be restored in place.
      if (Borland.Vcl.Units.TypInfo.CanRead(info.Member))
      {
        if (Borland.Vcl.Units.TypInfo.CanWrite(info.Member) || (TTypeInfoHelper.Kind(TPropInfoHelper.PropType(info.Member)) == TTypeKind.tkClass && Borland.Vcl.Units.TypInfo.GetObjectProp(info.Owner, info.Member, null) is System.ComponentModel.Component && (TComponentHelper.get_ComponentStyle(Borland.Vcl.Units.TypInfo.GetObjectProp(info.Owner, info.Member, null) as System.ComponentModel.Component) & TComponentStyle.csSubComponent) != 0))
        {
          // Properties that IsDefaultPropertyValue reports as default are skipped; GetLookupRoots
          // gives that check this writer's roots.
          if (!Borland.Vcl.Units.Classes.IsDefaultPropertyValue(info.Owner, info.Member, new TGetLookupInfoEvent(GetLookupRoots), this, findMethodNameHandler))
          {
            // IsStatic records whether the ancestor is valid for comparison; the object and
            // collection helpers use it to decide whether to consult the ancestor's values.
            info.IsStatic = Borland.Vcl.Units.Classes.AncestorIsValid(Ancestor, Root, RootAncestor);
            info.Type = TPropInfoHelper.PropType(info.Member);
            switch (TTypeInfoHelper.Kind(info.Type))
            {
              case TTypeKind.tkUnknown:
                break;
              case TTypeKind.tkInteger:
              case TTypeKind.tkChar:
              case TTypeKind.tkEnumeration:
              case TTypeKind.tkSet:
              case TTypeKind.tkWChar:
                WriteOrdinalProperty(this, ref info);
                break;
              case TTypeKind.tkFloat:
                WriteFloatProperty(this, ref info);
                break;
              case TTypeKind.tkString:
              case TTypeKind.tkLString:
              case TTypeKind.tkWString:
                WriteStringProperty(this, ref info);
                break;
              case TTypeKind.tkClass:
                WriteObjectProperty(this, ref info);
                break;
              case TTypeKind.tkMethod:
                WriteMethodProperty(this, ref info);
                break;
              case TTypeKind.tkVariant:
                WriteVariantProperty(this, ref info);
                break;
              case TTypeKind.tkInt64:
                WriteInt64Property(this, ref info);
                break;
              case TTypeKind.tkInterface:
                WriteInterfaceProperty(this, ref info);
                break;
            }
          }
        }
      }
    }
    
    /// <summary>
    /// Writes each stored property in reflection order, stopping at the first null entry. It then
    /// lets the instance add custom properties through DefineProperties, which calls back into
    /// DefineProperty and DefineBinaryProperty.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal void WriteProperties([System.Runtime.InteropServices.In] System.MarshalByRefObject Instance)
    {
      int index;
      System.Reflection.MemberInfo[] properties = Borland.Vcl.Units.TypInfo.GetPropList(Instance);
      int start = 0;
      int end = ((properties != null) ? properties.Length : 0) - 1;
      index = start;
      if (end >= index)
      {
        end++;
        do
        {
          System.Reflection.MemberInfo property = properties[index];
          if (property == null)
          {
            break;
          }
          // Properties whose stored check fails are left out entirely.
          if (Borland.Vcl.Units.TypInfo.IsStoredProp(Instance, property))
          {
            WriteProperty(Instance, property);
          }
          index++;
        }
        while (index != end);
      }
      (Borland.Delphi.Units.System.ObjectAsHelper(Instance, typeof(TPersistentHelper)) as IPersistentComponent).DefineProperties(this);
    }
    
    /// <summary>
    /// Property names are short strings with no type tag.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal void WritePropName([System.Runtime.InteropServices.In] string PropName)
    {
      WriteStr(namePrefix + PropName);
    }
    
    /// <summary>
    /// A value tag is always exactly one byte.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal void WriteValue(TValueType Value)
    {
      Write((byte)Value, 1);
    }
    
    #endregion
    
    #region Methods

    /// <summary>
    /// Flushes pending bytes only on the first call. Without this flush, the bytes still in the
    /// buffer would never reach the stream.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public virtual void Dispose()
    {
      if (!Disposed_)
      {
        FlushToStream();
        Disposed_ = true;
      }
    }
    
    #endregion
    
    #region Methods

    /// <summary>
    /// A custom property is written only when it has data and a write callback; the name comes
    /// first and the callback then writes the tagged value.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public override void DefineProperty([System.Runtime.InteropServices.In] string Name, TReaderProc ReadData, TWriterProc WriteData, bool HasData)
    {
      if (HasData && WriteData != null)
      {
        WritePropName(Name);
        WriteData(this);
      }
    }
    
    /// <summary>
    /// Same rule as DefineProperty, but the callback writes raw bytes that are wrapped as a
    /// vaBinary block.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public override void DefineBinaryProperty([System.Runtime.InteropServices.In] string Name, TStreamProc ReadData, TStreamProc WriteData, bool HasData)
    {
      if (HasData && WriteData != null)
      {
        WritePropName(Name);
        WriteBinary(WriteData);
      }
    }
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public override void FlushBuffer()
    {
      FlushToStream();
    }
    
    /// <summary>
    /// Copies Count bytes starting at Offset, filling and flushing the buffer in pieces. If the
    /// source ends early, the missing bytes are written as zeros so that exactly Count bytes are
    /// always emitted.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public void Write([System.Runtime.InteropServices.In] byte[] Buffer, System.Int32 Offset, System.Int32 Count)
    {
      int chunk, padding;
      int sourceIndex = Offset;
      // Example: a 4-byte source with Offset 0 and Count 8 copies 4 bytes and pads 4 zeros. A null
      // source counts as length 0, so everything becomes padding.
      if (Offset + Count > (((Buffer != null) ? Buffer.Length : 0) - 1 + 1))
      {
        chunk = (((Buffer != null) ? Buffer.Length : 0) - 1 - Offset + 1);
        padding = Count - chunk;
        Count = chunk;
      }
      else
      {
        padding = 0;
      }
      // Each pass copies as much as fits in the remaining buffer space, flushing first when the
      // buffer is full.
      if (Count > 0)
      {
        do
        {
          byte[] currentBuffer = buffer;
          chunk = ((currentBuffer != null) ? currentBuffer.Length : 0) - bufferLength;
          if (chunk <= 0)
          {
            FlushToStream();
            byte[] flushedBuffer = buffer;
            chunk = (flushedBuffer != null) ? flushedBuffer.Length : 0;
          }
          if (chunk > Count)
          {
            chunk = Count;
          }
          System.Array.Copy(Buffer, sourceIndex, buffer, bufferLength, chunk);
          sourceIndex += chunk;
          bufferLength += chunk;
          Count -= chunk;
        }
        while (Count > 0);
      }
      // Zero padding uses the same fill-and-flush loop as the copy.
      if (padding > 0)
      {
        do
        {
          byte[] currentBuffer = buffer;
          chunk = ((currentBuffer != null) ? currentBuffer.Length : 0) - bufferLength;
          if (chunk <= 0)
          {
            FlushToStream();
            byte[] flushedBuffer = buffer;
            chunk = (flushedBuffer != null) ? flushedBuffer.Length : 0;
          }
          if (chunk > padding)
          {
            chunk = padding;
          }
          for (int index = 0; index < chunk; index++)
          {
            buffer[bufferLength + index] = 0;
          }
          bufferLength += chunk;
          padding -= chunk;
        }
        while (padding > 0);
      }
    }
    
    /// <summary>
    /// The offset is always 0.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public void Write([System.Runtime.InteropServices.In] byte[] Buffer, System.Int32 Count)
    {
      Write(Buffer, 0, Count);
    }
    
    /// <summary>
    /// Writes the integer little-endian, using its low Count bytes. When Count exceeds 4, the
    /// remaining bytes are filled with zeros through a recursive call; for example Count 8 writes 4
    /// value bytes and then 4 zero bytes.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public void Write([System.Runtime.InteropServices.In] System.Int32 Buffer, System.Int32 Count)
    {
      EnsureCapacity(Count);
      // The capacity check covers all Count bytes before any are stored.
      buffer[bufferLength] = (byte)(Buffer & 255);
      if (Count > 1)
      {
        buffer[bufferLength + 1] = (byte)(Buffer >> 8);
        if (Count > 2)
        {
          buffer[bufferLength + 2] = (byte)(Buffer >> 16 & 255);
          if (Count > 3)
          {
            buffer[bufferLength + 3] = (byte)(Buffer >> 24 & 255);
            if (Count > 4)
            {
              bufferLength += 4;
              Write(0, Count - 4);
              return;
            }
          }
        }
      }
      bufferLength += Count;
    }
    
    /// <summary>
    /// Stores a single byte and advances by Count.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public void Write([System.Runtime.InteropServices.In] byte Buffer, System.Int32 Count)
    {
      EnsureCapacity(1);
      buffer[bufferLength] = Buffer;
      bufferLength += Count;
    }
    
    /// <summary>
    /// Unsigned variant of the little-endian writer. The capacity check reserves 4 bytes regardless
    /// of Count.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public void Write([System.Runtime.InteropServices.In] System.UInt32 Buffer, System.Int32 Count)
    {
      EnsureCapacity(4);
      buffer[bufferLength] = (byte)(Buffer & 255u);
      if (Count > 1)
      {
        buffer[bufferLength + 1] = (byte)(Buffer >> 8 & 255u);
        if (Count > 2)
        {
          buffer[bufferLength + 2] = (byte)(Buffer >> 16 & 255u);
          if (Count > 3)
          {
            buffer[bufferLength + 3] = (byte)(Buffer >> 24 & 255u);
            if (Count > 4)
            {
              bufferLength += 4;
              Write(0, Count - 4);
              return;
            }
          }
        }
      }
      bufferLength += Count;
    }
    
    /// <summary>
    /// Four bytes or fewer go through the int writer using the low 32 bits. Larger counts use the
    /// BitConverter bytes, in platform byte order, padded with zeros beyond 8.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public void Write([System.Runtime.InteropServices.In] System.Int64 Buffer, System.Int32 Count)
    {
      if (Count <= 4)
      {
        Write((int)Buffer, Count);
      }
      else
      {
        byte[] bytes = System.BitConverter.GetBytes(Buffer);
        Write(bytes, Count);
      }
    }
    
    /// <summary>
    /// Count selects the format: 4 gives a single-precision float, 8 a double, and 10 an extended
    /// value. Any other count writes Count zero bytes, because the empty array is padded.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public void Write([System.Runtime.InteropServices.In][Borland.Delphi.Extended] double Buffer, System.Int32 Count)
    {
      float single;
      byte[] bytes = default(byte[]);
      switch (Count)
      {
        case 4:
          single = (float)Buffer;
          // A double that is out of range for float, or NaN, raises OverflowException instead of
          // writing a non-finite value.
          if (float.IsInfinity(single) || float.IsNaN(single))
          {
            throw new System.OverflowException();
          }
          bytes = System.BitConverter.GetBytes(single);
          break;
        case 8:
          bytes = System.BitConverter.GetBytes(Buffer);
          break;
        case 10:
          bytes = Borland.Delphi.Units.System.DoubleToExtendedAsBytes(Buffer);
          break;
        default:
          bytes = new byte[0];
          break;
      }
      Write(bytes, Count);
    }
    
    /// <summary>
    /// Booleans are encoded by the tag alone, with no payload.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public void WriteBoolean([System.Runtime.InteropServices.In] bool Value)
    {
      if (Value)
      {
        WriteValue(TValueType.vaTrue);
      }
      else
      {
        WriteValue(TValueType.vaFalse);
      }
    }
    
    /// <summary>
    /// Writes vaCollection, then each item's properties enclosed in list begin and list end, then a
    /// final list end; a null collection writes only the tag and the final list end. Ancestor is
    /// cleared so items are not compared against an ancestor, and it is restored even on failure.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public void WriteCollection(TCollection Value)
    {
      int end, index;
      System.MarshalByRefObject oldAncestor = Ancestor;
      Ancestor = null;
      try
      {
        WriteValue(TValueType.vaCollection);
        if (Value != null)
        {
          int start = 0;
          end = Value.Count - 1;
          index = start;
          if (end >= index)
          {
            end++;
            do
            {
              WriteListBegin();
              WriteProperties(Value[index]);
              WriteListEnd();
              index++;
            }
            while (index != end);
          }
        }
        WriteListEnd();
      }
      finally
      {
        Ancestor = oldAncestor;
      }
    }
    
    /// <summary>
    /// Writes one component by marking it and its subcomponents as csWriting, resolving its
    /// ancestor, and letting it stream itself through WriteState. Ancestor and rootAncestor are
    /// restored in the finally block, so siblings do not see each other's ancestor.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public void WriteComponent([System.Runtime.InteropServices.In] System.ComponentModel.Component Component)
    {
      int index, last, lastAfter;
      System.MarshalByRefObject oldAncestor = Ancestor;
      System.ComponentModel.Component oldRootAncestor = RootAncestor;
      try
      {
        // csWriting stays set for the whole WriteState call and is removed from the component and
        // its subcomponents afterwards.
        TComponentHelper.set_FComponentState(Component, TComponentHelper.get_FComponentState(Component) | TComponentState.csWriting);
        int start = 0;
        last = TComponentHelper.get_ComponentCount(Component) - 1;
        index = start;
        if (last >= index)
        {
          last++;
          do
          {
            if ((TComponentHelper.get_ComponentStyle(TComponentHelper.get_Components(Component, index)) & TComponentStyle.csSubComponent) != 0)
            {
              TComponentHelper.set_FComponentState(TComponentHelper.get_Components(Component, index), TComponentHelper.get_FComponentState(TComponentHelper.get_Components(Component, index)) | TComponentState.csWriting);
            }
            index++;
          }
          while (index != last);
        }
        // While ancestor children are being matched, the ancestor is the ancestor child with the
        // same name, or null when there is none.
        if (childComponents != null)
        {
          Ancestor = FindAncestorChild(this, TComponentHelper.get_Name(Component));
        }
        // The handler can override the ancestor and rootAncestor, but only when the current
        // Ancestor is null or a Component.
        if (findAncestorHandler != null)
        {
          if (Ancestor == null || Ancestor is System.ComponentModel.Component)
          {
            System.ComponentModel.Component ancestorComponent = (object)Ancestor as System.ComponentModel.Component;
            findAncestorHandler(this, Component, TComponentHelper.get_Name(Component), ref ancestorComponent, ref rootAncestor);
            Ancestor = ancestorComponent;
          }
        }
        (Borland.Delphi.Units.System.ObjectAsHelper(Component, typeof(TComponentHelper)) as IVclComponent).WriteState(this);
        TComponentHelper.set_FComponentState(Component, TComponentHelper.get_FComponentState(Component) & ~TComponentState.csWriting);
        int startAfter = 0;
        lastAfter = TComponentHelper.get_ComponentCount(Component) - 1;
        index = startAfter;
        if (lastAfter >= index)
        {
          lastAfter++;
          do
          {
            if ((TComponentHelper.get_ComponentStyle(TComponentHelper.get_Components(Component, index)) & TComponentStyle.csSubComponent) != 0)
            {
              TComponentHelper.set_FComponentState(TComponentHelper.get_Components(Component, index), TComponentHelper.get_FComponentState(TComponentHelper.get_Components(Component, index)) & ~TComponentState.csWriting);
            }
            index++;
          }
          while (index != lastAfter);
        }
      }
      finally
      {
        Ancestor = oldAncestor;
        rootAncestor = oldRootAncestor;
      }
    }
    
    /// <summary>
    /// Characters are written as one-character strings, so their tag is a string tag.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public void WriteChar([System.Runtime.InteropServices.In] Borland.Delphi.AnsiChar Value)
    {
      WriteString(Borland.Delphi.Units.System.AnsiCharToString(Value));
    }
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public void WriteChar([System.Runtime.InteropServices.In] char Value)
    {
      WriteString(Borland.Delphi.Units.System.CharToString(Value));
    }
    
    /// <summary>
    /// Sets up the roots and the ancestor for a new stream before writing. Passing a null ancestor
    /// writes the full component with no inheritance comparison.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public void WriteDescendent([System.Runtime.InteropServices.In] System.ComponentModel.Component Root, [System.Runtime.InteropServices.In] System.ComponentModel.Component AAncestor)
    {
      rootAncestor = AAncestor;
      ancestorObject = AAncestor;
      rootComponent = Root;
      lookupRootComponent = Root;
      WriteSignature();
      WriteComponent(Root);
    }
    
    /// <summary>
    /// All floating values are written as 8-byte doubles.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public void WriteFloat([System.Runtime.InteropServices.In][Borland.Delphi.Extended] double Value)
    {
      WriteDouble(Value);
    }
    
    /// <summary>
    /// vaSingle tag followed by 4 bytes; the widening to double does not change the value.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public void WriteSingle([System.Runtime.InteropServices.In] float Value)
    {
      WriteValue(TValueType.vaSingle);
      Write((double)Value, 4);
    }
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public void WriteDouble([System.Runtime.InteropServices.In] double Value)
    {
      WriteValue(TValueType.vaDouble);
      Write(Value, 8);
    }
    
    /// <summary>
    /// Currency is written as its 8-byte OLE currency integer.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public void WriteCurrency([System.Runtime.InteropServices.In] Borland.Delphi.Currency Value)
    {
      WriteValue(TValueType.vaCurrency);
      Write(Value.ToOACurrency(), 8);
    }
    
    /// <summary>
    /// Dates are written as 8-byte OLE automation dates.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public void WriteDate([System.Runtime.InteropServices.In] Borland.Delphi.TDateTime Value)
    {
      WriteValue(TValueType.vaDate);
      Write(Value.ToOADate(), 8);
    }
    
    /// <summary>
    /// Four reserved identifiers, matched case-insensitively, are written as the vaFalse, vaTrue,
    /// vaNull and vaNil tags. Any other identifier is written as vaIdent followed by a short
    /// string.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public void WriteIdent([System.Runtime.InteropServices.In] string Ident)
    {
      if (Borland.Vcl.Units.SysUtils.SameText(Ident, Strings.ResourceStrings.ResolveString(11450), TLocaleOptions.loInvariantLocale))
      {
        WriteValue(TValueType.vaFalse);
      }
      else if (Borland.Vcl.Units.SysUtils.SameText(Ident, Strings.ResourceStrings.ResolveString(11464), TLocaleOptions.loInvariantLocale))
      {
        WriteValue(TValueType.vaTrue);
      }
      else if (Borland.Vcl.Units.SysUtils.SameText(Ident, Strings.ResourceStrings.ResolveString(11476), TLocaleOptions.loInvariantLocale))
      {
        WriteValue(TValueType.vaNull);
      }
      else if (Borland.Vcl.Units.SysUtils.SameText(Ident, Strings.ResourceStrings.ResolveString(11488), TLocaleOptions.loInvariantLocale))
      {
        WriteValue(TValueType.vaNil);
      }
      else
      {
        WriteValue(TValueType.vaIdent);
        WriteStr(Ident);
      }
    }
    
    /// <summary>
    /// Uses the smallest tag that fits. Example: 100 gives vaInt8 and 1 byte, 200 gives vaInt16 and
    /// 2 bytes, 70000 gives vaInt32 and 4 bytes.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public void WriteInteger([System.Runtime.InteropServices.In] int Value)
    {
      if (Value >= -128 && Value <= 127)
      {
        WriteValue(TValueType.vaInt8);
        Write(Value, 1);
      }
      else if (Value >= -32768 && Value <= 32767)
      {
        WriteValue(TValueType.vaInt16);
        Write(Value, 2);
      }
      else
      {
        WriteValue(TValueType.vaInt32);
        Write(Value, 4);
      }
    }
    
    /// <summary>
    /// Values inside the 32-bit range use the compact int encoding; others are written as vaInt64
    /// with 8 bytes.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public void WriteInteger([System.Runtime.InteropServices.In] long Value)
    {
      if (Value >= -2147483648L && Value <= 2147483647L)
      {
        WriteInteger((int)Value);
      }
      else
      {
        WriteValue(TValueType.vaInt64);
        Write(Value, 8);
      }
    }
    
    /// <summary>
    /// A 64-bit value is stored with the smallest integer tag that holds it, not always as vaInt64.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public void WriteInt64([System.Runtime.InteropServices.In] long Value)
    {
      WriteInteger(Value);
    }
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public void WriteListBegin()
    {
      WriteValue(TValueType.vaList);
    }
    
    /// <summary>
    /// The end-of-list marker is the vaNull tag.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public void WriteListEnd()
    {
      WriteValue(TValueType.vaNull);
    }
    
    /// <summary>
    /// Writes a full component with no ancestor.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public void WriteRootComponent([System.Runtime.InteropServices.In] System.ComponentModel.Component Root)
    {
      WriteDescendent(Root, null);
    }
    
    /// <summary>
    /// Writes the fixed four-byte stream signature, little-endian.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public void WriteSignature()
    {
      Write(809914452u, 4);
    }
    
    /// <summary>
    /// Writes a one-byte length and then the ANSI bytes, with no type tag. Byte counts above 255
    /// are capped at 255, so only the first 255 bytes are kept; an empty or null string writes a
    /// single 0 byte.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public void WriteStr([System.Runtime.InteropServices.In] string Value)
    {
      int count = ((Value != null) ? Value.Length : 0);
      byte[] bytes;
      if (count > 0)
      {
        bytes = Borland.Delphi.Units.System.AnsiEncoding.GetBytes(Value);
        count = (bytes != null) ? bytes.Length : 0;
      }
      else
      {
        bytes = new byte[0];
      }
      if (count > 255)
      {
        count = 255;
      }
      Write(count, 1);
      Write(bytes, count);
    }
    
    /// <summary>
    /// Goes through the same encoding choice as WriteWideString.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public void WriteString([System.Runtime.InteropServices.In] string Value)
    {
      WriteStringValue(Value);
    }
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public void WriteWideString([System.Runtime.InteropServices.In] string Value)
    {
      WriteStringValue(Value);
    }
    
    /// <summary>
    /// Writes a variant as the matching tagged value. Variant arrays raise EWriteError, and type
    /// codes without a case of their own are written as their string conversion.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public void WriteVariant([System.Runtime.InteropServices.In][Variant] object Value)
    {
      if (Borland.Vcl.Units.Variants.VarIsArray(Value))
      {
        throw new EWriteError(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.RTLConsts), Strings.ResourceStrings.ResolveString(11498)));
      }
      // The mask keeps only the low twelve bits of the variant type code for the switch.
      int varType = Borland.Vcl.Units.Variants.VarType(Value) & 4095;
      switch (varType)
      {
        case 0:
          WriteValue(TValueType.vaNil);
          return;
        case 1:
          WriteValue(TValueType.vaNull);
          return;
        case 2:
        case 3:
        case 16:
        case 17:
        case 18:
          WriteInteger(System.Convert.ToInt32(Value));
          return;
        case 4:
          WriteSingle(System.Convert.ToSingle(Value));
          return;
        case 5:
          WriteDouble(System.Convert.ToDouble(Value));
          return;
        case 6:
          WriteCurrency((Borland.Delphi.Currency)Value);
          return;
        case 7:
          WriteDate((Borland.Delphi.TDateTime)Value);
          return;
        case 8:
        case 9:
        case 10:
          break;
        case 11:
          WriteBoolean(System.Convert.ToBoolean(Value));
          return;
        case 12:
        case 13:
        case 14:
        case 15:
          break;
        case 19:
        case 20:
          WriteInt64(System.Convert.ToInt64(Value));
          return;
      }
      // Reached for codes that break out of the switch and for codes with no case, using the
      // value's string form.
      WriteWideString(System.Convert.ToString(Value));
    }
    
    /// <summary>
    /// Reading flushes nothing. Setting it inside the buffered range discards the bytes after the
    /// target; setting it elsewhere flushes and then seeks.
    /// </summary>
    [System.ComponentModel.Browsable(false)]
    public int Position
    {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get
      {
        return GetCurrentPosition();
      }
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      set
      {
        SeekWithinBuffer(value);
      }
    }
    
    [System.ComponentModel.Browsable(false)]
    public System.ComponentModel.Component RootAncestor
    {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get
      {
        return rootAncestor;
      }
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      set
      {
        rootAncestor = value;
      }
    }
    
    /// <summary>
    /// Synchronized, so it locks on the writer instance.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public TFindAncestorEvent get_OnFindAncestor()
    {
      return findAncestorHandler;
    }
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public void set_OnFindAncestor(TFindAncestorEvent Value)
    {
      findAncestorHandler = Value;
    }
    
    /// <summary>
    /// Holds a single handler: add replaces it, and remove clears it whatever delegate is passed.
    /// </summary>
    [System.ComponentModel.Browsable(false)]
    public event TFindAncestorEvent OnFindAncestor
    {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      add
      {
        set_OnFindAncestor(value);
      }
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      remove
      {
        set_OnFindAncestor(null);
      }
    }
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public TFindMethodNameEvent get_OnFindMethodName()
    {
      return findMethodNameHandler;
    }
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public void set_OnFindMethodName(TFindMethodNameEvent Value)
    {
      findMethodNameHandler = Value;
    }
    
    /// <summary>
    /// Holds a single handler with the same replace-on-add and clear-on-remove behaviour as
    /// OnFindAncestor.
    /// </summary>
    [System.ComponentModel.Browsable(false)]
    public event TFindMethodNameEvent OnFindMethodName
    {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      add
      {
        set_OnFindMethodName(value);
      }
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      remove
      {
        set_OnFindMethodName(null);
      }
    }
    
    /// <summary>
    /// When set, WriteData prefixes each class name with its unit name and a separator.
    /// </summary>
    [System.ComponentModel.Browsable(false)]
    public bool UseQualifiedNames
    {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get
      {
        return qualifiedNames;
      }
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      set
      {
        qualifiedNames = value;
      }
    }
    
    #endregion
    
    /// <summary>
    /// Class-reference factory for TWriter. It records the TWriter type and links to the parent
    /// filer factory, and CreateInstance builds writers from a stream and buffer size.
    /// </summary>
    [ComVisible(false)]
    [CLSCompliant(false)]
    public class WriterFactory : TFiler.FilerClass
    {
      /// <summary>
      /// Created once by the static constructor.
      /// </summary>
      public static TWriter.WriterFactory SharedInstance;
      
      #region Methods

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public WriterFactory()
      {
        FInstanceTypeHandle = typeof(TWriter).TypeHandle;
        FClassParent = TFiler.FilerClass.Instance;
      }
      
      #endregion
      
      #region Methods

      /// <summary>
      /// Creates the shared factory and makes sure TWriter's own static initialization, and through
      /// it that of the Classes unit, has run.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      static WriterFactory()
      {
        SharedInstance = new TWriter.WriterFactory();
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TWriter).TypeHandle);
      }
      
      /// <summary>
      /// Returns a new writer as object; callers cast it to TWriter.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public virtual object CreateInstance([System.Runtime.InteropServices.In] TStream Stream, [System.Runtime.InteropServices.In] int BufSize)
      {
        object writer = new TWriter(Stream, BufSize);
        return writer;
      }
      
      #endregion
    }
  }
}
