namespace Ralnodex.API.Requisicao
{
    /// <summary>
    /// Encapsula as moedas suportadas pelo gateway.
    /// </summary>
    public class Moeda
    {
        /// <summary>
        /// Currency code written into the "moeda" element; Gateway always sends this value.
        /// </summary>
        public const string REAL = "986";
    }
}
