using System;

namespace Ralnodex.API.Requisicao
{
    /// <summary>
    /// Requisição em si do pagamento, sem dados dos Cliente
    /// </summary>
    public class RequisicaoPagamento
    {
        /// <summary>
        /// Número único da compra do cliente.
        /// </summary>
        public string Numero { get; private set; }

        /// <summary>
        /// Valor da compra. Deve ser composto pelo valor sequido de 2 dígitos correspondentes a casas decimais. Não utilizar separador
        /// exemplo: R$1,00 = 100
        /// </summary>
        public string Valor { get; private set; }

        /// <summary>
        /// Moeda da compra. Para o Brasil OBRIGATÓRIO "986" 
        /// </summary>
        public string Moeda { get; private set; }

        /// <summary>
        /// Data e hora do pedido. Formato YYYY-MM-DDTHH:mm:ss. Exemplo: 2005-06-13T14:00:17
        /// </summary>
        public string Data { get; private set; }

        /// <summary>
        /// Descrição do pedido utilizada pelo estabelecimento
        /// </summary>
        public string Descricao { get; private set; }

        /// <summary>
        /// Construtor da classe
        /// </summary>
        /// <param name="numero">Número Único do Pedido</param>
        /// <param name="valor">Valor do Pedido</param>
        /// <param name="moeda">Moeda do Pedido</param>
        /// <param name="data">Data do Pedido</param>
        /// <param name="descricao">Descrição do Pedido</param>
        public RequisicaoPagamento(string numero,
            decimal valor,
            string moeda,
            DateTime data,
            string descricao)
        {
            this.Numero = numero;
            // "G" keeps the decimal's own scale and uses the current culture's separator, e.g.
            // 10.50m -> "10.50" or "10,50", not the cents form 1050 described for Valor.
            this.Valor = valor.ToString("G");
            this.Moeda = moeda;
            // The format has no time zone or fraction, e.g. 2005-06-13T14:00:17; the custom ':'
            // separator is culture-dependent.
            this.Data = data.ToString("yyyy-MM-ddTHH:mm:ss");
            this.Descricao = descricao;

        }
    }
}
