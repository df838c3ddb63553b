/*
 * Restores a report parameter object from saved-settings XML and writes such settings out. FromXml
 * walks the children of a SavedReportSettings element and sends each ScalarValue, DateRangeValue
 * and ListValue element to a matching reader. Scalars and date ranges are written into the private
 * backing field named "_" plus the setting name, found by reflection. Lists are assigned through
 * the public property instead. WriteXmlProperty produces the same element and attribute names,
 * using invariant-culture formatting that the readers parse back. For example, an int 1234 is
 * written as "1234" and read back by int.TryParse with the same culture.
 */
using System;
using System.Xml;

namespace Renrenex.Rapid.Module
{
    /// <summary>
    /// Holds no state; every member is static and works on whatever parameter object is passed in.
    /// </summary>
    public class SavedReportSettingsDeserializer
    {
        /// <summary>
        /// Parses the whole string, then applies it through the document overload. Malformed XML
        /// makes LoadXml throw before any value is changed.
        /// </summary>
        public static void FromXml(object reportParam, string xmlData)
        {
            System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
            // With no resolver, the document does not fetch external DTDs or entities referenced
            // in the data.
            doc.XmlResolver = null;
            doc.LoadXml(xmlData);

            FromXml(reportParam, doc);

        }

        /// <summary>
        /// Only top-level children named SavedReportSettings are read. Other elements, and child
        /// names other than the three handled here, are skipped. The readers' boolean results are
        /// ignored, so a setting that fails is left unchanged and later settings are still applied.
        /// </summary>
        public static void FromXml(object reportParam, System.Xml.XmlDocument rdr)
        {
            foreach (XmlNode dataSetNode in rdr.ChildNodes)
            {
                if (dataSetNode.Name == "SavedReportSettings")
                {
                    foreach (XmlNode node in dataSetNode.ChildNodes)
                    {
                        // The three name checks are independent ifs; since a node has one name, at
                        // most one reader runs for each node.
                        if (node.Name == "ScalarValue")
                        {
                            FromXmlNodeScalar(reportParam, node);
                        }

                        if (node.Name == "DateRangeValue")
                        {
                            FromXmlNodeDateRange(reportParam, node);
                        }

                        if (node.Name == "ListValue")
                        {
                            FromXmlNodeList(reportParam, node);
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Returns false and changes nothing when the parameter type has no public property with
        /// that name, or when the property's type is not one of the six handled exactly. A plain
        /// int setting is handled, but a long, decimal or Nullable&lt;DateTime&gt; one returns
        /// false.
        /// </summary>
        public static bool FromXmlNodeScalar(object reportParam, XmlNode node)
        {
            // Both attributes must be present; this path does not use GetXmlAttributeValue's
            // empty-string default.
            string name = node.Attributes["Name"].Value;
            string value = node.Attributes["Value"].Value;

            // The property is looked up only to learn its type. The value itself is written by the
            // Read helpers into the backing field, so any logic in the property setter does not
            // run.
            System.Reflection.PropertyInfo propInfo = reportParam.GetType().GetProperty(name);
            if (null == propInfo)
            {
                return false;
            }

            // Types are compared for exact equality, so a Nullable<int> property goes to
            // ReadNullableInt and a plain int property to ReadInt. Derived or convertible types do
            // not match.
            System.Type type = propInfo.PropertyType;
            if (type == typeof(Nullable<Csla.SmartDate>))
            {
                return ReadNullableSmartDate(reportParam, name, value);
            }
            else if (type == typeof(Nullable<int>))
            {
                return ReadNullableInt(reportParam, name, value);
            }
            else if (type == typeof(int))
            {
                return ReadInt(reportParam, name, value);
            }
            else if (type == typeof(Nullable<bool>))
            {
                return ReadNullableBool(reportParam, name, value);
            }
            else if (type == typeof(bool))
            {
                return ReadBool(reportParam, name, value);
            }
            else if (type == typeof(string))
            {
                return ReadString(reportParam, name, value);
            }

            return false;
        }


        /// <summary>
        /// Gives an empty string for a null node or a missing attribute, so callers can parse the
        /// result without null checks; the empty string then fails TryParse.
        /// </summary>
        public static string GetXmlAttributeValue(XmlNode node, string attributeName)
        {
            if (null == node)
            {
                return "";
            }

            System.Xml.XmlAttribute xmlAttrib = node.Attributes[attributeName];
            if (null == xmlAttrib)
            {
                return "";
            }

            return xmlAttrib.Value;
        }

        /// <summary>
        /// Builds a fresh DateRange from the node and stores it in the "_"-prefixed field. It
        /// returns true whenever it gets that far, even if no attribute could be parsed.
        /// </summary>
        public static bool FromXmlNodeDateRange(object reportParam, XmlNode node)
        {
            string name = GetXmlAttributeValue(node, "Name");
            string dateRangeType = GetXmlAttributeValue(node, "DateRangeType");
            string dtFrom = GetXmlAttributeValue(node, "From");
            string dtTo = GetXmlAttributeValue(node, "To");

            // Starts from whatever type and dates a new DateRange has. Any attribute that fails to
            // parse below leaves that default in place.
            Renrenex.Rapid.Base.DateRange dtr = new Renrenex.Rapid.Base.DateRange();

            int enDateRangeType;
            // Whitespace and a sign are allowed, but thousands separators are not: " 2 " parses to
            // 2, and "1,000" fails. A number that is not a defined enum value is also ignored, so
            // the type keeps its default.
            if (int.TryParse(dateRangeType,
                System.Globalization.NumberStyles.AllowLeadingSign | System.Globalization.NumberStyles.AllowLeadingWhite | System.Globalization.NumberStyles.AllowTrailingWhite,
                System.Globalization.CultureInfo.InvariantCulture.NumberFormat,
                out enDateRangeType))
            {
                if (System.Enum.IsDefined(typeof(Renrenex.Rapid.Base.EnumDateRanges.Enums), enDateRangeType))
                {
                    dtr.DateRangeType = (Renrenex.Rapid.Base.EnumDateRanges.Enums)enDateRangeType;
                }
            }

            // Only the None and custom types take their dates from the XML. For every other type
            // the stored From and To are discarded and the dates are recalculated from the type,
            // so a predefined range follows the date on which the settings are loaded.
            if (dtr.DateRangeType == Renrenex.Rapid.Base.EnumDateRanges.Enums.None || dtr.DateRangeType == Renrenex.Rapid.Base.EnumDateRanges.Enums.CustomDateRange)
            {
                DateTime dtFromp;
                DateTime dtTop;

                //Dates from XML are always formatted in the invariant culture format.
                if (DateTime.TryParse(dtFrom, System.Globalization.CultureInfo.InvariantCulture.DateTimeFormat, System.Globalization.DateTimeStyles.None, out dtFromp))
                {
                    dtr.FromDate = dtFromp;
                }

                if (DateTime.TryParse(dtTo, System.Globalization.CultureInfo.InvariantCulture.DateTimeFormat, System.Globalization.DateTimeStyles.None, out dtTop))
                {
                    dtr.ToDate = dtTop;
                }
            }
            else
            {
                dtr.UpdateFromToDatesFromType();
            }

            //Note: "reportParam" is any class generated by the generator, it stores everything in the
            //backing variables but refers to them like in Csla objects through properties, so to process
            //this without creating a giant case statement with all the properties listed, you have to
            //reference the backing field, by building the variable name and getting a reference to it
            //through reflection, but you can then set the value on it.
            System.Reflection.FieldInfo fieldInfo = reportParam.GetType().GetField("_" + name,
                System.Reflection.BindingFlags.Instance |
                System.Reflection.BindingFlags.NonPublic);

            // If the parameter type has no such private instance field, GetField returns null and
            // this call throws, so every DateRangeValue name needs a matching "_" field.
            fieldInfo.SetValue(reportParam, dtr);

            return true;
        }


        /// <summary>
        /// Handles List&lt;ItemIdStruct&gt; and List&lt;int&gt; properties and returns false for
        /// any other property type. A name with no matching public property leaves propInfo null,
        /// so the next line would throw.
        /// </summary>
        public static bool FromXmlNodeList(object reportParam, XmlNode node)
        {
            string name = node.Attributes["Name"].Value;

            System.Reflection.PropertyInfo propInfo = reportParam.GetType().GetProperty(name);
            System.Type type = propInfo.PropertyType;
            if (type == typeof(System.Collections.Generic.List<Renrenex.Rapid.Base.ItemIdStruct>))
            {
                //List<ItemIdStruct>
                System.Collections.Generic.List<Renrenex.Rapid.Base.ItemIdStruct> lst = new System.Collections.Generic.List<Renrenex.Rapid.Base.ItemIdStruct>();
                // Children with other element names are skipped. Any item whose number fails to
                // parse returns false before the property is set, so the existing list stays
                // untouched: either all items load or none do.
                foreach (XmlNode lstItemNode in node.ChildNodes)
                {
                    if (lstItemNode.Name == "ListItemIdStruct")
                    {
                        string strItemId = lstItemNode.Attributes["ItemId"].Value;
                        int itemId = 0;
                        if (!int.TryParse(strItemId, 
                            System.Globalization.NumberStyles.AllowLeadingSign | System.Globalization.NumberStyles.AllowLeadingWhite | System.Globalization.NumberStyles.AllowTrailingWhite,
                            System.Globalization.CultureInfo.InvariantCulture.NumberFormat,
                            out itemId))
                        {
                            return false;
                        }

                        string strItemType = lstItemNode.Attributes["ItemType"].Value;
                        int itemType = 0;
                        if (!int.TryParse(strItemType, 
                            System.Globalization.NumberStyles.AllowLeadingSign | System.Globalization.NumberStyles.AllowLeadingWhite | System.Globalization.NumberStyles.AllowTrailingWhite,
                            System.Globalization.CultureInfo.InvariantCulture.NumberFormat,
                            out itemType))
                        {
                            return false;
                        }

                        lst.Add(new Renrenex.Rapid.Base.ItemIdStruct(itemId, itemType));
                    }
                }

                // Unlike scalars, lists are assigned through the public property. A ListValue with
                // no valid item children replaces the current list with an empty one.
                propInfo.SetValue(reportParam, lst, null);
                return true;
            }
            else if (type == typeof(System.Collections.Generic.List<int>))
            {
                System.Collections.Generic.List<int> lst = new System.Collections.Generic.List<int>();
                foreach (XmlNode lstItemNode in node.ChildNodes)
                {
                    if (lstItemNode.Name == "ListInt")
                    {
                        string strItemValue = lstItemNode.Attributes["Value"].Value;
                        int itemValue = 0;
                        if (!int.TryParse(strItemValue, 
                            System.Globalization.NumberStyles.AllowLeadingSign | System.Globalization.NumberStyles.AllowLeadingWhite | System.Globalization.NumberStyles.AllowTrailingWhite,
                            System.Globalization.CultureInfo.InvariantCulture.NumberFormat,
                            out itemValue))
                        {
                            return false;
                        }

                        lst.Add(itemValue);
                    }
                }

                // Same all-or-nothing rule as above: an empty ListValue assigns an empty
                // List<int>.
                propInfo.SetValue(reportParam, lst, null);
                return true;
            }

            return false;
        }




        /// <summary>
        /// Parses with the invariant format, so text written by WriteXmlProperty reads back the
        /// same on any machine culture. On a parse failure it returns false and the field keeps its
        /// value.
        /// </summary>
        private static bool ReadNullableSmartDate(object reportParam, string name, string value)
        {
            //Dates from XML are always formatted in the invariant culture format.
            DateTime tmpValue;
            if (!DateTime.TryParse(value, System.Globalization.CultureInfo.InvariantCulture.DateTimeFormat, System.Globalization.DateTimeStyles.None, out tmpValue))
            {
                return false;
            }

            //Note: "reportParam" is any class generated by the generator, it stores everything in the
            //backing variables but refers to them like in Csla objects through properties, so to process
            //this without creating a giant case statement with all the properties listed, you have to
            //reference the backing field, by building the variable name and getting a reference to it
            //through reflection, but you can then set the value on it.
            System.Reflection.FieldInfo fieldInfo = reportParam.GetType().GetField("_" + name,
                System.Reflection.BindingFlags.Instance |
                System.Reflection.BindingFlags.NonPublic);

            // Wraps the parsed DateTime in a SmartDate, then in a Nullable, because the field's
            // declared type is Nullable<SmartDate>.
            fieldInfo.SetValue(reportParam, new Nullable<Csla.SmartDate>(new Csla.SmartDate(tmpValue)));
            return true;
        }

        /// <summary>
        /// Accepts an optional sign and surrounding spaces in invariant format. A value beyond the
        /// int range fails TryParse and returns false instead of overflowing.
        /// </summary>
        private static bool ReadNullableInt(object reportParam, string name, string value)
        {
            int tmpInt;
            if (!int.TryParse(value,
                System.Globalization.NumberStyles.AllowLeadingSign | System.Globalization.NumberStyles.AllowLeadingWhite | System.Globalization.NumberStyles.AllowTrailingWhite,
                System.Globalization.CultureInfo.InvariantCulture.NumberFormat,
                out tmpInt))
            {
                return false;
            }

            System.Reflection.FieldInfo fieldInfo = reportParam.GetType().GetField("_" + name,
                System.Reflection.BindingFlags.Instance |
                System.Reflection.BindingFlags.NonPublic);

            fieldInfo.SetValue(reportParam, new Nullable<int>(tmpInt));
            return true;
        }

        /// <summary>
        /// Same parsing rules as ReadNullableInt, but the field is assigned a plain int.
        /// </summary>
        private static bool ReadInt(object reportParam, string name, string value)
        {
            int tmpInt;
            if (!int.TryParse(value,
                System.Globalization.NumberStyles.AllowLeadingSign | System.Globalization.NumberStyles.AllowLeadingWhite | System.Globalization.NumberStyles.AllowTrailingWhite,
                System.Globalization.CultureInfo.InvariantCulture.NumberFormat,
                out tmpInt))
            {
                return false;
            }

            System.Reflection.FieldInfo fieldInfo = reportParam.GetType().GetField("_" + name,
                System.Reflection.BindingFlags.Instance |
                System.Reflection.BindingFlags.NonPublic);

            fieldInfo.SetValue(reportParam, tmpInt);
            return true;
        }

        /// <summary>
        /// bool.TryParse accepts only "True" or "False" in any letter case, with optional
        /// surrounding whitespace. "1", "yes" or an empty string return false.
        /// </summary>
        private static bool ReadNullableBool(object reportParam, string name, string value)
        {
            bool tmpBool;
            if (!bool.TryParse(value, out tmpBool))
            {
                return false;
            }

            System.Reflection.FieldInfo fieldInfo = reportParam.GetType().GetField("_" + name,
                System.Reflection.BindingFlags.Instance |
                System.Reflection.BindingFlags.NonPublic);

            fieldInfo.SetValue(reportParam, new Nullable<bool>(tmpBool));
            return true;
        }

        /// <summary>
        /// Same rules as ReadNullableBool, storing a plain bool.
        /// </summary>
        private static bool ReadBool(object reportParam, string name, string value)
        {
            bool tmpBool;
            if (!bool.TryParse(value, out tmpBool))
            {
                return false;
            }

            System.Reflection.FieldInfo fieldInfo = reportParam.GetType().GetField("_" + name,
                System.Reflection.BindingFlags.Instance |
                System.Reflection.BindingFlags.NonPublic);

            fieldInfo.SetValue(reportParam, tmpBool);
            return true;
        }

        /// <summary>
        /// Cannot fail on content: any text, including an empty string, is stored as is.
        /// </summary>
        private static bool ReadString(object reportParam, string name, string value)
        {
            System.Reflection.FieldInfo fieldInfo = reportParam.GetType().GetField("_" + name,
                System.Reflection.BindingFlags.Instance |
                System.Reflection.BindingFlags.NonPublic);

            fieldInfo.SetValue(reportParam, value);
            return true;
        }



        /// <summary>
        /// Writes one setting element in the format FromXml reads. The caller must place it inside
        /// a SavedReportSettings element for it to be read back. The branches are checked in order:
        /// List&lt;int&gt;, List&lt;ItemIdStruct&gt;, DateRange, then anything else as a scalar.
        /// </summary>
        public static void WriteXmlProperty(object o, string propertyName, XmlTextWriter writer)
        {
            // A null value writes nothing, so on loading, that setting keeps whatever value the
            // parameter object already has. A Nullable with no value boxes to null and takes this
            // path too.
            if (null == o)
            {
                return;
            }

            // Each int is written as its own ListInt child in invariant format, matching what
            // FromXmlNodeList parses.
            if (o is System.Collections.Generic.List<int>)
            {
                System.Collections.Generic.List<int> lst = o as System.Collections.Generic.List<int>;

                writer.WriteStartElement("ListValue");
                writer.WriteAttributeString("Name", propertyName);
                foreach (int li in lst)
                {
                    writer.WriteStartElement("ListInt");
                    writer.WriteAttributeString("Value", li.ToString(System.Globalization.CultureInfo.InvariantCulture.NumberFormat));
                    writer.WriteEndElement();
                }
                writer.WriteEndElement();
            }
            else if (o is System.Collections.Generic.List<Renrenex.Rapid.Base.ItemIdStruct>)
            {
                System.Collections.Generic.List<Renrenex.Rapid.Base.ItemIdStruct> lst = o as System.Collections.Generic.List<Renrenex.Rapid.Base.ItemIdStruct>;

                writer.WriteStartElement("ListValue");
                writer.WriteAttributeString("Name", propertyName);
                foreach (Renrenex.Rapid.Base.ItemIdStruct li in lst)
                {
                    writer.WriteStartElement("ListItemIdStruct");
                    writer.WriteAttributeString("ItemId", li.ItemId.ToString(System.Globalization.CultureInfo.InvariantCulture));
                    writer.WriteAttributeString("ItemType", li.ItemType.ToString(System.Globalization.CultureInfo.InvariantCulture));
                    writer.WriteEndElement();
                }
                writer.WriteEndElement();
            }
            else if (o is Renrenex.Rapid.Base.DateRange)
            {
                Renrenex.Rapid.Base.DateRange dtr = o as Renrenex.Rapid.Base.DateRange;

                writer.WriteStartElement("DateRangeValue");
                writer.WriteAttributeString("Name", propertyName);
                // The enum is stored as its integer value, which the reader checks with
                // Enum.IsDefined before using it.
                writer.WriteAttributeString("DateRangeType", ((int)(dtr.DateRangeType)).ToString(System.Globalization.CultureInfo.InvariantCulture));

                // The dates are always written, but on reading they are used only for the None and
                // custom range types.
                writer.WriteAttributeString("From", Renrenex.Rapid.Base.StringUtil.GetCultureInvariantFormattedDate(dtr.CslaFromDate));

                writer.WriteAttributeString("To", Renrenex.Rapid.Base.StringUtil.GetCultureInvariantFormattedDate(dtr.CslaToDate));

                writer.WriteEndElement();
            }
            else
            {
                writer.WriteStartElement("ScalarValue");
                writer.WriteAttributeString("Name", propertyName);

                // Formattable values such as int are written in invariant culture, so the reader's
                // invariant parsing round-trips them. A bool falls to the else branch, and its
                // ToString gives "True" or "False", which bool.TryParse accepts.
                if (o is IFormattable)
                {
                    writer.WriteAttributeString("Value", ((IFormattable)o).ToString(null, System.Globalization.CultureInfo.InvariantCulture));
                }
                else
                {
                    writer.WriteAttributeString("Value", o.ToString());
                }

                writer.WriteEndElement();
            }
        }
    }
}
