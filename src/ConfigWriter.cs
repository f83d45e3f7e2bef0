/*
 * Reads and writes single text values in an XML settings file, each addressed by an XPath. The
 * constructors or UseFilePath choose filepath, which every later call uses. Write loads the file,
 * sets the text of the last node matching the path, and creates any missing trailing elements
 * under the deepest prefix that does match; if the file does not exist, it writes a new file
 * holding only the nested elements of the path. Read gives back the text of the first match
 * through its ref argument and returns whether one was found. Each call reloads the file, so no
 * document is held between calls.
 */
using System;
using System.IO;
using System.Reflection;
using System.Xml;
using System.Collections;

namespace SharpSwordPC
{
    /// <summary>
    /// Summary description for ConfigWriter.
    /// </summary>
    class ConfigWriter
    {
        /// <summary>
        /// Directory of the executing module with a trailing backslash; it stays null when the
        /// (path, file) constructor is used.
        /// </summary>
        private String path;
        /// <summary>
        /// Assigned only by the parameterless constructor, so Filename returns null after the other
        /// constructors.
        /// </summary>
        private String filename;
        private String filepath;

        //*********************************************************************************
        public ConfigWriter()
        {
            filename = "AppSettings.xml";
            // The folder of the assembly's first module, so by default the settings file sits next
            // to the program.
            path = System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetModules()[0].FullyQualifiedName) + "\\";
            filepath = path + filename;
        }

        //*********************************************************************************
        public ConfigWriter(String aFilename)
        {
            path = System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetModules()[0].FullyQualifiedName) + "\\";
            filepath = path + aFilename;
        }

        //*********************************************************************************
        public ConfigWriter(String aPath, String aFile)
        {
            // If aPath is empty, UseFilePath returns false and filepath stays null.
            UseFilePath(aPath, aFile);
        }

        //*********************************************************************************
        public bool UseFilePath(String aPath, String aFile)
        {
            // An empty directory leaves the earlier filepath in place; aFile is appended with no
            // separator, so aPath must end with one.
            if (aPath.Equals(""))
                return false;
            filepath = aPath + aFile;
            return true;
        }

        //*********************************************************************************
        public bool UseFilePath(String aFilePath)
        {
            if (aFilePath.Equals(""))
                return false;
            filepath = aFilePath;
            return true;
        }

        //*********************************************************************************
        public void Write(String xpath, String value)
        {

            if (File.Exists(filepath))
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(filepath);

                // add the node
                XmlNode root = doc.DocumentElement;
                // An absolute xpath is evaluated from the document, even though it is selected
                // from root.
                XmlNodeList nodes = root.SelectNodes(xpath);
                if (nodes.Count == 0)
                {
                    Stack stack = new Stack();

                    // Steps are popped from the end until the shorter path selects a node. The
                    // shorter path stays absolute when the path is. The popped names are kept so
                    // they can be created later.
                    ArrayList split = new ArrayList(xpath.TrimStart('/').Split('/'));

                    // For xpath "/settings/a/b" where only /settings exists: b is pushed and
                    // "/settings/a" tried, then a is pushed and "/settings" matches, leaving a on
                    // top of b.
                    while (nodes.Count == 0)
                    {
                        stack.Push(split[split.Count - 1]);
                        split.RemoveAt(split.Count - 1);

                        // Every step popped means no prefix matched; the loop stops with nodes
                        // still empty.
                        if (split.Count == 0)
                            break;

                        nodes = root.SelectNodes((xpath.StartsWith("/") ? "/" : "") + Utils.Array2String(split, false, "/"));
                    }



                    XmlNode cNode;

                    if (nodes.Count == 0)
                    {
                        // With no matching prefix, the whole popped chain is built under the
                        // document element.
                        cNode = root;

                    }
                    else
                    {
                        // The last match in document order becomes the parent, the same choice
                        // made for an existing node below.
                        cNode = nodes.Item(nodes.Count - 1);
                    }


                    // Pops run in reverse push order, so the outermost missing step is created
                    // first and each new element becomes the next parent.
                    while (stack.Count > 0)
                    {
                        XmlNode tempN = doc.CreateElement(stack.Peek().ToString());
                        cNode.AppendChild(tempN);
                        cNode = tempN;
                        stack.Pop();
                    }

                    cNode.InnerText = value;
                }
                else
                {
                    nodes.Item(nodes.Count - 1).InnerText = value;
                }

                // The whole document is rewritten to filepath.
                doc.Save(filepath);
                return;
            }
            else
            {
                // If we want to write without having a doc_element and the file
                // is blank, create the file from scratch and write it.
                XmlTextWriter writer = new XmlTextWriter(filepath, null);

                // With no file, every step becomes a nested element: "/settings/a" with value "1"
                // writes <settings><a>1</a></settings>.
                ArrayList split = new ArrayList(xpath.TrimStart('/').Split('/'));

                foreach (String s in split)
                    writer.WriteStartElement(s);
                writer.WriteString(value);

                // One end tag per start tag closes the elements innermost first.
                for (int i = 0; i < split.Count; i++)
                    writer.WriteEndElement();

                writer.Close();
                return;
            }
        }


        //*********************************************************************************
        public bool Read(String xpath, ref String value)
        {
            // A missing file returns false and leaves value unchanged.
            if (!File.Exists(filepath))
                return false;

            XmlDocument doc = new XmlDocument();
            doc.Load(filepath);

            // find the node
            XmlNode root = doc.DocumentElement;
            // Read takes the first matching node, while Write updates the last one when several
            // match.
            XmlNode n = root.SelectSingleNode(xpath);
            if (n != null)
            {
                value = n.InnerText;
                return true;
            }
            else
                return false;
        }

        // Path Getter.
        // *********************************************************************************************
        public String Path
        {
            get
            {
                return path;
            }
        }

        // Filename Getter.
        // *********************************************************************************************
        public String Filename
        {
            get
            {
                return filename;
            }
        }

        // Filepath Getter.
        // *********************************************************************************************
        public String Filepath
        {
            get
            {
                return filepath;
            }
        }
    }
    
}
