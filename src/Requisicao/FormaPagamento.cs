namespace Ralnodex.API.Requisicao
{
    /// <summary>
    /// Esta classe representa a forma de pagamento que é usada na compra
    /// </summary>
    public class FormaPagamento
    {
        /// <summary>
        /// Bandeira do cartão utilizado para a compra
        /// </summary>
        public string Bandeira { get; private set; }

        /// <summary>
        /// Tipo de produto: a vista, a prazo emissor ou a prazo estabelecimento.
        /// </summary>
        public string TipoProduto { get; private set; }

        /// <summary>
        /// Número de parcelas
        /// </summary>
        public int Parcelas { get; private set; }

        /// <summary>
        /// Card brand identifiers in the lowercase text sent in the "bandeira" element.
        /// </summary>
        public class Bandeiras
        {
            public const string VISA = "visa";
            public const string MASTERCARD = "mastercard";
            public const string DINERS = "diners";
            public const string DISCOVERY = "discovery";
            public const string ELO = "elo";
        }

        /// <summary>
        /// Values for the "produto" element; only "1" is defined and Gateway always uses it.
        /// </summary>
        public class TipoProdutos
        {
            public const string DEBT = "1";
        }

        /// <summary>
        /// Construtor da classe
        /// </summary>
        /// <param name="bandeira">Bandeira</param>
        /// <param name="tipoProduto">Tipo do Produto</param>
        /// <param name="parcelas">Parcelas</param>
        public FormaPagamento(string bandeira,
            string tipoProduto,
            int parcelas)
        {
            this.Bandeira = bandeira;
            this.TipoProduto = tipoProduto;
            this.Parcelas = parcelas;
        }
    }
}
