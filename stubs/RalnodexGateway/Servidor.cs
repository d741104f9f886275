// Stand-in for the Ralnodex payment gateway, which can't be had here: a small HttpListener server
// that answers Ralnodex.API's requests by the rules of shared/GATEWAY.md, computing each reply
// from the request.
// Start: dotnet run --project stubs/RalnodexGateway -- <URL prefix> <affiliate number> <access key>
using System;
using System.Globalization;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Web;
using System.Xml;

namespace RalnodexGateway
{
    public class Servidor
    {
        private const string Declaracao = "<?xml version=\"1.0\" encoding=\"UTF-8\"?>";
        private static readonly string[] Bandeiras = { "visa", "mastercard", "diners", "discovery", "elo" };

        private readonly HttpListener listener = new HttpListener();
        private readonly string numeroAfiliacao;
        private readonly string chaveAcesso;
        private int nsu;

        public Servidor(string prefixo, string numeroAfiliacao, string chaveAcesso)
        {
            listener.Prefixes.Add(prefixo);
            this.numeroAfiliacao = numeroAfiliacao;
            this.chaveAcesso = chaveAcesso;
        }

        public static void Main(string[] args)
        {
            new Servidor(args[0], args[1], args[2]).Iniciar();
            Console.WriteLine("Ralnodex gateway stand-in listening on " + args[0]);
            Thread.Sleep(Timeout.Infinite);
        }

        public void Iniciar()
        {
            listener.Start();
            Task.Run(() => { while (true) Atender(listener.GetContext()); });
        }

        private void Atender(HttpListenerContext contexto)
        {
            string corpo = new StreamReader(contexto.Request.InputStream, Encoding.ASCII).ReadToEnd();
            byte[] resposta = new UTF8Encoding(false).GetBytes(Responder(HttpUtility.ParseQueryString(corpo, Encoding.Latin1)["mensagem"]));
            contexto.Response.ContentType = "text/xml; charset=utf-8";
            contexto.Response.ContentLength64 = resposta.Length;
            contexto.Response.OutputStream.Write(resposta, 0, resposta.Length);
            contexto.Response.Close();
        }

        private string Responder(string mensagem)
        {
            XmlDocument requisicao = new XmlDocument();
            try { requisicao.LoadXml(mensagem); }
            catch (Exception) { return Erro("002", "Campo inválido: mensagem"); }

            string Campo(string caminho) => requisicao.SelectSingleNode("/requisicao-transacao/" + caminho)?.InnerText ?? "";

            if (Campo("dados-ec/numero") != numeroAfiliacao || Campo("dados-ec/chave") != chaveAcesso)
                return Erro("001", "Credenciais inválidas");

            string cartao = Campo("dados-portador/numero");
            string valor = Campo("dados-pedido/valor");
            bool parcelasValidas = int.TryParse(Campo("forma-pagamento/parcelas"), NumberStyles.None, CultureInfo.InvariantCulture, out int parcelas)
                && parcelas >= 1 && parcelas <= 12;
            string invalido = !Digitos(cartao) ? "dados-portador/numero"
                : !Digitos(valor) ? "dados-pedido/valor"
                : !parcelasValidas ? "forma-pagamento/parcelas"
                : Array.IndexOf(Bandeiras, Campo("forma-pagamento/bandeira")) < 0 ? "forma-pagamento/bandeira"
                : Campo("dados-portador/indicador") == "1" && !Digitos(Campo("dados-portador/codigo-seguranca")) ? "dados-portador/codigo-seguranca"
                : null;
            if (invalido != null)
                return Erro("002", "Campo inválido: " + invalido);

            bool autorizado = Luhn(cartao);
            XmlDocument resposta = new XmlDocument();
            XmlElement transacao = resposta.CreateElement("transacao");
            transacao.SetAttribute("id", "1");
            transacao.SetAttribute("versao", "1.1.1");
            Adicionar(transacao, "tid", Guid.NewGuid().ToString("N"));
            Adicionar(transacao, "pan", cartao.Length > 10
                ? cartao.Substring(0, 6) + new string('*', cartao.Length - 10) + cartao.Substring(cartao.Length - 4)
                : cartao);
            transacao.AppendChild(resposta.ImportNode(requisicao.SelectSingleNode("/requisicao-transacao/dados-pedido"), true));
            transacao.AppendChild(resposta.ImportNode(requisicao.SelectSingleNode("/requisicao-transacao/forma-pagamento"), true));
            Adicionar(transacao, "status", !autorizado ? "5" : Campo("capturar") == "true" ? "6" : "4");
            XmlElement autorizacao = Adicionar(transacao, "autorizacao", null);
            Adicionar(autorizacao, "codigo", autorizado ? "4" : "5");
            Adicionar(autorizacao, "mensagem", autorizado ? "Autorização concedida" : "Autorização negada");
            Adicionar(autorizacao, "data-hora", DateTime.UtcNow.ToString("yyyy-MM-ddTHH:mm:ss.fff'Z'", CultureInfo.InvariantCulture));
            Adicionar(autorizacao, "valor", valor);
            Adicionar(autorizacao, "lr", autorizado ? "00" : "05");
            Adicionar(autorizacao, "nsu", Interlocked.Increment(ref nsu).ToString(CultureInfo.InvariantCulture));
            return Declaracao + transacao.OuterXml;
        }

        private static XmlElement Adicionar(XmlElement pai, string nome, string texto)
        {
            XmlElement elemento = pai.OwnerDocument.CreateElement(nome);
            if (texto != null)
                elemento.InnerText = texto;
            pai.AppendChild(elemento);
            return elemento;
        }

        private static string Erro(string codigo, string mensagem)
        {
            return Declaracao + "<erro><codigo>" + codigo + "</codigo><mensagem>" + mensagem + "</mensagem></erro>";
        }

        private static bool Digitos(string texto)
        {
            if (texto.Length == 0)
                return false;
            foreach (char c in texto)
                if (c < '0' || c > '9')
                    return false;
            return true;
        }

        private static bool Luhn(string cartao)
        {
            int soma = 0;
            for (int i = 0; i < cartao.Length; i++)
            {
                int digito = cartao[cartao.Length - 1 - i] - '0';
                if (i % 2 == 1)
                    digito = digito * 2 > 9 ? digito * 2 - 9 : digito * 2;
                soma += digito;
            }
            return soma % 10 == 0;
        }
    }
}
