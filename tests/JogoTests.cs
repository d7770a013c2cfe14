/*
 * Tests a round of play started through Cena.NoJogo. Balls are found by the texture names drawn in
 * the last Repaint pass, and the pointer is moved with typed down, move and up commands, so each
 * check reads only what the Repaint pass drew.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class JogoTests
{
	/// <summary>The outline ball of the first pair drawn, and its filled partner, drawn two places after it.</summary>
	static (Rect contorno, Rect preenchida) PrimeiroPar(Cena cena)
	{
		var desenhos = cena.Desenhos();
		// "BolaContorno" is 12 characters long, so Substring(12) leaves the pair's suffix, which
		// the filled partner's name must share.
		int k = desenhos.FindIndex(d => d.nome.StartsWith("BolaContorno"));
		Assert.Equal("BolaPreenchimento" + desenhos[k].nome.Substring(12), desenhos[k + 2].nome);
		return (desenhos[k].rect, desenhos[k + 2].rect);
	}

	/// <summary>
	/// Builds a command aimed 44 pixels right of and below the rect's corner, so the pointer lands
	/// inside the ball.
	/// </summary>
	static string Centro(string comando, Rect rect) { return comando + " " + (rect.x + 44) + " " + (rect.y + 44); }

	[Fact]
	public void BolaSoltaNoParEstouraESoltaForaVolta()
	{
		Cena cena = Cena.NoJogo();
		var (contorno, preenchida) = PrimeiroPar(cena);

		// Dropping the filled ball far from any partner should put it back on exactly the rect it
		// started from.
		cena.Roda(Centro("down", preenchida), "move 400 600", "up 400 600", "frames 1");
		Assert.Contains(cena.Desenhos(), d => d.nome.StartsWith("BolaPreenchimento") && d.rect.Equals(preenchida));

		// Every pair dropped on its partner bursts; with none live left, a new one comes at once.
		int pares = cena.Desenhos().Count(d => d.nome.StartsWith("BolaContorno"));
		for (int n = 1; n <= pares; n++)
		{
			(contorno, preenchida) = PrimeiroPar(cena);
			cena.Roda(Centro("down", preenchida), Centro("move", contorno), Centro("up", contorno), "frames 1");
			// Each burst is expected to add 20 Bolinha draws, so after n bursts there are 20 × n.
			Assert.Equal(20 * n, cena.Desenhos().Count(d => d.nome.StartsWith("Bolinha")));
			Assert.DoesNotContain(cena.Desenhos(), d => d.nome.StartsWith("Bola") && d.rect.Equals(contorno));
		}
		cena.Roda("frames 1");
		Assert.Contains(cena.Desenhos(), d => d.nome.StartsWith("BolaContorno"));
	}

	[Fact]
	public void ODigitoDaBolaCaiUmPorSegundo()
	{
		Cena cena = Cena.NoJogo();
		var (contorno, _) = PrimeiroPar(cena);
		int Digito() { return int.Parse(new string(cena.Desenhos().First(d => d.rect.Equals(contorno) && !d.nome.StartsWith("Bola")).nome.TakeWhile(char.IsDigit).ToArray())); }
		int antes = Digito();
		// Each frame advances Time.time by 1/60 s, so 60 frames make one second and the digit
		// should drop by one.
		cena.Roda("frames 60");
		Assert.Equal(antes - 1, Digito());
	}

	[Fact]
	public void SemJogadaORodadaAcabaNoFinalComOsSegundosQueDurou()
	{
		Cena cena = Cena.NoJogo();
		int inicio = (int)Time.time;
		// The loop is capped at 2400 frames, 40 s, so a round that never ends fails the test
		// instead of hanging it.
		for (int n = 0; n < 40 * 60 && Controller.tela == "Jogo"; n++)
			cena.Roda("frames 1");
		Assert.Equal("Final", Controller.tela);
		// lastTime should count the whole seconds of Time.time that passed between the round's
		// start and Final.
		Assert.Equal((int)Time.time - inicio, Controller.lastTime);
		Assert.True(Controller.lastTime >= 19);

		// Final, then Scores, then play again: a fresh round, its clock back at 0.
		cena.Roda("frames 30", "down 400 300", "up 400 300", "frames 30", "down 144 518", "move 664 518", "up 664 518", "frames 2");
		Assert.Equal("Jogo", Controller.tela);
		Assert.Contains(cena.Desenhos(), d => d.nome == "0" && d.rect.x == 300 && d.rect.y == 500);
		Assert.True(cena.Desenhos().Count(d => d.nome.StartsWith("Bola")) >= 2);
	}
}
