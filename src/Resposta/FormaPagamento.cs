namespace Ralnodex.API.Resposta
{
    /// <summary>
    /// Esta classe corresponde aos campos com os dados da forma de pagamento.
    /// </summary>
    public class FormaPagamento
    {
        /// <summary>
        /// Bandeira associada ao cartão do portador.
        /// </summary>
        public string Bandeira { get; set; }

        /// <summary>
        /// Indicador do tipo de forma de pagamento
        /// </summary>
        public string TipoProduto { get; set; }

        /// <summary>
        /// Número de parcelas em que a compra foi dividida.
        /// </summary>
        public string Parcelas { get; set; }
    }
}
