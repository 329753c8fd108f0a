/*
 * Builds an in-memory tree from an XML stream and answers typed lookups on it. ReadFromXml walks
 * the reader once and keeps a stack of open elements, so each new element becomes a child of the
 * innermost open one. The returned root is an unnamed node whose children are the document's
 * top-level elements. Child lists and attribute tables are created lazily by Children and
 * Attributes, so ChildList and AttributeTable stay null on nodes that never needed them, and every
 * reader checks for that. The GetValue overloads read one attribute string and convert it, falling
 * back to the caller's default when the key is absent or the text does not convert.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Globalization;
using System.Xml;

using System.Runtime.CompilerServices;

namespace Interop
{
    internal sealed class ConfigNode
    {
        internal string Name;
        /// <summary>
        /// Null until Children() is first called; HasChildren, FirstChild, LastChild and FindByName
        /// all treat null as having no children.
        /// </summary>
        internal System.Collections.ArrayList ChildList;
        /// <summary>
        /// Maps attribute name to its string value; null until Attributes() is called, and every
        /// GetValue overload returns the default while it is null.
        /// </summary>
        internal System.Collections.Hashtable AttributeTable;

        internal ConfigNode()
        {
        }

        public override string ToString()
        {
            // Null for the root node that ReadFromXml returns, since that node is never given a
            // name.
            return this.Name;
        }

        [SpecialName]
        internal bool HasChildren()
        {
            if (this.ChildList != null)
                return this.ChildList.Count > 0;
            return false;
        }

        [SpecialName]
        internal System.Collections.ArrayList Children()
        {
            if (this.ChildList == null)
                this.ChildList = new System.Collections.ArrayList();

            return this.ChildList;
        }

        [SpecialName]
        internal ConfigNode FirstChild()
        {
            // A null list and an empty list both yield null; the as cast also yields null if an
            // entry is not a ConfigNode.
            if (ChildList == null || ChildList.Count < 1)
                return null;
            return this.ChildList[0] as ConfigNode;
        }

        [SpecialName]
        internal ConfigNode LastChild()
        {
            if (ChildList == null || ChildList.Count < 1)
                return null;
            return this.ChildList[ChildList.Count - 1] as ConfigNode;
        }

        [SpecialName]
        internal System.Collections.Hashtable Attributes()
        {
            if (this.AttributeTable == null)
                this.AttributeTable = new System.Collections.Hashtable();

            return this.AttributeTable;
        }

        internal static ConfigNode ReadFromXml(System.Xml.XmlReader reader)
        {
            // Holds the chain of currently open elements; index 0 is a synthetic unnamed root that
            // a well-formed document never pops, so it collects the top-level elements and is what
            // the method returns.
            System.Collections.ArrayList stack = new System.Collections.ArrayList();

            stack.Add(new ConfigNode());

            while (reader.Read())
            {
                switch (reader.NodeType)
                {
                    case System.Xml.XmlNodeType.Element:
                        {
                            // Captured before the attribute walk because IsEmptyElement reports
                            // false once the reader moves onto an attribute; an empty element such
                            // as <b/> has no EndElement, so it must not be pushed.
                            bool isEmpty = reader.IsEmptyElement;

                            ConfigNode node = new ConfigNode();

                            node.Name = reader.Name;

                            if (reader.HasAttributes)
                            {
                                reader.MoveToFirstAttribute();

                                // Keys are attribute names as written, including any prefix; a
                                // later entry with the same key replaces an earlier one.
                                node.Attributes()[reader.Name] = reader.Value;
                                while (reader.MoveToNextAttribute())
                                    node.Attributes()[reader.Name] = reader.Value;
                            }

                            ConfigNode parent = stack[stack.Count - 1] as ConfigNode;

                            parent.Children().Add(node);

                            // For <a x="1"><b/></a>, a is added under the root and pushed, b is
                            // added under a but not pushed, and </a> pops a, leaving only the root
                            // on the stack.
                            if (isEmpty)
                                continue;
                            stack.Add(node);
                        }
                        continue;
                    case System.Xml.XmlNodeType.EndElement:
                        stack.RemoveAt(stack.Count - 1);
                        continue;
                    // Text, comments, declarations and whitespace are skipped, so an element keeps
                    // only its attributes and child elements.
                    default:
                        continue;
                }
            }

            return stack[0] as ConfigNode;
        }

        /// <summary>
        /// Searches direct children only, not deeper descendants, using case-sensitive ordinal
        /// string equality; returns a new empty list rather than null when nothing matches.
        /// </summary>
        internal System.Collections.ArrayList FindByName(string name)
        {
            System.Collections.ArrayList result;
            result = new System.Collections.ArrayList();

            if (ChildList == null) return result;

            foreach (ConfigNode child in ChildList)
            {
                if (child.Name == name)
                    result.Add(child);
            }
            return result;
        }

        /// <summary>
        /// Every GetValue overload starts from the default, looks the key up, converts it, and lets
        /// the empty catch swallow any cast or parse failure so the default survives. Here "42"
        /// gives 42, while "4,200" or "4.2" fall back to the default.
        /// </summary>
        internal int GetValue(string key, int defaultValue)
        {
            int value = defaultValue;

            try
            {
                if (AttributeTable != null)
                {
                    object raw = AttributeTable[key];
                    if (raw != null)
                        value = int.Parse((string) raw, CultureInfo.InvariantCulture.NumberFormat);
                }
            }
            catch
            {
            }

            return value;
        }

        /// <summary>
        /// Integer style allows surrounding whitespace and a leading sign, so " -7 " parses to -7.
        /// </summary>
        internal long GetValue(string key, long defaultValue)
        {
            long value =
                defaultValue;

            try
            {
                if (AttributeTable != null)
                {
                    object raw =
                        AttributeTable[key];

                    if (raw != null)
                        value = long.Parse((string) raw, NumberStyles.Integer, CultureInfo.InvariantCulture.NumberFormat);
                }
            }
            catch
            {
            }

            return value;
        }

        /// <summary>
        /// Uses the invariant format, so the decimal point is always '.'; "1,234.5" parses to
        /// 1234.5 regardless of the machine's culture.
        /// </summary>
        internal float GetValue(string key, float defaultValue)
        {
            float value = defaultValue;

            try
            {
                if (AttributeTable != null)
                {
                    object raw =
                        AttributeTable[key];

                    if (raw != null)
                        value = float.Parse((string) raw, CultureInfo.InvariantCulture.NumberFormat);
                }
            }
            catch
            {
            }

            return value;
        }

        /// <summary>
        /// The attribute holds a tick count, not a formatted date: "0" gives DateTime.MinValue. A
        /// count outside the DateTime range makes the constructor throw, which leaves the default.
        /// </summary>
        internal System.DateTime GetValue(string key, System.DateTime defaultValue)
        {
            System.DateTime value = defaultValue;

            try
            {
                if (AttributeTable != null)
                {
                    object raw =
                        AttributeTable[key];

                    if (raw != null)
                    {
                        long ticks =
                            long.Parse((string) raw, NumberStyles.Integer, CultureInfo.InvariantCulture.NumberFormat);

                        value = new System.DateTime(ticks);
                    }
                }
            }
            catch
            {
            }

            return value;
        }

        /// <summary>
        /// Accepts "true" or "false" in any letter case with surrounding whitespace; values such as
        /// "1" or "yes" keep the default.
        /// </summary>
        internal bool GetValue(string key, bool defaultValue)
        {
            bool value = defaultValue;

            try
            {
                if (AttributeTable != null)
                {
                    object raw =
                        AttributeTable[key];

                    if (raw != null)
                        value = bool.Parse((string) raw);
                }
            }
            catch
            {
            }

            return value;
        }

        /// <summary>
        /// No conversion is needed here; the catch only matters when the stored value is not a
        /// string and the cast fails.
        /// </summary>
        internal string GetValue(string key, string defaultValue)
        {
            string value = defaultValue;

            try
            {
                if (AttributeTable != null)
                {
                    object raw =
                        AttributeTable[key];

                    if (raw != null)
                        value = (string) raw;
                }
            }
            catch
            {
            }

            return value;
        }
    }
}
