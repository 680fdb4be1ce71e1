/*
 * Holds a list of strings together with one color value.
 */
using System.Collections.Generic;
using System.Drawing;

namespace SyntaxHighlighter
{
    public class SyntaxList
    {
        public List<string> m_rgList = new List<string>();
        public Color m_color;
    };
}
