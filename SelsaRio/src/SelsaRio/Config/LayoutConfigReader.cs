/*
 * Loads a wall layout file into a LayoutConfig, choosing the parser by file extension. Read parses
 * the file into an XPathDocument and passes one shared navigator to the format readers. Files
 * ending in .twist, .cal and .wmcfg yield a flat DeviceConfigList. Files ending in .cpt yield a
 * tree of DeviceNode groups and devices, plus grid size, monitor thresholds and the refresh timer.
 * The .cpt readers run in a fixed order on that one navigator; ReadCptDevices moves it, so Read
 * returns it to the root before the relative paths used afterwards. Any exception aborts the read,
 * returns null and is kept in LastException.
 */
using System;
using System.Linq;
using System.Xml;
using System.Xml.XPath;
using System.Collections.ObjectModel;
using System.Windows.Forms;

namespace SelsaRio.Config
{
    /// <summary>
    /// One node of the device tree built from .cpt files. A group has name set and device null, a
    /// device has device set and name null, and the root has neither. children holds further
    /// DeviceNode objects.
    /// </summary>
    public class DeviceNode
    {
        public System.Collections.ArrayList children;
        public String name;
        public DeviceConfig device;

        public DeviceNode()
        {
            this.children = new System.Collections.ArrayList();
            this.name = null;
            this.device = null;
        }
    }

    class LayoutConfigReader
    {
        private ReadResults m_lastReadResult;
        private Exception m_lastException;
        /// <summary>
        /// Elements in .twist files must be in this namespace for the cd prefix in the query to
        /// match them.
        /// </summary>
        private static string TWIST_NAMESPACE = "http://www.talnenix.com/warping";
        private static string AUTOCAL_NAMESPACE = "";

        public ReadResults LastReadResult
        {
            get { return m_lastReadResult; }
        }

        public Exception LastException
        {
            get { return m_lastException; }
        }

        public enum ReadResults { UNKNOWN, ERROR, SUCCESS };

        /// <summary>
        /// Read Configuration
        /// </summary>
        /// <param name="fullPath"> file path where this configuration is stored </param>        
        public LayoutConfig Read(String fullPath)
        {
            // The result is reset on each call, but m_lastException keeps the exception from an
            // earlier failed read until a new failure replaces it.
            m_lastReadResult = ReadResults.UNKNOWN;

            LayoutConfig config = new LayoutConfig();

            try
            {
                XmlReaderSettings settings = new XmlReaderSettings();
                // DTDs in the file are processed, and because the resolver is null no external
                // resources are fetched while doing so.
                settings.DtdProcessing = DtdProcessing.Parse;
                settings.XmlResolver = null;
                XPathDocument doc;
                using (XmlReader reader = XmlReader.Create(fullPath, settings))
                {
                    doc = new XPathDocument(reader);
                }
                if (doc != null)
                {
                    XPathNavigator navigator = doc.CreateNavigator();
                    if (navigator != null)
                    {
                        // The extension alone picks the format, and case is ignored. A file with
                        // any other extension still parses as XML and returns SUCCESS, with only
                        // FileName set and ConfigurationType left at NONE.
                        if (fullPath.EndsWith(".twist", StringComparison.InvariantCultureIgnoreCase))
                        {
                            ReadTwistDevices(config, navigator);
                            config.ConfigurationType = LayoutConfig.FileConfigurationType.TWIST;
                        }
                        else if (fullPath.EndsWith(".cal", StringComparison.InvariantCultureIgnoreCase))
                        {
                            ReadAutoCalDevices(config, navigator);
                            config.ConfigurationType = LayoutConfig.FileConfigurationType.AUTOCAL;
                        }
                        else if (fullPath.EndsWith(".wmcfg", StringComparison.InvariantCultureIgnoreCase))
                        {
                            ReadWallManagerDevices(config, navigator);
                            ReadWallManagerLayout(config, navigator);

                            config.ConfigurationType = LayoutConfig.FileConfigurationType.WALLMANAGER;
                        }
                        else if (fullPath.EndsWith(".cpt", StringComparison.InvariantCultureIgnoreCase))
                        {
                            ReadCptDevices(config, navigator);
                            navigator.MoveToRoot();
                            ReadCptLayout(config, navigator);
                            ReadCptMonitors(config, navigator);
                            ReadCptAutoRefresh(config, navigator);
                            config.ConfigurationType = LayoutConfig.FileConfigurationType.POWERTOOL;
                        }
                    }
                }

                config.FileName = fullPath;

                m_lastReadResult = ReadResults.SUCCESS;

            }
            catch (Exception e)
            {
                m_lastReadResult = ReadResults.ERROR;
                m_lastException = e;
                // Callers get null on any failure, including unreadable files, malformed XML and
                // WallManager locations that cannot be parsed.
                return null;
            }

            return config;
        }

        private void ReadCptLayout(LayoutConfig config, XPathNavigator navigator)
        {
            // These paths are relative to the navigator's current node, the document root. A
            // missing or non-integer value gives the default of 2.
            config.Rows = getXMLValue(navigator, "configuration//dimensions//row", 2);
            config.Cols = getXMLValue(navigator, "configuration//dimensions//column", 2);
        }

        private void ReadCptMonitors(LayoutConfig config, XPathNavigator navigator)
        {
            // Each threshold falls back to 90 when its element is missing or is not an integer.
            config.LampHoursWarningPct = getXMLValue(navigator, "configuration//monitors//lampHours//warningAtPct", DeviceManagerSDKWrap.Constants.LAMP_HOURS_WARNING_LIMIT);
            config.ImageProcTempWarning = getXMLValue(navigator, "configuration//monitors//imageProcTemperature//warningTemperature", 90);
            config.ImageProcTempCritical = getXMLValue(navigator, "configuration//monitors//imageProcTemperature//criticalTemperature", 90);
        }

        private void ReadCptAutoRefresh(LayoutConfig config, XPathNavigator navigator)
        {
            // This path starts with //, so it is searched from the document root whatever node the
            // navigator is on.
            config.AutoRefreshTimer = getXMLValue(navigator, "//configuration/autoRefresh/timer", 10);
        }

        /// <summary>
        /// The tree is stored only when both the configuration and DeviceList elements exist;
        /// otherwise RootNode stays null. The navigator is left wherever ReadCptDeviceList ends,
        /// normally back on configuration.
        /// </summary>
        private void ReadCptDevices(LayoutConfig config, XPathNavigator navigator)
        {
            DeviceNode node = new DeviceNode();
            if (navigator.MoveToChild("configuration", ""))
            {
                if (navigator.MoveToChild("DeviceList", ""))
                {
                    ReadCptDeviceList(node, navigator);
                    config.RootNode = node;
                }
            }
        }

        /// <summary>
        /// Walks the current element and its following sibling elements, adding groups and devices
        /// to node. A Group element becomes a new child DeviceNode, and its contents are read into
        /// that node recursively. A device element is loaded into a DeviceConfig and added as a
        /// leaf. Exceptions are swallowed, so a failure keeps whatever was added so far. For
        /// example, a DeviceList holding Group A with one device, followed by one more device,
        /// gives a root with two children: group A with one device child, then the second device.
        /// </summary>
        private void ReadCptDeviceList(DeviceNode node, XPathNavigator navigator)
        {
            try
            {
                do
                {
                    DeviceNode newNode = node;
                    if (navigator.Name.CompareTo("Group") == 0)
                    {
                        newNode = new DeviceNode();
                        newNode.name = navigator.GetAttribute("name", "");
                        node.children.Add(newNode);
                    }
                    else if (navigator.Name.CompareTo("device") == 0)
                    {
                        DeviceNode dcNode = new DeviceNode();
                        DeviceConfig dc = new DeviceConfig();
                        DeviceConfig.XmlLoadResults loadResult = DeviceConfig.Load(dc, navigator, "");
                        // Unlike the Twist and AutoCal readers, this reader also keeps a device
                        // that loads as PREVIOUSVERSION. Any other result drops the device
                        // silently.
                        if (loadResult == DeviceConfig.XmlLoadResults.OK || loadResult == DeviceConfig.XmlLoadResults.PREVIOUSVERSION)
                        {
                            dcNode.device = dc;
                            node.children.Add(dcNode);
                        }
                        // Devices are leaves, so continue skips the descent below and goes
                        // straight to the next sibling.
                        continue;
                    }

                    if (navigator.HasChildren)
                    {
                        // Whichever of Group or device first appears in the child markup decides
                        // which child element to move to. These are case-sensitive plain text
                        // searches, so DeviceList does not count as device.
                        int nGroupIndex = navigator.InnerXml.IndexOf("Group", 0);
                        int nDeviceIndex = navigator.InnerXml.IndexOf("device", 0);
                        bool movedToChild;

                        if (nGroupIndex != -1)
                        {
                            if (nGroupIndex < nDeviceIndex || nDeviceIndex == -1)
                            {
                                movedToChild = navigator.MoveToChild("Group", "");
                            }
                            else
                            {
                                movedToChild = navigator.MoveToChild("device", "");
                            }
                        }
                        else
                        {
                            movedToChild = navigator.MoveToChild("device", "");
                        }
                        // A group's children are read into its own newNode. For the DeviceList
                        // element itself newNode is still node, so its children go straight under
                        // the root. An element with no Group or device child, such as dimensions or
                        // a group holding only a comment, is not descended into.
                        if (movedToChild)
                        {
                            ReadCptDeviceList(newNode, navigator);
                        }
                    }
                }
                while (navigator.MoveToNext(XPathNodeType.Element));
                // Returns the navigator to the parent of this run of siblings, which is how the
                // caller regains its position after the recursion.
                navigator.MoveToParent();
            }
            catch (Exception)
            {
            }
        }

        private void ReadTwistDevices(LayoutConfig config, XPathNavigator navigator)
        {
            XmlNamespaceManager namespaceMgr = new XmlNamespaceManager(navigator.NameTable);
            namespaceMgr.AddNamespace("cd", TWIST_NAMESPACE);

            ObservableCollection<DeviceConfig> list = new ObservableCollection<DeviceConfig>();
            XPathNodeIterator iterator = navigator.Select("//cd:TwistConfiguration//cd:Projector//cd:device", namespaceMgr);
            if (iterator != null)
            {               
                foreach (XPathNavigator nav in iterator)
                {
                    DeviceConfig dc = new DeviceConfig();
                    // Only a plain OK load is accepted, and devices that return any other result
                    // are left out.
                    if (DeviceConfig.Load(dc, nav, TWIST_NAMESPACE) == DeviceConfig.XmlLoadResults.OK)
                    {
                        list.Add(dc);
                    }
                }
                config.DeviceConfigList = list;
            }
        }

        private void ReadAutoCalDevices(LayoutConfig config, XPathNavigator navigator)
        {
            ObservableCollection<DeviceConfig> list = new ObservableCollection<DeviceConfig>();
            XPathNodeIterator iterator = navigator.Select("//ConfigInfo//Projector//DeviceSnippet//device");
            if (iterator != null)
            {
                foreach (XPathNavigator nav in iterator)
                {
                    DeviceConfig dc = new DeviceConfig();
                    if (DeviceConfig.Load(dc, nav, AUTOCAL_NAMESPACE) == DeviceConfig.XmlLoadResults.OK)
                    {
                        list.Add(dc);
                    }
                }
                config.DeviceConfigList = list;
            }
        }

        private void ReadWallManagerDevices(LayoutConfig config, XPathNavigator navigator)
        {
            ObservableCollection<DeviceConfig> list = new ObservableCollection<DeviceConfig>();

            XPathNodeIterator iterator = navigator.Select("//projectors/projector");
            if (iterator != null)
            {
                foreach (XPathNavigator nav in iterator)
                {
                    DeviceConfig dc = new DeviceConfig();
                    // GetAttribute returns an empty string for a missing attribute, so absent
                    // values become empty fields rather than nulls.
                    dc.Type = nav.GetAttribute("type", "");
                    dc.Name = nav.GetAttribute("name", "");
                    dc.UID = nav.GetAttribute("UID", "");
                    dc.Id = nav.GetAttribute("id", "");

                    DeviceConfig.EthernetConnection connection = new DeviceConfig.EthernetConnection();
                    connection.Address = nav.GetAttribute("ethernetAddress", "");
                    connection.Port = nav.GetAttribute("ethernetPort", "");
                    dc.ConnectionType = connection;
                    dc.createXML();

                    list.Add(dc);
                }
                config.DeviceConfigList = list;
            }
        }

        private void ReadWallManagerLayout(LayoutConfig config, XPathNavigator navigator)
        {
            XPathNodeIterator iterator = navigator.Select("//projectors/projector");
            if (iterator != null)
            {
                // Minimums start at int.MaxValue so that any real location lowers them, and
                // maximums start at 0.
                int colstart = int.MaxValue;
                int colend = 0;
                int rowstart = int.MaxValue;
                int rowend = 0;

                foreach (XPathNavigator nav in iterator)
                {
                    string location = nav.GetAttribute("location", "");
                    // Locations are expected as col,row. A value without exactly one comma,
                    // including a missing attribute, is skipped. A non-numeric part makes
                    // int.Parse throw, which fails the whole Read.
                    string[] st = location.Split(',');
                    if (st != null && st.Count() == 2)
                    {
                        int col = int.Parse(st[0]);
                        int row = int.Parse(st[1]);

                        if (col > colend)
                            colend = col;

                        if (col < colstart)
                            colstart = col;

                        if (row > rowend)
                            rowend = row;

                        if (row < rowstart)
                            rowstart = row;
                    }
                }

                // Grid size is the span between the smallest and largest index, not the number of
                // projectors. For example, locations 0,0, 1,0 and 3,1 give Cols 3-0+1 = 4 and Rows
                // 1-0+1 = 2. With no valid locations the minimums stay at int.MaxValue, and both
                // sizes fall to 1.
                if (colend > colstart)
                    config.Cols = (colend - colstart) + 1;
                else
                    config.Cols = 1;

                if (rowend > rowstart)
                    config.Rows = (rowend - rowstart) + 1;
                else
                    config.Rows = 1;
            }
        }

        #region XML helper methods
        /// <summary>
        /// Returns the first node matched by path, read as an int, or def when the selection or the
        /// conversion throws. For instance, &lt;row&gt;3&lt;/row&gt; gives 3 and
        /// &lt;row&gt;x&lt;/row&gt; gives def.
        /// </summary>
        public static int getXMLValue(XPathNavigator navigator, string path, int def)
        {
            int val = def;
            try
            {
                XPathNodeIterator iterator = navigator.Select(path);
                if (iterator != null)
                {
                    iterator.MoveNext();
                    if (iterator.Current != null)
                    {
                        val = iterator.Current.ValueAsInt;
                    }
                }
            }
            catch { }

            return val;
        }
        #endregion
    }
}
