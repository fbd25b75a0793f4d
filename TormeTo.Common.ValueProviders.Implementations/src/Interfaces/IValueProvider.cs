namespace TormeTo.Common.ValueProviders.Interfaces
{
    /// <summary>
    /// Provides a value of TOut for the given input.
    /// </summary>
    public interface IValueProvider<TIn, TOut>
    {
        TOut Provide(TIn input);
    }
}
