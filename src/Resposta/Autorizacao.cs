namespace Ralnodex.API.Resposta
{
    /// <summary>
    /// Dados retornados pela Ralnodex após o envio de uma transação de autorização.
    /// </summary>
    public class Autorizacao
    {
        /// <summary>
        /// Código afirmativo ou negativo para o pedido de autorização enviado pelo estabelecimento.
        /// </summary>
        public string Codigo { get; set; }

        /// <summary>
        /// Mensagem espelho e complementar ao código de autorização.
        /// </summary>
        public string Mensagem { get; set; }

        /// <summary>
        /// Data e hora da autorização no formato YYYY-MM-DDTHH:mm:ss.sssZ Exemplo: 2004-03-23T14:30:15.333Z
        /// Tamanho: 24 Caracteres
        /// </summary>
        public string DataHora { get; set; }

        /// <summary>
        /// Valor da compra. Deve ser composto pelo valor sequido de 2 dígitos correspondentes a casas decimais. Não utilizar separador
        /// exemplo: R$1,00 = 100.
        /// </summary>
        public string Valor { get; set; }

        /// <summary>
        /// Número de comprovação - Lançamento de Referência. Lançamento que será transcrito na fatura como referência ao local da compra.
        /// Tamanho: 13 posições numéricas
        /// </summary>
        public string LR { get; set; }

        /// <summary>
        /// Número de sequência - Número Seqüencial Único da transação para posterior uso, caso seja necessário captura.
        /// </summary>
        public string NSU { get; set; }
    }
}
