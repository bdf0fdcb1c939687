/*
 * Groups a parser, a writer and a text string in one struct.
 */
using System.Runtime.InteropServices;
using Borland.Vcl;

namespace App.Parsing {
[StructLayout(LayoutKind.Auto)]
internal struct ParserWriter {
public TParser Reader;
public TWriter Output;
public string Text;
}
}
