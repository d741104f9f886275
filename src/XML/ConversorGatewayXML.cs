/*
 * Builds the XML for an authorization request from the gateway's current state and renders it as
 * text. The constructor reads the affiliate data, card holder, order and payment form from the
 * IGatewayProxy. Cliente, Cartao, RequisicaoPagamento and FormaPagamento must therefore all be set
 * before it runs, as Gateway.Autorizar does, or a NullReferenceException is thrown. Elements come
 * from XmlTagBuilder and are appended in a fixed order: dados-ec, dados-portador, dados-pedido,
 * forma-pagamento, autorizar, capturar.
 */
using System.Xml;
using Ralnodex.API.XML.Helpers;

namespace Ralnodex.API.XML
{
    class ConversorGatewayXML
    {
        XmlElement noRequisicaoTransacao;

        public ConversorGatewayXML(IGatewayProxy gateway)
        {
            // The root element is kept only in this field and is not appended to any document;
            // ToString serializes it from here.
            noRequisicaoTransacao = XmlTagBuilder.CreateXmlElement("requisicao-transacao");

            noRequisicaoTransacao.Attributes.Append(XmlTagBuilder.CreateXmlAttribute("id", "1"));
            noRequisicaoTransacao.Attributes.Append(XmlTagBuilder.CreateXmlAttribute("versao", "1.1.1"));

            XmlElement nodDadosEC = XmlTagBuilder.CreateXmlElement("dados-ec");
            nodDadosEC.AppendChild(XmlTagBuilder.CreateXmlElement("numero", gateway.NumeroAfiliacao));
            nodDadosEC.AppendChild(XmlTagBuilder.CreateXmlElement("chave", gateway.ChaveAcesso));
            noRequisicaoTransacao.AppendChild(nodDadosEC);

            XmlElement nodDadosCartao = XmlTagBuilder.CreateXmlElement("dados-portador");
            nodDadosCartao.AppendChild(XmlTagBuilder.CreateXmlElement("numero", gateway.Cliente.Cartao.NumeroCartao));
            nodDadosCartao.AppendChild(XmlTagBuilder.CreateXmlElement("validade", gateway.Cliente.Cartao.DataExpiracao));
            // The indicator is Cartao.UsarCodigoSeguranca ("0" when no code was given); the
            // codigo-seguranca element is always written, empty when no code was given.
            nodDadosCartao.AppendChild(XmlTagBuilder.CreateXmlElement("indicador", gateway.Cliente.Cartao.UsarCodigoSeguranca));
            nodDadosCartao.AppendChild(XmlTagBuilder.CreateXmlElement("codigo-seguranca", gateway.Cliente.Cartao.CodigoSeguranca));
            noRequisicaoTransacao.AppendChild(nodDadosCartao);

            XmlElement nodDadosPedido = XmlTagBuilder.CreateXmlElement("dados-pedido");
            nodDadosPedido.AppendChild(XmlTagBuilder.CreateXmlElement("numero", gateway.RequisicaoPagamento.Numero));
            nodDadosPedido.AppendChild(XmlTagBuilder.CreateXmlElement("valor", gateway.RequisicaoPagamento.Valor));
            nodDadosPedido.AppendChild(XmlTagBuilder.CreateXmlElement("moeda", gateway.RequisicaoPagamento.Moeda));
            nodDadosPedido.AppendChild(XmlTagBuilder.CreateXmlElement("data-hora", gateway.RequisicaoPagamento.Data));
            // The message language is fixed at PT here and is not taken from the gateway.
            nodDadosPedido.AppendChild(XmlTagBuilder.CreateXmlElement("idioma", "PT"));
            noRequisicaoTransacao.AppendChild(nodDadosPedido);

            XmlElement nodFormaPagamento = XmlTagBuilder.CreateXmlElement("forma-pagamento");
            nodFormaPagamento.AppendChild(XmlTagBuilder.CreateXmlElement("bandeira", gateway.FormaPagamento.Bandeira));
            nodFormaPagamento.AppendChild(XmlTagBuilder.CreateXmlElement("produto", gateway.FormaPagamento.TipoProduto));
            // Parcelas is an int, which CreateXmlElement turns into text with Convert.ToString;
            // for example, 3 becomes "3".
            nodFormaPagamento.AppendChild(XmlTagBuilder.CreateXmlElement("parcelas", gateway.FormaPagamento.Parcelas));
            noRequisicaoTransacao.AppendChild(nodFormaPagamento);

            noRequisicaoTransacao.AppendChild(XmlTagBuilder.CreateXmlElement("autorizar", "3"));
            // bool.ToString gives "True" or "False", so ToLower yields the lowercase "true" or
            // "false" written here.
            noRequisicaoTransacao.AppendChild(XmlTagBuilder.CreateXmlElement("capturar", gateway.HabilitarCapturaAutomatica.ToString().ToLower()));
        }

        /// <summary>
        /// The declaration is prefixed by hand, since the OuterXml of a lone element carries none.
        /// </summary>
        public override string ToString()
        {
            // WebServiceWrapper URL-encodes the body in ISO-8859-1, as the declaration says.
            return "<?xml version=\"1.0\" encoding=\"ISO-8859-1\"?>" + noRequisicaoTransacao.OuterXml;
        }
    }
}
