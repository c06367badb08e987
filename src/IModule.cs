namespace EasyGenerico
{
    /// <summary>
    /// Pannello di configurazione gestito dall'albero di navigazione
    /// </summary>
    public interface IModule
    {
        void UpdateContent(string Message = "");
        void OnFocus();
        void OnContentLoaded();
    }
}
