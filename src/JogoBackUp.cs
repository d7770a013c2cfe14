/*
 * Sets up a round of paired balls and raises its difficulty over time, driven from Update while
 * Controller.tela is "Jogo" and no overlay is open. The first such Update calls Inicializa, which
 * walks the 100 slots and gives some slots an outline ball in ballsC with a matching filled ball
 * in ballsP, and the rest inactive placeholders. checkLocal1 and checkLocal2 read the shared field
 * i as the slot being placed, so they must run inside that loop.
 */
using UnityEngine;

/// <summary>
/// An older copy of Jogo that the scene leaves out: it fills the slots and raises the difficulty as
/// Jogo does, but has no countdown and draws nothing. Keep the slot pairing and the order of i and j
/// identical.
/// </summary>
[System.Serializable]
public class JogoBackUp : MonoBehaviour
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
	
	public void Inicializa()
	{
		tempo = (int)(Time.time);
		cronometro = 0;
		tempoAnterior = tempo;
		probabilidade = 1;
		cont = 0;
		nadaTela = true;
		qtdAtivos = 0;
		tempoMin = 20;
		bolasInseridas = 0;
		for(i = 0; i < 100; i++)
		{
			// Range(0, 100) yields 0 to 99, so only 99 passes: each slot after 0 gets a pair about
			// once in 100, and slot 0 always gets one, so the field never starts empty.
			if(Random.Range(0, 100) > 98 || i == 0)
			{
				bolasInseridas++;
				
				// The timer lies in tempoMin to tempoMin + 4 and the type in 0 to 5; the rect
				// given here is replaced by checkLocal1.
				ballsC[i] = new Bola(true, Random.Range(tempoMin, tempoMin + 5), Random.Range(0, 6), true, new Rect(Random.Range(0, largura - 100), Random.Range(0, altura - 100), 89, 89));
				checkLocal1(ballsC[i]);
				ballsP[i] = new Bola(true, ballsC[i].tempo, ballsC[i].tipo, false, new Rect(Random.Range(0, largura - 100), Random.Range(0, altura - 100), 89, 89));
				checkLocal2(ballsP[i]);
			}
			else
			{
				ballsC[i] = new Bola(false, 0, -1, true, new Rect(0, 0, 0, 0));
				ballsP[i] = new Bola(false, 0, -1, false, new Rect(0, 0, 0, 0));
			}
		}
		
		for(i=0; i < 10; i++)
		{
			rectCronometro[i] = new Rect(i*50 + 300, 500, 65, 65);
		}
	}
	
	public void Update()
	{
		if(Controller.tela == "Jogo" && Controller.telaAux == "None")
		{
			tempo = (int)(Time.time);
			tempoString = cronometro + "";
			if(inicializa)
			{
				Inicializa();
				inicializa = false;
			}
			nadaTela = true;
			qtdAtivos = 0;
			
			cont++;
			// Every 1001 frames probabilidade rises by one and tempoMin drops with it: at
			// probabilidade 2 it is 18, and from probabilidade 18 on it stays at 2.
			if(cont > 1000)
			{
				probabilidade++;
				tempoMin = 20 - probabilidade;
				if(tempoMin < 2) { tempoMin = 2; }
				cont = 0;
			}
		}
	}
	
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
				// During the first Inicializa the slots after i are still null, hence the null
				// tests.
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
					// Each rect is widened by 50 on every side: a ball at x 100 with width 89
					// blocks new centres with x from 50 to 239.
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
					// This loop does not skip slot i, so a filled ball also keeps its centre 50
					// clear of its own partner.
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
