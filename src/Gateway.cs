using System;
using System.Configuration;
using Ralnodex.API.XML;
using Ralnodex.API.Requisicao;

namespace Ralnodex.API
{
    /// <summary>
    /// Classe que provê as funcionalidades de gerenciamento de requisições do gateway Web Service da Ralnodex.
    /// Esta classe contém todas as propriedades que são relevantes para o envio de uma requisição de transação para a Ralnodex.
    /// </summary>
    public class Gateway : IGatewayProxy, IGateway
    {
        private string m_NumeroAfiliacao;
        private string m_ChaveAcesso;
        private string m_RalnodexURL;
        private bool m_HabilitarCapturaAutomatica;
        private Cliente m_Cliente;
        private FormaPagamento m_FormaPagamento;
        private RequisicaoPagamento m_RequisicaoPagamento;

        /// <summary>
        /// Método para a criação de um Gateway.
        /// </summary>
        public static IGateway Construir()
        {
            return new Gateway();
        }

        internal Gateway()
        {
        }

        #region IGatewayProxy Properties

        /// <summary>
        /// O número de identificação do afiliado para testar o serviço da Ralnodex.
        /// </summary>
        public string NumeroAfiliacao
        {
            get { return m_NumeroAfiliacao; }
            set { m_NumeroAfiliacao = value; }
        }

        /// <summary>
        /// A chave de acesso para testar o serviço da Ralnodex.
        /// </summary>
        public string ChaveAcesso
        {
            get { return m_ChaveAcesso; }
            set { m_ChaveAcesso = value; }
        }

        /// <summary>
        /// A URL de teste da Ralnodex para onde deve ser enviado a requisição.
        /// </summary>
        public string RalnodexURL
        {
            get { return m_RalnodexURL; }
            set { m_RalnodexURL = value; }
        }

        /// <summary>
        /// Indica se a requisição deverá capturar o crédito do cliente automaticamente.
        /// </summary>
        public bool HabilitarCapturaAutomatica
        {
            get { return m_HabilitarCapturaAutomatica; }
            set { m_HabilitarCapturaAutomatica = value; }
        }

        /// <summary>
        /// As propriedades do cliente para compra do produto ou serviço.
        /// </summary>
        public Cliente Cliente
        {
            get { return m_Cliente; }
            set { m_Cliente = value; }
        }

        /// <summary>
        /// As propriedades relacionadas à forma de pagamento do tipo e a bandeira do cartão utilizados para compra.
        /// </summary>
        public FormaPagamento FormaPagamento
        {
            get { return m_FormaPagamento; }
            set { m_FormaPagamento = value; }
        }

        /// <summary>
        /// As propriedades relacionadas à requisição em si.
        /// </summary>
        public RequisicaoPagamento RequisicaoPagamento
        {
            get { return m_RequisicaoPagamento; }
            set { m_RequisicaoPagamento = value; }
        }

        #endregion

        #region IGateway Methods

        /// <summary>
        /// Método utilizado para atualizar os dados e efetuar uma requisição de transação diretamente com a Ralnodex.
        /// </summary>
        public RespostaRequisicao Autorizar(Venda venda)
        {
            // Credentials and address are reread from app settings on every call, so values set on
            // the properties beforehand are overwritten; a missing key yields null.
            this.NumeroAfiliacao = ConfigurationManager.AppSettings["RalnodexGatewayAffiliateNumber"];
            this.ChaveAcesso = ConfigurationManager.AppSettings["RalnodexGatewayAccessKey"];
            this.RalnodexURL = ConfigurationManager.AppSettings["RalnodexGatewayURL"];

            // The security-code flag is derived from the sale itself: an empty or null code sends
            // flag "0", any other text sends "1".
            var dadosCartao = new Cliente.DadosCartao(
                                    venda.NumeroCartao,
                                    venda.DataExpiracaoCartao,
                                    !String.IsNullOrEmpty(venda.CodigoSeguranca),
                                    venda.CodigoSeguranca
                                   );

            this.Cliente = new Cliente(
                                    venda.NomeCliente,
                                    dadosCartao
                                  );

            // The product type is always DEBT ("1"), whatever value the sale's Parcelas holds; the
            // installment count is passed through unchanged.
            this.FormaPagamento = new FormaPagamento(
                                        venda.BandeiraCartao,
                                        FormaPagamento.TipoProdutos.DEBT,
                                        venda.Parcelas
                                       );

            // The request time is taken from the local clock at the moment of authorization, not
            // from the sale.
            this.RequisicaoPagamento = new RequisicaoPagamento(
                                                venda.NumeroUnico,
                                                venda.Valor,
                                                Moeda.REAL,
                                                DateTime.Now,
                                                venda.DescricaoProduto
                                               );

            // The request XML is built only after every property above is set, because
            // ConversorGatewayXML reads Cliente, FormaPagamento and RequisicaoPagamento and would
            // fail on a null one.
            return new WebServiceWrapper().EnviarRequisicao(new ConversorGatewayXML(this).ToString(), this.RalnodexURL);
        }

        #endregion
    }
}
