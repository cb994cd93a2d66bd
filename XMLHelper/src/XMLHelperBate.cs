/*
 * Wraps one XmlDocument loaded from a file path and offers XPath lookups and edits of elements by
 * name, plus LINQ to XML helpers that write new sample documents to the same path. The document
 * and path are static, so every instance and the static methods share whichever file was loaded
 * last. Edits change the in-memory document; some methods save through XMLClose at once, others
 * leave saving to the caller. The LINQ helpers write straight to XmlPath and never reload XMLDoc,
 * so a later XMLClose overwrites what they wrote.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Xml;
using System.Xml.Linq;

namespace XMLHelper
{
    public class XMLHelperBate
    {
        /// <summary>
        /// Static, so constructing a second instance replaces the document seen by every earlier
        /// instance.
        /// </summary>
        static XmlDocument XMLDoc { get; set; }

        public static string XmlPath { get; set; }

        public XMLHelperBate(string path)
        {
            // XMLDoc is replaced before Load runs, so if Load throws, the shared document is empty
            // while XmlPath still holds the previous file's path.
            XMLDoc = new XmlDocument();
            XMLDoc.Load(path);
            XmlPath = path;
        }

        /// <summary>
        /// 关闭文件的同时保存所做的更改
        /// </summary>
        public void XMLClose()
        {
            // Writes the whole in-memory document back over XmlPath; nothing is actually closed,
            // so the instance stays usable afterwards.
            XMLDoc.Save(XmlPath);
        }


        /// <summary>
        /// 创建根节点
        /// </summary>
        public void CreateRoot()
        {

        }




        /// <summary>
        /// 新增节点（无属性）
        /// </summary>
        /// <param name="partentnode">父节点</param>
        /// <param name="childnode">子节点</param>
        /// <param name="value">子节点值</param>
        public void AddNode(string partentnode, string childnode, string value)
        {
            //1.获取父节点
            XmlNode partXmlNode = XMLDoc.SelectSingleNode("//" + partentnode);

            //2.创建子节点
            XmlElement childXmlElement = XMLDoc.CreateElement(childnode);
            // InnerText on a new element stores value as a text node with markup characters
            // escaped, so value is never parsed as XML.
            childXmlElement.InnerText = value;

            //3.将创建的节点插入父节点
            partXmlNode.AppendChild(childXmlElement);
            // Saves at once, so each added node costs a full file write; the parent is the first
            // element with that name anywhere in the document, found by the "//" query.
            XMLClose();
        }


        /// <summary>
        /// 新增节点（带属性）
        /// </summary>
        /// <param name="partentNode">父节点</param>
        /// <param name="childNode">子节点</param>
        /// <param name="value">子节点值</param>
        /// <param name="param">子节点属性集合(属性名为key,值为value)</param>
        public void AddNodeAttribute(string partentNode, string childNode, string value, NameValueCollection param)
        {
            //1.获取父节点
            XmlNode partXmlNode = XMLDoc.SelectSingleNode("//" + partentNode);

            //2.创建子节点
            XmlElement childXmlElement = XMLDoc.CreateElement(childNode);
            childXmlElement.InnerText = value;
            //添加属性节点
            if (param != null && param.Count > 0)
            {
                // Unlike AddNode, nothing here calls XMLClose, so the new element reaches the file
                // only when XMLClose or a saving method runs later.
                foreach (string key in param.AllKeys)
                {
                    // SetAttribute overwrites an existing attribute of the same name; a key added
                    // several times to the collection yields its values joined by commas from the
                    // indexer.
                    childXmlElement.SetAttribute(key, param[key]);
                }
            }
            //3.将创建的节点插入父节点
            partXmlNode.AppendChild(childXmlElement);
        }




        /// <summary>
        /// 修改节点（包括属性）
        /// </summary>
        /// <param name="partentnode">父节点</param>
        /// <param name="childnode">子节点</param>
        /// <param name="value">修改的值</param>
        /// <param name="param">修改的属性值</param>
        public bool EditNode(string partentnode, string childnode, string value, NameValueCollection param)
        {
            // Only direct children of the first partentnode element are searched, and the matched
            // element keeps its text; value serves only to pick it. Each child is cast to
            // XmlElement, so the parent must hold only element children.
            XmlNodeList nodeList = XMLDoc.SelectSingleNode("//" + partentnode).ChildNodes;
            bool isedit = false;

            foreach (XmlNode xmlNode in nodeList)
            {
                XmlElement elmt = (XmlElement)xmlNode;
                // The first child with both the name and the text is the one edited.
                if (elmt.InnerText.Equals(value) && elmt.Name == childnode)
                {
                    if (param != null && param.Count > 0)
                    {
                        foreach (string key in param.AllKeys)
                        {
                            elmt.SetAttribute(key, param[key]);
                        }
                    }
                    // Saving only on a match leaves the file untouched when nothing changed.
                    isedit = true;
                    XMLClose();
                    break;
                }
            }
            // False when no child matched, and then nothing is saved.
            return isedit;
        }



        /// <summary>
        /// 修改子节点（包括属性）
        /// </summary>
        /// <param name="partentNode">父节点</param> 
        /// <param name="chileNode">子节点</param>
        /// <param name="value">属性值value</param>
        /// <param name="param">属性 id</param>
        public bool EditNodeAttribute(string partentNode, string chileNode, string value, NameValueCollection param)
        {
            bool isedit = false;
            //修改名称时执行
            XmlNodeList nodeList = XMLDoc.SelectNodes("//" + partentNode + "//" + chileNode);
            // The query matches chileNode elements at any depth under any partentNode element, in
            // document order. Example: param {id=5, title=x} sets the text, id and title of the
            // first element whose id is "5", then saves.
            foreach (XmlNode xmlNode in nodeList)
            {
                XmlElement elmt = (XmlElement)xmlNode;
                // The first chileNode element whose id is param["id"] gets the text and the
                // attributes. param must not be null here; its indexer returns null for a missing
                // "id" key, which matches only when the element also lacks an id attribute.
                if (elmt.Name == chileNode && elmt.GetAttribute("id") == param["id"])
                {
                    elmt.InnerText = value;
                    isedit = true;
                    foreach (string key in param.AllKeys)
                    {
                        elmt.SetAttribute(key, param[key]);
                    }
                    XMLClose();
                    break;
                }
            }
            return isedit;
        }


        /// <summary>
        /// Returns the largest integer id attribute among articleinfo elements under articleroot,
        /// or 0 when none has one. Example: ids "3", "" and "12" give 12, the empty one being
        /// skipped. A non-numeric id makes Convert.ToInt32 throw FormatException, and negative ids
        /// never beat the starting 0.
        /// </summary>
        public int GetMaxId()
        {
            int rel = 0;
            XmlNodeList nodeList = XMLDoc.SelectNodes("//articleroot//articleinfo");
            if (nodeList != null && nodeList.Count > 0)
            {
                foreach (XmlNode xmlNode in nodeList)
                {
                    XmlElement elmt = (XmlElement)xmlNode;
                    if (!string.IsNullOrEmpty(elmt.GetAttribute("id")))
                    {
                        if (rel < Convert.ToInt32(elmt.GetAttribute("id")))
                        {
                            rel = Convert.ToInt32(elmt.GetAttribute("id"));
                        }
                    }
                }
            }


            return rel;
        }


        /// <summary>
        /// Recursive depth-first search; the first matching element, at this level or found in a
        /// deeper call, stops the loop and sets byn.
        /// </summary>
        public bool EditNode(XmlNodeList list, string partentnode, string childnode, string value)
        {
            bool byn = false;
            foreach (XmlNode xmlNode in list)
            {
                //判断节点类型
                if (xmlNode.NodeType != XmlNodeType.Element)
                    continue;
                // Comments, text and other non-element nodes were skipped above, so this cast only
                // ever sees elements.
                XmlElement elmt = (XmlElement)xmlNode;
                if (elmt.Name == childnode)
                {
                    //节点为子节点时但是却有子节点信息               
                    elmt.InnerText = value;
                    byn = true;
                    break;//跳出循环
                }
                else
                {
                    //当前节点有子节点时
                    XmlNodeList childList = elmt.ChildNodes;
                    // Example: childnode c over [a(b, c), c] skips a, recurses into b (no
                    // children, false), then finds a's c, sets its text and returns true, so the
                    // later top-level c is left alone. Nothing is saved here; call XMLClose to
                    // persist.
                    if (EditNode(childList, partentnode, childnode, value))
                    {
                        byn = true;
                        break;
                    }
                }
            }
            return byn;
        }



        /// <summary>
        /// 获取某一节点的值
        /// </summary>
        public string GetValue(string partentnode, string childnode)
        {
            string value = string.Empty;
            // With a parent name, the text of the first childnode element under any partentnode
            // element is returned, or an empty string when the parent or the child is absent.
            if (!string.IsNullOrEmpty(partentnode))
            {
                XmlNode xmlNode = XMLDoc.SelectSingleNode("//" + partentnode);
                if (xmlNode != null)
                {
                    // The childnode elements under partentnode; the text of the first one is returned.
                    XmlNodeList list = XMLDoc.SelectNodes("//" + partentnode + "//" + childnode);
                    if (list != null)
                    {
                        foreach (XmlNode item in list)
                        {
                            XmlElement elmt;
                            try
                            {
                                elmt = (XmlElement)item;
                                if (elmt.Name == childnode)
                                {
                                    value = elmt.InnerText;
                                    break;
                                }
                            }
                            catch (Exception)
                            {

                                throw;
                            }


                        }
                    }
                }
            }
            else
            {
                // Without a parent name, the first childnode element anywhere is read; itemRoot is
                // dereferenced directly, so such an element must exist.
                var itemRoot = XMLDoc.SelectSingleNode("//" + childnode);
                value = itemRoot.InnerText;
            }

            return value;
        }


        /// <summary>
        /// 分级查找节点
        /// </summary>
        /// <param name="partentnode">在哪个节点中查找</param>
        /// <returns>返回查找节点</returns>
        public XmlNodeList SelectNodes(string partentnode)
        {
            // Returns every element named partentnode at any depth, in document order.
            XmlNodeList list = XMLDoc.SelectNodes("//" + partentnode);
            return list;
        }


        public void CreateXMLLinq()
        {
            // Overwrites the file at XmlPath with a document whose only element is Root holding
            // the text root; XMLDoc is not reloaded, so a later XMLClose writes the old content
            // back.
            XDocument xmlDoc = new XDocument(new XDeclaration("1.0", "utf-8", "yes"), new XElement("Root", "root"));
            xmlDoc.Save(XmlPath);
        }



        public static void CreateCategories()
        {
            // Each Category gets a new Guid as a CategoryID child element, so ids differ on every
            // call; the result goes to XmlPath, the path set by the most recently constructed
            // instance.
            XElement xmlDoc = new XElement("Categories",
        new XElement("Category",
            new XElement("CategoryID", Guid.NewGuid()),
            new XElement("CategoryName", "Beverages")),
        new XElement("Category",
            new XElement("CategoryID", Guid.NewGuid()),
            new XElement("CategoryName", "Condiments")),
        new XElement("Category",
            new XElement("CategoryID", Guid.NewGuid()),
            new XElement("CategoryName", "Confections")
            ));
            xmlDoc.Save(XmlPath);
        }


        /// <summary>
        /// 创建节点属性
        /// </summary>
        public static XElement CreateCategoriesByXAttribute()
        {
            // Same three categories with CategoryID as an attribute instead of a child element;
            // the element is both saved and returned so RemoveAttribute can change it.
            XElement xmlDoc = new XElement("Categories",
        new XElement("Category",
            new XAttribute("CategoryID", Guid.NewGuid()),
            new XElement("CategoryName", "Beverages")),
        new XElement("Category",
            new XAttribute("CategoryID", Guid.NewGuid()),
            new XElement("CategoryName", "Condiments")),
        new XElement("Category",
            new XAttribute("CategoryID", Guid.NewGuid()),
            new XElement("CategoryName", "Confections")
            ));
            xmlDoc.Save(XmlPath);
            return xmlDoc;
        }


        public static void RemoveAttribute()
        {
            // The file is written twice: once with every id inside CreateCategoriesByXAttribute,
            // then again after the removal.
            var xmlDoc = CreateCategoriesByXAttribute();
            // Element returns only the first Category, so only Beverages loses its CategoryID
            // while the other two keep theirs.
            var xmlCategoryAttribute = xmlDoc.Element("Category").Attribute("CategoryID");
            xmlCategoryAttribute.Remove();
            xmlDoc.Save(XmlPath);
        }




    }
}
