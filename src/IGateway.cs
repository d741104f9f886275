/*
 * Contract that authorizes a sale and toggles automatic capture.
 */
namespace Ralnodex.API
{
	public interface IGateway
	{
		RespostaRequisicao Autorizar(Venda sale);
		bool HabilitarCapturaAutomatica { get; set; }
	}
}
