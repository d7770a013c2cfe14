using UnityEngine;

[System.Serializable]
public class TelaLogo : MonoBehaviour
{
	Texture fundo;
	Texture branco;
	
	float tempo;

	public void Start()
	{
	}

	public void Update()
	{
	}
	
	public void OnGUI()
	{
		if(Controller.tela == "TelaLogo")
		{
			// tempo grows by 10 per second, once a frame on the Repaint pass, so the splash
			// switches to the menu after about 10 seconds.
			if(Event.current.type == EventType.Repaint) { tempo += 10 * Time.deltaTime; }
			
			if(tempo > 100) { Controller.tela = "MenuInicial"; }
			
			GUI.matrix = Controller.guiMatrix;	
			
			if(fundo == null) { fundo = (Texture)Resources.Load("LORMETROLogo"); 	}
			if(branco == null) { branco = (Texture)Resources.Load("Branco"); 	}
			GUI.DrawTexture(new Rect(0, 0, 800, 650), branco); 
			GUI.DrawTexture(new Rect(198, 102, 405, 446), fundo); 
		}
	}
}
