/*
 * Holds one Revit element's id, insertion point and host element, plus optional facing and hand
 * orientation vectors and a rotation value, all readable and replaceable through public
 * properties.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;
using TormeTo.Revit.Extentions.Forms;
using System.Windows.Controls;
using Autodesk.Revit.DB.Architecture;
using static System.Net.Mime.MediaTypeNames;

namespace TormeTo.Revit.Extentions.Forms
{
    public class SelectedElementsInfo
    {
        private ElementId _id;
        private XYZ _insertionPoint;
        private Element _host;
        private XYZ _facingOrientation;
        private XYZ _handOrientation;
        /// <summary>
        /// Stored exactly as given; nothing in this class converts or normalizes the value.
        /// </summary>
        private double _rotation;

        public XYZ HandOrientation
        { get => _handOrientation; set => _handOrientation = value; }
        public XYZ FacingOrientation
        { get => _facingOrientation; set => _facingOrientation = value; }
        public double Rotation
        { get => _rotation; set => _rotation = value; }
        public Element Host
        { get => _host; set => _host = value; }

        /// <summary>
        /// Leaves facing and hand orientation null and rotation at 0, so code reading those after
        /// this constructor must allow for them being unset.
        /// </summary>
        public SelectedElementsInfo(ElementId id, XYZ insertionPoint, Element host)
        { _id = id; _insertionPoint = insertionPoint; _host = host; }
        /// <summary>
        /// Rotation comes before hand orientation in the argument order, so the two must not be
        /// swapped when calling this constructor.
        /// </summary>
        public SelectedElementsInfo(ElementId id, XYZ insertionPoint, Element host, XYZ facing, double rotation,XYZ handOrientation)
        { _id = id; _insertionPoint = insertionPoint; _host = host; _facingOrientation = facing; _rotation = rotation; _handOrientation = handOrientation; }

        public XYZ InsertionPoint
        { get => _insertionPoint; set => _insertionPoint = value; }
        public ElementId Id
        { get => _id; set => _id = value; }


    }
}
