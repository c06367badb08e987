/*
 * Owns the configuration panels and the tree that switches between them. SetEnv must come first to
 * find the host's tabContainer. LoadTabs then creates each type named in EasyTreeConfig.Tabs by
 * reflection and adds it there hidden, and LoadAsset chooses which of them appear as tree nodes.
 * Selecting a node shows only its panel and calls OnFocus. Saving writes every module's controls
 * to one text file through XMLSaver. Loading parses KEY=VALUE lines into a dictionary that is
 * applied to each module before its OnContentLoaded.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace EasyGenerico.controls
{
    /// <summary>
    /// Albero di navigazione: crea i pannelli di EasyTreeConfig.Tabs e mostra quello selezionato
    /// </summary>
    public class NavigationTree : UserControl
    {
        private TreeView tree;
        private Panel _container;
        /// <summary>
        /// Holds the modules in LoadTabs order; this order drives showing, saving and loading.
        /// </summary>
        private List<TModule> _modules = new List<TModule>();

        public NavigationTree()
        {
            tree = new TreeView() { Dock = DockStyle.Fill, HideSelection = false };
            tree.AfterSelect += tree_AfterSelect;
            Controls.Add(tree);
        }

        public bool enabled
        {
            get { return tree.Enabled; }
            set { tree.Enabled = value; }
        }

        /// <summary>
        /// Memorizza il pannello pubblico tabContainer del form che ospita i moduli
        /// </summary>
        public void SetEnv(Form Parent)
        {
            // The search includes nested controls; the host needs a Panel named tabContainer, or
            // the index or the cast throws.
            _container = (Panel)Parent.Controls.Find("tabContainer", true)[0];
        }

        /// <summary>
        /// Crea un'istanza di ogni pannello elencato; i nomi senza classe vengono saltati
        /// </summary>
        public void LoadTabs()
        {
            foreach (string name in EasyTreeConfig.Tabs.Split(','))
            {
                // A name without an assembly is resolved only in the calling assembly and
                // mscorlib. A listed type must derive from TModule, have a public parameterless
                // constructor and implement IModule, because selection and loading cast to it.
                Type type = Type.GetType(EasyTreeConfig.ASSEMBLY + "." + name.Trim());
                if (type == null)
                    continue;
                TModule module = (TModule)Activator.CreateInstance(type);
                // The trimmed name becomes both the lookup key and the node text.
                module.Name = name.Trim();
                module.Dock = DockStyle.Fill;
                module.Visible = false;
                _modules.Add(module);
                _container.Controls.Add(module);
            }
        }

        /// <summary>
        /// Elenca i pannelli nominati come nodi dell'albero e mostra il primo
        /// </summary>
        public void LoadAsset(string Asset)
        {
            // Names with no loaded module are skipped; a repeated name adds a second node for the
            // same panel.
            tree.Nodes.Clear();
            foreach (string name in Asset.Split(','))
            {
                TModule module = FindModuleByName(name.Trim());
                if (module != null)
                    tree.Nodes.Add(new TreeNode(module.Name) { Tag = module });
            }
            // Setting the selection raises AfterSelect, which shows the first panel and focuses
            // it; with no nodes, every panel stays hidden.
            if (tree.Nodes.Count > 0)
                tree.SelectedNode = tree.Nodes[0];
        }

        private void tree_AfterSelect(object sender, TreeViewEventArgs e)
        {
            TModule selected = (TModule)e.Node.Tag;
            // Exactly one panel ends up visible: the one tied to the selected node.
            foreach (TModule module in _modules)
                module.Visible = (module == selected);
            ((IModule)selected).OnFocus();
        }

        public TModule FindModuleByName(string Name)
        {
            // Case-sensitive exact match; returns the first hit, or null when no module has that
            // name.
            return _modules.Find(m => m.Name == Name);
        }

        public void SaveToPlain(string FileName)
        {
            XMLSaver saver = new XMLSaver();
            // The file is overwritten, and modules are written one after another in load order.
            using (StreamWriter sw = new StreamWriter(FileName))
            {
                foreach (TModule module in _modules)
                    saver.PlainSave(sw, module.Controls);
            }
        }

        /// <summary>
        /// Legge le righe KEY=VALUE di un progetto, separate al primo '='
        /// </summary>
        public Dictionary<string, string> GetRegisters(string FileName)
        {
            Dictionary<string, string> registers = new Dictionary<string, string>();
            foreach (string line in File.ReadAllLines(FileName))
            {
                // The split is at the first '=', so "A=B=C" gives key "A" and value "B=C". Lines
                // with no '=' or with an empty key are skipped, a repeated key keeps its last
                // value, and nothing is trimmed.
                int i = line.IndexOf('=');
                if (i > 0)
                    registers[line.Substring(0, i)] = line.Substring(i + 1);
            }
            return registers;
        }

        public void LoadFromPlain(string FileName)
        {
            LoadFromTags(GetRegisters(FileName));
        }

        public void LoadFromTags(Dictionary<string, string> Tags)
        {
            XMLSaver saver = new XMLSaver();
            foreach (TModule module in _modules)
            {
                // Every module receives the whole dictionary and takes the keys it uses.
                saver.PlainLoad(Tags, module.Controls);
                ((IModule)module).OnContentLoaded();
            }
        }
    }
}
