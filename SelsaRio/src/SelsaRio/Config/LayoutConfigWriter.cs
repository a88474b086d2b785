/*
 * Serializes a LayoutConfig and a tree of group and device nodes into an indented UTF-8 XML file
 * at the config's FileName. Write builds the whole document in memory first: dimensions, the
 * autoRefresh timer, the monitor thresholds, and then a DeviceList filled by recursiveWriteNode.
 * recursiveWriteNode walks the tree and uses the static doc field that Write assigns. The file is
 * opened and saved only after everything is built, so a failure while building leaves the file on
 * disk untouched. Failures are reported through the return value and LastException rather than
 * thrown.
 */
using System;
using System.Linq;
using System.Text;
using System.Xml;
using System.Windows.Forms;

namespace SelsaRio.Config
{
    class LayoutConfigWriter
    {
        /// <summary>
        /// Holds the exception from the most recent failed Write. A successful Write does not clear
        /// it, so check the return value first.
        /// </summary>
        private static Exception m_lastException;

        public enum WriteResults { UNKNOWN, ERROR, SUCCESS }

        /// <summary>
        /// Returns SUCCESS or ERROR and never throws. Any exception, including malformed device XML
        /// or an unwritable path, is caught and stored in LastException. A null deviceList still
        /// writes an empty DeviceList element.
        /// </summary>
        public static WriteResults Write(LayoutConfig config, TreeNodeCollection deviceList)
        {
            WriteResults result;

            try
            {
                // Create our XML document object
                doc = new XmlDocument();

                // Add the XML declaration and root node
                XmlNode dtdNode = doc.CreateXmlDeclaration("1.0", "UTF-8", null);
                doc.AppendChild(dtdNode);

                // The element names and their nesting match the paths LayoutConfigReader queries
                // when it reads .cpt files.
                XmlNode configurationNode = doc.CreateElement("configuration");
                doc.AppendChild(configurationNode);

                // Add our dimensions
                XmlNode dimeNode = doc.CreateElement("dimensions");
                configurationNode.AppendChild(dimeNode);

                XmlNode tempNode;

                // Add our row and column dimesions.
                tempNode = doc.CreateElement("row");
                tempNode.AppendChild(doc.CreateTextNode(config.Rows.ToString()));
                dimeNode.AppendChild(tempNode);

                // Add our row and column dimesions.
                tempNode = doc.CreateElement("column");
                tempNode.AppendChild(doc.CreateTextNode(config.Cols.ToString()));
                dimeNode.AppendChild(tempNode);

                // Add our auto refresh
                XmlNode autoRefreshNode = doc.CreateElement("autoRefresh");
                tempNode = doc.CreateElement("timer");
                tempNode.AppendChild(doc.CreateTextNode(config.AutoRefreshTimer.ToString()));
                autoRefreshNode.AppendChild(tempNode);
                configurationNode.AppendChild(autoRefreshNode);

                // Add our monitors
                XmlNode monitorNode = doc.CreateElement("monitors");

                // lamp hours
                XmlNode lampNode = doc.CreateElement("lampHours");
                XmlNode warnPctNode = doc.CreateElement("warningAtPct");
                warnPctNode.AppendChild(doc.CreateTextNode(config.LampHoursWarningPct.ToString()));
                lampNode.AppendChild(warnPctNode);
                monitorNode.AppendChild(lampNode);

                // image processor temperature
                XmlNode imageProcTempNode = doc.CreateElement("imageProcTemperature");
                XmlNode imageProcWarn = doc.CreateElement("warningTemperature");
                XmlNode imageProcCritical = doc.CreateElement("criticalTemperature");
                imageProcWarn.AppendChild(doc.CreateTextNode(config.ImageProcTempWarning.ToString()));
                imageProcCritical.AppendChild(doc.CreateTextNode(config.ImageProcTempCritical.ToString()));
                imageProcTempNode.AppendChild(imageProcWarn);
                imageProcTempNode.AppendChild(imageProcCritical);
                monitorNode.AppendChild(imageProcTempNode);

                configurationNode.AppendChild(monitorNode);

                // Add our devices.
                XmlNode devicesNode = doc.CreateElement("DeviceList");
                if (deviceList != null)
                {
                    recursiveWriteNode(deviceList, devicesNode);
                }

                configurationNode.AppendChild(devicesNode);

                // Save the doc to the file and exit.
                XmlTextWriter writer = new XmlTextWriter(config.FileName, System.Text.Encoding.UTF8);
                try
                {
                    writer.Formatting = Formatting.Indented;
                    doc.Save(writer);
                }
                finally
                {
                    writer.Close();
                }

                result = WriteResults.SUCCESS;
            }
            catch (Exception e)
            {
                m_lastException = e;
                result = WriteResults.ERROR;
            }
            return result;
        }

        /// <summary>
        /// XML Document.
        /// </summary>
        private static XmlDocument doc = null;

        /// <summary>
        /// Called to write a set of TreeNode's to the XML document. Checks to see if the
        /// node is a device or a group and writes out the information in the node.
        /// </summary>
        /// <param name="treeNodes">Set of nodes to write.</param>
        /// <param name="xmlNode">XML Node to append nodes to.</param>
        private static void recursiveWriteNode(TreeNodeCollection treeNodes, XmlNode xmlNode)
        {
            // for each TreeNode in our collection, figure out if we have a valid device
            // or group tree node and attach it to our parent.
            foreach (TreeNode treeNode in treeNodes)
            {
                // If the node is a group, create a group node.
                if (treeNode is DeviceListItem == false)
                {
                    // Any TreeNode that is not a DeviceListItem is written as a Group named by its
                    // Text, and its children are written beneath it. All elements come from the
                    // static doc that Write assigned before this call.
                    XmlNode groupNode = doc.CreateElement("Group");
                    XmlAttribute groupAttr = doc.CreateAttribute("name");
                    groupAttr.Value = treeNode.Text;
                    groupNode.Attributes.Append(groupAttr);
                    xmlNode.AppendChild(groupNode);

                    // Recursively go through this node again and check for more 
                    // groups and devices.
                    recursiveWriteNode(treeNode.Nodes, groupNode);
                }
                else
                {
                    // Could be a device. Check the XML members for
                    // valid data. If valid, it is a device.
                    string devXML = "";

                    // trying to get the device to convert to a string
                    if (((DeviceListItem)treeNode).Device != null)
                    {

                        // A Device whose toXml throws falls back to the item's stored XML, and so
                        // does an item with no Device at all.
                        try
                        {
                            devXML = ((DeviceListItem)treeNode).Device.toXml();
                        }
                        catch (Exception)
                        {
                            devXML = ((DeviceListItem)treeNode).XML;
                        }

                    }

                    else
                    {
                        devXML = ((DeviceListItem)treeNode).XML;
                    }

                    // Items that yield null or empty XML are skipped silently, so they are absent
                    // from the saved file.
                    if (devXML != null && devXML != "")
                    {
                        XmlDocumentFragment df = doc.CreateDocumentFragment();
                        // Carriage returns, newlines and tabs are stripped before parsing, so a
                        // device whose XML spans several indented lines becomes a single line such
                        // as <device><name>A</name></device>. The same characters inside values
                        // are removed too. If the XML is malformed, setting InnerXml throws and
                        // the whole Write returns ERROR.
                        devXML = devXML.Replace("\r", "");
                        devXML = devXML.Replace("\n", "");
                        devXML = devXML.Replace("\t", "");
                        df.InnerXml = devXML;
                        xmlNode.AppendChild(df);
                    }
                }
            }
        }

        /// <summary>
        /// Accessor to the last exception that was encountered 
        /// for this XML write.
        /// </summary>
        /// <returns>Exception.</returns>
        public static Exception LastException
        {
            get
            {
                return m_lastException;
            }
        }
    }
}
