namespace Ralnodex.API
{
    /// <summary>
    /// Representa uma venda que será feita no gateway
    /// </summary>
    public class Venda
    {
        /// <summary>
        /// Número único da venda no sistema integrado.
        /// </summary>
        public string NumeroUnico { get; set; }

        /// <summary>
        /// Bandeira do cartão
        /// </summary>
        public string BandeiraCartao { get; set; }

        /// <summary>
        /// Nome do cliente como esta impresso no cartão.
        /// </summary>
        public string NomeCliente { get; set; }

        /// <summary>
        /// Número do cartão.
        /// </summary>
        public string NumeroCartao { get; set; }

        /// <summary>
        /// Data de expiração do cartão. Formato MM/AA Exemplo: 04/06
        /// </summary>
        public string DataExpiracaoCartao { get; set; }

        /// <summary>
        /// Número do código de segurança. Não obrigatório para todos os cartões.
        /// </summary>
        public string CodigoSeguranca { get; set; }

        /// <summary>
        /// Número de parcelas do produto. Mínimo 1 e máximo 12 parcelas.
        /// </summary>
        public int Parcelas { get; set; }

        /// <summary>
        /// Valor da venda.
        /// </summary>
        public decimal Valor { get; set; }

        /// <summary>
        /// Descrição do produto da venda.
        /// </summary>
        public string DescricaoProduto { get; set; }
    }
}
