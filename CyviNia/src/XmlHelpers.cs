/*
 * Static helpers over System.Xml: XmlSerializer round trips between objects and XmlDocument,
 * checks that a document has every element path and attribute of a template, and small node,
 * attribute and inner-text utilities. Most utilities locate nodes with XPath. The template checks
 * load the template text and walk its elements depth first, building an absolute path from element
 * names, and stop at the first path or attribute missing from the target. Most lookups swallow
 * errors and fall back to null, an empty string or the caller's default. Template parsing,
 * attribute appending and child creation throw.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using System.IO;
using System.Security;

namespace CyviNia
{
    public class XmlHelpers
    {
        public XmlHelpers() { }

        /// <summary>
        /// Serializes an object according to how it is annotated using
        /// the System.Xml.Serialization.XmlAttribute class.
        /// </summary>
        public static XmlDocument Serialize(object input_object, Type object_type)
        {
            // The serializer writes into a StringWriter and the text is reloaded, so the document
            // holds what XmlSerializer produced; any failure, including a type XmlSerializer
            // cannot handle, returns null.
            XmlDocument output = new XmlDocument();
            StringWriter writer = new StringWriter();
            try 
            {
                XmlSerializer xs = 
                    new XmlSerializer(object_type);
                xs.Serialize(writer, input_object);
                output.LoadXml(writer.ToString());
            }
            catch 
            {
                output = null;
            }
            // The writer is closed whether or not serialization succeeded, and errors from closing
            // are ignored.
            try 
            {
                writer.Close();
            }
            catch {}
            return output;
        }

        /// <summary>
        /// Converts an xml document into an object according
        /// to how it is annotated using the System.Xml.Serialization.XmlAttribute class.
        /// </summary>
        public static object Deserialize(XmlDocument xmldoc, Type object_type)
        {
            object output = null;
            StringReader reader = null;
            try 
            {
                XmlSerializer xs = 
                    new XmlSerializer(object_type);
                // The document goes back to text through OuterXml before XmlSerializer reads it; a
                // null xmldoc or a type that does not match the XML ends in the catch and yields
                // null.
                reader = new StringReader(xmldoc.OuterXml);
                output = xs.Deserialize(reader);
            }
            catch 
            {
                output = null;
            }
            try 
            {
                // reader is still null when the failure came before it was created; the exception
                // Close then raises is swallowed.
                reader.Close();
            }
            catch {}
            return output;
        }

        /// <summary>
        /// A missing or malformed file returns null, the same result as a failed deserialization.
        /// </summary>
        public static object Deserialize(string fullpath, Type object_type)
        {
            try {
                XmlDocument xmldoc = new XmlDocument();
                // Without a resolver, loading does not fetch external DTDs or entities the file
                // refers to.
                xmldoc.XmlResolver = null;
                xmldoc.Load(fullpath);
                return XmlHelpers.Deserialize(xmldoc, object_type);
            }
            catch
            {
            }
            return null;
        }

        /// <summary>
        /// Returns false for a null document and throws when the template is not well-formed XML.
        /// Otherwise it returns true only when every template element path exists in xmldoc with at
        /// least the template's attribute names. Values are not compared, and extra content in
        /// xmldoc is allowed.
        /// </summary>
        public static bool ValidateDocument(XmlDocument xmldoc, string xml)
        {
            if (xmldoc == null)
            {
                return false;
            }
            XmlDocument test_doc = new XmlDocument();
            test_doc.XmlResolver = null;
            try
            {
                test_doc.LoadXml(xml);
            }
            catch (Exception ex)
            {
                throw new Exception("Invalid Template Xml: " + ex.Message);
            }
            return XmlHelpers.ValidateDocument_ProcessNode(xmldoc, "", test_doc.DocumentElement);
        }

        private static bool ValidateDocument_ProcessNode(XmlDocument xmldoc, string test_xpath, XmlNode test_node)
        {
            // Paths use element names only: template <a><b x=""/></a> checks /a, then /a/b and its
            // attribute x. SelectSingleNode takes the first match, so same-named template siblings
            // are all checked against the first such element in xmldoc.
            test_xpath = test_xpath + "/" + test_node.Name;
            XmlNode xmldoc_node = xmldoc.SelectSingleNode(test_xpath);
            if (xmldoc_node == null)
            {
                return false;
            }
            foreach (XmlAttribute att in test_node.Attributes)
            {
                if (xmldoc_node.Attributes[att.Name] == null)
                {
                    return false;
                }
            }
            // Only element children recurse; text, comments and other template nodes are ignored.
            foreach (XmlNode xn in test_node.ChildNodes)
            {
                if (xn.NodeType == XmlNodeType.Element)
                {
                    if (!ValidateDocument_ProcessNode(xmldoc, test_xpath, xn))
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Parses the template the same way and returns the result of the same path and attribute
        /// walk, run through UpdateDocument_ProcessNode.
        /// </summary>
        public static bool UpdateDocument(XmlDocument xmldoc, string xml)
        {
            if (xmldoc == null)
            {
                return false;
            }
            XmlDocument test_doc = new XmlDocument();
            test_doc.XmlResolver = null;
            try
            {
                test_doc.LoadXml(xml);
            }
            catch (Exception ex)
            {
                throw new Exception("Invalid Template Xml: " + ex.Message);
            }
            return XmlHelpers.UpdateDocument_ProcessNode(xmldoc, "", test_doc.DocumentElement);
        }

        /// <summary>
        /// Same steps as ValidateDocument_ProcessNode but public, so a caller can start from a
        /// prefix such as "/Root", which makes a template element X be looked up at /Root/X.
        /// </summary>
        public static bool UpdateDocument_ProcessNode(XmlDocument xmldoc, string test_xpath, XmlNode test_node)
        {
            test_xpath = test_xpath + "/" + test_node.Name;
            XmlNode xmldoc_node = xmldoc.SelectSingleNode(test_xpath);
            if (xmldoc_node == null)
            {
                return false;
            }
            foreach (XmlAttribute att in test_node.Attributes)
            {
                if (xmldoc_node.Attributes[att.Name] == null)
                {
                    return false;
                }
            }
            foreach (XmlNode xn in test_node.ChildNodes)
            {
                if (xn.NodeType == XmlNodeType.Element)
                {
                    if (!XmlHelpers.UpdateDocument_ProcessNode(xmldoc, test_xpath, xn))
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Prevents xml node injection by not allowing xml node declarations embedded
        /// in the xml content.
        /// </summary>
        public static string CleanXml(string xml)
        {
            // Assigning InnerText stores the input as one text node, and reading InnerXml writes
            // it back with markup escaped, so "<b>&" comes back as "&lt;b&gt;&amp;".
            XmlDocument xmldoc = new XmlDocument();
            xmldoc.LoadXml("<Root></Root>");
            XmlNode root = xmldoc.SelectSingleNode("//Root");
            root.InnerText = xml;
            return root.InnerXml;
        }

        /// <summary>
        /// Convenience method to do a selected dropdown (this is a hack, form elements
        /// are far too rudamentary in XHTML)
        /// </summary>
        public static String GetComboBoxXml(XmlNode parentNode, string attrName, string nodeName)
        {
            string xml = "";
            // SecurityElement.Escape turns <, >, &, quotes and apostrophes into entities. It
            // returns null for a missing attribute or element, which concatenates as an empty
            // value.
            xml = "<ComboBox selected=\"" + SecurityElement.Escape(parentNode.Attributes["selected"]?.Value) + "\">";
            foreach (XmlNode itemNode in parentNode)
            {
                if (itemNode.NodeType != XmlNodeType.Element)
                {
                    continue;
                }
                // Example: child <Opt id="1"><Name>A</Name></Opt> with attrName "id" and nodeName
                // "Name" adds <Item displaytext="A" value="1"/>.
                xml = xml + "<Item displaytext=\"";
                xml = xml + SecurityElement.Escape(itemNode[nodeName]?.InnerText) + "\" value=\"";
                xml = xml + SecurityElement.Escape(itemNode.Attributes[attrName]?.InnerText) + "\"/>";
            }
            xml = xml + "</ComboBox>";
            return xml;
        }

        /// <summary>
        /// Creates the attribute in node's own document and appends it;
        /// XmlAttributeCollection.Append replaces an existing attribute of the same name, so the
        /// call also updates values. Any failure, such as a null node or an invalid name, is
        /// reported as a new exception with a fixed message.
        /// </summary>
        public static XmlAttribute AppendAttribute(XmlNode node, string attribute_name, string attribute_value)
        {
            try
            {
                XmlAttribute att = node.OwnerDocument.CreateAttribute(attribute_name);
                if (att != null)
                {
                    att.Value = attribute_value;
                    att = node.Attributes.Append(att);
                    return att;
                }
            }
            catch
            {
                throw new Exception("Unable to append attribute");
            }
            // Reached only if CreateAttribute returns null.
            return null;
        }

        public static XmlNode CopyNode(XmlNode sourceNode, XmlNode destinationNode)
        {
            return CopyNode(sourceNode, destinationNode, true);
        }

        //http://msdn.microsoft.com/en-us/library/system.xml.xmlnode.clonenode(VS.80).aspx
        public static XmlNode CopyNode(XmlNode sourceNode, XmlNode destinationNode, bool copyAttributes)
        {
            // Returns the new element, or null when either node is null or the element could not
            // be created; exceptions after creation are swallowed and the element is returned as
            // far as it was built.
            XmlNode output = null;
            try
            {
                if (sourceNode == null)
                {
                    return null;
                }
                if (destinationNode == null)
                {
                    return null;
                }
                // note appending it with the name sets the document correctly
                string nodeName = sourceNode.LocalName;
                output = XmlHelpers.CreateChildNode(destinationNode, nodeName);
                if (output == null)
                {
                    return null;
                }
                // Setting InnerXml from the source's text rebuilds the children inside the
                // destination document instead of moving nodes between documents.
                output.InnerXml = sourceNode.InnerXml;
                if (copyAttributes)
                {
                    CopyAttributes(sourceNode, output);
                }
            }
            catch
            {
            }
            return output;
        }

        /// <summary>
        /// Does nothing when either node is null or the source has no attributes; each attribute is
        /// handled on its own, so one failure does not stop the rest.
        /// </summary>
        public static void CopyAttributes(XmlNode sourceNode, XmlNode destinationNode)
        {
            if (sourceNode == null)
            {
                return;
            }
            if (sourceNode.Attributes == null)
            {
                return;
            }
            if (sourceNode.Attributes.Count <= 0)
            {
                return;
            }
            if (destinationNode == null)
            {
                return;
            }
            // set build blank attributes in the destination node that do not
            // exist
            foreach (XmlAttribute att in sourceNode.Attributes)
            {
                try
                {
                    // Only LocalName is passed, so a prefixed source attribute such as x:id lands
                    // on the destination as id with no namespace.
                    XmlHelpers.AppendAttribute(destinationNode, att.LocalName, att.Value);
                }
                catch
                {
                }
            }
            // now copy the attributes source node to this node  
            foreach (XmlAttribute att in sourceNode.Attributes)
            {
                try
                {
                    destinationNode.Attributes[att.LocalName].Value = att.Value;
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Note the parameter order: destination first. Concatenating both InnerXml strings and
        /// reparsing puts copies of the source's children after the destination's, so
        /// &lt;d&gt;&lt;a/&gt;&lt;/d&gt; and &lt;s&gt;&lt;b/&gt;&lt;/s&gt; give
        /// &lt;d&gt;&lt;a/&gt;&lt;b/&gt;&lt;/d&gt;. The destination's old child nodes are replaced
        /// by reparsed copies, and the source is left unchanged.
        /// </summary>
        public static void CopyChildNodes(XmlNode destinationNode, XmlNode sourceNode)
        {
            // do things this way because documents are bound to the XmlDocument when nodes
            // are found and it's easier to just work with inner xml
            string destinationXml = destinationNode.InnerXml;
            string sourceXml = sourceNode.InnerXml;
            destinationXml = destinationXml + sourceXml;
            destinationNode.InnerXml = destinationXml;
        }
        
        #region Create Child Node

        /// <summary>
        /// These overloads append, placing the new element after any existing children.
        /// </summary>
        public static XmlNode CreateChildNode(XmlNode parentNode, string childNodeName)
        {
            return CreateChildNode(parentNode, childNodeName, true);
        }

        internal static XmlNode CreateChildNode(XmlDocument xmldoc, string childNodeName)
        {
            return CreateChildNode(xmldoc, childNodeName, true);
        }

        //http://support.microsoft.com/default.aspx?scid=kb;en-us;315514
        //http://support.microsoft.com/default.aspx?scid=kb;en-us;266618
        public static XmlNode CreateChildNode(XmlDocument xmldoc, string childNodeName, bool append)
        {
            // A document without a root element has nowhere to attach the child, so null is
            // returned; otherwise the element goes under the root.
            XmlNode parentNode = xmldoc.DocumentElement;
            if (parentNode == null)
            {
                return null;
            }
            return CreateChildNode(parentNode, childNodeName, append);
        }

        public static XmlNode CreateChildNode(XmlNode parentNode, string childNodeName, bool append)
        {
            try
            {
                // The element is created by the parent's owner document so it can be inserted
                // there, and the inserted node is returned; an invalid name makes CreateElement
                // throw out of the method.
                XmlNode retvalNode = parentNode.OwnerDocument.CreateElement(childNodeName);
                if (append)
                {
                    return parentNode.AppendChild(retvalNode);
                }
                else
                {
                    return parentNode.PrependChild(retvalNode);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion

        #region Get/Set Innertext

        /// <summary>
        /// Returns the text of the first node matching xpath; no match and an invalid XPath both
        /// give an empty string.
        /// </summary>
        public static string GetInnerText(XmlDocument xmldoc, string xpath)
        {
            string retval = "";
            try
            {
                XmlNode n = null;
                n = xmldoc.SelectSingleNode(xpath);
                if (n == null)
                {
                    return "";
                }
                retval = n.InnerText;
            }
            catch {} // no need to trap errors
            return retval;
        }

        /// <summary>
        /// Relative paths such as "Name" are evaluated from parentNode.
        /// </summary>
        public static string GetInnerText(XmlNode parentNode, string xpath)
        {
            string retval = "";
            try
            {
                XmlNode n = parentNode.SelectSingleNode(xpath);
                if (n == null)
                {
                    return "";
                }
                retval = n.InnerText;
            }
            catch { } // no need to trap errors
            return retval;
        }

        /// <summary>
        /// Replaces all children of the first matching node with a single text node; a missing node
        /// or a bad XPath leaves the document untouched.
        /// </summary>
        public static void SetInnerText(XmlDocument xmldoc, string xpath, string text)
        {
            try
            {
                XmlNode n = null;
                n = xmldoc.SelectSingleNode(xpath);
                if (n == null)
                {
                    return;
                }
                n.InnerText = text;
            }
            catch { } // no need to trap errors
        }

        public static void SetInnerText(XmlNode parentNode, string xpath, string text)
        {
            try
            {
                XmlNode n = parentNode.SelectSingleNode(xpath);
                if (n == null)
                {
                    return;
                }
                n.InnerText = text;
            }
            catch { } // no need to trap errors
        }

        /// <summary>
        /// Every child of parentNode, elements included, is replaced by the text.
        /// </summary>
        public static void SetInnerText(XmlNode parentNode, string text)
        {
            try
            {
                parentNode.InnerText = text;
            }
            catch { } // no need to trap errors
        }

        #endregion

        #region Get/Set Attributes

        /// <summary>
        /// Reads the attribute on parentNode itself. Boolean.Parse accepts "true" or "false" in any
        /// letter case. An absent attribute reads as "", which fails to parse and yields
        /// default_value.
        /// </summary>
        public static Boolean GetAttributeBoolValue(XmlNode parentNode, string attribute_name, bool default_value)
        {
            bool retval = default_value;
            try
            {
                retval = Boolean.Parse(GetAttributeValue(parentNode, attribute_name));
            }
            catch { } // dismiss errors
            return retval;
        }

        /// <summary>
        /// A missing node, a missing attribute or text double.Parse rejects under the current
        /// culture all give default_value.
        /// </summary>
        public static double GetAttributeValueAsDouble(XmlDocument doc, string xpath, string attribute_name, double default_value)
        {
            double retval = default_value;
            try
            {
                retval = double.Parse(GetAttributeValue(doc, xpath, attribute_name));
            }
            catch { } // dismiss errors
            return retval;
        }

        /// <summary>
        /// The "." XPath selects parentNode itself.
        /// </summary>
        public static string GetAttributeValue(XmlNode parentNode, string attribute_name)
        {
            return GetAttributeValue(parentNode, ".", attribute_name);
        }

        /// <summary>
        /// An empty string comes back for a missing node, a missing attribute, an invalid XPath or
        /// a node without attributes, the same as for an attribute whose value is empty.
        /// </summary>
        public static string GetAttributeValue(XmlDocument xmldoc, string xpath, string attribute_name)
        {
            string retval = "";
            try
            {
                XmlNode node = null;
                node = xmldoc.SelectSingleNode(xpath);
                if (node == null)
                {
                    return "";
                }
                XmlAttribute att = null;
                att = node.Attributes[attribute_name];
                if (att == null)
                {
                    return "";
                }
                retval = att.Value;
            }
            catch { } // no need to trap errors
            return retval;
        }

        public static string GetAttributeValue(XmlNode parentNode, string xpath, string attribute_name)
        {
            string retval = "";
            try
            {
                XmlNode node = null;
                node = parentNode.SelectSingleNode(xpath);
                if (node == null)
                {
                    return "";
                }
                XmlAttribute att = null;
                att = node.Attributes[attribute_name];
                if (att == null)
                {
                    return "";
                }
                retval = att.Value;
            }
            catch { } // no need to trap errors
            return retval;
        }

        /// <summary>
        /// Sets the attribute on parentNode itself through the "." XPath.
        /// </summary>
        public static void SetAttributeValue(XmlNode parentNode, string attribute_name, string attribute_value)
        {
            SetAttributeValue(parentNode, ".", attribute_name, attribute_value);
        }

        /// <summary>
        /// Only an existing attribute is updated; a missing node or attribute is skipped silently,
        /// and AppendAttribute is the method that adds one.
        /// </summary>
        public static void SetAttributeValue(XmlDocument xmldoc, string xpath, string attribute_name, string attribute_value)
        {
            try
            {
                XmlNode node = null;
                node = xmldoc.SelectSingleNode(xpath);
                if (node == null)
                {
                    return;
                }
                XmlAttribute att = null;
                att = node.Attributes[attribute_name];
                if (att == null)
                {
                    return;
                }
                att.Value = attribute_value;
            }
            catch { } // no need to trap errors
        }

        public static void SetAttributeValue(XmlNode parentNode, string xpath, string attribute_name, string attribute_value)
        {
            try
            {
                XmlNode node = null;
                node = parentNode.SelectSingleNode(xpath);
                if (node == null)
                {
                    return;
                }
                XmlAttribute att = null;
                att = node.Attributes[attribute_name];
                if (att == null)
                {
                    return;
                }
                att.Value = attribute_value;
            }
            catch { } // no need to trap errors
        }

        #endregion
    }
}
