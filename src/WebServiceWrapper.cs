using System;
using System.IO;
using System.Net;
using System.Text;
using System.Web;
using Ralnodex.API.XML;

namespace Ralnodex.API
{
    class WebServiceWrapper
    {
        /// <summary>
        /// Método responsável pelo envio de uma requisição de transação para a Ralnodex
        /// </summary>
        /// <param name="postData">XML da requisição</param>
        /// <param name="ralnodexGatewayURL">URL da Ralnodex para onde deve ser enviado a requisição</param>
        public RespostaRequisicao EnviarRequisicao(string postData, string ralnodexGatewayURL)
        {
            // Converte String usando ASCII
            // The XML is sent as the form field "mensagem", URL-encoded in ISO-8859-1 as its
            // declaration says, so accents, '&', '+' and '%' reach the server unaltered.
            Byte[] dadosParaEnvio = Encoding.ASCII.GetBytes("mensagem=" + HttpUtility.UrlEncode(postData, Encoding.Latin1));

            // Montagem do cabeçalho da requisição
            HttpWebRequest httpWebRequest = (HttpWebRequest)HttpWebRequest.Create(ralnodexGatewayURL);
            httpWebRequest.Method = "POST";
            httpWebRequest.ContentType = "application/x-www-form-urlencoded";
            // ContentLength must equal the exact byte count written below, or the request stream
            // throws on close.
            httpWebRequest.ContentLength = dadosParaEnvio.Length;

            // Envia a requisição para o servidor
            Stream dataStream = httpWebRequest.GetRequestStream();
            dataStream.Write(dadosParaEnvio, 0, dadosParaEnvio.Length);
            // Closing the request stream before GetResponse completes the upload; the response is
            // read only after this.
            dataStream.Close();

            // Obtem e armazena a resposta do servidor
            using WebResponse resposta = httpWebRequest.GetResponse();
            using Stream streamResposta = resposta.GetResponseStream();
            // The reply is decoded with Encoding.Default, UTF-8 on .NET, rather than a declared
            // charset.
            using StreamReader leitorResposta = new StreamReader(streamResposta, Encoding.Default);
            char[] carregaDados = new char[256];
            int count = leitorResposta.Read(carregaDados, 0, carregaDados.Length);
            StringBuilder respDoStreamSB = new StringBuilder();

            // Read returns 0 only at end of stream, so the loop collects the whole reply in
            // 256-char chunks.
            while (count > 0)
            {
                respDoStreamSB.Append(new String(carregaDados, 0, count));
                count = leitorResposta.Read(carregaDados, 0, carregaDados.Length);
            }

            return ConversorResultadoGatewayXML.Parse(respDoStreamSB.ToString());
        }
    }
}
