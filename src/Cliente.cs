using System;

namespace Ralnodex.API
{
    /// <summary>
    /// Compras que envolvem cartão: dados de validação do cartão e identificação do Cliente
    /// </summary>
    public class Cliente
    {
        /// <summary>
        /// Nome do cliente
        /// </summary>
        public string Nome { get; private set; }

        /// <summary>
        /// Dados do cartão do cliente
        /// </summary>
        public DadosCartao Cartao { get; private set; }

        /// <summary>
        /// Construtor da classe
        /// </summary>
        /// <param name="nome">Nome</param>
        /// <param name="cartao">Dados do Cartão</param>
        public Cliente(string nome,
            Cliente.DadosCartao cartao)
        {
            this.Nome = nome;
            this.Cartao = cartao;
        }

        /// <summary>
        /// Encapsula os dados do cartão do cliente
        /// </summary>
        public class DadosCartao
        {
            /// <summary>
            /// Número do cartão
            /// </summary>
            public string NumeroCartao { get; private set; }

            /// <summary>
            /// Data de validade do cartão
            /// </summary>
            public string DataExpiracao { get; private set; }

            /// <summary>
            /// Define se o estabelecimento optou por usar o código de segurança ou não
            /// </summary>
            public string UsarCodigoSeguranca { get; private set; }

            /// <summary>
            /// Código de segurança do cartão
            /// </summary>
            public string CodigoSeguranca { get; private set; }

            /// <summary>
            /// Construtor da classe.
            /// </summary>
            /// <param name="numeroCartao">Número do Cartão</param>
            /// <param name="dataExpiracao">Data de Expiração</param>
            /// <param name="usarCodigoSeguranca">Usa Código de Segurança?</param>
            /// <param name="codigoSeguranca">Código de Segurança</param>
            public DadosCartao(
               string numeroCartao,
               string dataExpiracao,
               bool usarCodigoSeguranca,
               string codigoSeguranca)
            {
                this.NumeroCartao = numeroCartao;
                this.DataExpiracao = dataExpiracao;
                // Stored as the text "1" or "0" from the bool, e.g. true -> "1", false -> "0".
                this.UsarCodigoSeguranca = Convert.ToInt32(usarCodigoSeguranca).ToString();
                this.CodigoSeguranca = codigoSeguranca;
            }
        }
    }
}
