/*
 * Supplies a list of elements for a given Revit document by handing that document and a Type fixed
 * at construction to CollectorUtils.GetElementsOfCategoryClass.
 */
using TormeTo.Common.ValueProviders.Interfaces;
using TormeTo.ElementUtils;
using Autodesk.Revit.DB;
using System;
using System.Collections.Generic;

namespace TormeTo.Common.ValueProviders.Implementations.ElementValues
{
    public class ElementsProviderOfType : IValueProvider<Document, List<Element>>
    {
        /// <summary>
        /// Set only by the constructor and reused by every Provide call.
        /// </summary>
        private Type _type;
        public ElementsProviderOfType(Type type)
        {
            _type = type;
        }

        public List<Element> Provide(Document doc)
        {
            return CollectorUtils.GetElementsOfCategoryClass(doc, _type);
        }
    }
}
