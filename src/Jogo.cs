using UnityEngine;

/// <summary>
/// Holds a round's balls as parallel pairs: slot k of ballsC and slot k of ballsP share a timer and
/// a colour. ballsC is built with the fourth Bola argument true and ballsP with it false.
/// </summary>
[System.Serializable]
public class Jogo : MonoBehaviour
{
	Bola[] ballsC = new Bola[100];
	Bola[] ballsP = new Bola[100];
	int i, j;
	int probabilidade = 1;
	int cont;
	bool nadaTela = true;
	int qtdAtivos;
	int tempoMin = 20;
	bool mesmoLocal;
	bool fimJogo;
	
	float cronometro;
	float tempoAnterior;
	string tempoString;
	int tempo;
	
	Rect[] rectCronometro = new Rect[10];
	int largura = 800, altura = 500;
	
	bool inicializa = true;
	Texture placaScore;
	
	int bolasInseridas;
	
	/// <summary>
	/// Resets the round state and fills all 100 slots. Slot 0 always gets a pair. Every other slot
	/// gets one only when Random.Range(0, 100) returns 99, about 1 in 100.
	/// </summary>
	public void Inicializa()
	{
		tempo = (int)(Time.time);
		tempoAnterior = tempo;
		cronometro = 0;
		probabilidade = 1;
		cont = 0;
		nadaTela = true;
		qtdAtivos = 0;
		tempoMin = 20;
		bolasInseridas = 0;
		// The field i must still hold the current slot while checkLocal1 and checkLocal2 run,
		// because they skip j == i.
		for(i = 0; i < 100; i++)
		{
			if(Random.Range(0, 100) > 98 || i == 0)
			{
				NovoPar();
			}
			else
			{
				ballsC[i] = new Bola(false, 0, -1, true, new Rect(0, 0, 0, 0));
				ballsP[i] = new Bola(false, 0, -1, false, new Rect(0, 0, 0, 0));
			}
		}
		
		for(i=0; i < 10; i++)
		{
			// Ten slots of 65x65 starting at x = 300, y = 500, 50 apart, so the last is at x =
			// 750.
			rectCronometro[i] = new Rect(i*50 + 300, 500, 65, 65);
		}
	}
	
	/// <summary>
	/// Builds a new pair in slot i (the field, which checkLocal1 and checkLocal2 skip).
	/// </summary>
	void NovoPar()
	{
		bolasInseridas++;
		
		// The timer is an int in tempoMin..tempoMin+4, since the int Range excludes its
		// maximum. The position is 0..699 by 0..399 so an 89-pixel ball stays inside the
		// 800x500 area.
		ballsC[i] = new Bola(true, Random.Range(tempoMin, tempoMin + 5), Random.Range(0, 6), true, new Rect(Random.Range(0, largura - 100), Random.Range(0, altura - 100), 89, 89));
		checkLocal1(ballsC[i]);
		// The partner copies the timer and colour so both balls of a pair match.
		ballsP[i] = new Bola(true, ballsC[i].tempo, ballsC[i].tipo, false, new Rect(Random.Range(0, largura - 100), Random.Range(0, altura - 100), 89, 89));
		checkLocal2(ballsP[i]);
	}
	
	public void Update()
	{
		if(Controller.tela == "Jogo" && Controller.telaAux == "None")
		{
			tempo = (int)(Time.time);
			tempoString = cronometro + "";
			// Inicializa runs on the first Update of each round: the end of a round sets
			// inicializa back to true.
			if(inicializa)
			{
				Inicializa();
				inicializa = false;
			}
			nadaTela = true;
			qtdAtivos = 0;
			
			// Every 1000 counted Updates, tempoMin drops by one. The first step gives 18 and the
			// floor of 2 is reached at probabilidade 18.
			cont++;
			if(cont > 1000)
			{
				probabilidade++;
				tempoMin = 20 - probabilidade;
				if(tempoMin < 2) { tempoMin = 2; }
				cont = 0;
			}
			
			// Each second the clock grows by one and every live pair's timer falls by one.
			if(tempo > tempoAnterior)
			{
				tempoAnterior = tempo;
				cronometro++;
				for(i = 0; i < 100; i++)
				{
					if(ballsC[i].ativo && ballsC[i].morreu == false)
					{
						ballsC[i].tempo--;
						ballsP[i].tempo--;
						ballsC[i].AtualizaTempo();
						ballsP[i].AtualizaTempo();
						if(ballsC[i].tempo == 0) { fimJogo = true; }
					}
				}
			}
			
			if(fimJogo)
			{
				Controller.lastTime = (int)cronometro;
				Controller.tela = "Final";
				Controller.wait = 4;
				inicializa = true;
				fimJogo = false;
			}
		}
	}
	
	public void OnGUI()
	{
		if(Controller.tela == "Jogo" && !inicializa)
		{
			GUI.matrix = Controller.guiMatrix;
			
			for(i = 0; i < 100; i++)
			{
				if(ballsC[i].ativo && ballsC[i].morreu == false)
				{
					nadaTela = false;
					qtdAtivos++;
				}
				Desenha(ballsC[i]);
				Desenha(ballsP[i]);
			}
			
			if(Controller.telaAux == "None")
			{
				// A press on a live filled ball picks it up; it follows the pointer, centred on
				// it, while the button is held.
				for(i = 0; i < 100; i++)
				{
					if(Input.GetMouseButtonDown(0) && ballsP[i].ativo && ballsP[i].morreu == false && ballsP[i].rect.Contains(Event.current.mousePosition))
					{
						ballsP[i].follow = true;
						break;
					}
				}
				for(i = 0; i < 100; i++)
				{
					if(ballsP[i].follow)
					{
						ballsP[i].rect.x = Event.current.mousePosition.x - ballsP[i].rect.width/2;
						ballsP[i].rect.y = Event.current.mousePosition.y - ballsP[i].rect.height/2;
						if(Input.GetMouseButtonUp(0))
						{
							// Dropped with its centre on its partner, both burst; elsewhere it goes back.
							ballsP[i].follow = false;
							if(ballsC[i].rect.Contains(Event.current.mousePosition))
							{
								ballsC[i].Morreu();
								ballsP[i].Morreu();
							}
							else
							{
								ballsP[i].rect = ballsP[i].rectInicial;
							}
						}
					}
				}
				
				// A new pair goes into the first free slot when the field is empty, and at
				// random otherwise, more often as probabilidade grows.
				if(nadaTela || Random.Range(0, 1000) < probabilidade)
				{
					for(i = 0; i < 100; i++)
					{
						if(!ballsC[i].ativo)
						{
							NovoPar();
							break;
						}
					}
				}
			}
			
			if(placaScore == null) { placaScore = (Texture)Resources.Load("placaScore"); }
			GUI.DrawTexture(new Rect(40, 505, 250, 80), placaScore);
			for(i = 0; i < tempoString.Length; i++)
			{
				GUI.DrawTexture(rectCronometro[i], Controller.tempoAmarelo[tempoString[i] - '0']);
			}
		}
	}
	
	/// <summary>
	/// Draws a live ball with its digit, or the particles of a ball that burst. A burst lasts until
	/// tempoMorte reaches 0, which frees the ball's slot.
	/// </summary>
	void Desenha(Bola bola)
	{
		if(bola.ativo && bola.morreu)
		{
			for(j = 0; j < 10; j++)
			{
				GUI.DrawTexture(bola.particulas[j], bola.imgBolinha);
			}
			bola.AtualizaParticula();
			if(bola.tempoMorte <= 0) { bola.ativo = false; }
		}
		else if(bola.ativo)
		{
			GUI.DrawTexture(bola.rect, bola.img);
			GUI.DrawTexture(bola.rect, bola.imgTempo);
		}
	}
	
	/// <summary>
	/// Rerolls the position until the centre of objeto lies inside no live ball. It relies on j as
	/// a field, so it must not run inside another loop over j.
	/// </summary>
	void checkLocal1(Bola objeto)
	{
		mesmoLocal = true;
		while(mesmoLocal)
		{
			objeto.rect = new Rect(Random.Range(0, largura - 100), Random.Range(0, altura - 100), 89, 89);
			objeto.rectInicial = objeto.rect;
			mesmoLocal = false;
			
			for(j = 0; j < 100; j++)
			{
				if(ballsC[j] != null && j != i && ballsC[j].ativo && ballsC[j].morreu == false && ballsC[j].rect.Contains(new Vector2(objeto.rect.x + objeto.rect.width/2, objeto.rect.y + objeto.rect.height/2)))
				{
					mesmoLocal = true;
					break;
				}
			}
			if(!mesmoLocal)
			{	
				for(j = 0; j < ballsP.Length; j++)
				{
					if(ballsP[j] != null && ballsP[j].ativo && ballsC[j].morreu == false && ballsP[j].rect.Contains(new Vector2(objeto.rect.x + objeto.rect.width/2, objeto.rect.y + objeto.rect.height/2)))
					{
						mesmoLocal = true;
						break;
					}
				}
			}
		}
	}
	
	/// <summary>
	/// Rerolls the position until the centre of objeto is more than 50 pixels outside every live
	/// ball. Each 89 square is widened to 189 for this test.
	/// </summary>
	void checkLocal2(Bola objeto)
	{
		mesmoLocal = true;
		while(mesmoLocal)
		{
			objeto.rect = new Rect(Random.Range(0, largura - 100), Random.Range(0, altura - 100), 89, 89);
			objeto.rectInicial = objeto.rect;
			mesmoLocal = false;
			
			for(j = 0; j < 100; j++)
			{
				if(ballsP[j] != null && j != i && ballsP[j].ativo && ballsC[j].morreu == false)
				{
					if(new Rect(ballsP[j].rect.x - 50, ballsP[j].rect.y - 50, ballsP[j].rect.width + 100, ballsP[j].rect.height + 100).Contains(new Vector2(objeto.rect.x + objeto.rect.width/2, objeto.rect.y + objeto.rect.height/2)))
					{
						mesmoLocal = true;
						break;
					}
				}
			}
			if(!mesmoLocal)
			{
				for(j = 0; j < ballsP.Length; j++)
				{
					if(ballsC[j] != null && ballsC[j].ativo && ballsC[j].morreu == false)
					{
						if(new Rect(ballsC[j].rect.x - 50, ballsC[j].rect.y - 50, ballsC[j].rect.width + 100, ballsC[j].rect.height + 100).Contains(new Vector2(objeto.rect.x + objeto.rect.width/2, objeto.rect.y + objeto.rect.height/2)))
						{
							mesmoLocal = true;
							break;
						}
					}
				}
			}
		}
	}
}
