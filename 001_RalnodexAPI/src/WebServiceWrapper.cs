using System.Net;
using System.Text;
using System;
using System.IO;
using System.Web;
using Ralnodex.API.XML;

namespace Ralnodex.API
{
	class WebServiceWrapper
	{
		public RespostaRequisicao EnviarRequisicao(string postData, string ralnodexGatewayURL)
		{
			//Recupera os bytes do post
			// The message is sent as the form field "mensagem", URL-encoded in ISO-8859-1 as its
			// declaration says, so accents, '&', '+' and '%' reach the server unaltered.
			byte[] data = Encoding.ASCII.GetBytes("mensagem=" + HttpUtility.UrlEncode(postData, Encoding.Latin1));

			//Configura o request (HTTP)
			HttpWebRequest request = (HttpWebRequest)WebRequest.Create(ralnodexGatewayURL);
			request.Method = "POST";
			request.ContentType = "application/x-www-form-urlencoded";
			// ContentLength must equal the byte count written below, or the request fails.
			request.ContentLength = data.Length;

			//Envia o Request
			Stream newStream = request.GetRequestStream();
			newStream.Write(data, 0, data.Length);
			// The request stream must be closed before GetResponse is called.
			newStream.Close();

			//Recupera a resposta
			using WebResponse response = request.GetResponse();
			using Stream responseStream = response.GetResponseStream();

			//Efetua a leitura da resposta
			using StreamReader reader = new StreamReader(responseStream, Encoding.Default);

			//Gera o buffer da resposta
			Char[] readBuffer = new Char[256];

			//Le o primeiro bloco da resposta
			int count = reader.Read(readBuffer, 0, readBuffer.Length);

			//Cria uma string para simples conversao
			StringBuilder stringResposta = new StringBuilder();

			// Read returns 0 only at the end of the stream, so the loop collects the whole reply
			// in 256-character blocks.
			while (count > 0)
			{
				stringResposta.Append(new String(readBuffer, 0, count));
				count = reader.Read(readBuffer, 0, readBuffer.Length);
			}

			//Converte resposta do gateway para RespostaRequisicao
			return ConversorResultadoGatewayXML.Parse(stringResposta.ToString());
		}
	}
}
