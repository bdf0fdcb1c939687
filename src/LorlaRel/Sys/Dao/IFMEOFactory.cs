namespace LorlaRel.Sys.FME
{
    /// <summary>
    /// FME factory object that a session creates (IFMEOSession.createFactory) and a pipeline
    /// takes (IFMEOPipeline.addFactoryObject). No caller uses members of it.
    /// </summary>
    public interface IFMEOFactory
    {
    }
}
