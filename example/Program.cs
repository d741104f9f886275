/*
 * Builds a Venda from nine positional arguments and sends it through the gateway's Autorizar. When
 * the reply reports an error it prints the error code and message; otherwise it prints the
 * transaction id, masked card, status and every public property of the authorization, order and
 * payment-form parts.
 */
using System;
using System.Globalization;
using Ralnodex.API;

// Autoriza a venda dada na linha de comando:
// NumeroUnico BandeiraCartao NomeCliente NumeroCartao DataExpiracaoCartao CodigoSeguranca Parcelas Valor DescricaoProduto [capturar]
class Program
{
    static void Main(string[] args)
    {
        // Fewer than nine arguments throws IndexOutOfRangeException here. With the invariant
        // culture a Valor of 10.50 reads as 10.50 on any machine, but 10,50 reads as 1050 because
        // the comma counts as a thousands separator.
        Venda venda = new Venda
        {
            NumeroUnico = args[0],
            BandeiraCartao = args[1],
            NomeCliente = args[2],
            NumeroCartao = args[3],
            DataExpiracaoCartao = args[4],
            CodigoSeguranca = args[5],
            Parcelas = int.Parse(args[6], CultureInfo.InvariantCulture),
            Valor = decimal.Parse(args[7], CultureInfo.InvariantCulture),
            DescricaoProduto = args[8]
        };

        IGateway gateway = Gateway.Construir();
        // Capture stays off unless a tenth argument is exactly capturar, compared
        // case-sensitively.
        gateway.HabilitarCapturaAutomatica = args.Length > 9 && args[9] == "capturar";
        RespostaRequisicao resposta = gateway.Autorizar(venda);

        if (resposta.OcorreuErro)
        {
            Console.WriteLine("CodigoErro: " + resposta.CodigoErro);
            Console.WriteLine("MensagemErro: " + resposta.MensagemErro);
            return;
        }

        Console.WriteLine("TransacaoID: " + resposta.TransacaoID);
        Console.WriteLine("PAN: " + resposta.PAN);
        Console.WriteLine("Status: " + resposta.Status);
        foreach (object parte in new object[] { resposta.Autorizacao, resposta.Pedido, resposta.FormaPagamento })
            foreach (var propriedade in parte.GetType().GetProperties())
                Console.WriteLine(parte.GetType().Name + "." + propriedade.Name + ": " + propriedade.GetValue(parte));
    }
}
