/*
 * Starts the stub gateway once from the app settings, then authorizes sales through the public
 * Gateway API under a pt-BR culture with a dot as time separator. The tests check that amount and
 * date still reach the gateway in its format and that an empty card yields an error reply.
 */
using System.Configuration;
using System.Globalization;
using Ralnodex.API;
using Ralnodex.API.Resposta;
using RalnodexGateway;
using Xunit;

namespace Ralnodex.API.Tests
{
    public class GatewayTests
    {
        /// <summary>
        /// Runs once before the class is first used, so every case shares one listener, which is
        /// never stopped.
        /// </summary>
        static GatewayTests()
        {
            new Servidor(ConfigurationManager.AppSettings["RalnodexGatewayURL"],
                ConfigurationManager.AppSettings["RalnodexGatewayAffiliateNumber"],
                ConfigurationManager.AppSettings["RalnodexGatewayAccessKey"]).Iniciar();
        }

        private static RespostaRequisicao Autorizar(string numeroUnico, string numeroCartao, string codigoSeguranca, bool capturar)
        {
            // A culture whose decimal and time separators differ from the gateway's format.
            CultureInfo cultura = (CultureInfo)CultureInfo.GetCultureInfo("pt-BR").Clone();
            cultura.DateTimeFormat.TimeSeparator = ".";
            // The culture is not restored afterwards; pt-BR writes 10.50m as 10,50 and writes
            // times with the dot set here.
            CultureInfo.CurrentCulture = cultura;

            IGateway gateway = Gateway.Construir();
            gateway.HabilitarCapturaAutomatica = capturar;
            return gateway.Autorizar(new Venda
            {
                NumeroUnico = numeroUnico,
                BandeiraCartao = "visa",
                NomeCliente = "Maria Silva",
                NumeroCartao = numeroCartao,
                DataExpiracaoCartao = "12/28",
                CodigoSeguranca = codigoSeguranca,
                Parcelas = 3,
                Valor = 10.50m,
                DescricaoProduto = "Camisa"
            });
        }

        [Theory]
        [InlineData("1001", "123", false, StatusResposta.AUTORIZADO)]
        [InlineData("1001", "123", true, StatusResposta.CAPTURADO)]
        [InlineData("1001", "", false, StatusResposta.AUTORIZADO)] // no security code: indicador 0 reaches the gateway
        [InlineData("Pedido nº 1001 & 2+3", "123", false, StatusResposta.AUTORIZADO)] // the form body keeps accents, & and +
        public void AutorizaVenda(string numeroUnico, string codigoSeguranca, bool capturar, string status)
        {
            // This number passes the stub's Luhn check: from the right, seven doubled 1s give 14,
            // the doubled 4 gives 8 and eight plain 1s give 8, and 30 is a multiple of 10.
            RespostaRequisicao resposta = Autorizar(numeroUnico, "4111111111111111", codigoSeguranca, capturar);

            Assert.False(resposta.OcorreuErro, resposta.XML);
            Assert.Equal(status, resposta.Status);
            Assert.NotEmpty(resposta.TransacaoID);
            Assert.NotEmpty(resposta.Autorizacao.NSU);
            Assert.Equal(numeroUnico, resposta.Pedido.Numero);
            // The stub echoes dados-pedido, so this checks that the client sent 10.50m as cents,
            // 1050.
            Assert.Equal("1050", resposta.Pedido.Valor);
            Assert.Equal("1050", resposta.Autorizacao.Valor);
            Assert.Matches(@"^\d{4}-\d\d-\d\dT\d\d:\d\d:\d\d$", resposta.Pedido.DataHora);
            Assert.Equal("visa", resposta.FormaPagamento.Bandeira);
            Assert.Equal("3", resposta.FormaPagamento.Parcelas);
        }

        [Fact]
        public void CartaoVazioDevolveErroDoGateway()
        {
            // An empty card fails the stub's digit check, which rejects empty text, so the reply
            // is an erro element.
            RespostaRequisicao resposta = Autorizar("1001", "", "123", false);

            Assert.True(resposta.OcorreuErro);
            Assert.NotEmpty(resposta.CodigoErro);
            Assert.NotEmpty(resposta.MensagemErro);
            Assert.NotNull(resposta.Autorizacao);
            Assert.Null(resposta.Autorizacao.Codigo);
        }
    }
}
