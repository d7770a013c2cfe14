using UnityEngine;

[System.Serializable]
public class Scores : MonoBehaviour
{
	/// <summary>
	/// Rectangles and textures for the score screen. Update and Start are empty.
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
	}

	public void Update()
	{
	}
}
