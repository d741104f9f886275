/*
 * Bundles a customer's name with a nested card record; the shown code sets every value only in the
 * constructors, and outside code can only read them.
 */
using System;

namespace Ralnodex.API
{
	public class Cliente
	{
		public String Nome { get; private set; }

		public DadosCartao Cartao { get; private set; }

		public Cliente(String nome, DadosCartao cartao)
		{
			this.Nome = nome;
			this.Cartao = cartao;
		}

		public class DadosCartao
		{

			public DadosCartao(String numeroCartao, String dataExpiracao, Boolean usarCodigoSeguranca, String codigoSeguranca)
			{
				this.NumeroCartao = numeroCartao;
				this.DataExpiracao = dataExpiracao;
				// Stores the flag as text: Convert.ToInt32 turns true into 1 and false into 0, so
				// this holds "1" or "0".
				this.UsarCodigoSeguranca = Convert.ToInt32(usarCodigoSeguranca).ToString();
				this.CodigoSeguranca = codigoSeguranca;
			}

			public String NumeroCartao { get; private set; }

			public String DataExpiracao { get; private set; }

			public String UsarCodigoSeguranca { get; private set; }

			public String CodigoSeguranca { get; private set; }
		}
	}
}
