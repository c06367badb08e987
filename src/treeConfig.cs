/*
 * Holds string constants: an assembly name and two comma-separated lists of three tab names.
 */
namespace EasyGenerico
{
    internal class treeConfig
    {
        public const string ASSEMBLY = "EasyGenerico";
        public const string Tabs = "ConfigurazioneGenerale, ConfigurazioneNumeri, ConfigurazioneSMS";
        public const string ASSET1 = "ConfigurazioneGenerale, ConfigurazioneNumeri,ConfigurazioneSMS";
    }
}
