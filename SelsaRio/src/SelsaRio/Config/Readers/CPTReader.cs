/*
 * Holds no state and no members beyond an empty parameterless constructor.
 */
using System.Xml.XPath;

namespace SelsaRio.Config.Readers
{
    class CPTReader
    {
        public CPTReader()
        {
        }
    }
}
