namespace Ralnodex.API.Resposta
{
    /// <summary>
    /// Esta classe corresponde aos campos com os dados do pedido.
    /// </summary>
    public class Pedido
    {
        /// <summary>
        /// Número único da compra do cliente.
        /// </summary>
        public string Numero { get; set; }

        /// <summary>
        /// Valor da compra. Deve ser composto pelo valor sequido de 2 dígitos correspondentes a casas decimais. Não utilizar separador
        /// exemplo: R$1,00 = 100.
        /// </summary>
        public string Valor { get; set; }

        /// <summary>
        /// Moeda da compra. Para o Brasil OBRIGATÓRIO "986" 
        /// </summary>
        public string Moeda { get; set; }

        /// <summary>
        /// Data e hora do pedido.Formato YYYY-MM-DDTHH:mm:ss Exemplo: 2005-06-13T14:00:17
        /// </summary>
        public string DataHora { get; set; }

        /// <summary>
        /// Código do idioma em que se encontram texto da mensagem retornada para o estabelecimento. Default “PT”
        /// Tamanho: 2 caracteres.
        /// </summary>
        public string Idioma { get; set; }
    }
}
