namespace Ralnodex.API.Resposta
{
    /// <summary>
    /// Códigos de resposta de um requisição no gateway
    /// </summary>
    public class StatusResposta
    {
        /// <summary>
        /// Criada
        /// </summary>
        public const string CRIADA		= "0";

        /// <summary>
        /// Em Andamento
        /// </summary>
        public const string EMANDAMENTO = "1";

        /// <summary>
        /// Autenticado
        /// </summary>
        public const string AUTENTICADO = "2";

        /// <summary>
        /// Não autenticado
        /// </summary>
        public const string NAOAUTENTICADO = "3";

        /// <summary>
        /// Autorizado
        /// </summary>
        public const string AUTORIZADO	= "4";

        /// <summary>
        /// Não autorizado
        /// </summary>
        public const string NAOAUTORIZADO = "5";

        /// <summary>
        /// Capturado
        /// </summary>
        public const string CAPTURADO = "6";

        /// <summary>
        /// Não capturado
        /// </summary>
        public const string NAOCAPTURADO = "8";

        /// <summary>
        /// Cancelado
        /// </summary>
        public const string CANCELADO = "9";

        /// <summary>
        /// Em autenticação
        /// </summary>
        public const string EMAUTENTICACAO = "10";
    }
}
