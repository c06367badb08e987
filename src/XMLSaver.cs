/*
 * Copies the values of common WinForms input controls to and from two storage forms: nested XML
 * elements and flat NAME=value text lines. Each method walks a control collection and dispatches
 * on the exact runtime type name of each control, so controls of derived or other types are
 * skipped. GroupBox and Panel children are handled by recursion. In XML every control becomes an
 * element named after it, containers hold their children, and loading looks those elements up by
 * the same names. The text form upper-cases names and flattens containers, so controls in
 * different containers share one key space.
 */
using EasyGenerico.controls;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace EasyGenerico
{
    class XMLSaver
    {
        /// <summary>
        /// Element is the node whose children match this collection; controls without a matching
        /// child keep their current values.
        /// </summary>
        public void LoadFromXML(XmlDocument xdoc, XmlNode Element, System.Windows.Forms.Control.ControlCollection Controls)
        {
            foreach (System.Windows.Forms.Control ctrl in Controls)
            {
                XmlNode ch = null;
                try
                {
                    // Control names are used as XPath expressions; a name that is not valid XPath
                    // throws and is treated as missing.
                    ch = Element.SelectSingleNode(ctrl.Name);
                }
                catch { }

                if (ch != null)
                {
                    switch (ctrl.GetType().ToString())
                    {
                        // ComboBox values are indexes, not item texts, so they depend on the list
                        // holding the same items in the same order.
                        case "System.Windows.Forms.ComboBox":
                            ((System.Windows.Forms.ComboBox)ctrl).SelectedIndex = Convert.ToInt32(ch.InnerText);
                            break;
                        case "System.Windows.Forms.CheckBox":
                            ((System.Windows.Forms.CheckBox)ctrl).Checked = Convert.ToBoolean(ch.InnerText);
                            break;
                        // Setting Value outside the control's Minimum to Maximum range throws, so
                        // stored numbers must fit that range.
                        case "System.Windows.Forms.NumericUpDown":
                            ((System.Windows.Forms.NumericUpDown)ctrl).Value = Convert.ToDecimal(ch.InnerText);
                            break;
                        // A CheckBox throws on bad text via Convert.ToBoolean, but a radio button
                        // keeps its state when the text is not a boolean.
                        case "System.Windows.Forms.RadioButton":
                            bool radioChecked;
                            if (bool.TryParse(ch.InnerText, out radioChecked))
                                ((System.Windows.Forms.RadioButton)ctrl).Checked = radioChecked;
                            break;
                        case "System.Windows.Forms.TextBox":
                            ((System.Windows.Forms.TextBox)ctrl).Text = ch.InnerText;
                            break;
                        case "System.Windows.Forms.GroupBox":
                        case "System.Windows.Forms.Panel":
                            // Recurses with the container's own element, mirroring the nesting
                            // that SaveToFile writes.
                            LoadFromXML(xdoc, ch, ctrl.Controls);
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Appends one child element per supported control to Element; it writes nothing to disk
        /// itself, so the caller must save xdoc.
        /// </summary>
        public void SaveToFile(XmlDocument xdoc, XmlElement Element, System.Windows.Forms.Control.ControlCollection Controls)
        {
            foreach (System.Windows.Forms.Control ctrl in Controls)
            {
                // An element is created for every control but appended only for supported types;
                // CreateElement throws for names that are not valid XML names.
                XmlElement ch = xdoc.CreateElement(ctrl.Name);
                switch (ctrl.GetType().ToString())
                {
                    case "System.Windows.Forms.ComboBox":
                        ch.InnerText = ((System.Windows.Forms.ComboBox)ctrl).SelectedIndex.ToString();
                        Element.AppendChild(ch);
                        break;
                    case "System.Windows.Forms.CheckBox":
                        ch.InnerText = ((System.Windows.Forms.CheckBox)ctrl).Checked.ToString();
                        Element.AppendChild(ch);
                        break;
                    case "System.Windows.Forms.NumericUpDown":
                        // Decimal text uses the current culture, the same culture
                        // Convert.ToDecimal uses when loading.
                        ch.InnerText = ((System.Windows.Forms.NumericUpDown)ctrl).Value.ToString();
                        Element.AppendChild(ch);
                        break;
                    case "System.Windows.Forms.RadioButton":
                        ch.InnerText = ((System.Windows.Forms.RadioButton)ctrl).Checked.ToString();
                        Element.AppendChild(ch);
                        break;
                    case "System.Windows.Forms.TextBox":
                        ch.InnerText = ((System.Windows.Forms.TextBox)ctrl).Text;
                        Element.AppendChild(ch);
                        break;
                    case "System.Windows.Forms.GroupBox":
                    case "System.Windows.Forms.Panel":
                        // The container element is appended first and then filled with its
                        // children.
                        Element.AppendChild(ch);
                        SaveToFile(xdoc, ch, ctrl.Controls);
                        break;
                }
            }
        }

        /// <summary>
        /// Builds, but does not attach, an attribute whose name is lower-cased and then title-cased
        /// in the current culture, e.g. "IP" becomes "Ip".
        /// </summary>
        public System.Xml.XmlAttribute SaveAttribute(XmlDocument xDoc, string Name, string Value)
        {
            XmlAttribute xIP = xDoc.CreateAttribute(System.Globalization.CultureInfo.CurrentCulture.TextInfo.ToTitleCase(Name.ToLower()));
            xIP.Value = Value;
            return xIP;
        }

        /// <summary>
        /// Writes one NAME=value line per supported control, e.g. a check box named chkOn writes
        /// CHKON=true.
        /// </summary>
        public void PlainSave(StreamWriter SW, System.Windows.Forms.Control.ControlCollection Controls)
        {
            foreach (System.Windows.Forms.Control ctrl in Controls)
            {
                switch (ctrl.GetType().ToString())
                {
                    case "System.Windows.Forms.ComboBox":
                        SW.WriteLine(string.Format("{0}={1}", ctrl.Name.ToUpper(), ((System.Windows.Forms.ComboBox)ctrl).SelectedIndex));
                        break;
                    case "System.Windows.Forms.CheckBox":
                        SW.WriteLine(string.Format("{0}={1}", ctrl.Name.ToUpper(), ((System.Windows.Forms.CheckBox)ctrl).Checked ? "true":"false"));
                        break;
                    case "System.Windows.Forms.NumericUpDown":
                        SW.WriteLine(string.Format("{0}={1}", ctrl.Name.ToUpper(), ((System.Windows.Forms.NumericUpDown)ctrl).Value));
                        break;
                    case "System.Windows.Forms.RadioButton":
                        SW.WriteLine(string.Format("{0}={1}", ctrl.Name.ToUpper(), ((System.Windows.Forms.RadioButton)ctrl).Checked ? "true" : "false"));
                        break;
                    case "System.Windows.Forms.TextBox":
                        SW.WriteLine(string.Format("{0}={1}", ctrl.Name.ToUpper(), ((System.Windows.Forms.TextBox)ctrl).Text));
                        break;
                    case "System.Windows.Forms.GroupBox":
                    case "System.Windows.Forms.Panel":
                        PlainSave(SW, ctrl.Controls);
                        break;
                }
            }
        }

        /// <summary>
        /// SR maps upper-case names to values in the form PlainSave writes; controls with no entry
        /// keep their current value.
        /// </summary>
        public void PlainLoad(Dictionary<string, string> SR,System.Windows.Forms.Control.ControlCollection Controls)
        {
            foreach (System.Windows.Forms.Control ctrl in Controls)
            {
                switch (ctrl.GetType().ToString())
                {
                    // Each control passes its current value as the default, so a missing key
                    // writes the same value back.
                    case "System.Windows.Forms.ComboBox":
                        ((System.Windows.Forms.ComboBox)ctrl).SelectedIndex = Convert.ToInt32(GetValue(SR,ctrl.Name, ((System.Windows.Forms.ComboBox)ctrl).SelectedIndex));
                        break;
                    case "System.Windows.Forms.CheckBox":
                        ((System.Windows.Forms.CheckBox)ctrl).Checked = Convert.ToBoolean(GetValue(SR,ctrl.Name,((System.Windows.Forms.CheckBox)ctrl).Checked));
                        break;
                    case "System.Windows.Forms.NumericUpDown":
                        ((System.Windows.Forms.NumericUpDown)ctrl).Value = Convert.ToDecimal(GetValue(SR,ctrl.Name,((System.Windows.Forms.NumericUpDown)ctrl).Value));
                        break;
                    case "System.Windows.Forms.RadioButton":
                        ((System.Windows.Forms.RadioButton)ctrl).Checked = Convert.ToBoolean(GetValue(SR,ctrl.Name,((System.Windows.Forms.RadioButton)ctrl).Checked));
                        break;
                    case "System.Windows.Forms.TextBox":
                        ((System.Windows.Forms.TextBox)ctrl).Text = GetValue(SR, ctrl.Name, ((System.Windows.Forms.TextBox)ctrl).Text);
                        break;
                    case "System.Windows.Forms.GroupBox":
                    case "System.Windows.Forms.Panel":
                        PlainLoad(SR, ctrl.Controls);
                        break;
                }
            }
        }

        /// <summary>
        /// Looks up the upper-cased key, e.g. a control named "Speed" reads the entry "SPEED";
        /// otherwise it returns the default formatted with Convert.ToString.
        /// </summary>
        private string GetValue(Dictionary<string, string> SR, string Key, object Default)
        {
            if(SR.ContainsKey(Key.ToUpper()))
            {
                return SR[Key.ToUpper()];
            }
            return Convert.ToString(Default);
        }
    }
}
