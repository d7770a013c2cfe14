using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;

// Controller keeps the game's state in static fields, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The player's scene, built afresh as a new start of the program would find it, with a prefs file
/// of the test's own.
/// </summary>
public class Cena
{
	public readonly Jogador jogador;
	public readonly StringWriter saida = new StringWriter();
	public readonly string arquivo;

	public Cena(string arquivo = null, int largura = 800, int altura = 650)
	{
		this.arquivo = arquivo ?? Path.Combine(System.AppContext.BaseDirectory, Path.GetRandomFileName());
		PlayerPrefs.arquivo = this.arquivo;
		Controller.tela = "TelaLogo";
		Controller.telaAux = "None";
		Controller.wait = 0;
		Controller.lastTime = Controller.Score1 = Controller.Score2 = Controller.Score3 = Controller.Score4 = 0;
		jogador = new Jogador(largura, altura);
	}

	/// <summary>Runs typed commands; false once the game quit.</summary>
	public bool Roda(params string[] linhas)
	{
		foreach (string linha in linhas)
			if (!jogador.Executa(linha, saida))
				return false;
		return true;
	}

	public List<(string nome, Rect rect)> Desenhos() { return new List<(string nome, Rect rect)>(GUI.desenhos); }

	/// <summary>A prefs file holding these scores, as earlier rounds would leave it.</summary>
	public static string ComScores(params int[] scores)
	{
		Cena antes = new Cena();
		for (int k = 0; k < scores.Length; k++)
			PlayerPrefs.SetInt("Score" + (k + 1), scores[k]);
		return antes.arquivo;
	}

	public static int[] Scores() { return new[] { Controller.Score1, Controller.Score2, Controller.Score3, Controller.Score4 }; }

	public static Cena NoMenu(string arquivo = null)
	{
		Cena cena = new Cena(arquivo);
		cena.Roda("frames 602");
		return cena;
	}

	/// <summary>A round on, with the help already seen.</summary>
	public static Cena NoJogo()
	{
		Cena antes = new Cena();
		PlayerPrefs.SetInt("First", 0);
		Cena cena = NoMenu(antes.arquivo);
		cena.Roda("down 400 480", "move 400 200", "up 400 150", "frames 1");
		Assert.Equal("Jogo", Controller.tela);
		return cena;
	}
}
