using System.Windows.Forms;

namespace EasyGenerico
{
    /// <summary>
    /// Base dei pannelli di configurazione
    /// </summary>
    public class TModule : UserControl
    {
    }
}
