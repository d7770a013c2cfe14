/*
 * Tests the Scores screen, reached from the menu's High Scores button. It covers how the saved
 * scores are drawn, going back to the menu, and starting a round by dragging Play.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class ScoresTests
{
	static Cena NosScores()
	{
		Cena cena = Cena.NoMenu();
		cena.Roda("down 100 560", "up 100 560", "frames 30");
		Assert.Equal("Scores", Controller.tela);
		return cena;
	}

	[Fact]
	public void MostraOsScoresSalvosEmOrdem()
	{
		Cena cena = Cena.NoMenu(Cena.ComScores(42, 17, 5));
		cena.Roda("down 100 560", "up 100 560");

		var digitos = cena.Desenhos().Where(d => d.nome.StartsWith("NumFinal")).ToList();
		// Only three scores are saved, so the fourth slot reads 0; the digits 42, 17, 5, 0 make
		// six draws in order.
		Assert.Equal(new[] { "4", "2", "1", "7", "5", "0" }, digitos.Select(d => d.nome.Substring(8)));
		// Each row is 90 pixels below the one before it, starting at y 60.
		Assert.Equal(new float[] { 60, 60, 150, 150, 240, 330 }, digitos.Select(d => d.rect.y));
	}

	[Fact]
	public void VoltarLevaAoMenu()
	{
		NosScores().Roda("down 60 50", "up 60 50");
		Assert.Equal("MenuInicial", Controller.tela);
	}

	[Fact]
	public void ArrastarPlayAteOContornoComecaUmaRodada()
	{
		Cena cena = NosScores();
		// A drag released at x 400 is too short: the Play fill stays drawn where it began and the
		// screen does not change.
		cena.Roda("down 144 518", "move 400 518", "up 400 518", "frames 1");
		Assert.Equal("Scores", Controller.tela);
		Assert.Contains(cena.Desenhos(), d => d.nome == "PlayPreenchimento" && d.rect.x == 40 && d.rect.y == 450);

		cena.Roda("down 144 518", "move 664 518", "up 664 518");
		Assert.Equal("Jogo", Controller.tela);
	}
}
