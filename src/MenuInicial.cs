/*
 * Draws the start menu, keeping screen state and lazily loaded textures in the shared Controller
 * fields. Pressing the filled play button starts a drag; releasing it over the area around the
 * outline button starts a round, and releasing on the high-score button opens the score screen.
 * Release actions wait until Controller.wait is at most 0, and each screen change sets it back to
 * 4.
 */
using UnityEngine;

[System.Serializable]
public class MenuInicial : MonoBehaviour
{
	Rect playCRect = new Rect(242, 10, 316, 206);
	Rect playPRect = new Rect(242, 381, 316, 206);
	bool follow;
	bool finished;
	
	public void Start()
	{
	}

	public void Update()
	{
	}
	
	public void OnGUI()
	{
		if (Controller.tela == "MenuInicial")
		{
			GUI.matrix = Controller.guiMatrix;	

			// CARREGA TEXTURES
			if(Controller.NegocioInicial == null)
			{	Controller.NegocioInicial = (Texture)Resources.Load("NegocioInicial"); 	}
			if (Controller.PlayContorno == null)
			{	Controller.PlayContorno = (Texture)Resources.Load("PlayContorno");  	}
			if (Controller.PlayPreenchimento == null)
			{	Controller.PlayPreenchimento = (Texture)Resources.Load("PlayPreenchimento");  	}
			
			GUI.DrawTexture(new Rect(238, 18, 324, 564), Controller.NegocioInicial); 
			GUI.DrawTexture(playCRect, Controller.PlayContorno); 
			GUI.DrawTexture(playPRect, Controller.PlayPreenchimento);
			
			if(Controller.HighScores == null)
			{	Controller.HighScores = (Texture)Resources.Load("botaohighscores"); 	}
			
			GUI.DrawTexture(new Rect(20, 540, 218, 45), Controller.HighScores); 
			
			if (Input.GetMouseButtonDown(0))
			{
				// A drag starts only when no overlay such as the tutorial is open.
				if (playPRect.Contains(Event.current.mousePosition) && Controller.telaAux == "None")
				{
					follow = true;
				}
			}
			if (Input.GetMouseButton(0))
			{
				if (new Rect(20, 540, 218, 45).Contains(Event.current.mousePosition) && Controller.telaAux == "None")
				{
					// While held, the high-score button is drawn 10 pixels larger on each side.
					GUI.DrawTexture(new Rect(10, 530, 238, 65), Controller.HighScores); 
				}
			}
			if (Input.GetMouseButtonUp(0) && Controller.wait <= 0)
			{
				if (follow)
				{
					// The drop area, from 228 to 573 across and 50 to 261 down, is a little larger
					// than the outline button.
					if (new Rect(228, 50, 345, 211).Contains(Event.current.mousePosition) && Controller.telaAux == "None")
					{
						finished = true;
					}
				}
				if (new Rect(20, 540, 218, 45).Contains(Event.current.mousePosition) && Controller.telaAux == "None")
				{
					Controller.wait = 4;
					Controller.tela = "Scores";
				}
				follow = false;
			}
			
			if (follow)
			{
				playPRect.x = Event.current.mousePosition.x - playPRect.width/2;
				playPRect.y = Event.current.mousePosition.y - playPRect.height/2;			
			}
			else
			{
				if (finished)
				{
					// The tutorial opens only while no "First" key is stored; setting it below
					// keeps later starts from showing it.
					if (!PlayerPrefs.HasKey("First"))
					{
						Controller.telaAux = "Tutorial";
					}
					Controller.tela = "Jogo";
					finished = false;
					Controller.wait = 4;
					playPRect = new Rect(242, 381, 316, 206);
					follow = false;
					PlayerPrefs.SetInt("First", 0);
				}
				else
				{
					// When not dragged, the button goes back to its place every frame, and
					// hovering grows it by 4 by 2.
					playPRect = new Rect(242, 381, 316, 206);
					
					if (playPRect.Contains(Event.current.mousePosition) && Controller.telaAux == "None")
					{
						playPRect.width = 320;
						playPRect.height = 208;
						
					}
					else
					{
						playPRect.width = 316;
						playPRect.height = 206; 
					}
				}
			}
		}
	}
}
