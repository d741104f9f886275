/*
 * Turns the gateway's XML reply into a RespostaRequisicao and keeps the raw text in XML. Every
 * field, error and transaction alike, is read on every call. Top-level values are looked up across
 * the whole document, while each grouped value is looked up only inside its own section's element
 * through Texto, so a value whose section is absent stays null instead of throwing.
 */
using System.Xml;
using Ralnodex.API.XML.Helpers;

namespace Ralnodex.API.XML
{
    class ConversorResultadoGatewayXML
    {
        /// <summary>
        /// Converte a resposta XML do gateway (transacao ou erro) em uma RespostaRequisicao.
        /// Um elemento ausente na resposta deixa a propriedade correspondente nula.
        /// </summary>
        /// <param name="xml">XML da resposta</param>
        public static RespostaRequisicao Parse(string xml)
        {
            XmlDocument documento = new XmlDocument();
            // Text that is not well-formed XML makes LoadXml throw XmlException, so no response
            // object is returned.
            documento.LoadXml(xml);

            RespostaRequisicao resposta = new RespostaRequisicao();
            resposta.XML = xml;

            XmlElement noErro = documento.GetUniqueElementByTagName("erro");
            resposta.CodigoErro = Texto(noErro, "codigo");
            resposta.MensagemErro = Texto(noErro, "mensagem");

            resposta.TransacaoID = documento.GetUniqueElementByTagName("tid")?.InnerText;
            resposta.PAN = documento.GetUniqueElementByTagName("pan")?.InnerText;
            resposta.Status = documento.GetUniqueElementByTagName("status")?.InnerText;

            XmlElement noPedido = documento.GetUniqueElementByTagName("dados-pedido");
            // Pedido, FormaPagamento and Autorizacao are written to without being created here, so
            // a new RespostaRequisicao must already hold an instance of each.
            resposta.Pedido.Numero = Texto(noPedido, "numero");
            resposta.Pedido.Valor = Texto(noPedido, "valor");
            resposta.Pedido.Moeda = Texto(noPedido, "moeda");
            resposta.Pedido.DataHora = Texto(noPedido, "data-hora");
            resposta.Pedido.Idioma = Texto(noPedido, "idioma");

            XmlElement noFormaPagamento = documento.GetUniqueElementByTagName("forma-pagamento");
            resposta.FormaPagamento.Bandeira = Texto(noFormaPagamento, "bandeira");
            resposta.FormaPagamento.TipoProduto = Texto(noFormaPagamento, "produto");
            resposta.FormaPagamento.Parcelas = Texto(noFormaPagamento, "parcelas");

            XmlElement noAutorizacao = documento.GetUniqueElementByTagName("autorizacao");
            // The tags codigo and mensagem also appear under erro; scoping the search to
            // noAutorizacao keeps the two pairs apart.
            resposta.Autorizacao.Codigo = Texto(noAutorizacao, "codigo");
            resposta.Autorizacao.Mensagem = Texto(noAutorizacao, "mensagem");
            resposta.Autorizacao.DataHora = Texto(noAutorizacao, "data-hora");
            resposta.Autorizacao.Valor = Texto(noAutorizacao, "valor");
            resposta.Autorizacao.LR = Texto(noAutorizacao, "lr");
            resposta.Autorizacao.NSU = Texto(noAutorizacao, "nsu");

            return resposta;
        }

        /// <summary>
        /// Texto do elemento dentro da seção, ou null quando a seção ou o elemento não existe.
        /// </summary>
        private static string Texto(XmlElement secao, string nome)
        {
            // For an error reply noAutorizacao is null, so Texto(noAutorizacao, "nsu") stops at
            // the first ?. and returns null.
            return secao?.GetUniqueElementByTagName(nome)?.InnerText;
        }
    }
}
