/*
 * Two-valued outcome of an XML read: success or failure.
 */
namespace TormeTo.Utilities.XMLUtils
{
    public enum ReadResult
    {
        Success,
        Failed
    }
}
