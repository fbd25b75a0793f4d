// Stand-in for the Revit host's API (Autodesk.Revit.DB): Revit is a whole CAD program that is not
// rebuilt here. Only the members this suite calls, plain enough to let its code run; a document is
// an in-memory list of the elements made for it.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public class Document
    {
        internal readonly List<Element> Elements = new List<Element>();
    }

    public class ElementId
    {
        private readonly int _value;

        public ElementId(int value)
        {
            _value = value;
        }

        public override bool Equals(object obj)
        {
            return obj is ElementId other && other._value == _value;
        }

        public override int GetHashCode()
        {
            return _value;
        }

        public override string ToString()
        {
            return _value.ToString(CultureInfo.InvariantCulture);
        }

        public static bool operator ==(ElementId a, ElementId b)
        {
            return Equals(a, b);
        }

        public static bool operator !=(ElementId a, ElementId b)
        {
            return !Equals(a, b);
        }
    }

    /// <summary>
    /// An element made for a document joins it with the next free id; it stands in no group (id -1)
    /// until GroupId is set.
    /// </summary>
    public class Element
    {
        public Element(Document document)
        {
            Document = document;
            document.Elements.Add(this);
            Id = new ElementId(document.Elements.Count);
        }

        public ElementId Id { get; }
        public Document Document { get; }
        public ElementId GroupId { get; set; } = new ElementId(-1);
    }

    public class FamilyInstance : Element
    {
        public FamilyInstance(Document document) : base(document)
        {
        }

        public Mechanical.Space Space { get; set; }
    }

    public class FilteredElementCollector
    {
        private IEnumerable<Element> _elements;

        public FilteredElementCollector(Document document)
        {
            _elements = document.Elements;
        }

        /// <summary>
        /// Keeps the elements of that class or of a class derived from it.
        /// </summary>
        public FilteredElementCollector OfClass(Type type)
        {
            _elements = _elements.Where(type.IsInstanceOfType);
            return this;
        }

        public IList<Element> ToElements()
        {
            return _elements.ToList();
        }
    }

    public class XYZ
    {
        private const double Tolerance = 1e-9;

        public XYZ(double x, double y, double z)
        {
            X = x;
            Y = y;
            Z = z;
        }

        public double X { get; }
        public double Y { get; }
        public double Z { get; }

        public bool IsAlmostEqualTo(XYZ source)
        {
            return Math.Abs(X - source.X) <= Tolerance && Math.Abs(Y - source.Y) <= Tolerance && Math.Abs(Z - source.Z) <= Tolerance;
        }

        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "({0}, {1}, {2})", X, Y, Z);
        }
    }

    public abstract class Curve
    {
        private readonly XYZ[] _endPoints;

        protected Curve(XYZ end0, XYZ end1)
        {
            _endPoints = new[] { end0, end1 };
        }

        /// <summary>
        /// 0 is the start, 1 the end; any other index throws.
        /// </summary>
        public XYZ GetEndPoint(int index)
        {
            if (index != 0 && index != 1)
            {
                throw new ArgumentOutOfRangeException(nameof(index));
            }
            return _endPoints[index];
        }
    }

    public class Line : Curve
    {
        private Line(XYZ end0, XYZ end1) : base(end0, end1)
        {
        }

        public static Line CreateBound(XYZ endpoint1, XYZ endpoint2)
        {
            return new Line(endpoint1, endpoint2);
        }
    }
}

namespace Autodesk.Revit.DB.Mechanical
{
    public class Space : Element
    {
        public Space(Document document) : base(document)
        {
        }
    }
}

namespace Autodesk.Revit.DB.Architecture
{
    /// <summary>
    /// Bare: only here so that the suite's usings of this namespace resolve.
    /// </summary>
    public class Room
    {
    }
}
