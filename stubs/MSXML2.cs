// Stand-in for MSXML2's DOMDocument (COM), which cannot be had here: load and selectNodes on
// System.Xml, with nodes, node lists and attribute maps implementing the interfaces in src/MSXML2.
using System.Collections;
using System.Linq;
using System.Xml;

namespace MSXML2
{
    public class DOMNode : IXMLDOMNode
    {
        protected readonly XmlNode Node;

        public DOMNode(XmlNode node)
        {
            Node = node;
        }

        internal static DOMNode Wrap(XmlNode node) => node == null ? null : new DOMNode(node);

        public IXMLDOMNamedNodeMap attributes => new DOMNamedNodeMap(Node.Attributes);

        public string text
        {
            get => Node.InnerText;
            set => Node.InnerText = value;
        }

        public IXMLDOMNodeList selectNodes(string queryString) => new DOMNodeList(Node.SelectNodes(queryString));
    }

    public class DOMDocument : DOMNode
    {
        public DOMDocument() : base(new XmlDocument())
        {
        }

        /// <summary>
        /// Throws on a missing or malformed file, unlike MSXML's load, which returns false and
        /// reports the error through parseError.
        /// </summary>
        public void load(string xmlSource)
        {
            ((XmlDocument)Node).Load(xmlSource);
        }
    }

    public class DOMNodeList : IXMLDOMNodeList
    {
        private readonly XmlNodeList nodes;

        public DOMNodeList(XmlNodeList nodes)
        {
            this.nodes = nodes;
        }

        public IXMLDOMNode this[int index] => DOMNode.Wrap(nodes[index]);

        public int length => nodes.Count;

        public IEnumerator GetEnumerator() => nodes.Cast<XmlNode>().Select(DOMNode.Wrap).GetEnumerator();
    }

    public class DOMNamedNodeMap : IXMLDOMNamedNodeMap
    {
        private readonly XmlAttributeCollection attributes;

        public DOMNamedNodeMap(XmlAttributeCollection attributes)
        {
            this.attributes = attributes;
        }

        public IXMLDOMNode getNamedItem(string name) => DOMNode.Wrap(attributes?.GetNamedItem(name));

        public IEnumerator GetEnumerator() => attributes.Cast<XmlNode>().Select(DOMNode.Wrap).GetEnumerator();
    }
}
