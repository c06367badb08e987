/*
 * Holds fixed string constants: an assembly name and two comma-separated lists of configuration
 * tab names.
 */
using System.Windows.Forms;


namespace EasyGenerico
{
    class EasyTreeConfig
    {
        public const string ASSEMBLY = "EasyGenerico";

        public const string Tabs = "ConfigurazioneGenerale, ConfigurazioneNumeri, ConfigurazioneSMS";
        public const string ASSET1 = "ConfigurazioneGenerale, ConfigurazioneNumeri,ConfigurazioneSMS";
    }
}
