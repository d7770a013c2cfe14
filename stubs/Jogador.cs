// Stand-in for the Unity player, part of the engine stand-in (see UnityEngine.cs): it builds the
// scene, sends Start once and then, every frame of 1/60 s, Update and the Layout and Repaint OnGUI
// passes to each component, and turns typed commands into frames of input. The tests build the
// same scene through this class.
using System;
using System.Globalization;
using System.IO;
using System.Reflection;
using UnityEngine;

public class Jogador
{
	/// <summary>
	/// One object holding the game's components. Tutorial is last so its overlay is drawn on top;
	/// JogoBackUp is a backup copy and stays out.
	/// </summary>
	readonly MonoBehaviour[] cena;
	int quadros;
	string telaMostrada;

	public Jogador(int largura, int altura)
	{
		Screen.width = largura;
		Screen.height = altura;
		Application.saiu = false;
		Input.posicao = new Vector2();
		Input.segura = false;
		cena = new MonoBehaviour[] { new Controller(), new TelaLogo(), new MenuInicial(), new Jogo(), new Final(), new Scores(), new Tutorial() };
		Envia("Start");
	}

	/// <summary>
	/// Calls the named message on each component that has it, as Unity does.
	/// </summary>
	void Envia(string mensagem)
	{
		foreach (MonoBehaviour componente in cena)
		{
			MethodInfo metodo = componente.GetType().GetMethod(mensagem, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (metodo != null)
				metodo.Invoke(componente, null);
		}
	}

	void Quadro(bool baixou, bool soltou, bool escape)
	{
		Time.deltaTime = 1f / 60;
		Time.time = quadros++ / 60f;
		Input.baixou = baixou;
		Input.soltou = soltou;
		Input.escape = escape;
		Envia("Update");
		// As in Unity, OnGUI runs more than once a frame: a Layout pass, then the Repaint pass
		// whose draws are the ones kept.
		foreach (EventType tipo in new[] { EventType.Layout, EventType.Repaint })
		{
			Event.current.type = tipo;
			GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(1, 1, 1));
			GUI.desenhos.Clear();
			Envia("OnGUI");
		}
	}

	/// <summary>
	/// Prints the screen names when they changed since last printed.
	/// </summary>
	public void Informa(TextWriter saida)
	{
		string tela = "tela " + Controller.tela + " telaAux " + Controller.telaAux;
		if (tela != telaMostrada)
			saida.WriteLine(tela);
		telaMostrada = tela;
	}

	/// <summary>
	/// Runs one typed command. Returns false once Application.Quit has been called.
	/// </summary>
	public bool Executa(string linha, TextWriter saida)
	{
		string[] partes = linha.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		float x = 0, y = 0;
		int n = 1;
		bool baixou = false, soltou = false, escape = false;
		if (partes.Length == 2 && partes[0] == "frames" && int.TryParse(partes[1], out n))
		{
		}
		else if (partes.Length == 3 && (partes[0] == "down" || partes[0] == "move" || partes[0] == "up")
			&& float.TryParse(partes[1], NumberStyles.Float, CultureInfo.InvariantCulture, out x)
			&& float.TryParse(partes[2], NumberStyles.Float, CultureInfo.InvariantCulture, out y))
		{
			Input.posicao = new Vector2(x, y);
			baixou = partes[0] == "down";
			soltou = partes[0] == "up";
			Input.segura = !soltou;
		}
		else if (partes.Length == 2 && partes[0] == "key" && partes[1] == "Escape")
		{
			escape = true;
		}
		else if (partes.Length == 1 && partes[0] == "show")
		{
			foreach ((string nome, Rect rect) in GUI.desenhos)
				saida.WriteLine(FormattableString.Invariant($"draw {nome} {Math.Round(rect.x)} {Math.Round(rect.y)} {Math.Round(rect.width)} {Math.Round(rect.height)}"));
			return true;
		}
		else
		{
			saida.WriteLine("unknown command: " + linha);
			return true;
		}
		for (; n > 0; n--)
		{
			Quadro(baixou, soltou, escape);
			Informa(saida);
			if (Application.saiu)
			{
				saida.WriteLine("quit");
				return false;
			}
		}
		return true;
	}

	public static void Main(string[] args)
	{
		Jogador jogador = args.Length == 2 ? new Jogador(int.Parse(args[0]), int.Parse(args[1])) : new Jogador(800, 650);
		jogador.Informa(Console.Out);
		string linha;
		while ((linha = Console.ReadLine()) != null && jogador.Executa(linha, Console.Out))
		{
		}
	}
}
