/*
 * Names three regression forms: linear, logarithmic and power.
 */
namespace TormeTo.Utilities.Regression
{
    public enum RegressionType
    {
        Linear,
        Logarithmic,
        Power,
    }
}
