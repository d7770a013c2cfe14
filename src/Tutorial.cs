/*
 * Draws a help icon in the lower right corner on every screen except Final, Scores and TelaLogo;
 * releasing the mouse on it opens the tutorial overlay through Controller.telaAux, and a later
 * release anywhere closes it.
 */
using UnityEngine;

[System.Serializable]
public class Tutorial : MonoBehaviour
{
	public void Start()
	{
	}

	public void Update()
	{
	}
	
	public void OnGUI()
	{
		if (Controller.tela != "Final" && Controller.tela != "Scores" && Controller.tela != "TelaLogo")
		{
			GUI.depth = 0;
			GUI.matrix = Controller.guiMatrix;	
			
			if(Controller.Interrogacao == null) { Controller.Interrogacao = (Texture)Resources.Load("interrogação"); 	}
			GUI.DrawTexture(new Rect(730, 530, 68, 68), Controller.Interrogacao); 
			
			if (Input.GetMouseButtonUp(0))
			{
				if (new Rect(730, 530, 68, 68).Contains(Event.current.mousePosition) && Controller.telaAux == "None" && Controller.wait <= 0)
				{
					Controller.telaAux = "Tutorial";
					Controller.wait = 4;
				}
			}
			if (Controller.telaAux == "Tutorial")
			{
				if(Controller.Tutorial == null) 
				{ Controller.Tutorial = (Texture)Resources.Load("tutorialcelular"); 	}
				GUI.DrawTexture(new Rect(99, 46, 602, 509), Controller.Tutorial); 
				// Setting wait to 4 when opening keeps the same release from closing the overlay
				// at once.
				if (Input.GetMouseButtonUp(0) && Controller.wait <= 0)
				{
					Controller.telaAux = "None";
					Controller.wait = 4;
				}
			}
		}
	}
}
