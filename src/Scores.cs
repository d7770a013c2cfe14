using UnityEngine;

[System.Serializable]
public class Scores : MonoBehaviour
{
	/// <summary>
	/// Rectangles and textures for the score screen. Start lays out the digit slots of the first
	/// row; Update is empty.
	/// </summary>
	Rect playCRect = new Rect(560, 450, 208, 136);
	Rect playPRect = new Rect(40, 450, 208, 136);
	bool follow;
	bool finished;
	Texture rastro;
	Texture botaoBack;
	Texture retangulos;
	string textScore;
	
	int i;
	Rect[] rectCronometro = new Rect[10];
	
	public void Start()
	{
		for(i = 0; i < 10; i++)
		{
			rectCronometro[i] = new Rect(i*50 + 300, 60, 65, 65);
		}
	}

	public void Update()
	{
	}
	
	public void OnGUI()
	{
		if (Controller.tela == "Scores")
		{
			GUI.matrix = Controller.guiMatrix;

			// CARREGA TEXTURES
			if (retangulos == null)
			{	retangulos = (Texture)Resources.Load("retangulos");	}
			if (botaoBack == null)
			{	botaoBack = (Texture)Resources.Load("botaoBack");	}
			if (rastro == null)
			{	rastro = (Texture)Resources.Load("rastro");	}
			if (Controller.PlayContorno == null)
			{	Controller.PlayContorno = (Texture)Resources.Load("PlayContorno");	}
			if (Controller.PlayPreenchimento == null)
			{	Controller.PlayPreenchimento = (Texture)Resources.Load("PlayPreenchimento");	}
			
			GUI.DrawTexture(new Rect(200, 40, 400, 380), retangulos);
			DesenhaScore(Controller.Score1, 0);
			DesenhaScore(Controller.Score2, 1);
			DesenhaScore(Controller.Score3, 2);
			DesenhaScore(Controller.Score4, 3);
			
			GUI.DrawTexture(new Rect(20, 20, 120, 60), botaoBack);
			GUI.DrawTexture(new Rect(248, 493, 312, 50), rastro);
			GUI.DrawTexture(playCRect, Controller.PlayContorno);
			GUI.DrawTexture(playPRect, Controller.PlayPreenchimento);
			
			if (Input.GetMouseButtonDown(0) && playPRect.Contains(Event.current.mousePosition))
			{
				follow = true;
			}
			if (Input.GetMouseButtonUp(0) && Controller.wait <= 0)
			{
				if (follow && playCRect.Contains(Event.current.mousePosition))
				{
					finished = true;
				}
				if (new Rect(20, 20, 120, 60).Contains(Event.current.mousePosition))
				{
					Controller.wait = 4;
					Controller.tela = "MenuInicial";
				}
				follow = false;
			}
			
			// The filled button follows the pointer while dragged, and otherwise stands at its
			// place; dropped on its outline, it starts a round.
			if (follow)
			{
				playPRect.x = Event.current.mousePosition.x - playPRect.width/2;
				playPRect.y = Event.current.mousePosition.y - playPRect.height/2;
			}
			else
			{
				if (finished)
				{
					Controller.tela = "Jogo";
					Controller.wait = 4;
					finished = false;
				}
				playPRect = new Rect(40, 450, 208, 136);
			}
		}
	}
	
	/// <summary>
	/// Draws one score's digits in the slots of row linha, each row 90 below the one above it.
	/// </summary>
	void DesenhaScore(int score, int linha)
	{
		textScore = score + "";
		for(i = 0; i < textScore.Length; i++)
		{
			GUI.DrawTexture(new Rect(rectCronometro[i].x, rectCronometro[i].y + linha*90, rectCronometro[i].width, rectCronometro[i].height), Controller.NumFinal[textScore[i] - '0']);
		}
	}
}
