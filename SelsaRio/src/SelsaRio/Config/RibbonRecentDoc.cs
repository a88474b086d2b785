/*
 * Recent-document menu entry that keeps the full path in FileName and shows only the part after
 * the last backslash, so a\b\c.cfg displays as c.cfg; a path with no backslash is shown whole.
 */
using System;
using ComponentFactory.Krypton.Ribbon;
using System.Drawing;
using System.Windows.Forms;

namespace SelsaRio.Config
{
    class RibbonRecentDoc : KryptonRibbonRecentDoc
    {
        private String m_fileName;
        public String FileName
        {
            set { this.m_fileName = value; }
            get { return this.m_fileName; }
        }

        public RibbonRecentDoc(String fullPath)
        {
            this.m_fileName = fullPath;

            int lastSlash = fullPath.LastIndexOf('\\');
            if (lastSlash != -1)
                this.Text = fullPath.Substring(lastSlash + 1);
            else
                this.Text = fullPath;

            this.ImageTransparentColor = Color.Empty;
            this.Tag = null;
        }
    }
}
