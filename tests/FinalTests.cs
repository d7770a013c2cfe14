/*
 * Tests the Final screen. NoFinal puts Controller straight into Final with a chosen lastTime and
 * runs two frames. The scores are then checked twice: live in Controller, and as a fresh Cena
 * reads them back from the same prefs file.
 */
using UnityEngine;
using Xunit;

public class FinalTests
{
	static Cena NoFinal(string arquivo, int ultimo)
	{
		Cena cena = new Cena(arquivo);
		Controller.lastTime = ultimo;
		Controller.tela = "Final";
		cena.Roda("frames 2");
		return cena;
	}

	/// <summary>The scores as Controller.Start reads them back at the next start.</summary>
	static int[] Salvos(string arquivo)
	{
		new Cena(arquivo);
		return Cena.Scores();
	}

	[Fact]
	public void OTempoEntraNoSeuLugarEntreOsRecordes()
	{
		string arquivo = Cena.ComScores(40, 30, 20, 10);

		// 35 falls between 40 and 30, so it should take second place and push 10 off the four-slot
		// list.
		NoFinal(arquivo, 35);
		Assert.Equal(new[] { 40, 35, 30, 20 }, Cena.Scores());
		Assert.Equal(new[] { 40, 35, 30, 20 }, Salvos(arquivo));

		// 15 is below all four kept scores, so nothing saved changes.
		NoFinal(arquivo, 15);
		Assert.Equal(new[] { 40, 35, 30, 20 }, Salvos(arquivo));
	}

	[Fact]
	public void MostraOTempoEUmSoltarLevaAosScores()
	{
		Cena cena = NoFinal(null, 37);
		var desenhos = cena.Desenhos();
		// For 37, the digits 3 and 7 are expected side by side, 50 pixels apart.
		Assert.Contains(desenhos, d => d.nome == "NumFinal3" && d.rect.x == 300);
		Assert.Contains(desenhos, d => d.nome == "NumFinal7" && d.rect.x == 350);

		cena.Roda("down 10 10", "up 10 10");
		Assert.Equal("Scores", Controller.tela);
	}
}
