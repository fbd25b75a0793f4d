/*
 * Defines classes that XmlSerializer maps to and from a takeoff catalog XML document. Takeoff is
 * the root element. Its Catalog wrapper holds ItemGroup elements read into TakeoffItemGroup, and
 * each of those holds unwrapped nested ItemGroup elements read into TakeoffItemGroupItemGroup.
 * Names, WBS codes and catalog ids are carried as XML attributes. All three classes share one
 * schema namespace, so elements in any other namespace are not matched.
 */
using System.Xml.Serialization;

namespace TormeTo.Revit.Extentions.Models {
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://download.autodesk.com/us/navisworks/schemas/nw-TakeoffCatalog-10.0.xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://download.autodesk.com/us/navisworks/schemas/nw-TakeoffCatalog-10.0.xsd", IsNullable = false)]
    public class Takeoff {

        private TakeoffItemGroup[] catalogField;

        /// <summary>
        /// Catalog is written as a wrapper element with one ItemGroup child per array entry.
        /// Because IsNullable is false, null entries are left out rather than written as nil.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("ItemGroup", IsNullable = false)]
        public TakeoffItemGroup[] Catalog {
            get {
                return this.catalogField;
            }
            set {
                this.catalogField = value;
            }
        }
    }

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://download.autodesk.com/us/navisworks/schemas/nw-TakeoffCatalog-10.0.xsd")]
    public class TakeoffItemGroup {

        private TakeoffItemGroupItemGroup[] itemGroupField;

        private string nameField;

        private string wBSField;

        /// <summary>
        /// There is no wrapper here, so each nested ItemGroup sits directly inside its parent. The
        /// same element name is used at both levels, and only nesting depth decides which class it
        /// maps to.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("ItemGroup")]
        public TakeoffItemGroupItemGroup[] ItemGroup {
            get {
                return this.itemGroupField;
            }
            set {
                this.itemGroupField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string WBS {
            get {
                return this.wBSField;
            }
            set {
                this.wBSField = value;
            }
        }
    }

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://download.autodesk.com/us/navisworks/schemas/nw-TakeoffCatalog-10.0.xsd")]
    public class TakeoffItemGroupItemGroup {

        private string nameField;

        private string wBSField;

        private string catalogIdField;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string WBS {
            get {
                return this.wBSField;
            }
            set {
                this.wBSField = value;
            }
        }

        /// <summary>
        /// CatalogId exists only on inner groups. If the attribute is absent, the property stays
        /// null.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CatalogId {
            get {
                return this.catalogIdField;
            }
            set {
                this.catalogIdField = value;
            }
        }
    }
}
