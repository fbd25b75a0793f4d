namespace TormeTo.GeometryAnalyzer.Models
{
    /// <summary>
    /// Описывает тип 3D дс
    /// </summary>
    public enum MarkingInfoType
    {
        /// <summary>
        /// Marking info taken from a beam.
        /// </summary>
        Beam,
        /// <summary>
        /// Dummy marking info with no beam behind it.
        /// </summary>
        Dummy,
    }
}
