using System;
using System.Globalization;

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
            // In cents with no separator, in any culture: 10.50m -> "1050".
            this.Valor = (valor * 100).ToString("0", CultureInfo.InvariantCulture);
            this.Moeda = moeda;
            // The format has no time zone or fraction, e.g. 2005-06-13T14:00:17, in any culture.
            this.Data = data.ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture);
            this.Descricao = descricao;

        }
    }
}
