/*
 * Offers static helpers that reach into the modules of the navigation tree held in Nav, which must
 * be set before any module lookup. Modules are found by name. A module is then either refreshed
 * through IModule, or one of its child controls has a property read or written by reflection. The
 * class also turns an update-check result code into user prompts and resolves the documents and FW
 * folders.
 */
using EasyGenerico.controls;
using System;
using System.Windows.Forms;
using Modbus.Device;
using System.IO.Ports;
using System.Net.Sockets;
using Modbus.IO;
using System.Reflection;
using System.IO;
using ICSharpCode.SharpZipLib.Zip;
using ICSharpCode.SharpZipLib.Core;

namespace EasyGenerico
{
    class WindowManager
    {
        static NavigationTree _Naviagtion;
        public static NavigationTree Nav { get => _Naviagtion; set => _Naviagtion = value; }

        public static void UpdateModule(string Name, string Message = "")
        {
            // Unknown module names are ignored.
            IModule MD = (IModule)_Naviagtion.FindModuleByName(Name);
            if (MD != null)
            {
                MD.UpdateContent(Message);
            }
        }

        public static void UpdateModulePropery(string ModuleName, string ObjectName, string PropertyName, object Value)
        {

            var MD = _Naviagtion.FindModuleByName(ModuleName);
            if (MD != null)
            {
                // The search covers nested controls; only the first match is used.
                var objs = MD.Controls.Find(ObjectName, true);
                if (objs != null && objs.Length > 0)
                {
                    var property = objs[0].GetType().GetProperty(PropertyName);
                    // The value is converted to the property's type, e.g. the string "5" sets an
                    // int property to 5.
                    property.SetValue(objs[0], Convert.ChangeType(Value, property.PropertyType), null);
                }
            }
        }

        public static object GetModulePropery(string ModuleName, string ObjectName, string PropertyName)
        {

            var MD = _Naviagtion.FindModuleByName(ModuleName);
            if (MD != null)
            {
                var objs = MD.Controls.Find(ObjectName, true);
                if (objs != null && objs.Length > 0)
                {
                    var property = objs[0].GetType().GetProperty(PropertyName);
                    return property.GetValue(objs[0], null);
                }
            }
            // Null is also returned when the module or control is missing, which callers cannot
            // tell apart from a null property value.
            return null;
        }

        /// <summary>
        /// Latresult is a code from Updater.CheckEasyUpdate. The up-to-date and no-server messages
        /// appear only for interactive checks, while an available update always prompts.
        /// </summary>
        public static void CheckSoftwareVersioneOnline(int Latresult, Form Parent)
        {
            switch (Latresult)
            {
                case 1:

                    if (MessageBox.Show(string.Format("E' disponibile una nuova versione ({0}), vuoi scaricarla e installarla?", Updater.NewVersion), "MyAlarm2 CEI-0-16", MessageBoxButtons.OKCancel) == DialogResult.OK)
                    {
                        var P = new ProgramUpdater();
                        P.FormBorderStyle = FormBorderStyle.FixedSingle;
                        P.StartPosition = FormStartPosition.CenterParent;
                        P.Owner = Parent;
                        // An OK from the updater dialog closes the parent form.
                        if (P.ShowDialog() == DialogResult.OK)
                            Parent.Close();
                    }
                    break;
                case 2:
                    if (Updater.Interactive)
                        MessageBox.Show("Impossibile contattare il server degli aggiornamenti!", "MyAlarm2 CEI-0-16");
                    break;
                case 0:
                    if (Updater.Interactive)
                        MessageBox.Show("Il software è aggiornato!", "MyAlarm2 CEI-0-16");
                    break;
            }
        }

        public static string DocumentsFolder()
        {
            string FW = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            string DF = Path.Combine(FW, "Dratefen\\Easy_CEI_0_16");
            // Falls back to the Documents folder itself when the program subfolder does not exist,
            // so FWFolder may point directly under Documents.
            if (!Directory.Exists(DF))
                return FW;
            else
                return DF;
        }

        public static string FWFolder()
        {
            return Path.Combine(DocumentsFolder(), "FW");
        }

    }
}
