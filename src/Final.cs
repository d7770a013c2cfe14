using UnityEngine;

/// <summary>
/// Component declared in FinalDoJogo.cs under the class name Final. Its Start and Update currently
/// do nothing.
/// </summary>
[System.Serializable]
public class Final : MonoBehaviour {

    private string tempoString;
    private Rect[] rectCronometro = new Rect[10];

    private float cronometro;
    private int i;
    private bool salvou;

    public virtual void Start()
    {

    }

    public virtual void Update()
    {

    }
}
