/*
 * Runs beside Controller and relies on it for shared state: Controller.Update supplies the GUI
 * matrix and drains the click cooldown, and Controller.Start must have loaded the digit textures.
 * Final writes the updated score table back into Controller's static fields and into PlayerPrefs.
 * The rest of the game sees these through those fields.
 */
using UnityEngine;

/// <summary>
/// The screen after a round: it shows the round's time (Controller.lastTime) and, once a visit,
/// keeps it among the four high scores. Start lays out the digit slots; Update does nothing.
/// </summary>
[System.Serializable]
public class Final : MonoBehaviour {

    private string tempoString;
    /// <summary>
    /// One slot per digit, so the drawn time can have at most ten digits.
    /// </summary>
    private Rect[] rectCronometro = new Rect[10];

    private float cronometro;
    private int i;
    /// <summary>
    /// OnGUI runs several times per frame, and this flag keeps the score insertion to one run per
    /// visit to the screen.
    /// </summary>
    private bool salvou;

    public virtual void Start()
    {
        for (i = 0; i < 10; i++)
        {
            // Slots start at x 300 and step 50, while each is 65 wide, so neighbouring digits
            // overlap by 15 pixels.
            rectCronometro[i] = new Rect(i * 50 + 300, 500, 65, 65);
        }
    }

    public virtual void Update()
    {

    }

    public virtual void OnGUI()
    {
        if (Controller.tela == "Final")
        {
            GUI.matrix = Controller.guiMatrix;

            if (Controller.FundoFinal == null)
                Controller.FundoFinal = (Texture)Resources.Load("FundoFinal");
            GUI.DrawTexture(new Rect(0, 0, 800, 650), Controller.FundoFinal);

            cronometro = Controller.lastTime;
            // lastTime must be non-negative so that every character is a digit. For example 137
            // becomes "137", drawn with NumFinal[1], NumFinal[3] and NumFinal[7] at x 300, 350 and
            // 400.
            tempoString = cronometro + "";
            for (i = 0; i < tempoString.Length; i++)
            {
                GUI.DrawTexture(rectCronometro[i], Controller.NumFinal[tempoString[i] - '0']);
            }

            // The time goes in front of the first score it beats, and the lower ones move down.
            if (!salvou)
            {
                // Comparisons are strict, so a tie does not displace an existing score. With
                // scores 50, 40, 30, 20 and a time of 35, the table becomes 50, 40, 35, 30 and 20
                // drops out.
                if (Controller.lastTime > Controller.Score1)
                {
                    Controller.Score4 = Controller.Score3;
                    Controller.Score3 = Controller.Score2;
                    Controller.Score2 = Controller.Score1;
                    Controller.Score1 = Controller.lastTime;
                }
                else if (Controller.lastTime > Controller.Score2)
                {
                    Controller.Score4 = Controller.Score3;
                    Controller.Score3 = Controller.Score2;
                    Controller.Score2 = Controller.lastTime;
                }
                else if (Controller.lastTime > Controller.Score3)
                {
                    Controller.Score4 = Controller.Score3;
                    Controller.Score3 = Controller.lastTime;
                }
                else if (Controller.lastTime > Controller.Score4)
                    Controller.Score4 = Controller.lastTime;

                PlayerPrefs.SetInt("Score1", Controller.Score1);
                PlayerPrefs.SetInt("Score2", Controller.Score2);
                PlayerPrefs.SetInt("Score3", Controller.Score3);
                PlayerPrefs.SetInt("Score4", Controller.Score4);
                salvou = true;
            }

            if (Input.GetMouseButtonUp(0) && Controller.wait <= 0)
            {
                Controller.wait = 4;
                Controller.tela = "Scores";
                // Clearing the flag lets the next visit to this screen save its new time.
                salvou = false;
            }
        }
    }
}
