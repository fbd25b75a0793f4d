/*
 * Serializable counters recording the sizes of the pipe and duct dictionaries, both starting at
 * zero.
 */
using System;

namespace TormeTo.Revit.Extentions
{
    [Serializable]
    public class ExtentionsStatistics
    {
        public int PipeDictionarySize = 0;
        public int DuctDictionarySize = 0;
    }
}
