using TormeTo.Common;

namespace TormeTo.GeometryAnalyzer.Models
{
    /// <summary>
    /// Определяет варианты соединения каркасных кривых: неравные кривые, одинаковые каркасные линии,
    /// линии с общей точкой
    /// </summary>
    public enum CurvesConnectionType
    {
        /// <summary>
        /// Каркасные кривые считаются неравными
        /// </summary>
        None,
        /// <summary>
        /// Равные каркасные кривые
        /// </summary>
        AreEqual,
        /// <summary>
        /// Кривые имеют общую точку
        /// </summary>
        Common,
    }
}
