/*
 * Node of a name-keyed device list tree: an untyped child list, a name and an optional list item,
 * starting empty.
 */
using System.Collections;


namespace SelsaRio
{
    public class DeviceListItemNode
    {
        public ArrayList children;
        public string name;
        public DeviceListItem listItem;

        public DeviceListItemNode()
        {
            children = new ArrayList();
            name = null;
            listItem = null;
        }
    }
}
