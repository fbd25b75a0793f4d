/*
 * Two-valued outcome of an XML validation: success or failure.
 */
namespace TormeTo.Utilities.XMLUtils
{
    public enum ValidationResult
    {
        Success,
        Failed
    }
}
