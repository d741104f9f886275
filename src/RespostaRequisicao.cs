/*
 * Holds the gateway's reply to a payment request as strings: error data, transaction identifiers,
 * status and three nested response sections. The constructor creates the nested sections up front
 * so they start out non-null, and the error flag comes from the message alone.
 */
using Ralnodex.API.Resposta;

namespace Ralnodex.API
{
    /// <summary>
    /// Esta classe representa uma resposta à requisição de um pagamento no gatway
    /// </summary>
    public class RespostaRequisicao
    {
        private string mensagemErro;

        public RespostaRequisicao()
        {
            Autorizacao = new Autorizacao();
            Pedido = new Pedido();
            FormaPagamento = new FormaPagamento();
        }

        //Resposta Variáveis
        public string MensagemErro
        {
            get
            {
                return mensagemErro;
            }

            set
            {
                mensagemErro = value;
            }
        }

        /// <summary>
        /// True only when MensagemErro holds text. A CodigoErro set alongside a null or empty
        /// message still reads as no error.
        /// </summary>
        public bool OcorreuErro
        {
            get { return !(string.IsNullOrEmpty(mensagemErro)); }
        }

        public string CodigoErro { get; set; }

        public string TransacaoID { get; set; }

        public string PAN { get; set; }

        public string Status { get; set; }

        public string XML { get; set; }

        public Autorizacao Autorizacao { get; set; }

        public Pedido Pedido { get; set; }

        public FormaPagamento FormaPagamento { get; set; }
    }
}
