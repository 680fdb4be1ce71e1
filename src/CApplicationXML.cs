/*
 * Stores the main window's position, size, panel width, language label text and SQL editor font in
 * an XML file beside the executable, and applies them again at start. SaveXML writes everything
 * under one "application" root, with the font in a nested "sqleditor" element, and tags it with a
 * version string. LoadXML only applies the file when that version string matches, and it applies
 * the font parts one by one with fallbacks. Failures in either method are shown in a message box
 * rather than thrown, so callers always continue.
 */
using System;
using System.Globalization;
using System.Text;
using System.Xml;
using System.Windows.Forms;
using System.Drawing;

#region HELPER
namespace MySQL_Manager
{
    class CApplicationXML
    {
        public static void SaveXML(string pathtofile, string version, MainMDIForm form)
        {
            #region SAVE XML HELPER
            //Alle Settings im XML speichern (auch wenn nicht alle vorhanden sind)
            XmlTextWriter writer = null;
            try
            {
                // The file always sits under Application.StartupPath, so pathtofile is taken as
                // relative to it.
                writer = new XmlTextWriter(Application.StartupPath + @"\" + pathtofile, Encoding.Default);
                writer.WriteStartDocument();
                writer.Formatting = Formatting.Indented;

                writer.WriteStartElement("application");
                writer.WriteElementString("application_version", version);
                writer.WriteElementString("xpos", form.Location.X.ToString());
                writer.WriteElementString("ypos", form.Location.Y.ToString());
                writer.WriteElementString("width", form.Size.Width.ToString());
                writer.WriteElementString("height", form.Size.Height.ToString());
                // The stored split distance is just the width of panelMDI, and LoadXML restores it
                // as that width.
                writer.WriteElementString("split_distance", form.panelMDI.Size.Width.ToString());
                writer.WriteElementString("language", form.toolStripStatusLabelLanguage.Text);

                writer.WriteStartElement("sqleditor"); //Speichere SQLEditor Font Details
                writer.WriteElementString("fontname", form.sqleditorfont.Name);
                // Size.ToString follows the current culture, so under a comma culture 9.75 prints
                // as "9,75". The replace turns it into "9.75", which LoadXML parses with the
                // invariant culture.
                writer.WriteElementString("fontsize", form.sqleditorfont.Size.ToString().Replace(',', '.')); //REPLACE , BY .
                writer.WriteElementString("bold", form.sqleditorfont.Bold.ToString());
                writer.WriteElementString("italic", form.sqleditorfont.Italic.ToString());
                writer.WriteElementString("strikeout", form.sqleditorfont.Strikeout.ToString());
                writer.WriteElementString("underline", form.sqleditorfont.Underline.ToString());
                writer.WriteEndElement();

               
                writer.WriteEndElement(); //END APPLICATION

               
                
                writer.WriteEndDocument();
                writer.Close();
            }
            catch (Exception ex)
            {
                // Any write error, such as a missing folder or denied access, ends up here and is
                // not passed on to the caller.
                MessageBox.Show(ex.ToString(), ex.Message);
            }
            finally
            {
                if (writer != null)
                {
                    writer.Close();
                }
            }
            #endregion
        }

        public static void LoadXML(string pathtofile, string version, MainMDIForm form)
        {
            #region INIT XML HELPER

            try
            {
                ///APPLICATION
                XmlDocument doc = new XmlDocument();
                // With no resolver, external entities and DTDs named in the file are not fetched
                // while loading.
                doc.XmlResolver = null;
                doc.Load(Application.StartupPath + @"\" + pathtofile);

                XmlNode rootnode = doc.DocumentElement;
      
                //Version check .... if version dont match theme xml comptability is not guaranteed !
                if (rootnode["application_version"].InnerText != version)
                {
                    // On a version mismatch the whole file is ignored and the form keeps its
                    // current layout and font.
                    return;
                }
              

                // Convert.ToInt16 throws for values outside -32768..32767, and a missing element
                // gives a null node. Either case jumps to the outer catch. Settings assigned
                // before the failing line, such as Location when width fails, stay applied.
                form.Location = new Point(Convert.ToInt16(rootnode["xpos"].InnerText), Convert.ToInt16(rootnode["ypos"].InnerText));
                form.Size = new Size(Convert.ToInt16(rootnode["width"].InnerText), Convert.ToInt16(rootnode["height"].InnerText));
                // Only the width comes from the file, and the panel's current height is kept.
                form.panelMDI.Size = new Size(Convert.ToInt16(rootnode["split_distance"].InnerText), form.panelMDI.Size.Height);
                form.toolStripStatusLabelLanguage.Text = rootnode["language"].InnerText;
                /// SQLEDITOR FONT 

                //SQLEditor Font
                XmlNode sqleditor = rootnode["sqleditor"];
                // These defaults stand for any font part that is missing or unparsable. If the
                // whole sqleditor element is absent, each lookup throws on null and every default
                // is kept.
                string sqleditor_fontname = "Courier New";
                float sqleditor_fontsize = 8;
                bool sqleditor_italic = false, sqleditor_bold = false,
                    sqleditor_underline = false, sqleditor_strikeout = false;
                try{
                    sqleditor_fontname = Convert.ToString(sqleditor["fontname"].InnerText);}
                catch(Exception){ }
                try{
                    // Parsed with the invariant culture to match the dot written by SaveXML, so
                    // "9.75" reads as 9.75 in any culture.
                    sqleditor_fontsize = (float)Convert.ToDouble(sqleditor["fontsize"].InnerText, CultureInfo.InvariantCulture);}
                catch(Exception){ }
                try{
                    sqleditor_italic = Convert.ToBoolean(sqleditor["italic"].InnerText); }
                catch(Exception){ }
                try{
                    sqleditor_bold = Convert.ToBoolean(sqleditor["bold"].InnerText);}
                catch(Exception){ }
                try{
                    sqleditor_underline = Convert.ToBoolean(sqleditor["underline"].InnerText);}
                catch(Exception){ }
                try{
                    sqleditor_strikeout = Convert.ToBoolean(sqleditor["strikeout"].InnerText);}
                catch(Exception){ }


                //Font style $
                FontStyle sqleditorStyle = FontStyle.Regular;
                // Flags are ORed one at a time, so a font saved as bold and italic comes back as
                // Bold | Italic.
                if (sqleditor_bold)
                {
                    sqleditorStyle |= FontStyle.Bold;
                }
                if (sqleditor_italic)
                {
                    sqleditorStyle |= FontStyle.Italic;
                }
                if (sqleditor_underline)
                {
                    sqleditorStyle |= FontStyle.Underline;
                }
                if (sqleditor_strikeout)
                {
                    sqleditorStyle |= FontStyle.Strikeout;
                }

                form.sqleditorfont = new Font(sqleditor_fontname, sqleditor_fontsize, sqleditorStyle);
            #endregion
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), "INIT: " + ex.Message);
            }
        }
    }
}
#endregion HELPER
