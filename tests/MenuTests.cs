/*
 * Tests the start menu. The logo gives way to the menu on its own, and the menu's buttons open
 * Scores or the help. Play starts a round only when dragged far enough, Escape quits, and saved
 * scores are loaded at start, all at two screen sizes.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests
{
	[Fact]
	public void LogoDaLugarAoMenuDepoisDeDezSegundos()
	{
		Cena cena = new Cena();
		// 590 frames at 60 per second is just under ten seconds; the 20 more frames go past it.
		cena.Roda("frames 590");
		Assert.Equal("TelaLogo", Controller.tela);
		cena.Roda("frames 20");
		Assert.Equal("MenuInicial", Controller.tela);
	}

	[Fact]
	public void ArrastarPlayAteOContornoComecaOJogoComAAjudaSoNaPrimeiraVez()
	{
		Cena cena = Cena.NoMenu();
		// A drag released at y 300 should not start a round; the same drag released at y 150 does.
		cena.Roda("down 400 480", "move 400 350", "up 400 300", "frames 1");
		Assert.Equal("MenuInicial", Controller.tela);

		cena.Roda("down 400 480", "move 400 200", "up 400 150", "frames 1");
		Assert.Equal("Jogo", Controller.tela);
		Assert.Equal("Tutorial", Controller.telaAux);

		// The second menu reuses the first one's prefs file, so whatever the first round stored
		// there keeps the help from opening again.
		Cena.NoMenu(cena.arquivo).Roda("down 400 480", "move 400 200", "up 400 150", "frames 1");
		Assert.Equal("Jogo", Controller.tela);
		Assert.Equal("None", Controller.telaAux);
	}

	[Fact]
	public void HighScoresAbreScores()
	{
		Cena.NoMenu().Roda("down 100 560", "up 100 560");
		Assert.Equal("Scores", Controller.tela);
	}

	[Fact]
	public void InterrogacaoAbreAAjudaEASoltarSeguinteAFecha()
	{
		Cena cena = Cena.NoMenu();
		cena.Roda("down 760 560", "up 760 560");
		Assert.Equal("Tutorial", Controller.telaAux);
		Assert.Contains(cena.Desenhos(), d => d.nome == "tutorialcelular");

		cena.Roda("frames 30", "down 100 100", "up 100 100");
		Assert.Equal("None", Controller.telaAux);
	}

	[Fact]
	public void EscapeSai()
	{
		Cena cena = Cena.NoMenu();
		// Roda returns false as soon as Executa sees Application.saiu, and Executa writes "quit"
		// as its last line.
		Assert.False(cena.Roda("key Escape", "frames 5"));
		Assert.EndsWith("quit", cena.saida.ToString().Trim());
	}

	[Fact]
	public void ControllerStartLeOsScoresSalvos()
	{
		new Cena(Cena.ComScores(40, 30, 20, 10));
		Assert.Equal(new[] { 40, 30, 20, 10 }, Cena.Scores());
	}

	[Fact]
	public void Em1600x1300OMesmoArrastoComecaOJogo()
	{
		Cena cena = new Cena(null, 1600, 1300);
		// At twice the 800×650 size, every point of the usual Play drag is doubled, and the help
		// icon's draw is expected to scale the same way.
		cena.Roda("frames 602", "down 800 960", "move 800 400", "up 800 300", "frames 1");
		Assert.Equal("Jogo", Controller.tela);
		Assert.Contains(cena.Desenhos(), d => d.nome == "interrogação" && d.rect.x == 1460 && d.rect.width == 136);
	}
}
