namespace Records.Attributes {
    /// <summary>
    /// Kind of a token read from WKT text: the end of the text, a number that failed to convert,
    /// quoted or bare text, a number, a keyword with its opening bracket, or a closing bracket.
    /// </summary>
    internal enum LabelValue {
        End,
        Error,
        Text,
        Number,
        Keyword,
        Close
    }
}
