/*
 * Groups credentials, gateway address, capture flag, customer and payment data that an
 * implementing class holds, each readable and replaceable.
 */
using Ralnodex.API.Requisicao;

namespace Ralnodex.API
{
	interface IGatewayProxy
	{
		string NumeroAfiliacao { get; set; }
		string ChaveAcesso { get; set; }
		string RalnodexURL { get; set; }
		bool HabilitarCapturaAutomatica { get; set; }
		Cliente Cliente { get; set; }
		FormaPagamento FormaPagamento { get; set; }
		RequisicaoPagamento RequisicaoPagamento { get; set; }
	}
}
