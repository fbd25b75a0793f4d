/*
 * An empty class with no fields, members or behaviour of its own.
 */
namespace TormeTo.GeometryAnalyzer.ValueObjects
{
    public class ProfileByVectors
    {
    }
}
