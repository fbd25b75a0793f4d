namespace TormeTo.GeometryAnalyzer.GeometryParsers.CutParsing.CutTypes
{
    /// <summary>
    /// One cut or notch, as an ICutParser returns it.
    /// </summary>
    public interface ICut
    {
    }
}
