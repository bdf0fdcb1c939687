using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;

using Borland.Vcl;
using Borland.Vcl.Units;
using CharTokens;
using LorlaRel.NDK.Units;

namespace LorlaRel.NDK
{
   /// <summary>
   ///   Tokenizer for delimited files. Identifies tokens and separators
   ///   between them. Recognize quotation marks.
   /// </summary>
   public class DRAROVEL_Tokenizer : IDisposable
   {
      internal TStrings TokenList;

      /// <summary>
      ///   Quote sequence to be replaced.
      /// </summary>
      internal string DoubledQuote;

      /// <summary>
      ///   Quote replacement.
      /// </summary>
      internal string QuoteText;

      internal int Position;

      protected internal bool Disposed_;

      /// <summary>
      ///   Extract quotes if any
      /// </summary>
      /// <param name="_str">
      ///   string to be extracted
      /// </param>
      /// <returns>
      ///   extracted string
      /// </returns>
      internal string UnquoteToken(string _str)
      {
         // The token is always trimmed. With QuoteText set, as ExecuteEx sets it, doubled quotes
         // are only collapsed. With it empty, as Execute leaves it, matching outer single or
         // double quotes are stripped and their doubled inner form is collapsed, so 'it''s'
         // becomes it's.
         string s = SysUtils.Trim(_str);
         if (!GisDefs.IsStringEmpty(s))
         {
            if (!GisDefs.IsStringEmpty(QuoteText))
               s = SysUtils.StringReplace(s, DoubledQuote, QuoteText, TReplaceFlags.rfReplaceAll);
            else
            if (s[GisDefs.StringFirst() - 1] == s[GisDefs.StringLast(s) - 1])
            {
               if (s[GisDefs.StringFirst() - 1] == '\'')
               {
                  // Positions are 1-based, so the copy starts just after the opening quote and
                  // takes Length - 2 characters, dropping both quotes.
                  s = Borland.Delphi.Units.System.CopyStringPart(s, GisDefs.StringFirst() + 1, (s != null ? s.Length : 0) - 2);
                  s = SysUtils.StringReplace(s, "''", "'", TReplaceFlags.rfReplaceAll);
               }
               else
               if (s[GisDefs.StringFirst() - 1] == '"')
               {
                  s = Borland.Delphi.Units.System.CopyStringPart(s, GisDefs.StringFirst() + 1, (s != null ? s.Length : 0) - 2);
                  s = SysUtils.StringReplace(s, "\"\"", "\"", TReplaceFlags.rfReplaceAll);
               }
            }
         }

         return s;
      }

      /// <summary>
      ///   Moves current token pointer to first token.
      /// </summary>
      public void MoveFirst()
      {
         Position = 0;
      }

      /// <summary>
      ///   Determines if pass the end of tokens list.
      /// </summary>
      /// <returns>
      ///   True if pass the end of tokens list.
      /// </returns>
      public bool Eof()
      {
         return Position >= TokenList.Count;
      }

      /// <summary>
      ///   Moves current token pointer to next token.
      /// </summary>
      public void MoveNext()
      {
         Position++;
      }

      /// <summary>
      ///   Returns current token.
      /// </summary>
      /// <returns>
      ///   Current token.
      /// </returns>
      public string CurrentToken()
      {
         // Any out-of-range position, including after Eof or a negative CurrentIndex, gives an
         // empty string.
         if (Position >= 0 && Position < TokenList.Count)
            return TokenList.get_Strings(Position);
         else
            return "";
      }

      [Browsable(false)]
      public int CurrentIndex
      {
         get { return Position; }
         set { Position = value; }
      }

      [Browsable(false)]
      public TStrings Result
      {
         // This is the live list, so a caller's edits change what the cursor walks.
         get { return TokenList; }
      }

      /// <summary>
      ///   Constructor of the tokenizer object.
      /// </summary>
      public DRAROVEL_Tokenizer()
      {
         TokenList = new TStringList();
         Position = 0;
      }

      /// <summary>
      ///   Releases Tokenizer object.
      /// </summary>
      public virtual void Dispose()
      {
         if (Disposed_) return;

         object list = TokenList;
         GisDefs.FreeObject(ref list);
         TokenList = list as TStrings;

         Disposed_ = true;
      }

      /// <summary>
      ///   Releases the object, as Dispose does.
      /// </summary>
      public void Free()
      {
         Borland.Delphi.TObjectHelper.Free(this);
      }

      /// <summary>
      ///   Separate tokens.
      /// </summary>
      /// <param name="_str">
      ///   input string
      /// </param>
      /// <param name="_delims">
      ///   delimiting characters.
      /// </param>
      public void Execute(string _str, params char[] _delims)
      {
         Execute(_str, _delims, false);
      }

      /// <summary>
      ///   Separate tokens. Any column can contain a double-quoted mark.
      /// </summary>
      /// <param name="_str">
      ///   input string
      /// </param>
      /// <param name="_delims">
      ///   delimiting characters.
      /// </param>
      /// <param name="_quotes">
      ///   trace quotes
      /// </param>
      public void Execute(string _str, char[] _delims, bool _quotes)
      {
         TokenList.Clear();
         Position = 0;
         // Clearing QuoteText stops UnquoteToken from reusing the doubled-quote rule left by an
         // earlier ExecuteEx call.
         QuoteText = "";
         DoubledQuote = "";
         string s = SysUtils.Trim(_str);
         bool isDelim = false;
         bool qt = false;
         int delimCnt = 0;
         int pos = 0;
         int delimsCount = _delims != null ? _delims.Length : 0;

         for (int i = GisDefs.StringFirst(); i <= GisDefs.StringLast(s); i++)
         {
            char c = s[i - 1];
            // The quote state flips before the delimiter test, so a delimiter between quotes stays
            // inside the token.
            if (_quotes && c == '"')
               qt = !qt;
            // After a delimiter, any run of further delimiters, spaces and tabs is skipped, so no
            // empty fields are produced. For example, a,,b and a , b both give a and b.
            if (isDelim)
            {
               bool isDelim2 = false;
               for (int j = 0; j < delimsCount; j++)
               {
                  if (c == ' ' || c == '\t' || c == _delims[j])
                  {
                     isDelim2 = true;
                     break;
                  }
               }
               if (isDelim2)
                  continue;
            }
            isDelim = false;
            for (int j = 0; j < delimsCount; j++)
            {
               if (c == _delims[j])
               {
                  if (!(_quotes && qt))
                     isDelim = true;
                  break;
               }
            }
            if (isDelim)
            {
               // A leading or repeated delimiter has nothing pending, so it adds no token.
               if (delimCnt > 0)
               {
                  TokenList.Add(
                     UnquoteToken(
                        Borland.Delphi.Units.System.CopyStringPart(s, pos, delimCnt)
                     ));
               }

               delimCnt = 0;
            }
            else
            {
               // pos is the 1-based start of the pending token and delimCnt is its length. For
               // ab,cd the second token has pos 4 and length 2.
               if (delimCnt == 0)
                  pos = i;

               delimCnt++;
            }
         }
         // The last token has no delimiter after it, so it is flushed here.
         if (delimCnt > 0)
         {
            TokenList.Add(
               UnquoteToken(
                  Borland.Delphi.Units.System.CopyStringPart(s, pos, delimCnt)
               ));
         }
      }

      /// <summary>
      ///   Separate tokens. Any column can contain a double-quoted mark. Final
      ///   string has extracted quotation marks.
      /// </summary>
      /// <param name="_str">
      ///   input string
      /// </param>
      public void ExecuteEx(string _str)
      {
         ExecuteEx(_str, ',', '"');
      }

      /// <summary>
      ///   Separate tokens.
      /// </summary>
      /// <param name="_str">
      ///   input string
      /// </param>
      /// <param name="_delim">
      ///   delimiting character
      /// </param>
      public void ExecuteEx(string _str, char _delim)
      {
         ExecuteEx(_str, _delim, '"');
      }

      /// <summary>
      ///   Separate tokens.
      /// </summary>
      /// <param name="_str">
      ///   input string
      /// </param>
      /// <param name="_delim">
      ///   delimiting character
      /// </param>
      /// <param name="_quote">
      ///   quotation character
      /// </param>
      public void ExecuteEx(string _str, char _delim, char _quote)
      {
         // Unlike Execute, this splits on one delimiter and keeps empty fields. For example, a,,b
         // gives a, an empty string and b.
         CharToken token = default(CharToken);
         token.Char = _delim;
         token.Text = _str;
         TokenList.Clear();
         Position = 0;
         QuoteText = Borland.Delphi.Units.System.CharToString(_quote);
         DoubledQuote = Borland.Delphi.Units.System.CharToString(_quote) +
                        Borland.Delphi.Units.System.CharToString(_quote);
         token.Start = GisDefs.StringFirst();
         token.End = GisDefs.StringLast(token.Text);
         skipBlanks(ref token);

         while (token.Start <= token.End)
         {
            int first;
            string item;
            // A field that opens with the quote character runs to the next lone quote. A pair of
            // quotes inside it is content, so "a,""b""" gives a,"b". An unterminated quote runs to
            // the end of the text.
            if (token.Text[token.Start - 1] == _quote)
            {
               token.Start++;
               first = token.Start;
               bool doubled = false;
               while (token.Start <= token.End)
               {
                  if (token.Text[token.Start - 1] != _quote)
                     token.Start++;
                  else if (token.Start < token.End && token.Text[token.Start] == _quote)
                  {
                     token.Start += 2;
                     doubled = true;
                  }
                  else
                     break;
               }
               // Only fields holding a doubled quote pass through UnquoteToken, which also trims
               // them. Other quoted fields keep their blanks.
               if (doubled)
                  item = UnquoteToken(Borland.Delphi.Units.System.CopyStringPart(token.Text, first, token.Start - first));
               else
                  item = Borland.Delphi.Units.System.CopyStringPart(token.Text, first, token.Start - first);
               token.Start++;
            }
            else
            {
               first = token.Start;
               while (token.Start <= token.End && token.Text[token.Start - 1] != token.Char)
                  token.Start++;
               // Trailing blanks are dropped, so ab  ,c gives ab. Leading blanks were skipped
               // before.
               item = Borland.Delphi.Units.System.CopyStringPart(token.Text, first, findTokenEnd(ref token, first) - first);
            }
            TokenList.Add(item);
            skipBlanks(ref token);
            if (token.Start <= token.End && token.Text[token.Start - 1] == token.Char)
            {
               // A delimiter that is the last character adds a final empty field, because the loop
               // will not run again. For example, a, gives a and an empty string.
               first = token.Start + 1;
               if (first > token.End)
                  TokenList.Add("");
               skipDelimiter(ref token);
            }
         }
      }

      private static void skipBlanks(ref CharToken _token)
      {
         char c;
         // Characters 1 to 32 count as blanks, and character 0 or anything above 32 stops the
         // skip. With a tab delimiter the tab (9) is excluded, so adjacent tabs still mark empty
         // fields.
         if (_token.Char != '\t')
         {
            while (_token.Start <= _token.End)
            {
               c = _token.Text[_token.Start - 1];
               if (c > 127 || c < 1 || c > 32)
                  break;
               _token.Start++;
            }
         }
         else
         {
            while (_token.Start <= _token.End)
            {
               c = _token.Text[_token.Start - 1];
               if (c > 127)
                  break;
               if ((c < 1 || c > 8) && (c < 10 || c > 32))
                  break;
               _token.Start++;
            }
         }
      }

      private static void skipDelimiter(ref CharToken _token)
      {
         char c;
         if (_token.Char != '\t')
         {
            // Always steps at least once to pass the delimiter itself.
            while (true)
            {
               _token.Start++;
               if (_token.Start > _token.End)
                  break;
               c = _token.Text[_token.Start - 1];
               if (c > 126 || c < 1 || c > 32)
                  break;
            }
         }
         else
         {
            while (true)
            {
               _token.Start++;
               if (_token.Start > _token.End)
                  break;
               c = _token.Text[_token.Start - 1];
               if (c > 127)
                  break;
               if ((c < 1 || c > 8) && (c < 10 || c > 32))
                  break;
            }
         }
      }

      /// <summary>
      /// Walks back from Start, which sits on the delimiter or one past End, over the same blanks
      /// but never over tabs, and never below _first. For ab  , with _first 1 and Start 5 it
      /// returns 3, a length of 2.
      /// </summary>
      private static int findTokenEnd(ref CharToken _token, int _first)
      {
         int pos = _token.Start;
         while (pos > _first)
         {
            char c = _token.Text[pos - 2];
            if (c > 127)
               break;
            if ((c < 1 || c > 8) && (c < 10 || c > 32))
               break;
            pos--;
         }
         return pos;
      }
   }

   /// <summary>
   ///   Define hierarchy of layers.
   /// </summary>
   /// <remarks>
   ///   Every Group can have subgroups and layers.
   ///   Hierarchies can be nested.
   /// </remarks>
   public class DRAROVEL_HierarchyGroup : DRAROVEL_ThreadClass
   {
      /// <summary>
      /// Child groups are owned here: ClearGroups and DeleteGroup free them.
      /// </summary>
      internal TList groupList;
      /// <summary>
      /// Layers are only referenced; removing them never frees them.
      /// </summary>
      internal TList layerList;
      internal DRAROVEL_HierarchyGroup parentGroup;
      /// <summary>
      /// Set only on the group whose own lists changed, never on its parents, and no method here
      /// clears it.
      /// </summary>
      internal bool isModified;
      protected internal string FName;
      protected internal string FCaption;

      /// <summary>
      /// Searches depth-first: each child is compared, then its subtree is searched, before the
      /// next sibling is tried. The first match in that order wins. This group's own name is never
      /// tested.
      /// </summary>
      protected internal DRAROVEL_HierarchyGroup findGroup(string _name)
      {
         DRAROVEL_HierarchyGroup result = null;
         for (int i = 0; i < groupList.Count; i++)
         {
            if (Borland.Delphi.Units.System.CompareStrings((groupList[i] as DRAROVEL_HierarchyGroup).FName, _name) == 0)
               result = groupList[i] as DRAROVEL_HierarchyGroup;
            else
               result = (groupList[i] as DRAROVEL_HierarchyGroup).findGroup(_name);

            if (result != null)
               break;
         }
         return result;
      }

      protected internal int getGroupsCount()
      {
         return groupList.Count;
      }

      protected internal int getLayersCount()
      {
         return layerList.Count;
      }

      protected internal DRAROVEL_HierarchyGroup getGroup(int _index)
      {
         if (_index >= 0 && _index < groupList.Count) return groupList[_index] as DRAROVEL_HierarchyGroup;
         else return null;
      }

      protected internal object getLayer(int _index)
      {
         if (_index >= 0 && _index < layerList.Count) return layerList[_index];
         else return null;
      }

      /// <summary>
      ///   Create a DRAROVEL_HierarchyGroup object.
      /// </summary>
      /// <param name="_name">
      ///   The name of the group
      /// </param>
      public DRAROVEL_HierarchyGroup(string _name)
      {
         FName = _name;
         FCaption = _name;
         groupList = new TList();
         layerList = new TList();
      }

      public override void Dispose()
      {
         if (Disposed_) return;

         object groups = groupList;
         GisDefs.FreeObject(ref groups);
         groupList = groups as TList;
         object layers = layerList;
         GisDefs.FreeObject(ref layers);
         layerList = layers as TList;

         base.Dispose();
         Disposed_ = true;
      }

      /// <summary>
      ///   Create a new group or return an existing one of the same name.
      /// </summary>
      /// <param name="_name">
      ///   The name of the group
      /// </param>
      public DRAROVEL_HierarchyGroup CreateGroup(string _name)
      {
         DRAROVEL_HierarchyGroup result;
         LockThread();
         try
         {
            // The search covers the whole subtree, so a same-named group at any depth is returned
            // instead of a new child being added here.
            result = findGroup(_name);

            if (result == null)
            {
               result = new DRAROVEL_HierarchyGroup(_name);
               groupList.Add(result);
               result.parentGroup = this;
               isModified = true;
            }
         }
         finally
         {
            UnlockThread();
         }
         return result;
      }

      /// <summary>
      ///   Clear all groups.
      /// </summary>
      public void ClearGroups()
      {
         LockThread();
         try
         {
            for (int i = 0; i < groupList.Count; i++)
            {
               DRAROVEL_HierarchyGroup gr = groupList[i] as DRAROVEL_HierarchyGroup;
               if (gr != null)
               {
                  object obj = gr;
                  GisDefs.FreeObject(ref obj);
               }
            }

            groupList.Clear();

            isModified = true;
         }
         finally
         {
            UnlockThread();
         }
      }

      /// <summary>
      ///   Delete a group.
      /// </summary>
      /// <param name="_name">
      ///   Name of a group to be deleted.
      /// </param>
      public void DeleteGroup(string _name)
      {
         LockThread();
         try
         {
            // Reading the count once works only because the loop stops right after the Delete.
            int count = groupList.Count;
            for (int i = 0; i < count; i++)
            {
               DRAROVEL_HierarchyGroup gr = groupList[i] as DRAROVEL_HierarchyGroup;
               // The first direct child with the name is deleted and ends the loop. Children
               // before it are searched recursively first, so more than one group with that name
               // may go. A nested deletion flags only the group that changed.
               if (Borland.Delphi.Units.System.CompareStrings(gr.Name, _name) == 0)
               {
                  groupList.Delete(i);
                  object obj = gr;
                  GisDefs.FreeObject(ref obj);
                  isModified = true;
                  break;
               }
               gr.DeleteGroup(_name);
            }
         }
         finally
         {
            UnlockThread();
         }
      }

      /// <summary>
      ///   Add a group.
      /// </summary>
      /// <param name="_group">
      ///   A group to be added.
      /// </param>
      public void AddGroup(DRAROVEL_HierarchyGroup _group)
      {
         // There is no lock and no duplicate-name check here, unlike CreateGroup.
         _group.parentGroup = this;
         groupList.Add(_group);
         isModified = true;
      }

      /// <summary>
      ///   Insert a group.
      /// </summary>
      /// <param name="_group">
      ///   A group to be inserted.
      /// </param>
      /// <param name="_index">
      ///   Index of new group.
      /// </param>
      public void InsertGroup(DRAROVEL_HierarchyGroup _group, int _index)
      {
         _group.parentGroup = this;
         // An index below 0 or above Count appends, while Count itself inserts at the end.
         if (_index < 0 || _index > groupList.Count) AddGroup(_group);
         else groupList.Insert(_index, _group);
         isModified = true;
      }

      /// <summary>
      ///   Add a layer.
      /// </summary>
      /// <param name="_layer">
      ///   Layer object to be added.
      /// </param>
      public void AddLayer(object _layer)
      {
         if (_layer != null)
         {
            layerList.Add(_layer);
            isModified = true;
         }
      }

      /// <summary>
      ///   Insert a layer.
      /// </summary>
      /// <param name="_layer">
      ///   Layer object to be inserted.
      /// </param>
      /// <param name="_index">
      ///   index of new layer
      /// </param>
      public void InsertLayer(object _layer, int _index)
      {
         if (_layer != null)
         {
            if (_index < 0 || _index > layerList.Count) AddLayer(_layer);
            else layerList.Insert(_index, _layer);
            isModified = true;
         }
      }

      /// <summary>
      ///   Delete a layer.
      /// </summary>
      /// <param name="_layer">
      ///   Layer object to be removed.
      /// </param>
      public void DeleteLayer(object _layer)
      {
         if (_layer != null)
         {
            LockThread();
            try
            {
               // Runs backwards so that a Delete does not skip the next entry. Every occurrence is
               // removed here, then each subgroup is searched.
               for (int i = layerList.Count - 1; i >= 0; i--)
               {
                  // Entries that are not DRAROVEL_LayerAbstract become null after the cast and never
                  // match.
                  if (object.Equals(layerList[i] as DRAROVEL_LayerAbstract, _layer))
                  {
                     layerList.Delete(i);
                     isModified = true;
                  }
               }

               for (int i = 0; i < groupList.Count; i++)
               {
                  (groupList[i] as DRAROVEL_HierarchyGroup).DeleteLayer(_layer);
               }
            }
            finally
            {
               UnlockThread();
            }
         }
      }

      /// <summary>
      ///   Find a group by name.
      /// </summary>
      /// <param name="_name">
      ///   Name of a group.
      /// </param>
      /// <returns>
      ///   DRAROVEL_HierarchyGroup instance or null.
      /// </returns>
      [IndexerName("Groups")]
      [Browsable(false)]
      public DRAROVEL_HierarchyGroup this[string _name]
      {
         // Searches the whole subtree, not only direct children.
         get { return findGroup(_name); }
      }

      /// <summary>
      ///   Get a group for given index value.
      /// </summary>
      /// <returns>
      ///   DRAROVEL_HierarchyGroup instance.
      /// </returns>
      public DRAROVEL_HierarchyGroup get_Group(int _index)
      {
         return getGroup(_index);
      }

      /// <summary>
      ///   Get a layer object for given index value.
      /// </summary>
      /// <returns>
      ///   Layer object.
      /// </returns>
      public object get_Layer(int _index)
      {
         return getLayer(_index);
      }

      /// <summary>
      ///   Name of a group.
      /// </summary>
      [Browsable(false)]
      public string Name
      {
         get { return FName; }
      }

      /// <summary>
      ///   Name of a group for displaying purpose.
      /// </summary>
      [Browsable(false)]
      public string Caption
      {
         get { return FCaption; }
         // Changing the caption does not set IsModified.
         set { FCaption = value; }
      }

      /// <summary>
      ///   Number of a groups for a given group.
      /// </summary>
      [Browsable(false)]
      public int GroupsCount
      {
         get { return getGroupsCount(); }
      }

      /// <summary>
      ///   Number of a layers for a given group.
      /// </summary>
      [Browsable(false)]
      public int LayersCount
      {
         get { return getLayersCount(); }
      }

      /// <summary>
      ///   If True then configuration values changed
      ///   (and configuration file can be updated).
      /// </summary>
      [Browsable(false)]
      public bool IsModified
      {
         get { return isModified; }
      }
   }
}
